namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;
    using System.Linq;

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("File Section")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class FileSectionType : ReservedSectionType {
        private CobolObjectType[] _items;

        private bool _itemsSpecified;

        public override bool HasDataItems {
            get => false;
        }

        [System.Xml.Serialization.XmlElementAttribute("DataItems", typeof(Level78DataItemType), Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("FDs", typeof(FDType), Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("SDs", typeof(SDType), Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public  CobolObjectType[] Items {
            get => this._items;
            set => this._items = value;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public  bool ItemsSpecified {
            get {
                return this._itemsSpecified;
            }
            set {
                this._itemsSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IEnumerable<FDType> FDs {
            get {
                if (this.ItemsSpecified) {
                    foreach (CobolObjectType obj in this.Items.Where(x => x is FDType)) {
                        yield return ((FDType)(obj));                        
                    }                    
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IEnumerable<SDType> SDs {
            get {
                if (this.ItemsSpecified) {
                    foreach (CobolObjectType obj in this.Items.Where(x => x is SDType)) {
                        yield return ((SDType)(obj));                        
                    }
                }
            }
        }
    }
}
