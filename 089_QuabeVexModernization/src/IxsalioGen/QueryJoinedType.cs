namespace QuabeVex.Modernization.IxsalioGen {
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class QueryJoinedType : CobolObjectType {
        
        private OperandType _from;
        
        private OperandType _left;
        
        private OperandType _right;
        
        private string _name;
        
        private string _cID;
        
        private bool _fromSpecified;
        
        private bool _leftSpecified;
        
        private bool _rightSpecified;
        
        private bool _nameSpecified;
        
        private bool _cIDSpecified;
        
        [XmlElement(Order=0, Form=XmlSchemaForm.Unqualified)]
        public OperandType From {
            get {
                return this._from;
            }
            set {
                this._from = value;
            }
        }
        
        [XmlElement(Order=1, Form=XmlSchemaForm.Unqualified)]
        public OperandType Left {
            get {
                return this._left;
            }
            set {
                this._left = value;
            }
        }
        
        [XmlElement(Order=2, Form=XmlSchemaForm.Unqualified)]
        public OperandType Right {
            get {
                return this._right;
            }
            set {
                this._right = value;
            }
        }
        
        [XmlAttribute]
        public string Name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
        
        [XmlAttribute(DataType="ID")]
        public string CID {
            get {
                return this._cID;
            }
            set {
                this._cID = value;
            }
        }
        
        [XmlIgnore()]
        public bool FromSpecified {
            get {
                return this._fromSpecified;
            }
            set {
                this._fromSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool LeftSpecified {
            get {
                return this._leftSpecified;
            }
            set {
                this._leftSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool RightSpecified {
            get {
                return this._rightSpecified;
            }
            set {
                this._rightSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool NameSpecified {
            get {
                return this._nameSpecified;
            }
            set {
                this._nameSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool CIDSpecified {
            get {
                return this._cIDSpecified;
            }
            set {
                this._cIDSpecified = value;
            }
        }
    }
}
