namespace QuabeVex.Modernization.KenlyGen
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Compiler Options")]
    public partial class OptionsType : CobolObjectType
    {

        private CompilerVersionInformationType _compilerVersionInformation;

        private SourceFormatType _sourceFormat;
        private CompileOptionType[] _compileOption;

        private bool _compilerVersionInformationSpecified;

        private bool _sourceFormatSpecified;

        private bool _compileOptionSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public CompilerVersionInformationType CompilerVersionInformation
        {
            get
            {
                return this._compilerVersionInformation;
            }
            set
            {
                this._compilerVersionInformation = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public SourceFormatType SourceFormat
        {
            get
            {
                return this._sourceFormat;
            }
            set
            {
                this._sourceFormat = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CompileOption", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public CompileOptionType[] CompileOption
        {
            get
            {
                return this._compileOption;
            }
            set
            {
                this._compileOption = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompilerVersionInformationSpecified
        {
            get
            {
                return this._compilerVersionInformationSpecified;
            }
            set
            {
                this._compilerVersionInformationSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceFormatSpecified
        {
            get
            {
                return this._sourceFormatSpecified;
            }
            set
            {
                this._sourceFormatSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompileOptionSpecified
        {
            get
            {
                return this._compileOptionSpecified;
            }
            set
            {
                this._compileOptionSpecified = value;
            }
        }
    }
}
