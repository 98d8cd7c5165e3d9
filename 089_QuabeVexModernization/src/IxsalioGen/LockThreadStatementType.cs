using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.IxsalioGen;

[GeneratedCode("System.Xml", "4.8.4084.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
public class LockThreadStatementType : StatementType
{
}
