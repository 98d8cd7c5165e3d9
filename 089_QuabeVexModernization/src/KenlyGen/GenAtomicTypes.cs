using System;
using System.Collections;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.CodeDom;

namespace QuabeVex.Modernization.KenlyGen {
[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class ParenthesizedConditionType : ConditionType {
        
        private ConditionType _condition;

        private bool _conditionSpecified;

        internal override CodeExpression ToCodeDomExpr()
        {
            throw new NotImplementedException();
        }

        public override bool ValueVaries()
        {
            var vary = false;
            if (ConditionSpecified)
                vary = Condition.ValueVaries();
               
            return vary;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ConditionType Condition
        {
            get
            {
                return this._condition;
            }
            set
            {
                this._condition = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConditionSpecified
        {
            get
            {
                return this._conditionSpecified;
            }
            set
            {
                this._conditionSpecified = value;
            }
        }
    }

[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
[System.ComponentModel.DescriptionAttribute("Representation of a bracketed expression")]
    public class ParenthesizedExpressionType : OperandType {

        private OperandType _expression;

        private bool _expressionSpecified;

        internal override CodeExpression ToCodeDomExpr()
        {
            throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
        }

        public override bool ValueVaries()
        {
            var vary = false;
            if (ExpressionSpecified)
                vary = Expression.ValueVaries();
            
            return vary;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Expression
        {
            get
            {
                return this._expression;
            }
            set
            {
                this._expression = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpressionSpecified
        {
            get
            {
                return this._expressionSpecified;
            }
            set
            {
                this._expressionSpecified = value;
            }
        }
    }

[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
[System.ComponentModel.DescriptionAttribute("Representation of operand NULL")]
    public class NullOperandType: OperandType, IStaticValueOperandType {

        public override bool ValueVaries()
        {
            return false;
        }

        internal override CodeExpression ToCodeDomExpr()
        {
            throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
        }

        public bool GetStaticValue(out string val)
        {
            val = "Null";
            return true;
        }

        public bool TryParse(out double val)
        {
            val = 0.0;

            return false;
        }
    }

[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
[System.ComponentModel.DescriptionAttribute("A multi-value VALUE clause")]
    public class MultiValueOperandType: OperandType, IConstituentsOperandType {

        private FromValueType[] _from;

        private ToValueType[] _to;

        private OperandType[] _values;

        private bool _fromSpecified;

        private bool _toSpecified;

        private bool _valuesSpecified;

        public override bool ValueVaries()
        {
             var vary = false;
            if (ValuesSpecified)
                vary = Values.Any(x => x.ValueVaries());

            return vary;
        }

        internal override CodeExpression ToCodeDomExpr()
        {
            throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
        }

        public IEnumerable<IDataDeclaration> FindDataDeclarations()
        {
            throw new NotImplementedException();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("From", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FromValueType[] From
        {
            get
            {
                return this._from;
            }
            set
            {
                this._from = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("To", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public ToValueType[] To
        {
            get
            {
                return this._to;
            }
            set
            {
                this._to = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Values", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType[] Values
        {
            get
            {
                return this._values;
            }
            set
            {
                this._values = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromSpecified
        {
            get
            {
                return this._fromSpecified;
            }
            set
            {
                this._fromSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToSpecified
        {
            get
            {
                return this._toSpecified;
            }
            set
            {
                this._toSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValuesSpecified
        {
            get
            {
                return this._valuesSpecified;
            }
            set
            {
                this._valuesSpecified = value;
            }
        }
    }

[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class MethodGroupOperandType : OperandType {
        private OperandType _object;

        private OperandType _name;

        private bool _objectSpecified;

        private bool _nameSpecified;

        internal override CodeExpression ToCodeDomExpr()
        {
            throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
        }

        public override bool ValueVaries()
        {
            throw new NotImplementedException();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Object
        {
            get
            {
                return this._object;
            }
            set
            {
                this._object = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObjectSpecified
        {
            get
            {
                return this._objectSpecified;
            }
            set
            {
                this._objectSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NameSpecified
        {
            get
            {
                return this._nameSpecified;
            }
            set
            {
                this._nameSpecified = value;
            }
        }
    }

[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class FromValueType : CobolObjectType {
        
        private string _value;

        private bool _valueSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified
        {
            get
            {
                return this._valueSpecified;
            }
            set
            {
                this._valueSpecified = value;
            }
        }
    }

[SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class ToValueType : CobolObjectType {
        private string _value;

        private bool _valueSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified
        {
            get
            {
                return this._valueSpecified;
            }
            set
            {
                this._valueSpecified = value;
            }
        }
    }
}
