namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class TimeOfDayOperandType : OperandType {
        internal override System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException();
        }
        public override bool ValueVaries() {
            return false;
        }
    }
}
