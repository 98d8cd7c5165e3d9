namespace QuabeVex.Modernization.IxsalioGen {
    using System.Linq;
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Receive Thread Statement (SOLBENOR-GT)")]
    public class ReceiveThreadStatementType : StatementType {
        
        private OperandType _message;
        
        private OperandType _fromThread;
        
        private OperandType _size;
        
        private OperandType _status;
        
        private OperandType _timeout;
        
        private OperandType _threadIn;
        
        private StatementBlockType _onException;
        
        private StatementBlockType _notOnException;
        
        private ReceiveWaitTypeEnumType _receiveType;
        
        private bool receiveTypeFieldSpecified;
        
        private bool _noWait;
        
        private bool _messageSpecified;
        
        private bool _fromThreadSpecified;
        
        private bool _sizeSpecified;
        
        private bool _statusSpecified;
        
        private bool _timeoutSpecified;
        
        private bool _threadInSpecified;
        
        private bool _onExceptionSpecified;

        private bool _notOnExceptionSpecified;
        
        private bool _noWaitSpecified;

        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (OnExceptionSpecified) {
                OnException.GatherStatements(stmts);
            }
            if (NotOnExceptionSpecified) {
                NotOnException.GatherStatements(stmts);
            }
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> result = null;
            if (OnExceptionSpecified) {
                result = OnException.FindStatementsAfter(currentStmt);
            }
            if (result == null && NotOnExceptionSpecified) {
                result = NotOnException.FindStatementsAfter(currentStmt);
            }
            return result;
        }
        
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> result = null;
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
            if (result == false && NotOnExceptionSpecified) {
                result = NotOnException.IsaLastStatement(stmt);
            }
            return result;
        }
        
        public ReceiveThreadStatementType() {
            this._noWait = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Message {
            get {
                return this._message;
            }
            set {
                this._message = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType FromThread {
            get {
                return this._fromThread;
            }
            set {
                this._fromThread = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType Size {
            get {
                return this._size;
            }
            set {
                this._size = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public OperandType Status {
            get {
                return this._status;
            }
            set {
                this._status = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public OperandType Timeout {
            get {
                return this._timeout;
            }
            set {
                this._timeout = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public OperandType ThreadIn {
            get {
                return this._threadIn;
            }
            set {
                this._threadIn = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public StatementBlockType OnException {
            get {
                return this._onException;
            }
            set {
                this._onException = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public StatementBlockType NotOnException {
            get {
                return this._notOnException;
            }
            set {
                this._notOnException = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ReceiveWaitTypeEnumType ReceiveType {
            get {
                return this._receiveType;
            }
            set {
                this._receiveType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReceiveTypeSpecified {
            get {
                return this.receiveTypeFieldSpecified;
            }
            set {
                this.receiveTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NoWait {
            get {
                return this._noWait;
            }
            set {
                this._noWait = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MessageSpecified {
            get {
                return this._messageSpecified;
            }
            set {
                this._messageSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromThreadSpecified {
            get {
                return this._fromThreadSpecified;
            }
            set {
                this._fromThreadSpecified = value;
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
        public bool NoWaitSpecified {
            get {
                return this._noWaitSpecified;
            }
            set {
                this._noWaitSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class ResetCollectionStatementType : StatementType {
        
        private OperandType _collection;
        
        private bool _collectionSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Collection {
            get {
                return this._collection;
            }
            set {
                this._collection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CollectionSpecified {
            get {
                return this._collectionSpecified;
            }
            set {
                this._collectionSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Release Statement")]
    public class ReleaseStatementType : StatementType, IImperativeStatement {
        
        private FileOperandType _file;
        
        private OperandType _record;
        
        private OperandType _from;
        
        private bool _fileSpecified;
        
        private bool _recordSpecified;

        private bool _fromSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FileOperandType File {
            get {
                return this._file;
            }
            set {
                this._file = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Record {
            get {
                return this._record;
            }
            set {
                this._record = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType From {
            get {
                return this._from;
            }
            set {
                this._from = value;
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
        public bool RecordSpecified {
            get {
                return this._recordSpecified;
            }
            set {
                this._recordSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromSpecified {
            get {
                return this._fromSpecified;
            }
            set {
                this._fromSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Return Statement")]
    public class ReturnStatementType : StatementType, IConditionalStatement {
        
        private FileOperandType _file;
        
        private OperandType _into;
        
        private StatementBlockType _atEnd;
        
        private StatementBlockType _notAtEnd;
        
        private bool _fileSpecified;
        
        private bool _intoSpecified;
        
        private bool _atEndSpecified;

        private bool _notAtEndSpecified;

        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (AtEndSpecified) {
                AtEnd.GatherStatements(stmts);
            }
            if (NotAtEndSpecified) {
                NotAtEnd.GatherStatements(stmts);
            }
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> result = null;
            if (AtEndSpecified) {
                result = AtEnd.FindStatementsAfter(currentStmt);
            }
            if (result == null && NotAtEndSpecified) {
                result = NotAtEnd.FindStatementsAfter(currentStmt);
            }
            return result;
        }
        
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> result = null;
            if (AtEndSpecified) {
                result = AtEnd.FindStatementsBefore(currentStmt);
            }
            if (result == null && NotAtEndSpecified) {
                result = NotAtEnd.FindStatementsBefore(currentStmt);
            }
            return result;
        }
        
        public bool IsaLastStatement(StatementType stmt) {
            bool result = false;
            if (result == false && AtEndSpecified) {
                result = AtEnd.IsaLastStatement(stmt);
            }
            if (result == false && NotAtEndSpecified) {
                result = NotAtEnd.IsaLastStatement(stmt);
            }
            return result;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Into {
            get {
                return this._into;
            }
            set {
                this._into = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public StatementBlockType AtEnd {
            get {
                return this._atEnd;
            }
            set {
                this._atEnd = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementBlockType NotAtEnd {
            get {
                return this._notAtEnd;
            }
            set {
                this._notAtEnd = value;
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
        public bool IntoSpecified {
            get {
                return this._intoSpecified;
            }
            set {
                this._intoSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AtEndSpecified {
            get {
                return this._atEndSpecified;
            }
            set {
                this._atEndSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotAtEndSpecified {
            get {
                return this._notAtEndSpecified;
            }
            set {
                this._notAtEndSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Rewrite Statement")]
    public class RewriteStatementType : StatementType, IImperativeStatement, IConditionalStatement {

        private FileOperandType _file;
        
        private OperandType _record;
        
        private OperandType _from;
        
        private StatementBlockType _invalidKey;
        
        private StatementBlockType _notInvalidKey;
        
        private bool _fileSpecified;
        
        private bool _recordSpecified;
        
        private bool _fromSpecified;
        
        private bool _invalidKeySpecified;

        private bool _notInvalidKeySpecified;

        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (InvalidKeySpecified) {
                InvalidKey.GatherStatements(stmts);
            }
            if (NotInvalidKeySpecified) {
                NotInvalidKey.GatherStatements(stmts);
            }
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> result = null;
            if (InvalidKeySpecified) {
                result = InvalidKey.FindStatementsAfter(currentStmt);
            }
            if (result == null && NotInvalidKeySpecified) {
                result = NotInvalidKey.FindStatementsAfter(currentStmt);
            }
            return result;
        }
        
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> result = null;
            if (InvalidKeySpecified) {
                result = InvalidKey.FindStatementsBefore(currentStmt);
            }
            if (result == null && NotInvalidKeySpecified) {
                result = NotInvalidKey.FindStatementsBefore(currentStmt);
            }
            return result;
        }
        
        public bool IsaLastStatement(StatementType stmt) {
            bool result = false;
            if (InvalidKeySpecified) {
                result = InvalidKey.IsaLastStatement(stmt);
            }
            if (result == false && NotInvalidKeySpecified) {
                result = NotInvalidKey.IsaLastStatement(stmt);
            }
            return result;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Record {
            get {
                return this._record;
            }
            set {
                this._record = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType From {
            get {
                return this._from;
            }
            set {
                this._from = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementBlockType InvalidKey {
            get {
                return this._invalidKey;
            }
            set {
                this._invalidKey = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public StatementBlockType NotInvalidKey {
            get {
                return this._notInvalidKey;
            }
            set {
                this._notInvalidKey = value;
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
        public bool RecordSpecified {
            get {
                return this._recordSpecified;
            }
            set {
                this._recordSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromSpecified {
            get {
                return this._fromSpecified;
            }
            set {
                this._fromSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvalidKeySpecified {
            get {
                return this._invalidKeySpecified;
            }
            set {
                this._invalidKeySpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotInvalidKeySpecified {
            get {
                return this._notInvalidKeySpecified;
            }
            set {
                this._notInvalidKeySpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class RollbackStatementType : StatementType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Search Statement")]
    public class SearchStatementType : StatementType, IConditionalStatement {
        
        private OperandType _subject;
        
        private OperandType _varying;
        
        private SearchWhenBranchType[] _when;
        
        private StatementType[] _endBranch;
        
        private bool _all;
        
        private bool _subjectSpecified;
        
        private bool _varyingSpecified;
        
        private bool _whenSpecified;
        
        private bool _endBranchSpecified;
        
        private bool _allSpecified;

        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmtsByType) {
            base.GatherStatements(stmtsByType);
            if (EndBranchSpecified) {
                foreach (StatementType stmt in EndBranch) {
                    stmt.GatherStatements(stmtsByType);
                }
            }
            if (WhenSpecified) {
                foreach (SearchWhenBranchType cond in When) {
                    cond.GatherStatements(stmtsByType);
                }
            }
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> result = null;
            if (EndBranch != null && EndBranch.Contains(currentStmt)) {
                int idx = System.Array.IndexOf(EndBranch, currentStmt);
                if (-1 < idx && idx < (EndBranch.Length - 1)) {
                    result = EndBranch.Skip(idx + 1);
                }
            }
            return result;
        }
        
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> result = null;
            if (EndBranch != null && EndBranch.Contains(currentStmt)) {
                int idx = System.Array.IndexOf(EndBranch, currentStmt);
                if (0 < idx) {
                    result = EndBranch.Take(idx);
                }
            }
            return result;
        }
        
        public bool IsaLastStatement(StatementType stmt) {
            return (EndBranchSpecified && EndBranch.Any() && ((object)stmt == (object)EndBranch.Last()));
        }
        
        public SearchStatementType() {
            this._all = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Subject {
            get {
                return this._subject;
            }
            set {
                this._subject = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Varying {
            get {
                return this._varying;
            }
            set {
                this._varying = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("When", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public SearchWhenBranchType[] When {
            get {
                return this._when;
            }
            set {
                this._when = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EndBranch", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementType[] EndBranch {
            get {
                return this._endBranch;
            }
            set {
                this._endBranch = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool All {
            get {
                return this._all;
            }
            set {
                this._all = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return this._subjectSpecified;
            }
            set {
                this._subjectSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VaryingSpecified {
            get {
                return this._varyingSpecified;
            }
            set {
                this._varyingSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WhenSpecified {
            get {
                return this._whenSpecified;
            }
            set {
                this._whenSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndBranchSpecified {
            get {
                return this._endBranchSpecified;
            }
            set {
                this._endBranchSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllSpecified {
            get {
                return this._allSpecified;
            }
            set {
                this._allSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Search When branch")]
    public class SearchWhenBranchType : CobolObjectType {
        
        private ConditionType _when;
        
        private StatementType[] _statements;
        
        private bool _whenSpecified;

        private bool _statementsSpecified;
        public void GatherStatements(System.Collections.Generic.IList<StatementType> stmtsByType) {
            if (StatementsSpecified) {
                foreach(StatementType stmt in Statements) {
                    stmt.GatherStatements(stmtsByType);
                }
            }
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> result = null;
            if (Statements.Contains(currentStmt)) {
                int idx = System.Array.IndexOf(Statements, currentStmt);
                if (-1 < idx && idx < (Statements.Length - 1)) {
                    result = Statements.Skip(idx + 1);
                }
            }
            return result;
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> result = null;
            if (Statements.Contains(currentStmt)) {
                int idx = System.Array.IndexOf(Statements, currentStmt);
                if (0 < idx) {
                    result = Statements.Take(idx).Reverse();
                }
            }
            return result;
        }

        public bool IsaLastStatement(StatementType stmt) {
            return (StatementsSpecified && Statements.Any() && ((object)stmt == (object)Statements.Last()));
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ConditionType When {
            get {
                return this._when;
            }
            set {
                this._when = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Statements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public StatementType[] Statements {
            get {
                return this._statements;
            }
            set {
                this._statements = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WhenSpecified {
            get {
                return this._whenSpecified;
            }
            set {
                this._whenSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatementsSpecified {
            get {
                return this._statementsSpecified;
            }
            set {
                this._statementsSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class ServiceStatementType : StatementType {
        
        private OperandType _serviceOperand;
        
        private ServiceTypeEnumType _serviceType;
        
        private bool serviceTypeFieldSpecified;

        private bool _serviceOperandSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType ServiceOperand {
            get {
                return this._serviceOperand;
            }
            set {
                this._serviceOperand = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ServiceTypeEnumType ServiceType {
            get {
                return this._serviceType;
            }
            set {
                this._serviceType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceTypeSpecified {
            get {
                return this.serviceTypeFieldSpecified;
            }
            set {
                this.serviceTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceOperandSpecified {
            get {
                return this._serviceOperandSpecified;
            }
            set {
                this._serviceOperandSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Set I-O Window Statement (SOLBENOR)")]
    public class SetActiveWindowStatementType : StatementType, IImperativeStatement {
        
        private OperandType _source;
        
        private bool _sourceSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Source {
            get {
                return this._source;
            }
            set {
                this._source = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceSpecified {
            get {
                return this._sourceSpecified;
            }
            set {
                this._sourceSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Set Output Window Statement")]
    public class SetCurrentWindowStatementType : StatementType, IImperativeStatement {
        
        private OperandType _source;
        
        private bool _sourceSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Source {
            get {
                return this._source;
            }
            set {
                this._source = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceSpecified {
            get {
                return this._sourceSpecified;
            }
            set {
                this._sourceSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Set Condition-name Statement")]
    public class SetConditionStatementType : StatementType, IImperativeStatement {
        
        private SetConditionType[] _targets;
        
        private bool _targetsSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Targets", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public SetConditionType[] Targets {
            get {
                return this._targets;
            }
            set {
                this._targets = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetsSpecified {
            get {
                return this._targetsSpecified;
            }
            set {
                this._targetsSpecified = value;
            }
        }
    }
}
