namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class NationalEditedDataItemType : DataItemType {

        private string _picture;

        private bool _justifiedRight;

        private bool _pictureSpecified;

        private bool _justifiedRightSpecified;

        public NationalEditedDataItemType() {
            this._justifiedRight = false;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Picture {
            get {
                return this._picture;
            }
            set {
                this._picture = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool JustifiedRight {
            get {
                return this._justifiedRight;
            }
            set {
                this._justifiedRight = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PictureSpecified {
            get {
                return this._pictureSpecified;
            }
            set {
                this._pictureSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JustifiedRightSpecified {
            get {
                return this._justifiedRightSpecified;
            }
            set {
                this._justifiedRightSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class NationalGroupDataItemType : NationalDataItemType {

        private DataItemType[] _subItems;

        private bool _variableLength;

        private bool _subItemsSpecified;

        private bool _variableLengthSpecified;

        public NationalGroupDataItemType() {
            this._variableLength = false;
        }

        [System.Xml.Serialization.XmlElementAttribute("SubItems", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public DataItemType[] SubItems {
            get {
                return this._subItems;
            }
            set {
                this._subItems = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool VariableLength {
            get {
                return this._variableLength;
            }
            set {
                this._variableLength = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubItemsSpecified {
            get {
                return this._subItemsSpecified;
            }
            set {
                this._subItemsSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VariableLengthSpecified {
            get {
                return this._variableLengthSpecified;
            }
            set {
                this._variableLengthSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class ExternalFloatingPointDataItemType : DataItemType {

        private string _exponentSign;

        private string _exponentDigits;

        private string _picture;

        private string _significandSign;

        private string _significandDigits;

        private string _significandAlignment;

        private bool _exponentSignSpecified;

        private bool _exponentDigitsSpecified;

        private bool _pictureSpecified;

        private bool _significandSignSpecified;

        private bool _significandDigitsSpecified;

        private bool _significandAlignmentSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ExponentSign {
            get {
                return this._exponentSign;
            }
            set {
                this._exponentSign = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string ExponentDigits {
            get {
                return this._exponentDigits;
            }
            set {
                this._exponentDigits = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Picture {
            get {
                return this._picture;
            }
            set {
                this._picture = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SignificandSign {
            get {
                return this._significandSign;
            }
            set {
                this._significandSign = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string SignificandDigits {
            get {
                return this._significandDigits;
            }
            set {
                this._significandDigits = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string SignificandAlignment {
            get {
                return this._significandAlignment;
            }
            set {
                this._significandAlignment = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExponentSignSpecified {
            get {
                return this._exponentSignSpecified;
            }
            set {
                this._exponentSignSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExponentDigitsSpecified {
            get {
                return this._exponentDigitsSpecified;
            }
            set {
                this._exponentDigitsSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PictureSpecified {
            get {
                return this._pictureSpecified;
            }
            set {
                this._pictureSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignificandSignSpecified {
            get {
                return this._significandSignSpecified;
            }
            set {
                this._significandSignSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignificandDigitsSpecified {
            get {
                return this._significandDigitsSpecified;
            }
            set {
                this._significandDigitsSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignificandAlignmentSpecified {
            get {
                return this._significandAlignmentSpecified;
            }
            set {
                this._significandAlignmentSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class BitGroupDataItemType : BitDataItemType {

        private DataItemType[] _subItems;

        private bool _variableLength;

        private bool _subItemsSpecified;

        private bool _variableLengthSpecified;

        public BitGroupDataItemType() {
            this._variableLength = false;
        }

        [System.Xml.Serialization.XmlElementAttribute("SubItems", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public DataItemType[] SubItems {
            get {
                return this._subItems;
            }
            set {
                this._subItems = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool VariableLength {
            get {
                return this._variableLength;
            }
            set {
                this._variableLength = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubItemsSpecified {
            get {
                return this._subItemsSpecified;
            }
            set {
                this._subItemsSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VariableLengthSpecified {
            get {
                return this._variableLengthSpecified;
            }
            set {
                this._variableLengthSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class GenericParameterType : CobolObjectType {
        
        private ConstraintType _constraint;
        
        private string _cID;
        
        private string _name;
        
        private bool _constraintSpecified;
        
        private bool _cIDSpecified;
        
        private bool _nameSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ConstraintType Constraint {
            get {
                return this._constraint;
            }
            set {
                this._constraint = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string CID {
            get {
                return this._cID;
            }
            set {
                this._cID = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstraintSpecified {
            get {
                return this._constraintSpecified;
            }
            set {
                this._constraintSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CIDSpecified {
            get {
                return this._cIDSpecified;
            }
            set {
                this._cIDSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NameSpecified {
            get {
                return this._nameSpecified;
            }
            set {
                this._nameSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class ConstraintType : CobolObjectType {
        
        private TypeNameType[] _implements;
        
        private TypeNameType[] _inherits;
        
        private bool _newable;
        
        private bool _valueType;
        
        private bool _referenceType;
        
        private bool _implementsSpecified;
        
        private bool _inheritsSpecified;
        
        private bool _newableSpecified;
        
        private bool _valueTypeSpecified;
        
        private bool _referenceTypeSpecified;
        
        public ConstraintType() {
            this._newable = false;
            this._valueType = false;
            this._referenceType = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Implements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public TypeNameType[] Implements {
            get {
                return this._implements;
            }
            set {
                this._implements = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Inherits", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public TypeNameType[] Inherits {
            get {
                return this._inherits;
            }
            set {
                this._inherits = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Newable {
            get {
                return this._newable;
            }
            set {
                this._newable = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ValueType {
            get {
                return this._valueType;
            }
            set {
                this._valueType = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ReferenceType {
            get {
                return this._referenceType;
            }
            set {
                this._referenceType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImplementsSpecified {
            get {
                return this._implementsSpecified;
            }
            set {
                this._implementsSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InheritsSpecified {
            get {
                return this._inheritsSpecified;
            }
            set {
                this._inheritsSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NewableSpecified {
            get {
                return this._newableSpecified;
            }
            set {
                this._newableSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueTypeSpecified {
            get {
                return this._valueTypeSpecified;
            }
            set {
                this._valueTypeSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReferenceTypeSpecified {
            get {
                return this._referenceTypeSpecified;
            }
            set {
                this._referenceTypeSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class SentenceType : StatementBlockType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class WriteCollectionStatementType : StatementType {
        
        private OperandType _collection;
        
        private OperandType _from;
        
        private OperandType _key;
        
        private StatementBlockType _invalidKey;
        
        private StatementBlockType _notInvalidKey;
        
        private bool _collectionSpecified;
        
        private bool _fromSpecified;
        
        private bool _keySpecified;
        
        private bool _invalidKeySpecified;
        
        private bool _notInvalidKeySpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Collection {
            get {
                return this._collection;
            }
            set {
                this._collection = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType From {
            get {
                return this._from;
            }
            set {
                this._from = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType Key {
            get {
                return this._key;
            }
            set {
                this._key = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementBlockType InvalidKey {
            get {
                return this._invalidKey;
            }
            set {
                this._invalidKey = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public StatementBlockType NotInvalidKey {
            get {
                return this._notInvalidKey;
            }
            set {
                this._notInvalidKey = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CollectionSpecified {
            get {
                return this._collectionSpecified;
            }
            set {
                this._collectionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromSpecified {
            get {
                return this._fromSpecified;
            }
            set {
                this._fromSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeySpecified {
            get {
                return this._keySpecified;
            }
            set {
                this._keySpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvalidKeySpecified {
            get {
                return this._invalidKeySpecified;
            }
            set {
                this._invalidKeySpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotInvalidKeySpecified {
            get {
                return this._notInvalidKeySpecified;
            }
            set {
                this._notInvalidKeySpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class UnlockStatementType : UnlockStatementAbstractType {
        
        private FileOperandType _file;
        
        private bool _fileSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FileOperandType File {
            get {
                return this._file;
            }
            set {
                this._file = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileSpecified {
            get {
                return this._fileSpecified;
            }
            set {
                this._fileSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class SyncStatementType : StatementType {
        
        private OperandType[] _operand;
        
        private StatementType[] _statements;
        
        private bool _operandSpecified;
        
        private bool _statementsSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Operand", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType[] Operand {
            get {
                return this._operand;
            }
            set {
                this._operand = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Statements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public StatementType[] Statements {
            get {
                return this._statements;
            }
            set {
                this._statements = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperandSpecified {
            get {
                return this._operandSpecified;
            }
            set {
                this._operandSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatementsSpecified {
            get {
                return this._statementsSpecified;
            }
            set {
                this._statementsSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class SetLengthStatementType : SetStatementType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class SetSizeStatementType : SetStatementType {
        
        private UpDownEnumType _upDown;
        
        private bool upDownFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UpDownEnumType UpDown {
            get {
                return this._upDown;
            }
            set {
                this._upDown = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpDownSpecified {
            get {
                return this.upDownFieldSpecified;
            }
            set {
                this.upDownFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class RewriteCollectionStatementType : StatementType {
        
        private OperandType _collection;
        
        private OperandType _from;
        
        private OperandType _key;
        
        private StatementBlockType _invalidKey;
        
        private StatementBlockType _notInvalidKey;
        
        private bool _collectionSpecified;
        
        private bool _fromSpecified;
        
        private bool _keySpecified;
        
        private bool _invalidKeySpecified;
        
        private bool _notInvalidKeySpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Collection {
            get {
                return this._collection;
            }
            set {
                this._collection = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType From {
            get {
                return this._from;
            }
            set {
                this._from = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType Key {
            get {
                return this._key;
            }
            set {
                this._key = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementBlockType InvalidKey {
            get {
                return this._invalidKey;
            }
            set {
                this._invalidKey = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public StatementBlockType NotInvalidKey {
            get {
                return this._notInvalidKey;
            }
            set {
                this._notInvalidKey = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CollectionSpecified {
            get {
                return this._collectionSpecified;
            }
            set {
                this._collectionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromSpecified {
            get {
                return this._fromSpecified;
            }
            set {
                this._fromSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeySpecified {
            get {
                return this._keySpecified;
            }
            set {
                this._keySpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvalidKeySpecified {
            get {
                return this._invalidKeySpecified;
            }
            set {
                this._invalidKeySpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotInvalidKeySpecified {
            get {
                return this._notInvalidKeySpecified;
            }
            set {
                this._notInvalidKeySpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class ThroughType : CobolObjectType {
        
        private OperandType _loopVar;
        
        private OperandType _key;
        
        private OperandType _value;
        
        private OperandType _through;
        
        private bool _loopVarSpecified;
        
        private bool _keySpecified;
        
        private bool _valueSpecified;
        
        private bool _throughSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType LoopVar {
            get {
                return this._loopVar;
            }
            set {
                this._loopVar = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Key {
            get {
                return this._key;
            }
            set {
                this._key = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType Value {
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public OperandType Through {
            get {
                return this._through;
            }
            set {
                this._through = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LoopVarSpecified {
            get {
                return this._loopVarSpecified;
            }
            set {
                this._loopVarSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeySpecified {
            get {
                return this._keySpecified;
            }
            set {
                this._keySpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified {
            get {
                return this._valueSpecified;
            }
            set {
                this._valueSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThroughSpecified {
            get {
                return this._throughSpecified;
            }
            set {
                this._throughSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class OnStatementType : StatementType {
        
        private OperandType _start;
        
        private OperandType _every;
        
        private OperandType _until;
        
        private StatementType[] _statements;
        
        private StatementBlockType _else;
        
        private bool _startSpecified;
        
        private bool _everySpecified;
        
        private bool _untilSpecified;
        
        private bool _statementsSpecified;
        
        private bool _elseSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Start {
            get {
                return this._start;
            }
            set {
                this._start = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Every {
            get {
                return this._every;
            }
            set {
                this._every = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType Until {
            get {
                return this._until;
            }
            set {
                this._until = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Statements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementType[] Statements {
            get {
                return this._statements;
            }
            set {
                this._statements = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public StatementBlockType Else {
            get {
                return this._else;
            }
            set {
                this._else = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartSpecified {
            get {
                return this._startSpecified;
            }
            set {
                this._startSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EverySpecified {
            get {
                return this._everySpecified;
            }
            set {
                this._everySpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UntilSpecified {
            get {
                return this._untilSpecified;
            }
            set {
                this._untilSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatementsSpecified {
            get {
                return this._statementsSpecified;
            }
            set {
                this._statementsSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ElseSpecified {
            get {
                return this._elseSpecified;
            }
            set {
                this._elseSpecified = value;
            }
        }
    }
}
