namespace QuabeVex.Modernization.IxsalioGen {
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DescriptionAttribute("Xml Parse Statement")]
    public class XmlParseStatementType : StatementType, IConditionalStatement {
        
        private OperandType _document;
        
        private ProcedureReferenceType _processProc;
        
        private ProcedureReferenceType _processThruProc;
        
        private StatementBlockType _onException;
        
        private StatementBlockType _notOnException;
        
        private bool _documentSpecified;
        
        private bool _processProcSpecified;
        
        private bool _processThruProcSpecified;
        
        private bool _onExceptionSpecified;
        
        private bool _notOnExceptionSpecified;
        
        [XmlElement(Order=0, Form=XmlSchemaForm.Unqualified)]
        public OperandType Document {
            get {
                return this._document;
            }
            set {
                this._document = value;
            }
        }
        
        [XmlElement(Order=1, Form=XmlSchemaForm.Unqualified)]
        public ProcedureReferenceType ProcessProc {
            get {
                return this._processProc;
            }
            set {
                this._processProc = value;
            }
        }
        
        [XmlElement(Order=2, Form=XmlSchemaForm.Unqualified)]
        public ProcedureReferenceType ProcessThruProc {
            get {
                return this._processThruProc;
            }
            set {
                this._processThruProc = value;
            }
        }
        
        [XmlElement(Order=3, Form=XmlSchemaForm.Unqualified)]
        public StatementBlockType OnException {
            get {
                return this._onException;
            }
            set {
                this._onException = value;
            }
        }
        
        [XmlElement(Order=4, Form=XmlSchemaForm.Unqualified)]
        public StatementBlockType NotOnException {
            get {
                return this._notOnException;
            }
            set {
                this._notOnException = value;
            }
        }
        
        [XmlIgnore()]
        public bool DocumentSpecified {
            get {
                return this._documentSpecified;
            }
            set {
                this._documentSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool ProcessProcSpecified {
            get {
                return this._processProcSpecified;
            }
            set {
                this._processProcSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool ProcessThruProcSpecified {
            get {
                return this._processThruProcSpecified;
            }
            set {
                this._processThruProcSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool OnExceptionSpecified {
            get {
                return this._onExceptionSpecified;
            }
            set {
                this._onExceptionSpecified = value;
            }
        }
        
        [XmlIgnore()]
        public bool NotOnExceptionSpecified {
            get {
                return this._notOnExceptionSpecified;
            }
            set {
                this._notOnExceptionSpecified = value;
            }
        }

        public override void GatherStatements(IList<StatementType> stmts) {
            base.GatherStatements(stmts);

            if (OnExceptionSpecified) {
                OnException.GatherStatements(stmts);
            }

            if (NotOnExceptionSpecified) {
                NotOnException.GatherStatements(stmts);
            }
        }

        public IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            IEnumerable<StatementType> result = null;
            if (OnExceptionSpecified) {
                result = OnException.FindStatementsAfter(currentStmt);
            }
            if (result == null && NotOnExceptionSpecified) {
                result = NotOnException.FindStatementsAfter(currentStmt);
            }

            return result;
        }

        public IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            IEnumerable<StatementType> result = null;
            if (OnExceptionSpecified) {
                result = OnException.FindStatementsBefore(currentStmt);
            }
            if (result == null && NotOnExceptionSpecified) {
                result = NotOnException.FindStatementsBefore(currentStmt);
            }

            return result;
        }

        public bool IsaLastStatement(StatementType stmt) {
            bool result = false;

            if (OnExceptionSpecified) {
                result = OnException.IsaLastStatement(stmt);
            }
            if (!result && NotOnExceptionSpecified) {
                result = NotOnException.IsaLastStatement(stmt);
            }

            return result;
        }
    }
}
