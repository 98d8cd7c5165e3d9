namespace QuabeVex.Modernization.IxsalioGen {
    using System;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [XmlInclude(typeof(WriteAdvancingClauseType))]
    [XmlInclude(typeof(WithFillerClauseType))]
    [XmlInclude(typeof(UseDebugType))]
    [XmlInclude(typeof(ToValueClauseType))]
    [XmlInclude(typeof(ToDefaultClauseType))]
    [XmlInclude(typeof(StringStatementClauseType))]
    [XmlInclude(typeof(StartKeyType))]
    [XmlInclude(typeof(ReplacingClauseType))]
    [XmlInclude(typeof(ReadKeyType))]
    [XmlInclude(typeof(InspectClauseType))]
    [XmlInclude(typeof(TransformClauseType))]
    [XmlInclude(typeof(FDCodesetType))]
    [XmlInclude(typeof(CobolFileReserveType))]
    [XmlInclude(typeof(CobolFilePaddingType))]
    [XmlInclude(typeof(CobolFileLockingType))]
    [XmlInclude(typeof(CobolFileCollatingType))]
    [XmlInclude(typeof(CobolFileAssignType))]
    [XmlInclude(typeof(CobolFDRecordPhraseType))]
    [XmlInclude(typeof(CobolFDBlockPhraseType))]
    [XmlInclude(typeof(AlterClauseType))]
    [XmlInclude(typeof(AcceptDisplayWithClauseType))]
    [XmlType(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public abstract class ClauseType : CobolObjectType {
    }

    [XmlType(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class WriteAdvancingClauseType : ClauseType {
        
        private OperandType _lines;
        
        private BeforeAfterEnumType _beforeAfter;
        
        private bool beforeAfterFieldSpecified;
        
        private WriteAdvancingTypeEnumType _advancingType;
        
        private bool advancingTypeFieldSpecified;
        
        private string _mnemonicValue;
        
        private bool _linesSpecified;
        
        private bool _mnemonicValueSpecified;
        
        [XmlElement(Order=0, Form=XmlSchemaForm.Unqualified)]
        public OperandType Lines {
            get {
                return this._lines;
            }
            set {
                this._lines = value;
            }
        }
        
        [XmlAttribute()]
        public BeforeAfterEnumType BeforeAfter {
            get {
                return this._beforeAfter;
            }
            set {
                this._beforeAfter = value;
            }
        }

        [XmlIgnore()]
        public bool BeforeAfterSpecified {
            get {
                return this.beforeAfterFieldSpecified;
            }
            set {
                this.beforeAfterFieldSpecified = value;
            }
        }
        
        [XmlAttribute()]
        public WriteAdvancingTypeEnumType AdvancingType {
            get {
                return this._advancingType;
            }
            set {
                this._advancingType = value;
            }
        }

        [XmlIgnore()]
        public bool AdvancingTypeSpecified {
            get {
                return this.advancingTypeFieldSpecified;
            }
            set {
                this.advancingTypeFieldSpecified = value;
            }
        }
        
        [XmlAttribute(DataType="integer")]
        public string MnemonicValue {
            get {
                return this._mnemonicValue;
            }
            set {
                this._mnemonicValue = value;
            }
        }
        
        [XmlIgnore()]
        public bool LinesSpecified {
            get {
                return this._linesSpecified;
            }
            set {
                this._linesSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool MnemonicValueSpecified {
            get {
                return this._mnemonicValueSpecified;
            }
            set {
                this._mnemonicValueSpecified = value;
            }
        }
    }

    [XmlType(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class CobolFDBlockPhraseType : ClauseType {
        
        private BlockContainsEnumType _containsType;
        
        private bool containsTypeFieldSpecified;
        
        private string _min;
        
        private string _max;
        
        private bool _minSpecified;
        
        private bool _maxSpecified;
        
        [XmlAttribute()]
        public BlockContainsEnumType ContainsType {
            get {
                return this._containsType;
            }
            set {
                this._containsType = value;
            }
        }

        [XmlIgnore()]
        public bool ContainsTypeSpecified {
            get {
                return this.containsTypeFieldSpecified;
            }
            set {
                this.containsTypeFieldSpecified = value;
            }
        }
        
        [XmlAttribute(DataType="integer")]
        public string Min {
            get {
                return this._min;
            }
            set {
                this._min = value;
            }
        }
        
        [XmlAttribute(DataType="integer")]
        public string Max {
            get {
                return this._max;
            }
            set {
                this._max = value;
            }
        }
        
        [XmlIgnore()]
        public bool MinSpecified {
            get {
                return this._minSpecified;
            }
            set {
                this._minSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool MaxSpecified {
            get {
                return this._maxSpecified;
            }
            set {
                this._maxSpecified = value;
            }
        }
    }

    [XmlType(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class AlterClauseType : ClauseType {
        
        private ProcedureReferenceType _source;
        
        private ProcedureReferenceType _target;
        
        private bool _sourceSpecified;
        
        private bool _targetSpecified;
        
        [XmlElement(Order=0, Form=XmlSchemaForm.Unqualified)]
        public ProcedureReferenceType Source {
            get {
                return this._source;
            }
            set {
                this._source = value;
            }
        }
        
        [XmlElement(Order=1, Form=XmlSchemaForm.Unqualified)]
        public ProcedureReferenceType Target {
            get {
                return this._target;
            }
            set {
                this._target = value;
            }
        }
        
        [XmlIgnore()]
        public bool SourceSpecified {
            get {
                return this._sourceSpecified;
            }
            set {
                this._sourceSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool TargetSpecified {
            get {
                return this._targetSpecified;
            }
            set {
                this._targetSpecified = value;
            }
        }
    }
}
