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
public class InspectTallyingReplacingStatementType : InspectStatementType
{
    private InspectClauseType[] _tallyingClauses;

    private InspectClauseType[] _replacingClauses;

    private bool _tallyingClausesSpecified;

    private bool _replacingClausesSpecified;

    [XmlElement("TallyingClauses", Form = XmlSchemaForm.Unqualified, Order = 0)]
    public InspectClauseType[] TallyingClauses
    {
        get => _tallyingClauses;
        set => _tallyingClauses = value;
    }

    [XmlElement("ReplacingClauses", Form = XmlSchemaForm.Unqualified, Order = 1)]
    public InspectClauseType[] ReplacingClauses
    {
        get => _replacingClauses;
        set => _replacingClauses = value;
    }

    [XmlIgnore]
    public bool TallyingClausesSpecified
    {
        get => _tallyingClausesSpecified;
        set => _tallyingClausesSpecified = value;
    }

    [XmlIgnore]
    public bool ReplacingClausesSpecified
    {
        get => _replacingClausesSpecified;
        set => _replacingClausesSpecified = value;
    }
}
