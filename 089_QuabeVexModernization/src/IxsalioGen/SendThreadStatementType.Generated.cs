namespace QuabeVex.Modernization.IxsalioGen
{
    using System.Xml.Serialization;


    [System.ComponentModel.Description("Send Thread Statement (SOLBENOR)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class SendThreadStatementType : StatementType, IImperativeStatement {
        
        private OperandType _message;
        
        private OperandType[] _toThread;
        
        private SendTypeEnumType _sendType;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Message {
            get {
                return this._message;
            }
            set {
                this._message = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ToThread", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType[] ToThread {
            get {
                return this._toThread;
            }
            set {
                this._toThread = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SendTypeEnumType SendType {
            get {
                return this._sendType;
            }
            set {
                this._sendType = value;
            }
        }
        
        [XmlIgnore]
        public bool SendTypeSpecified { get; set; }
        
        [XmlIgnore]
        public bool MessageSpecified { get; set; }
        
        [XmlIgnore]
        public bool ToThreadSpecified { get; set; }
    }
}
