namespace QuabeVex.Modernization.KenlyGen
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Version information for the COBOL Compiler")]
    public class CompilerVersionInformationType : CobolObjectType
    {

        private string _product;

        private string _majorVersion;

        private string _minorVersion;

        private bool _productSpecified;

        private bool _majorVersionSpecified;

        private bool _minorVersionSpecified;

        public bool MeetsMinimumVersion(int minProduct, int minMajorVersion, int minMinorVersion)
        {
            bool retVal = false;

            if (this.ProductSpecified)
            {
                if (int.TryParse(this.Product, out int productVersion))
                {
                    if (minProduct < productVersion)
                    {
                        // Newer product
                        retVal = true;
                    }
                    else if (minProduct == productVersion)
                    {
                        if (this.MajorVersionSpecified)
                        {
                            if (int.TryParse(this.MajorVersion, out int majorVersion))
                            {
                                if (minMajorVersion < majorVersion)
                                {
                                    // Newer major version
                                    retVal = true;
                                }
                                else if (minMajorVersion == majorVersion)
                                {
                                    if (this.MinorVersionSpecified)
                                    {
                                        if (int.TryParse(this.MinorVersion, out int minorVersion))
                                        {
                                            // Finally, minor version number
                                            retVal = minMinorVersion <= minorVersion;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Product
        {
            get
            {
                return this._product;
            }
            set
            {
                this._product = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MajorVersion
        {
            get
            {
                return this._majorVersion;
            }
            set
            {
                this._majorVersion = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MinorVersion
        {
            get
            {
                return this._minorVersion;
            }
            set
            {
                this._minorVersion = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProductSpecified
        {
            get
            {
                return this._productSpecified;
            }
            set
            {
                this._productSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MajorVersionSpecified
        {
            get
            {
                return this._majorVersionSpecified;
            }
            set
            {
                this._majorVersionSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinorVersionSpecified
        {
            get
            {
                return this._minorVersionSpecified;
            }
            set
            {
                this._minorVersionSpecified = value;
            }
        }
    }
}
