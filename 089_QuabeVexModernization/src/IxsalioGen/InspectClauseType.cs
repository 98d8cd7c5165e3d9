using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.IxsalioGen;

[GeneratedCode("System.Xml", "4.8.4084.0")]
[Serializable]
[XmlInclude(typeof(TransformClauseType))]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
public class InspectClauseType : ClauseType
{
	private OperandType _operand;

	private InspectClauseEnumType _clauseType1;

	private bool clauseType1FieldSpecified;

	private bool _operandSpecified;

	[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
	public OperandType Operand
	{
		get => _operand;
		set => _operand = value;
	}

	[XmlAttribute("ClauseType")]
	public InspectClauseEnumType ClauseType1
	{
		get => _clauseType1;
		set => _clauseType1 = value;
	}

	[XmlIgnore]
	public bool ClauseType1Specified
	{
		get => clauseType1FieldSpecified;
		set => clauseType1FieldSpecified = value;
	}

	[XmlIgnore]
	public bool OperandSpecified
	{
		get => _operandSpecified;
		set => _operandSpecified = value;
	}
}
