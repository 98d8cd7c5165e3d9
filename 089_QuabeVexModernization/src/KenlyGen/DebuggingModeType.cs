/*
 * Empty element type with no members; its meaning comes only from being present, as with
 * SourceComputerType's DebuggingMode.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace QuabeVex.Modernization.KenlyGen {
    [Serializable, 
     DesignerCategory("code"), 
     DebuggerStepThrough, 
     XmlType(Namespace="http://quabevex.com/Modernization/KenlyGen"), 
     GeneratedCode("System.Xml", "4.8.4084.0")]
    public class DebuggingModeType : CobolObjectType {
    }
}
