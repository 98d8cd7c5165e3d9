using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System;

namespace QuabeVex.Modernization.IxsalioGen
{

    [XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    public class CobolValueTypeType : CobolTypeType
    {

        private TypeNameType[] _implements;

        private IdentificationDivisionType _idDivision;

        private EnvironmentDivisionType _environmentDivision;

        private DataDivisionType _dataDivision;

        private CobolModuleType[] _items;

        private CobolTypeType[] _nestedTypes;

        private EndValueTypeType _endMarker;

        private bool _valueType;

        private bool _partial;

        private string _inherits;

        private VisibilityEnumType _visibility;

        private bool visibilityFieldSpecified;

        private bool _static;

        private bool _abstract;

        private bool _final;

        private bool _serializable;

        private bool _sharingParent;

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

        public override DataDivisionType DataDiv => DataDivision;

        public override bool DataDivSpecified => DataDivisionSpecified;

        public override IdentificationDivisionType IdDiv => IdDivision;

        public override bool IdDivSpecified => IdDivisionSpecified;

        public override EnvironmentDivisionType EnvironmentDiv => EnvironmentDivision;

        public override bool EnvironmentDivSpecified => EnvironmentDivisionSpecified;

        public CobolValueTypeType()
        {
            this._valueType = false;
            this._partial = false;
            this._static = false;
            this._abstract = false;
            this._final = false;
            this._serializable = false;
            this._sharingParent = false;
        }

        [XmlElement("Implements", Order = 0, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TypeNameType[] Implements
        {
            get
            {
                return this._implements;
            }
            set
            {
                this._implements = value;
            }
        }

        [XmlElement(Order = 1, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public IdentificationDivisionType IdDivision
        {
            get
            {
                return this._idDivision;
            }
            set
            {
                this._idDivision = value;
            }
        }

        [XmlElement(Order = 2, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EnvironmentDivisionType EnvironmentDivision
        {
            get
            {
                return this._environmentDivision;
            }
            set
            {
                this._environmentDivision = value;
            }
        }

        [XmlElement(Order = 3, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DataDivisionType DataDivision
        {
            get
            {
                return this._dataDivision;
            }
            set
            {
                this._dataDivision = value;
            }
        }

        [XmlElement("Indexers", typeof(CobolIndexerType), Order = 4, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlElement("Iterator", typeof(IteratorType), Order = 4, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlElement("Methods", typeof(MethodType), Order = 4, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlElement("OperatorOverload", typeof(OperatorOverloadType), Order = 4, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlElement("Properties", typeof(CobolPropertyType), Order = 4, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CobolModuleType[] Items
        {
            get
            {
                return this._items;
            }
            set
            {
                this._items = value;
            }
        }

        [XmlElement("NestedTypes", Order = 5, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CobolTypeType[] NestedTypes
        {
            get
            {
                return this._nestedTypes;
            }
            set
            {
                this._nestedTypes = value;
            }
        }

        [XmlElement(Order = 6, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EndValueTypeType EndMarker
        {
            get
            {
                return this._endMarker;
            }
            set
            {
                this._endMarker = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue(false)]
        public bool ValueType
        {
            get
            {
                return this._valueType;
            }
            set
            {
                this._valueType = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue(false)]
        public bool Partial
        {
            get
            {
                return this._partial;
            }
            set
            {
                this._partial = value;
            }
        }

        [XmlAttribute()]
        public string Inherits
        {
            get
            {
                return this._inherits;
            }
            set
            {
                this._inherits = value;
            }
        }

        [XmlAttribute()]
        public VisibilityEnumType Visibility
        {
            get
            {
                return this._visibility;
            }
            set
            {
                this._visibility = value;
            }
        }

        [XmlIgnore()]
        public bool VisibilitySpecified
        {
            get
            {
                return this.visibilityFieldSpecified;
            }
            set
            {
                this.visibilityFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue(false)]
        public bool Static
        {
            get
            {
                return this._static;
            }
            set
            {
                this._static = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue(false)]
        public bool Abstract
        {
            get
            {
                return this._abstract;
            }
            set
            {
                this._abstract = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue(false)]
        public bool Final
        {
            get
            {
                return this._final;
            }
            set
            {
                this._final = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue(false)]
        public bool Serializable
        {
            get
            {
                return this._serializable;
            }
            set
            {
                this._serializable = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue(false)]
        public bool SharingParent
        {
            get
            {
                return this._sharingParent;
            }
            set
            {
                this._sharingParent = value;
            }
        }

        [XmlIgnore()]
        public bool ImplementsSpecified
        {
            get
            {
                return this._implementsSpecified;
            }
            set
            {
                this._implementsSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool IdDivisionSpecified
        {
            get
            {
                return this._idDivisionSpecified;
            }
            set
            {
                this._idDivisionSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool EnvironmentDivisionSpecified
        {
            get
            {
                return this._environmentDivisionSpecified;
            }
            set
            {
                this._environmentDivisionSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool DataDivisionSpecified
        {
            get
            {
                return this._dataDivisionSpecified;
            }
            set
            {
                this._dataDivisionSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool ItemsSpecified
        {
            get
            {
                return this._itemsSpecified;
            }
            set
            {
                this._itemsSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool NestedTypesSpecified
        {
            get
            {
                return this._nestedTypesSpecified;
            }
            set
            {
                this._nestedTypesSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool EndMarkerSpecified
        {
            get
            {
                return this._endMarkerSpecified;
            }
            set
            {
                this._endMarkerSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool ValueTypeSpecified
        {
            get
            {
                return this._valueTypeSpecified;
            }
            set
            {
                this._valueTypeSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool PartialSpecified
        {
            get
            {
                return this._partialSpecified;
            }
            set
            {
                this._partialSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool InheritsSpecified
        {
            get
            {
                return this._inheritsSpecified;
            }
            set
            {
                this._inheritsSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool StaticSpecified
        {
            get
            {
                return this._staticSpecified;
            }
            set
            {
                this._staticSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool AbstractSpecified
        {
            get
            {
                return this._abstractSpecified;
            }
            set
            {
                this._abstractSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool FinalSpecified
        {
            get
            {
                return this._finalSpecified;
            }
            set
            {
                this._finalSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool SerializableSpecified
        {
            get
            {
                return this._serializableSpecified;
            }
            set
            {
                this._serializableSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool SharingParentSpecified
        {
            get
            {
                return this._sharingParentSpecified;
            }
            set
            {
                this._sharingParentSpecified = value;
            }
        }
    }

    [XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    public class CobolIndexerType : CobolTypeType
    {

        private TypeNameType[] _indexers;

        private IdentificationDivisionType _idDivision;

        private EnvironmentDivisionType _environmentDivision;

        private DataDivisionType _dataDivision;

        private PropertyProcedureType[] _procedureDivision;

        private EndIndexerType _endMarker;

        private VisibilityEnumType _visibility;

        private bool visibilityFieldSpecified;

        private bool _abstract;

        private bool _override;

        private bool _indexersSpecified;

        private bool _idDivisionSpecified;

        private bool _environmentDivisionSpecified;

        private bool _dataDivisionSpecified;

        private bool _procedureDivisionSpecified;

        private bool _endMarkerSpecified;

        private bool _abstractSpecified;

        private bool _overrideSpecified;

        public override IdentificationDivisionType IdDiv => IdDivision;

        public override bool IdDivSpecified => IdDivisionSpecified;

        public override EnvironmentDivisionType EnvironmentDiv => EnvironmentDivision;

        public override bool EnvironmentDivSpecified => EnvironmentDivisionSpecified;

        public override DataDivisionType DataDiv => DataDivision;

        public override bool DataDivSpecified => DataDivisionSpecified;

        public CobolIndexerType()
        {
            this._abstract = false;
            this._override = false;
        }

        [XmlElement("Indexers", Order = 0, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TypeNameType[] Indexers
        {
            get
            {
                return this._indexers;
            }
            set
            {
                this._indexers = value;
            }
        }

        [XmlElement(Order = 1, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public IdentificationDivisionType IdDivision
        {
            get
            {
                return this._idDivision;
            }
            set
            {
                this._idDivision = value;
            }
        }

        [XmlElement(Order = 2, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EnvironmentDivisionType EnvironmentDivision
        {
            get
            {
                return this._environmentDivision;
            }
            set
            {
                this._environmentDivision = value;
            }
        }

        [XmlElement(Order = 3, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DataDivisionType DataDivision
        {
            get
            {
                return this._dataDivision;
            }
            set
            {
                this._dataDivision = value;
            }
        }

        [XmlElement("ProcedureDivision", Order = 4, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PropertyProcedureType[] ProcedureDivision
        {
            get
            {
                return this._procedureDivision;
            }
            set
            {
                this._procedureDivision = value;
            }
        }

        [XmlElement(Order = 5, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EndIndexerType EndMarker
        {
            get
            {
                return this._endMarker;
            }
            set
            {
                this._endMarker = value;
            }
        }

        [XmlAttribute()]
        public VisibilityEnumType Visibility
        {
            get
            {
                return this._visibility;
            }
            set
            {
                this._visibility = value;
            }
        }

        [XmlIgnore()]
        public bool VisibilitySpecified
        {
            get
            {
                return this.visibilityFieldSpecified;
            }
            set
            {
                this.visibilityFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue(false)]
        public bool Abstract
        {
            get
            {
                return this._abstract;
            }
            set
            {
                this._abstract = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue(false)]
        public bool Override
        {
            get
            {
                return this._override;
            }
            set
            {
                this._override = value;
            }
        }

        [XmlIgnore()]
        public bool IndexersSpecified
        {
            get
            {
                return this._indexersSpecified;
            }
            set
            {
                this._indexersSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool IdDivisionSpecified
        {
            get
            {
                return this._idDivisionSpecified;
            }
            set
            {
                this._idDivisionSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool EnvironmentDivisionSpecified
        {
            get
            {
                return this._environmentDivisionSpecified;
            }
            set
            {
                this._environmentDivisionSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool DataDivisionSpecified
        {
            get
            {
                return this._dataDivisionSpecified;
            }
            set
            {
                this._dataDivisionSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool ProcedureDivisionSpecified
        {
            get
            {
                return this._procedureDivisionSpecified;
            }
            set
            {
                this._procedureDivisionSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool EndMarkerSpecified
        {
            get
            {
                return this._endMarkerSpecified;
            }
            set
            {
                this._endMarkerSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool AbstractSpecified
        {
            get
            {
                return this._abstractSpecified;
            }
            set
            {
                this._abstractSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool OverrideSpecified
        {
            get
            {
                return this._overrideSpecified;
            }
            set
            {
                this._overrideSpecified = value;
            }
        }
    }

    [XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    public class CobolAttributeType : CobolTypeType
    {

        private TypeNameType[] _implements;

        private IdentificationDivisionType _idDivision;

        private EnvironmentDivisionType _environmentDivision;

        private DataDivisionType _dataDivision;

        private MethodType[] _methods;

        private EndAttributeType _endMarker;

        private VisibilityEnumType _visibility;

        private bool visibilityFieldSpecified;

        private bool _implementsSpecified;

        private bool _idDivisionSpecified;

        private bool _environmentDivisionSpecified;

        private bool _dataDivisionSpecified;

        private bool _methodsSpecified;

        private bool _endMarkerSpecified;

        public override DataDivisionType DataDiv => DataDivision;

        public override bool DataDivSpecified => DataDivisionSpecified;

        public override IdentificationDivisionType IdDiv => IdDivision;

        public override bool IdDivSpecified => IdDivisionSpecified;

        public override EnvironmentDivisionType EnvironmentDiv => EnvironmentDivision;

        public override bool EnvironmentDivSpecified => EnvironmentDivisionSpecified;

        [XmlElement("Implements", Order = 0, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TypeNameType[] Implements
        {
            get
            {
                return this._implements;
            }
            set
            {
                this._implements = value;
            }
        }

        [XmlElement(Order = 1, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public IdentificationDivisionType IdDivision
        {
            get
            {
                return this._idDivision;
            }
            set
            {
                this._idDivision = value;
            }
        }

        [XmlElement(Order = 2, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EnvironmentDivisionType EnvironmentDivision
        {
            get
            {
                return this._environmentDivision;
            }
            set
            {
                this._environmentDivision = value;
            }
        }

        [XmlElement(Order = 3, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DataDivisionType DataDivision
        {
            get
            {
                return this._dataDivision;
            }
            set
            {
                this._dataDivision = value;
            }
        }

        [XmlElement("Methods", Order = 4, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MethodType[] Methods
        {
            get
            {
                return this._methods;
            }
            set
            {
                this._methods = value;
            }
        }

        [XmlElement(Order = 5, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EndAttributeType EndMarker
        {
            get
            {
                return this._endMarker;
            }
            set
            {
                this._endMarker = value;
            }
        }

        [XmlAttribute()]
        public VisibilityEnumType Visibility
        {
            get
            {
                return this._visibility;
            }
            set
            {
                this._visibility = value;
            }
        }

        [XmlIgnore()]
        public bool VisibilitySpecified
        {
            get
            {
                return this.visibilityFieldSpecified;
            }
            set
            {
                this.visibilityFieldSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool ImplementsSpecified
        {
            get
            {
                return this._implementsSpecified;
            }
            set
            {
                this._implementsSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool IdDivisionSpecified
        {
            get
            {
                return this._idDivisionSpecified;
            }
            set
            {
                this._idDivisionSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool EnvironmentDivisionSpecified
        {
            get
            {
                return this._environmentDivisionSpecified;
            }
            set
            {
                this._environmentDivisionSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool DataDivisionSpecified
        {
            get
            {
                return this._dataDivisionSpecified;
            }
            set
            {
                this._dataDivisionSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool MethodsSpecified
        {
            get
            {
                return this._methodsSpecified;
            }
            set
            {
                this._methodsSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool EndMarkerSpecified
        {
            get
            {
                return this._endMarkerSpecified;
            }
            set
            {
                this._endMarkerSpecified = value;
            }
        }
    }
}
