using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.IxsalioGen;

[GeneratedCode("System.Xml", "4.8.4084.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
public class GobackStatementType : StatementType, IImperativeStatement
{
    private OperandType _returning;

    private bool _returningSpecified;

    [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
    public OperandType Returning
    {
        get => _returning;
        set => _returning = value;
    }

    [XmlIgnore]
    public bool ReturningSpecified
    {
        get => _returningSpecified;
        set => _returningSpecified = value;
    }
}
