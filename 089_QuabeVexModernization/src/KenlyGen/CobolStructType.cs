using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.KenlyGen
{
	[XmlInclude(typeof(CobolModuleType))]
	[XmlInclude(typeof(CobolTypeType))]
	[XmlInclude(typeof(CobolInterfaceType))]
	[XmlInclude(typeof(CobolAttributeType))]
	[XmlInclude(typeof(CobolEnumType))]
	[XmlInclude(typeof(CobolDelegateType))]
	[XmlInclude(typeof(CobolValueTypeType))]
	[XmlInclude(typeof(CobolPropertyType))]
	[XmlInclude(typeof(CobolIndexerType))]
	[XmlInclude(typeof(CobolClassType))]
	[XmlInclude(typeof(CobolProcedureType))]
	[XmlInclude(typeof(OperatorOverloadType))]
	[XmlInclude(typeof(IteratorType))]
	[XmlInclude(typeof(MethodType))]
	[XmlInclude(typeof(CobolProgramType))]
	[XmlInclude(typeof(CobolFunctionPrototypeType))]
	[XmlInclude(typeof(CobolFunctionType))]
	[Description("Cobol module (class, valuetype, interface, or procedure) or enum")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[Serializable]
	[XmlType(Namespace="http://quabevex.com/Modernization/KenlyGen")]
	public abstract class CobolStructType: CobolObjectType, IDataCobolModule {
		[XmlIgnore()]
		private NumericDataItemType _returnCode;

		private bool _hasGuiFeatures;
		private bool _hasGuiFeaturesSpecified;

		private ScreenDefinitions _scrDefs;
		private FontDefinitions _fontDefs;

		[XmlIgnore()]
		public string ProgramName
		{
			get { return Name; }
		}

		/// <summary>
		/// Dictionary to search for duplicate data declaration names
		/// </summary>
		[XmlIgnore()]
		public Dictionary<string, IDataDeclaration> DataItemDictionary { get; private set; }

		[XmlIgnore()]
		internal System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<CobolObjectType>> DataName2DataItems { get; private set;}

		public System.Collections.Generic.IList<CobolObjectType> GetDataItemsByName(string dataName)
		{
			if (DataName2DataItems.ContainsKey(dataName))
			{
				return DataName2DataItems[dataName];
			}

			return null;
		}

		internal static IDataDeclaration FindDefinition(string id, Dictionary<string, IDataDeclaration> dataItemDictionary)
		{
			IDataDeclaration retVal = null;
			if (id != null && dataItemDictionary.ContainsKey(id))
			{
				retVal = dataItemDictionary[id];
			}
			return retVal;
		}

		public static ProcedureType FindDefinition(string id,
			Dictionary<string, ProcedureType> procedureDictionary)
		{
			ProcedureType retVal = null;
			if (id != null && procedureDictionary.ContainsKey(id))
			{
				retVal = procedureDictionary[id];
			}
			return retVal;
		}

		public static ConditionNameType FindDefinition(string id, Dictionary<string, ConditionNameType> conditionNameDictionary)
		{
			ConditionNameType retVal = null;
			if (id != null && conditionNameDictionary.ContainsKey(id))
			{
				retVal = conditionNameDictionary[id];
			}
			return retVal;
		}

		/// <summary>
		/// Attempt a lookup of the identifier in the DataIem dictionaries.
		/// returns the declaration referenced by the id in the most local scope, or null if not found.
		/// </summary>
		/// <param name="id"></param>
		/// <returns>the desired declaration, or null if not found.</returns>
		public IDataDeclaration FindDefinition(string id)
		{
			return FindDefinition(id, DataItemDictionary);
		}

		public static IEnumerable<T> FindDefinitionByName<T>(string name,
			System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<CobolObjectType>> dataName2DataItems) where T :  CobolObjectType
		{
			IEnumerable<T> retVal = null;
			if (name != null && dataName2DataItems.ContainsKey(name))
			{
				retVal = dataName2DataItems[name].OfType<T>();
			}
			return retVal;
		}

		public IEnumerable<T> FindDefinitionByName<T>(string name) where T :  CobolObjectType
		{
			return FindDefinitionByName<T>(name, DataName2DataItems);
		}

		/// <summary>
		/// A dictionary keyed on strings which will indicate any missing data declarations.
		/// This is used in concert with <see cref="CobolComponent.__allCobolModules"/> to 
		/// re-establish the links for undefined data declarations in a previously constructed
		/// AST XML file.
		/// </summary>
		[XmlIgnore()]
		public System.Collections.Generic.IDictionary<string, System.Collections.Generic.List<IReferencingObjectType>> UndefinedReferences  { get; set; }

		public NumericDataItemType ReturnCodeDataItem
		{
			get
			{
				if (_returnCode == null)
				{
					var specialRegisterSymbols = FindDefinitionByName<NumericDataItemType>("RETURN-CODE");
					foreach (var sym in specialRegisterSymbols ?? Enumerable.Empty<NumericDataItemType>())
					{
						if (_returnCode == null && sym.Parent is SpecialRegistersType)
						{   // The "First()" one is the first one from the beginning of the program instruction text
							_returnCode = sym;
						}
					}
				}
				return _returnCode;
			}
		}

		internal override void Initialize(ASTMObjectType parent, CobolComponent kenlyGen, CobolStructType ignore)
		{
			DataItemDictionary = new Dictionary<string, IDataDeclaration>();
			DataName2DataItems = new Dictionary<string, System.Collections.Generic.IList<CobolObjectType>>();
			UndefinedReferences = new Dictionary<string, List<IReferencingObjectType>>();
			base.Initialize(parent, kenlyGen, this);
		}
		
		[XmlIgnore()]
		public bool HasGuiFeatures
		{
			get {
				if (!_hasGuiFeaturesSpecified)
				{
					_hasGuiFeatures = false;
					_hasGuiFeaturesSpecified = true;
					if( this != null)
					{
						var module = (IDataCobolModule)this;
						if (module.DataDivSpecified &&
						    module.DataDiv.ScreenSectionSpecified)
						{
							_hasGuiFeatures = module.DataDiv.ScreenSection.HasGuiScreens();
						}
					}
				}
				return _hasGuiFeatures;
			}
		}

		/// <summary>
		/// Returns the set of cached Screen Definitions/screen controls and relationships IFF they were instantiated
		/// </summary>
		/// <value>The screen def dictionary.</value>
		[XmlIgnore()]
		public ScreenDefinitions ScreenDefinitions
		{
			get
			{
				if (_scrDefs == null)
				{
					if( this != null)
					{
						var module = (IDataCobolModule)this;
						if (module.DataDivSpecified &&
						    module.DataDiv.ScreenSectionSpecified)
						{
							_scrDefs = module.DataDiv.ScreenSection.ScreenDefinitions;
						if (_scrDefs == null)
						{
							var gen = MyKenlyGen();
							_scrDefs = module.DataDiv.ScreenSection.InitializeScreenDefinitions(gen.DefaultNameSpace, this, gen);
						}
					}
				}
				if (_scrDefs == null)
				{
					_scrDefs = new ScreenDefinitions();
				}
			}
				return _scrDefs;
			}
		}

		[XmlIgnore()]
		public FontDefinitions FontDefinitions
		{
			get {
				if (_fontDefs == null)
				{
					_fontDefs = new FontDefinitions();
					if (this is IProceduralCobolModule prg)
					{
						_fontDefs.InitializeFontDefinitions(prg, MyKenlyGen());
					}
				}
				return _fontDefs;
			}
		}
		
		[XmlAttribute()]
		public string Name
		{
			get	{ return _name; }
			set	{ _name = value; }
		}
		string _name;
		
		[XmlAttribute()]
		public string ExternalName
		{
			get	{ return _externalName; }
			set	{ _externalName = value; }
		}
		string _externalName;
		
		[XmlIgnore()]
		public bool NameSpecified
		{
			get	{ return _nameSpecified; }
			set	{ _nameSpecified = value; }
		}
		bool _nameSpecified;
		
		[XmlIgnore()]
		public bool ExternalNameSpecified
		{
			get	{ return _externalNameSpecified; }
			set	{ _externalNameSpecified = value; }
		}
		bool _externalNameSpecified;
	
		public abstract DataDivisionType DataDiv { get;}

		public abstract bool DataDivSpecified { get;}
	}
}
