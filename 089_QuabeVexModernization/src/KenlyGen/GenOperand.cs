using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Schema;
using System.IO;
using System.CodeDom;

namespace QuabeVex.Modernization.KenlyGen
{
/// <remarks/>
[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
[System.ComponentModel.DescriptionAttribute("A LENGTH OF operand")]
public class LengthOperandType: OperandType
{
    private OperandType _operand;

    private bool _operandSpecified;

    public override bool ValueVaries()
    {
        return this.OperandSpecified && this.Operand.ValueVaries();
    }

    internal override System.CodeDom.CodeExpression ToCodeDomExpr()
    {
        throw new System.NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
    public OperandType Operand
    {
        get
        {
            return this._operand;
        }
        set
        {
            this._operand = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OperandSpecified
    {
        get
        {
            return this._operandSpecified;
        }
        set
        {
            this._operandSpecified = value;
        }
    }
}

/// <remarks/>
[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
[System.ComponentModel.DescriptionAttribute("A function operand")]
public class FunctionOperandType: OperandType
{
    private OperandType _name;

    private FunctionParameterType[] _parameters;

    private bool _nameSpecified;

    private bool _parametersSpecified;

    public override bool ValueVaries()
    {
        return true;
    }

    internal override CodeExpression ToCodeDomExpr()
    {
        throw new System.NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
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
    [System.Xml.Serialization.XmlElementAttribute("Parameters", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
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
}

/// <remarks/>
[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
public class FunctionParameterType: CobolObjectType
{
    private OperandType _parameter;

    private ParameterTypeType _type;

    private bool typeFieldSpecified;

    private string _size;

    private DelimitEnumType _delimited;

    private bool delimitedFieldSpecified;

    private bool _parameterSpecified;

    private bool _sizeSpecified;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
    public OperandType Parameter
    {
        get
        {
            return this._parameter;
        }
        set
        {
            this._parameter = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ParameterTypeType Type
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
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TypeSpecified
    {
        get
        {
            return this.typeFieldSpecified;
        }
        set
        {
            this.typeFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string Size
    {
        get
        {
            return this._size;
        }
        set
        {
            this._size = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public DelimitEnumType Delimited
    {
        get
        {
            return this._delimited;
        }
        set
        {
            this._delimited = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DelimitedSpecified
    {
        get
        {
            return this.delimitedFieldSpecified;
        }
        set
        {
            this.delimitedFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ParameterSpecified
    {
        get
        {
            return this._parameterSpecified;
        }
        set
        {
            this._parameterSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SizeSpecified
    {
        get
        {
            return this._sizeSpecified;
        }
        set
        {
            this._sizeSpecified = value;
        }
    }
}

/// <remarks/>
[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
[System.ComponentModel.DescriptionAttribute("A field operand")]
public class FieldOperandType: OperandType
{
    private OperandType _object;

    private string _name;

    private bool _objectSpecified;

    private bool _nameSpecified;
    public override bool ValueVaries()
    {
        return true;
    }

    internal override System.CodeDom.CodeExpression ToCodeDomExpr()
    {
        throw new System.NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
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
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Name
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
}

/// <remarks/>
[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
[System.ComponentModel.DescriptionAttribute("A file operand")]
public class FileOperandType: OperandType, IReferencingObjectType
{
    private string _cIDRef;

    private bool _modified;

    private bool _cIDRefSpecified;

    private bool _modifiedSpecified;
    
    public IDataDeclaration FindDefinition()
    {
		return CobolStructType.FindDefinition(this.CIDRef, MyModule().DataItemDictionary);
    }
    
    public override bool ValueVaries()
    {
        return false;
    }

    internal override void Initialize(ASTMObjectType parent, CobolComponent cblComp, CobolStructType containingStruct)
    {
        base.Initialize(parent, cblComp, containingStruct);
        if (this.CIDRef != null)
            InitializeReference(containingStruct);
    }

    private void InitializeReference(CobolStructType module)
    {
        var def = this.FindDefinition();

        if (def == null)
        {
            if (module.UndefinedReferences.ContainsKey(CIDRef))
                module.UndefinedReferences[CIDRef].Add(this);
            else
                module.UndefinedReferences.Add(CIDRef, new List<IReferencingObjectType>() { this });
        }
        else if (def is CobolItemType cobolItem)
            cobolItem.References.Add(this);
        else if (def is IndexedKeyType indexedKey)
            indexedKey.References.Add(this);

    }

    internal override System.CodeDom.CodeExpression ToCodeDomExpr()
    {
        throw new System.NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
    }

    public FileOperandType()
    {
        this._modified = false;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF")]
    public string CIDRef
    {
        get
        {
            return this._cIDRef;
        }
        set
        {
            this._cIDRef = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool Modified
    {
        get
        {
            return this._modified;
        }
        set
        {
            this._modified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CIDRefSpecified
    {
        get
        {
            return this._cIDRefSpecified;
        }
        set
        {
            this._cIDRefSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ModifiedSpecified
    {
        get
        {
            return this._modifiedSpecified;
        }
        set
        {
            this._modifiedSpecified = value;
        }
    }
}

/// <remarks/>
[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
public class FileOpenOperandType: CobolObjectType
{
    private FileOperandType _file;

    private FileOpenEnumType _openOption;

    private bool openOptionFieldSpecified;

    private bool _reversed;

    private bool _lock;

    private bool _noRewind;

    private CobolFileSharingEnumType _sharing;

    private bool sharingFieldSpecified;

    private CobolFileAllowingEnumType _allowing;

    private bool allowingFieldSpecified;

    private bool _fileSpecified;

    private bool _reversedSpecified;

    private bool _lockSpecified;

    private bool _noRewindSpecified;

    public FileOpenOperandType()
    {
        this._reversed = false;
        this._lock = false;
        this._noRewind = false;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
    public FileOperandType File
    {
        get
        {
            return this._file;
        }
        set
        {
            this._file = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public FileOpenEnumType OpenOption
    {
        get
        {
            return this._openOption;
        }
        set
        {
            this._openOption = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OpenOptionSpecified
    {
        get
        {
            return this.openOptionFieldSpecified;
        }
        set
        {
            this.openOptionFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool Reversed
    {
        get
        {
            return this._reversed;
        }
        set
        {
            this._reversed = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool Lock
    {
        get
        {
            return this._lock;
        }
        set
        {
            this._lock = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool NoRewind
    {
        get
        {
            return this._noRewind;
        }
        set
        {
            this._noRewind = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public CobolFileSharingEnumType Sharing
    {
        get
        {
            return this._sharing;
        }
        set
        {
            this._sharing = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SharingSpecified
    {
        get
        {
            return this.sharingFieldSpecified;
        }
        set
        {
            this.sharingFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public CobolFileAllowingEnumType Allowing
    {
        get
        {
            return this._allowing;
        }
        set
        {
            this._allowing = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AllowingSpecified
    {
        get
        {
            return this.allowingFieldSpecified;
        }
        set
        {
            this.allowingFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FileSpecified
    {
        get
        {
            return this._fileSpecified;
        }
        set
        {
            this._fileSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ReversedSpecified
    {
        get
        {
            return this._reversedSpecified;
        }
        set
        {
            this._reversedSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LockSpecified
    {
        get
        {
            return this._lockSpecified;
        }
        set
        {
            this._lockSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NoRewindSpecified
    {
        get
        {
            return this._noRewindSpecified;
        }
        set
        {
            this._noRewindSpecified = value;
        }
    }
}

/// <remarks/>
[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
[System.ComponentModel.DescriptionAttribute("A CD operand")]
public class CDOperandType : OperandType, IReferencingObjectType
{
    private string _cIDRef;

    private bool _cIDRefSpecified;

    public IDataDeclaration FindDefinition()
    {
        return CobolStructType.FindDefinition(this.CIDRef, MyModule().DataItemDictionary);
    }

    public override bool ValueVaries()
    {
        return false;
    }

    internal override CodeExpression ToCodeDomExpr()
    {
        throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
    }

    internal override void Initialize(ASTMObjectType parent, CobolComponent cblComp, CobolStructType containingStruct)
    {
        base.Initialize(parent, cblComp, containingStruct);

        if (this.CIDRef != null)
            InitializeReference(containingStruct);
    }

    private void InitializeReference(CobolStructType module)
    {
        var def = CobolStructType.FindDefinition(this.CIDRef, module.DataItemDictionary);

        if (def == null)
        {
            if (module.UndefinedReferences.ContainsKey(this.CIDRef))
                module.UndefinedReferences[this.CIDRef].Add(this);
            else
                module.UndefinedReferences.Add(this.CIDRef, new List<IReferencingObjectType>() { this });
        }
        else if (def is CobolItemType cobolItem)
            cobolItem.References.Add(this);
        else if (def is IndexedKeyType indexedKey)
            indexedKey.References.Add(this);
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF")]
    public string CIDRef
    {
        get
        {
            return this._cIDRef;
        }
        set
        {
            this._cIDRef = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CIDRefSpecified
    {
        get
        {
            return this._cIDRefSpecified;
        }
        set
        {
            this._cIDRefSpecified = value;
        }
    }
}
}
