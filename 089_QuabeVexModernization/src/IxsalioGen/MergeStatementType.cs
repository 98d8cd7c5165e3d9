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
[Description("Merge Statement")]
public class MergeStatementType : StatementType, IImperativeStatement
{
	private FileOperandType _file;

	private SortKeyType[] _keys;

	private FileOperandType[] _using;

	private ProcedureReferenceType _outputStart;

	private ProcedureReferenceType _outputEnd;

	private FileOperandType[] _giving;

	private bool _keyArea;

	private string _collatingSequence;

	private bool _fileSpecified;

	private bool _keysSpecified;

	private bool _usingSpecified;

	private bool _outputStartSpecified;

	private bool _outputEndSpecified;

	private bool _givingSpecified;

	private bool _keyAreaSpecified;

	private bool _collatingSequenceSpecified;

	public MergeStatementType()
	{
		_keyArea = false;
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
	public FileOperandType File
	{
		get => _file;
		set => _file = value;
	}

	[XmlElement("Keys", Form = XmlSchemaForm.Unqualified, Order = 1)]
	public SortKeyType[] Keys
	{
		get => _keys;
		set => _keys = value;
	}

	[XmlElement("Using", Form = XmlSchemaForm.Unqualified, Order = 2)]
	public FileOperandType[] Using
	{
		get => _using;
		set => _using = value;
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
	public ProcedureReferenceType OutputStart
	{
		get => _outputStart;
		set => _outputStart = value;
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
	public ProcedureReferenceType OutputEnd
	{
		get => _outputEnd;
		set => _outputEnd = value;
	}

	[XmlElement("Giving", Form = XmlSchemaForm.Unqualified, Order = 5)]
	public FileOperandType[] Giving
	{
		get => _giving;
		set => _giving = value;
	}

	[XmlAttribute]
	[DefaultValue(false)]
	public bool KeyArea
	{
		get => _keyArea;
		set => _keyArea = value;
	}

	[XmlAttribute]
	public string CollatingSequence
	{
		get => _collatingSequence;
		set => _collatingSequence = value;
	}

	[XmlIgnore]
	public bool FileSpecified
	{
		get => _fileSpecified;
		set => _fileSpecified = value;
	}

	[XmlIgnore]
	public bool KeysSpecified
	{
		get => _keysSpecified;
		set => _keysSpecified = value;
	}

	[XmlIgnore]
	public bool UsingSpecified
	{
		get => _usingSpecified;
		set => _usingSpecified = value;
	}

	[XmlIgnore]
	public bool OutputStartSpecified
	{
		get => _outputStartSpecified;
		set => _outputStartSpecified = value;
	}

	[XmlIgnore]
	public bool OutputEndSpecified
	{
		get => _outputEndSpecified;
		set => _outputEndSpecified = value;
	}

	[XmlIgnore]
	public bool GivingSpecified
	{
		get => _givingSpecified;
		set => _givingSpecified = value;
	}

	[XmlIgnore]
	public bool KeyAreaSpecified
	{
		get => _keyAreaSpecified;
		set => _keyAreaSpecified = value;
	}

	[XmlIgnore]
	public bool CollatingSequenceSpecified
	{
		get => _collatingSequenceSpecified;
		set => _collatingSequenceSpecified = value;
	}
}
