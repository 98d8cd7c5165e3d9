namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum LiteralTypeEnumType {
        
        ALPHA,
        
        FIG,
        
        ALL,
        
        INTEGER,
        
        NUMERIC,
        
        FLOATING,
        
        BOOLEAN,
        
        ALLBOOLEAN,
        
        UTF8,
        
        ALLUTF8,
        
        NATIONAL,

        HEX,

        BINARY,
    }
}
