namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class SDType : CobolFileDescriptorType {
        
        private DataItemType[] _dataItems;
        
        private bool _variableLengthRecords;
        
        private RecordingModeEnumType _recordingMode;

        private bool recordingModeFieldSpecified;

        private bool _dataItemsSpecified;

        private bool _variableLengthRecordsSpecified;

        public SDType() {
            this._variableLengthRecords = false;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool VariableLengthRecords {
            get {
                return this._variableLengthRecords;
            }
            set {
                this._variableLengthRecords = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RecordingModeEnumType RecordingMode {
            get {
                return this._recordingMode;
            }
            set {
                this._recordingMode = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecordingModeSpecified {
            get {
                return this.recordingModeFieldSpecified;
            }
            set {
                this.recordingModeFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VariableLengthRecordsSpecified {
            get {
                return this._variableLengthRecordsSpecified;
            }
            set {
                this._variableLengthRecordsSpecified = value;
            }
        }
    }
}
