namespace QuabeVex.Modernization.KenlyGen
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcedureDivisionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnvironmentDivisionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdentificationDivisionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataDivisionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConstantDivisionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyProcedureType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Cobol Division (abstract)")]
    public abstract class DivisionType : CobolObjectType
    {
    }

}
