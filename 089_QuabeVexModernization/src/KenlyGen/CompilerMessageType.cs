namespace QuabeVex.Modernization.KenlyGen
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Compiler Message")]
    public class CompilerMessageType : CobolObjectType
    {

        private string _errorCode;

        private string _severity;

        private string _text;

        private bool _errorCodeSpecified;

        private bool _severitySpecified;

        private bool _textSpecified;

        /// <summary>
        /// Looks for a message that indicates a copybook could not be resolved
        /// </summary>
        /// <param name="missingcopy">The missing copybook, if one was found</param>
        /// <returns>true if a "missing copybook" message was found, false otherwise</returns>
        public bool MissingCopyBook(out string missingcopy)
        {
            bool retVal = false;
            missingcopy = "";
            if (this.Text.StartsWith("Unknown COPY file ") && this.Text.EndsWith(" specified"))
            {
                missingcopy = this.Text.Substring(18, this.Text.Length - (18 + 10));
                retVal = true;
            }
            return retVal;
        }
        public bool MissingDirective(out string missingDirective)
        {
            bool retVal = false;
            missingDirective = "";
            if (this.ErrorCode == "149")
            {
                missingDirective = "SQL";
                retVal = true;
            }
            else if (this.Text.StartsWith("No ") && this.Text.EndsWith(" directives have been set"))
            {
                missingDirective = this.Text.Substring(3, this.Text.Length - (3 + 25));
                retVal = true;
            }
            return retVal;
        }

        public bool ECMWarning()
        {
            return this.ErrorCode == "801";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string ErrorCode
        {
            get
            {
                return this._errorCode;
            }
            set
            {
                this._errorCode = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Severity
        {
            get
            {
                return this._severity;
            }
            set
            {
                this._severity = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Text
        {
            get
            {
                return this._text;
            }
            set
            {
                this._text = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErrorCodeSpecified
        {
            get
            {
                return this._errorCodeSpecified;
            }
            set
            {
                this._errorCodeSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeveritySpecified
        {
            get
            {
                return this._severitySpecified;
            }
            set
            {
                this._severitySpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TextSpecified
        {
            get
            {
                return this._textSpecified;
            }
            set
            {
                this._textSpecified = value;
            }
        }
    }
}
