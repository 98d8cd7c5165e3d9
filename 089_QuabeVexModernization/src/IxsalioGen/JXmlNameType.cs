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
public class JXmlNameType : OperandType
{
	private OperandType _name;

	private OperandType _is;

	private bool _nameSpecified;

	private bool _isSpecified;

	[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
	public OperandType Name
	{
		get => _name;
		set => _name = value;
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
	public OperandType Is
	{
		get => _is;
		set => _is = value;
	}

	[XmlIgnore]
	public bool NameSpecified
	{
		get => _nameSpecified;
		set => _nameSpecified = value;
	}

	[XmlIgnore]
	public bool IsSpecified
	{
		get => _isSpecified;
		set => _isSpecified = value;
	}

	internal override System.CodeDom.CodeExpression ToCodeDomExpr()
	{
		throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + GetType());
	}

	public override bool ValueVaries()
	{
		throw new NotImplementedException();
	}
}
