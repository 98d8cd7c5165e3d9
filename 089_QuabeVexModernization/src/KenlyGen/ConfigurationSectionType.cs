/*
 * Holds the configuration section of an environment division as up to seven optional XML child
 * elements, each paired with a flag saying whether it is present, plus two read-only lookups that
 * reach into SPECIAL-NAMES. EnvironmentDivisionType calls these lookups to learn the decimal-point
 * and currency settings. XmlSerializer writes a child only while its flag is true and sets the
 * flag when it reads that child, so code that builds this object by hand must set each flag along
 * with its value.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace QuabeVex.Modernization.KenlyGen {
    [Serializable(), 
     XmlType(Namespace="http://quabevex.com/Modernization/KenlyGen"), 
     GeneratedCode("System.Xml", "4.8.4084.0"), 
     DesignerCategory("code"), 
     DebuggerStepThrough(), 
     Description("Configuration Section")]
    public class ConfigurationSectionType : ReservedSectionType {

        private SourceComputerType _sourceComputer;

        private ObjectComputerType _objectComputer;

        private SpecialNamesType _specialNames;

        private RepositoryType _repository;

        private GenericParameterType[] _genericParameter;

        private CustomAttributeType[] _classAttributes;

        private CustomAttributeType[] _assemblyAttributes;

        /// <summary>
        /// The Specified flags are kept apart from whether the fields are null: a field can be
        /// assigned while its flag is false, and it is then neither written to XML nor read by the
        /// lookups below.
        /// </summary>
        private bool _sourceComputerSpecified;

        private bool _objectComputerSpecified;

        private bool _specialNamesSpecified;

        private bool _repositorySpecified;

        private bool _genericParameterSpecified;

        private bool _classAttributesSpecified;

        private bool _assemblyAttributesSpecified;

        /// <summary>
        /// A configuration section declares no data items, so this reports false whatever the
        /// section holds.
        /// </summary>
        override public bool HasDataItems {
            get {
                return false;
            }
        }

        /// <summary>
        /// Reads the SPECIAL-NAMES setting only when that element is flagged present and otherwise
        /// yields false. The flag must not be true while SpecialNames is null, or the read throws
        /// NullReferenceException.
        /// </summary>
        [XmlIgnore()]
        internal bool DecimalPointIsComma { get {
            var val = false;
            if( SpecialNamesSpecified ) {
                val = SpecialNames.DecimalPointIsComma;
            }
            return val;
        } }

        [XmlIgnore()]
        internal CurrencyType Currency { get {
            CurrencyType val = null;
            if( SpecialNamesSpecified && SpecialNames.CurrencySpecified ) {
                val = SpecialNames.Currency;
            }
            return val;
        } }

        /// <summary>
        /// XmlIgnore keeps the flag out of the XML, while XmlSerializer still consults it by the
        /// Specified naming convention to decide whether to emit SourceComputer.
        /// </summary>
        [XmlIgnore()]
        public bool SourceComputerSpecified {
            get {
                return this._sourceComputerSpecified;
            }
            set {
                this._sourceComputerSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool ObjectComputerSpecified {
            get {
                return this._objectComputerSpecified;
            }
            set {
                this._objectComputerSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool SpecialNamesSpecified {
            get {
                return this._specialNamesSpecified;
            }
            set {
                this._specialNamesSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool RepositorySpecified {
            get {
                return this._repositorySpecified;
            }
            set {
                this._repositorySpecified = value;
            }
        }

        [XmlIgnore()]
        public bool GenericParameterSpecified {
            get {
                return this._genericParameterSpecified;
            }
            set {
                this._genericParameterSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool ClassAttributesSpecified {
            get {
                return this._classAttributesSpecified;
            }
            set {
                this._classAttributesSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool AssemblyAttributesSpecified {
            get {
                return this._assemblyAttributesSpecified;
            }
            set {
                this._assemblyAttributesSpecified = value;
            }
        }

        /// <summary>
        /// Order values 0 to 6 fix the sequence of child elements, and once any member sets Order,
        /// XmlSerializer requires every serialized element member of the class to set it.
        /// Unqualified form writes the children without the type's namespace.
        /// </summary>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public SourceComputerType SourceComputer {
            get {
                return this._sourceComputer;
            }
            set {
                this._sourceComputer = value;
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public ObjectComputerType ObjectComputer {
            get {
                return this._objectComputer;
            }
            set {
                this._objectComputer = value;
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public SpecialNamesType SpecialNames {
            get {
                return this._specialNames;
            }
            set {
                this._specialNames = value;
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public RepositoryType Repository {
            get {
                return this._repository;
            }
            set {
                this._repository = value;
            }
        }

        /// <summary>
        /// Naming the element on an array property makes each entry a separate GenericParameter
        /// element with no wrapper element; a null array writes nothing.
        /// </summary>
        [XmlElement("GenericParameter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public GenericParameterType[] GenericParameter {
            get {
                return this._genericParameter;
            }
            set {
                this._genericParameter = value;
            }
        }

        /// <summary>
        /// ClassAttributes and AssemblyAttributes share CustomAttributeType, and their distinct
        /// element names are what keep the two lists apart when the XML is read back.
        /// </summary>
        [XmlElement("ClassAttributes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public CustomAttributeType[] ClassAttributes {
            get {
                return this._classAttributes;
            }
            set {
                this._classAttributes = value;
            }
        }

        [XmlElement("AssemblyAttributes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public CustomAttributeType[] AssemblyAttributes {
            get {
                return this._assemblyAttributes;
            }
            set {
                this._assemblyAttributes = value;
            }
        }
    }
}
