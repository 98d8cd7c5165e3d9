namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("The operand ANY")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class AnyOperandType : OperandType {
        public override bool ValueVaries() {
            return false;
        }
        internal override System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
        }
    }
}
