using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Dynamic;
using QuabeVex.Modernization.KenlyGen;
using System.CodeDom;

namespace QuabeVex.Modernization.KenlyGen
{
/// <remarks/>
[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
[System.ComponentModel.DescriptionAttribute("An inline method")]
public class MethodOperandType: OperandType
{
    private OperandType _object;

    private OperandType _name;

    private FunctionParameterType[] _parameters;

    private bool _await;

    private InvokeMethodTypeEnumType _invokeMethodType;

    private bool invokeMethodTypeFieldSpecified;

    private bool _constructor;

    private bool _objectSpecified;

    private bool _nameSpecified;

    private bool _parametersSpecified;

    private bool _awaitSpecified;

    private bool _constructorSpecified;

    public MethodOperandType()
    {
        this._await = false;
        this._constructor = false;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
    public OperandType Object
    {
        get
        {
            return this._object;
        }
        set
        {
            this._object = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
    public OperandType Name
    {
        get
        {
            return this._name;
        }
        set
        {
            this._name = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Parameters", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
    public FunctionParameterType[] Parameters
    {
        get
        {
            return this._parameters;
        }
        set
        {
            this._parameters = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool Await
    {
        get
        {
            return this._await;
        }
        set
        {
            this._await = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public InvokeMethodTypeEnumType InvokeMethodType
    {
        get
        {
            return this._invokeMethodType;
        }
        set
        {
            this._invokeMethodType = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool InvokeMethodTypeSpecified
    {
        get
        {
            return this.invokeMethodTypeFieldSpecified;
        }
        set
        {
            this.invokeMethodTypeFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool Constructor
    {
        get
        {
            return this._constructor;
        }
        set
        {
            this._constructor = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ObjectSpecified
    {
        get
        {
            return this._objectSpecified;
        }
        set
        {
            this._objectSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NameSpecified
    {
        get
        {
            return this._nameSpecified;
        }
        set
        {
            this._nameSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ParametersSpecified
    {
        get
        {
            return this._parametersSpecified;
        }
        set
        {
            this._parametersSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AwaitSpecified
    {
        get
        {
            return this._awaitSpecified;
        }
        set
        {
            this._awaitSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ConstructorSpecified
    {
        get
        {
            return this._constructorSpecified;
        }
        set
        {
            this._constructorSpecified = value;
        }
    }

    public override bool ValueVaries()
    {
        return true;
    }

    internal override CodeExpression ToCodeDomExpr()
    {
        throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
    }
}
}
