/*
 * Holds one named argument of a custom attribute, with the name as an XML attribute and the value
 * as a single OperandType element. CustomAttributeType keeps these in its NamedParameters array,
 * after the positional Parameters.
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
    public class NamedParameterType : CobolObjectType {

        private OperandType _value;

        private string _name;

        private bool _valueSpecified;

        private bool _nameSpecified;

        /// <summary>
        /// Value and Name each have their own flag. XmlSerializer writes a member only while its
        /// flag is true and sets the flag when it reads that member, so a value assigned without
        /// its flag is dropped on output.
        /// </summary>
        [XmlIgnore()]
        public bool ValueSpecified {
            get {
                return this._valueSpecified;
            }
            set {
                this._valueSpecified = value;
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

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Value {
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }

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
