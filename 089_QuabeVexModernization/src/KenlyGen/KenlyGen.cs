namespace QuabeVex.Modernization.KenlyGen
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlParseStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlGenerateStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WriteStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WriteCollectionStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WaitStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WaitSOLBENORThreadStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UseStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnstringStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnlockStatementAbstractType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnlockThreadStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnlockStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnlockAllStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TryStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransformStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubtractStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StringStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StopThreadStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StopRunStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StopLiteralStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StopIteratorStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StartTransactionStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StartStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SortStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetThreadPriorityStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetSwitchStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetUpStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetThreadStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetLengthStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetSizeStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetSemaphoreStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetMutexStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetMonitorStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetEventStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetDownStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetFilePrefixStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetExceptionValueStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetEnvironmentStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetCurrentWindowStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetConditionStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetActiveWindowStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendThreadStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RollbackStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RewriteStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RewriteCollectionStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReturnStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResetCollectionStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReceiveThreadStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReadStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReadCollectionStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RaiseStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerformStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpenStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OnStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoteStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NextStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiplyStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MoveStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ModifyInquireStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ModifyStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InquireStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MergeStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LockThreadStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JsonGenerateStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JsonParseStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvokeStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InspectStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InspectTallyingStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InspectTallyingReplacingStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InspectReplacingStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InspectConvertingStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InitializeStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IfStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GoStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GobackStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FreeStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExitStatementAbstractType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExitStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExitSectionStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExitProgramStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExitPerformStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExitPerformCycleStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExitParagraphStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExitMethodStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExitIteratorStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExhibitStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExecStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExamineStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExamineTallyingStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExamineReplacingStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvaluateStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntryStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnterStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DivideStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DisplayStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DetachStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DestroyStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteCollectionStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteFileStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeclareStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateCollectionStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContinueStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComputeStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CommitStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CloseStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChainStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttachStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlterStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllocateStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AcceptStatementType))]
    [System.ComponentModel.DescriptionAttribute("Procedure Division Statement")]
    public abstract class StatementType : CobolObjectType {
        
        private bool _continuation;
               
        private bool _continued;
        
        private bool _hasChild;
        
        private bool _hasGoback;
        
        private bool _hasNextSentence;
        
        private bool _hasTransfer;
        
        private bool _localScope;
        
        private bool _periodFollows;
        
        private bool _explicitScope;
        
        private int _pLine;
        
        private int _pColumn;
        
        private bool _continuationSpecified;
        
        private bool _continuedSpecified;
        
        private bool _hasChildSpecified;
        
        private bool _hasGobackSpecified;

        private bool _hasNextSentenceSpecified;

        private bool _hasTransferSpecified;

        private bool _localScopeSpecified;

        private bool _periodFollowsSpecified;

        private bool _explicitScopeSpecified;

        private bool _pLineSpecified;

        private bool _pColumnSpecified;

        /// <summary>
        /// The minimum character position Ending this object.
        /// </summary>
        /// <param name="cblComp">The cbl solution</param> 
        public override CodePoint MinimumEndPoint(CobolComponent cblComp)
        {
            if (this.EndColumnSpecified && this.EndLineSpecified)
            {
                var srcFile = this.FindSourceFile(cblComp);
                string path = srcFile.Path;
                if (srcFile.ReplacementPathSpecified)
                    path = srcFile.ReplacementPath;
                int col = AdjustEndColumn(cblComp);
                return new CodePoint(path, this.EndLine, srcFile.FileLineNum(this.EndLine), col);
            }
            return base.MinimumEndPoint(cblComp);
        }

        /// <summary>
        /// The maximum character position ending this object.
        /// </summary>
        /// <param name="cblComp">The cbl solution</param> 
        public override CodePoint MaximumEndPoint(CobolComponent cblComp)
        {
            if (this.EndColumnSpecified && this.EndLineSpecified)
            {
                var srcFile = cblComp.SourceStructure.ContainingSourceFile(this.EndLine);
                string path = srcFile.Path;
                if (srcFile.ReplacementPathSpecified)
                    path = srcFile.ReplacementPath;
                return new CodePoint(path, this.EndLine, srcFile.FileLineNum(this.EndLine), this.EndColumn);
            }
            return base.MaximumEndPoint(cblComp);
        }

        /// <summary>
        /// Add all statements on the "end point" path to the list.
        /// </summary>
        public virtual void GatherStatements(System.Collections.Generic.IList<StatementType> stmts)
        {
            stmts.Add(this);
        }

        protected IConditionalStatement FindParentStatementContainer()
        {
            IConditionalStatement stmtCtnr = null;
            var self = this;
            var containingConstruct = self.FindContainingConstruct<CobolObjectType>(x => x is IConditionalStatement);
            if (containingConstruct != null && containingConstruct is IConditionalStatement)
            {
                stmtCtnr = (IConditionalStatement)containingConstruct;
            }
            return stmtCtnr;
        }

        /// <summary>
        /// Find the next statements after the current statement. Traverse alternate paths.
        /// </summary>
        /// <returns>The list of statements after the current statement</returns>
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter()
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            var stmtCtnr = this.FindParentStatementContainer();
            if (stmtCtnr != null)
            {
                stmts = stmtCtnr.FindStatementsAfter(this);
            }
            return stmts;
        }

        /// <summary>
        /// Find the statements before the current statement. Traverse alternate paths.
        /// </summary>
        /// <returns>The list of statements before the current statement</returns>
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore()
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            var stmtCtnr = this.FindParentStatementContainer();
            if (stmtCtnr != null)
            {
                stmts = stmtCtnr.FindStatementsBefore(this);
            }
            return stmts;
        }

        /// <summary>
        /// Determines whether this item belongs to the outermost level (included outside of 
        /// containing constructs)
        /// </summary>
        /// <returns>Returns true if this object is the outermost level, otherwise it returns false.</returns>
        public bool IsTopLevel()
        {
            return this.Parent is ParagraphType;
        }

        public StatementType() {
            this._continuation = false;
            this._continued = false;
            this._hasChild = false;
            this._hasGoback = false;
            this._hasNextSentence = false;
            this._hasTransfer = false;
            this._localScope = false;
            this._periodFollows = false;
            this._explicitScope = false;
            this._pLine = 0;
            this._pColumn = 0;
        }

        [System.Xml.Serialization.XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Continuation {
            get {
                return this._continuation;
            }
            set {
                this._continuation = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Continued {
            get {
                return this._continued;
            }
            set {
                this._continued = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool HasChild {
            get {
                return this._hasChild;
            }
            set {
                this._hasChild = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool HasGoback {
            get {
                return this._hasGoback;
            }
            set {
                this._hasGoback = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool HasNextSentence {
            get {
                return this._hasNextSentence;
            }
            set {
                this._hasNextSentence = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool HasTransfer {
            get {
                return this._hasTransfer;
            }
            set {
                this._hasTransfer = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool LocalScope {
            get {
                return this._localScope;
            }
            set {
                this._localScope = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PeriodFollows {
            get {
                return this._periodFollows;
            }
            set {
                this._periodFollows = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ExplicitScope
        {
            get
            {
                return this._explicitScope;
            }
            set
            {
                this._explicitScope = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int PLine {
            get {
                return this._pLine;
            }
            set {
                this._pLine = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int PColumn {
            get {
                return this._pColumn;
            }
            set {
                this._pColumn = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContinuationSpecified {
            get {
                return this._continuationSpecified;
            }
            set {
                this._continuationSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContinuedSpecified {
            get {
                return this._continuedSpecified;
            }
            set {
                this._continuedSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasChildSpecified {
            get {
                return this._hasChildSpecified;
            }
            set {
                this._hasChildSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasGobackSpecified {
            get {
                return this._hasGobackSpecified;
            }
            set {
                this._hasGobackSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasNextSentenceSpecified {
            get {
                return this._hasNextSentenceSpecified;
            }
            set {
                this._hasNextSentenceSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasTransferSpecified {
            get {
                return this._hasTransferSpecified;
            }
            set {
                this._hasTransferSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocalScopeSpecified {
            get {
                return this._localScopeSpecified;
            }
            set {
                this._localScopeSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PeriodFollowsSpecified {
            get {
                return this._periodFollowsSpecified;
            }
            set {
                this._periodFollowsSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExplicitScopeSpecified
        {
            get
            {
                return this._explicitScopeSpecified;
            }
            set
            {
                this._explicitScopeSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PLineSpecified {
            get {
                return this._pLineSpecified;
            }
            set {
                this._pLineSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PColumnSpecified {
            get {
                return this._pColumnSpecified;
            }
            set {
                this._pColumnSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Accept Statement")]
    public class AcceptStatementType : StatementType, IImperativeStatement, IConditionalStatement {
        
        private AcceptDisplayOperandsType[] _operands;
        
        private StatementBlockType _onException;
        
        private StatementBlockType _notOnException;

        private AcceptFromEnumType _from;

        private bool fromFieldSpecified;

        private bool _until;

        private bool _operandsSpecified;

        private bool _onExceptionSpecified;

        private bool _notOnExceptionSpecified;

        private bool _untilSpecified;

        /// <summary>
        /// Add all statements on the "end point" path to the list.
        /// </summary>
        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts)
        {
            base.GatherStatements(stmts);
            if (this.OnExceptionSpecified)
            {
                this.OnException.GatherStatements(stmts);
            }
            if (this.NotOnExceptionSpecified)
            {
                this.NotOnException.GatherStatements(stmts);
            }
        }

        /// <summary>
        /// Find the statements after the specified statement.
        /// </summary>
        /// <param name="currentStmt">The target statement</param>
        /// <returns>The list of statements after currentStmt</returns>
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (this.OnExceptionSpecified)
            {
                stmts = this.OnException.FindStatementsAfter(currentStmt);
            }
            if (stmts == null && this.NotOnExceptionSpecified)
            {
                stmts = this.NotOnException.FindStatementsAfter(currentStmt);
            }
            return stmts;
        }

        /// <summary>
        /// Find the statements before the specified statement.
        /// </summary>
        /// <param name="currentStmt">The target statement</param>
        /// <returns>The list of statements before currentStmt</returns>
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (this.OnExceptionSpecified)
            {
                stmts = this.OnException.FindStatementsBefore(currentStmt);
            }
            if (stmts == null && this.NotOnExceptionSpecified)
            {
                stmts = this.NotOnException.FindStatementsBefore(currentStmt);
            }
            return stmts;
        }

        /// <summary>
        /// Determines whether the specified statement is a containing construct's last statement in any of its paths.
        /// </summary>
        /// <param name="stmt">The specified statement</param> 
        public bool IsaLastStatement(StatementType stmt)
        {
            var b = false;
            if (this.OnExceptionSpecified)
            {
                b = this.OnException.IsaLastStatement(stmt);
            }
            if (!b && this.NotOnExceptionSpecified)
            {
                b = this.NotOnException.IsaLastStatement(stmt);
            }
            return b;
        }

        public DataOperandType TargetOperand()
        {
            DataOperandType op = null;
            if (this.OperandsSpecified && this.Operands.Any() && this.Operands[0].OperandSpecified)
            {
                var oper = this.Operands[0].Operand;
                if (oper.Access == AccessTypeEnumType.TARGET && oper is DataOperandType)
                    op = (DataOperandType)oper;
            }
            return op;
        }

        public AcceptStatementType() {
            this._until = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Operands", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public AcceptDisplayOperandsType[] Operands {
            get {
                return this._operands;
            }
            set {
                this._operands = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public StatementBlockType OnException {
            get {
                return this._onException;
            }
            set {
                this._onException = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public StatementBlockType NotOnException {
            get {
                return this._notOnException;
            }
            set {
                this._notOnException = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AcceptFromEnumType From {
            get {
                return this._from;
            }
            set {
                this._from = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromSpecified {
            get {
                return this.fromFieldSpecified;
            }
            set {
                this.fromFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Until {
            get {
                return this._until;
            }
            set {
                this._until = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperandsSpecified {
            get {
                return this._operandsSpecified;
            }
            set {
                this._operandsSpecified = value;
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
        public bool UntilSpecified {
            get {
                return this._untilSpecified;
            }
            set {
                this._untilSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Add Statement")]
    public class AddStatementType : StatementType, IImperativeStatement, IConditionalStatement, ICalculationStatement {
        
        private OperandType[] _sources;
        
        private OperandType[] _targets;
        
        private StatementBlockType _onSizeError;
        
        private StatementBlockType _notOnSizeError;

        private bool _corresponding;

        private bool _sourcesSpecified;

        private bool _targetsSpecified;

        private bool _onSizeErrorSpecified;

        private bool _notOnSizeErrorSpecified;

        private bool _correspondingSpecified;

        /// <summary>
        /// Add all statements on the "end point" path to the list.
        /// </summary>
        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts)
        {
            base.GatherStatements(stmts);
            if (this.OnSizeErrorSpecified)
            {
                this.OnSizeError.GatherStatements(stmts);
            }
            if (this.NotOnSizeErrorSpecified)
            {
                this.NotOnSizeError.GatherStatements(stmts);
            }
        }

        /// <summary>
        /// Find the statements after the specified statement.
        /// </summary>
        /// <param name="currentStmt">The target statement</param>
        /// <returns>The list of statements after currentStmt</returns>
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (this.OnSizeErrorSpecified)
            {
                stmts = this.OnSizeError.FindStatementsAfter(currentStmt);
            }
            if (stmts == null && this.NotOnSizeErrorSpecified)
            {
                stmts = this.NotOnSizeError.FindStatementsAfter(currentStmt);
            }
            return stmts;
        }

        /// <summary>
        /// Find the statements before the specified statement.
        /// </summary>
        /// <param name="currentStmt">The target statement</param>
        /// <returns>The list of statements before currentStmt</returns>
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (this.OnSizeErrorSpecified)
            {
                stmts = this.OnSizeError.FindStatementsBefore(currentStmt);
            }
            if (stmts == null && this.NotOnSizeErrorSpecified)
            {
                stmts = this.NotOnSizeError.FindStatementsBefore(currentStmt);
            }
            return stmts;
        }

        /// <summary>
        /// Determines whether the specified statement is a containing construct's last statement in any of its paths.
        /// </summary>
        /// <param name="stmt">The specified statement</param> 
        public bool IsaLastStatement(StatementType stmt)
        {
            var b = false;
            if (this.OnSizeErrorSpecified)
            {
                b = this.OnSizeError.IsaLastStatement(stmt);
            }
            if (!b && this.NotOnSizeErrorSpecified)
            {
                b = this.NotOnSizeError.IsaLastStatement(stmt);
            }
            return b;
        }

        public override string ToCobolText()
        {
            var sb = new StringBuilder("ADD ");
            if (this.CorrespondingSpecified)
            {
                sb.Append("CORR ");
            }
            foreach (var x in Sources)
            {
                sb.Append(x.ToCobolText());
            }
            sb.Append("TO ");
            foreach (var x in Targets)
            {
                sb.Append(x.ToCobolText());
            }
            if (this.OnSizeErrorSpecified)
            {
                sb.Append(this.OnSizeError.ToCobolText());
            }
            if (this.NotOnSizeErrorSpecified)
            {
                sb.Append(this.NotOnSizeError.ToCobolText());
            }
            if (this.OnSizeErrorSpecified || this.NotOnSizeErrorSpecified)
            {
                sb.Append("END-ADD ");
            }
            return sb.ToString();
        }

        public AddStatementType() {
            this._corresponding = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Sources", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType[] Sources {
            get {
                return this._sources;
            }
            set {
                this._sources = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Targets", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType[] Targets {
            get {
                return this._targets;
            }
            set {
                this._targets = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public StatementBlockType OnSizeError {
            get {
                return this._onSizeError;
            }
            set {
                this._onSizeError = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementBlockType NotOnSizeError {
            get {
                return this._notOnSizeError;
            }
            set {
                this._notOnSizeError = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Corresponding {
            get {
                return this._corresponding;
            }
            set {
                this._corresponding = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourcesSpecified {
            get {
                return this._sourcesSpecified;
            }
            set {
                this._sourcesSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnSizeErrorSpecified {
            get {
                return this._onSizeErrorSpecified;
            }
            set {
                this._onSizeErrorSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotOnSizeErrorSpecified {
            get {
                return this._notOnSizeErrorSpecified;
            }
            set {
                this._notOnSizeErrorSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CorrespondingSpecified {
            get {
                return this._correspondingSpecified;
            }
            set {
                this._correspondingSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Alter Statement")]
    public class AlterStatementType : StatementType, IImperativeStatement {
        
        private AlterClauseType[] _clauses;

        private bool _clausesSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Clauses", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public AlterClauseType[] Clauses {
            get {
                return this._clauses;
            }
            set {
                this._clauses = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClausesSpecified {
            get {
                return this._clausesSpecified;
            }
            set {
                this._clausesSpecified = value;
            }
        }
    }
}
