using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom;

namespace QuabeVex.Modernization.KenlyGen
{
/// <remarks/>
[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
[System.ComponentModel.DescriptionAttribute("A ADDRESS OF operand")]
public class DereferenceOperandType: OperandType
{
    private OperandType _type;

    private OperandType _pointer;

    private bool _typeSpecified;

    private bool _pointerSpecified;

    public override bool ValueVaries()
    {
        if (this.PointerSpecified && this.Pointer.ValueVaries())
            return true;
        if (this.TypeSpecified && this.Type.ValueVaries())
            return true;

        return false;
    }

    internal override CodeExpression ToCodeDomExpr()
    {
        throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
    public OperandType Type
    {
        get
        {
            return this._type;
        }
        set
        {
            this._type = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
    public OperandType Pointer
    {
        get
        {
            return this._pointer;
        }
        set
        {
            this._pointer = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TypeSpecified
    {
        get
        {
            return this._typeSpecified;
        }
        set
        {
            this._typeSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PointerSpecified
    {
        get
        {
            return this._pointerSpecified;
        }
        set
        {
            this._pointerSpecified = value;
        }
    }
}
}
