namespace QuabeVex.Modernization.KenlyGen
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CobolComponent))]
    [System.Xml.Serialization.XmlType(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Cobol Compiled Component")]
    [System.Xml.Serialization.XmlRootAttribute("CobolComponent", Namespace="http://quabevex.com/Modernization/KenlyGen", IsNullable=false)]
    public class CobolComponentType : CobolObjectType
    {
        private OptionsType _options;

        private CompilerMessageType[] _messages;

        private CommentStatsType _commentStats;

        private CommentsType _comments;

        private SourceFileType _sourceStructure;

        private CobolStructType[] _programs;

        private System.DateTime _compileTimeStamp;

        private bool compileTimeStampFieldSpecified;

        private string _version;

        private bool _optionsSpecified;

        private bool _messagesSpecified;

        private bool _commentStatsSpecified;

        private bool _commentsSpecified;

        private bool _sourceStructureSpecified;

        private bool _programsSpecified;

        private bool _versionSpecified;

        private static System.Xml.Serialization.XmlSerializer _componentSerializer;

        private static readonly object _componentSerializerLock = new object();

        /// <summary>
        /// Serializes the whole object at one time rather than one element at a time.
        /// </summary>
        /// <returns></returns>
        public override string Serialize()
        {
            System.IO.StreamReader sr = null;
            System.IO.MemoryStream ms = null;
            try
            {
                var root     = new XmlRootAttribute();
                root.ElementName = "CobolComponent";
                root.Namespace   = "http://quabevex.com/Modernization/KenlyGen";
                root.IsNullable  = true;

                System.Xml.Serialization.XmlSerializer ser;
                lock (_componentSerializerLock)
                {
                    if (_componentSerializer == null)
                        _componentSerializer = new System.Xml.Serialization.XmlSerializer(typeof(CobolComponent),
                            root);
                    ser = _componentSerializer;
                }
                ms = new System.IO.MemoryStream();
                ser.Serialize(ms, this);
                ms.Seek(0,System.IO.SeekOrigin.Begin);
                sr = new System.IO.StreamReader(ms);
                string xmlAsString = sr.ReadToEnd();
                return xmlAsString;
            }
            finally
            {
                if (sr != null)
                    sr.Dispose();
                if (ms != null)
                    ms.Dispose();
            }

        }

        protected override CobolComponent MyKenlyGen()
        {
            return (CobolComponent)(object)this;
        }

        protected override CobolModuleType MyModule()
        {
            return null;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces Namespaces = new System.Xml.Serialization.XmlSerializerNamespaces(
        new[] {
                new System.Xml.XmlQualifiedName("cbl", "http://quabevex.com/Modernization/KenlyGen"),
                new System.Xml.XmlQualifiedName("xsi", "http://www.w3.org/2001/XMLSchema-instance"),
            });
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="schemaLocation", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string SchemaLocation = "http://quabevex.com/Modernization/KenlyGen cobol.xsd";

        /// <remarks/>
        public CobolComponentType()
        {
            this._version = "0.0";
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OptionsType Options
        {
            get
            {
                return this._options;
            }
            set
            {
                this._options = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Messages", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public CompilerMessageType[] Messages
        {
            get
            {
                return this._messages;
            }
            set
            {
                this._messages = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public CommentStatsType CommentStats
        {
            get
            {
                return this._commentStats;
            }
            set
            {
                this._commentStats = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public CommentsType Comments
        {
            get
            {
                return this._comments;
            }
            set
            {
                this._comments = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public SourceFileType SourceStructure
        {
            get
            {
                return this._sourceStructure;
            }
            set
            {
                this._sourceStructure = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Programs", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public CobolStructType[] Programs
        {
            get
            {
                return this._programs;
            }
            set
            {
                this._programs = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime CompileTimeStamp
        {
            get
            {
                return this._compileTimeStamp;
            }
            set
            {
                this._compileTimeStamp = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompileTimeStampSpecified
        {
            get
            {
                return this.compileTimeStampFieldSpecified;
            }
            set
            {
                this.compileTimeStampFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0.0")]
        public string version
        {
            get
            {
                return this._version;
            }
            set
            {
                this._version = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OptionsSpecified
        {
            get
            {
                return this._optionsSpecified;
            }
            set
            {
                this._optionsSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MessagesSpecified
        {
            get
            {
                return this._messagesSpecified;
            }
            set
            {
                this._messagesSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommentStatsSpecified
        {
            get
            {
                return this._commentStatsSpecified;
            }
            set
            {
                this._commentStatsSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommentsSpecified
        {
            get
            {
                return this._commentsSpecified;
            }
            set
            {
                this._commentsSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceStructureSpecified
        {
            get
            {
                return this._sourceStructureSpecified;
            }
            set
            {
                this._sourceStructureSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProgramsSpecified
        {
            get
            {
                return this._programsSpecified;
            }
            set
            {
                this._programsSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified
        {
            get
            {
                return this._versionSpecified;
            }
            set
            {
                this._versionSpecified = value;
            }
        }
    }
}
