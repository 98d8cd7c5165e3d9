namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetConditionType : CobolObjectType {
        
        private OperandType _target;

        private TrueFalseEnumType _trueFalse;

        private bool trueFalseFieldSpecified;

        private bool _targetSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Target {
            get {
                return this._target;
            }
            set {
                this._target = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TrueFalseEnumType TrueFalse {
            get {
                return this._trueFalse;
            }
            set {
                this._trueFalse = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrueFalseSpecified {
            get {
                return this.trueFalseFieldSpecified;
            }
            set {
                this.trueFalseFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetSpecified {
            get {
                return this._targetSpecified;
            }
            set {
                this._targetSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Set Environment statement")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetEnvironmentStatementType : StatementType, IImperativeStatement {
        
        private EnvPairType[] _envPair;

        private bool _envPairSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("EnvPair", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public EnvPairType[] EnvPair {
            get {
                return this._envPair;
            }
            set {
                this._envPair = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnvPairSpecified {
            get {
                return this._envPairSpecified;
            }
            set {
                this._envPairSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Set Exception Value Statement")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetExceptionValueStatementType : StatementType, IImperativeStatement {
        
        private OperandType[] _targets;

        private bool _targetsSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Targets", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType[] Targets {
            get {
                return this._targets;
            }
            set {
                this._targets = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetsSpecified {
            get {
                return this._targetsSpecified;
            }
            set {
                this._targetsSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Set Switch Statement")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetSwitchStatementType : StatementType, IImperativeStatement {
        
        private SetSwitchType[] _targets;

        private bool _targetsSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Targets", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public SetSwitchType[] Targets {
            get {
                return this._targets;
            }
            set {
                this._targets = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetsSpecified {
            get {
                return this._targetsSpecified;
            }
            set {
                this._targetsSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetSwitchType : CobolObjectType {
        
        private OperandType _target;

        private OnOffEnumType _onOff;

        private bool onOffFieldSpecified;

        private bool _targetSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Target {
            get {
                return this._target;
            }
            set {
                this._target = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffEnumType OnOff {
            get {
                return this._onOff;
            }
            set {
                this._onOff = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnOffSpecified {
            get {
                return this.onOffFieldSpecified;
            }
            set {
                this.onOffFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetSpecified {
            get {
                return this._targetSpecified;
            }
            set {
                this._targetSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetUpStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetThreadStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetLengthStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetSizeStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetSemaphoreStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetMutexStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetMonitorStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetEventStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetDownStatementType))]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Set Statement")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetStatementType : StatementType, IImperativeStatement {
        
        private OperandType _source;
        
        private OperandType[] _targets;

        private bool _sourceSpecified;

        private bool _targetsSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Source {
            get {
                return this._source;
            }
            set {
                this._source = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Targets", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType[] Targets {
            get {
                return this._targets;
            }
            set {
                this._targets = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceSpecified {
            get {
                return this._sourceSpecified;
            }
            set {
                this._sourceSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetsSpecified {
            get {
                return this._targetsSpecified;
            }
            set {
                this._targetsSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetDownStatementType : SetStatementType {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetEventStatementType : SetStatementType {
        
        private TrueFalseEnumType _trueFalse;

        private bool trueFalseFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TrueFalseEnumType TrueFalse {
            get {
                return this._trueFalse;
            }
            set {
                this._trueFalse = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrueFalseSpecified {
            get {
                return this.trueFalseFieldSpecified;
            }
            set {
                this.trueFalseFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetMonitorStatementType : SetStatementType {
        
        private MonitorTypeEnumType _setTo;

        private bool setToFieldSpecified;
        
        private MonitorTypeEnumType _convertFrom;

        private bool convertFromFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MonitorTypeEnumType SetTo {
            get {
                return this._setTo;
            }
            set {
                this._setTo = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SetToSpecified {
            get {
                return this.setToFieldSpecified;
            }
            set {
                this.setToFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MonitorTypeEnumType ConvertFrom {
            get {
                return this._convertFrom;
            }
            set {
                this._convertFrom = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConvertFromSpecified {
            get {
                return this.convertFromFieldSpecified;
            }
            set {
                this.convertFromFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetMutexStatementType : SetStatementType {
        
        private OnOffEnumType _onOff;

        private bool onOffFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffEnumType OnOff {
            get {
                return this._onOff;
            }
            set {
                this._onOff = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnOffSpecified {
            get {
                return this.onOffFieldSpecified;
            }
            set {
                this.onOffFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetSemaphoreStatementType : SetStatementType {
        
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
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetThreadStatementType : SetStatementType {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetUpStatementType : SetStatementType {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetFilePrefixStatementType : StatementType {
        
        private EnvPairType[] _envPair;

        private bool _envPairSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("EnvPair", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public EnvPairType[] EnvPair {
            get {
                return this._envPair;
            }
            set {
                this._envPair = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnvPairSpecified {
            get {
                return this._envPairSpecified;
            }
            set {
                this._envPairSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Set Thread Priority statement")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetThreadPriorityStatementType : StatementType, IImperativeStatement {
        
        private OperandType _source;

        private DataOperandType _targets;

        private bool _sourceSpecified;

        private bool _targetsSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Source {
            get {
                return this._source;
            }
            set {
                this._source = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public DataOperandType Targets {
            get {
                return this._targets;
            }
            set {
                this._targets = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceSpecified {
            get {
                return this._sourceSpecified;
            }
            set {
                this._sourceSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetsSpecified {
            get {
                return this._targetsSpecified;
            }
            set {
                this._targetsSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SortStatementType : StatementType {
        
        private OperandType _dataOperand;

        private FileOperandType _file;

        private SortKeyType[] _keys;

        private ProcedureReferenceType _inputStart;

        private ProcedureReferenceType _inputEnd;

        private FileOperandType[] _using;

        private ProcedureReferenceType _outputStart;

        private ProcedureReferenceType _outputEnd;

        private FileOperandType[] _giving;

        private bool _duplicates;

        private bool _tableSort;

        private bool _keyArea;

        private string _collatingSequence;

        private bool _dataOperandSpecified;

        private bool _fileSpecified;

        private bool _keysSpecified;

        private bool _inputStartSpecified;

        private bool _inputEndSpecified;

        private bool _usingSpecified;

        private bool _outputStartSpecified;

        private bool _outputEndSpecified;

        private bool _givingSpecified;

        private bool _duplicatesSpecified;

        private bool _tableSortSpecified;

        private bool _keyAreaSpecified;

        private bool _collatingSequenceSpecified;

        public SortStatementType() {
            this._duplicates = false;
            this._tableSort = false;
            this._keyArea = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType DataOperand {
            get {
                return this._dataOperand;
            }
            set {
                this._dataOperand = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public FileOperandType File {
            get {
                return this._file;
            }
            set {
                this._file = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Keys", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public SortKeyType[] Keys {
            get {
                return this._keys;
            }
            set {
                this._keys = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public ProcedureReferenceType InputStart {
            get {
                return this._inputStart;
            }
            set {
                this._inputStart = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public ProcedureReferenceType InputEnd {
            get {
                return this._inputEnd;
            }
            set {
                this._inputEnd = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Using", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public FileOperandType[] Using {
            get {
                return this._using;
            }
            set {
                this._using = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public ProcedureReferenceType OutputStart {
            get {
                return this._outputStart;
            }
            set {
                this._outputStart = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public ProcedureReferenceType OutputEnd {
            get {
                return this._outputEnd;
            }
            set {
                this._outputEnd = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Giving", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public FileOperandType[] Giving {
            get {
                return this._giving;
            }
            set {
                this._giving = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Duplicates {
            get {
                return this._duplicates;
            }
            set {
                this._duplicates = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool TableSort {
            get {
                return this._tableSort;
            }
            set {
                this._tableSort = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool KeyArea {
            get {
                return this._keyArea;
            }
            set {
                this._keyArea = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CollatingSequence {
            get {
                return this._collatingSequence;
            }
            set {
                this._collatingSequence = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataOperandSpecified {
            get {
                return this._dataOperandSpecified;
            }
            set {
                this._dataOperandSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeysSpecified {
            get {
                return this._keysSpecified;
            }
            set {
                this._keysSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InputStartSpecified {
            get {
                return this._inputStartSpecified;
            }
            set {
                this._inputStartSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InputEndSpecified {
            get {
                return this._inputEndSpecified;
            }
            set {
                this._inputEndSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsingSpecified {
            get {
                return this._usingSpecified;
            }
            set {
                this._usingSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutputStartSpecified {
            get {
                return this._outputStartSpecified;
            }
            set {
                this._outputStartSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutputEndSpecified {
            get {
                return this._outputEndSpecified;
            }
            set {
                this._outputEndSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GivingSpecified {
            get {
                return this._givingSpecified;
            }
            set {
                this._givingSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DuplicatesSpecified {
            get {
                return this._duplicatesSpecified;
            }
            set {
                this._duplicatesSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSortSpecified {
            get {
                return this._tableSortSpecified;
            }
            set {
                this._tableSortSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyAreaSpecified {
            get {
                return this._keyAreaSpecified;
            }
            set {
                this._keyAreaSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CollatingSequenceSpecified {
            get {
                return this._collatingSequenceSpecified;
            }
            set {
                this._collatingSequenceSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Start Statement")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StartStatementType : StatementType, IImperativeStatement, IConditionalStatement {
        
        private FileOperandType _file;

        private StartKeyType _key;

        private StatementBlockType _invalidKey;

        private StatementBlockType _notInvalidKey;

        private bool _fileSpecified;

        private bool _keySpecified;

        private bool _invalidKeySpecified;

        private bool _notInvalidKeySpecified;

        public override void GatherStatements(IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (InvalidKeySpecified) {
                InvalidKey.GatherStatements(stmts);
            }
            if (NotInvalidKeySpecified) {
                NotInvalidKey.GatherStatements(stmts);
            }
        }

        public IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            IEnumerable<StatementType> result = null;
            if (InvalidKeySpecified) {
                result = InvalidKey.FindStatementsAfter(currentStmt);
            }
            if (result == null && NotInvalidKeySpecified) {
                result = NotInvalidKey.FindStatementsAfter(currentStmt);
            }
            return result;
        }

        public IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            IEnumerable<StatementType> result = null;
            if (InvalidKeySpecified) {
                result = InvalidKey.FindStatementsBefore(currentStmt);
            }
            if (result == null && NotInvalidKeySpecified) {
                result = NotInvalidKey.FindStatementsBefore(currentStmt);
            }
            return result;
        }

        public bool IsaLastStatement(StatementType stmt) {
            bool result = false;
            if (InvalidKeySpecified) {
                result = InvalidKey.IsaLastStatement(stmt);
            }
            if (!result && NotInvalidKeySpecified) {
                result = NotInvalidKey.IsaLastStatement(stmt);
            }
            return result;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FileOperandType File {
            get {
                return this._file;
            }
            set {
                this._file = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public StartKeyType Key {
            get {
                return this._key;
            }
            set {
                this._key = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public StatementBlockType InvalidKey {
            get {
                return this._invalidKey;
            }
            set {
                this._invalidKey = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementBlockType NotInvalidKey {
            get {
                return this._notInvalidKey;
            }
            set {
                this._notInvalidKey = value;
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
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StartKeyType : ClauseType {
        
        private OperandType _keyOperand;

        private OperandType _keyLength;

        private string _keyID;

        private RelationEnumType _relation;

        private bool relationFieldSpecified;

        private bool _keyOperandSpecified;

        private bool _keyLengthSpecified;

        private bool _keyIDSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType KeyOperand {
            get {
                return this._keyOperand;
            }
            set {
                this._keyOperand = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType KeyLength {
            get {
                return this._keyLength;
            }
            set {
                this._keyLength = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string KeyID {
            get {
                return this._keyID;
            }
            set {
                this._keyID = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RelationEnumType Relation {
            get {
                return this._relation;
            }
            set {
                this._relation = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelationSpecified {
            get {
                return this.relationFieldSpecified;
            }
            set {
                this.relationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyOperandSpecified {
            get {
                return this._keyOperandSpecified;
            }
            set {
                this._keyOperandSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyLengthSpecified {
            get {
                return this._keyLengthSpecified;
            }
            set {
                this._keyLengthSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyIDSpecified {
            get {
                return this._keyIDSpecified;
            }
            set {
                this._keyIDSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StopLiteralStatementType : StatementType {
        
        private OperandType _value;

        private bool _valueSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Value {
            get {
                return this._value;
            }
            set {
                this._value = value;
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
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StopIteratorStatementType : StatementType {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StartTransactionStatementType : StatementType {
    }
}
