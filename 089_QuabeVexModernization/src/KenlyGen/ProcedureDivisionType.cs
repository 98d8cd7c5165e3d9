using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeVex.Modernization.KenlyGen {
	[System.SerializableAttribute()]
	[System.ComponentModel.DescriptionAttribute("Procedure Division")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
	public class ProcedureDivisionType : DivisionType {
		private IList<StatementType> _everyStatements;

		private FunctionParameterType[] _parameters;

		private OperandType _returning;

		private SectionType[] _sections;

		private bool _inlineSignature;

		private bool _parametersSpecified;

		private bool _returningSpecified;

		private bool _sectionsSpecified;

		private bool _inlineSignatureSpecified;

		public ProcedureDivisionType() {
			this._inlineSignature = false;
		}

		[System.Xml.Serialization.XmlIgnore]
		public IList<StatementType> EveryStatements {
			get {
				if (this._everyStatements == null) {
					this._everyStatements = new List<StatementType>();
					if (this.SectionsSpecified) {
						foreach (var sect in this.Sections) {
							sect.GatherStatements(this._everyStatements);
						}
					}
				}
				return this._everyStatements;
			}
		}

		internal override void Initialize(ASTMObjectType parent, CobolComponent kenlyGen, CobolStructType containingStruct) {
			base.Initialize(parent, kenlyGen, containingStruct);
			IDictionary<string, ProcedureType> map = new Dictionary<string, ProcedureType>(StringComparer.InvariantCultureIgnoreCase);
			if (this.SectionsSpecified) {
				foreach (var section in this.Sections) {
					section.MapProcedureNames(map);
				}
			}
			foreach (var performStmt in this.EveryStatements.OfType<PerformStatementType>()) {
				performStmt.InitializePerformedProcedures(kenlyGen);
			}
			this.InitializePerformedProcedureStar();
		}

		internal void InitializePerformedProcedureStar() {
			if (this.SectionsSpecified && this.Sections.Length > 0) {
				this.Sections[0].InitializePerformedProcedureStar(new Stack<ProcedureType>());
			}
		}

		public bool HasGoTos() {
			return this.EveryStatements.Any(x => x is GoStatementType);
		}

		public IEnumerable<DisplayStatementType> DynamicControlCreators() {
			return this.EveryStatements.OfType<DisplayStatementType>().Where(x => x.Upon == DisplayUponEnumType.Control);
		}

		public SectionType FirstNonDeclarativeSection() {
			SectionType result = null;
			if (this.SectionsSpecified) {
				result = this.Sections.FirstOrDefault(x => (!x.DeclarativeSpecified || x.Declarative == null) && x.FirstNonEmptyOrSQLPreProcParagraph() != null && x.Line > Line);
			}
			return result;
		}

		public override CodePoint MinimumEndPoint(CobolComponent cblComp) {
			if (!EndLineSpecified || EndLine < Line) {
				if (this.SectionsSpecified && this.Sections.Any()) {
					return LastSection().MinimumEndPoint(cblComp);
				}
			}
			return base.MinimumEndPoint(cblComp);
		}

		public override CodePoint MaximumEndPoint(CobolComponent cblComp) {
			if (!EndLineSpecified || EndLine < Line) {
				if (this.SectionsSpecified && this.Sections.Any()) {
					return LastSection().MaximumEndPoint(cblComp);
				}
			}
			return base.MaximumEndPoint(cblComp);
		}

		public SectionType LastSection() {
			return LastSection(x => true);
		}

		public SectionType LastSection(Func<SectionType, bool> predicate) {
			SectionType lastSection = null;
			if (this.SectionsSpecified) {
				lastSection = this.Sections.LastOrDefault(predicate);
			}
			return lastSection;
		}

		[System.Xml.Serialization.XmlElementAttribute("Parameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public FunctionParameterType[] Parameters {
			get {
				return this._parameters;
			}
			set {
				this._parameters = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		public OperandType Returning {
			get {
				return this._returning;
			}
			set {
				this._returning = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("Sections", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
		public SectionType[] Sections {
			get {
				return this._sections;
			}
			set {
				this._sections = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool InlineSignature {
			get {
				return this._inlineSignature;
			}
			set {
				this._inlineSignature = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ParametersSpecified {
			get {
				return this._parametersSpecified;
			}
			set {
				this._parametersSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ReturningSpecified {
			get {
				return this._returningSpecified;
			}
			set {
				this._returningSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SectionsSpecified {
			get {
				return this._sectionsSpecified;
			}
			set {
				this._sectionsSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool InlineSignatureSpecified {
			get {
				return this._inlineSignatureSpecified;
			}
			set {
				this._inlineSignatureSpecified = value;
			}
		}
	}
}
