namespace QuabeVex.Modernization.IxsalioGen
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [Description("Divide Statement")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DivideStatementType : StatementType, IImperativeStatement, IConditionalStatement, ICalculationStatement
    {
        private OperandType[] _sources;
        private OperandType[] _targets;
        private StatementBlockType _onSizeError;
        private StatementBlockType _notOnSizeError;
        private bool _sourcesSpecified;
        private bool _targetsSpecified;
        private bool _onSizeErrorSpecified;
        private bool _notOnSizeErrorSpecified;

        public override void GatherStatements(IList<StatementType> stmts)
        {
            base.GatherStatements(stmts);
            if (OnSizeErrorSpecified)
                OnSizeError.GatherStatements(stmts);
            if (NotOnSizeErrorSpecified)
                NotOnSizeError.GatherStatements(stmts);
        }

        public IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt)
        {
            IEnumerable<StatementType> stmts = null;
            if (OnSizeErrorSpecified)
            {
                stmts = OnSizeError.FindStatementsAfter(currentStmt);
            }
            if (null == stmts && NotOnSizeErrorSpecified)
            {
                stmts = NotOnSizeError.FindStatementsAfter(currentStmt);
            }
            return stmts;
        }

        public IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt)
        {
            IEnumerable<StatementType> stmts = null;
            if (OnSizeErrorSpecified)
            {
                stmts = OnSizeError.FindStatementsBefore(currentStmt);
            }
            if (null == stmts && NotOnSizeErrorSpecified)
            {
                stmts = NotOnSizeError.FindStatementsBefore(currentStmt);
            }
            return stmts;
        }

        public bool IsaLastStatement(StatementType stmt)
        {
            bool success = false;
            if (OnSizeErrorSpecified)
                success = OnSizeError.IsaLastStatement(stmt);
            if (!success && NotOnSizeErrorSpecified)
                success = NotOnSizeError.IsaLastStatement(stmt);
            return success;
        }

        [XmlElementAttribute("Sources", Form = XmlSchemaForm.Unqualified, Order = 0)]
        public OperandType[] Sources
        {
            get { return _sources; }
            set { _sources = value; }
        }

        [XmlElementAttribute("Targets", Form = XmlSchemaForm.Unqualified, Order = 1)]
        public OperandType[] Targets
        {
            get { return _targets; }
            set { _targets = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 2)]
        public StatementBlockType OnSizeError
        {
            get { return _onSizeError; }
            set { _onSizeError = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 3)]
        public StatementBlockType NotOnSizeError
        {
            get { return _notOnSizeError; }
            set { _notOnSizeError = value; }
        }

        [XmlIgnoreAttribute()]
        public bool SourcesSpecified
        {
            get { return _sourcesSpecified; }
            set { _sourcesSpecified = value; }
        }

        [XmlIgnoreAttribute()]
        public bool TargetsSpecified
        {
            get { return _targetsSpecified; }
            set { _targetsSpecified = value; }
        }

        [XmlIgnoreAttribute()]
        public bool OnSizeErrorSpecified
        {
            get { return _onSizeErrorSpecified; }
            set { _onSizeErrorSpecified = value; }
        }

        [XmlIgnoreAttribute()]
        public bool NotOnSizeErrorSpecified
        {
            get { return _notOnSizeErrorSpecified; }
            set { _notOnSizeErrorSpecified = value; }
        }
    }
}
