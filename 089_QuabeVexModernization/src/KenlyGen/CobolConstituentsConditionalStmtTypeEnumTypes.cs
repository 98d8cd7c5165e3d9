namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen", IncludeInSchema=false)]
    public enum Item1ChoiceType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenColumn")]
        ScreenColumn,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenColumnCells")]
        ScreenColumnCells,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenColumnMinus")]
        ScreenColumnMinus,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenColumnMinusCells")]
        ScreenColumnMinusCells,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenColumnMinusPixels")]
        ScreenColumnMinusPixels,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenColumnPixels")]
        ScreenColumnPixels,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenColumnPlus")]
        ScreenColumnPlus,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenColumnPlusCells")]
        ScreenColumnPlusCells,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenColumnPlusPixels")]
        ScreenColumnPlusPixels,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen", IncludeInSchema=false)]
    public enum Item2ChoiceType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenLine")]
        ScreenLine,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenLineCells")]
        ScreenLineCells,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenLineMinus")]
        ScreenLineMinus,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenLineMinusCells")]
        ScreenLineMinusCells,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenLineMinusPixels")]
        ScreenLineMinusPixels,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenLinePixels")]
        ScreenLinePixels,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenLinePlus")]
        ScreenLinePlus,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenLinePlusCells")]
        ScreenLinePlusCells,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenLinePlusPixels")]
        ScreenLinePlusPixels,
    }
}
