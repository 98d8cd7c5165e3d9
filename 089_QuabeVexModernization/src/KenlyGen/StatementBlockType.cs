using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeVex.Modernization.KenlyGen {
	[System.SerializableAttribute()]
	[System.ComponentModel.DescriptionAttribute("Procedure Division Statement block")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SentenceType))]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
	public class StatementBlockType : CobolObjectType {
		private StatementType[] _statements;

		private bool _statementsSpecified;

		public void GatherStatements(IList<StatementType> stmts) {
			if (StatementsSpecified) {
				foreach (var stmt in Statements) {
					stmt.GatherStatements(stmts);
				}
			}
		}

		public IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
			IEnumerable<StatementType> value = null;
			if (this.Statements.Contains(currentStmt)) {
				var index = Array.IndexOf(this.Statements, currentStmt);
				if (-1 < index && index < this.Statements.Length - 1) {
					value = this.Statements.Skip(index + 1);
				}
			}
			return value;
		}

		public IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
			IEnumerable<StatementType> value = null;
			if (this.Statements.Contains(currentStmt)) {
				var index = Array.IndexOf(this.Statements, currentStmt);
				if (0 < index) {
					value = this.Statements.Take(index).Reverse();
				}
			}
			return value;
		}

		public bool IsaLastStatement(StatementType stmt) {
			return StatementsSpecified && Statements.Any() && stmt == Statements.Last();
		}

		[System.Xml.Serialization.XmlElementAttribute("Statements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public StatementType[] Statements {
			get {
				return this._statements;
			}
			set {
				this._statements = value;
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
}
