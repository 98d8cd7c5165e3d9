/*
 * Resolves the output and error-report paths for one source file, loads an existing parse output
 * and its error report, and turns what it finds into a ReturnCode. LoadCobolComponentOfProgram
 * reads the error report first, then the output, checks that the output is current, and falls back
 * to CompileAndLoadKenly, which deletes old outputs, runs a KenlyGenBuilder and reads both files
 * again. All steps share the KenlyGen, KenlyErr and Exception properties and the two private
 * return codes, and each step may overwrite what an earlier one set. The two path fields are
 * resolved on first use and reused after that. NativeMFLoader changes only the builder it gets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using QuabeVex.Modernization.KenlyErr;

namespace QuabeVex.Modernization.KenlyGen
{
    public class Loader
    {
        #region Previously File Loader

        /// <summary>
        /// Both stay null until the first read of MyKenlyGenPathName or MyKenlyErrPathName;
        /// InitializeKenlyGenPathName always sets them as a pair.
        /// </summary>
        private string _kenlyGenPathName;
        private string _kenlyErrPathName;
        protected string FileName { get; }
        protected string ProjectDir { get;  }

        /// <summary>
        /// Each output extension goes with one error-report extension: .KenlyGen.xml with
        /// .KenlyErr.xml, .CblAst.xml with .CblErr.xml, and .cst.xml with .err.xml.
        /// </summary>
        private const string _kenlyGenExtn = ".KenlyGen.xml";
        private const string _kenlyErrExtn = ".KenlyErr.xml";

        private const string _cblAstExtn = ".CblAst.xml";
        private const string _cblAstErrExtn = ".CblErr.xml";

        private const string _cstExtn = ".cst.xml";
        private const string _cstErrExtn = ".err.xml";


        /// <summary>
        /// The extension is joined straight onto the base name, so ("C:\prj", "PROG") gives
        /// "C:\prj\PROG.KenlyGen.xml". The base name must not already carry an extension.
        /// </summary>
        public static string KenlyGenPathName(string projectDirPath, string baseFileName)
        {
            return Path.Combine(projectDirPath, baseFileName + _kenlyGenExtn);
        }

        public static string KenlyErrPathName(string projectDirPath, string baseFileName)
        {
            return Path.Combine(projectDirPath, baseFileName + _kenlyErrExtn);
        }

        public static string CblAstPathName(string projectDirPath, string baseFileName)
        {
            return Path.Combine(projectDirPath, baseFileName + _cblAstExtn);
        }

        public static string CblAstErrPathName(string projectDirPath, string baseFileName)
        {
            return Path.Combine(projectDirPath, baseFileName + _cblAstErrExtn);
        }


        public static string CstPathName(string projectDirPath, string baseFileName)
        {
            return Path.Combine(projectDirPath, baseFileName + _cstExtn);
        }

        public static string CstErrPathName(string projectDirPath, string baseFileName)
        {
            return Path.Combine(projectDirPath, baseFileName + _cstErrExtn);
        }

        /// <summary>
        /// Runs the path resolution on first access. If the resolved value were empty, the
        /// resolution would run again on every read.
        /// </summary>
        protected string MyKenlyGenPathName
        {
            get
            {
                if (string.IsNullOrEmpty(_kenlyGenPathName))
                {
                    InitializeKenlyGenPathName();
                }

                return _kenlyGenPathName;
            }
        }

        /// <summary>
        /// Uses the same initializer as the output path, so reading either property first fills in
        /// both fields.
        /// </summary>
        private string MyKenlyErrPathName
        {
            get
            {
                if (string.IsNullOrEmpty(_kenlyErrPathName))
                {
                    InitializeKenlyGenPathName();
                }

                return _kenlyErrPathName;
            }
        }

        /// <summary>
        /// Chooses the output/error pair from FileName. An .xml FileName names an output directly:
        /// "PROG.cst.xml" gives PROG.cst.xml and PROG.err.xml, and "PROG.CblAst.xml" gives
        /// PROG.CblAst.xml and PROG.CblErr.xml. Any other .xml name falls back to the KenlyGen
        /// pair. For any other extension, such as "PROG.cbl", the files on disk are probed.
        /// </summary>
        private void InitializeKenlyGenPathName()
        {
            string fileNameExtension = Path.GetExtension(FileName);
            if (fileNameExtension != null &&
                fileNameExtension.Equals(".xml", StringComparison.InvariantCultureIgnoreCase))
            {
                // Strips two extensions, so "PROG.cst.xml" becomes "PROG". A name with a single
                // extension such as "PROG.xml" also becomes "PROG".
                string baseName = Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(FileName));
                string cstPath = CstPathName(ProjectDir, baseName);
                // Path.Combine returns FileName unchanged when it is already rooted, so this
                // comparison works whether FileName is relative to ProjectDir or a full path.
                if (cstPath.Equals(Path.Combine(ProjectDir, FileName), StringComparison.InvariantCultureIgnoreCase))
                {
                    _kenlyGenPathName = cstPath;
                    _kenlyErrPathName = CstErrPathName(ProjectDir, baseName);
                }
                else
                {
                    string astPath = CblAstPathName(ProjectDir, baseName);
                    if (astPath.Equals(Path.Combine(ProjectDir, FileName), StringComparison.InvariantCultureIgnoreCase))
                    {
                        _kenlyGenPathName = astPath;
                        _kenlyErrPathName = CblAstErrPathName(ProjectDir, baseName);
                    }
                    else
                    {
                        _kenlyGenPathName = KenlyGenPathName(ProjectDir, baseName);
                        _kenlyErrPathName = KenlyErrPathName(ProjectDir, baseName);
                    }
                }
            }
            else
            {
                // Probes the disk in a fixed order: an existing .cst.xml wins, then an existing
                // .CblAst.xml. When neither exists, the .KenlyGen.xml pair is chosen even though
                // it may not exist yet. The result depends on which files exist at the moment of
                // first access.
                string cstGenPath = CstPathName(ProjectDir, Path.GetFileNameWithoutExtension(FileName));
                if (File.Exists(cstGenPath))
                {
                    _kenlyGenPathName = cstGenPath;
                    _kenlyErrPathName = CstErrPathName(ProjectDir, Path.GetFileNameWithoutExtension(FileName));
                }
                else
                {
                    string astGenPath = CblAstPathName(ProjectDir, Path.GetFileNameWithoutExtension(FileName));
                    if (File.Exists(astGenPath))
                    {
                        _kenlyGenPathName = astGenPath;
                        _kenlyErrPathName = CblAstErrPathName(ProjectDir, Path.GetFileNameWithoutExtension(FileName));
                    }
                    else
                    {
                        _kenlyGenPathName = KenlyGenPathName(ProjectDir, Path.GetFileNameWithoutExtension(FileName));
                        _kenlyErrPathName = KenlyErrPathName(ProjectDir, Path.GetFileNameWithoutExtension(FileName));
                    }
                }
            }
        }

        protected SourceFormatEnumType SourceFormat { get; }
        protected string CopybookPaths { get; }
        private string DefaultNamespace { get; }

        #endregion

        #region Public Properties
        /// <summary>
        /// Results of the last load. Each is null when the matching step failed, and Exception
        /// holds only the most recent problem recorded.
        /// </summary>
        public CobolComponent KenlyGen { get; private set; }
        public KenlyErrType KenlyErr { get; private set; }
        public LoaderException Exception { get; private set; }

        #endregion


        #region Constructors and Initializers

        /// <summary>
        /// Only stores its arguments. No file access happens here, and paths are resolved later, on
        /// first use.
        /// </summary>
        public Loader(string fullPrjDir, string fileName, string copyBookPaths, string defaultNamespace,
            SourceFormatEnumType sourceFormat)
        {
            ProjectDir = fullPrjDir;
            FileName = fileName;
            CopybookPaths = copyBookPaths;
            DefaultNamespace = defaultNamespace;
            SourceFormat = sourceFormat;
        }

        #endregion


        #region Public Methods -- External Callers Handling

        [Serializable]
        public class LoaderException : Exception
        {
            public LoaderException(string message) : base(message)
            {
            }

            public LoaderException(string message, Exception innerException) : base(message, innerException)
            {
            }
        }

        /// <summary>
        /// KenlyGenReady must stay 0, because the load logic compares the output return code with 0
        /// to mean success.
        /// </summary>
        public enum ReturnCode
        {
            KenlyGenReady = 0,
            KenlyErrReady = 1,
            NotUpToDate = 2,
            CompileFailed = 3,
            InitializationFailed = 4,
            DeserializationFailed = 5,
            KenlyGenUnReadable = 6,
            KenlyErrUnReadable = 7,
            MissingCopybooks = 8,
            MissingOperandsDeclarations = 9,
            MissingSQLDirective = 10,
            DuplicateUserNames = 11,
            ReservedWord = 12,
            UnknownDataDescriptionQualifier = 13,
        }
        /// <summary>
        /// Output and error-report status are tracked apart. The public methods return the output
        /// code only when the error code is KenlyErrReady, and otherwise return the error code.
        /// </summary>
        private ReturnCode _kenlyGenReturnCode;
        private ReturnCode _kenlyErrReturnCode;


        /// <summary>
        /// load an already existing KenlyGen output, given by to the pathname defined above
        /// </summary>
        /// <param name="initialize">should post-load initialization be performed</param>
        /// <param name="dontRecompile"></param>
        /// <returns></returns>
        public ReturnCode LoadCobolComponentOfProgram(bool initialize, bool dontRecompile = false)
        {
            // The error report is read first, because a status value of "24" in it makes
            // LoadKenlyErr return KenlyGenUnReadable, and then the output file is not read at all.
            _kenlyErrReturnCode = LoadKenlyErr();

            KenlyGen = null;
            if (_kenlyErrReturnCode == ReturnCode.KenlyGenUnReadable)
            {
                _kenlyGenReturnCode = ReturnCode.KenlyGenUnReadable;
            }
            else if (File.Exists(MyKenlyGenPathName))
            {
                try
                {
                    // ReadFromFile sets KenlyGen itself. A nonzero result discards it so a partly
                    // read structure is not used.
                    _kenlyGenReturnCode = ReadFromFile();
                    if (_kenlyGenReturnCode != 0)
                    {
                        // if there's a problem don't pass an incomplete structure along.
                        KenlyGen = null;
                    }
                    else if (!dontRecompile && !KenlyGen.SourceStructure.IsUpToDate(File.GetLastWriteTime(MyKenlyGenPathName)))
                    {
                        // The output is stale when IsUpToDate rejects the output file's last write
                        // time. When dontRecompile is true this check is skipped and the output
                        // counts as ready.
                        Exception = new LoaderException(Properties.Resources.KenlyGenOutOfDate + 
                                    MakePathRelative(MyKenlyGenPathName));

                        _kenlyGenReturnCode = ReturnCode.NotUpToDate;
                    }
                    else
                    {
                        _kenlyGenReturnCode = ReturnCode.KenlyGenReady;
                    }
                }
                catch (LoaderException e)
                {
                    Exception = e;
                    _kenlyGenReturnCode = ReturnCode.KenlyGenUnReadable;
                }
            }
            else
            {
                Exception = new LoaderException( Properties.Resources.KenlyGenMissing 
                            + MakePathRelative(MyKenlyGenPathName));
                KenlyGen = null;
                _kenlyGenReturnCode = ReturnCode.KenlyGenUnReadable;
            }

            // Any nonzero output code or a missing structure leads to a full compile, unless
            // dontRecompile is set. In that case the failure code is returned as it stands.
            if (_kenlyGenReturnCode != 0 || KenlyGen == null)
            {
                // whether it's not there, or not up to date, we need to compile and reload
                if (!dontRecompile)
                {
                    CompileAndLoadKenly(false);
                }
            }

            // Runs only for a structure that loaded. Stale outputs and outputs rebuilt by the
            // compile both reach here, but failed or unreadable loads do not.
            if (KenlyGen != null &&
                _kenlyGenReturnCode != ReturnCode.CompileFailed &&
                _kenlyGenReturnCode != ReturnCode.DeserializationFailed &&
                _kenlyGenReturnCode != ReturnCode.KenlyGenUnReadable)
            {
                //  want to do this check even if the runtime zip is up to date
                IList<string> missingDirectives = KenlyGen.MissingDirectives;
                // The check ignores case, so "sql" also matches. The code goes into whichever slot
                // the return logic below will report: the output code when the error report is
                // ready, and the error code otherwise. Either way the caller gets
                // MissingSQLDirective unless initialization fails later.
                if (missingDirectives.Count > 0 &&
                    missingDirectives.Contains("SQL", StringComparer.InvariantCultureIgnoreCase))
                {
                    if (_kenlyErrReturnCode == ReturnCode.KenlyErrReady)
                    {
                        _kenlyGenReturnCode = ReturnCode.MissingSQLDirective;
                    }
                    else
                    {
                        _kenlyErrReturnCode = ReturnCode.MissingSQLDirective;
                    }
                }


                // Initialization can still null KenlyGen and set InitializationFailed, and that
                // replaces any code set above.
                if (initialize)
                {
                    InitializeKenlyGen();
                }
            }


            // Example: error code KenlyErrReady and output code NotUpToDate returns NotUpToDate,
            // while error code MissingCopybooks returns MissingCopybooks whatever the output code
            // is.
            if (_kenlyErrReturnCode == ReturnCode.KenlyErrReady)
            {
                return _kenlyGenReturnCode;
            }
            else
            {
                return _kenlyErrReturnCode;
            }
        }

        /// <summary>
        /// retry a compile with SQL turned on
        /// </summary>
        /// <returns></returns>
        public ReturnCode ReCompileAndLoadWithSQL(bool initialize)
        {
            // Initializes the structure currently held, so the compile without SQL can later be
            // used as a reference for line numbers. If KenlyGen is null, the resulting exception
            // is caught and recorded as InitializationFailed.
            InitializeKenlyGen();

            // Keeps the earlier result, because CompileAndLoadKenly clears KenlyGen before
            // building again.
            CobolComponent noSqlKenlyGen = KenlyGen;

            KenlyGen = null;
            CompileAndLoadKenly(true);

            if (_kenlyGenReturnCode == ReturnCode.KenlyGenReady && KenlyGen != null)
            {
                // Only a successful SQL compile is corrected from the structure compiled without
                // SQL and then written over the output path. A failed compile leaves the file as
                // the builder left it.
                FixBadLineNumbers(noSqlKenlyGen);
                KenlyGen.SaveToFile(MyKenlyGenPathName);

                if (initialize)
                {
                    InitializeKenlyGen();
                }
            }


            if (_kenlyErrReturnCode == ReturnCode.KenlyErrReady)
            {
                return _kenlyGenReturnCode;
            }
            else
            {
                return _kenlyErrReturnCode;
            }
        }


        /// <summary>
        /// Changes the error report only when at least one of the two SQL copybooks is absent. It
        /// then saves the report to the resolved error path, and needs KenlyErr to be loaded.
        /// </summary>
        public void InsertMissingSQLCopybookErrors(bool hasSqlCa, bool hasSqlDa)
        {
            if (!hasSqlCa || !hasSqlDa)
            {
                KenlyErr.InsertMissingSQLCopybookErrors(KenlyGen);
                KenlyErr.SaveToFile(MyKenlyErrPathName);
            }
        }

        #endregion Public Methods

        #region Private and Protected Methods

        private void FixBadLineNumbers(CobolComponent noSqlKenlyGen)
        {
            KenlyGen.FixBadLineNumbers(noSqlKenlyGen);
        }

        /// <summary>
        /// do miscellaneous post-KenlyGen initialization
        /// </summary>
        private void InitializeKenlyGen()
        {
            // Any exception from Initialize is written to the output pane and turned into
            // InitializationFailed with KenlyGen set to null. The exception never reaches the
            // caller.
            string defaultNamespace = DefaultNamespace;
            try
            {
                KenlyGen.Initialize(defaultNamespace);
            }
            catch (Exception e)
            {
                Common.OutputPaneWrite("ERROR: (" + e.Source + ") " + e.Message + Environment.NewLine);
                Common.OutputPane.Flush();

                KenlyGen = null;
                Exception = new LoaderException(Properties.Resources.KenlyGenInitFailed + FileName, e);
                _kenlyGenReturnCode = ReturnCode.InitializationFailed;
            }
        }

        /// <summary>
        /// create a new KenlyGen by compiling the source
        /// </summary>
        /// <param name="useSql"></param>
        private void CompileAndLoadKenly(bool useSql)
        {
            // Clears the previous result and exception first, so a compile that fails does not
            // leave an older structure or message behind.
            KenlyGen = null;
            Exception = null;
            try
            {
                Common.OutputPane.Write("------ Parsing: File: {0} -> {1} ------" + Environment.NewLine, MakePathRelative(FileName), MakePathRelative(MyKenlyGenPathName));

                _kenlyGenReturnCode = CompileAndLoadKenlyGen(useSql);
                // A KenlyGenReady result from CompileAndLoadKenlyGen is only possible when its own
                // LoadKenlyErr returned KenlyErrReady. In every other case the error report is
                // read again to get its code.
                if (_kenlyGenReturnCode == ReturnCode.KenlyGenReady)
                {
                    _kenlyErrReturnCode = ReturnCode.KenlyErrReady;
                }
                else
                {
                    _kenlyErrReturnCode = LoadKenlyErr();
                }
            }
            catch (LoaderException e)
            {
                // Only LoaderException is caught here. CompileAndLoadKenlyGen already turns every
                // other exception into CompileFailed.
                Exception = e;
                _kenlyGenReturnCode = ReturnCode.CompileFailed;
            }
        }


        /// <summary>
        /// attempt to load the KenlyErr file
        /// </summary>
        /// <returns></returns>
        private ReturnCode LoadKenlyErr()
        {
            // Checks in a fixed order and stops at the first problem: file present, file readable,
            // status value "24", then the totals for missing copybooks, undeclared operands and
            // other serious errors. A totals field that is unset or not an integer makes the whole
            // report unreadable.
            if (!File.Exists(MyKenlyErrPathName))
            {
                Exception = new LoaderException(Properties.Resources.KenlyGenMissing 
                                + MakePathRelative(MyKenlyErrPathName));

                KenlyErr = null;

                return ReturnCode.KenlyErrUnReadable;
            }

            try
            {
                KenlyErr = KenlyErrType.ReadFromFile(MyKenlyErrPathName);
            }
            catch (Exception e)
            {
                KenlyErr = null;
                Exception = new LoaderException(Properties.Resources.KenlyErrUnreadable 
                                + MakePathRelative(MyKenlyErrPathName), e);

                return ReturnCode.KenlyErrUnReadable;
            }

            // Returns an output code, not an error code. Callers test for it to skip reading the
            // output.
            if (KenlyErr.StatusSpecified && KenlyErr.Status.ValueSpecified && KenlyErr.Status.Value == "24")
            {
                return ReturnCode.KenlyGenUnReadable;
            }

            // The null check on Totals happens only here. The later checks depend on this early
            // return to know Totals is present.
            if (KenlyErr.Totals == null || !KenlyErr.Totals.MissingCopybooksSpecified)
            {
                Exception = new LoaderException(Properties.Resources.KenlyErrUnreadable 
                            + MakePathRelative(MyKenlyErrPathName));
                return ReturnCode.KenlyErrUnReadable;
            }
            else
            {
                int val;
                if (!int.TryParse(KenlyErr.Totals.MissingCopybooks, out val))
                {
                    Exception = new LoaderException(Properties.Resources.KenlyErrUnreadable 
                            + MakePathRelative(MyKenlyErrPathName));
                    return ReturnCode.KenlyErrUnReadable;
                }

                if (val > 0)
                {
                    Exception = new LoaderException(Properties.Resources.FileMissesCpybooks
                                + MakePathRelative(MyKenlyErrPathName));
                    return ReturnCode.MissingCopybooks;
                }
            }

            // Undeclared operands are tested only after the missing-copybook count is zero, so a
            // file with both problems reports MissingCopybooks.
            if (!KenlyErr.Totals.OperandsNotDeclaredSpecified)
            {
                Exception = new LoaderException(Properties.Resources.KenlyErrUnreadable 
                            + MakePathRelative(MyKenlyErrPathName));
                return ReturnCode.KenlyErrUnReadable;
            }
            else
            {
                int val;
                if (!int.TryParse(KenlyErr.Totals.OperandsNotDeclared, out val))
                {
                    Exception = new LoaderException(Properties.Resources.KenlyErrUnreadable 
                            + MakePathRelative(MyKenlyErrPathName));
                    return ReturnCode.KenlyErrUnReadable;
                }

                if (val > 0)
                {
                    Exception = new LoaderException(Properties.Resources.FileMissesDeclarations
                                + MakePathRelative(MyKenlyErrPathName));
                    return ReturnCode.MissingOperandsDeclarations;
                }
            }

            if (!KenlyErr.Totals.OtherSeriousErrorsSpecified)
            {
                Exception = new LoaderException(Properties.Resources.KenlyErrUnreadable 
                            + MakePathRelative(MyKenlyErrPathName));
                return ReturnCode.KenlyErrUnReadable;
            }

            {
                int val;
                if (!int.TryParse(KenlyErr.Totals.OtherSeriousErrors, out val))
                {
                    Exception = new LoaderException(Properties.Resources.KenlyErrUnreadable 
                            + MakePathRelative(MyKenlyErrPathName));
                    return ReturnCode.KenlyErrUnReadable;
                }

                // Messages are scanned in order, and the first one whose ErrorCode is 5, 233, 301
                // or 666 decides the result. Codes 301 and 666 both map to ReservedWord. When the
                // count is above zero but no message has one of these codes, the method still
                // returns KenlyErrReady.
                if (val > 0)
                {
                    foreach (var message in KenlyErr.Message)
                    {
                        switch (message.ErrorCode)
                        {
                            case "5":
                                Exception = new LoaderException(Properties.Resources.FileHasDupDefs
                                            + MakePathRelative(MyKenlyErrPathName));
                                return ReturnCode.DuplicateUserNames;

                            case "233":
                                Exception = new LoaderException(Properties.Resources.FileHasUnknownDataQualifiers
                                            + MakePathRelative(MyKenlyErrPathName));
                                return ReturnCode.UnknownDataDescriptionQualifier;

                            case "301":
                                Exception = new LoaderException(Properties.Resources.FileHasReservedParaNames 
                                            + MakePathRelative(MyKenlyErrPathName));
                                return ReturnCode.ReservedWord;

                            case "666":
                                Exception = new LoaderException(Properties.Resources.FileHasReservedDataNames 
                                            + MakePathRelative(MyKenlyErrPathName));
                                return ReturnCode.ReservedWord;
                        }
                    }

                }
            }

            return ReturnCode.KenlyErrReady;
        }

        /// <summary>
        /// Virtual so that subclasses can supply a builder with other settings. The builder writes
        /// to the resolved output path.
        /// </summary>
        protected virtual KenlyGenBuilder GetKenlyGenBuilder()
        {
            return new KenlyGenBuilder(FileName, ProjectDir, CopybookPaths, MyKenlyGenPathName, SourceFormat, true);
        }

        /// <summary>
        /// Create the KenlyGen file and load it together with its KenlyErr file.
        /// </summary>
        /// <returns>the resulting return code</returns>
        private ReturnCode CompileAndLoadKenlyGen(bool useSql)
        {
            // Old outputs are removed first so that a stale file cannot be read back as the result
            // of this build.
            DeletePreviousKenlyGens();

            ReturnCode returnValue;
            try
            {

                KenlyGenBuilder kenlyGenBuilder = GetKenlyGenBuilder();
                kenlyGenBuilder.UseSQL = useSql;

                // On a build failure, the earlier Exception is kept as the inner exception of the
                // new one.
                if (!kenlyGenBuilder.BuildKenlyGenFile())
                {
                    Exception = new LoaderException(Properties.Resources.CompileFailed + MyKenlyGenPathName + Properties.Resources.WasNotGenerated,
                                                      Exception);
                    KenlyGen = null;
                    returnValue = ReturnCode.CompileFailed;
                }
                else
                {
                    // read the KenlyErr file even if the parse fails so the error can be communicated
                    ReturnCode errReturnCode = LoadKenlyErr();

                    // When the report says the output is unreadable, the output file is not read.
                    if (errReturnCode == ReturnCode.KenlyGenUnReadable)
                    {
                        returnValue = ReturnCode.KenlyGenUnReadable;
                    }
                    else
                    {
                        returnValue = ReadFromFile();
                        if (returnValue != ReturnCode.KenlyGenReady)
                        {
                            // if there's a problem don't pass an incomplete structure along.
                            Exception = new LoaderException(Properties.Resources.CompileFailed + MyKenlyGenPathName + Properties.Resources.WasNotGenerated,
                                                              Exception);
                            KenlyGen = null;
                            // When ReadFromFile fails, a usable error code is reported in its
                            // place. CompileFailed is used only when the error report itself could
                            // not be read.
                            if (errReturnCode != ReturnCode.KenlyErrUnReadable)
                            {
                                returnValue = errReturnCode;
                            }
                            else
                            {
                                returnValue = ReturnCode.CompileFailed;
                            }
                        }
                        else if (KenlyGen == null)
                        {
                            // A successful read with no structure falls back to the error report's
                            // code.
                            returnValue = errReturnCode;
                        }
                        else if (errReturnCode != ReturnCode.KenlyErrReady)
                        {
                            // The output read fine, but a problem in the error report, such as
                            // MissingCopybooks, still takes priority over KenlyGenReady.
                            returnValue = errReturnCode;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from the builder or the reads becomes CompileFailed, with the
                // original exception kept as the inner one.
                Exception = new LoaderException(Properties.Resources.CannotCompile + MyKenlyGenPathName + Properties.Resources.WasNotGenerated,
                                                  e);
                KenlyGen = null;
                returnValue = ReturnCode.CompileFailed;
            }


            return returnValue;
        }

        /// <summary>
        /// A failed delete is only traced and does not stop the build, so an old file may survive
        /// and be read back later.
        /// </summary>
        private void DeletePreviousKenlyGens()
        {
            if (File.Exists(MyKenlyGenPathName))
            {
                try
                {
                    File.Delete(MyKenlyGenPathName);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Failed to delete previous copy of " + MyKenlyGenPathName + ".  " + e.Message);
                    Trace.WriteLine("So re-compile may not update " + MyKenlyGenPathName);
                }
            }

            if (File.Exists(MyKenlyErrPathName))
            {
                try
                {
                    File.Delete(MyKenlyErrPathName);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Failed to delete previous copy of " + MyKenlyErrPathName + ".  " + e.Message);
                    Trace.WriteLine("So re-compile may not update " + MyKenlyErrPathName);
                }
            }
        }

        #region KenlyGen load and save

        /// <summary>
        /// Public, so callers can read an existing output without the staleness check. It replaces
        /// KenlyGen on success and sets it to null on failure.
        /// </summary>
        public ReturnCode ReadFromFile()
        {
            if (File.Exists(MyKenlyGenPathName))
            {

                Common.OutputPaneWrite("Reading parse output for " + MakePathRelative(MyKenlyGenPathName) + Environment.NewLine);

                {

                    {
                        // The working directory is process-wide. It is changed to ProjectDir for
                        // the read, presumably so relative paths inside the file resolve against
                        // the project, and restored afterwards.
                        string currDir = Directory.GetCurrentDirectory();
                        try
                        {
                            // Ensure correct path to be able to read version saved by another person in git
                            if (!string.IsNullOrWhiteSpace(ProjectDir))
                                Directory.SetCurrentDirectory(ProjectDir);

                            KenlyGen = CobolComponent.ReadFromFile(MyKenlyGenPathName, ProjectDir);
                        }
                        catch (Exception ex)
                        {
                            Exception = new LoaderException(Properties.Resources.KenlyGenNotRead + " " + MyKenlyGenPathName, ex);
                            KenlyGen = null;
                            return ReturnCode.KenlyGenUnReadable;
                        }
                        finally
                        {
                            // Runs on success and on failure, so the working directory is always
                            // restored before returning.
                            Directory.SetCurrentDirectory(currDir);
                        }
                    }

                    return ReturnCode.KenlyGenReady;
                }
            }
            else
            {
                // A missing file is reported as KenlyGenUnReadable, the same code as a file that
                // exists but fails to parse.
                Common.OutputPaneWrite("KenlyGen File missing: " + MakePathRelative(MyKenlyGenPathName) + Environment.NewLine);
                Exception =  new LoaderException(Properties.Resources.KenlyGenMissing + MakePathRelative(MyKenlyGenPathName));
                KenlyGen = null;
                return ReturnCode.KenlyGenUnReadable;
            }
        }

        /// <summary>
        /// The separator is added so that ProjectDir is treated as a directory when the relative
        /// path is built.
        /// </summary>
        private string MakePathRelative(string toPath)
        {
            return SourceFileType.MakePathRelative(ProjectDir + Path.DirectorySeparatorChar, toPath);
        }

        #endregion KenlyGen load and save


        #endregion
    }

    /// <summary>
    /// Same loading logic as Loader. The only difference is the last builder argument, false
    /// instead of true.
    /// </summary>
    internal class NativeMFLoader : Loader
    {
        public NativeMFLoader(string fullPrjDir, string fileName, string copyBookPaths,
            string defaultNamespace, SourceFormatEnumType sourceFormat)
            : base(fullPrjDir, fileName, copyBookPaths, defaultNamespace, sourceFormat)
        {
        }

        protected override KenlyGenBuilder GetKenlyGenBuilder()
        {
            return new KenlyGenBuilder(FileName, ProjectDir, CopybookPaths, MyKenlyGenPathName, SourceFormat, false);
        }

    }

}
