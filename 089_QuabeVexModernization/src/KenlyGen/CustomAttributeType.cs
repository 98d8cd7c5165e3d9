/*
 * Describes one custom attribute as used by ConfigurationSectionType's ClassAttributes and
 * AssemblyAttributes lists: its name as an XML attribute, positional arguments as OperandType
 * elements and named arguments as NamedParameterType elements. Each member has a Specified flag
 * that XmlSerializer checks before writing the member and sets when it reads it.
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
     DebuggerStepThrough()]
    public class CustomAttributeType : CobolObjectType {

        private OperandType[] _parameters;

        private NamedParameterType[] _namedParameters;

        private string _name;

        private bool _parametersSpecified;

        private bool _namedParametersSpecified;

        private bool _nameSpecified;

        [XmlIgnore()]
        public bool ParametersSpecified {
            get {
                return this._parametersSpecified;
            }
            set {
                this._parametersSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool NamedParametersSpecified {
            get {
                return this._namedParametersSpecified;
            }
            set {
                this._namedParametersSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool NameSpecified {
            get {
                return this._nameSpecified;
            }
            set {
                this._nameSpecified = value;
            }
        }

        /// <summary>
        /// Order 0 and 1 place the positional arguments before the named ones in the XML, and each
        /// argument becomes its own Parameters element.
        /// </summary>
        [XmlElement("Parameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType[] Parameters {
            get {
                return this._parameters;
            }
            set {
                this._parameters = value;
            }
        }

        [XmlElement("NamedParameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public NamedParameterType[] NamedParameters {
            get {
                return this._namedParameters;
            }
            set {
                this._namedParameters = value;
            }
        }

        /// <summary>
        /// Name is an XML attribute rather than an element, so it takes no Order value and sits on
        /// the element itself.
        /// </summary>
        [XmlAttribute()]
        public string Name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
    }
}
