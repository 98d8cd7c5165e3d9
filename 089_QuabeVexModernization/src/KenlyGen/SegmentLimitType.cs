/*
 * Holds the segment limit of OBJECT-COMPUTER as a single integer attribute.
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
    public class SegmentLimitType : CobolObjectType {

        private string _value;

        private bool _valueSpecified;

        [XmlIgnore()]
        public bool ValueSpecified {
            get {
                return this._valueSpecified;
            }
            set {
                this._valueSpecified = value;
            }
        }

        /// <summary>
        /// xs:integer has no fixed bound, so the value is kept as a string and is neither checked
        /// nor parsed here. It is written only while ValueSpecified is true.
        /// </summary>
        [XmlAttribute(DataType="integer")]
        public string Value {
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }
    }
}
