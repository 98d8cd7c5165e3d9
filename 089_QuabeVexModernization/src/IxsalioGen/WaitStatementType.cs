namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Wait statement (MF)")]
    public class WaitStatementType : StatementType, IConditionalStatement {
        
        private OperandType _operand;
        
        private OperandType _returning;
        
        private OperandType _status;
        
        private StatementBlockType _onException;
        
        private StatementBlockType _notOnException;
        
        private bool _operandSpecified;
        
        private bool _returningSpecified;
        
        private bool _statusSpecified;
        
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
        public OperandType Operand {
            get {
                return _operand;
            }
            set {
                _operand = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Returning {
            get {
                return _returning;
            }
            set {
                _returning = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType Status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementBlockType OnException {
            get {
                return _onException;
            }
            set {
                _onException = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public StatementBlockType NotOnException {
            get {
                return _notOnException;
            }
            set {
                _notOnException = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperandSpecified {
            get {
                return _operandSpecified;
            }
            set {
                _operandSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReturningSpecified {
            get {
                return _returningSpecified;
            }
            set {
                _returningSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return _statusSpecified;
            }
            set {
                _statusSpecified = value;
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
