/*
 * Renders a list of index names as an INDEXED BY phrase, taking each name from
 * IndexNameType.ToCobolText.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuabeVex.Modernization.KenlyGen {
    [Serializable(), 
     XmlType(Namespace="http://quabevex.com/Modernization/KenlyGen"), 
     GeneratedCode("System.Xml", "4.8.4084.0"), 
     DesignerCategory("code"), 
     DebuggerStepThrough(), 
     Description("List of index-name item declarations")]
    public class IndexNameListType : CobolObjectType {

        private IndexNameType[] _indexName;

        private bool _indexNameSpecified;

        [XmlIgnore()]
        public bool IndexNameSpecified {
            get {
                return this._indexNameSpecified;
            }
            set {
                this._indexNameSpecified = value;
            }
        }

        [XmlElement("IndexName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public IndexNameType[] IndexName {
            get {
                return this._indexName;
            }
            set {
                this._indexName = value;
            }
        }

        /// <summary>
        /// The leading space lets the phrase be appended directly after the preceding text. Names
        /// X1 and X2 give " INDEXED BY X1 X2". An empty array gives " INDEXED BY" alone, and a null
        /// IndexName throws when the loop starts, whatever IndexNameSpecified says.
        /// </summary>
        override public string ToCobolText() {
            var txt = " INDEXED BY";
            foreach(var item in IndexName) {
                txt += " " + item.ToCobolText();
            }
            return txt;
        }
    }
}
