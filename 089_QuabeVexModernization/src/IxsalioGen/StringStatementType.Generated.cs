namespace QuabeVex.Modernization.IxsalioGen
{
    using System.Collections.Generic;
    using System.Xml.Serialization;


    [System.ComponentModel.Description("String Statement")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class StringStatementType : StatementType, IImperativeStatement, IConditionalStatement {
        
        private StringStatementClauseType[] _operands;
        
        private OperandType _target;
        
        private OperandType _pointer;
        
        private StatementBlockType _onOverflow;
        
        private StatementBlockType _notOnOverflow;
        
        public override void GatherStatements(IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (this.OnOverflowSpecified) {
                this.OnOverflow.GatherStatements(stmts);
            }
            if (this.NotOnOverflowSpecified) {
                this.NotOnOverflow.GatherStatements(stmts);
            }
        }
        
        public IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            if (this.OnOverflowSpecified) {
                IEnumerable<StatementType> found = this.OnOverflow.FindStatementsAfter(currentStmt);
                if (found != null) {
                    return found;
                }
            }
            return this.NotOnOverflowSpecified ? this.NotOnOverflow.FindStatementsAfter(currentStmt) : null;
        }
        
        public IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            if (this.OnOverflowSpecified) {
                IEnumerable<StatementType> found = this.OnOverflow.FindStatementsBefore(currentStmt);
                if (found != null) {
                    return found;
                }
            }
            return this.NotOnOverflowSpecified ? this.NotOnOverflow.FindStatementsBefore(currentStmt) : null;
        }
        
        public bool IsaLastStatement(StatementType stmt) {
            return (this.OnOverflowSpecified && this.OnOverflow.IsaLastStatement(stmt))
                || (this.NotOnOverflowSpecified && this.NotOnOverflow.IsaLastStatement(stmt));
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Operands", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public StringStatementClauseType[] Operands {
            get {
                return this._operands;
            }
            set {
                this._operands = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Target {
            get {
                return this._target;
            }
            set {
                this._target = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType Pointer {
            get {
                return this._pointer;
            }
            set {
                this._pointer = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementBlockType OnOverflow {
            get {
                return this._onOverflow;
            }
            set {
                this._onOverflow = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public StatementBlockType NotOnOverflow {
            get {
                return this._notOnOverflow;
            }
            set {
                this._notOnOverflow = value;
            }
        }

        [XmlIgnore]
        public bool OperandsSpecified { get; set; }
        
        [XmlIgnore]
        public bool TargetSpecified { get; set; }
        
        [XmlIgnore]
        public bool PointerSpecified { get; set; }
        
        [XmlIgnore]
        public bool OnOverflowSpecified { get; set; }
        
        [XmlIgnore]
        public bool NotOnOverflowSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class StringStatementClauseType : ClauseType {
        
        private OperandType _operand;
        
        private OperandType _delimiter;
        
        private bool _sizeDelimiter;
        
        public StringStatementClauseType() {
            this._sizeDelimiter = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Operand {
            get {
                return this._operand;
            }
            set {
                this._operand = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Delimiter {
            get {
                return this._delimiter;
            }
            set {
                this._delimiter = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SizeDelimiter {
            get {
                return this._sizeDelimiter;
            }
            set {
                this._sizeDelimiter = value;
            }
        }
        
        [XmlIgnore]
        public bool OperandSpecified { get; set; }
        
        [XmlIgnore]
        public bool DelimiterSpecified { get; set; }
        
        [XmlIgnore]
        public bool SizeDelimiterSpecified { get; set; }
    }
}
