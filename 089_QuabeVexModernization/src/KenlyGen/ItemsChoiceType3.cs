namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen", IncludeInSchema=false)]
    public enum ItemsChoiceType3 {
        
        [System.Xml.Serialization.XmlEnumAttribute(":Alphabets")]
        Alphabets,
        
        [System.Xml.Serialization.XmlEnumAttribute(":CallConventions")]
        CallConventions,
        
        [System.Xml.Serialization.XmlEnumAttribute(":ChartStatus")]
        ChartStatus,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Classes")]
        Classes,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Console")]
        Console,
        
        [System.Xml.Serialization.XmlEnumAttribute(":CrtStatus")]
        CrtStatus,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Currency")]
        Currency,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Cursor")]
        Cursor,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Decimal-point")]
        Decimalpoint,
        
        [System.Xml.Serialization.XmlEnumAttribute(":EventStatus")]
        EventStatus,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NumericSign")]
        NumericSign,
        
        [System.Xml.Serialization.XmlEnumAttribute(":ScreenControl")]
        ScreenControl,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Switches")]
        Switches,
        
        [System.Xml.Serialization.XmlEnumAttribute(":SymbolicCharacters")]
        SymbolicCharacters,
    }
}
