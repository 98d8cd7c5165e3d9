namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class TableInitializerType : OperandType {
        private SubInfoType[] _subInfo;
        private OperandType[] _elements;
        private string _typeName;
        private string _dimensions;
        private bool _subInfoSpecified;

        private bool _elementsSpecified;

        private bool _typeNameSpecified;

        private bool _dimensionsSpecified;

        internal override System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException();
        }
        public override bool ValueVaries() {
            return false;
        }

        [System.Xml.Serialization.XmlElementAttribute("SubInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public SubInfoType[] SubInfo {
            get {
                return this._subInfo;
            }
            set {
                this._subInfo = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Elements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType[] Elements {
            get {
                return this._elements;
            }
            set {
                this._elements = value;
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

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Dimensions {
            get {
                return this._dimensions;
            }
            set {
                this._dimensions = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubInfoSpecified {
            get {
                return this._subInfoSpecified;
            }
            set {
                this._subInfoSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ElementsSpecified {
            get {
                return this._elementsSpecified;
            }
            set {
                this._elementsSpecified = value;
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
        public bool DimensionsSpecified {
            get {
                return this._dimensionsSpecified;
            }
            set {
                this._dimensionsSpecified = value;
            }
        }
    }
}
