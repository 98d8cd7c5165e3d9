namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class ReportSectionType : ReservedSectionType {        
        private DataItemType[] _dataItems;

        private bool _dataItemsSpecified;

        public override bool HasDataItems {
            get => false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DataItems", Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DataItemType[] DataItems {
            get {
                return this._dataItems;
            }
            set {
                this._dataItems = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataItemsSpecified {
            get {
                return this._dataItemsSpecified;
            }
            set {
                this._dataItemsSpecified = value;
            }
        }
    }
}
