namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute(":Lines")]
        Lines,
        
        [System.Xml.Serialization.XmlEnumAttribute(":LinesCells")]
        LinesCells,
        
        [System.Xml.Serialization.XmlEnumAttribute(":LinesPixels")]
        LinesPixels,
    }
}
