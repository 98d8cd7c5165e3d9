namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Write Statement")]
    public class WriteStatementType : StatementType, IImperativeStatement, IConditionalStatement {
        
        private FileOperandType _file;
        
        private OperandType _record;
        
        private OperandType _from;
        
        private WriteAdvancingClauseType _advancing;
        
        private StatementBlockType _endOfPage;
        
        private StatementBlockType _notEndOfPage;
        
        private StatementBlockType _invalidKey;
        
        private StatementBlockType _notInvalidKey;
        
        private bool _fileSpecified;
        
        private bool _recordSpecified;
        
        private bool _fromSpecified;
        
        private bool _advancingSpecified;
        
        private bool _endOfPageSpecified;
        
        private bool _notEndOfPageSpecified;
        
        private bool _invalidKeySpecified;
        
        private bool _notInvalidKeySpecified;

        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts)
        {
            base.GatherStatements(stmts);
            if (InvalidKeySpecified)
            {
                InvalidKey.GatherStatements(stmts);
            }
            if (NotInvalidKeySpecified)
            {
                NotInvalidKey.GatherStatements(stmts);
            }
            if (EndOfPageSpecified)
            {
                EndOfPage.GatherStatements(stmts);
            }
            if (NotEndOfPageSpecified)
            {
                NotEndOfPage.GatherStatements(stmts);
            }
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (InvalidKeySpecified)
            {
                stmts = InvalidKey.FindStatementsAfter(currentStmt);
            }
            if (stmts == null && NotInvalidKeySpecified)
            {
                stmts = NotInvalidKey.FindStatementsAfter(currentStmt);
            }
            if (stmts == null && EndOfPageSpecified)
            {
                stmts = EndOfPage.FindStatementsAfter(currentStmt);
            }
            if (stmts == null && NotEndOfPageSpecified)
            {
                stmts = NotEndOfPage.FindStatementsAfter(currentStmt);
            }
            return stmts;
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (InvalidKeySpecified)
            {
                stmts = InvalidKey.FindStatementsBefore(currentStmt);
            }
            if (stmts == null && NotInvalidKeySpecified)
            {
                stmts = NotInvalidKey.FindStatementsBefore(currentStmt);
            }
            if (stmts == null && EndOfPageSpecified)
            {
                stmts = EndOfPage.FindStatementsBefore(currentStmt);
            }
            if (stmts == null && NotEndOfPageSpecified)
            {
                stmts = NotEndOfPage.FindStatementsBefore(currentStmt);
            }
            return stmts;
        }

        public bool IsaLastStatement(StatementType stmt)
        {
            bool isaLast = false;
            if (InvalidKeySpecified)
            {
                isaLast = InvalidKey.IsaLastStatement(stmt);
            }
            if (!isaLast && NotInvalidKeySpecified)
            {
                isaLast = NotInvalidKey.IsaLastStatement(stmt);
            }
            if (!isaLast && EndOfPageSpecified)
            {
                isaLast = EndOfPage.IsaLastStatement(stmt);
            }
            if (!isaLast && NotEndOfPageSpecified)
            {
                isaLast = NotEndOfPage.IsaLastStatement(stmt);
            }
            return isaLast;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FileOperandType File {
            get {
                return _file;
            }
            set {
                _file = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Record {
            get {
                return _record;
            }
            set {
                _record = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType From {
            get {
                return _from;
            }
            set {
                _from = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public WriteAdvancingClauseType Advancing {
            get {
                return _advancing;
            }
            set {
                _advancing = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public StatementBlockType EndOfPage {
            get {
                return _endOfPage;
            }
            set {
                _endOfPage = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public StatementBlockType NotEndOfPage {
            get {
                return _notEndOfPage;
            }
            set {
                _notEndOfPage = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public StatementBlockType InvalidKey {
            get {
                return _invalidKey;
            }
            set {
                _invalidKey = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public StatementBlockType NotInvalidKey {
            get {
                return _notInvalidKey;
            }
            set {
                _notInvalidKey = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileSpecified {
            get {
                return _fileSpecified;
            }
            set {
                _fileSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecordSpecified {
            get {
                return _recordSpecified;
            }
            set {
                _recordSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromSpecified {
            get {
                return _fromSpecified;
            }
            set {
                _fromSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvancingSpecified {
            get {
                return _advancingSpecified;
            }
            set {
                _advancingSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndOfPageSpecified {
            get {
                return _endOfPageSpecified;
            }
            set {
                _endOfPageSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotEndOfPageSpecified {
            get {
                return _notEndOfPageSpecified;
            }
            set {
                _notEndOfPageSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvalidKeySpecified {
            get {
                return _invalidKeySpecified;
            }
            set {
                _invalidKeySpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotInvalidKeySpecified {
            get {
                return _notInvalidKeySpecified;
            }
            set {
                _notInvalidKeySpecified = value;
            }
        }
    }
}
