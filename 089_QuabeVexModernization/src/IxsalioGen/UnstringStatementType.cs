namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Unstring Statement")]
    public class UnstringStatementType : StatementType, IImperativeStatement, IConditionalStatement {
        
        private OperandType _source;
        
        private OperandType[] _items;
        
        private ItemsChoiceType4[] _itemsElementName;
        
        private OperandType[] _items1;
        
        private Items1ChoiceType[] _items1ElementName;
        
        private OperandType _pointer;
        
        private OperandType _tallying;
        
        private StatementBlockType _onOverflow;
        
        private StatementBlockType _notOnOverflow;
        
        private bool _sourceSpecified;
        
        private bool _itemsSpecified;

        private bool _itemsElementNameSpecified;
        
        private bool _items1Specified;
        
        private bool _items1ElementNameSpecified;
        
        private bool _pointerSpecified;
        
        private bool _tallyingSpecified;
        
        private bool _onOverflowSpecified;
        
        private bool _notOnOverflowSpecified;

        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts)
        {
            base.GatherStatements(stmts);
            if (OnOverflowSpecified)
            {
                OnOverflow.GatherStatements(stmts);
            }
            if (NotOnOverflowSpecified)
            {
                NotOnOverflow.GatherStatements(stmts);
            }
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (OnOverflowSpecified)
            {
                stmts = OnOverflow.FindStatementsAfter(currentStmt);
            }
            if (stmts == null && NotOnOverflowSpecified)
            {
                stmts = NotOnOverflow.FindStatementsAfter(currentStmt);
            }
            return stmts;
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (OnOverflowSpecified)
            {
                stmts = OnOverflow.FindStatementsBefore(currentStmt);
            }
            if (stmts == null && NotOnOverflowSpecified)
            {
                stmts = NotOnOverflow.FindStatementsBefore(currentStmt);
            }
            return stmts;
        }

        public bool IsaLastStatement(StatementType stmt)
        {
            bool isaLast = false;
            if (OnOverflowSpecified)
            {
                isaLast = OnOverflow.IsaLastStatement(stmt);
            }
            if (!isaLast && NotOnOverflowSpecified)
            {
                isaLast = NotOnOverflow.IsaLastStatement(stmt);
            }
            return isaLast;
        }
		
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Source {
            get {
                return _source;
            }
            set {
                _source = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DelimitedBy", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("DelimitedByAll", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public OperandType[] Items {
            get {
                return _items;
            }
            set {
                _items = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=2)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType4[] ItemsElementName {
            get {
                return _itemsElementName;
            }
            set {
                _itemsElementName = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Count", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("Delimiter", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("Targets", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Items1ElementName")]
        public OperandType[] Items1 {
            get {
                return _items1;
            }
            set {
                _items1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Items1ElementName", Order=4)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Items1ChoiceType[] Items1ElementName {
            get {
                return _items1ElementName;
            }
            set {
                _items1ElementName = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public OperandType Pointer {
            get {
                return _pointer;
            }
            set {
                _pointer = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public OperandType Tallying {
            get {
                return _tallying;
            }
            set {
                _tallying = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public StatementBlockType OnOverflow {
            get {
                return _onOverflow;
            }
            set {
                _onOverflow = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public StatementBlockType NotOnOverflow {
            get {
                return _notOnOverflow;
            }
            set {
                _notOnOverflow = value;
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
        public bool ItemsSpecified {
            get {
                return _itemsSpecified;
            }
            set {
                _itemsSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemsElementNameSpecified {
            get {
                return _itemsElementNameSpecified;
            }
            set {
                _itemsElementNameSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Items1Specified {
            get {
                return _items1Specified;
            }
            set {
                _items1Specified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Items1ElementNameSpecified {
            get {
                return _items1ElementNameSpecified;
            }
            set {
                _items1ElementNameSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PointerSpecified {
            get {
                return _pointerSpecified;
            }
            set {
                _pointerSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TallyingSpecified {
            get {
                return _tallyingSpecified;
            }
            set {
                _tallyingSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnOverflowSpecified {
            get {
                return _onOverflowSpecified;
            }
            set {
                _onOverflowSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotOnOverflowSpecified {
            get {
                return _notOnOverflowSpecified;
            }
            set {
                _notOnOverflowSpecified = value;
            }
        }
    }
}
