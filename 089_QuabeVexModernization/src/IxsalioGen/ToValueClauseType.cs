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
public class ToValueClauseType : ClauseType
{
	private ReplacingCategoryOperandType[] _category;

	private bool _categorySpecified;

	[XmlElement("Category", Form = XmlSchemaForm.Unqualified, Order = 0)]
	public ReplacingCategoryOperandType[] Category
	{
		get => _category;
		set => _category = value;
	}

	[XmlIgnore]
	public bool CategorySpecified
	{
		get => _categorySpecified;
		set => _categorySpecified = value;
	}
}
