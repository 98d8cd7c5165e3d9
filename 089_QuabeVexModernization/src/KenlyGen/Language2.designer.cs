#pragma warning disable 1591

namespace QuabeVex.Modernization.KenlyGen {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class OperatorOverloadType : CobolProcedureType {
        
        private GenericParameterType[] _genericParameter;
        
        private CustomAttributeType[] _customAttributes;
        
        private IdentificationDivisionType _idDivision;
        
        private EnvironmentDivisionType _environmentDivision;
        
        private DataDivisionType _dataDivision;
        
        private ProcedureDivisionType _procedureDivision;
        
        private EndOperatorType _endMarker;
        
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
        
        private bool _extension;
        
        private string _forInterface;
        
        private bool _genericParameterSpecified;
        
        private bool _customAttributesSpecified;
        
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
        
        private bool _extensionSpecified;
        
        private bool _forInterfaceSpecified;
        
        public override DataDivisionType DataDiv {
            get {
                return this.DataDivision;
            }
        }
        
        public override bool DataDivSpecified {
            get {
                return this.DataDivisionSpecified;
            }
        }
        
        public override IdentificationDivisionType IdDiv {
            get {
                return this.IdDivision;
            }
        }
        
        public override bool IdDivSpecified {
            get {
                return this.IdDivisionSpecified;
            }
        }
        
        public override EnvironmentDivisionType EnvironmentDiv {
            get {
                return this.EnvironmentDivision;
            }
        }
        
        public override bool EnvironmentDivSpecified {
            get {
                return this.EnvironmentDivisionSpecified;
            }
        }
        
        public override ProcedureDivisionType ProcedureDiv {
            get {
                return this.ProcedureDivision;
            }
        }
        
        public override bool ProcedureDivSpecified {
            get {
                return this.ProcedureDivisionSpecified;
            }
        }
        
        public OperatorOverloadType() {
            this._static = false;
            this._final = false;
            this._override = false;
            this._abstract = false;
            this._redefine = false;
            this._sync = false;
            this._extension = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GenericParameter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public GenericParameterType[] GenericParameter {
            get {
                return this._genericParameter;
            }
            set {
                this._genericParameter = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CustomAttributes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public CustomAttributeType[] CustomAttributes {
            get {
                return this._customAttributes;
            }
            set {
                this._customAttributes = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public IdentificationDivisionType IdDivision {
            get {
                return this._idDivision;
            }
            set {
                this._idDivision = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public EnvironmentDivisionType EnvironmentDivision {
            get {
                return this._environmentDivision;
            }
            set {
                this._environmentDivision = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public DataDivisionType DataDivision {
            get {
                return this._dataDivision;
            }
            set {
                this._dataDivision = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public ProcedureDivisionType ProcedureDivision {
            get {
                return this._procedureDivision;
            }
            set {
                this._procedureDivision = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public EndOperatorType EndMarker {
            get {
                return this._endMarker;
            }
            set {
                this._endMarker = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public VisibilityEnumType Visibility {
            get {
                return this._visibility;
            }
            set {
                this._visibility = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VisibilitySpecified {
            get {
                return this.visibilityFieldSpecified;
            }
            set {
                this.visibilityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PropertyEnumType Property {
            get {
                return this._property;
            }
            set {
                this._property = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropertySpecified {
            get {
                return this.propertyFieldSpecified;
            }
            set {
                this.propertyFieldSpecified = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Override {
            get {
                return this._override;
            }
            set {
                this._override = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Redefine {
            get {
                return this._redefine;
            }
            set {
                this._redefine = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Sync {
            get {
                return this._sync;
            }
            set {
                this._sync = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Extension {
            get {
                return this._extension;
            }
            set {
                this._extension = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForInterface {
            get {
                return this._forInterface;
            }
            set {
                this._forInterface = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GenericParameterSpecified {
            get {
                return this._genericParameterSpecified;
            }
            set {
                this._genericParameterSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomAttributesSpecified {
            get {
                return this._customAttributesSpecified;
            }
            set {
                this._customAttributesSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdDivisionSpecified {
            get {
                return this._idDivisionSpecified;
            }
            set {
                this._idDivisionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnvironmentDivisionSpecified {
            get {
                return this._environmentDivisionSpecified;
            }
            set {
                this._environmentDivisionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataDivisionSpecified {
            get {
                return this._dataDivisionSpecified;
            }
            set {
                this._dataDivisionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcedureDivisionSpecified {
            get {
                return this._procedureDivisionSpecified;
            }
            set {
                this._procedureDivisionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndMarkerSpecified {
            get {
                return this._endMarkerSpecified;
            }
            set {
                this._endMarkerSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaticSpecified {
            get {
                return this._staticSpecified;
            }
            set {
                this._staticSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinalSpecified {
            get {
                return this._finalSpecified;
            }
            set {
                this._finalSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverrideSpecified {
            get {
                return this._overrideSpecified;
            }
            set {
                this._overrideSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AbstractSpecified {
            get {
                return this._abstractSpecified;
            }
            set {
                this._abstractSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RedefineSpecified {
            get {
                return this._redefineSpecified;
            }
            set {
                this._redefineSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SyncSpecified {
            get {
                return this._syncSpecified;
            }
            set {
                this._syncSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtensionSpecified {
            get {
                return this._extensionSpecified;
            }
            set {
                this._extensionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForInterfaceSpecified {
            get {
                return this._forInterfaceSpecified;
            }
            set {
                this._forInterfaceSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class IteratorType : CobolProcedureType {
        
        private GenericParameterType[] _genericParameter;
        
        private CustomAttributeType[] _customAttributes;
        
        private IdentificationDivisionType _idDivision;
        
        private EnvironmentDivisionType _environmentDivision;
        
        private DataDivisionType _dataDivision;
        
        private ProcedureDivisionType _procedureDivision;
        
        private EndIteratorType _endMarker;
        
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
        
        private bool _extension;
        
        private string _forInterface;
        
        private bool _genericParameterSpecified;
        
        private bool _customAttributesSpecified;
        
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
        
        private bool _extensionSpecified;
        
        private bool _forInterfaceSpecified;
        
        public override DataDivisionType DataDiv {
            get {
                return this.DataDivision;
            }
        }
        
        public override bool DataDivSpecified {
            get {
                return this.DataDivisionSpecified;
            }
        }
        
        public override IdentificationDivisionType IdDiv {
            get {
                return this.IdDivision;
            }
        }
        
        public override bool IdDivSpecified {
            get {
                return this.IdDivisionSpecified;
            }
        }
        
        public override EnvironmentDivisionType EnvironmentDiv {
            get {
                return this.EnvironmentDivision;
            }
        }
        
        public override bool EnvironmentDivSpecified {
            get {
                return this.EnvironmentDivisionSpecified;
            }
        }
        
        public override ProcedureDivisionType ProcedureDiv {
            get {
                return this.ProcedureDivision;
            }
        }
        
        public override bool ProcedureDivSpecified {
            get {
                return this.ProcedureDivisionSpecified;
            }
        }
        
        public IteratorType() {
            this._static = false;
            this._final = false;
            this._override = false;
            this._abstract = false;
            this._redefine = false;
            this._sync = false;
            this._extension = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GenericParameter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public GenericParameterType[] GenericParameter {
            get {
                return this._genericParameter;
            }
            set {
                this._genericParameter = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CustomAttributes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public CustomAttributeType[] CustomAttributes {
            get {
                return this._customAttributes;
            }
            set {
                this._customAttributes = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public IdentificationDivisionType IdDivision {
            get {
                return this._idDivision;
            }
            set {
                this._idDivision = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public EnvironmentDivisionType EnvironmentDivision {
            get {
                return this._environmentDivision;
            }
            set {
                this._environmentDivision = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public DataDivisionType DataDivision {
            get {
                return this._dataDivision;
            }
            set {
                this._dataDivision = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public ProcedureDivisionType ProcedureDivision {
            get {
                return this._procedureDivision;
            }
            set {
                this._procedureDivision = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public EndIteratorType EndMarker {
            get {
                return this._endMarker;
            }
            set {
                this._endMarker = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public VisibilityEnumType Visibility {
            get {
                return this._visibility;
            }
            set {
                this._visibility = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VisibilitySpecified {
            get {
                return this.visibilityFieldSpecified;
            }
            set {
                this.visibilityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PropertyEnumType Property {
            get {
                return this._property;
            }
            set {
                this._property = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropertySpecified {
            get {
                return this.propertyFieldSpecified;
            }
            set {
                this.propertyFieldSpecified = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Override {
            get {
                return this._override;
            }
            set {
                this._override = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Redefine {
            get {
                return this._redefine;
            }
            set {
                this._redefine = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Sync {
            get {
                return this._sync;
            }
            set {
                this._sync = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Extension {
            get {
                return this._extension;
            }
            set {
                this._extension = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForInterface {
            get {
                return this._forInterface;
            }
            set {
                this._forInterface = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GenericParameterSpecified {
            get {
                return this._genericParameterSpecified;
            }
            set {
                this._genericParameterSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomAttributesSpecified {
            get {
                return this._customAttributesSpecified;
            }
            set {
                this._customAttributesSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdDivisionSpecified {
            get {
                return this._idDivisionSpecified;
            }
            set {
                this._idDivisionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnvironmentDivisionSpecified {
            get {
                return this._environmentDivisionSpecified;
            }
            set {
                this._environmentDivisionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataDivisionSpecified {
            get {
                return this._dataDivisionSpecified;
            }
            set {
                this._dataDivisionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcedureDivisionSpecified {
            get {
                return this._procedureDivisionSpecified;
            }
            set {
                this._procedureDivisionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndMarkerSpecified {
            get {
                return this._endMarkerSpecified;
            }
            set {
                this._endMarkerSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaticSpecified {
            get {
                return this._staticSpecified;
            }
            set {
                this._staticSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinalSpecified {
            get {
                return this._finalSpecified;
            }
            set {
                this._finalSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverrideSpecified {
            get {
                return this._overrideSpecified;
            }
            set {
                this._overrideSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AbstractSpecified {
            get {
                return this._abstractSpecified;
            }
            set {
                this._abstractSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RedefineSpecified {
            get {
                return this._redefineSpecified;
            }
            set {
                this._redefineSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SyncSpecified {
            get {
                return this._syncSpecified;
            }
            set {
                this._syncSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtensionSpecified {
            get {
                return this._extensionSpecified;
            }
            set {
                this._extensionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForInterfaceSpecified {
            get {
                return this._forInterfaceSpecified;
            }
            set {
                this._forInterfaceSpecified = value;
            }
        }
    }

    public class EndMarkerType : CobolObjectType {
        
        public EndMarkerType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DescriptionAttribute("Cobol Function")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class CobolFunctionType : CobolProcedureType {
        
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
        
        public override IdentificationDivisionType IdDiv {
            get {
                return this.IdDivision;
            }
        }
        
        public override bool IdDivSpecified {
            get {
                return this.IdDivisionSpecified;
            }
        }
        
        public override EnvironmentDivisionType EnvironmentDiv {
            get {
                return this.EnvironmentDivision;
            }
        }
        
        public override bool EnvironmentDivSpecified {
            get {
                return this.EnvironmentDivisionSpecified;
            }
        }
        
        public override DataDivisionType DataDiv {
            get {
                return this.DataDivision;
            }
        }
        
        public override bool DataDivSpecified {
            get {
                return this.DataDivisionSpecified;
            }
        }
        
        public override ProcedureDivisionType ProcedureDiv {
            get {
                return this.ProcedureDivision;
            }
        }
        
        public override bool ProcedureDivSpecified {
            get {
                return this.ProcedureDivisionSpecified;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public IdentificationDivisionType IdDivision {
            get {
                return this._idDivision;
            }
            set {
                this._idDivision = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public EnvironmentDivisionType EnvironmentDivision {
            get {
                return this._environmentDivision;
            }
            set {
                this._environmentDivision = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public DataDivisionType DataDivision {
            get {
                return this._dataDivision;
            }
            set {
                this._dataDivision = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public ProcedureDivisionType ProcedureDivision {
            get {
                return this._procedureDivision;
            }
            set {
                this._procedureDivision = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public EndFunctionType EndMarker {
            get {
                return this._endMarker;
            }
            set {
                this._endMarker = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdDivisionSpecified {
            get {
                return this._idDivisionSpecified;
            }
            set {
                this._idDivisionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnvironmentDivisionSpecified {
            get {
                return this._environmentDivisionSpecified;
            }
            set {
                this._environmentDivisionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataDivisionSpecified {
            get {
                return this._dataDivisionSpecified;
            }
            set {
                this._dataDivisionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcedureDivisionSpecified {
            get {
                return this._procedureDivisionSpecified;
            }
            set {
                this._procedureDivisionSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndMarkerSpecified {
            get {
                return this._endMarkerSpecified;
            }
            set {
                this._endMarkerSpecified = value;
            }
        }
        
        public CobolFunctionType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class TypeNameType : CobolObjectType {
        
        private string _typeName;
        
        private bool _typeNameSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TypeName {
            get {
                return this._typeName;
            }
            set {
                this._typeName = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeNameSpecified {
            get {
                return this._typeNameSpecified;
            }
            set {
                this._typeNameSpecified = value;
            }
        }
        
        public TypeNameType() {
        }
    }
}

#pragma warning restore 1591
