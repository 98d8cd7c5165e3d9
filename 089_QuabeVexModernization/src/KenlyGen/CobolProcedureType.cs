using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.KenlyGen
{
	[XmlInclude(typeof(OperatorOverloadType))]
	[XmlInclude(typeof(IteratorType))]
	[XmlInclude(typeof(MethodType))]
	[XmlInclude(typeof(CobolProgramType))]
	[XmlInclude(typeof(CobolFunctionPrototypeType))]
	[XmlInclude(typeof(CobolFunctionType))]
	[Description("COBOL procedure")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[Serializable]
	[XmlType(Namespace="http://quabevex.com/Modernization/KenlyGen")]
	public abstract class CobolProcedureType: CobolModuleType, IDataCobolModule, IProceduralCobolModule {
		private IDictionary<string, ControlDataItemType> _SolbenorScreenControlProperties;
		private IDictionary<string, HandleDataItemType> _SolbenorWindowProperties;
		public abstract ProcedureDivisionType ProcedureDiv  { get; }

		public abstract bool ProcedureDivSpecified { get; }

		/// <summary>
		/// Dictionary used to store our procedures.
		/// </summary>
		[XmlIgnore()]
		public Dictionary<string, ProcedureType> ProcedureDictionary { get; private set; }

		/// <summary>
		/// A dictionary keyed on strings which will indicate any missing procedure declarations.
		/// This is used in concert with <see cref="CobolComponent.__allCobolModules"/> to 
		/// re-establish the links for undefined procedure declarations in a previously constructed
		/// AST XML file.
		/// </summary>
		[XmlIgnore()]
		public IDictionary<string, List<ProcedureReferenceType>> UndefinedProcedureReferences  { get; set; }

		internal override void Initialize(ASTMObjectType parent, CobolComponent kenlyGen, CobolStructType ignore)
		{
			ProcedureDictionary = new Dictionary<string, ProcedureType>();
			UndefinedProcedureReferences = new Dictionary<string, List<ProcedureReferenceType>>();
			base.Initialize(parent, kenlyGen, this);
		}

		public IDictionary<string, ControlDataItemType> SolbenorScreenControlProperties
		{
			get
			{
				if (_SolbenorScreenControlProperties == null)
				{
					GatherUIElementProperties();
				}
				return _SolbenorScreenControlProperties;
			}
		}

		public IDictionary<string, HandleDataItemType> SolbenorWindowProperties {
			get
			{
				if (_SolbenorWindowProperties == null)
				{
					GatherUIElementProperties();
				}
				return _SolbenorWindowProperties;
			}
		}

		private void GatherUIElementProperties()
		{
			_SolbenorScreenControlProperties = new Dictionary<string, ControlDataItemType>();
			_SolbenorWindowProperties = new Dictionary<string, HandleDataItemType>();
			foreach (var statement in ProcedureDiv.EveryStatements.OfType<DisplayStatementType>())
			{
				statement.GatherPropertiesOfUIElement(_SolbenorScreenControlProperties, _SolbenorWindowProperties);
			}
			foreach (var statement in ProcedureDiv.EveryStatements.OfType<ModifyInquireStatementType>())
			{
				statement.GatherPropertiesOfUIElement(_SolbenorScreenControlProperties, _SolbenorWindowProperties);
			}

			if (DataDiv.ScreenSectionSpecified)
			{
				foreach (ControlDataItemType cntrl in DataDiv.ScreenSection.AllControls)
				{
					cntrl.GatherPropertiesOfUiElement();
				}
			}
		}

		public IEnumerable<string> ReferencedUIElements()
		{
			return SolbenorScreenControlProperties.Keys.Concat(SolbenorWindowProperties.Keys);
		}
	}
}
