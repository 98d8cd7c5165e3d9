using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
using QuabeVex.Modernization.KenlyGen;

namespace QuabeVex.Modernization.KenlyGen {
    /// <summary>
    ///Declare statement Type </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [DescriptionAttribute("Declare Statement")]
    public class DeclareStatementType : StatementType, IImperativeStatement {
        
        private DataOperandType[] _operand;
        
        private QuabeVex.Modernization.KenlyGen.OperandType _value;
        
        private bool _operandSpecified;
        
        private bool _valueSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Operand", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public DataOperandType[] Operand {
            get {
                return this._operand;
            }
            set {
                this._operand = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public QuabeVex.Modernization.KenlyGen.OperandType Value {
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperandSpecified {
            get {
                return this._operandSpecified;
            }
            set {
                this._operandSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified {
            get {
                return this._valueSpecified;
            }
            set {
                this._valueSpecified = value;
            }
        }
    }
}
