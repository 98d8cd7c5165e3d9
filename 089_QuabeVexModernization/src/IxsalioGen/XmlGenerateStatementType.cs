namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Xml Generate Statement")]
    public class XmlGenerateStatementType : StatementType, IConditionalStatement {
        
        private OperandType _target;
        
        private OperandType _source;
        
        private OperandType _count;
        
        private JXmlNameType[] _name;
        
        private JXmlSuppressType[] _suppress;
        
        private StatementBlockType _onException;
        
        private StatementBlockType _notOnException;
        
        private bool _targetSpecified;
        
        private bool _sourceSpecified;
        
        private bool _countSpecified;
        
        private bool _nameSpecified;
        
        private bool _suppressSpecified;
        
        private bool _onExceptionSpecified;
        
        private bool _notOnExceptionSpecified;

        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts)
        {
            base.GatherStatements(stmts);
            if (OnExceptionSpecified)
            {
                OnException.GatherStatements(stmts);
            }
            if (NotOnExceptionSpecified)
            {
                NotOnException.GatherStatements(stmts);
            }
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (OnExceptionSpecified)
            {
                stmts = OnException.FindStatementsAfter(currentStmt);
            }
            if (stmts == null && NotOnExceptionSpecified)
            {
                stmts = NotOnException.FindStatementsAfter(currentStmt);
            }
            return stmts;
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (OnExceptionSpecified)
            {
                stmts = OnException.FindStatementsBefore(currentStmt);
            }
            if (stmts == null && NotOnExceptionSpecified)
            {
                stmts = NotOnException.FindStatementsBefore(currentStmt);
            }
            return stmts;
        }

        public bool IsaLastStatement(StatementType stmt)
        {
            bool isaLast = false;
            if (OnExceptionSpecified)
            {
                isaLast = OnException.IsaLastStatement(stmt);
            }
            if (!isaLast && NotOnExceptionSpecified)
            {
                isaLast = NotOnException.IsaLastStatement(stmt);
            }
            return isaLast;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Target {
            get {
                return _target;
            }
            set {
                _target = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Source {
            get {
                return _source;
            }
            set {
                _source = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType Count {
            get {
                return _count;
            }
            set {
                _count = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public JXmlNameType[] Name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Suppress", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public JXmlSuppressType[] Suppress {
            get {
                return _suppress;
            }
            set {
                _suppress = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public StatementBlockType OnException {
            get {
                return _onException;
            }
            set {
                _onException = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public StatementBlockType NotOnException {
            get {
                return _notOnException;
            }
            set {
                _notOnException = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetSpecified {
            get {
                return _targetSpecified;
            }
            set {
                _targetSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceSpecified {
            get {
                return _sourceSpecified;
            }
            set {
                _sourceSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CountSpecified {
            get {
                return _countSpecified;
            }
            set {
                _countSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NameSpecified {
            get {
                return _nameSpecified;
            }
            set {
                _nameSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuppressSpecified {
            get {
                return _suppressSpecified;
            }
            set {
                _suppressSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnExceptionSpecified {
            get {
                return _onExceptionSpecified;
            }
            set {
                _onExceptionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotOnExceptionSpecified {
            get {
                return _notOnExceptionSpecified;
            }
            set {
                _notOnExceptionSpecified = value;
            }
        }
    }
}
