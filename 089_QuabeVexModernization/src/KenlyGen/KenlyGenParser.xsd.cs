namespace QuabeVex.Modernization.KenlyGen {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Cobol Delegate")]
    public class CobolDelegateType : CobolTypeType
    {
        
        private IdentificationDivisionType _idDivision;
        
        private EnvironmentDivisionType _environmentDivision;

        private DataDivisionType _dataDivision;
        
        private ProcedureDivisionType _procedureDivision;
        
        private EndDelegateType _endMarker;
        
        private VisibilityEnumType _visibility;
        
        private bool visibilityFieldSpecified;

        private bool _idDivisionSpecified;

		private bool _environmentDivisionSpecified;

        private bool _dataDivisionSpecified;

        private bool _procedureDivisionSpecified;

        private bool _endMarkerSpecified;

        public override IdentificationDivisionType IdDiv
        {
            get
            {
                return this.IdDivision;
            }
        }

        public override bool IdDivSpecified
        {
            get
            {
                return this.IdDivisionSpecified;
            }
        }

        public override EnvironmentDivisionType EnvironmentDiv
        {
            get
            {
                return this.EnvironmentDivision;
            }
        }

        public override bool EnvironmentDivSpecified
        {
            get
            {
                return this.EnvironmentDivisionSpecified;
            }
        }

        public override DataDivisionType DataDiv
        {
            get
            {
                return this.DataDivision;
            }
        }

        public override bool DataDivSpecified
        {
            get
            {
                return this.DataDivisionSpecified;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public IdentificationDivisionType IdDivision {
            get {
                return this._idDivision;
            }
            set {
                this._idDivision = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public EnvironmentDivisionType EnvironmentDivision {
            get {
                return this._environmentDivision;
            }
            set {
                this._environmentDivision = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public DataDivisionType DataDivision {
            get {
                return this._dataDivision;
            }
            set {
                this._dataDivision = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public ProcedureDivisionType ProcedureDivision {
            get {
                return this._procedureDivision;
            }
            set {
                this._procedureDivision = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public EndDelegateType EndMarker {
            get {
                return this._endMarker;
            }
            set {
                this._endMarker = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public VisibilityEnumType Visibility {
            get {
                return this._visibility;
            }
            set {
                this._visibility = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VisibilitySpecified {
            get {
                return this.visibilityFieldSpecified;
            }
            set {
                this.visibilityFieldSpecified = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdDivisionSpecified {
            get {
                return this._idDivisionSpecified;
            }
            set {
                this._idDivisionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnvironmentDivisionSpecified {
            get {
                return this._environmentDivisionSpecified;
            }
            set {
                this._environmentDivisionSpecified = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataDivisionSpecified {
            get {
                return this._dataDivisionSpecified;
            }
            set {
                this._dataDivisionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcedureDivisionSpecified {
            get {
                return this._procedureDivisionSpecified;
            }
            set {
                this._procedureDivisionSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndMarkerSpecified {
            get {
                return this._endMarkerSpecified;
            }
            set {
                this._endMarkerSpecified = value;
            }
        }

    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Cobol Class")]
    public class CobolClassType : CobolTypeType
    {
        private ConstantDivisionType _constantDivision;
        
        private TypeNameType[] _implements;

        private IdentificationDivisionType _idDivision;

        private bool _valueType;

        private bool _partial;

        private string _inherits;

        private EnvironmentDivisionType _environmentDivision;

        private DataDivisionType _dataDivision;

        private CobolModuleType[] _items;

        private CobolTypeType[] _nestedTypes;

        private EndClassType _endMarker;
        
        private VisibilityEnumType _visibility;
        
        private bool visibilityFieldSpecified;
        
        private bool _static;
        
        private bool _abstract;
        
        private bool _final;
        
        private bool _serializable;

        private bool _sharingParent;

        private bool _constantDivisionSpecified;

		private bool _implementsSpecified;

        private bool _idDivisionSpecified;

        private bool _environmentDivisionSpecified;

        private bool _dataDivisionSpecified;

        private bool _itemsSpecified;

        private bool _nestedTypesSpecified;

        private bool _endMarkerSpecified;

        private bool _valueTypeSpecified;

        private bool _partialSpecified;

        private bool _inheritsSpecified;

        private bool _staticSpecified;

        private bool _abstractSpecified;

        private bool _finalSpecified;

        private bool _serializableSpecified;

        private bool _sharingParentSpecified;

        public override IdentificationDivisionType IdDiv
        {
            get
            {
                return this.IdDivision;
            }
        }

        public override bool IdDivSpecified
        {
            get
            {
                return this.IdDivisionSpecified;
            }
        }

        public override EnvironmentDivisionType EnvironmentDiv
        {
            get
            {
                return this.EnvironmentDivision;
            }
        }

        public override bool EnvironmentDivSpecified
        {
            get
            {
                return this.EnvironmentDivisionSpecified;
            }
        }

        public override DataDivisionType DataDiv
        {
            get
            {
                return this.DataDivision;
            }
        }

        public override bool DataDivSpecified
        {
            get
            {
                return this.DataDivisionSpecified;
            }
        }

		public CobolClassType() {
            this._valueType = false;
            this._partial = false;
            this._static = false;
            this._abstract = false;
            this._final = false;
            this._serializable = false;
            this._sharingParent = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ConstantDivisionType ConstantDivision {
            get {
                return this._constantDivision;
            }
            set {
                this._constantDivision = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Implements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public TypeNameType[] Implements {
            get {
                return this._implements;
            }
            set {
                this._implements = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public IdentificationDivisionType IdDivision {
            get {
                return this._idDivision;
            }
            set {
                this._idDivision = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
        public EnvironmentDivisionType EnvironmentDivision {
            get {
                return this._environmentDivision;
            }
            set {
                this._environmentDivision = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
        public DataDivisionType DataDivision {
            get {
                return this._dataDivision;
            }
            set {
                this._dataDivision = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Indexers", typeof(CobolIndexerType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
        [System.Xml.Serialization.XmlElementAttribute("Iterator", typeof(IteratorType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
        [System.Xml.Serialization.XmlElementAttribute("Methods", typeof(MethodType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
        [System.Xml.Serialization.XmlElementAttribute("OperatorOverload", typeof(OperatorOverloadType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
        [System.Xml.Serialization.XmlElementAttribute("Properties", typeof(CobolPropertyType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
        public CobolModuleType[] Items {
            get {
                return this._items;
            }
            set {
                this._items = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NestedTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public CobolTypeType[] NestedTypes {
            get {
                return this._nestedTypes;
            }
            set {
                this._nestedTypes = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public EndClassType EndMarker {
            get {
                return this._endMarker;
            }
            set {
                this._endMarker = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ValueType {
            get {
                return this._valueType;
            }
            set {
                this._valueType = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Partial {
            get {
                return this._partial;
            }
            set {
                this._partial = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Inherits {
            get {
                return this._inherits;
            }
            set {
                this._inherits = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public VisibilityEnumType Visibility {
            get {
                return this._visibility;
            }
            set {
                this._visibility = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VisibilitySpecified {
            get {
                return this.visibilityFieldSpecified;
            }
            set {
                this.visibilityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Static {
            get {
                return this._static;
            }
            set {
                this._static = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Abstract {
            get {
                return this._abstract;
            }
            set {
                this._abstract = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Final {
            get {
                return this._final;
            }
            set {
                this._final = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Serializable {
            get {
                return this._serializable;
            }
            set {
                this._serializable = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SharingParent {
            get {
                return this._sharingParent;
            }
            set {
                this._sharingParent = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstantDivisionSpecified {
            get {
                return this._constantDivisionSpecified;
            }
            set {
                this._constantDivisionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImplementsSpecified {
            get {
                return this._implementsSpecified;
            }
            set {
                this._implementsSpecified = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdDivisionSpecified {
            get {
                return this._idDivisionSpecified;
            }
            set {
                this._idDivisionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnvironmentDivisionSpecified {
            get {
                return this._environmentDivisionSpecified;
            }
            set {
                this._environmentDivisionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataDivisionSpecified {
            get {
                return this._dataDivisionSpecified;
            }
            set {
                this._dataDivisionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemsSpecified {
            get {
                return this._itemsSpecified;
            }
            set {
                this._itemsSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NestedTypesSpecified {
            get {
                return this._nestedTypesSpecified;
            }
            set {
                this._nestedTypesSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndMarkerSpecified {
            get {
                return this._endMarkerSpecified;
            }
            set {
                this._endMarkerSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueTypeSpecified {
            get {
                return this._valueTypeSpecified;
            }
            set {
                this._valueTypeSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartialSpecified {
            get {
                return this._partialSpecified;
            }
            set {
                this._partialSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InheritsSpecified {
            get {
                return this._inheritsSpecified;
            }
            set {
                this._inheritsSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaticSpecified {
            get {
                return this._staticSpecified;
            }
            set {
                this._staticSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AbstractSpecified {
            get {
                return this._abstractSpecified;
            }
            set {
                this._abstractSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinalSpecified {
            get {
                return this._finalSpecified;
            }
            set {
                this._finalSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SerializableSpecified {
            get {
                return this._serializableSpecified;
            }
            set {
                this._serializableSpecified = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SharingParentSpecified {
            get {
                return this._sharingParentSpecified;
            }
            set {
                this._sharingParentSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Cobol Program")]
    public class CobolProgramType : CobolProcedureType
    {

        private ConstantDivisionType _constantDivision;

        private IdentificationDivisionType _idDivision;

        private EnvironmentDivisionType _environmentDivision;

        private DataDivisionType _dataDivision;

        private ProcedureDivisionType _procedureDivision;

        private CobolProgramType[] _nestedPrograms;

        private EndProgramType _endMarker;
        
        private bool _external;

        private bool _constantDivisionSpecified;

        private bool _idDivisionSpecified;

        private bool _environmentDivisionSpecified;

        private bool _dataDivisionSpecified;

        private bool _procedureDivisionSpecified;

        private bool _nestedProgramsSpecified;

        private bool _endMarkerSpecified;
        
        private bool _externalSpecified;

        public override IdentificationDivisionType IdDiv
        {
            get
            {
                return this.IdDivision;
            }
        }

        public override bool IdDivSpecified
        {
            get
            {
                return this.IdDivisionSpecified;
            }
        }

        public override EnvironmentDivisionType EnvironmentDiv
        {
            get
            {
                return this.EnvironmentDivision;
            }
        }

        public override bool EnvironmentDivSpecified
        {
            get
            {
                return this.EnvironmentDivisionSpecified;
            }
        }

        public override DataDivisionType DataDiv
        {
            get
            {
                return this.DataDivision;
            }
        }

        public override bool DataDivSpecified
        {
            get
            {
                return this.DataDivisionSpecified;
            }
        }

        public override ProcedureDivisionType ProcedureDiv
        {
            get
            {
                return this.ProcedureDivision;
            }
        }

        public override bool ProcedureDivSpecified
        {
            get
            {
                return this.ProcedureDivisionSpecified;
            }
        }

	    internal override void Initialize(ASTMObjectType parent, CobolComponent kenlyGen, CobolStructType ignore)
	    {
            base.Initialize(parent, kenlyGen, this);
	    }

	    public override CodePoint MinimumEndPoint(CobolComponent cblComp)
	    {
	        if (!this.EndLineSpecified || this.EndLine < this.Line)
	        {
	            if (this.ProcedureDivisionSpecified)
	            {
	                return this.ProcedureDivision.MinimumEndPoint(cblComp);
                }
            }
	        return base.MinimumEndPoint(cblComp);
	    }

	    public override CodePoint MaximumEndPoint(CobolComponent cblComp)
	    {
	        if (!this.EndLineSpecified || this.EndLine < this.Line)
	        {
	            if (this.ProcedureDivisionSpecified)
	            {
	                return this.ProcedureDivision.MaximumEndPoint(cblComp);
	            }
	        }
	        return base.MaximumEndPoint(cblComp);
	    }

	    public CobolProgramType()
	    {
            this._external = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ConstantDivisionType ConstantDivision {
            get {
                return this._constantDivision;
            }
            set {
                this._constantDivision = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public IdentificationDivisionType IdDivision {
            get {
                return this._idDivision;
            }
            set {
                this._idDivision = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public EnvironmentDivisionType EnvironmentDivision {
            get {
                return this._environmentDivision;
            }
            set {
                this._environmentDivision = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
        public DataDivisionType DataDivision {
            get {
                return this._dataDivision;
            }
            set {
                this._dataDivision = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public ProcedureDivisionType ProcedureDivision {
            get {
                return this._procedureDivision;
            }
            set {
                this._procedureDivision = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NestedPrograms", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public CobolProgramType[] NestedPrograms {
            get {
                return this._nestedPrograms;
            }
            set {
                this._nestedPrograms = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public EndProgramType EndMarker {
            get {
                return this._endMarker;
            }
            set {
                this._endMarker = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool External {
            get {
                return this._external;
            }
            set {
                this._external = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstantDivisionSpecified {
            get {
                return this._constantDivisionSpecified;
            }
            set {
                this._constantDivisionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdDivisionSpecified {
            get {
                return this._idDivisionSpecified;
            }
            set {
                this._idDivisionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnvironmentDivisionSpecified {
            get {
                return this._environmentDivisionSpecified;
            }
            set {
                this._environmentDivisionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataDivisionSpecified {
            get {
                return this._dataDivisionSpecified;
            }
            set {
                this._dataDivisionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcedureDivisionSpecified {
            get {
                return this._procedureDivisionSpecified;
            }
            set {
                this._procedureDivisionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NestedProgramsSpecified {
            get {
                return this._nestedProgramsSpecified;
            }
            set {
                this._nestedProgramsSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndMarkerSpecified {
            get {
                return this._endMarkerSpecified;
            }
            set {
                this._endMarkerSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExternalSpecified {
            get {
                return this._externalSpecified;
            }
            set {
                this._externalSpecified = value;
            }
        }

    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class CobolFunctionPrototypeType : CobolProcedureType
    {

        private IdentificationDivisionType _idDivision;
        
        private EnvironmentDivisionType _environmentDivision;

        private DataDivisionType _dataDivision;
        
        private ProcedureDivisionType _procedureDivision;
        
        private EndFunctionType _endMarker;

        private bool _idDivisionSpecified;
            
		private bool _environmentDivisionSpecified;
            
        private bool _dataDivisionSpecified;
            
        private bool _procedureDivisionSpecified;
            
        private bool _endMarkerSpecified;
            
        public override DataDivisionType DataDiv
        {
            get
            {
                return this.DataDivision;
            }
        }

        public override bool DataDivSpecified
        {
            get
            {
                return this.DataDivisionSpecified;
            }
        }

        public override IdentificationDivisionType IdDiv
        {
            get
            {
                return this.IdDivision;
            }
        }

        public override bool IdDivSpecified
        {
            get
            {
                return this.IdDivisionSpecified;
            }
        }

        public override EnvironmentDivisionType EnvironmentDiv
        {
            get
            {
                return this.EnvironmentDivision;
            }
        }

        public override bool EnvironmentDivSpecified
        {
            get
            {
                return this.EnvironmentDivisionSpecified;
            }
        }

        public override ProcedureDivisionType ProcedureDiv
        {
            get
            {
                return this.ProcedureDivision;
            }
        }

        public override bool ProcedureDivSpecified
        {
            get
            {
                return this.ProcedureDivisionSpecified;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public IdentificationDivisionType IdDivision {
            get {
                return this._idDivision;
            }
            set {
                this._idDivision = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public EnvironmentDivisionType EnvironmentDivision {
            get {
                return this._environmentDivision;
            }
            set {
                this._environmentDivision = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public DataDivisionType DataDivision {
            get {
                return this._dataDivision;
            }
            set {
                this._dataDivision = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public ProcedureDivisionType ProcedureDivision {
            get {
                return this._procedureDivision;
            }
            set {
                this._procedureDivision = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public EndFunctionType EndMarker {
            get {
                return this._endMarker;
            }
            set {
                this._endMarker = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdDivisionSpecified {
            get {
                return this._idDivisionSpecified;
            }
            set {
                this._idDivisionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnvironmentDivisionSpecified {
            get {
                return this._environmentDivisionSpecified;
            }
            set {
                this._environmentDivisionSpecified = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataDivisionSpecified {
            get {
                return this._dataDivisionSpecified;
            }
            set {
                this._dataDivisionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcedureDivisionSpecified {
            get {
                return this._procedureDivisionSpecified;
            }
            set {
                this._procedureDivisionSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndMarkerSpecified {
            get {
                return this._endMarkerSpecified;
            }
            set {
                this._endMarkerSpecified = value;
            }
        }
    }
}
