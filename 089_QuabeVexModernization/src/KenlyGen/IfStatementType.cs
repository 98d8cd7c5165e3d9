using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using QuabeVex.Modernization.KenlyGen;

namespace QuabeVex.Modernization.KenlyGen {
    
    
    /// <summary>
    ///Natural Type for if statements </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [DescriptionAttribute("If Statement")]
    public class IfStatementType : StatementType, IConditionalStatement {
        
        private ConditionType _condition;
        
        private StatementBlockType _then;
        
        private StatementBlockType _else;
        
        private bool _conditionSpecified;
        
        private bool _thenSpecified;

        private bool _elseSpecified;
        
        public override void GatherStatements(IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (ThenSpecified) {
                Then.GatherStatements(stmts);
            }
            if (ElseSpecified) {
                Else.GatherStatements(stmts);
            }
        }

        public IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt)
        {
            IEnumerable<StatementType> result = null;
            if (ThenSpecified)
            {
                result = Then.FindStatementsAfter(currentStmt);
            }
            if (result == null && ElseSpecified)
            {
                result = Else.FindStatementsAfter(currentStmt);
            }
            return result;
        }

        public IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt)
        {
            IEnumerable<StatementType> result = null;
            if (ThenSpecified)
            {
                result = Then.FindStatementsBefore(currentStmt);
            }
            if (result == null && ElseSpecified)
            {
                result = Else.FindStatementsBefore(currentStmt);
            }
            return result;
        }

        public bool IsaLastStatement(StatementType stmt)
        {
            bool result = false;
            if (ThenSpecified)
            {
                result = Then.IsaLastStatement(stmt);
            }
            if (result == false && ElseSpecified)
            {
                result = Else.IsaLastStatement(stmt);
            }
            return result;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ConditionType Condition {
            get {
                return this._condition;
            }
            set {
                this._condition = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public StatementBlockType Then {
            get {
                return this._then;
            }
            set {
                this._then = value;
            }
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public StatementBlockType Else {
            get {
                return this._else;
            }
            set {
                this._else = value;
            }
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConditionSpecified {
            get {
                return this._conditionSpecified;
            }
            set {
                this._conditionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThenSpecified {
            get {
                return this._thenSpecified;
            }
            set {
                this._thenSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ElseSpecified {
            get {
                return this._elseSpecified;
            }
            set {
                this._elseSpecified = value;
            }
        }

    }
}
