/*
 * Declares one index name, which is rendered in COBOL text as its bare name with no declaration
 * clauses after it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;

namespace QuabeVex.Modernization.KenlyGen {
    [Serializable(), 
     XmlType(Namespace="http://quabevex.com/Modernization/KenlyGen"), 
     GeneratedCode("System.Xml", "4.8.4084.0"), 
     DesignerCategory("code"), 
     DebuggerStepThrough(), 
     Description("Index-name item declaration")]
    public class IndexNameType : CobolItemType {

        private string _stride;

        private bool _strideSpecified;

        [XmlIgnore()]
        public bool StrideSpecified {
            get {
                return this._strideSpecified;
            }
            set {
                this._strideSpecified = value;
            }
        }

        /// <summary>
        /// xs:integer has no fixed bound, so Stride is kept as a string and is not parsed; it plays
        /// no part in the text this class produces.
        /// </summary>
        [XmlAttribute(DataType="integer")]
        public string Stride {
            get {
                return this._stride;
            }
            set {
                this._stride = value;
            }
        }

        override public string ToCobolText() {
            return Name;
        }

        /// <summary>
        /// An empty sequence means no property clauses follow the name in the declaration.
        /// </summary>
        override public IEnumerable<string> DeclProperties() {
            return Enumerable.Empty<string>();
        }
    }
}
