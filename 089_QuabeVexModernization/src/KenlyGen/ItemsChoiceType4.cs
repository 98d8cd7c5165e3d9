namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen", IncludeInSchema=false)]
    public enum ItemsChoiceType4 {
        
        [System.Xml.Serialization.XmlEnumAttribute(":DelimitedBy")]
        DelimitedBy,
        
        [System.Xml.Serialization.XmlEnumAttribute(":DelimitedByAll")]
        DelimitedByAll,
    }
}
