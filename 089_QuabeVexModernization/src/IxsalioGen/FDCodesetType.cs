namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class FDCodesetType : ClauseType, IReferencingObjectType {
        
        private OperandType[] _forOperands;
        
        private string _cIDRef;
        
        private string _name;
        
        private string _value;

        private bool _forOperandsSpecified;

        private bool _cIDRefSpecified;

        private bool _nameSpecified;

        private bool _valueSpecified;

        public IDataDeclaration FindDefinition() {
            return CobolStructType.FindDefinition(this.CIDRef, this.MyModule().DataItemDictionary);
        }
        
        public StatementType FindParentStatementContainer() {
            throw new System.NotSupportedException();
        }
        
        internal override void Initialize(ASTMObjectType parent, CobolComponent cblComp, CobolStructType containingStruct) {
            base.Initialize(parent, cblComp, containingStruct);
            if ((this.CIDRef != null)) {
                this.InitializeReference(containingStruct);
            }
        }
        
        private void InitializeReference(CobolStructType module) {
            IDataDeclaration ddef = CobolStructType.FindDefinition(this.CIDRef, module.DataItemDictionary);
            if ((ddef == null)) {
                if (module.UndefinedReferences.ContainsKey(this.CIDRef)) {
                    module.UndefinedReferences[this.CIDRef].Add(this);
                }
                else {
                    module.UndefinedReferences.Add(this.CIDRef, new System.Collections.Generic.List<IReferencingObjectType>(new IReferencingObjectType[] {
                                    this}));
                }
            }
            else {
                if ((ddef is AlphabetType)) {
                    ((AlphabetType)(ddef)).References.Add(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ForOperands", Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OperandType[] ForOperands {
            get {
                return this._forOperands;
            }
            set {
                this._forOperands = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF")]
        public string CIDRef {
            get {
                return this._cIDRef;
            }
            set {
                this._cIDRef = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForOperandsSpecified {
            get {
                return this._forOperandsSpecified;
            }
            set {
                this._forOperandsSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CIDRefSpecified {
            get {
                return this._cIDRefSpecified;
            }
            set {
                this._cIDRefSpecified = value;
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
}
