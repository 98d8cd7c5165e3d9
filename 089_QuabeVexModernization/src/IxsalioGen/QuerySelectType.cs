namespace QuabeVex.Modernization.IxsalioGen {
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class QuerySelectType : CobolObjectType {
        private string _name;
        private string _cID;
        private bool _nameSpecified;
        private bool _cIDSpecified;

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
