/*
 * Declares an object reference data item whose usage clause is OBJECT and which can carry a type
 * name as an XML attribute.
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
     Description("Object data item declaration")]
    public class ObjectDataItemType : DataItemType {

        private string _typeName;

        private bool _typeNameSpecified;

        [XmlIgnore()]
        public bool TypeNameSpecified {
            get {
                return this._typeNameSpecified;
            }
            set {
                this._typeNameSpecified = value;
            }
        }

        [XmlAttribute()]
        public string TypeName {
            get {
                return this._typeName;
            }
            set {
                this._typeName = value;
            }
        }

        /// <summary>
        /// The usage text is fixed and does not include TypeName, so the type name never appears in
        /// this clause.
        /// </summary>
        override public string UsageClause() {
            return "USAGE IS OBJECT";
        }
    }
}
