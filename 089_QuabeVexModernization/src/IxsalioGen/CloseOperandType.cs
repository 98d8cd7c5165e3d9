namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class CloseOperandType : CobolObjectType {
        private FileOperandType _file;
        private bool _lock;
        private bool _noRewind;
        private bool _reelNoRewind;
        private bool _reelForRemoval;
        private bool _fileSpecified;

        private bool _lockSpecified;

        private bool _noRewindSpecified;

        private bool _reelNoRewindSpecified;

        private bool _reelForRemovalSpecified;

        public CloseOperandType() {
            this._lock = false;
            this._noRewind = false;
            this._reelNoRewind = false;
            this._reelForRemoval = false;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FileOperandType File {
            get {
                return this._file;
            }
            set {
                this._file = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Lock {
            get {
                return this._lock;
            }
            set {
                this._lock = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NoRewind {
            get {
                return this._noRewind;
            }
            set {
                this._noRewind = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ReelNoRewind {
            get {
                return this._reelNoRewind;
            }
            set {
                this._reelNoRewind = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ReelForRemoval {
            get {
                return this._reelForRemoval;
            }
            set {
                this._reelForRemoval = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileSpecified {
            get {
                return this._fileSpecified;
            }
            set {
                this._fileSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockSpecified {
            get {
                return this._lockSpecified;
            }
            set {
                this._lockSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NoRewindSpecified {
            get {
                return this._noRewindSpecified;
            }
            set {
                this._noRewindSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReelNoRewindSpecified {
            get {
                return this._reelNoRewindSpecified;
            }
            set {
                this._reelNoRewindSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReelForRemovalSpecified {
            get {
                return this._reelForRemovalSpecified;
            }
            set {
                this._reelForRemovalSpecified = value;
            }
        }
    }
}
