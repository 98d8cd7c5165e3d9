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
[Description("Invoke Statement")]
public class InvokeStatementType : StatementType, IImperativeStatement
{
    private OperandType _object;

    private OperandType _template;

    private OperandType _name;

    private FunctionParameterType[] _parameters;

    private OperandType _returning;

    private bool _await;

    private bool _objectSpecified;

    private bool _templateSpecified;

    private bool _nameSpecified;

    private bool _parametersSpecified;

    private bool _returningSpecified;

    private bool _awaitSpecified;

    public InvokeStatementType()
    {
        _await = false;
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
    public OperandType Object
    {
        get => _object;
        set => _object = value;
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
    public OperandType Template
    {
        get => _template;
        set => _template = value;
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
    public OperandType Name
    {
        get => _name;
        set => _name = value;
    }

    [XmlElement("Parameters", Form = XmlSchemaForm.Unqualified, Order = 3)]
    public FunctionParameterType[] Parameters
    {
        get => _parameters;
        set => _parameters = value;
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
    public OperandType Returning
    {
        get => _returning;
        set => _returning = value;
    }

    [XmlAttribute]
    [DefaultValue(false)]
    public bool Await
    {
        get => _await;
        set => _await = value;
    }

    [XmlIgnore]
    public bool ObjectSpecified
    {
        get => _objectSpecified;
        set => _objectSpecified = value;
    }

    [XmlIgnore]
    public bool TemplateSpecified
    {
        get => _templateSpecified;
        set => _templateSpecified = value;
    }

    [XmlIgnore]
    public bool NameSpecified
    {
        get => _nameSpecified;
        set => _nameSpecified = value;
    }

    [XmlIgnore]
    public bool ParametersSpecified
    {
        get => _parametersSpecified;
        set => _parametersSpecified = value;
    }

    [XmlIgnore]
    public bool ReturningSpecified
    {
        get => _returningSpecified;
        set => _returningSpecified = value;
    }

    [XmlIgnore]
    public bool AwaitSpecified
    {
        get => _awaitSpecified;
        set => _awaitSpecified = value;
    }
}
