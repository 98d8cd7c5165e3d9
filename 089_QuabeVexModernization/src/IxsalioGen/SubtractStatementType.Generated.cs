namespace QuabeVex.Modernization.IxsalioGen
{
    using System.Collections.Generic;
    using System.Xml.Serialization;


    [System.ComponentModel.Description("Subtract Statement")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class SubtractStatementType : StatementType, IImperativeStatement, IConditionalStatement, ICalculationStatement {
        
        private OperandType[] _sources;
        
        private OperandType[] _targets;
        
        private StatementBlockType _onSizeError;
        
        private StatementBlockType _notOnSizeError;
        
        private bool _corresponding;
        
        public SubtractStatementType() {
            this._corresponding = false;
        }
        
        public override void GatherStatements(IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (this.OnSizeErrorSpecified) {
                this.OnSizeError.GatherStatements(stmts);
            }
            if (this.NotOnSizeErrorSpecified) {
                this.NotOnSizeError.GatherStatements(stmts);
            }
        }
        
        public IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            if (this.OnSizeErrorSpecified) {
                IEnumerable<StatementType> found = this.OnSizeError.FindStatementsAfter(currentStmt);
                if (found != null) {
                    return found;
                }
            }
            return this.NotOnSizeErrorSpecified ? this.NotOnSizeError.FindStatementsAfter(currentStmt) : null;
        }
        
        public IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            if (this.OnSizeErrorSpecified) {
                IEnumerable<StatementType> found = this.OnSizeError.FindStatementsBefore(currentStmt);
                if (found != null) {
                    return found;
                }
            }
            return this.NotOnSizeErrorSpecified ? this.NotOnSizeError.FindStatementsBefore(currentStmt) : null;
        }
        
        public bool IsaLastStatement(StatementType stmt) {
            return (this.OnSizeErrorSpecified && this.OnSizeError.IsaLastStatement(stmt))
                || (this.NotOnSizeErrorSpecified && this.NotOnSizeError.IsaLastStatement(stmt));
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
        
        [XmlIgnore]
        public bool SourcesSpecified { get; set; }
        
        [XmlIgnore]
        public bool TargetsSpecified { get; set; }
        
        [XmlIgnore]
        public bool OnSizeErrorSpecified { get; set; }
        
        [XmlIgnore]
        public bool NotOnSizeErrorSpecified { get; set; }
        
        [XmlIgnore]
        public bool CorrespondingSpecified { get; set; }
    }
}
