using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Authoritative store of information used to build 
    /// COBOL code file (i.e. a directives file)
    /// </summary>
    public class BuildInfo
    {

        #region Fields

        StringDictionary _envVars;
        string _intermediateOutputPath, _outputPath;
        bool _keepDirectivesFile;
        OutputType _outputType;
        Collection<BuildInfoSource> _sources;
        /// <summary>
        /// Defaults to a generated name; DirectivesFilePath treats such a file as temporary unless
        /// a name is set explicitly.
        /// </summary>
        string _directivesFilename = Cobol.GenerateDirectivesFilename();
        string _outputDirectives = string.Empty;

        #endregion // Fields

        #region Methods

        #region Constructors

        public BuildInfo(string directives, string iloutput, string outputPath, string intermediateOutputPath, string assemblyName, OutputType outputType, bool managedCode)
        {
            CobCpy = string.Empty;
            FormattedDirectives = directives;
            ILOutputDirectory = iloutput;
            _intermediateOutputPath = intermediateOutputPath;
            _outputPath = outputPath;
            AssemblyName = assemblyName;
            _outputType = outputType;
            ManagedCode = managedCode;
            IsCobol = true; //default
        }

        /// <summary>
        /// Creates a build info with defaults.
        /// </summary>
        public BuildInfo() :
            this("ilgen", string.Empty, string.Empty, string.Empty, string.Empty, OutputType.Exe, true)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the assembly's full path synthetically based on assembly name and output type. 
        /// </summary>
        public string AssemblyFullPath
        {
            get
            {
                string result = Path.Combine(ILOutputDirectory, AssemblyName);
                switch (_outputType)
                {
                    case OutputType.Exe:
                    case OutputType.WinExe:
                        // .NET Core and .NET Standard executables are emitted as .dll, so Exe and
                        // WinExe only get .exe on other frameworks.
                        result += IsNETCoreOrNETStandard ? ".dll" : ".exe";
                        break;
                    default:
                        result += ".dll";
                        break;
                }
                return result;                
            }            
        }

        /// <summary>
        /// Gets or sets the name of the assembly.
        /// </summary>
        protected string AssemblyName
        {
            get;
            set;
        }
                
        /// <summary>
        /// Gets or sets extra CobCpy-type directives from directives files 
        /// </summary>
        public string CobCpy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to debug the symbols or not.
        /// </summary>
        public bool DebugSymbols
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to disable 'background' syntax checks or not.
        /// </summary>
        public bool DisableBackgroundSyntaxChecks
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the define constants.
        /// </summary>
        public string DefineConstants
        {
            get;
            set;
        }


        /// <summary>
        /// Gets directive string.
        /// </summary>
        public string Directives
        {
            get
            {
                var directiveBuilder = new StringBuilder(FormattedDirectives);
                // Only CRLF pairs are flattened to spaces; a lone LF is left as is.
                directiveBuilder.Replace("\r\n", " ");
                return directiveBuilder.ToString();
            }
        }

        /// <summary>
        /// This directives file contains set of directives that would be put into 
        /// directives file (.cfg). <see cref="DirectivesFilePath"/>.
        /// Property - DirectivesFilename. 
        /// </summary>
        public string DirectivesFilename
        {
            get
            {
                return _directivesFilename;
            }
            set
            {
                // Setting any name marks the file as one to keep, so it moves under the output
                // path and RemoveDirectivesFile leaves it.
                _keepDirectivesFile = true;
                _directivesFilename = value;
            }
        }

        /// <summary>
        /// Gets directive file path.
        /// Based on file being an external file or intermediate/temporary, builds its path.
        /// Property - DirectivesFilePath.
        /// </summary>
        public string DirectivesFilePath
        {
            get
            {
                return _keepDirectivesFile
                       ? Path.Combine(_outputPath, DirectivesFilename)
                       : DirectivesFilename;
            }
        }

        /// <summary>
        /// Gets extra INT filename.
        /// </summary>
        public string ExtraIntFilename
        {
            get
            {
                try
                {
                    // ChangeExtension throws on invalid path characters; the fallback then appends
                    // the extension instead. For example, "a.cfg" normally becomes "a.xtraint".
                    return Path.ChangeExtension(DirectivesFilename, ".xtraint");
                }
                catch (ArgumentException)
                {
                    return DirectivesFilename + ".xtraint";
                }
            }
        }

        /// <summary>
        /// Gets extra INT filepath
        /// </summary>
        public string ExtraIntFilePath
        {
            get
            {
                try
                {
                    string filepath;
                    if (!string.IsNullOrEmpty(_intermediateOutputPath))
                    {
                        filepath = Path.Combine(_intermediateOutputPath, ExtraIntFilename);
                    }
                    else
                    {
                        filepath = ExtraIntFilename;
                    }
                    
                    // If filepath is not an absolute path then we assume it will be
                    // in the current working directory.

                    if (!Path.IsPathRooted(filepath))
                    {
                        string c = Directory.GetCurrentDirectory();
                        filepath = Path.Combine(c, filepath);
                    }
                    return filepath;
                }
                catch (ArgumentException)
                {
                    return ExtraIntFilename;
                }
            }
        }

        /// <summary>
        /// Gets or sets path to any exetuable (CBLLINKS or NMREPLACE) that this task may call.
        /// </summary>
        public string Executable
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets extra arguments for CBLLINKS commandlines.
        /// </summary>
        public string ExecutableArgs
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets FormattedDirectives. There can be two types of directives, those read from directives (.cfg) files
        /// which are FormattedDirectivesSet, and those read from files with .cobcmd extensions which are indepedent directives like ilsource or source.
        /// </summary>
        public string FormattedDirectives
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the path of the folder containing the COBOL Intermediate Language Output resulting from compilation
        /// </summary>
        public string ILOutputDirectory
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether code is managed or native.
        /// </summary>
        public bool ManagedCode
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets extra / additional directives to be used by COBOL. These are appended
        /// to the end of the directives file and can override other formatted directives.
        /// </summary>
        public string OutputDirectives
        {
            get
            {
                // A null set is normalised to empty here, so the directives file never gets the
                // word null written into it.
                if (_outputDirectives == null)
                {
                    _outputDirectives = string.Empty;
                }
                return _outputDirectives;
            }
            set
            {
                _outputDirectives = value;
            }
        }

        /// <summary>
        /// Gets the sources.
        /// </summary>
        public Collection<BuildInfoSource> SourceList
        {
            get
            {
                if (_sources == null)
                {
                    _sources = new Collection<BuildInfoSource>();
                }
                return _sources;

            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this build info consists of Cobol code only. Defaults to true.
        /// Can be set to false when there is mixed language (cbl and cs files fed to AIH)
        /// </summary>
        public bool IsCobol
        {
            get;
            set;
        }

        /// <summary>
        /// Gets environment variables.
        /// </summary>
        public StringDictionary EnvironmentVariables
        {
            get
            {
                if (_envVars == null)
                {
                    _envVars = new StringDictionary();
                }
                return _envVars;
            }

        }

        /// <summary>
        /// Gets or sets a value indicating if we are compiling .Net Core or .NetStandard, needed for managed runs. 
        /// </summary>
        public bool IsNETCoreOrNETStandard
        {
            get;
            internal set;
        }

        #endregion // Properties

        #region Public Methods

        /// <summary>
        /// Builds the file in the file system that contains the directives sent to COBOL,
        /// at <see cref="DirectivesFilePath"/>.
        /// </summary>
        public void BuildDirectivesFile()
        {
            // Code page 0 selects the system default ANSI encoding.
            var receivedEncoding = Encoding.GetEncoding(0);
            using (StreamWriter writer = new StreamWriter(DirectivesFilePath, false, receivedEncoding))
            {
                writer.WriteLine(FormattedDirectives);

                //Add these directives only if any managed code is being compiled - if any file is a .cbl
                if (ManagedCode)
                {
                    // Starts at index 1, so the first source gets no ILSOURCE line. With no
                    // sources, no ILSOURCE lines are written.
                    for (int i = 1; i < SourceList.Count; i++)
                    {
                        writer.WriteLine("ILSOURCE\"" + SourceList[i].Name + "\"");
                    }
                    writer.Write("ILOUTPUT\"");
                    writer.Write(ILOutputDirectory);
                    writer.WriteLine("\"");
                }
                 // Written last so these directives can override the earlier ones.
                 writer.WriteLine(OutputDirectives);
            }
        }

        /// <summary>
        /// removes the ECM/directive file if it was an intermediate file
        /// </summary>
        public void RemoveDirectivesFile()
        {
            try
            {
                // Remove temporary directives file if we were not asked to keep it.
                if (!_keepDirectivesFile)
                {
                    // Only temporary files are deleted; errors are ignored because the file may
                    // never have been created.
                    File.Delete(DirectivesFilePath);
                }
            }
            catch (FileNotFoundException) { } //may not be need to invoke ecm in this project
            catch (IOException) { } //may not be need to invoke ecm in this project

        }
        #endregion
        
        #endregion // Methods
    }

    /// <summary>
    /// An authoritative store of data on a single source file passed to buildinfo.
    /// </summary>
    public class BuildInfoSource
    {
        private string _name;

        /// <summary>
        /// Create a source for a BuildInfo.
        /// </summary>
        /// <param name="name">The file path for the source.</param>
        internal BuildInfoSource(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Gets the name of the source.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }
    }
}
