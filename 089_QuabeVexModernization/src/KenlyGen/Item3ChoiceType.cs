namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen", IncludeInSchema=false)]
    public enum Item3ChoiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute(":Size")]
        Size,
        
        [System.Xml.Serialization.XmlEnumAttribute(":SizeCells")]
        SizeCells,
        
        [System.Xml.Serialization.XmlEnumAttribute(":SizePixels")]
        SizePixels,
    }
}
