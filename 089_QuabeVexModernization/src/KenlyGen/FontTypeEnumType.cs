namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum FontTypeEnumType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("default-font")]
        defaultfont,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("fixed-font")]
        fixedfont,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("large-font")]
        largefont,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("medium-font")]
        mediumfont,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("small-font")]
        smallfont,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("traditional-font")]
        traditionalfont,
    }

}
