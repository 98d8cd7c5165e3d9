namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class LinageClauseType : CobolObjectType {
        
        private OperandType _lines;
        
        private OperandType _footing;
        
        private OperandType _linesTop;
        
        private OperandType _linesBottom;
        
        private DataItemType[] _dataItems;

        private bool _linesSpecified;

        private bool _footingSpecified;

        private bool _linesTopSpecified;

        private bool _linesBottomSpecified;

        private bool _dataItemsSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OperandType Lines {
            get {
                return this._lines;
            }
            set {
                this._lines = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OperandType Footing {
            get {
                return this._footing;
            }
            set {
                this._footing = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OperandType LinesTop {
            get {
                return this._linesTop;
            }
            set {
                this._linesTop = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OperandType LinesBottom {
            get {
                return this._linesBottom;
            }
            set {
                this._linesBottom = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DataItems", Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DataItemType[] DataItems {
            get {
                return this._dataItems;
            }
            set {
                this._dataItems = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinesSpecified {
            get {
                return this._linesSpecified;
            }
            set {
                this._linesSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FootingSpecified {
            get {
                return this._footingSpecified;
            }
            set {
                this._footingSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinesTopSpecified {
            get {
                return this._linesTopSpecified;
            }
            set {
                this._linesTopSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinesBottomSpecified {
            get {
                return this._linesBottomSpecified;
            }
            set {
                this._linesBottomSpecified = value;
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
