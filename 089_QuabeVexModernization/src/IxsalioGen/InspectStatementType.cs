using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.IxsalioGen;

[GeneratedCode("System.Xml", "4.8.4084.0")]
[Serializable]
[XmlInclude(typeof(InspectTallyingStatementType))]
[XmlInclude(typeof(InspectTallyingReplacingStatementType))]
[XmlInclude(typeof(InspectReplacingStatementType))]
[XmlInclude(typeof(InspectConvertingStatementType))]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
[Description("Inspect Statement")]
public abstract class InspectStatementType : StatementType, IImperativeStatement
{
	private OperandType[] _operands;

	private bool _operandsSpecified;

	[XmlElement("Operands", Form = XmlSchemaForm.Unqualified, Order = 0)]
	public OperandType[] Operands
	{
		get => _operands;
		set => _operands = value;
	}

	[XmlIgnore]
	public bool OperandsSpecified
	{
		get => _operandsSpecified;
		set => _operandsSpecified = value;
	}
}
