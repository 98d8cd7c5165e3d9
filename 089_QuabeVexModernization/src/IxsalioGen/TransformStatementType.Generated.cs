namespace QuabeVex.Modernization.IxsalioGen
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class TransformStatementType : StatementType {
        
        private OperandType[] _operands;
        
        private TransformClauseType[] _transformClauses;
        
        [System.Xml.Serialization.XmlElementAttribute("Operands", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType[] Operands {
            get {
                return this._operands;
            }
            set {
                this._operands = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TransformClauses", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public TransformClauseType[] TransformClauses {
            get {
                return this._transformClauses;
            }
            set {
                this._transformClauses = value;
            }
        }
        
        [XmlIgnore]
        public bool OperandsSpecified { get; set; }
        
        [XmlIgnore]
        public bool TransformClausesSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class TransformClauseType : InspectClauseType {
    }
}
