namespace QuabeVex.Modernization.IxsalioGen
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class UseStatementType : StatementType {
        
        private FileOperandType[] _file;
        
        private UseDebugType[] _useDebug;
        
        private DataOperandType[] _report;
        
        private bool _beginning;
        
        private bool _ending;
        
        private bool _global;
        
        private bool _ofFile;
        
        private bool _ofReel;
        
        private UseModeEnumType _useMode;
        
        private UseTypeEnumType _useType;
        
        public UseStatementType() {
            this._beginning = false;
            this._ending = false;
            this._global = false;
            this._ofFile = false;
            this._ofReel = false;
        }

        [System.Xml.Serialization.XmlElementAttribute("File", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FileOperandType[] File {
            get {
                return this._file;
            }
            set {
                this._file = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UseDebug", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public UseDebugType[] UseDebug {
            get {
                return this._useDebug;
            }
            set {
                this._useDebug = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Report", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public DataOperandType[] Report {
            get {
                return this._report;
            }
            set {
                this._report = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Beginning {
            get {
                return this._beginning;
            }
            set {
                this._beginning = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Ending {
            get {
                return this._ending;
            }
            set {
                this._ending = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Global {
            get {
                return this._global;
            }
            set {
                this._global = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool OfFile {
            get {
                return this._ofFile;
            }
            set {
                this._ofFile = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool OfReel {
            get {
                return this._ofReel;
            }
            set {
                this._ofReel = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UseModeEnumType UseMode {
            get {
                return this._useMode;
            }
            set {
                this._useMode = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UseTypeEnumType UseType {
            get {
                return this._useType;
            }
            set {
                this._useType = value;
            }
        }
        
        [XmlIgnore]
        public bool UseModeSpecified { get; set; }
        
        [XmlIgnore]
        public bool UseTypeSpecified { get; set; }
        
        [XmlIgnore]
        public bool FileSpecified { get; set; }
        
        [XmlIgnore]
        public bool UseDebugSpecified { get; set; }
        
        [XmlIgnore]
        public bool ReportSpecified { get; set; }
        
        [XmlIgnore]
        public bool BeginningSpecified { get; set; }
        
        [XmlIgnore]
        public bool EndingSpecified { get; set; }
        
        [XmlIgnore]
        public bool GlobalSpecified { get; set; }
        
        [XmlIgnore]
        public bool OfFileSpecified { get; set; }
        
        [XmlIgnore]
        public bool OfReelSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class UseDebugType  : ClauseType {
        
        private CDOperandType[] _cd;
        
        private OperandType[] _identifier;
        
        private FileOperandType[] _file;
        
        private ProcedureReferenceType[] _procedure;
        
        private UseDebugTypeEnumType _type;
        
        [System.Xml.Serialization.XmlElementAttribute("CD", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public CDOperandType[] CD {
            get {
                return this._cd;
            }
            set {
                this._cd = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Identifier", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType[] Identifier {
            get {
                return this._identifier;
            }
            set {
                this._identifier = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("File", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public FileOperandType[] File {
            get {
                return this._file;
            }
            set {
                this._file = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Procedure", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public ProcedureReferenceType[] Procedure {
            get {
                return this._procedure;
            }
            set {
                this._procedure = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UseDebugTypeEnumType Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        [XmlIgnore]
        public bool TypeSpecified { get; set; }
        
        [XmlIgnore]
        public bool CDSpecified { get; set; }
        
        [XmlIgnore]
        public bool IdentifierSpecified { get; set; }
        
        [XmlIgnore]
        public bool FileSpecified { get; set; }
        
        [XmlIgnore]
        public bool ProcedureSpecified { get; set; }
    }
}
