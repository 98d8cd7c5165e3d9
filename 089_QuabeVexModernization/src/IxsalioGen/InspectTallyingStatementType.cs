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
public class InspectTallyingStatementType : InspectStatementType
{
	private InspectClauseType[] _tallyingClauses;

	private bool _tallyingClausesSpecified;

	[XmlElement("TallyingClauses", Form = XmlSchemaForm.Unqualified, Order = 0)]
	public InspectClauseType[] TallyingClauses
	{
		get => _tallyingClauses;
		set => _tallyingClauses = value;
	}

	[XmlIgnore]
	public bool TallyingClausesSpecified
	{
		get => _tallyingClausesSpecified;
		set => _tallyingClausesSpecified = value;
	}
}
