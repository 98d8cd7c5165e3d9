namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen", IncludeInSchema=false)]
    public enum Items1ChoiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute(":Count")]
        Count,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Delimiter")]
        Delimiter,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Targets")]
        Targets,
    }
}
