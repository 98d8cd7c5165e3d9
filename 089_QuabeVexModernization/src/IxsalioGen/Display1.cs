namespace QuabeVex.Modernization.IxsalioGen
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    [XmlType(TypeName="Display-1EditedDataItemType", Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class Display1EditedDataItemType : DataItemType {
        
        private string _picture;
        
        private bool _justifiedRight;
        
        private bool _pictureSpecified;
        
        private bool _justifiedRightSpecified;
        
        public Display1EditedDataItemType() {
            this._justifiedRight = false;
        }
        
        [XmlAttribute()]
        public string Picture {
            get {
                return this._picture;
            }
            set {
                this._picture = value;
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
        
        [XmlIgnore()]
        public bool PictureSpecified {
            get {
                return this._pictureSpecified;
            }
            set {
                this._pictureSpecified = value;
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
    }
    
    [XmlType(TypeName="Display-1DataItemType", Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class Display1DataItemType : DataItemType {
        
        private bool _anyLength;
        
        private bool _justifiedRight;
        
        private bool _anyLengthSpecified;
        
        private bool _justifiedRightSpecified;
        
        public Display1DataItemType() {
            this._anyLength = false;
            this._justifiedRight = false;
        }
        
        [XmlAttribute()]
        [DefaultValueAttribute(false)]
        public bool AnyLength {
            get {
                return this._anyLength;
            }
            set {
                this._anyLength = value;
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
        
        [XmlIgnore()]
        public bool AnyLengthSpecified {
            get {
                return this._anyLengthSpecified;
            }
            set {
                this._anyLengthSpecified = value;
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
    }
}
