using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
using QuabeVex.Modernization.KenlyGen;

namespace QuabeVex.Modernization.KenlyGen
{
    /// <summary>
    ///Delete file statement Type </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    public class DeleteFileStatementType : StatementType
    {

        private FileOperandType[] _file;

        private bool _fileSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("File", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public FileOperandType[] File
        {
            get
            {
                return this._file;
            }
            set
            {
                this._file = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileSpecified
        {
            get
            {
                return this._fileSpecified;
            }
            set
            {
                this._fileSpecified = value;
            }
        }
    }

}
