namespace QuabeVex.Modernization.KenlyGen
{
	using System;

	#region KenlyGen Types

	[Serializable()]
	[System.Xml.Serialization.XmlType(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
	[System.ComponentModel.DesignerCategory("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.Description("COBOL Method")]
	public class MethodType : CobolProcedureType
	{
		private GenericParameterType[] _genericParameter;
		private CustomAttributeType[] _customAttributes;
		private ConstantDivisionType _constantDivision;
		private IdentificationDivisionType _idDivision;
		private EnvironmentDivisionType _environmentDivision;
		private DataDivisionType _dataDivision;
		private ProcedureDivisionType _procedureDivision;
		private EndMethodType _endMarker;
		private VisibilityEnumType _visibility;
		private bool visibilityFieldSpecified;
		private PropertyEnumType _property;
		private bool propertyFieldSpecified;
		private bool _static;
		private bool _final;
		private bool _override;
		private bool _abstract;
		private bool _redefine;
		private bool _sync;
		private bool _async;
		private bool _extension;
		private string _forInterface;
		private bool _genericParameterSpecified;
		private bool _customAttributesSpecified;
		private bool _constantDivisionSpecified;
		private bool _idDivisionSpecified;
		private bool _environmentDivisionSpecified;
		private bool _dataDivisionSpecified;
		private bool _procedureDivisionSpecified;
		private bool _endMarkerSpecified;
		private bool _staticSpecified;
		private bool _finalSpecified;
		private bool _overrideSpecified;
		private bool _abstractSpecified;
		private bool _redefineSpecified;
		private bool _syncSpecified;
		private bool _asyncSpecified;
		private bool _extensionSpecified;
		private bool _forInterfaceSpecified;

		public override IdentificationDivisionType IdDiv { get { return this.IdDivision; } }
		public override bool IdDivSpecified { get { return this.IdDivisionSpecified; } }
		public override EnvironmentDivisionType EnvironmentDiv { get { return this.EnvironmentDivision; } }
		public override bool EnvironmentDivSpecified { get { return this.EnvironmentDivisionSpecified; } }
		public override DataDivisionType DataDiv { get { return this.DataDivision; } }
		public override bool DataDivSpecified { get { return this.DataDivisionSpecified; } }
		public override ProcedureDivisionType ProcedureDiv { get { return this.ProcedureDivision; } }
		public override bool ProcedureDivSpecified { get { return this.ProcedureDivisionSpecified; } }


		public MethodType()
		{
			this._static = false;
			this._final = false;
			this._override = false;
			this._abstract = false;
			this._redefine = false;
			this._sync = false;
			this._async = false;
			this._extension = false;

		}

		[System.Xml.Serialization.XmlElementAttribute("GenericParameter", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public GenericParameterType[] GenericParameter { get{return this._genericParameter;} set{ this._genericParameter = value;} }

		[System.Xml.Serialization.XmlElementAttribute("CustomAttributes", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public CustomAttributeType[] CustomAttributes { get{return this._customAttributes;} set{ this._customAttributes = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
		public ConstantDivisionType ConstantDivision { get{return this._constantDivision;} set{ this._constantDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
		public IdentificationDivisionType IdDivision { get{return this._idDivision;} set{ this._idDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
		public EnvironmentDivisionType EnvironmentDivision { get{return this._environmentDivision;} set{ this._environmentDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
		public DataDivisionType DataDivision { get{return this._dataDivision;} set{ this._dataDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
		public ProcedureDivisionType ProcedureDivision { get{return this._procedureDivision;} set{ this._procedureDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 7)]
		public EndMethodType EndMarker { get{return this._endMarker;} set{ this._endMarker = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public VisibilityEnumType Visibility { get{return this._visibility;} set{ this._visibility = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool VisibilitySpecified { get{return this.visibilityFieldSpecified;} set {this.visibilityFieldSpecified = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public PropertyEnumType Property { get{return this._property;} set{ this._property = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PropertySpecified { get{return this.propertyFieldSpecified;} set {this.propertyFieldSpecified = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValue(false)]
		public bool Static { get{return this._static;} set{ this._static = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValue(false)]
		public bool Final { get{return this._final;} set{ this._final = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValue(false)]
		public bool Override { get{return this._override;} set{ this._override = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValue(false)]
		public bool Abstract { get{return this._abstract;} set{ this._abstract = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValue(false)]
		public bool Redefine { get{return this._redefine;} set{ this._redefine = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValue(false)]
		public bool Sync { get{return this._sync;} set{ this._sync = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValue(false)]
		public bool Async { get{return this._async;} set{ this._async = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValue(false)]
		public bool Extension { get{return this._extension;} set{ this._extension = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ForInterface { get{return this._forInterface;} set{ this._forInterface = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool GenericParameterSpecified { get{return this._genericParameterSpecified;} set {this._genericParameterSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CustomAttributesSpecified { get{return this._customAttributesSpecified;} set {this._customAttributesSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ConstantDivisionSpecified { get{return this._constantDivisionSpecified;} set {this._constantDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IdDivisionSpecified { get{return this._idDivisionSpecified;} set {this._idDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EnvironmentDivisionSpecified { get{return this._environmentDivisionSpecified;} set {this._environmentDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DataDivisionSpecified { get{return this._dataDivisionSpecified;} set {this._dataDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ProcedureDivisionSpecified { get{return this._procedureDivisionSpecified;} set {this._procedureDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EndMarkerSpecified { get{return this._endMarkerSpecified;} set {this._endMarkerSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StaticSpecified { get{return this._staticSpecified;} set {this._staticSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool FinalSpecified { get{return this._finalSpecified;} set {this._finalSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool OverrideSpecified { get{return this._overrideSpecified;} set {this._overrideSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AbstractSpecified { get{return this._abstractSpecified;} set {this._abstractSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RedefineSpecified { get{return this._redefineSpecified;} set {this._redefineSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SyncSpecified { get{return this._syncSpecified;} set {this._syncSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AsyncSpecified { get{return this._asyncSpecified;} set {this._asyncSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ExtensionSpecified { get{return this._extensionSpecified;} set {this._extensionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ForInterfaceSpecified { get{return this._forInterfaceSpecified;} set {this._forInterfaceSpecified = value;} }
	}


	[Serializable()]
	[System.Xml.Serialization.XmlType(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
	[System.ComponentModel.DesignerCategory("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.Description("Cobol Interface")]
	public class CobolInterfaceType : CobolTypeType
	{
		private ConstantDivisionType _constantDivision;
		private TypeNameType[] _implements;
		private IdentificationDivisionType _idDivision;
		private EnvironmentDivisionType _environmentDivision;
		private DataDivisionType _dataDivision;
		private CobolModuleType[] _items;
		private EndInterfaceType _endMarker;
		private VisibilityEnumType _visibility;
		private bool visibilityFieldSpecified;
		private bool _constantDivisionSpecified;
		private bool _implementsSpecified;
		private bool _idDivisionSpecified;
		private bool _environmentDivisionSpecified;
		private bool _dataDivisionSpecified;
		private bool _itemsSpecified;
		private bool _endMarkerSpecified;

		public override IdentificationDivisionType IdDiv { get { return this.IdDivision; } }
		public override bool IdDivSpecified { get { return this.IdDivisionSpecified; } }
		public override EnvironmentDivisionType EnvironmentDiv { get { return this.EnvironmentDivision; } }
		public override bool EnvironmentDivSpecified { get { return this.EnvironmentDivisionSpecified; } }
		public override DataDivisionType DataDiv { get { return this.DataDivision; } }
		public override bool DataDivSpecified { get { return this.DataDivisionSpecified; } }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public ConstantDivisionType ConstantDivision { get{return this._constantDivision;} set{ this._constantDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute("Implements", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public TypeNameType[] Implements { get{return this._implements;} set{ this._implements = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
		public IdentificationDivisionType IdDivision { get{return this._idDivision;} set{ this._idDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
		public EnvironmentDivisionType EnvironmentDivision { get{return this._environmentDivision;} set{ this._environmentDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
		public DataDivisionType DataDivision { get{return this._dataDivision;} set{ this._dataDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute("Indexers", typeof(CobolIndexerType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
		[System.Xml.Serialization.XmlElementAttribute("Iterator", typeof(IteratorType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
		[System.Xml.Serialization.XmlElementAttribute("Methods", typeof(MethodType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
		[System.Xml.Serialization.XmlElementAttribute("Properties", typeof(CobolPropertyType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
		public CobolModuleType[] Items { get{return this._items;} set{ this._items = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
		public EndInterfaceType EndMarker { get{return this._endMarker;} set{ this._endMarker = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public VisibilityEnumType Visibility { get{return this._visibility;} set{ this._visibility = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool VisibilitySpecified { get{return this.visibilityFieldSpecified;} set {this.visibilityFieldSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ConstantDivisionSpecified { get{return this._constantDivisionSpecified;} set {this._constantDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ImplementsSpecified { get{return this._implementsSpecified;} set {this._implementsSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IdDivisionSpecified { get{return this._idDivisionSpecified;} set {this._idDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EnvironmentDivisionSpecified { get{return this._environmentDivisionSpecified;} set {this._environmentDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DataDivisionSpecified { get{return this._dataDivisionSpecified;} set {this._dataDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ItemsSpecified { get{return this._itemsSpecified;} set {this._itemsSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EndMarkerSpecified { get{return this._endMarkerSpecified;} set {this._endMarkerSpecified = value;} }
	}

	[Serializable()]
	[System.Xml.Serialization.XmlType(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
	[System.ComponentModel.DesignerCategory("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.Description("Cobol Property")]
	public class CobolPropertyType : CobolTypeType
	{
		private TypeNameType[] _properties;
		private CustomAttributeType[] _customAttributes;
		private IdentificationDivisionType _idDivision;
		private EnvironmentDivisionType _environmentDivision;
		private DataDivisionType _dataDivision;
		private PropertyProcedureType[] _procedureDivision;
		private EndPropertyType _endMarker;
		private VisibilityEnumType _visibility;
		private bool visibilityFieldSpecified;
		private bool _override;
		private string _forInterface;
		private bool _static;
		private bool _abstract;
		private bool _async;
		private bool _propertiesSpecified;
		private bool _customAttributesSpecified;
		private bool _idDivisionSpecified;
		private bool _environmentDivisionSpecified;
		private bool _dataDivisionSpecified;
		private bool _procedureDivisionSpecified;
		private bool _endMarkerSpecified;
		private bool _overrideSpecified;
		private bool _forInterfaceSpecified;
		private bool _staticSpecified;
		private bool _abstractSpecified;
		private bool _asyncSpecified;

		public override IdentificationDivisionType IdDiv { get { return this.IdDivision; } }
		public override bool IdDivSpecified { get { return this.IdDivisionSpecified; } }
		public override EnvironmentDivisionType EnvironmentDiv { get { return this.EnvironmentDivision; } }
		public override bool EnvironmentDivSpecified { get { return this.EnvironmentDivisionSpecified; } }
		public override DataDivisionType DataDiv { get { return this.DataDivision; } }
		public override bool DataDivSpecified { get { return this.DataDivisionSpecified; } }


		public CobolPropertyType()
		{
			this._override = false;
			this._static = false;
			this._abstract = false;
			this._async = false;

		}

		[System.Xml.Serialization.XmlElementAttribute("Properties", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public TypeNameType[] Properties { get{return this._properties;} set{ this._properties = value;} }

		[System.Xml.Serialization.XmlElementAttribute("CustomAttributes", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public CustomAttributeType[] CustomAttributes { get{return this._customAttributes;} set{ this._customAttributes = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
		public IdentificationDivisionType IdDivision { get{return this._idDivision;} set{ this._idDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
		public EnvironmentDivisionType EnvironmentDivision { get{return this._environmentDivision;} set{ this._environmentDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
		public DataDivisionType DataDivision { get{return this._dataDivision;} set{ this._dataDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute("ProcedureDivision", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
		public PropertyProcedureType[] ProcedureDivision { get{return this._procedureDivision;} set{ this._procedureDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
		public EndPropertyType EndMarker { get{return this._endMarker;} set{ this._endMarker = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public VisibilityEnumType Visibility { get{return this._visibility;} set{ this._visibility = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool VisibilitySpecified { get{return this.visibilityFieldSpecified;} set {this.visibilityFieldSpecified = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValue(false)]
		public bool Override { get{return this._override;} set{ this._override = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ForInterface { get{return this._forInterface;} set{ this._forInterface = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValue(false)]
		public bool Static { get{return this._static;} set{ this._static = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValue(false)]
		public bool Abstract { get{return this._abstract;} set{ this._abstract = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValue(false)]
		public bool Async { get{return this._async;} set{ this._async = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PropertiesSpecified { get{return this._propertiesSpecified;} set {this._propertiesSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CustomAttributesSpecified { get{return this._customAttributesSpecified;} set {this._customAttributesSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IdDivisionSpecified { get{return this._idDivisionSpecified;} set {this._idDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EnvironmentDivisionSpecified { get{return this._environmentDivisionSpecified;} set {this._environmentDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DataDivisionSpecified { get{return this._dataDivisionSpecified;} set {this._dataDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ProcedureDivisionSpecified { get{return this._procedureDivisionSpecified;} set {this._procedureDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EndMarkerSpecified { get{return this._endMarkerSpecified;} set {this._endMarkerSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool OverrideSpecified { get{return this._overrideSpecified;} set {this._overrideSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ForInterfaceSpecified { get{return this._forInterfaceSpecified;} set {this._forInterfaceSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StaticSpecified { get{return this._staticSpecified;} set {this._staticSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AbstractSpecified { get{return this._abstractSpecified;} set {this._abstractSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AsyncSpecified { get{return this._asyncSpecified;} set {this._asyncSpecified = value;} }
	}

	[Serializable()]
	[System.Xml.Serialization.XmlType(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
	[System.ComponentModel.DesignerCategory("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.Description("Cobol Enum")]
	public class CobolEnumType : CobolTypeType
	{

		private ConstantDivisionType _constantDivision;
		private IdentificationDivisionType _idDivision;
		private DataDivisionType _dataDivision;
		private EndEnumType _endMarker;
		private VisibilityEnumType _visibility;
		private bool visibilityFieldSpecified;
		private bool _constantDivisionSpecified;
		private bool _idDivisionSpecified;
		private bool _dataDivisionSpecified;
		private bool _endMarkerSpecified;

		public override DataDivisionType DataDiv { get { return this.DataDivision; } }
		public override bool DataDivSpecified { get { return DataDivisionSpecified; } }
		public override IdentificationDivisionType IdDiv { get { return IdDivision; } }
		public override bool IdDivSpecified { get { return IdDivisionSpecified; } }
		public override EnvironmentDivisionType EnvironmentDiv { get { return null; } }
		public override bool EnvironmentDivSpecified { get { return false; } }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public ConstantDivisionType ConstantDivision { get{return this._constantDivision;} set{ this._constantDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public IdentificationDivisionType IdDivision { get{return this._idDivision;} set{ this._idDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
		public DataDivisionType DataDivision { get{return this._dataDivision;} set{ this._dataDivision = value;} }

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
		public EndEnumType EndMarker { get{return this._endMarker;} set{ this._endMarker = value;} }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public VisibilityEnumType Visibility { get{return this._visibility;} set{ this._visibility = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool VisibilitySpecified { get{return this.visibilityFieldSpecified;} set {this.visibilityFieldSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ConstantDivisionSpecified { get{return this._constantDivisionSpecified;} set {this._constantDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IdDivisionSpecified { get{return this._idDivisionSpecified;} set {this._idDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DataDivisionSpecified { get{return this._dataDivisionSpecified;} set {this._dataDivisionSpecified = value;} }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EndMarkerSpecified { get{return this._endMarkerSpecified;} set {this._endMarkerSpecified = value;} }
	}

	#endregion
}
