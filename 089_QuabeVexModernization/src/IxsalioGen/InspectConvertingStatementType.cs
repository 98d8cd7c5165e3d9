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
public class InspectConvertingStatementType : InspectStatementType
{
	private InspectClauseType[] _convertingClauses;

	private bool _convertingClausesSpecified;

	[XmlElement("ConvertingClauses", Form = XmlSchemaForm.Unqualified, Order = 0)]
	public InspectClauseType[] ConvertingClauses
	{
		get => _convertingClauses;
		set => _convertingClauses = value;
	}

	[XmlIgnore]
	public bool ConvertingClausesSpecified
	{
		get => _convertingClausesSpecified;
		set => _convertingClausesSpecified = value;
	}
}
