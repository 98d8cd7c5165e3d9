using System;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom;
using Microsoft.CSharp;

namespace QuabeVex.Modernization.KenlyGen
{
#pragma warning disable 1591 

    #region General Model

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("A literal operand")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    public class LiteralOperandType : OperandType, IStaticValueOperandType
    {
        private string _value;
        private LiteralTypeEnumType _type;
        private bool typeFieldSpecified;
        private bool _valueSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double NumericValue { get; private set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumericValueSpecified { get; private set; }

        public override string ToCobolText()
        {
            switch (this.Type)
            {
                case LiteralTypeEnumType.ALPHA:
                    return "\"" + Value.Replace("\"", "\"\"") + "\"";
                case LiteralTypeEnumType.ALL:
                case LiteralTypeEnumType.FIG:
                    return Value;
                default:
                    return Value;
            }
        }

        public override CobolDataClassEnum CobolDataClass()
        {
            switch (Type)
            {
                case LiteralTypeEnumType.ALPHA:
                    return CobolDataClassEnum.Alphanumeric;
                case LiteralTypeEnumType.INTEGER:
                case LiteralTypeEnumType.NUMERIC:
                case LiteralTypeEnumType.FLOATING:
                    return CobolDataClassEnum.Numeric;
                case LiteralTypeEnumType.BOOLEAN:
                    return CobolDataClassEnum.Boolean;
                default:
                    return NumericValueSpecified ? CobolDataClassEnum.Numeric : CobolDataClassEnum.Alphanumeric;
            }
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            switch (Type)
            {
                case LiteralTypeEnumType.ALPHA:
                    return CobolDataCategoryEnum.Alphanumeric;
                case LiteralTypeEnumType.INTEGER:
                case LiteralTypeEnumType.NUMERIC:
                case LiteralTypeEnumType.FLOATING:
                    return CobolDataCategoryEnum.Numeric;
                case LiteralTypeEnumType.BOOLEAN:
                    return CobolDataCategoryEnum.Boolean;
                default:
                    return NumericValueSpecified ? CobolDataCategoryEnum.Numeric : CobolDataCategoryEnum.Alphanumeric;
            }
        }

        public override int CobolDataSize()
        {
            if (this.ValueSpecified)
            {
                return Value.Length;
            }
            else
            {
                return -1;
            }
        }

        public bool GetStaticValue(out string val)
        {
            if (this.ValueSpecified)
            {
                val = this.Value;
                return true;
            }
            val = "";
            return false;
        }

        public bool TryParse(out double val)
        {
            if (this.NumericValueSpecified)
            {
                val = this.NumericValue;
                return true;
            }
            val = 0;
            return false;
        }

        internal override void Initialize(ASTMObjectType parent, CobolComponent kenlyGen, CobolStructType containingStruct)
        {
            base.Initialize(parent, kenlyGen, containingStruct);
            switch (this.Type)
            {
                case LiteralTypeEnumType.NUMERIC:
                case LiteralTypeEnumType.FLOATING:
                    var tmpNumVal = this.Value;
                    if (((CobolModuleType)containingStruct).DecimalPointIsComma) { tmpNumVal = tmpNumVal.Replace(',', '.'); }
                    double val;
                    if (Double.TryParse(tmpNumVal, System.Globalization.NumberStyles.Number,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out val))
                    {
                        this.NumericValue = val;
                        this.NumericValueSpecified = true;
                    }
                    break;
                case LiteralTypeEnumType.INTEGER:
                    int tmpIntVal;
                    if (Int32.TryParse(this.Value, System.Globalization.NumberStyles.Number,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out tmpIntVal))
                    {
                        this.NumericValue = tmpIntVal;
                        this.NumericValueSpecified = true;
                    }
                    break;
                case LiteralTypeEnumType.FIG:
                    if (this.Value == "zero")
                    {
                        this.NumericValue = 0;
                        this.NumericValueSpecified = true;
                    }
                    break;
                default:
                    break;
            }
        }

        public override bool ValueVaries()
        {
            return false;
        }

        internal override CodeExpression ToCodeDomExpr()
        {
            switch (this.Type)
            {
                case LiteralTypeEnumType.ALPHA:
                    return new CodePrimitiveExpression("\"" + this.Value + "\"");
                case LiteralTypeEnumType.ALL:
                case LiteralTypeEnumType.FIG:
                    return new CodePrimitiveExpression(this.Value);
                default:
                    return new CodePrimitiveExpression(this.Value); ;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LiteralTypeEnumType Type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified
        {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified
        {
            get { return this._valueSpecified; }
            set { this._valueSpecified = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("A constant-name operand")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    public class NamedLiteralOperandType : OperandType, IStaticValueOperandType, IConstituentsOperandType, IReferencingObjectType
    {
        private string _cIDRef;
        private NamedLiteralTypeEnumType _type;
        private bool typeFieldSpecified;
        private bool _cIDRefSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name { get; private set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NameSpecified { get; private set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double NumericValue { get; private set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumericValueSpecified { get; private set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StringValue { get; private set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StringValueSpecified { get; private set; }

        public IDataDeclaration FindDefinition()
        {
            return CobolStructType.FindDefinition(this.CIDRef, MyModule().DataItemDictionary);
        }

        public override string ToCobolText()
        {
            IDataDeclaration dd = FindDefinition();
            if (dd != null) return dd.Name;
            else
            {
                throw new Exception("Failed to find COBOL Item declaration for CIDRef=" + CIDRef);
            }
        }

        public override int CobolDataSize()
        {
            IDataDeclaration dd = FindDefinition();
            if (dd is Level78DataItemType)
            {
                Level78DataItemType llc = (Level78DataItemType)dd;
                if (llc.Value.Any() && llc.Value[0] is LiteralOperandType)
                {
                    return ((LiteralOperandType)llc.Value[0]).Value.Length;
                }
                else
                {
                    var typeName = llc.GetType().ToString();
                    throw new System.Exception("CobolDataSize has not been fully implemented for " + typeName);
                }
            }
            else
            {
                var typeName = dd.GetType().ToString();
                throw new System.Exception("CobolDataSize has not been fully implemented for " + typeName);
            }
        }

        public override CobolDataClassEnum CobolDataClass()
        {
            if (this.NumericValueSpecified)
                return CobolDataClassEnum.Numeric;
            else
                return CobolDataClassEnum.Alphanumeric;
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            if (this.NumericValueSpecified)
                return CobolDataCategoryEnum.Numeric;
            else
                return CobolDataCategoryEnum.Alphanumeric;
        }

        internal override void Initialize(ASTMObjectType parent, CobolComponent kenlyGen, CobolStructType containingStruct)
        {
            base.Initialize(parent, kenlyGen, containingStruct);
            if (this.CIDRef != null)
            {
                IDataDeclaration dd = FindDefinition();
                if (dd != null)
                {
                    ((DataItemType)dd).References.Add(this);
                    DataItemType dit = (DataItemType)dd;
                    NameSpecified = dit.NameSpecified;
                    Name = dit.Name;
                    if (dit is Level78DataItemType)
                    {
                        Level78DataItemType llc = (Level78DataItemType)dd;
                        if (llc.ValueSpecified && llc.Value.Any())
                        {
                            var v = llc.Value[0];
                            if (v is IStaticValueOperandType)
                            {
                                string sv;
                                if (((IStaticValueOperandType)v).GetStaticValue(out sv))
                                {
                                    StringValue = sv;
                                    StringValueSpecified = true;
                                }
                                double nv;
                                if (((IStaticValueOperandType)v).TryParse(out nv))
                                {
                                    NumericValue = nv;
                                    NumericValueSpecified = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (containingStruct.UndefinedReferences.ContainsKey(this.CIDRef))
                    {
                        containingStruct.UndefinedReferences[this.CIDRef].Add(this);
                    }
                    else
                    {
                        containingStruct.UndefinedReferences.Add(this.CIDRef, new List<IReferencingObjectType>
                            { this });
                    }
                }
            }
        }

        public bool GetStaticValue(out string val)
        {
            if (this.StringValueSpecified)
            {
                val = this.StringValue;
                return true;
            }
            val = "";
            return false;
        }

        public bool TryParse(out double val)
        {
            if (this.NumericValueSpecified)
            {
                val = this.NumericValue;
                return true;
            }
            val = 0;
            return false;
        }

        public override bool ValueVaries()
        {
            return false;
        }

        public string ToCobolDeclaration()
        {
            string decl = "";
            if (this.NumericValueSpecified)
            {
                decl = "78 " + this.Name + " value " + this.NumericValue.ToString() + ".";
            }
            else
            {
                if (this.StringValueSpecified)
                {
                    decl = "78 " + this.Name + " value \"" + this.StringValue + "\".";
                }
            }
            return decl;
        }

        internal override CodeExpression ToCodeDomExpr()
        {
            return new CodeVariableReferenceExpression(this.Name);
        }

        public IEnumerable<IDataDeclaration> FindDataDeclarations()
        {
            yield return FindDefinition();
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "IDREF")]
        public string CIDRef
        {
            get { return this._cIDRef; }
            set { this._cIDRef = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public NamedLiteralTypeEnumType Type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified
        {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CIDRefSpecified
        {
            get { return this._cIDRefSpecified; }
            set { this._cIDRefSpecified = value; }
        }
    }

    /// <summary>
    /// Operand which represents an anonymous delegate function.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    public class AnonDelegateOperandType : OperandType
    {
        private LocalStorageSectionType _localStorage;
        private FunctionParameterType[] _parameters;
        private OperandType _returning;
        private StatementType[] _statements;
        private bool _localStorageSpecified;
        private bool _parametersSpecified;
        private bool _returningSpecified;
        private bool _statementsSpecified;

        internal override CodeExpression ToCodeDomExpr()
        {
            throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type "
                                              + this.GetType());
        }

        public override bool ValueVaries()
        {
            throw new NotImplementedException();
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public LocalStorageSectionType LocalStorage
        {
            get { return this._localStorage; }
            set { this._localStorage = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Parameters", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public FunctionParameterType[] Parameters
        {
            get { return this._parameters; }
            set { this._parameters = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public OperandType Returning
        {
            get { return this._returning; }
            set { this._returning = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Statements", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
        public StatementType[] Statements
        {
            get { return this._statements; }
            set { this._statements = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocalStorageSpecified
        {
            get { return this._localStorageSpecified; }
            set { this._localStorageSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParametersSpecified
        {
            get { return this._parametersSpecified; }
            set { this._parametersSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReturningSpecified
        {
            get { return this._returningSpecified; }
            set { this._returningSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatementsSpecified
        {
            get { return this._statementsSpecified; }
            set { this._statementsSpecified = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerDisplayAttribute("CIdRef={CIDRef,d}")]
    [System.ComponentModel.DescriptionAttribute("A data operand")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    public class DataOperandType : OperandType, IConstituentsOperandType, IReferencingObjectType
    {
        private bool _await;
        private string _cIDRef;
        private bool _tableOption;
        private ExceptionValueTypeEnumType _exceptionValueType;
        private bool exceptionValueTypeFieldSpecified;
        private bool _awaitSpecified;
        private bool _cIDRefSpecified;
        private bool _tableOptionSpecified;

        public DataOperandType()
        {
            this._await = false;
            this._tableOption = false;
        }

        public IDataDeclaration FindDefinition()
        {
            return CobolStructType.FindDefinition(this.CIDRef, MyModule().DataItemDictionary);
        }

        public IEnumerable<IDataDeclaration> FindDataDeclarations()
        {
            yield return FindDefinition();
        }

        public override bool ValueVaries()
        {
            DataItemType idv = FindDefinition() as DataItemType;
            return idv != null && idv.ModifiedSpecified ? idv.Modified : false;
        }

        public override bool HasIndexName()
        {
            return FindDefinition() is IndexNameType;
        }

        public override string ToCobolText()
        {
            IDataDeclaration dd = FindDefinition();
            string retVal = "INVALID_DATAOPERAND_TYPE_" + this.CIDRef;
            if (dd != null)
            {
                if (dd is CobolItemType)
                {
                    retVal = ((CobolItemType)dd).Name;
                    if (dd is DataItemType)
                    {
                        retVal = ((DataItemType)dd).FullerName2();
                    }
                }
                else if (dd is IndexedKeyType)
                {
                    retVal = ((IndexedKeyType)dd).SplitKeyName;
                }
            }
            return retVal;
        }

        public override CobolDataClassEnum CobolDataClass()
        {
            CobolDataClassEnum retVal = CobolDataClassEnum.Alphanumeric;
            IDataDeclaration dd = FindDefinition();
            if (dd != null)
                retVal = dd.CobolDataClass();
            return retVal;
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            CobolDataCategoryEnum retVal = CobolDataCategoryEnum.Alphanumeric;
            IDataDeclaration dd = FindDefinition();
            if (dd != null)
                retVal = dd.CobolDataCategory();
            return retVal;
        }

        public override int CobolDataSize()
        {
            int retVal;
            DataItemType dd = FindDefinition() as DataItemType;
            if (dd != null)
            {
                retVal = dd.NLength();
            }
            else
            {
                retVal = -1;
            }
            return retVal;
        }

        internal override void Initialize(ASTMObjectType parent, CobolComponent cblComp, CobolStructType containingStruct)
        {
            base.Initialize(parent, cblComp, containingStruct);
            if (this.CIDRef != null)
            {
                InitializeReference(containingStruct);
            }
        }

        /// <summary>
        /// Initialization helper for references.
        /// </summary>
        private void InitializeReference(CobolStructType module)
        {
            IDataDeclaration dd = CobolStructType.FindDefinition(this.CIDRef, module.DataItemDictionary);
            if (dd == null)
            {
                if (module.UndefinedReferences.ContainsKey(this.CIDRef))
                {
                    module.UndefinedReferences[this.CIDRef].Add(this);
                }
                else
                {
                    module.UndefinedReferences.Add(this.CIDRef, new List<IReferencingObjectType> { this });
                }
                return;
            }
            if (dd is CobolItemType)
            {
                ((CobolItemType)dd).References.Add(this);
            }
            else if (dd is IndexedKeyType)
            {
                ((IndexedKeyType)dd).References.Add(this);
            }
        }

        internal override CodeExpression ToCodeDomExpr()
        {
            CodeExpression expr;
            IDataDeclaration dd = FindDefinition();
            if (dd == null)
            {
                expr = new CodePrimitiveExpression("INVALID_DATAOPERAND_TYPE_" + this.CIDRef);
            }
            else
            {
                expr = new CodeVariableReferenceExpression(dd.Name);
                if (dd is DataItemType
                    && !((DataItemType)dd).UniquelyNamed()
                    && ((DataItemType)dd).Level != "77"
                    && dd.Parent is DataItemType)
                {
                    DataItemType ancestor = (DataItemType)dd.Parent;
                    while (ancestor.Level != "1" && ancestor.Parent is DataItemType)
                    {
                        if (ancestor.ReferenciblyNamed() && ancestor.UniquelyNamed())
                        {
                            break;
                        }
                        if (ancestor.ReferenciblyNamed())
                        {
                            expr = new CodeBinaryOperatorExpression
                            {
                                Left = new CodeVariableReferenceExpression(ancestor.Name),
                                Right = expr
                            };
                        }
                        ancestor = (DataItemType)ancestor.Parent;
                    }
                    if (ancestor.ReferenciblyNamed())
                    {
                        expr = new CodeBinaryOperatorExpression
                        {
                            Left = new CodeVariableReferenceExpression(ancestor.Name),
                            Right = expr
                        };
                    }
                }
            }
            return expr;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Await
        {
            get { return this._await; }
            set { this._await = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "IDREF")]
        public string CIDRef
        {
            get { return this._cIDRef; }
            set { this._cIDRef = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool TableOption
        {
            get { return this._tableOption; }
            set { this._tableOption = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ExceptionValueTypeEnumType ExceptionValueType
        {
            get { return this._exceptionValueType; }
            set { this._exceptionValueType = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExceptionValueTypeSpecified
        {
            get { return this.exceptionValueTypeFieldSpecified; }
            set { this.exceptionValueTypeFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AwaitSpecified
        {
            get { return this._awaitSpecified; }
            set { this._awaitSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CIDRefSpecified
        {
            get { return this._cIDRefSpecified; }
            set { this._cIDRefSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableOptionSpecified
        {
            get { return this._tableOptionSpecified; }
            set { this._tableOptionSpecified = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("A reference modified operand")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    public class ReferenceModifiedOperandType : OperandType, IConstituentsOperandType
    {
        private OperandType _modifiedOperand;
        private OperandType _startPosition;
        private OperandType _length;
        private int _basis;
        private bool _modifiedOperandSpecified;
        private bool _startPositionSpecified;
        private bool _lengthSpecified;
        private bool _basisSpecified;

        public ReferenceModifiedOperandType()
        {
            this._basis = 1;
        }

        public IEnumerable<IDataDeclaration> FindDataDeclarations()
        {
            if (ModifiedOperandSpecified && ModifiedOperand is IConstituentsOperandType)
            {
                foreach (IDataDeclaration result in ((IConstituentsOperandType)ModifiedOperand).FindDataDeclarations())
                {
                    yield return result;
                }
            }
            if (StartPositionSpecified && StartPosition is IConstituentsOperandType)
            {
                foreach (IDataDeclaration result in ((IConstituentsOperandType)StartPosition).FindDataDeclarations())
                {
                    yield return result;
                }
            }
            if (LengthSpecified && Length is IConstituentsOperandType)
            {
                foreach (IDataDeclaration result in ((IConstituentsOperandType)Length).FindDataDeclarations())
                {
                    yield return result;
                }
            }
        }

        public override bool ValueVaries()
        {
            if (this.ModifiedOperandSpecified && this.ModifiedOperand.ValueVaries())
                return true;
            if (this.StartPositionSpecified && this.StartPosition.ValueVaries())
                return true;
            if (this.LengthSpecified && this.Length.ValueVaries())
                return true;
            return false;
        }

        public override string ToCobolText()
        {
            string retVal = ModifiedOperand.ToCobolText();
            if (StartPositionSpecified || LengthSpecified)
            {
                string start = "0";
                if (StartPositionSpecified)
                {
                    start = StartPosition.ToCobolText();
                }
                retVal = retVal + "(" + start + ":";

                if (LengthSpecified)
                {
                    retVal = retVal + Length.ToCobolText();
                }
                retVal = retVal + ")";
            }
            return retVal;
        }

        internal override CodeExpression ToCodeDomExpr()
        {
            throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type "
                                              + this.GetType());
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public OperandType ModifiedOperand
        {
            get { return this._modifiedOperand; }
            set { this._modifiedOperand = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public OperandType StartPosition
        {
            get { return this._startPosition; }
            set { this._startPosition = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public OperandType Length
        {
            get { return this._length; }
            set { this._length = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int Basis
        {
            get { return this._basis; }
            set { this._basis = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModifiedOperandSpecified
        {
            get { return this._modifiedOperandSpecified; }
            set { this._modifiedOperandSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartPositionSpecified
        {
            get { return this._startPositionSpecified; }
            set { this._startPositionSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LengthSpecified
        {
            get { return this._lengthSpecified; }
            set { this._lengthSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BasisSpecified
        {
            get { return this._basisSpecified; }
            set { this._basisSpecified = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("A SIZE OF operand")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    public class SizeOperandType : OperandType
    {
        private OperandType _operand;
        private bool _operandSpecified;

        public override bool ValueVaries()
        {
            bool result = false;
            if (this.OperandSpecified && this.Operand is SubscriptedOperandType)
            {
                result = this.Operand.ValueVaries();
            }
            return result;
        }

        internal override CodeExpression ToCodeDomExpr()
        {
            if (!this.OperandSpecified)
            {
                return new CodePrimitiveExpression("INVALID_DATAOPERAND_TYPE_" + this.ToCobolText());
            }
            CodeExpression operand = this.Operand.ToCodeDomExpr();
            return new CodeBinaryOperatorExpression
            {
                Left = new CodeSnippetExpression("SIZE OF"),
                Right = operand
            };
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public OperandType Operand
        {
            get { return this._operand; }
            set { this._operand = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperandSpecified
        {
            get { return this._operandSpecified; }
            set { this._operandSpecified = value; }
        }
    }

    #endregion
#pragma warning restore 1591 
}
