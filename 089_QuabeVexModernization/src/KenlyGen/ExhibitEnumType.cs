namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum ExhibitEnumType {
        
        /// <remarks/>
        CHANGED,

        /// <remarks/>
        NAMED,

        /// <remarks/>
        CHANGEDNAMED,
    }

}
