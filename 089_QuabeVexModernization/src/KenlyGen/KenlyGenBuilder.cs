/*
 * Compiles one COBOL source file by running COBOL.EXE as a child process, with options that make
 * it write a kenlygen file and an xmlstatus file, and reports whether the compile ended no worse
 * than a warning. BuildKenlyGenFile resolves the install directory through EnvCobolDir, which
 * caches it in _envCobDir, then searches that directory's bin folders and the inherited PATH for
 * the compiler. It builds the command line in a fixed order, sets the compiler's environment
 * variables, and hands off to RunIt. Compiler stdout and stderr lines collect in OutputBuilder
 * under _outputLock, and setup failures or timeouts are reported through Exception rather than
 * thrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using QuabeVex.Modernization.KenlyGen.Properties;
using static QuabeVex.Modernization.KenlyGen.Loader;

namespace QuabeVex.Modernization.KenlyGen
{
    public class KenlyGenBuilder
    {
        /// <summary>
        /// Joined to each search directory in BuildKenlyGenFile until an existing file is found.
        /// </summary>
        private const string _COBOL_EXE = "COBOL.EXE";

        private readonly string _fileName;
        private readonly string _projectDir;
        private readonly string _copybookPaths;
        private readonly string _kenlyGenPathName;
        private readonly SourceFormatEnumType _sourceFormat;
        /// <summary>
        /// Can stay null; the References getter then returns an empty list, so AddReferences can
        /// enumerate without a null check.
        /// </summary>
        private System.Collections.Generic.IList<string> _references;
        /// <summary>
        /// Filled on the first read of EnvCobolDir; while the lookup returns null it stays null, so
        /// every later read retries and appends the not-found message again.
        /// </summary>
        private string _envCobDir;
        /// <summary>
        /// The async output and error handlers run on pool threads and can overlap, so both take
        /// this lock before appending to the shared OutputBuilder.
        /// </summary>
        private readonly object _outputLock = new object();

        /// <summary>
        /// Strips only a .cbl extension, ignoring case, and keeps any other extension:
        /// "C:\src\PAY.CBL" gives "PAY", "C:\src\PAY.cob" gives "PAY.cob", and "C:\src\PAY" gives
        /// "PAY".
        /// </summary>
        private string FileName
        {
            get
            {
                string extension = Path.GetExtension(_fileName);
                if (extension == null || extension.Equals(".cbl", StringComparison.InvariantCultureIgnoreCase))
                {
                    return Path.GetFileNameWithoutExtension(_fileName);
                }
                return Path.GetFileName(_fileName);
            }
        }

        private string SourceDir { get { return Path.GetDirectoryName(_fileName); } }

        private string EnvCobolDir
        {
            get
            {
                if (_envCobDir == null)
                {
                    // Expands any %NAME% references in the returned path before it is used in
                    // PATH, COBDIR and the other variables.
                    _envCobDir = Relativity.DbUtility.CobolInstallDir.GetEnvCobDir();
                    if (_envCobDir != null)
                    {
                        _envCobDir = Environment.ExpandEnvironmentVariables(_envCobDir);
                    }
                    else
                    {
                        OutputBuilder.AppendLine("The installation directory of Visual COBOL was not found.");
                    }
                    
                }

                return _envCobDir;
            }
        }

        /// <summary>
        /// Set when the install directory or compiler is missing, or when RunIt times out; a
        /// compile that merely exits with errors returns false and leaves this unset.
        /// </summary>
        internal Exception Exception { get; private set; }

        /// <summary>
        /// With the default empty value the compiler receives xmlstatus("").
        /// </summary>
        internal string KenlyErrPathName { get; set; } = "";

        internal bool UseSQL { get; set; }

        internal StringBuilder OutputBuilder { get; set; } = new StringBuilder();

        private CobolDialects Dialect { get; }

        private bool IsManaged { get; }

        internal string CommandLineOptions { get; set; }        

        /// <summary>
        /// RunIt treats exit codes up to Warning as success, so 0 and 4 succeed while 8, 12 and 16
        /// fail.
        /// </summary>
        private enum CobolReturnCode
        {
            Clean,
            Warning = 4,
            Error = 8,
            Severe = 12,
            Unrecoverable = 16
        }

        public string Output { get { return OutputBuilder.ToString(); } }

        protected int TabSize { get { return 8; } }

        /// <summary>
        /// When no list was set, each read returns a new empty list, so items added to it are not
        /// kept; assign a list to pass references.
        /// </summary>
        protected System.Collections.Generic.IList<string> References
        {
            get { return _references ?? new System.Collections.Generic.List<string>(); }
            set { _references = value; }
        }

        public string Directives { get; set; }

        public string DirectivesFile { get; set; }

        /// <summary>
        /// Uses the MF dialect, where ilgen is added only when isManaged is true.
        /// </summary>
        public KenlyGenBuilder(string fileName, string projectDir, string copyBookPaths,
            string kenlyGenPathName, SourceFormatEnumType sourceFormat, bool isManaged)
            : this(fileName, projectDir, copyBookPaths, kenlyGenPathName, sourceFormat, CobolDialects.MF, isManaged)
        {
        }

        /// <summary>
        /// Treats the build as managed, which only matters when dialect is MF.
        /// </summary>
        public KenlyGenBuilder(string fileName, string projectDir, string copyBookPaths,
            string kenlyGenPathName, SourceFormatEnumType sourceFormat, CobolDialects dialect)
            : this(fileName, projectDir, copyBookPaths, kenlyGenPathName, sourceFormat, dialect, true)
        {
        }

        /// <summary>
        /// Stores settings only; nothing is checked or run until BuildKenlyGenFile.
        /// </summary>
        public KenlyGenBuilder(string fileName, string projectDir, string copyBookPaths, 
            string kenlyGenPathName, SourceFormatEnumType sourceFormat, CobolDialects dialect, bool isManaged)
        {
            _fileName = fileName;
            _projectDir = projectDir;
            _copybookPaths = copyBookPaths;
            _kenlyGenPathName = kenlyGenPathName;
            _sourceFormat = sourceFormat;
            Dialect = dialect;
            IsManaged = isManaged;            
        }

        /// <summary>
        /// Orders COBCPY as resolved copybook paths, then the project directory, then cpylib and
        /// cpylib\basecl under the install directory. With envCobDir "C:\VC", project "C:\P" and
        /// copybook paths "$(ProjDir)cpy;inc", the result is
        /// "C:\P\cpy;C:\P\inc;C:\P;C:\VC\cpylib;C:\VC\cpylib\basecl".
        /// </summary>
        private string GetEnvCobCpy(string envCobDir)
        {
            string envCobCpy = envCobDir + @"\cpylib;" + envCobDir + @"\cpylib\basecl";
            envCobCpy = _projectDir + ";" + envCobCpy;

            if (!string.IsNullOrEmpty(_copybookPaths))
            {
                try
                {
                    // An unset NX_HOME is replaced by an empty string, leaving the rest of the
                    // entry as a relative path.
                    string[] paths =_copybookPaths.Replace("$(ProjDir)", _projectDir + Path.DirectorySeparatorChar)
                        .Replace("$(NX_HOME)", Environment.GetEnvironmentVariable("NX_HOME") ?? "")
                        .Split(';');
                    string cobolCopySystemTextFiles = string.Empty;
                    foreach (string path in paths)
                    {
                        int isVSItemIndex = 0;

                        // Only traces each unresolved "$(" macro and does not change the path; a
                        // "$(" with no later ")" makes Substring throw, which the catch turns into
                        // a message that drops all copybook entries.
                        while ((isVSItemIndex = path.IndexOf("$(", isVSItemIndex, StringComparison.Ordinal)) >= 0)
                        {
                            Trace.WriteLine("CopybookPaths contains unresolved " +
                                        path.Substring(isVSItemIndex, path.IndexOf(')', isVSItemIndex) - isVSItemIndex + 1) +
                                        " Visual Studio macro.");
                            // Stepping past the current match lets IndexOf find the next macro or
                            // end the loop.
                            isVSItemIndex += 2;
                        }
                        // Entries starting with "$" are passed through unchanged, neither expanded
                        // nor joined to the project directory.
                        if (path.StartsWith("$"))
                        {
                            cobolCopySystemTextFiles += path + ";";
                        }
                        else
                        {
                            // Relative entries resolve against the project directory; Path.Combine
                            // keeps rooted entries as they are.
                            cobolCopySystemTextFiles += Path.Combine(_projectDir, Environment.ExpandEnvironmentVariables(path)) + ";";
                        }
                    }

                    // Prepending makes project copybook paths searched before the project
                    // directory and the install defaults.
                    envCobCpy = cobolCopySystemTextFiles + envCobCpy;
                }
                catch
                {
                    // envCobCpy still holds the project and install defaults, so the compile can
                    // continue without the custom paths.
                    OutputBuilder.AppendLine("Failed to find a setting for copy book paths.");
                }
            }
            return envCobCpy;
        }

        internal bool BuildKenlyGenFile()
        {
            if (EnvCobolDir == null)
            {
                Exception = new LoaderException(Resources.MissingVisualCobolEnv + Environment.NewLine + Resources.SetVisualCobolEnv);
                return false;
            }
            // The install bin and bin.devel folders precede the inherited PATH, so a compiler
            // there is found first; the same string becomes the child's PATH.
            string envPath = EnvCobolDir + @"\bin;" + EnvCobolDir + @"\bin.devel;" + Environment.GetEnvironmentVariable("PATH");
            
            var envPaths = envPath.Split(';');
            string cobolCompilerLocation = null;

            // If no candidate exists, the loop leaves the last one assigned, which is why
            // existence is checked again below.
            foreach (var path in envPaths)
            {
                cobolCompilerLocation = Path.Combine(path, _COBOL_EXE);
                if (File.Exists(cobolCompilerLocation))
                {
                    break;
                }
            }
            if (cobolCompilerLocation == null || !File.Exists(cobolCompilerLocation))
            {
                Exception = new LoaderException(Resources.CannotCompile + FileName + ".  " + Resources.FailedToFind + _COBOL_EXE);
                return false;
            }

            var startInfo = new ProcessStartInfo(cobolCompilerLocation);

            // AddSourceArgument must run first because it assigns Arguments outright while every
            // later step appends.
            AddSourceArgument(startInfo);
            AddDirectivesFile(startInfo);
            AddReferences(startInfo);
            AddDirectives(startInfo);
            AddArguments(startInfo);

            startInfo.Arguments += ";";

            // Relative paths in arguments and in COBCPY entries resolve against the project
            // directory.
            startInfo.WorkingDirectory = _projectDir;

            // Shell execution must be off for stream redirection and for the custom environment
            // variables to apply.
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            startInfo.CreateNoWindow = true;

            // Passing envPath makes the child's PATH the same list that was searched for the
            // compiler.
            AddEnvironmentVariables(envPath, startInfo);

            return RunIt(startInfo);
        }

        /// <summary>
        /// Waits up to 500000 ms for the compiler; on exit success means ExitCode at most 4, and on
        /// timeout the process is killed, a message and Exception are recorded, and false is
        /// returned.
        /// </summary>
        private bool RunIt(ProcessStartInfo startInfo)
        {
            bool retVal = false;

            Process process = Process.Start(startInfo);
            process.OutputDataReceived += KenlyGenStandardOutputReceiver;
            process.BeginOutputReadLine();
            process.ErrorDataReceived += KenlyGenStandardErrorReceiver;
            process.BeginErrorReadLine();
            bool succeeded = process.WaitForExit(500000); // about 8 minutes

            if (succeeded)
            {
                retVal = process.ExitCode <= (int)CobolReturnCode.Warning;
                // The untimed wait lets the async readers deliver the remaining redirected lines
                // before Output is read.
                process.WaitForExit();
                process.Close();
            }
            else
            {
                try
                {
                    // Kill can throw if the process ends between the timed wait and this call;
                    // that is ignored so disposal still runs.
                    process.Kill();
                }
                catch (Exception) { }
                process.Dispose();
            }

            if (!succeeded)
            {
                OutputBuilder.AppendLine("ERROR: " + Resources.CompileTimedOut + FileName);
                Exception = new LoaderException(Resources.CompileTimedOut + FileName);
                process.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Appends the free-form CommandLineOptions, fixed warning and prompt settings, the
        /// kenlygen and xmlstatus output paths, listing and source-format options, then SQL and
        /// dialect options. MF builds get ilgen only when managed, and any other dialect gets
        /// DIALECT(name) without ilgen.
        /// </summary>
        protected virtual void AddArguments(ProcessStartInfo startInfo)
        {
            // Add Command Line Options
            if (!string.IsNullOrWhiteSpace(CommandLineOptions))
            {
                startInfo.Arguments += " " + CommandLineOptions;
            }

            // Add NOQUERY setting to make compiles not prompt for a cob or cbl source suffix
            startInfo.Arguments += " warnings(3) nomaxerror NOQUERY";

            // Add KenlyGen file settings
            startInfo.Arguments += " kenlygen(\"" + _kenlyGenPathName + "\")";
            startInfo.Arguments += " xmlstatus(\"" + KenlyErrPathName + "\")";

            startInfo.Arguments += " noint";

            // Listing and source-format options come from virtual methods so subclasses can
            // replace them.
            AddListingArguments(startInfo);
            AddSourceFormatArguments(startInfo);

            if (UseSQL)
            {
                startInfo.Arguments += " SQL";
            }

            if (Dialect == CobolDialects.MF)
            {
                if (IsManaged)
                {
                    startInfo.Arguments += " ilgen";
                }
            }
            else
            {
                startInfo.Arguments += $" DIALECT({Dialect:G})";
            }
        }

        protected virtual void AddListingArguments(ProcessStartInfo startInfo)
        {
            // Requests a listing with a line width of 90.
            startInfo.Arguments += " list() lw(90)";
        }

        protected virtual void AddSourceFormatArguments(ProcessStartInfo startInfo)
        {
            // Set the Source Format so KenlyGen knows how to parse the source code.
            if (_sourceFormat != SourceFormatEnumType.NotSet)
            {
                // Uses the enum member's name as the format, and adds nothing when the format is
                // NotSet.
                startInfo.Arguments += " sourceformat(" + _sourceFormat + ")";
            }
        }

        /// <summary>
        /// Add the Source argument.
        /// </summary>
        private void AddSourceArgument(ProcessStartInfo startInfo)
        {
            // Quoted so directories with spaces stay one argument; a .cbl extension is omitted
            // here because FileName strips it.
            startInfo.Arguments = "\"" + Path.Combine(SourceDir, FileName) + "\"";
        }

        /// <summary>
        /// Each variable is removed before Add because the inherited environment may already hold
        /// it, and adding an existing key throws.
        /// </summary>
        private void AddEnvironmentVariables(string envPath, ProcessStartInfo startInfo)
        {
            // Add Visual Cobol environment variables
            startInfo.EnvironmentVariables.Remove("COBDIR");
            startInfo.EnvironmentVariables.Add("COBDIR", 
                EnvCobolDir);

            AddCobCpy(startInfo);

            startInfo.EnvironmentVariables.Remove("PATH");
            startInfo.EnvironmentVariables.Add("PATH", 
                envPath);

            AddLib(startInfo);
            
            AddInclude(startInfo);

            AddMFHCO(startInfo);

            AddCobCore_Build(startInfo);

            AddCobReg_Parsed(startInfo);

            AddCobLang(startInfo);
        }

        private static void AddCobLang(ProcessStartInfo startInfo)
        {
            startInfo.EnvironmentVariables.Remove("COBLANG");
            // COBLANG and LANG are both forced to en_US regardless of the caller's environment.
            startInfo.EnvironmentVariables.Add("COBLANG", "en_US");
            startInfo.EnvironmentVariables.Remove("LANG");
            startInfo.EnvironmentVariables.Add("LANG", "en_US");
        }

        private static void AddCobReg_Parsed(ProcessStartInfo startInfo)
        {
            startInfo.EnvironmentVariables.Remove("COBREG_PARSED");
            startInfo.EnvironmentVariables.Add("COBREG_PARSED", "True");
        }

        private static void AddCobCore_Build(ProcessStartInfo startInfo)
        {
            startInfo.EnvironmentVariables.Remove("COBCORE_BUILD");
            startInfo.EnvironmentVariables.Add("COBCORE_BUILD", "YES");
        }

        private static void AddMFHCO(ProcessStartInfo startInfo)
        {
            startInfo.EnvironmentVariables.Remove("MFHCO");
            startInfo.EnvironmentVariables.Add("MFHCO", "YES");
        }

        private void AddInclude(ProcessStartInfo startInfo)
        {
            // The install include folder precedes the inherited INCLUDE; when INCLUDE is unset the
            // value ends with a bare ";".
            string include = EnvCobolDir + @"\include;" + Environment.GetEnvironmentVariable("INCLUDE");
            startInfo.EnvironmentVariables.Remove("INCLUDE");
            startInfo.EnvironmentVariables.Add("INCLUDE", include);
        }

        private void AddLib(ProcessStartInfo startInfo)
        {
            // The install lib folder precedes the inherited LIB, following the same pattern as
            // INCLUDE.
            string lib = EnvCobolDir + @"\lib;" + Environment.GetEnvironmentVariable("LIB");
            startInfo.EnvironmentVariables.Remove("LIB");
            startInfo.EnvironmentVariables.Add("LIB", lib);
        }

        private void AddReferences(ProcessStartInfo startInfo)
        {
            if (References.Any())
            {
                StringBuilder references = new StringBuilder();
                foreach (var reference in References)
                {
                    // Each reference becomes a separate ilref"path" option in list order.
                    references.Append(" ilref\"" + reference + "\"");
                }
                startInfo.Arguments += references.ToString();
            }
        }

        private void AddDirectivesFile(ProcessStartInfo startInfo)
        {
            if (!string.IsNullOrWhiteSpace(DirectivesFile))
            {
                // Passes the directives file through use(...) without quoting the path.
                startInfo.Arguments += " use(" + DirectivesFile + ")";
            }
        }

        private void AddDirectives(ProcessStartInfo startInfo)
        {
            if (!string.IsNullOrWhiteSpace(Directives))
            {
                startInfo.Arguments += " " + Directives;
            }
        }
        
        private void AddCobCpy(ProcessStartInfo startInfo)
        {
            string cobCpy = GetEnvCobCpy(EnvCobolDir);
            startInfo.EnvironmentVariables.Remove("COBCPY");
            startInfo.EnvironmentVariables.Add("COBCPY", cobCpy);
        }

        /// <summary>
        /// Null or empty lines are skipped; a null line marks the end of the stream.
        /// </summary>
        private void KenlyGenStandardOutputReceiver(object sendingProcess, DataReceivedEventArgs outLine)
        {
            if (!string.IsNullOrEmpty(outLine.Data))
            {
                lock (_outputLock) OutputBuilder.AppendLine(outLine.Data);
            }
        }

        private void KenlyGenStandardErrorReceiver(object sendingProcess, DataReceivedEventArgs errLine)
        {
            if (!string.IsNullOrEmpty(errLine.Data))
            {
                // The "Error> " prefix keeps stderr lines apart from stdout lines in the combined
                // Output text.
                lock (_outputLock) OutputBuilder.AppendLine("Error> " + errLine.Data);
            }
        }
    }
}
