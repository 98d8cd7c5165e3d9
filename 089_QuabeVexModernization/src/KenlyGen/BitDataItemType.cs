/*
 * Models a bit data item whose picture is the digit 1 repeated Length times and whose usage clause
 * is BIT.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace QuabeVex.Modernization.KenlyGen {
    /// <summary>
    /// XmlInclude lets the serializer read and write BitGroupDataItemType wherever this type is
    /// declared.
    /// </summary>
    [Serializable(), 
     XmlInclude(typeof(BitGroupDataItemType)), 
     XmlType(Namespace="http://quabevex.com/Modernization/KenlyGen"), 
     GeneratedCode("System.Xml", "4.8.4084.0"), 
     DesignerCategory("code"), 
     DebuggerStepThrough(), 
     Description("Boolean bit data item declaration")]
    public class BitDataItemType : DataItemType {
        /// <summary>
        /// With Length 8 the result is "1(8)".
        /// </summary>
        override public string PictureClausePicture() {
            return "1(" + this.Length + ")";
        }

        override public string UsageClause() {
            return "USAGE IS BIT";
        }
    }
}
