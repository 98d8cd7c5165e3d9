/*
 * Represents an environment division with optional configuration and input-output sections. It
 * passes the decimal-point and currency lookups down to ConfigurationSectionType, which in turn
 * reads SPECIAL-NAMES. Both lookups fall back to false or null when the configuration section is
 * not flagged present.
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
     Description("Environment Division")]
    public class EnvironmentDivisionType : DivisionType {

        private ConfigurationSectionType _configuration;

        private InputOutputSectionType _inputOutput;

        private bool _configurationSpecified;

        private bool _inputOutputSpecified;

        /// <summary>
        /// Being internal, this property is not mapped by XmlSerializer even without XmlIgnore.
        /// ConfigurationSpecified must not be true while Configuration is null, or the read throws.
        /// </summary>
        internal bool DecimalPointIsComma { get {
            var val = false;
            if( ConfigurationSpecified ) {
                val = Configuration.DecimalPointIsComma;
            }
            return val;
        } }

        [XmlIgnore()]
        internal CurrencyType Currency { get {
            CurrencyType val = null;
            if( ConfigurationSpecified ) {
                val = Configuration.Currency;
            }
            return val;
        } }

        /// <summary>
        /// Configuration is written before InputOutput, as Order 0 and 1 set.
        /// </summary>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ConfigurationSectionType Configuration {
            get {
                return this._configuration;
            }
            set {
                this._configuration = value;
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public InputOutputSectionType InputOutput {
            get {
                return this._inputOutput;
            }
            set {
                this._inputOutput = value;
            }
        }

        [XmlIgnore()]
        public bool ConfigurationSpecified {
            get {
                return this._configurationSpecified;
            }
            set {
                this._configurationSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool InputOutputSpecified {
            get {
                return this._inputOutputSpecified;
            }
            set {
                this._inputOutputSpecified = value;
            }
        }
    }
}
