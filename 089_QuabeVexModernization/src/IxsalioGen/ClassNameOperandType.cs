namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("An explicit class name operand")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class ClassNameOperandType : OperandType {
        private string _typeName;

        private bool _typeNameSpecified;

        public override bool ValueVaries() {
            return false;
        }
        internal override System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeNameSpecified {
            get {
                return this._typeNameSpecified;
            }
            set {
                this._typeNameSpecified = value;
            }
        }
    }
}
