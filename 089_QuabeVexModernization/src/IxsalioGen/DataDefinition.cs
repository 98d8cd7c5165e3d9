namespace QuabeVex.Modernization.IxsalioGen {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    [XmlType(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [XmlInclude(typeof(UTF8GroupDataItemType))]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class UTF8DataItemType : DataItemType {
        
        private bool _byteLength;
        
        private bool _justifiedRight;
        
        private bool _dynamicLength;
        
        private string _dynamicLimit;
        
        private bool _byteLengthSpecified;
        
        private bool _justifiedRightSpecified;
        
        private bool _dynamicLengthSpecified;
        
        private bool _dynamicLimitSpecified;
        
        public UTF8DataItemType() {
            this._byteLength = false;
            this._justifiedRight = false;
            this._dynamicLength = false;
        }
        
        [XmlAttribute()]
        [DefaultValueAttribute(false)]
        public bool ByteLength {
            get {
                return this._byteLength;
            }
            set {
                this._byteLength = value;
            }
        }
        
        [XmlAttribute()]
        [DefaultValueAttribute(false)]
        public bool JustifiedRight {
            get {
                return this._justifiedRight;
            }
            set {
                this._justifiedRight = value;
            }
        }
        
        [XmlAttribute()]
        [DefaultValueAttribute(false)]
        public bool DynamicLength {
            get {
                return this._dynamicLength;
            }
            set {
                this._dynamicLength = value;
            }
        }
        
        [XmlAttribute(DataType="integer")]
        public string DynamicLimit {
            get {
                return this._dynamicLimit;
            }
            set {
                this._dynamicLimit = value;
            }
        }
        
        [XmlIgnore()]
        public bool ByteLengthSpecified {
            get {
                return this._byteLengthSpecified;
            }
            set {
                this._byteLengthSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool JustifiedRightSpecified {
            get {
                return this._justifiedRightSpecified;
            }
            set {
                this._justifiedRightSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool DynamicLengthSpecified {
            get {
                return this._dynamicLengthSpecified;
            }
            set {
                this._dynamicLengthSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool DynamicLimitSpecified {
            get {
                return this._dynamicLimitSpecified;
            }
            set {
                this._dynamicLimitSpecified = value;
            }
        }
    }
    
    [XmlType(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class UTF8GroupDataItemType : UTF8DataItemType {
        
        private DataItemType[] _subItems;
        
        private bool _variableLength;
        
        private bool _subItemsSpecified;
        
        private bool _variableLengthSpecified;
        
        public UTF8GroupDataItemType() {
            this._variableLength = false;
        }
        
        [XmlElement("SubItems", Order=0, Form=XmlSchemaForm.Unqualified)]
        public DataItemType[] SubItems {
            get {
                return this._subItems;
            }
            set {
                this._subItems = value;
            }
        }
        
        [XmlAttribute()]
        [DefaultValueAttribute(false)]
        public bool VariableLength {
            get {
                return this._variableLength;
            }
            set {
                this._variableLength = value;
            }
        }
        
        [XmlIgnore()]
        public bool SubItemsSpecified {
            get {
                return this._subItemsSpecified;
            }
            set {
                this._subItemsSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool VariableLengthSpecified {
            get {
                return this._variableLengthSpecified;
            }
            set {
                this._variableLengthSpecified = value;
            }
        }
    }
}
