using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeVex.Modernization.KenlyGen {
	[System.SerializableAttribute()]
	[System.ComponentModel.DescriptionAttribute("Procedure Division Section")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
	public class SectionType : ProcedureType {
		private UseStatementType _declarative;

		private ParagraphType[] _paragraphs;

		private bool _declarativeSpecified;

		private bool _paragraphsSpecified;

		public override void GatherStatements(IList<StatementType> stmts) {
			if (ParagraphsSpecified) {
				foreach (var pgrph in Paragraphs) {
					pgrph.GatherStatements(stmts);
				}
			}
		}

		internal void MapProcedureNames(IDictionary<string, ProcedureType> map) {
			if (NameSpecified && Name != "#IMPLIED#") {
				if (map.ContainsKey(Name)) {
					Common.OutputPane.Write(string.Format("Warning: SECTION {0} has multiple declarations." + Environment.NewLine, Name));
					Common.OutputPane.Write(string.Format("         See listing lines {0} and {1}." + Environment.NewLine, map[Name].Line, Line));
				} else {
					try {
						map.Add(Name, this);
					} catch (Exception) { }
				}
			}

			if (ParagraphsSpecified) {
				foreach (var pgrph in Paragraphs) {
					if (pgrph.NameSpecified && pgrph.Name != "#IMPLIED#") {
						pgrph.MapProcedureNames(map);
					}
				}
			}
		}

		protected override void InitializePerformedProcedures() {
			base.InitializePerformedProcedures();
			if (this.ParagraphsSpecified) {
				foreach (var subclause in this.Paragraphs) {
					this.PerformedProcedures.Add(subclause);
				}
			}
		}

		public ParagraphType FirstNonEmptyOrSQLPreProcParagraph() {
			ParagraphType result = null;
			if (this.ParagraphsSpecified) {
				result = this.Paragraphs.FirstOrDefault(x => x.SentencesSpecified && x.Sentences.Any());
			}
			if (result != null && result.Name == "#IMPLIED#") {
				var parentAsSect = result.Parent as SectionType;
				if (parentAsSect != null && parentAsSect.Name.StartsWith("MFECM-", StringComparison.InvariantCultureIgnoreCase)) {
					result = MyKenlyGen().FindNextConstructAfter<ParagraphType>(result);
				}
			}
			return result;
		}

		public ParagraphType LastParagraph() {
			return LastParagraph(x => true);
		}

		public ParagraphType LastParagraph(Func<ParagraphType, bool> predicate) {
			ParagraphType lastParagraph = null;
			if (this.ParagraphsSpecified) {
				lastParagraph = this.Paragraphs.LastOrDefault(predicate);
			}
			return lastParagraph;
		}

		public override CodePoint MinimumEndPoint(CobolComponent cblComp) {
			if (!EndLineSpecified || EndLine < Line) {
				if (this.ParagraphsSpecified && this.Paragraphs.Any()) {
					return this.Paragraphs.Last().MinimumEndPoint(cblComp);
				}
			}
			return base.MinimumEndPoint(cblComp);
		}

		public override CodePoint MaximumEndPoint(CobolComponent cblComp) {
			if (!EndLineSpecified || EndLine < Line) {
				if (this.ParagraphsSpecified && this.Paragraphs.Any()) {
					return this.Paragraphs.Last().MaximumEndPoint(cblComp);
				}
			}
			return base.MaximumEndPoint(cblComp);
		}

		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public UseStatementType Declarative {
			get {
				return this._declarative;
			}
			set {
				this._declarative = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("Paragraphs", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		public ParagraphType[] Paragraphs {
			get {
				return this._paragraphs;
			}
			set {
				this._paragraphs = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DeclarativeSpecified {
			get {
				return this._declarativeSpecified;
			}
			set {
				this._declarativeSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ParagraphsSpecified {
			get {
				return this._paragraphsSpecified;
			}
			set {
				this._paragraphsSpecified = value;
			}
		}
	}
}
