namespace QuabeVex.Modernization.IxsalioGen {
    using System.Linq;
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Call statement")]
    public class CallStatementType : StatementType, IImperativeStatement, IConditionalStatement {
        
        private OperandType _name;
        
        private OperandType _threadIn;
        
        private FunctionParameterType[] _parameters;
        
        private OperandType _returning;
        
        private StatementBlockType _onException;
        
        private StatementBlockType _notOnException;
        
        private string _callConvention;
        
        private CallTypeEnumType _callType;
        
        private bool _nameSpecified;
        
        private bool _threadInSpecified;
        
        private bool _parametersSpecified;
        
        private bool _returningSpecified;
        
        private bool _onExceptionSpecified;
        
        private bool _notOnExceptionSpecified;
        
        private bool _callConventionSpecified;
        
        private bool _callTypeSpecified;
        
        public CallStatementType() {
            _callType = CallTypeEnumType.Normal;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType ThreadIn {
            get {
                return this._threadIn;
            }
            set {
                this._threadIn = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Parameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public FunctionParameterType[] Parameters {
            get {
                return this._parameters;
            }
            set {
                this._parameters = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public OperandType Returning {
            get {
                return this._returning;
            }
            set {
                this._returning = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public StatementBlockType OnException {
            get {
                return this._onException;
            }
            set {
                this._onException = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public StatementBlockType NotOnException {
            get {
                return this._notOnException;
            }
            set {
                this._notOnException = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string CallConvention {
            get {
                return this._callConvention;
            }
            set {
                this._callConvention = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(CallTypeEnumType.Normal)]
        public CallTypeEnumType CallType {
            get {
                return this._callType;
            }
            set {
                this._callType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NameSpecified {
            get {
                return this._nameSpecified;
            }
            set {
                this._nameSpecified = value;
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
        public bool ParametersSpecified {
            get {
                return this._parametersSpecified;
            }
            set {
                this._parametersSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReturningSpecified {
            get {
                return this._returningSpecified;
            }
            set {
                this._returningSpecified = value;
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
        public bool CallConventionSpecified {
            get {
                return this._callConventionSpecified;
            }
            set {
                this._callConventionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CallTypeSpecified {
            get {
                return this._callTypeSpecified;
            }
            set {
                this._callTypeSpecified = value;
            }
        }
        
        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (OnExceptionSpecified)
                OnException.GatherStatements(stmts);
            if (NotOnExceptionSpecified)
                NotOnException.GatherStatements(stmts);
        }
        
        public bool Calls(string pgmName) {
            bool rslt = false;
            if (this.NameSpecified && string.Compare(Name.ToCobolText(), pgmName, System.StringComparison.OrdinalIgnoreCase) == 0) {
                rslt = true;
            }
            return rslt;
        }
        
        public string Calls() {
            if (this.NameSpecified) {
                return Name.ToCobolText();
            }
            return null;
        }
        
        //The OperandType for the MenuOpCode
        public OperandType MenuOpCodeOperand() {
            return Parameters[0].Parameter;
        }
        
        // Return the handle item for Menus
        public DataItemType MenuHandleItem(out MoveStatementType moveRtn) {
            DataItemType item = null;
            OperandType parm = MenuHandleParm(out moveRtn);
            if (parm is DataOperandType) {
                item = (DataItemType) ((DataOperandType) parm).FindDefinition();
            }
            return item;
        }
        
        // Locate the handle parm in the list of parameters
        private OperandType MenuHandleParm(out MoveStatementType moveRtn) {
            OperandType parm = null;
            moveRtn = null;
            switch (MenuOperation()) {
                case MenuOperationEnum.New:
                case MenuOperationEnum.NewPopup:
                case MenuOperationEnum.GetMenu:
                    if (ReturningSpecified)
                        parm = Returning;
                    else parm = this.FindRtnCodeDestination(out moveRtn);
                    break;
                case MenuOperationEnum.Popup:
                case MenuOperationEnum.Destroy:
                case MenuOperationEnum.DestroyDelayed:
                case MenuOperationEnum.Add:
                case MenuOperationEnum.Change:
                case MenuOperationEnum.Delete:
                case MenuOperationEnum.Check:
                case MenuOperationEnum.Uncheck:
                case MenuOperationEnum.Disable:
                case MenuOperationEnum.Enable:
                case MenuOperationEnum.Show:
                    if (Parameters[1].ParameterSpecified)
                        parm = Parameters[1].Parameter;
                    break;
                default:
                    break;
            }
            return parm;
        }
        
        //Get the DataItemType for the MenuResult
        public DataItemType MenuResultDataItem(out MoveStatementType moveRtn) {
            DataItemType item = null;
            OperandType parm = MenuResultParm(out moveRtn);
            if (parm is DataOperandType)
                item = (DataItemType) ((DataOperandType) parm).FindDefinition();
            return item;
        }
        
        //Get the MenuResult Parm - this is the returning value or the next MOVE of the Return Code
        private OperandType MenuResultParm(out MoveStatementType moveRtn) {
            OperandType parm = null;
            moveRtn = null;
            switch (MenuOperation()) {
                case MenuOperationEnum.New:
                case MenuOperationEnum.NewPopup:
                    break;
                case MenuOperationEnum.Popup:
                case MenuOperationEnum.Destroy:
                case MenuOperationEnum.DestroyDelayed:
                case MenuOperationEnum.Add:
                case MenuOperationEnum.Change:
                case MenuOperationEnum.Delete:
                case MenuOperationEnum.Check:
                case MenuOperationEnum.Uncheck:
                case MenuOperationEnum.Disable:
                case MenuOperationEnum.Enable:
                case MenuOperationEnum.Show:
                case MenuOperationEnum.Refresh:
                case MenuOperationEnum.Release:
                case MenuOperationEnum.GetConfiguration:
                case MenuOperationEnum.SetConfiguration:
                case MenuOperationEnum.Block:
                case MenuOperationEnum.Unblock:
                case MenuOperationEnum.GetBlock:
                case MenuOperationEnum.SetBlock:
                    if (ReturningSpecified)
                        parm = Returning;
                    else parm = this.FindRtnCodeDestination(out moveRtn);
                    break;
                default:
                    break;
            }
            return parm;
        }

        private OperandType FindRtnCodeDestination(out MoveStatementType moveRtn) {
            OperandType parm = null;
            moveRtn = null;
            System.Collections.Generic.IEnumerable<StatementType> things = FindStatementsAfter();
            if (things != null && MyModule().ReturnCodeDataItem != null) {
                System.Collections.Generic.IEnumerator<StatementType> thingsEnumr = things.GetEnumerator();
                bool found = false;
                string rtnItem = MyModule().ReturnCodeDataItem.CID;
                while (!found && thingsEnumr.MoveNext()) {
                    StatementType stmt = thingsEnumr.Current;
                    if (stmt is MoveStatementType) {
                        MoveStatementType mv = (MoveStatementType) stmt;
                        if (mv.Source is DataOperandType && ((DataOperandType) mv.Source).CIDRef == rtnItem) {
                            foreach (OperandType target in mv.Targets) {
                                if (target.CobolDataClass() == CobolDataClassEnum.Numeric) {
                                    parm = target;
                                    moveRtn = mv;
                                    found = true;
                                }
                            }
                        }
                    }
                    else if (stmt is CallStatementType || stmt is PerformStatementType) {
                        found = true;
                    }
                }
                thingsEnumr.Dispose();
            }
            return parm;
        }
        
        //Translate Int to Enum
        public MenuOperationEnum MenuOperation() {
            MenuOperationEnum op = MenuOperationEnum.Unknown;
            OperandType opParm = MenuOpCodeOperand();
            if (opParm is IStaticValueOperandType) {
                double dblVal;
                ((IStaticValueOperandType) opParm).TryParse(out dblVal);
                switch ((WMenuOpEnum) System.Convert.ToInt32(dblVal)) {
                    case WMenuOpEnum.WMENU_NEW:
                        op = MenuOperationEnum.New;
                        break;
                    case WMenuOpEnum.WMENU_DESTROY:
                        op = MenuOperationEnum.Destroy;
                        break;
                    case WMenuOpEnum.WMENU_ADD:
                        op = MenuOperationEnum.Add;
                        break;
                    case WMenuOpEnum.WMENU_CHANGE:
                        op = MenuOperationEnum.Change;
                        break;
                    case WMenuOpEnum.WMENU_DELETE:
                        op = MenuOperationEnum.Delete;
                        break;
                    case WMenuOpEnum.WMENU_CHECK:
                        op = MenuOperationEnum.Check;
                        break;
                    case WMenuOpEnum.WMENU_UNCHECK:
                        op = MenuOperationEnum.Uncheck;
                        break;
                    case WMenuOpEnum.WMENU_ENABLE:
                        op = MenuOperationEnum.Enable;
                        break;
                    case WMenuOpEnum.WMENU_DISABLE:
                        op = MenuOperationEnum.Disable;
                        break;
                    case WMenuOpEnum.WMENU_SHOW:
                        op = MenuOperationEnum.Show;
                        break;
                    case WMenuOpEnum.WMENU_GET_MENU:
                        op = MenuOperationEnum.GetMenu;
                        break;
                    case WMenuOpEnum.WMENU_BLOCK:
                        op = MenuOperationEnum.Block;
                        break;
                    case WMenuOpEnum.WMENU_UNBLOCK:
                        op = MenuOperationEnum.Unblock;
                        break;
                    case WMenuOpEnum.WMENU_GET_BLOCK:
                        op = MenuOperationEnum.GetBlock;
                        break;
                    case WMenuOpEnum.WMENU_SET_BLOCK:
                        op = MenuOperationEnum.SetBlock;
                        break;
                    case WMenuOpEnum.WMENU_RELEASE:
                        op = MenuOperationEnum.Release;
                        break;
                    case WMenuOpEnum.WMENU_GET_CONFIGURATION:
                        op = MenuOperationEnum.GetConfiguration;
                        break;
                    case WMenuOpEnum.WMENU_SET_CONFIGURATION:
                        op = MenuOperationEnum.SetConfiguration;
                        break;
                    case WMenuOpEnum.WMENU_REFRESH:
                        op = MenuOperationEnum.Refresh;
                        break;
                    case WMenuOpEnum.WMENU_DESTROY_DELAYED:
                        op = MenuOperationEnum.DestroyDelayed;
                        break;
                    case WMenuOpEnum.WMENU_NEW_POPUP:
                        op = MenuOperationEnum.NewPopup;
                        break;
                    case WMenuOpEnum.WMENU_POPUP:
                        op = MenuOperationEnum.Popup;
                        break;
                    default:
                        op = MenuOperationEnum.Unknown;
                        break;
                }
            }
            return op;
        }
        
        // What is the Menu Result
        public MenuResultType MenuResult() {
            switch (MenuOperation()) {
                case MenuOperationEnum.New:
                case MenuOperationEnum.NewPopup:
                case MenuOperationEnum.GetMenu:
                    return MenuResultType.Handle;
                case MenuOperationEnum.Popup:
                case MenuOperationEnum.Destroy:
                case MenuOperationEnum.DestroyDelayed:
                case MenuOperationEnum.Add:
                case MenuOperationEnum.Change:
                case MenuOperationEnum.Delete:
                case MenuOperationEnum.Check:
                case MenuOperationEnum.Uncheck:
                case MenuOperationEnum.Disable:
                case MenuOperationEnum.Enable:
                case MenuOperationEnum.Show:
                    return MenuResultType.Result;
                case MenuOperationEnum.Refresh:
                case MenuOperationEnum.Release:
                case MenuOperationEnum.Block:
                case MenuOperationEnum.Unblock:
                case MenuOperationEnum.SetBlock:
                    return MenuResultType.Result;
                case MenuOperationEnum.GetConfiguration:
                case MenuOperationEnum.SetConfiguration:
                    return MenuResultType.Config;
                case MenuOperationEnum.GetBlock:
                    return MenuResultType.Count;
                default:
                    return MenuResultType.Unknown;
            }
        }

        // Where can we go after the Exception blocks?
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> rslts = null;
            if (OnExceptionSpecified) rslts = OnException.FindStatementsAfter(currentStmt);
            if (rslts == null && NotOnExceptionSpecified)
                rslts = NotOnException.FindStatementsAfter(currentStmt);
            return rslts;
        }
        
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> rslts = null;
            if (OnExceptionSpecified) rslts = OnException.FindStatementsBefore(currentStmt);
            if (rslts == null && NotOnExceptionSpecified)
                rslts = NotOnException.FindStatementsBefore(currentStmt);
            return rslts;
        }
        
        public bool IsaLastStatement(StatementType stmt) {
            bool rc = false;
            if (OnExceptionSpecified) rc = OnException.IsaLastStatement(stmt);
            if (!rc && NotOnExceptionSpecified)
                rc = NotOnException.IsaLastStatement(stmt);
            return rc;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Cancel statement")]
    public class CancelStatementType : StatementType, IImperativeStatement {
        
        private OperandType[] _programs;
        
        private CancelTypeEnumType _cancelType;
        
        private bool cancelTypeFieldSpecified;
        
        private bool _programsSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Programs", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType[] Programs {
            get {
                return this._programs;
            }
            set {
                this._programs = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CancelTypeEnumType CancelType {
            get {
                return this._cancelType;
            }
            set {
                this._cancelType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CancelTypeSpecified {
            get {
                return this.cancelTypeFieldSpecified;
            }
            set {
                this.cancelTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProgramsSpecified {
            get {
                return this._programsSpecified;
            }
            set {
                this._programsSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Representation of a Catch block")]
    public class CatchBlockType : CobolObjectType, IConditionalStatement {
        
        private OperandType _catchOperand;
        
        private StatementType[] _statements;
        
        private bool _catchOperandSpecified;
        
        private bool _statementsSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType CatchOperand {
            get {
                return this._catchOperand;
            }
            set {
                this._catchOperand = value;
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
        public bool CatchOperandSpecified {
            get {
                return this._catchOperandSpecified;
            }
            set {
                this._catchOperandSpecified = value;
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
        
        public void GatherStatements(System.Collections.Generic.IList<StatementType> stmtsByType) {
            if (this.StatementsSpecified) {
                foreach (StatementType stmt in this.Statements) {
                    stmt.GatherStatements(stmtsByType);
                }
            }
        }
        
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> rslt = null;
            if (Statements.Contains(currentStmt)) {
                int index = System.Array.IndexOf(Statements, currentStmt);
                if (-1 < index && index < Statements.Length-1) {
                    rslt = Statements.Skip(index + 1);
                }
            }
            return rslt;
        }
        
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> rslt = null;
            if (Statements.Contains(currentStmt)) {
                int index = System.Array.IndexOf(Statements, currentStmt);
                if (0 < index) {
                    rslt = Statements.Take(index);
                }
            }
            return rslt;
        }
        
        public bool IsaLastStatement(StatementType stmt) {
            return StatementsSpecified && Statements.Any() && (object) stmt == Statements.Last();
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ChainStatementType : StatementType {
        
        private OperandType _name;
        
        private FunctionParameterType[] _parameters;
        
        private OperandType _returning;
        
        private string _callConvention;
        
        private bool _nameSpecified;
        
        private bool _parametersSpecified;
        
        private bool _returningSpecified;
        
        private bool _callConventionSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Parameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public FunctionParameterType[] Parameters {
            get {
                return this._parameters;
            }
            set {
                this._parameters = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType Returning {
            get {
                return this._returning;
            }
            set {
                this._returning = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string CallConvention {
            get {
                return this._callConvention;
            }
            set {
                this._callConvention = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NameSpecified {
            get {
                return this._nameSpecified;
            }
            set {
                this._nameSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParametersSpecified {
            get {
                return this._parametersSpecified;
            }
            set {
                this._parametersSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReturningSpecified {
            get {
                return this._returningSpecified;
            }
            set {
                this._returningSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CallConventionSpecified {
            get {
                return this._callConventionSpecified;
            }
            set {
                this._callConventionSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Close Statement")]
    public class CloseStatementType : StatementType, IImperativeStatement {
        
        private CobolObjectType[] _items;
        
        private CloseTypeEnum _closeType;
        
        private bool _noDisplay;
        
        private bool _itemsSpecified;
        
        private bool _closeTypeSpecified;
        
        private bool _noDisplaySpecified;
        
        public CloseStatementType() {
            _closeType = CloseTypeEnum.Files;
            _noDisplay = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Files", typeof(CloseOperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Operand", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public CobolObjectType[] Items {
            get {
                return this._items;
            }
            set {
                this._items = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(CloseTypeEnum.Files)]
        public CloseTypeEnum CloseType {
            get {
                return this._closeType;
            }
            set {
                this._closeType = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NoDisplay {
            get {
                return this._noDisplay;
            }
            set {
                this._noDisplay = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemsSpecified {
            get {
                return this._itemsSpecified;
            }
            set {
                this._itemsSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CloseTypeSpecified {
            get {
                return this._closeTypeSpecified;
            }
            set {
                this._closeTypeSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NoDisplaySpecified {
            get {
                return this._noDisplaySpecified;
            }
            set {
                this._noDisplaySpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CommitStatementType : StatementType, IImperativeStatement {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Compute Statement")]
    public class ComputeStatementType : StatementType, IImperativeStatement, IConditionalStatement, ICalculationStatement {
        
        private OperandType _source;
        
        private OperandType[] _targets;
        
        private StatementBlockType _onSizeError;
        
        private StatementBlockType _notOnSizeError;
        
        private bool _sourceSpecified;
        
        private bool _targetsSpecified;
        
        private bool _onSizeErrorSpecified;
        
        private bool _notOnSizeErrorSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Source {
            get {
                return this._source;
            }
            set {
                this._source = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceSpecified {
            get {
                return this._sourceSpecified;
            }
            set {
                this._sourceSpecified = value;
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
        
        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (OnSizeErrorSpecified)
                OnSizeError.GatherStatements(stmts);
            if (NotOnSizeErrorSpecified)
                NotOnSizeError.GatherStatements(stmts);
        }
        
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> rslts = null;
            if (OnSizeErrorSpecified) rslts = OnSizeError.FindStatementsAfter(currentStmt);
            if (rslts == null && NotOnSizeErrorSpecified)
                rslts = NotOnSizeError.FindStatementsAfter(currentStmt);
            return rslts;
        }
        
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> rslts = null;
            if (OnSizeErrorSpecified) rslts = OnSizeError.FindStatementsBefore(currentStmt);
            if (rslts == null && NotOnSizeErrorSpecified)
                rslts = NotOnSizeError.FindStatementsBefore(currentStmt);
            return rslts;
        }
        
        public bool IsaLastStatement(StatementType stmt) {
            bool rc = false;
            if (OnSizeErrorSpecified) rc = OnSizeError.IsaLastStatement(stmt);
            if (!rc && NotOnSizeErrorSpecified)
                rc = NotOnSizeError.IsaLastStatement(stmt);
            return rc;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ContinueStatementType : StatementType, IImperativeStatement {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CreateStatementType : StatementType {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CreateCollectionStatementType : StatementType, IImperativeStatement {
        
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
}
