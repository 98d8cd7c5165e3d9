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
public class InitializeStatementType : StatementType
{
	private OperandType[] _operands;

	private ClauseType[] _clauses;

	private bool _operandsSpecified;

	private bool _clausesSpecified;

	[XmlElement("Operands", Form = XmlSchemaForm.Unqualified, Order = 0)]
	public OperandType[] Operands
	{
		get => _operands;
		set => _operands = value;
	}

	[XmlElement("Clauses", Form = XmlSchemaForm.Unqualified, Order = 1)]
	public ClauseType[] Clauses
	{
		get => _clauses;
		set => _clauses = value;
	}

	[XmlIgnore]
	public bool OperandsSpecified
	{
		get => _operandsSpecified;
		set => _operandsSpecified = value;
	}

	[XmlIgnore]
	public bool ClausesSpecified
	{
		get => _clausesSpecified;
		set => _clausesSpecified = value;
	}
}
