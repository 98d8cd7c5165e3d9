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
public class SortKeyType : CobolObjectType
{
    private OperandType _key;

    private bool _descending;

    private bool _keySpecified;

    private bool _descendingSpecified;

    public SortKeyType()
    {
        _descending = false;
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
    public OperandType Key
    {
        get => _key;
        set => _key = value;
    }

    [XmlAttribute]
    [DefaultValue(false)]
    public bool Descending
    {
        get => _descending;
        set => _descending = value;
    }

    [XmlIgnore]
    public bool KeySpecified
    {
        get => _keySpecified;
        set => _keySpecified = value;
    }

    [XmlIgnore]
    public bool DescendingSpecified
    {
        get => _descendingSpecified;
        set => _descendingSpecified = value;
    }
}
