namespace QuabeVex.Modernization.IxsalioGen
{
    using System.Collections.Generic;
    using System.Xml.Serialization;


    [System.ComponentModel.Description("Try/Catch block")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class TryStatementType : StatementType, IConditionalStatement {
        
        private StatementBlockType _tryBlock;
        
        private CatchBlockType[] _catches;
        
        private StatementBlockType _finallyBlock;
        
        public override void GatherStatements(IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (this.TryBlockSpecified) {
                this.TryBlock.GatherStatements(stmts);
            }
            if (this.CatchesSpecified) {
                foreach (CatchBlockType catchBlock in this.Catches) {
                    catchBlock.GatherStatements(stmts);
                }
            }
            if (this.FinallyBlockSpecified) {
                this.FinallyBlock.GatherStatements(stmts);
            }
        }
        
        public IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            if (this.TryBlockSpecified) {
                IEnumerable<StatementType> found = this.TryBlock.FindStatementsAfter(currentStmt);
                if (found != null) {
                    return found;
                }
            }
            return this.FinallyBlockSpecified ? this.FinallyBlock.FindStatementsAfter(currentStmt) : null;
        }
        
        public IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            if (this.TryBlockSpecified) {
                IEnumerable<StatementType> found = this.TryBlock.FindStatementsBefore(currentStmt);
                if (found != null) {
                    return found;
                }
            }
            return this.FinallyBlockSpecified ? this.FinallyBlock.FindStatementsBefore(currentStmt) : null;
        }
        
        public bool IsaLastStatement(StatementType stmt) {
            return (this.TryBlockSpecified && this.TryBlock.IsaLastStatement(stmt))
                || (this.FinallyBlockSpecified && this.FinallyBlock.IsaLastStatement(stmt));
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public StatementBlockType TryBlock {
            get {
                return this._tryBlock;
            }
            set {
                this._tryBlock = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Catches", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public CatchBlockType[] Catches {
            get {
                return this._catches;
            }
            set {
                this._catches = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public StatementBlockType FinallyBlock {
            get {
                return this._finallyBlock;
            }
            set {
                this._finallyBlock = value;
            }
        }
        
        [XmlIgnore]
        public bool TryBlockSpecified { get; set; }
        
        [XmlIgnore]
        public bool CatchesSpecified { get; set; }
        
        [XmlIgnore]
        public bool FinallyBlockSpecified { get; set; }
    }
}
