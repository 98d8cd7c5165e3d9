namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class TableInitializerOperandType : OperandType {
        private TableInitializerType _tableInitializer;
        private bool _tableInitializerSpecified;
        internal override System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException();
        }
        public override bool ValueVaries() {
            return false;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public TableInitializerType TableInitializer {
            get {
                return this._tableInitializer;
            }
            set {
                this._tableInitializer = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableInitializerSpecified {
            get {
                return this._tableInitializerSpecified;
            }
            set {
                this._tableInitializerSpecified = value;
            }
        }
    }
}
