namespace QuabeVex.Modernization.KenlyGen
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class CompileOptionType : ASTMObjectType
    {

        private CompileOptionParameterType[] _parameter;

        private DirectiveEnumType _option;

        private bool _parameterSpecified;

        private bool _optionSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Parameter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public CompileOptionParameterType[] Parameter
        {
            get
            {
                return this._parameter;
            }
            set
            {
                this._parameter = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DirectiveEnumType Option
        {
            get
            {
                return this._option;
            }
            set
            {
                this._option = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParameterSpecified
        {
            get
            {
                return this._parameterSpecified;
            }
            set
            {
                this._parameterSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OptionSpecified
        {
            get
            {
                return this._optionSpecified;
            }
            set
            {
                this._optionSpecified = value;
            }
        }
    }
}
