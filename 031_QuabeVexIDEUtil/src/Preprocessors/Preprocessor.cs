using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace QuabeVex.IDE.Util.Preprocessors
{
    /// <summary>
    /// Settings saved as XML attributes. The ShouldSerializeX methods follow the XmlSerializer
    /// pattern that decides which attributes are written.
    /// </summary>
    public class Preprocessor : INotifyPropertyChanged
    {
        private string _name;
        private string _directives;
        private bool _enabled;

        #region public Members

        // This is the name within the directory (e.g. CA2E).
        // It is not a description of what the PreProcessor does.
        [XmlAttributeAttribute]
        public string Name 
        {
            get { return _name; }
            set
            {
                // Change events fire only on a real change, and only for Name, Directives and
                // Enabled. The other properties raise none.
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        // This is the Vendor that is using the Preprocessor to identify themselves
        [XmlAttributeAttribute]
        [DefaultValue("")]
        public string Vendor { get; set; }

        /// <summary>
        /// Vendor and ID are written only for installed preprocessors, where both are non-blank.
        /// Path and FileExtension are written only for the others.
        /// </summary>
        public bool ShouldSerializeVendor()
        {
            return IsInstalledPreprocessor();
        }

        // This is the primary ID of the Preprocessor
        [XmlAttributeAttribute]
        [DefaultValue("")]
        public string ID { get; set; }

        public bool ShouldSerializeID()
        {
            return IsInstalledPreprocessor();
        }

        
        // This is the config file used an input to the Preprocessor
        [XmlAttributeAttribute]
        [DefaultValue("")]
        public string Path { get; set; }

        public bool ShouldSerializePath()
        {
            return !IsInstalledPreprocessor();
        }


        // This is the name of the Preprocessor without the object code filename
        // For example: project.cbl; directives would be -transpsql:CA2E
        // The Directives property should not store the directives that eh Preprocessor requires to execute,
        // they should be populated by the Path information in the Preprocessor.xml
        [XmlAttributeAttribute]
        [DefaultValue("")]
        public string Directives
        {
            get { return _directives; }
            set
            {
                if (_directives != value)
                {
                    _directives = value;
                    OnPropertyChanged("Directives");
                }
            }
        }

        /// <summary>
        /// Directives are omitted only for the preprocessor whose name and path both match the SQL
        /// pair.
        /// </summary>
        public bool ShouldSerializeDirectives()
        {
            return !IsSQLPreprocessor();
        }


        /// <summary>
        /// BgParse and Stackable are never saved, so after loading they hold the parameterless
        /// constructor's true.
        /// </summary>
        [XmlIgnore]
        [DefaultValue(true)]
        public bool BgParse { get; set; }

        [XmlIgnore]
        [DefaultValue(true)]
        public bool Stackable { get; set; }


        [XmlAttributeAttribute]
        [DefaultValue("")]
        public string FileExtension { get; set; }

        public bool ShouldSerializeFileExtension()
        {
            return !IsInstalledPreprocessor();
        }


        /// <summary>
        /// XmlSerializer omits values equal to DefaultValue, so Enabled is written only when false.
        /// When missing, it stays true from the constructor.
        /// </summary>
        [XmlAttributeAttribute]
        [DefaultValue(true)]
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    OnPropertyChanged("Enabled");
                }
            }
        }
        #endregion

        #region Constructors
        public Preprocessor()
        {
            Name = string.Empty;
            Path = string.Empty;
            FileExtension = string.Empty;
            Directives = string.Empty;
            Enabled = Stackable = BgParse = true;
        }

        /// <summary>
        /// FileExtension, Vendor and ID stay null here, unlike the empty strings of the
        /// parameterless constructor.
        /// </summary>
        public Preprocessor(string name, string path, string directives, bool supportBGP, bool enabled, bool stackable)
        {
            Name = name;
            Path = path;
            Directives = directives;
            BgParse = supportBGP;
            Enabled = enabled;
            Stackable = stackable;
        }

        public Preprocessor(string vendor, string id, string name, string path, string directives, bool supportBGP, bool enabled, bool stackable)
            : this(name, path, directives, supportBGP, enabled, stackable)
        {
            Vendor = vendor;
            ID = id;
        }
        #endregion

        #region Methods
        public bool IsSQLPreprocessor()
        {
            // Both name and path must match, ignoring case.
            return ("Oracle Pro*COBOL(COBSQL)".Equals(Name, System.StringComparison.OrdinalIgnoreCase))
                    && ("COBSQL".Equals(Path, System.StringComparison.OrdinalIgnoreCase));
        }

        public bool IsInstalledPreprocessor()
        {
            // Blank or whitespace in either field makes this false.
            return (!String.IsNullOrWhiteSpace(Vendor) && !String.IsNullOrWhiteSpace(ID));
        }
        #endregion

        #region INotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying to a local means a handler removed between the check and the call cannot
            // leave a null delegate to invoke.
            var ev = PropertyChanged;
            if (ev != null)
                ev(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
