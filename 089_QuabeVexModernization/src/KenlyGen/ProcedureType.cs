using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeVex.Modernization.KenlyGen {
	[System.SerializableAttribute()]
	[System.ComponentModel.DescriptionAttribute("Procedure Division Section or Paragraph")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SectionType))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ParagraphType))]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
	public class ProcedureType : NamedLabelType {
		[System.Xml.Serialization.XmlIgnore]
		internal List<ProcedureReferenceType> References;
		private IList<StatementType> _everyStatements;

		internal override void Initialize(ASTMObjectType parent, CobolComponent kenlyGen, CobolStructType containingStruct) {
			base.Initialize(parent, kenlyGen, containingStruct);
			if (!Name.Equals("#IMPLIED#")) {
				if (CID == null) {
					Common.OutputPane.Write(string.Format("ERROR: ProcedureDictionary Add: procedure {0} has no ID." + Environment.NewLine, Name));
				} else {
					try {
						CobolProcedureType procDivKenlyGen = (CobolProcedureType)containingStruct;
						if (!procDivKenlyGen.ProcedureDictionary.ContainsKey(CID)) {
							procDivKenlyGen.ProcedureDictionary.Add(CID, this);
							if (procDivKenlyGen.UndefinedProcedureReferences.ContainsKey(CID)) {
								References = (from x in procDivKenlyGen.UndefinedProcedureReferences[CID] select x).ToList();
								procDivKenlyGen.UndefinedProcedureReferences.Remove(CID);
							} else {
								References = new List<ProcedureReferenceType>();
							}
						} else {
							Common.OutputPane.Write(string.Format("ERROR: ProcedureDictionary Add: ID {0}: procedure {1} is already in dictionary." + Environment.NewLine, CID, Name));
						}
					} catch (Exception ex) {
						Common.OutputPane.Write(string.Format("ERROR: ProcedureDictionary Add: ID {0} : " + ex.Message + Environment.NewLine, CID));
					}
				}
			}
		}

		internal override void FixBadLineNumbers(ASTMObjectType parent, CobolComponent goodKenlyGen) {
			SetParent(parent);
			if (Name.Equals("#IMPLIED#") && ColumnSpecified && Column == 0 && LineSpecified && parent is CobolObjectType) {
				CobolObjectType parentAsCobolStruct = (CobolObjectType)parent;
				if (parentAsCobolStruct.LineSpecified && parentAsCobolStruct.ColumnSpecified) {
					Line = parentAsCobolStruct.Line;
					Column = parentAsCobolStruct.Column;
				}
			}
			base.FixBadLineNumbers(parent, goodKenlyGen);
		}

		[System.Xml.Serialization.XmlIgnore]
		public IList<StatementType> EveryStatements {
			get {
				if (this._everyStatements == null) {
					this._everyStatements = new List<StatementType>();
					this.GatherStatements(this._everyStatements);
				}
				return this._everyStatements;
			}
		}

		public virtual void GatherStatements(IList<StatementType> stmts) { }

		private ISet<ProcedureType> _performedProcedures = null;
		[System.Xml.Serialization.XmlIgnore]
		public ISet<ProcedureType> PerformedProcedures {
			get {
				if (this._performedProcedures == null) {
					InitializePerformedProcedures();
				}
				return this._performedProcedures;
			}
			protected set {
				this._performedProcedures = value;
			}
		}

		protected virtual void InitializePerformedProcedures() {
			this._performedProcedures = new HashSet<ProcedureType>();
		}

		[System.Xml.Serialization.XmlIgnore]
		public ISet<ProcedureType> PerformedProcedureStar { get; protected set; }

		internal void InitializePerformedProcedureStar(Stack<ProcedureType> performStack) {
			if (PerformedProcedureStar == null) {
				PerformedProcedureStar = new HashSet<ProcedureType>();
			}
			if (performStack.Contains(this)) {
				var looperProcedures = performStack.TakeWhile(x => x != this).Concat(new[] { this }).ToList();
				foreach (var looperProcedure in looperProcedures) {
					looperProcedure.PerformedProcedureStar.UnionWith(looperProcedures);
				}
				return;
			}
			foreach (var procedure in performStack) {
				procedure.PerformedProcedureStar.Add(this);
			}
			performStack.Push(this);
			if (this.PerformedProcedures != null & this.PerformedProcedures.Count > 0) {
				foreach (var procedure in this.PerformedProcedures) {
					if (procedure != null) {
						procedure.InitializePerformedProcedureStar(performStack);
					}
				}
			}
			performStack.Pop();
		}

		public bool PerformReaches(ProcedureType procedure) {
			return PerformedProcedureStar != null && PerformedProcedureStar.Contains(procedure);
		}


		private string _cID;

		private bool _cIDSpecified;

		[System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
		public string CID {
			get {
				return this._cID;
			}
			set {
				this._cID = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CIDSpecified {
			get {
				return this._cIDSpecified;
			}
			set {
				this._cIDSpecified = value;
			}
		}
	}
}
