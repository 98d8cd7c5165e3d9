namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("A cast operand")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class CastOperandType : OperandType {
        private OperandType _operand;
        private string _typeName;
        private bool _hasIf;
        private bool _operandSpecified;

        private bool _typeNameSpecified;

        private bool _hasIfSpecified;

        public override bool ValueVaries() {
            return this.OperandSpecified && this.Operand.ValueVaries();
        }
        internal override System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
        }
        public CastOperandType() {
            this._hasIf = false;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Operand {
            get {
                return this._operand;
            }
            set {
                this._operand = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TypeName {
            get {
                return this._typeName;
            }
            set {
                this._typeName = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool HasIf {
            get {
                return this._hasIf;
            }
            set {
                this._hasIf = value;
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
        public bool TypeNameSpecified {
            get {
                return this._typeNameSpecified;
            }
            set {
                this._typeNameSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasIfSpecified {
            get {
                return this._hasIfSpecified;
            }
            set {
                this._hasIfSpecified = value;
            }
        }
    }
}
