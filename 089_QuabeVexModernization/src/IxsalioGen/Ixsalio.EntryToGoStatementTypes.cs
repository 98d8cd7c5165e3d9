namespace QuabeVex.Modernization.IxsalioGen 
{
	using System.Xml.Serialization;
	using System;
	using System.Xml.Schema;
	using System.ComponentModel;
	using System.Diagnostics;
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	public class EntryStatementType : StatementType, IImperativeStatement {
		private OperandType _returning;
		private OperandType _name;
		private FunctionParameterType[] _parameters;
		private string _callConvention;
		private DelimitEnumType _delimited;
		private bool delimitedFieldSpecified;
		private bool _returningSpecified;
		private bool _nameSpecified;
		private bool _parametersSpecified;
		private bool _callConventionSpecified;
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public OperandType Returning {
			get {
				return this._returning;
			}
			set {
				this._returning = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		public OperandType Name {
			get {
				return this._name;
			}
			set {
				this._name = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("Parameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
		public FunctionParameterType[] Parameters {
			get {
				return this._parameters;
			}
			set {
				this._parameters = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
		public string CallConvention {
			get {
				return this._callConvention;
			}
			set {
				this._callConvention = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public DelimitEnumType Delimited {
			get {
				return this._delimited;
			}
			set {
				this._delimited = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DelimitedSpecified {
			get {
				return this.delimitedFieldSpecified;
			}
			set {
				this.delimitedFieldSpecified = value;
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
		public bool NameSpecified {
			get {
				return this._nameSpecified;
			}
			set {
				this._nameSpecified = value;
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
		public bool CallConventionSpecified {
			get {
				return this._callConventionSpecified;
			}
			set {
				this._callConventionSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	[System.ComponentModel.DescriptionAttribute("Evaluate Statement")]
	public class EvaluateStatementType : StatementType {
		
		private EvaluateSubjectsType _subjects;
		
		private EvaluateWhenGroupType[] _whens;
		
		private EvaluateWhenBranchType[] _when;
		
		private EvaluateWhenOtherType _whenOther;
		
		private bool _subjectsSpecified;
		
		private bool _whensSpecified;
		
		private bool _whenSpecified;
		
		private bool _whenOtherSpecified;
		
		public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts) {
		    base.GatherStatements(stmts);
            if (this.WhensSpecified) {
                foreach (EvaluateWhenGroupType when in Whens) {
                    when.GatherStatements(stmts);
                }
            }
            if(this._whenOtherSpecified) {
                this.WhenOther.GatherStatements(stmts);
            }
		}

        public bool IsaLastStatement(StatementType stmt) {
            bool lastStmt = false;
            if (this.WhensSpecified) {
                foreach (EvaluateWhenGroupType when in Whens) {
                    if(when.IsaLastStatement(stmt)) {
                        lastStmt = true;
                        break;
                    }
                }
            }
            
            if(!lastStmt && this.WhenOtherSpecified && this.WhenOther.IsaLastStatement(stmt)) {
                lastStmt = true;
            }

            return lastStmt;
        }

		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public EvaluateSubjectsType Subjects {
			get {
				return this._subjects;
			}
			set {
				this._subjects = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("Whens", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		public EvaluateWhenGroupType[] Whens {
			get {
				return this._whens;
			}
			set {
				this._whens = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("When", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
		public EvaluateWhenBranchType[] When {
			get {
				return this._when;
			}
			set {
				this._when = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
		public EvaluateWhenOtherType WhenOther {
			get {
				return this._whenOther;
			}
			set {
				this._whenOther = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SubjectsSpecified {
			get {
				return this._subjectsSpecified;
			}
			set {
				this._subjectsSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool WhensSpecified {
			get {
				return this._whensSpecified;
			}
			set {
				this._whensSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool WhenSpecified {
			get {
				return this._whenSpecified;
			}
			set {
				this._whenSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool WhenOtherSpecified {
			get {
				return this._whenOtherSpecified;
			}
			set {
				this._whenOtherSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	public class EvaluateSubjectsType : CobolObjectType {
		
		private OperandType[] _subjects;
		
		private bool _subjectsSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("Subjects", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public OperandType[] Subjects {
			get {
				return this._subjects;
			}
			set {
				this._subjects = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SubjectsSpecified {
			get {
				return this._subjectsSpecified;
			}
			set {
				this._subjectsSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	[System.ComponentModel.DescriptionAttribute("Representation of an Evaluate Whens branch")]
	public class EvaluateWhenGroupType : CobolObjectType, IConditionalStatement {
		
		private EvaluateWhenType[] _when;
		
		private StatementType[] _statements;
		
		private bool _whenSpecified;
		
		private bool _statementsSpecified;
		
		public void GatherStatements(System.Collections.Generic.IList<StatementType> stmtsByType) {
            if(this.StatementsSpecified) {
                foreach (StatementType statement in Statements) {
                    statement.GatherStatements(stmtsByType);
                }
            }
		}

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
		    System.Collections.Generic.IEnumerable<StatementType> successorStatements = null;
		    if(System.Linq.Enumerable.Contains(this.Statements, currentStmt)) {
		        int currStmtIndex = Array.IndexOf(Statements, currentStmt);
		        if (-1 < currStmtIndex && currStmtIndex < this.Statements.Length - 1) {
		            successorStatements = System.Linq.Enumerable.Skip(this.Statements, currStmtIndex + 1);
                }
            }
		    return successorStatements;
		}

	    public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
	        System.Collections.Generic.IEnumerable<StatementType> predecessorStatements = null;
	        if(System.Linq.Enumerable.Contains(this.Statements, currentStmt)) {
	            int currStmtIndex = Array.IndexOf(Statements, currentStmt);
	            if(0 < currStmtIndex) {
	                predecessorStatements = System.Linq.Enumerable.Reverse(System.Linq.Enumerable.Take(this.Statements, currStmtIndex));
                }
	        }
	        return predecessorStatements;
        }

	    public bool IsaLastStatement(StatementType stmt) {
	        return StatementsSpecified && System.Linq.Enumerable.Any(Statements) && (object)stmt == (object)System.Linq.Enumerable.Last(Statements);
        }

		[System.Xml.Serialization.XmlElementAttribute("When", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public EvaluateWhenType[] When {
			get {
				return this._when;
			}
			set {
				this._when = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("Statements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		public StatementType[] Statements {
			get {
				return this._statements;
			}
			set {
				this._statements = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool WhenSpecified {
			get {
				return this._whenSpecified;
			}
			set {
				this._whenSpecified = value;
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
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	[System.ComponentModel.DescriptionAttribute("Representation of an Evaluate When Other branch")]
	public class EvaluateWhenOtherType : CobolObjectType, IConditionalStatement {
		
		private StatementType[] _statements;
		
		private bool _statementsSpecified;
		
		public void GatherStatements(System.Collections.Generic.IList<StatementType> stmtsByType) {
            if(this.StatementsSpecified) {
                foreach (StatementType statement in Statements) {
                    statement.GatherStatements(stmtsByType);
                }
            }
		}

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> successorStatements = null;
            if (System.Linq.Enumerable.Contains(this.Statements, currentStmt)) {
                int currStmtIndex = Array.IndexOf(Statements, currentStmt);
                if (-1 < currStmtIndex && currStmtIndex < this.Statements.Length - 1) {
                    successorStatements = System.Linq.Enumerable.Skip(this.Statements, currStmtIndex + 1);
                }
            }
            return successorStatements;
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt) {
            System.Collections.Generic.IEnumerable<StatementType> predecessorStatements = null;
            if (System.Linq.Enumerable.Contains(this.Statements, currentStmt)) {
                int currStmtIndex = Array.IndexOf(Statements, currentStmt);
                if (0 < currStmtIndex) {
                    predecessorStatements = System.Linq.Enumerable.Reverse(System.Linq.Enumerable.Take(this.Statements, currStmtIndex));
                }
            }
            return predecessorStatements;
        }

        public bool IsaLastStatement(StatementType stmt) {
            return StatementsSpecified && System.Linq.Enumerable.Any(Statements) && (object)stmt == (object)System.Linq.Enumerable.Last(Statements);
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
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	public class EvaluateWhenType : CobolObjectType {
		
		private EvaluateObjectType[] _objects;
		
		private bool _objectsSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("Objects", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public EvaluateObjectType[] Objects {
			get {
				return this._objects;
			}
			set {
				this._objects = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ObjectsSpecified {
			get {
				return this._objectsSpecified;
			}
			set {
				this._objectsSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	public class EvaluateObjectType : CobolObjectType {
		private OperandType _object;
		private OperandType _thruObject;
		private bool _not;
		private bool _objectSpecified;
		private bool _thruObjectSpecified;
		private bool _notSpecified;
		public EvaluateObjectType() {
			this._not = false;
		}
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public OperandType Object {
			get {
				return this._object;
			}
			set {
				this._object = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		public OperandType ThruObject {
			get {
				return this._thruObject;
			}
			set {
				this._thruObject = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool Not {
			get {
				return this._not;
			}
			set {
				this._not = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ObjectSpecified {
			get {
				return this._objectSpecified;
			}
			set {
				this._objectSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ThruObjectSpecified {
			get {
				return this._thruObjectSpecified;
			}
			set {
				this._thruObjectSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool NotSpecified {
			get {
				return this._notSpecified;
			}
			set {
				this._notSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ExamineTallyingStatementType))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ExamineReplacingStatementType))]
	public abstract class ExamineStatementType : StatementType {
		private OperandType[] _operands;
		private bool _operandsSpecified;
		[System.Xml.Serialization.XmlElementAttribute("Operands", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public OperandType[] Operands {
			get {
				return this._operands;
			}
			set {
				this._operands = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool OperandsSpecified {
			get {
				return this._operandsSpecified;
			}
			set {
				this._operandsSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	public class ExamineReplacingStatementType : ExamineStatementType {
		private InspectClauseType[] _replacingClauses;
		private bool _replacingClausesSpecified;
		[System.Xml.Serialization.XmlElementAttribute("ReplacingClauses", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public InspectClauseType[] ReplacingClauses {
			get {
				return this._replacingClauses;
			}
			set {
				this._replacingClauses = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ReplacingClausesSpecified {
			get {
				return this._replacingClausesSpecified;
			}
			set {
				this._replacingClausesSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	public class ExamineTallyingStatementType : ExamineStatementType {
		private InspectClauseType[] _tallyingClauses;
		private bool _tallyingClausesSpecified;
		[System.Xml.Serialization.XmlElementAttribute("TallyingClauses", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public InspectClauseType[] TallyingClauses {
			get {
				return this._tallyingClauses;
			}
			set {
				this._tallyingClauses = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TallyingClausesSpecified {
			get {
				return this._tallyingClausesSpecified;
			}
			set {
				this._tallyingClausesSpecified = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	public class ExecStatementType : StatementType {
		private EmbeddedFragmentType[] _embeddedFragment;
		private bool _embeddedFragmentSpecified;
		[System.Xml.Serialization.XmlElementAttribute("EmbeddedFragment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public EmbeddedFragmentType[] EmbeddedFragment {
			get {
				return this._embeddedFragment;
			}
			set {
				this._embeddedFragment = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EmbeddedFragmentSpecified {
			get {
				return this._embeddedFragmentSpecified;
			}
			set {
				this._embeddedFragmentSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	public class EmbeddedFragmentType : ASTMObjectType {
		private SourceMappingType[] _sourceMapping;
		private ExecFragmentEnumType _name;
		private bool nameFieldSpecified;
		private string _text;
		private bool _sourceMappingSpecified;
		private bool _textSpecified;
		[System.Xml.Serialization.XmlElementAttribute("SourceMapping", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public SourceMappingType[] SourceMapping {
			get {
				return this._sourceMapping;
			}
			set {
				this._sourceMapping = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public ExecFragmentEnumType Name {
			get {
				return this._name;
			}
			set {
				this._name = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool NameSpecified {
			get {
				return this.nameFieldSpecified;
			}
			set {
				this.nameFieldSpecified = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Text {
			get {
				return this._text;
			}
			set {
				this._text = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SourceMappingSpecified {
			get {
				return this._sourceMappingSpecified;
			}
			set {
				this._sourceMappingSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TextSpecified {
			get {
				return this._textSpecified;
			}
			set {
				this._textSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	public class SourceMappingType : CobolObjectType {
		private string _charPosition;
		private bool _charPositionSpecified;
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
		public string CharPosition {
			get {
				return this._charPosition;
			}
			set {
				this._charPosition = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CharPositionSpecified {
			get {
				return this._charPositionSpecified;
			}
			set {
				this._charPositionSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	public class ExhibitStatementType : StatementType {
		private OperandType[] _operands;
		private ExhibitEnumType _exhibitType;
		private bool exhibitTypeFieldSpecified;
		private bool _operandsSpecified;
		[System.Xml.Serialization.XmlElementAttribute("Operands", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public OperandType[] Operands {
			get {
				return this._operands;
			}
			set {
				this._operands = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public ExhibitEnumType ExhibitType {
			get {
				return this._exhibitType;
			}
			set {
				this._exhibitType = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ExhibitTypeSpecified {
			get {
				return this.exhibitTypeFieldSpecified;
			}
			set {
				this.exhibitTypeFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool OperandsSpecified {
			get {
				return this._operandsSpecified;
			}
			set {
				this._operandsSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	[System.ComponentModel.DescriptionAttribute("Exit Statement")]
	public class ExitStatementType : ExitStatementAbstractType, IImperativeStatement {
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	[System.ComponentModel.DescriptionAttribute("Exit Program Statement")]
	public class ExitProgramStatementType : ExitStatementAbstractType, IImperativeStatement {
		private OperandType _returning;
		private bool _returningSpecified;
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public OperandType Returning {
			get {
				return this._returning;
			}
			set {
				this._returning = value;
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
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	[System.ComponentModel.DescriptionAttribute("Exit Perform Statement")]
	public class ExitPerformStatementType : ExitStatementAbstractType, IImperativeStatement {
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	[System.ComponentModel.DescriptionAttribute("Exit Perform Cycle Statement")]
	public class ExitPerformCycleStatementType : ExitStatementAbstractType, IImperativeStatement {
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	[System.ComponentModel.DescriptionAttribute("Exit Method Statement")]
	public class ExitMethodStatementType : ExitStatementAbstractType, IImperativeStatement {
		private OperandType _returning;
		private bool _returningSpecified;
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public OperandType Returning {
			get {
				return this._returning;
			}
			set {
				this._returning = value;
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
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	[System.ComponentModel.DescriptionAttribute("Exit Section Statement")]
	public class ExitSectionStatementType : ExitStatementAbstractType, IImperativeStatement {
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	[System.ComponentModel.DescriptionAttribute("Exit Paragraph Statement")]
	public class ExitParagraphStatementType : ExitStatementAbstractType, IImperativeStatement {
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
	[System.ComponentModel.DescriptionAttribute("Go to Statement")]
	public class GoStatementType : StatementType, IImperativeStatement {
		private ProcedureReferenceType[] _targets;
		private OperandType _dependingOn;
		private bool _targetsSpecified;
		private bool _dependingOnSpecified;
		[System.Xml.Serialization.XmlElementAttribute("Targets", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public ProcedureReferenceType[] Targets {
			get {
				return this._targets;
			}
			set {
				this._targets = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		public OperandType DependingOn {
			get {
				return this._dependingOn;
			}
			set {
				this._dependingOn = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TargetsSpecified {
			get {
				return this._targetsSpecified;
			}
			set {
				this._targetsSpecified = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DependingOnSpecified {
			get {
				return this._dependingOnSpecified;
			}
			set {
				this._dependingOnSpecified = value;
			}
		}
	}

}
