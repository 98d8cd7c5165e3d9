namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum ExceptionValueTypeEnumType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Copy-selection")]
        Copyselection,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Cut-selection")]
        Cutselection,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Delete-selection")]
        Deleteselection,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Help-cursor")]
        Helpcursor,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Item-help")]
        Itemhelp,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Paste-selection")]
        Pasteselection,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Select-all-selection")]
        Selectallselection,
        
        /// <remarks/>
        Undo,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum InvokeMethodTypeEnumType {
        
        /// <remarks/>
        IntrinsicFunction,
        
        /// <remarks/>
        ISOFunction,
        
        /// <remarks/>
        InlineMethod,
        
        /// <remarks/>
        BooleanFunction,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum EndMarkerTypeEnumType {
        
        /// <remarks/>
        ATTRIBUTE,
        
        /// <remarks/>
        CLASS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CLASS-OBJECT")]
        CLASSOBJECT,
        
        /// <remarks/>
        DELEGATE,
        
        /// <remarks/>
        ENUM,
        
        /// <remarks/>
        FACTORY,
        
        /// <remarks/>
        FUNCTION,
        
        /// <remarks/>
        INDEXER,
        
        /// <remarks/>
        INTERFACE,
        
        /// <remarks/>
        ITERATOR,
        
        /// <remarks/>
        OPERATOR,
        
        /// <remarks/>
        METHOD,
        
        /// <remarks/>
        OBJECT,
        
        /// <remarks/>
        PROGRAM,
        
        /// <remarks/>
        PROPERTY,
        
        /// <remarks/>
        STATIC,
        
        /// <remarks/>
        VALUETYPE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum InitializeCategoryEnumType {
        
        /// <remarks/>
        ALL,
        
        /// <remarks/>
        ALPHABETIC,
        
        /// <remarks/>
        ALPHANUMERIC,
        
        /// <remarks/>
        ALPHANUMERICEDITED,
        
        /// <remarks/>
        BOOLEAN,
        
        /// <remarks/>
        DBCS,
        
        /// <remarks/>
        NATIONAL,
        
        /// <remarks/>
        NATIONALEDITED,
        
        /// <remarks/>
        NUMERIC,
        
        /// <remarks/>
        NUMERICEDITED,
        
        /// <remarks/>
        OBJECT,
        
        /// <remarks/>
        POINTER,
        
        /// <remarks/>
        PROCEDUREPOINTER,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum FileOpenEnumType {
        
        /// <remarks/>
        INPUT,
        
        /// <remarks/>
        OUTPUT,
        
        /// <remarks/>
        IO,
        
        /// <remarks/>
        EXTEND,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum FileAccessEnumType {
        
        /// <remarks/>
        SEQUENTIAL,
        
        /// <remarks/>
        RANDOM,
        
        /// <remarks/>
        DYNAMIC,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum FileOrganizationEnumType {
        
        /// <remarks/>
        SEQUENTIAL,
        
        /// <remarks/>
        LINESEQUENTIAL,
        
        /// <remarks/>
        INDEXED,
        
        /// <remarks/>
        RELATIVE,
        
        /// <remarks/>
        SORTMERGE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum InspectClauseEnumType {
        
        /// <remarks/>
        TALLYING,
        
        /// <remarks/>
        BY,
        
        /// <remarks/>
        CHARACTERS,
        
        /// <remarks/>
        ALL,
        
        /// <remarks/>
        LEADING,
        
        /// <remarks/>
        TRAILING,
        
        /// <remarks/>
        FIRST,
        
        /// <remarks/>
        EXAMINEUNTILFIRST,
        
        /// <remarks/>
        BEFORE,
        
        /// <remarks/>
        AFTER,
        
        /// <remarks/>
        BEFOREAFTER,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum DisplayUponEnumType {
        
        /// <remarks/>
        CRT,
        
        /// <remarks/>
        CONSOLE,
        
        /// <remarks/>
        CMDLINE,
        
        /// <remarks/>
        PRINTER,
        
        /// <remarks/>
        ARGUMENTNUMBER,
        
        /// <remarks/>
        ENVIRONMENTNAME,
        
        /// <remarks/>
        ENVIRONMENTVALUE,
        
        /// <remarks/>
        SYSTEMERROR,
        
        /// <remarks/>
        JOBVAR,
        
        /// <remarks/>
        EXTERNALFORM,
        
        /// <remarks/>
        GLOBALTITLE,
        
        /// <remarks/>
        OMITTED,
        
        /// <remarks/>
        SCREENSIZE,
        
        /// <remarks/>
        WINDOWTITLE,
        
        /// <remarks/>
        Box,
        
        /// <remarks/>
        Control,
        
        /// <remarks/>
        FloatingWindow,
        
        /// <remarks/>
        IndependentWindow,
        
        /// <remarks/>
        InitialWindow,
        
        /// <remarks/>
        Line,
        
        /// <remarks/>
        MessageBox,
        
        /// <remarks/>
        StandardWindow,
        
        /// <remarks/>
        ToolBar,
        
        /// <remarks/>
        UponHandle,
        
        /// <remarks/>
        Window,
        
        /// <remarks/>
        ScreenName,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum IntensityEnumType {
        
        /// <remarks/>
        High,
        
        /// <remarks/>
        Low,
        
        /// <remarks/>
        Standard,
    }
}
