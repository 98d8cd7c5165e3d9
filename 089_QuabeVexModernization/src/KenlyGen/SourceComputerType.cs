/*
 * Models the SOURCE-COMPUTER paragraph, whose only content is an optional DebuggingMode element.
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
    public class SourceComputerType : CobolObjectType {

        private DebuggingModeType _debuggingMode;

        private bool _debuggingModeSpecified;

        [XmlIgnore()]
        public bool DebuggingModeSpecified {
            get {
                return this._debuggingModeSpecified;
            }
            set {
                this._debuggingModeSpecified = value;
            }
        }

        /// <summary>
        /// DebuggingModeType has no members, so this setting is carried only by the element being
        /// present. The element is written while DebuggingModeSpecified is true, and reading it
        /// sets the flag.
        /// </summary>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public DebuggingModeType DebuggingMode {
            get {
                return this._debuggingMode;
            }
            set {
                this._debuggingMode = value;
            }
        }
    }
}
