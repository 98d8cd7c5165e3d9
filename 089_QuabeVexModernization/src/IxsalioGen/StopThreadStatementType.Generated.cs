namespace QuabeVex.Modernization.IxsalioGen
{
    using System.Xml.Serialization;


    [System.ComponentModel.Description("Stop Thread Statement")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class StopThreadStatementType : StatementType, IImperativeStatement {
        
        private DataOperandType _threadID;
        
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public DataOperandType ThreadID {
            get {
                return this._threadID;
            }
            set {
                this._threadID = value;
            }
        }
        
        [XmlIgnore]
        public bool ThreadIDSpecified { get; set; }
    }
}
