namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Wait statement (SOLBENOR)")]
    public class WaitSOLBENORThreadStatementType : StatementType {
        
        private OperandType _forThread;
        
        private OperandType _size;
        
        private OperandType _status;
        
        private OperandType _timeout;
        
        private OperandType _threadIn;
        
        private StatementBlockType _onException;
        
        private StatementBlockType _notOnException;
        
        private ReceiveWaitTypeEnumType _waitType;
        
        private bool waitTypeFieldSpecified;
        
        private bool _testOnly;
        
        private bool _forThreadSpecified;
        
        private bool _sizeSpecified;
        
        private bool _statusSpecified;
        
        private bool _timeoutSpecified;
        
        private bool _threadInSpecified;
        
        private bool _onExceptionSpecified;
        
        private bool _notOnExceptionSpecified;
        
        private bool _testOnlySpecified;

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

        public WaitSOLBENORThreadStatementType() {
            this._testOnly = false;
        }
		
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType ForThread {
            get {
                return this._forThread;
            }
            set {
                this._forThread = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Size {
            get {
                return this._size;
            }
            set {
                this._size = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType Status {
            get {
                return this._status;
            }
            set {
                this._status = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public OperandType Timeout {
            get {
                return this._timeout;
            }
            set {
                this._timeout = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public OperandType ThreadIn {
            get {
                return this._threadIn;
            }
            set {
                this._threadIn = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public StatementBlockType OnException {
            get {
                return this._onException;
            }
            set {
                this._onException = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public StatementBlockType NotOnException {
            get {
                return this._notOnException;
            }
            set {
                this._notOnException = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ReceiveWaitTypeEnumType WaitType {
            get {
                return this._waitType;
            }
            set {
                this._waitType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WaitTypeSpecified {
            get {
                return this.waitTypeFieldSpecified;
            }
            set {
                this.waitTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool TestOnly {
            get {
                return this._testOnly;
            }
            set {
                this._testOnly = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForThreadSpecified {
            get {
                return this._forThreadSpecified;
            }
            set {
                this._forThreadSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeSpecified {
            get {
                return this._sizeSpecified;
            }
            set {
                this._sizeSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this._statusSpecified;
            }
            set {
                this._statusSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeoutSpecified {
            get {
                return this._timeoutSpecified;
            }
            set {
                this._timeoutSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThreadInSpecified {
            get {
                return this._threadInSpecified;
            }
            set {
                this._threadInSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnExceptionSpecified {
            get {
                return this._onExceptionSpecified;
            }
            set {
                this._onExceptionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotOnExceptionSpecified {
            get {
                return this._notOnExceptionSpecified;
            }
            set {
                this._notOnExceptionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TestOnlySpecified {
            get {
                return this._testOnlySpecified;
            }
            set {
                this._testOnlySpecified = value;
            }
        }
    }
}
