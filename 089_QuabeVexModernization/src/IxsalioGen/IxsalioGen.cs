namespace QuabeVex.Modernization.IxsalioGen {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Modify or Inquire Statement (SOLBENOR)")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ModifyStatementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InquireStatementType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public abstract class ModifyInquireStatementType : StatementType, IImperativeStatement {

        private ControlDataItemType _controlDataItem = null;

        private HandleDataItemType _windowHandleDataItem = null;

        private HandleDataItemType _controlHandleDataItem = null;

        private OperandType _operand;

        private ModifyInquireIndexType _indexes;

        private ProcedureReferenceType _eventStart;

        private ProcedureReferenceType _eventEnd;

        private AcceptDisplayWithClauseType[] _with;

        private ControlPropertiesType _controlProperties;

        private ControlStylesType _style;

        private bool _control;

        private bool _controlHandle;

        private bool _controlItem;

        private bool _window;

        private bool _operandSpecified;

        private bool _indexesSpecified;

        private bool _eventStartSpecified;

        private bool _eventEndSpecified;

        private bool _withSpecified;

        private bool _controlPropertiesSpecified;

        private bool _styleSpecified;

        private bool _controlSpecified;

        private bool _controlHandleSpecified;

        private bool _controlItemSpecified;

        private bool _windowSpecified;

        /// <remarks/>
        public ControlDataItemType ControlDefinition() {
            if (_controlDataItem == null && _windowHandleDataItem == null && _controlHandleDataItem == null) {
                FindOperand();
            }
            return _controlDataItem;
        }

        /// <remarks/>
        public HandleDataItemType WindowDefinition() {
            if (_controlDataItem == null && _windowHandleDataItem == null && _controlHandleDataItem == null) {
                FindOperand();
            }
            return _windowHandleDataItem;
        }

        /// <remarks/>
        public HandleDataItemType ControlHandleDefinition() {
            if (_controlDataItem == null && _windowHandleDataItem == null && _controlHandleDataItem == null) {
                FindOperand();
            }
            return _controlHandleDataItem;
        }

        private void FindOperand() {
            var dops = Operand as DataOperandType;
            if (dops != null) {
                var dec = dops.FindDefinition();
                if (dec != null) {
                    var cdi = dec as ControlDataItemType;
                    if (cdi != null) {
                        if (!(WindowSpecified && Window)) {
                            _controlDataItem = cdi;
                            return;
                        }
                    }
                    var hdi = dec as HandleDataItemType;
                    if (hdi != null) {
                        if (WindowSpecified && Window) {
                            _windowHandleDataItem = hdi;
                        }
                        else {
                            _controlHandleDataItem = hdi;
                        }
                    }
                }
            }
        }

        /// <remarks/>
        public string UIElementName() {
            string name = "$unknown$";
            if (WindowSpecified && Window) {
                var hdi = WindowDefinition();
                if (hdi != null) {
                    name = hdi.Name;
                }
            }
            else {
                var sgi = ControlDefinition();
                if (sgi != null) {
                    name = sgi.Name;
                }
            }
            return name;
        }

        /// <remarks/>
        public string UIElementId() {
            string elementId = "";
            if (WindowSpecified && Window) {
                var hdi = WindowDefinition();
                if (hdi != null) {
                    elementId = hdi.CID;
                }
            }
            else {
                var sgi = ControlDefinition();
                if (sgi != null) {
                    elementId = sgi.CID;
                }
            }
            return elementId;
        }

        /// <remarks/>
        internal void GatherPropertiesOfUIElement(System.Collections.Generic.IDictionary<string, ControlDataItemType> ctlProps,
                                                  System.Collections.Generic.IDictionary<string, HandleDataItemType> winProps) {
            System.Collections.Generic.IDictionary<AcceptDisplayWithEnumType,OperandReference> withProps;
            System.Collections.Generic.IDictionary<ItemsChoiceType2,OperandReference> controlProps;
            System.Collections.Generic.IDictionary<ItemsChoiceType1,OperandReference> styleProps;

            string elementId = UIElementId();
            if (WindowSpecified && Window) {
                if (elementId == string.Empty) {
                    return;
                }
                var hdi = WindowDefinition();
                if (!winProps.ContainsKey(elementId)) {
                    winProps.Add(elementId, hdi);
                }
                withProps = hdi.ModifyWithProperties;
                controlProps = hdi.ModifyControlProperties;
                styleProps = hdi.ModifyControlStyles;
            }
            else {
                if (elementId == string.Empty) {
                    return;
                }
                var sgi = ControlDefinition();
                if (!ctlProps.ContainsKey(elementId)) {
                    ctlProps.Add(elementId, sgi);
                }
                withProps = sgi.ModifyWithProperties;
                controlProps = sgi.ModifyControlProperties;
                styleProps = sgi.ModifyControlStyles;
                if (IndexesSpecified) {
                    ControlDataItemType.AddModifyControlProperties(Indexes.PropertyMap(sgi), controlProps, false);
                }
            }

            if (WithSpecified) {
                ControlDataItemType.AddModifyWithProperties(With, withProps, this is InquireStatementType);
            }
            if (ControlPropertiesSpecified && ControlProperties.ItemsElementName != null) {
                ControlDataItemType.AddModifyControlProperties(ControlProperties.PropertyMap, controlProps, this is InquireStatementType);
            }
            if (StyleSpecified) {
                ControlDataItemType.AddModifyControlStyles(Style.PropertyMap, styleProps, this is InquireStatementType);
            }
        }

        public ModifyInquireStatementType() {
            this._control = false;
            this._controlHandle = false;
            this._controlItem = false;
            this._window = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Operand {
            get {
                return this._operand;
            }
            set {
                this._operand = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public ModifyInquireIndexType Indexes {
            get {
                return this._indexes;
            }
            set {
                this._indexes = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public ProcedureReferenceType EventStart {
            get {
                return this._eventStart;
            }
            set {
                this._eventStart = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public ProcedureReferenceType EventEnd {
            get {
                return this._eventEnd;
            }
            set {
                this._eventEnd = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("With", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public AcceptDisplayWithClauseType[] With {
            get {
                return this._with;
            }
            set {
                this._with = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public ControlPropertiesType ControlProperties {
            get {
                return this._controlProperties;
            }
            set {
                this._controlProperties = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public ControlStylesType Style {
            get {
                return this._style;
            }
            set {
                this._style = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Control {
            get {
                return this._control;
            }
            set {
                this._control = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ControlHandle {
            get {
                return this._controlHandle;
            }
            set {
                this._controlHandle = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ControlItem {
            get {
                return this._controlItem;
            }
            set {
                this._controlItem = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Window {
            get {
                return this._window;
            }
            set {
                this._window = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool OperandSpecified {
            get {
                return this._operandSpecified;
            }
            set {
                this._operandSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool IndexesSpecified {
            get {
                return this._indexesSpecified;
            }
            set {
                this._indexesSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool EventStartSpecified {
            get {
                return this._eventStartSpecified;
            }
            set {
                this._eventStartSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool EventEndSpecified {
            get {
                return this._eventEndSpecified;
            }
            set {
                this._eventEndSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool WithSpecified {
            get {
                return this._withSpecified;
            }
            set {
                this._withSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ControlPropertiesSpecified {
            get {
                return this._controlPropertiesSpecified;
            }
            set {
                this._controlPropertiesSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool StyleSpecified {
            get {
                return this._styleSpecified;
            }
            set {
                this._styleSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ControlSpecified {
            get {
                return this._controlSpecified;
            }
            set {
                this._controlSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ControlHandleSpecified {
            get {
                return this._controlHandleSpecified;
            }
            set {
                this._controlHandleSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ControlItemSpecified {
            get {
                return this._controlItemSpecified;
            }
            set {
                this._controlItemSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool WindowSpecified {
            get {
                return this._windowSpecified;
            }
            set {
                this._windowSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Modify Statement (SOLBENOR)")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class ModifyStatementType : ModifyInquireStatementType, IConditionalStatement {
        
        private ControlStylesType _notStyle;
        
        private StatementBlockType _onException;
        
        private StatementBlockType _notOnException;
        
        private bool _notStyleSpecified;
        
        private bool _onExceptionSpecified;
        
        private bool _notOnExceptionSpecified;
        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (OnExceptionSpecified) {
                OnException.GatherStatements(stmts);
            }
            if (NotOnExceptionSpecified) {
                NotOnException.GatherStatements(stmts);
            }
        }

        /// <remarks/>
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (OnExceptionSpecified) {
                stmts = OnException.FindStatementsAfter(currentStmt);
            }
            if (stmts == null && NotOnExceptionSpecified) {
                stmts = NotOnException.FindStatementsAfter(currentStmt);
            }
            return stmts;
        }

        /// <remarks/>
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (OnExceptionSpecified) {
                stmts = OnException.FindStatementsBefore(currentStmt);
            }
            if (stmts == null && NotOnExceptionSpecified) {
                stmts = NotOnException.FindStatementsBefore(currentStmt);
            }
            return stmts;
        }

        /// <remarks/>
        public bool IsaLastStatement(StatementType stmt) {
            bool isaLast = false;
            if (OnExceptionSpecified) {
                isaLast = OnException.IsaLastStatement(stmt);
            }
            if (!isaLast && NotOnExceptionSpecified) {
                isaLast = NotOnException.IsaLastStatement(stmt);
            }
            return isaLast;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ControlStylesType NotStyle {
            get {
                return this._notStyle;
            }
            set {
                this._notStyle = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public StatementBlockType OnException {
            get {
                return this._onException;
            }
            set {
                this._onException = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public StatementBlockType NotOnException {
            get {
                return this._notOnException;
            }
            set {
                this._notOnException = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool NotStyleSpecified {
            get {
                return this._notStyleSpecified;
            }
            set {
                this._notStyleSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool OnExceptionSpecified {
            get {
                return this._onExceptionSpecified;
            }
            set {
                this._onExceptionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool NotOnExceptionSpecified {
            get {
                return this._notOnExceptionSpecified;
            }
            set {
                this._notOnExceptionSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Move Statement")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class MoveStatementType : StatementType, IImperativeStatement, IConditionalStatement {
        
        private OperandType _source;
        
        private OperandType[] _targets;
        
        private StatementBlockType _onException;
        
        private StatementBlockType _notOnException;
        
        private MoveTypeEnumType _moveType;

        private bool moveTypeFieldSpecified;
        
        private bool _sourceSpecified;
        
        private bool _targetsSpecified;
        
        private bool _onExceptionSpecified;
        
        private bool _notOnExceptionSpecified;

        /// <remarks/>
        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (OnExceptionSpecified) {
                OnException.GatherStatements(stmts);
            }
            if (NotOnExceptionSpecified) {
                NotOnException.GatherStatements(stmts);
            }
        }

        /// <remarks/>
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (OnExceptionSpecified) {
                stmts = OnException.FindStatementsAfter(currentStmt);
            }
            if (stmts == null && NotOnExceptionSpecified) {
                stmts = NotOnException.FindStatementsAfter(currentStmt);
            }
            return stmts;
        }

        /// <remarks/>
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (OnExceptionSpecified) {
                stmts = OnException.FindStatementsBefore(currentStmt);
            }
            if (stmts == null && NotOnExceptionSpecified) {
                stmts = NotOnException.FindStatementsBefore(currentStmt);
            }
            return stmts;
        }

        /// <remarks/>
        public bool IsaLastStatement(StatementType stmt) {
            bool isaLast = false;
            if (OnExceptionSpecified) {
                isaLast = OnException.IsaLastStatement(stmt);
            }
            if (!isaLast && NotOnExceptionSpecified) {
                isaLast = NotOnException.IsaLastStatement(stmt);
            }
            return isaLast;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Source {
            get {
                return this._source;
            }
            set {
                this._source = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Targets", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType[] Targets {
            get {
                return this._targets;
            }
            set {
                this._targets = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public StatementBlockType OnException {
            get {
                return this._onException;
            }
            set {
                this._onException = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementBlockType NotOnException {
            get {
                return this._notOnException;
            }
            set {
                this._notOnException = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MoveTypeEnumType MoveType {
            get {
                return this._moveType;
            }
            set {
                this._moveType = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MoveTypeSpecified {
            get {
                return this.moveTypeFieldSpecified;
            }
            set {
                this.moveTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceSpecified {
            get {
                return this._sourceSpecified;
            }
            set {
                this._sourceSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetsSpecified {
            get {
                return this._targetsSpecified;
            }
            set {
                this._targetsSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnExceptionSpecified {
            get {
                return this._onExceptionSpecified;
            }
            set {
                this._onExceptionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotOnExceptionSpecified {
            get {
                return this._notOnExceptionSpecified;
            }
            set {
                this._notOnExceptionSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Multiply Statement")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class MultiplyStatementType : StatementType, IImperativeStatement, IConditionalStatement, ICalculationStatement {
        
        private OperandType[] _sources;
        
        private OperandType[] _targets;
        
        private StatementBlockType _onSizeError;
        
        private StatementBlockType _notOnSizeError;
        
        private bool _sourcesSpecified;
        
        private bool _targetsSpecified;
        
        private bool _onSizeErrorSpecified;
        
        private bool _notOnSizeErrorSpecified;

        /// <remarks/>
        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (OnSizeErrorSpecified) {
                OnSizeError.GatherStatements(stmts);
            }
            if (NotOnSizeErrorSpecified) {
                NotOnSizeError.GatherStatements(stmts);
            }
        }

        /// <remarks/>
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (OnSizeErrorSpecified) {
                stmts = OnSizeError.FindStatementsAfter(currentStmt);
            }
            if (stmts == null && NotOnSizeErrorSpecified) {
                stmts = NotOnSizeError.FindStatementsAfter(currentStmt);
            }
            return stmts;
        }

        /// <remarks/>
        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (OnSizeErrorSpecified) {
                stmts = OnSizeError.FindStatementsBefore(currentStmt);
            }
            if (stmts == null && NotOnSizeErrorSpecified) {
                stmts = NotOnSizeError.FindStatementsBefore(currentStmt);
            }
            return stmts;
        }

        /// <remarks/>
        public bool IsaLastStatement(StatementType stmt) {
            bool isaLast = false;
            if (OnSizeErrorSpecified) {
                isaLast = OnSizeError.IsaLastStatement(stmt);
            }
            if (!isaLast && NotOnSizeErrorSpecified) {
                isaLast = NotOnSizeError.IsaLastStatement(stmt);
            }
            return isaLast;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Sources", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType[] Sources {
            get {
                return this._sources;
            }
            set {
                this._sources = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Targets", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType[] Targets {
            get {
                return this._targets;
            }
            set {
                this._targets = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public StatementBlockType OnSizeError {
            get {
                return this._onSizeError;
            }
            set {
                this._onSizeError = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementBlockType NotOnSizeError {
            get {
                return this._notOnSizeError;
            }
            set {
                this._notOnSizeError = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourcesSpecified {
            get {
                return this._sourcesSpecified;
            }
            set {
                this._sourcesSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetsSpecified {
            get {
                return this._targetsSpecified;
            }
            set {
                this._targetsSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnSizeErrorSpecified {
            get {
                return this._onSizeErrorSpecified;
            }
            set {
                this._onSizeErrorSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotOnSizeErrorSpecified {
            get {
                return this._notOnSizeErrorSpecified;
            }
            set {
                this._notOnSizeErrorSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Inquire Statement (SOLBENOR-GT)")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class InquireStatementType : ModifyInquireStatementType, IImperativeStatement {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerDisplayAttribute("WithType={WithType}, WithOperand={WithOperand}")]
    [System.ComponentModel.DescriptionAttribute("WITH clause within a Procedure Division Accept, Display, Inquire or Modify Statement")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class AcceptDisplayWithClauseType : ClauseType {
        
        private OperandType _withOperand;
        
        private ConditionType _until;
        
        private AcceptDisplayWithEnumType _withType;

        private bool withTypeFieldSpecified;
        
        private AcceptDisplayUnitsEnumType _units;

        private bool unitsFieldSpecified;
        
        private ControlTypeEnumType _controlType;

        private bool controlTypeFieldSpecified;
        
        private bool _overlapped;
        
        private bool _separate;
        
        private bool _withOperandSpecified;
        
        private bool _untilSpecified;
        
        private bool _overlappedSpecified;
        
        private bool _separateSpecified;

        public AcceptDisplayWithClauseType() {
            this._overlapped = false;
            this._separate = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType WithOperand {
            get {
                return this._withOperand;
            }
            set {
                this._withOperand = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public ConditionType Until {
            get {
                return this._until;
            }
            set {
                this._until = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AcceptDisplayWithEnumType WithType {
            get {
                return this._withType;
            }
            set {
                this._withType = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithTypeSpecified {
            get {
                return this.withTypeFieldSpecified;
            }
            set {
                this.withTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AcceptDisplayUnitsEnumType Units {
            get {
                return this._units;
            }
            set {
                this._units = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitsSpecified {
            get {
                return this.unitsFieldSpecified;
            }
            set {
                this.unitsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ControlTypeEnumType ControlType {
            get {
                return this._controlType;
            }
            set {
                this._controlType = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ControlTypeSpecified {
            get {
                return this.controlTypeFieldSpecified;
            }
            set {
                this.controlTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Overlapped {
            get {
                return this._overlapped;
            }
            set {
                this._overlapped = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Separate {
            get {
                return this._separate;
            }
            set {
                this._separate = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithOperandSpecified {
            get {
                return this._withOperandSpecified;
            }
            set {
                this._withOperandSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UntilSpecified {
            get {
                return this._untilSpecified;
            }
            set {
                this._untilSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverlappedSpecified {
            get {
                return this._overlappedSpecified;
            }
            set {
                this._overlappedSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeparateSpecified {
            get {
                return this._separateSpecified;
            }
            set {
                this._separateSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class NextStatementType : StatementType, IImperativeStatement {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class NoteStatementType : StatementType, IImperativeStatement {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class OpenStatementType : StatementType {
        
        private FileOpenOperandType[] _fileOperands;
        
        private bool _fileOperandsSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("FileOperands", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FileOpenOperandType[] FileOperands {
            get {
                return this._fileOperands;
            }
            set {
                this._fileOperands = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileOperandsSpecified {
            get {
                return this._fileOperandsSpecified;
            }
            set {
                this._fileOperandsSpecified = value;
            }
        }
    }
}
