using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeVex.Modernization.KenlyGen {
	[System.SerializableAttribute()]
	[System.ComponentModel.DescriptionAttribute("Procedure Division Paragraph")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
	public class ParagraphType : ProcedureType, IConditionalStatement {
		private string _fullName;

		private SentenceType[] _sentences;

		private bool _sentencesSpecified;

		public StatementType FindNextConstructAfter(CobolComponent cblComp, CobolObjectType construct) {
			return cblComp.FindNextConstructAfter<StatementType>(construct);
		}

		public override void GatherStatements(IList<StatementType> stmts) {
			if (this.SentencesSpecified) {
				foreach (var sntc in this.Sentences) {
					sntc.GatherStatements(stmts);
				}
			}
		}

		public IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
			IEnumerable<StatementType> value = null;
			var sentence = this.Sentences.FirstOrDefault(s => s.Statements.Contains(currentStmt));
			if (sentence != null) {
				var rest = sentence.FindStatementsAfter(currentStmt);
				var index = Array.IndexOf(this.Sentences, sentence);
				if (rest == null) {
					value = this.Sentences.Skip(index+1).SelectMany(s => s.Statements);
				} else {
					value = rest.Concat(this.Sentences.Skip(index + 1).SelectMany(s => s.Statements));
				}
			}
			return value;
		}

		public IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
			IEnumerable<StatementType> value = null;
			var sentence = this.Sentences.FirstOrDefault(s => s.Statements.Contains(currentStmt));
			if (sentence != null) {
				var rest = sentence.FindStatementsBefore(currentStmt);
				var index = Array.IndexOf(this.Sentences, sentence);
				if (index > 0) {
					var prevSentences = this.Sentences.Take(index).ToList();
					if(prevSentences.Any(s=>s.Statements.Any())) {
						var prevStmts = prevSentences.SelectMany(s => s.Statements);
						if (rest != null) {
							value = prevStmts.Concat(rest);
						} else {
							value = prevStmts;
						}
					} else {
						value = rest;
					}
				} else {
					value = rest;
				}
			}
			return value;
		}

		[System.Xml.Serialization.XmlIgnore]
		public override string FullName {
			get {
				return this._fullName;
			}
		}

		internal void MapProcedureNames(IDictionary<string, ProcedureType> map) {
			if (map.ContainsKey(Name)) {
				this._fullName = Name + " OF " + ((ProcedureType)Parent).FullName;
				ProcedureType previous = map[Name];
				if (previous != null && previous != this && previous is ParagraphType) {
					((ParagraphType)previous).MapProcedureNames(map);
					map.Remove(Name);
					map.Add(Name, null);
				}

				if (!map.ContainsKey(this._fullName)) {
					map.Add(this._fullName, this);
				}
			} else {
				this._fullName = Name;
				map.Add(this._fullName, this);
			}

		}

		protected override void InitializePerformedProcedures() {
			base.InitializePerformedProcedures();
			foreach (var performStmt in EveryStatements.OfType<PerformStatementType>()) {
				PerformedProcedures.UnionWith(performStmt.PerformedProcedures);
			}
		}

		public bool IsaLastStatement(StatementType stmt) {
			return stmt == LastStatement();
		}

		public StatementType LastStatement() {
			return LastStatement(x => true);
		}

		public StatementType LastStatement(Func<StatementType, bool> predicate) {
			StatementType lastStatement = null;
			if (SentencesSpecified) {
				var lastSentence = Sentences.LastOrDefault();
				if (lastSentence != null) {
					lastStatement = lastSentence.Statements.LastOrDefault(predicate);
				}
			}
			return lastStatement;
		}

		public override CodePoint MinimumEndPoint(CobolComponent cblComp) {
			if (!EndLineSpecified || EndLine < Line) {
				if (this.SentencesSpecified && this.Sentences.Any()) {
					return this.Sentences.Last().MinimumEndPoint(cblComp);
				}
			}
			return base.MinimumEndPoint(cblComp);
		}

		public override CodePoint MaximumEndPoint(CobolComponent cblComp) {
			if (!EndLineSpecified || EndLine < Line) {
				if (this.SentencesSpecified && this.Sentences.Any()) {
					return this.Sentences.Last().MaximumEndPoint(cblComp);
				}
			}
			return base.MaximumEndPoint(cblComp);
		}

		[System.Xml.Serialization.XmlElementAttribute("Sentences", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public SentenceType[] Sentences {
			get {
				return this._sentences;
			}
			set {
				this._sentences = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SentencesSpecified {
			get {
				return this._sentencesSpecified;
			}
			set {
				this._sentencesSpecified = value;
			}
		}
	}
}
