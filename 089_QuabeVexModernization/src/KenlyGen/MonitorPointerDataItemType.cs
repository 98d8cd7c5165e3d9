/*
 * Declares a monitor-pointer data item. It overrides only the usage clause text, so every other
 * part of the declaration comes from DataItemType.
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
     Description("Monitor-pointer data item declaration")]
    public class MonitorPointerDataItemType : DataItemType {

        override public string UsageClause() {
            return "USAGE IS MONITOR-POINTER";
        }
    }
}
