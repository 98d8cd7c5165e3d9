using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace QuabeVex.COBOL.CodeDom
{
    /// <summary>
    /// Settings for one parse: the source to read, related sources, directives, copy paths and
    /// namespace.
    /// </summary>
    public class CodeDomContextInfo
    {
        /// <summary>
        /// Context for parsing, which may be reference a partial class hierachy
        /// </summary>
        public enum ParseContext
        {
            Inheritance = 0,
            Winform = 1,
            Webform = 2,
            General = 3,
        }

        private string _source;
        /// <summary>
        /// The name of the current source file
        /// </summary>
        public string SelectedSource
        {
            // Never returns null: an unset source reads as an empty string and is stored as such.
            get
            {
                if (_source == null)
                {
                    _source = string.Empty;
                }
                return _source;
            }
            set
            {
                _source = value;
            }
        }
        /// <summary>
        /// The name of the CodeBehind file
        /// </summary>
        public string CodeBehindFile
        {
            get;
            set;
        }
        /// <summary>
        /// The folder containing the project for the selected source
        /// </summary>
        public string ProjectFolder
        {
            get;
            set;
        }

        private Collection<string> _references;
        /// <summary>
        /// Reference paths - used for resolving references
        /// </summary>
        public IList<string> References
        {
            // Collections are created on first read, so callers can add to them without a null
            // check.
            get
            {
                if (_references == null)
                {
                    _references = new Collection<string>();
                }
                return _references;
            }
        }
        /// <summary>
        /// Indicates whether we've loaded a .NET class that has been authored partially, so only one file of a partial class may
        /// be loaded and we need to find the partial classes and add those to the list of source
        /// files to compile
        /// </summary>
        public bool IsPartialClassParsing
        {
            get;
            set;
        }
        private Collection<string> _partialList;
        /// <summary>
        /// The list of partial classes yielded by the inspection of originally selected source.
        /// The PartialList only has content when IsPartialClassParsing was set.
        /// </summary>
        public IList<string> PartialList
        {
            get
            {
                if (_partialList == null)
                {
                    _partialList = new Collection<string>();
                }
                return _partialList;
            }
        }

    	private Collection<string> _sources;
        /// <summary>
        /// The list of sources to parse, in addition to the SelectedSource. Typically used in the case of where
        /// the SelectedSource is a class that targets a partial hierarchy from another source file.
        /// </summary>
        public IList<string> Sources
        {
            get
            {
                if (_sources == null)
                {
                    _sources = new Collection<string>();
                }
                return _sources;
            }
        }

        /// <summary>
        /// Directives to give to the COBOL-CHECKER
        /// </summary>
        public string Directives
        {
            get;
            set;
        }
        /// <summary>
        /// The copy paths to use to locate 
        /// </summary>
        public string CopyPaths
        {
            get;
            set;
        }
        public ParseContext Context
        {
            get;
            set;
        }

        private string _namespace;
        public string NameSpace
        {
            // An unset namespace reads as empty, but unlike SelectedSource the field itself stays
            // null.
            get
            {
                if (_namespace == null)
                {
                    return string.Empty;
                }
                return _namespace;
            }
            set
            {
                _namespace = value;
            }
        }
        public object Helper
        {
            get;set;
        }
    }
}
