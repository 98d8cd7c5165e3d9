using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.KenlyGen
{
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [XmlInclude(typeof(EnvironmentDivisionType))]
    [XmlInclude(typeof(DataDivisionType))]
    [XmlInclude(typeof(ProcedureDivisionType))]
    [Description("Abstract Cobol Division")]
    public abstract class DivisionType : CobolObjectType
    {        
    }
}
