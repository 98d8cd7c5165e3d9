namespace QuabeVex.Modernization.IxsalioGen
{
    using System.Xml.Serialization;


    [System.ComponentModel.Description("Stop Run Statement")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class StopRunStatementType : StatementType, IImperativeStatement {
        
        private OperandType _returning;
        
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Returning {
            get {
                return this._returning;
            }
            set {
                this._returning = value;
            }
        }
        
        [XmlIgnore]
        public bool ReturningSpecified { get; set; }
    }
}
