using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using QuabeVex.COBOL.BuildTasks.FileTracker;
using QuabeVex.IDE.Util;
using QuabeVex.IDE.Util.BuildSettings.Helpers;
using QuabeVex.IDE.Util.Preprocessors;
using System.Collections;
using System.Runtime;
using System.Xml.Serialization;
using ExecutableType = QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Combines TrackedTask's incremental tracking with ICOBOLBuildProperties and ICancelableTask.
    /// Nearly every public property is a thin wrapper over Parameters, so a value the project never
    /// sets reads back as the default given to GetWithDefault, or as null for the plain casts. The
    /// instance itself is passed to COBOLDirectivesBuilder, which reads these properties while it
    /// builds directives.
    /// </summary>
    public class Cobol : TrackedTask, ICOBOLBuildProperties, ICancelableTask
    {
        /// <summary>
        /// Lets code that holds this object only as ICOBOLBuildProperties log through the same
        /// TaskLoggingHelper as the task.
        /// </summary>
        TaskLoggingHelper ICOBOLBuildProperties.Log { get { return this.Log; } }

        #region members
        /// <summary>
        /// Process-wide and shared by every task instance. Compile sets it when a tracked compile
        /// leaves no cobol*.tlog file in its log directory, and nothing in this class clears it.
        /// After that, RebuildRequired stops asking for rebuilds from tlogs and
        /// CheckFilesAreUpToDate always reports the project as not fully up to date.
        /// </summary>
        private static bool g_trackerBroken = false;

        /// <summary>
        /// GetDirectivesFilename fills {0} with an eight-digit hex counter, a dash and the
        /// eight-digit hex process id, which is the shape GetFilesToRemoveFromInputDependencies
        /// matches with its regular expression.
        /// </summary>
        internal const string COBOL_DIRECTIVES_FILE = "_cobol{0}.dir";
        internal const string COBOL_DIRECTIVES_FILE_EXT = ".dir";
        /// <summary>
        /// Unlike the directives format, this one starts with a backslash, so the formatted name
        /// begins with a separator.
        /// </summary>
        internal const string COBOL_XTRAINT_FILE = @"\_cobol{0}.xtraint";

        internal const string DLL = ".dll";
        internal const string EXE = ".exe";

        /// <summary>
        /// CheckOutputFile never reports files with these two extensions as outputs.
        /// </summary>
        internal const string MFTRACE = ".mftrace";
        internal const string CTB = ".ctb";

        /// <summary>
        /// Names of MSBuild well-known item metadata, read from items with GetMetadata.
        /// </summary>
        private const string ROOTDIR = "RootDir";
        private const string FILENAME = "Filename";
        private const string EXTENSION = "Extension";
        private const string RELATIVEDIR = "RelativeDir";
        private const string DIRECTORY = "Directory";
        private const string RECURSIVEDIR = "RecursiveDir";
        private const string IDENTITY = "Identity";
        private const string MODIFIEDTIME = "ModifiedTime";
        private const string CREATEDTIME = "CreatedTime";
        private const string ACCESSEDTIME = "AccessedTime";
        private const string LINK = "Link";

        /// <summary>
        /// Prefix of the per-project analysis folder under IntermediateOutputPath; Execute appends
        /// the hash code of ProjectGuid, and one XML file per source goes inside.
        /// </summary>
        private const string EAAnalysis = "EAAnalysis_";

        private const string IMSDLIDIRECTIVE = "EXECDLI({0})";
        private const string IMSDLIDIBGRPDIR = "DIBGRP={0}";
        private const string IMSDLIDIBVERDIR = "DIBVER={0}";
        private const string IMSDLIDEFAULTDIBGROUP = "DLZDIB";

        /// <summary>
        /// Substrings that make CheckIfSQLItemDirectivesAreValidAndLogErrorIfNot reject an item's
        /// SQL directives on the managed multi-output route: SQL with DBMAN=ODBC, or any DB(
        /// directive.
        /// </summary>
        private const string SQLDBMANODBC = "SQL(DBMAN=ODBC)";
        private const string DB = "DB(";

        /// <summary>
        /// The read log name goes into the compiler's own tlog(...) directive when the MSBuild file
        /// tracker is not used, and Compile creates the write log name when no write tlog exists.
        /// The options log name is handed to the TrackedTask constructor.
        /// </summary>
        private const string COBOL_READ_TLOG = "cobol.read.1.tlog";
        private const string COBOL_WRITE_TLOG = "cobol.write.1.tlog";
        private const string COBOL_COMMAND_TLOG = "cobol.options.1.tlog";

        /// <summary>
        /// The first successful module goes into _firstModule and every later one into
        /// _linkModules; the FirstModule and LinkModules outputs return copies of them as arrays.
        /// </summary>
        private ICollection<ITaskItem> _firstModule;
        private ICollection<ITaskItem> _linkModules;

        /// <summary>
        /// Lists behind the PdbFiles, DirectivesFiles and CobolDeleted outputs.
        /// _cobolDeletedToRemove collects deleted entries that LinkSource later regenerated, and
        /// the CobolDeleted getter subtracts them.
        /// </summary>
        private List<ITaskItem> _pdbFiles;
        private List<ITaskItem> _directivesFiles;
        private List<string> _cobolDeleted;
        private List<string> _cobolDeletedToRemove;

        /// <summary>
        /// Int/gnt outputs recorded by ProcessExtraOutputsFileHelper for IntGnt builds, added under
        /// _outputListsLock and returned by IntGntFiles.
        /// </summary>
        private List<ITaskItem> _intgntFiles;

        /// <summary>
        /// _allFilesUpToDate caches the project-wide result of CheckFilesAreUpToDate so
        /// ComputeItemUpToDate can skip per-item tlog analysis. _commandLineArgs holds the
        /// directives of whichever Compile call set it last. _cobcpy is assigned only on the
        /// SkipCompilerExecution path of Compile, and _eaGenDir is the analysis folder chosen in
        /// Execute.
        /// </summary>
        private bool _allFilesUpToDate;
        private string _commandLineArgs;
        private string _cobcpy;
        private string _eaGenDir;

        // The lock object for creating the first module, as first module creation must be serialized
        private object _firstModuleCreationLock = new object();
        // The sync object for add/list to the extra link modules list
        private object _linkModulesLock = new object();
        // The sync object for the deleted outputs list
        private object _cobolDeletedLock = new object();
        // The sync object for the extra outputs and int/gnt lists
        private object _outputListsLock = new object();
        // The keeping-track list for files processed by the compiler
        private List<string> _cobolCompiled = new List<string>();

        // mapping of a source item (all-caps) to a list of extra trackedoutput items to be returned with the source item
        // e.g. when a multi-link dll is generated 'foo.cbl' might generate 'foo.dll' and 'bar.dll'. The source item must
        // return both outputs in the trackedoutput list
        private ConcurrentDictionary<string, List<ITaskItem>> _extraFTOutputs = new ConcurrentDictionary<string, List<ITaskItem>>();
        // Keeps track of key source (all caps) mapped to list of the copied tracked outputs, if build is not 'uptodate'
        // copied tracked outputs could be empty if no tracked outputs were generated by the compile command
        private Dictionary<ITaskItem, List<ITaskItem>> _copiedFTOutputs = new Dictionary<ITaskItem, List<ITaskItem>>();


        /// <summary>
        /// Directive names FindOutputDirectories looks up, taking the last occurrence of each, so
        /// that ProcessOutputDirectories can create the folders they name for open-folder
        /// (OutputType Any) builds.
        /// </summary>
        private static List<string> OutputDirectives = new List<string>()
        {
            "int",
            "gnt",
            "obj",
            "cobidy",
            "listpath"
        };

        /// <summary>
        /// MSBuild well-known metadata names that IsItemMetaDataValid accepts on any item without
        /// logging them as unknown; they are compared ignoring case.
        /// </summary>
        private static string[] g_reserveditemproperties = new string[]
            {
                "FullPath",
                "RootDir",
                "Filename",
                "Extension",
                "RelativeDir",
                "Directory",
                "RecursiveDir",
                "Identity",
                "ModifiedTime",
                "CreatedTime",
                "AccessedTime",
                "Link"
            };

        /// <summary>
        /// Extra module names per source, read from extra-output files. DeserializeExtraOutputsList
        /// loads them before native compiles and SerializeExtraOutputsList saves them afterwards;
        /// changes are made under _outputListsLock.
        /// </summary>
        private List<ExtraOutputsInfo> _extraOutputsList = new List<ExtraOutputsInfo>();
        // A list of source and their updated output names - e.g.if source file Foo.cbl has a PROGRAM-ID X, then the
        // updated output will be X. This information is used by the Copy Local Targets process to determine
        // the foo dependencies (source file and output name to unique id mapping)
        private List<UpdatedOutputsInfo> _updatedOutputsList = new List<UpdatedOutputsInfo>();

        #region TLogs

        private List<string> _cobolBuildOptions = new List<string>();

        /// <summary>
        /// Executable names passed to the module search helpers: cbllink.exe is the linker used for
        /// LinkMultiDlls, and GetCOBOLTriggerName picks the native or managed compiler launcher in
        /// its Windows or Linux spelling.
        /// </summary>
        private const string cblLinkName = "cbllink.exe";

        private const string windows_cobolName = "cobol.exe";
        private const string windows_dncobolName = "dncobol.exe";
        private const string linux_cobolName = "cob";
        private const string linux_dncobolName = "dncobol";

        private const string IDY = ".idy";
        private const string RDF = ".rdf";

        /// <summary>
        /// Returned through EAGenXmlRebuilt. It is set when the analysis folder has to be created,
        /// or when an item is found out of date while code analysis is requested.
        /// </summary>
        private bool _eAGenXmlRebuilt = false;

        /// <summary>
        /// Filled as an out value by GetRawProjectPreprocessors; GetSourceItemBuildInfo falls back
        /// to it only when the item's own preprocessors give no preference.
        /// </summary>
        private bool? _preprocessorDisableBackgroundSyntaxCheck = null;       
        /// <summary>
        /// The HostObject captured in Execute, passed to every LaunchProcess call for both compiler
        /// and linker runs.
        /// </summary>
        private object _launchProxy;

        #endregion TLogs

        /// <summary>
        /// Cache for HasExtensionlessFiles, cleared in the finally block of
        /// GetDirectivesThenCompile so that a reused task instance recomputes it for new Sources.
        /// </summary>
        private bool? _hasExtensionlessFiles = null;

        /// <summary>
        /// SourceTabStop falls back to this when the project does not set it.
        /// </summary>
        const int DEFAULTSOURCETABSTOPSIZE = 4;

        #region Constructors, destructor
        /// <summary>
        /// Passes the options tlog name to TrackedTask and stores OutputType Exe at once, so
        /// OutputTypeAsEnum already has a value when the project never assigns OutputType. Compiler
        /// output is logged at high importance.
        /// </summary>
        public Cobol()
            : base(COBOL_COMMAND_TLOG)
        {
            this.Parameters["OutputType"] = QuabeVex.COBOL.BuildTasks.OutputType.Exe; // Bug 116469 - this caused an exe to not get built when OutputType was not specified.
            this.OutputImportance = MessageImportance.High;
        }
        #endregion
        #region properties

        /// <summary>
        /// True for design-time work: either SkipCompilerExecution is set, or a host is present and
        /// reports a background parse. Many steps check it, including tlog bookkeeping,
        /// deleted-output lists, up-to-date checks, SQL error logging and module lists.
        /// </summary>
        protected bool IsBackgroundParse { get { return this.SkipCompilerExecution || (this.CobolBuildHost != null && this.CobolBuildHost.IsBackgroundParse()); } }

        public string AdditionalDirectives
        {
            get { return (string)Parameters["AdditionalDirectives"]; }
            set { Parameters["AdditionalDirectives"] = value; }
        }

        public string AssemblyName
        {
            get { return (string)Parameters["AssemblyName"]; }
            set { Parameters["AssemblyName"] = value; }
        }

        public bool SkipCompilerExecution
        {
            get { return Parameters.GetWithDefault("SkipCompilerExecution", false); }
            set { Parameters["SkipCompilerExecution"] = value; }
        }

        public bool BuildingInsideVisualStudio
        {
            get { return Parameters.GetWithDefault("BuildingInsideVisualStudio", false); }
            set { Parameters["BuildingInsideVisualStudio"] = value; }
        }

        public string ProjectGuid
        {
            get { return (string)Parameters["ProjectGuid"]; }
            set { Parameters["ProjectGuid"] = value; }
        }

        public bool IsEAAvailable
        {
            get { return Parameters.GetWithDefault("IsEAAvailable", true); }
            set { Parameters["IsEAAvailable"] = value; }
        }

        public bool EAOnDemandCodeAnalysisRequest
        {
            get { return Parameters.GetWithDefault("EAOnDemandCodeAnalysisRequest", false); }
            set { Parameters["EAOnDemandCodeAnalysisRequest"] = value; }
        }

        public ITaskItem[] CompileItems
        {
            get { return (ITaskItem[])Parameters["CompileItems"]; }
            set { Parameters["CompileItems"] = value; }
        }

        public string COBOLPlatform
        {
            get { return (string)Parameters["CobolPlatform"]; }
            set { Parameters["CobolPlatform"] = value; }
        }

        public bool ManagedCode
        {
            get { return Parameters.GetWithDefault("ManagedCode", true); }
            set { Parameters["ManagedCode"] = value; }
        }

        /// <summary>
        /// Forced to true off Windows and with community build tools; elsewhere it comes from the
        /// project. For managed code it selects the managed compiler launcher in GetExecutableType
        /// and makes Compile add ilemit.
        /// </summary>
        public bool UseManagedCompiler
        {
            get { return (!QuabeVex.IDE.Util.NativeMethods.IsWindows) || QuabeVex.IDE.Util.NativeMethods.IsCommunityBuildTools ||  Parameters.GetWithDefault("UseManagedCompiler", false); }
            set { Parameters["UseManagedCompiler"] = value; }
        }

        public string UseCOBOLFileHandler
        {
            get { return Parameters.GetWithDefault("UseCOBOLFileHandler", string.Empty); }
            set { Parameters["UseCOBOLFileHandler"] = value; }
        }

        /// <summary>
        /// Case-insensitive matches of UseCOBOLFileHandler. For managed .NET Core or .NET Standard
        /// builds, Compile adds CALLFH(EXTFH) CALLSORT(EXTSM) for Managed and CALLFH(NATIVEFH)
        /// CALLSORT(NATIVESM) for Native, and nothing for any other value.
        /// </summary>
        private bool UseManagedFileHandler
        {
            get { return string.Compare(UseCOBOLFileHandler, "Managed", StringComparison.InvariantCultureIgnoreCase) == 0; }
        }

        private bool UseNativeFileHandler
        {
            get { return string.Compare(UseCOBOLFileHandler, "Native", StringComparison.InvariantCultureIgnoreCase) == 0; }
        }

        public bool MPCompile
        {
            get { return Parameters.GetWithDefault("MPCompile", false); }
            set { Parameters["MPCompile"] = value; }
        }

        public string MPCompileMaxNodes
        {
            get { return Parameters.GetWithDefault("MPCompileMaxNodes", string.Empty); }
            set { Parameters["MPCompileMaxNodes"] = value; }
        }

        /// <summary>
        /// Number of parallel compile nodes. An MPCompileMaxNodes value that does not parse, is not
        /// positive or exceeds the processor count falls back to Environment.ProcessorCount, and
        /// MPCompile off always gives 1. On 8 processors with MPCompile on, "3" gives 3, while "16"
        /// or "" gives 8. Above 1, CompileSources uses a WorkerPool and the tlog helpers gather
        /// logs per source.
        /// </summary>
        public short MPCompileMaxNodesAsInt
        {
            get
            {
                short envValue;
                bool Successful = short.TryParse(MPCompileMaxNodes, out envValue);

                if (!Successful || envValue <= 0 || envValue > Environment.ProcessorCount)
                {
                    envValue = (short) Environment.ProcessorCount;
                }

                if (!MPCompile)
                {
                    return 1;
                }

                return envValue;
            }
        }

        public bool NETCoreOrNETStandard
        {
            get { return Parameters.GetWithDefault("NETCoreOrNETStandard", false); }
            set { Parameters["NETCoreOrNETStandard"] = value; }
        }

        public string PlatformTarget
        {
            get { return (string)Parameters["PlatformTarget"]; }
            set { Parameters["PlatformTarget"] = value; }
        }

        public bool Pointer64
        {
            get { return Parameters.GetWithDefault("Pointer64", false); }
            set { Parameters["Pointer64"] = value; }
        }

        /// <summary>
        /// A null PlatformTarget means AnyCPU. Otherwise the text is parsed by Enum.Parse, which is
        /// case-sensitive here.
        /// </summary>
        public PlatformTarget PlatformTargetAsEnum
        {
            get
            {
                var followOptionValue = PlatformTarget;
                if (followOptionValue == null)
                {
                    return QuabeVex.COBOL.BuildTasks.PlatformTarget.AnyCPU;
                }

                var outValue = Enum.Parse(typeof(PlatformTarget), followOptionValue);
                if (outValue != null)
                {
                    return (PlatformTarget)outValue;
                }

                return QuabeVex.COBOL.BuildTasks.PlatformTarget.AnyCPU;
            }
        }

        public bool COBOLDir
        {
            get { return Parameters.GetWithDefault("COBOLDir", true); }
            set { Parameters["COBOLDir"] = value; }
        }

        /// <remarks>
        /// Relative paths in the assigned value are resolved against the project directory
        /// </remarks>
        public string ConfigurationCopybookPaths
        {
            get { return (string)Parameters["ConfigurationCopybookPaths"]; }
            set { Parameters["ConfigurationCopybookPaths"] = ConvertToAbsPath(value); }
        }

        public string Company
        {
            get { return (string)Parameters["Company"]; }
            set { Parameters["Company"] = value; }
        }

        public string Copyright
        {
            get { return (string)Parameters["Copyright"]; }
            set { Parameters["Copyright"] = value; }
        }

        public string Culture
        {
            get { return (string)Parameters["Culture"]; }
            set { Parameters["Culture"] = value; }
        }

        public bool DelaySign
        {
            get { return Parameters.GetWithDefault("DelaySign", false); }
            set { Parameters["DelaySign"] = value; }
        }

        public string Description
        {
            get { return (string)Parameters["Description"]; }
            set { Parameters["Description"] = value; }
        }

        /// <summary>
        /// An ArgumentException raised while storing the value is logged as an internal error
        /// instead of leaving the setter.
        /// </summary>
        public string Dialect
        {
            get { return (string)Parameters["Dialect"]; }
            set
            {
                // bug fix 232214
                try
                { Parameters["Dialect"] = value; }
                catch (ArgumentException ex)
                {
                    Log.LogErrorFromResources("InternalErrorOccurred");
                    Log.LogErrorFromException(ex);
                }
            }
        }

        /// <summary>
        /// MF when Dialect is empty or is not a Dialect member name (case-sensitive parse); parse
        /// failures are swallowed.
        /// </summary>
        public Dialect DialectAsEnum
        {
            get
            {
                var outValue = QuabeVex.COBOL.BuildTasks.Dialect.MF;
                if (!string.IsNullOrEmpty(Dialect))
                {
                    try
                    {
                        var result = Enum.Parse(typeof(Dialect), Dialect);
                        outValue = (Dialect)result;
                    }
                    catch (ArgumentException)
                    {
                    }
                }
                return outValue;
            }
        }

        public bool DirectivesInComments
        {
            get { return Parameters.GetWithDefault("DirectivesInComments", false); }
            set { Parameters["DirectivesInComments"] = value; }
        }

        public bool DebugSymbols
        {
            get { return Parameters.GetWithDefault("DebugSymbols", false); }
            set { Parameters["DebugSymbols"] = value; }
        }

        public string DebugType
        {
            get { return (string)Parameters["DebugType"]; }
            set { Parameters["DebugType"] = value; }
        }

        public string DefineConstants
        {
            get { return Parameters.GetWithDefault("DefineConstants", string.Empty); }
            set { Parameters["DefineConstants"] = value; }
        }

        public string DocumentationFile
        {
            get { return Parameters.GetWithDefault("DocumentationFile", string.Empty); }
            set { Parameters["DocumentationFile"] = value; }
        }

        public string ApplicationManifest
        {
            get { return Parameters.GetWithDefault("ApplicationManifest", string.Empty); }
            set { Parameters["ApplicationManifest"] = value; }
        }

        public bool NoStdLib
        {
            get { return Parameters.GetWithDefault("NoCOBOLCompilerStandardLib", false); }
            set { Parameters["NoCOBOLCompilerStandardLib"] = value; }
        }

        public bool NoWin32Manifest
        {
            get { return Parameters.GetWithDefault("NoWin32Manifest", false); }
            set { Parameters["NoWin32Manifest"] = value; }
        }

        public string EntryPoint
        {
            get { return (string)Parameters["StartupObject"]; }
            set { Parameters["StartupObject"] = value; }
        }

        public string ExtraOutputsFile
        {
            get { return (string)Parameters["ExtraOutputsFile"]; }
            set { Parameters["ExtraOutputsFile"] = value; }
        }

        public string FileVersion
        {
            get { return (string)Parameters["FileVersion"]; }
            set { Parameters["FileVersion"] = value; }
        }

        public bool GenerateDirectivesFile
        {
            get { return Parameters.GetWithDefault("GenerateDirectivesFile", false); }
            set { Parameters["GenerateDirectivesFile"] = value; }
        }

        public string IMSAdditionalDirectives
        {
            get { return (string)Parameters["IMSAdditionalDirectives"]; }
            set { Parameters["IMSAdditionalDirectives"] = value; }
        }

        public string IMSDIBGroup
        {
            get { return (string)Parameters["IMSDIBGroup"]; }
            set { Parameters["IMSDIBGroup"] = value; }
        }

        public string IMSDIBVersion
        {
            get { return (string)Parameters["IMSDIBVersion"]; }
            set { Parameters["IMSDIBVersion"] = value; }
        }

        public bool IMSECM
        {
            get { return Parameters.GetWithDefault("IMSECM", false); }
            set { Parameters["IMSECM"] = value; }
        }

        public string IntermediateOutputPath
        {
            get { return (string)Parameters["IntermediateOutputPath"]; }
            set { Parameters["IntermediateOutputPath"] = value; }
        }

        public string KeyContainer
        {
            get { return (string)Parameters["AssemblyKeyContainerName"]; }
            set { Parameters["AssemblyKeyContainerName"] = value; }
        }

        /// <summary>
        /// Relative key file paths are made absolute against the current directory at assignment
        /// time.
        /// </summary>
        public string KeyFile
        {
            get { return (string)Parameters["AssemblyOriginatorKeyFile"]; }
            set
            {
                var rooted = RootAtProjectDirIfNotRooted(value);
                Parameters["AssemblyOriginatorKeyFile"] = rooted;
            }
        }

        public bool Listing
        {
            get { return Parameters.GetWithDefault("CobolListing", false); }
            set { Parameters["CobolListing"] = value; }
        }

        public bool SmartLinkage
        {
            get { return Parameters.GetWithDefault("SmartLinkage", false); }
            set { Parameters["SmartLinkage"] = value; }
        }

        public bool SmartNest
        {
            get { return Parameters.GetWithDefault("SmartNest", false); }
            set { Parameters["SmartNest"] = value; }
        }

        public bool SmartRestrict
        {
            get { return Parameters.GetWithDefault("SmartRestrict", false); }
            set { Parameters["SmartRestrict"] = value; }
        }

        public bool SmartSerial
        {
            get { return Parameters.GetWithDefault("SmartSerial", false); }
            set { Parameters["SmartSerial"] = value; }
        }

        public bool SmartTrim
        {
            get { return Parameters.GetWithDefault("SmartTrim", false); }
            set { Parameters["SmartTrim"] = value; }
        }

        public bool SmartAnnotate
        {
            get { return Parameters.GetWithDefault("SmartAnnotate", false); }
            set { Parameters["SmartAnnotate"] = value; }
        }

        public string CutPrefix
        {
            get { return (string)Parameters["CutPrefix"]; }
            set { Parameters["CutPrefix"] = value; }
        }

        public string MaxError
        {
            get
            {
                var outValue = (string)Parameters["MaxError"];

                return outValue;
            }
            set { Parameters["MaxError"] = value; }
        }

        public string MSBuildProjectFullPath
        {
            get { return (string)Parameters["MSBuildProjectFullPath"]; }
            set { Parameters["MSBuildProjectFullPath"] = value; }
        }

        public bool ManagedMSSApplication
        {
            get { return Parameters.GetWithDefault("ManagedMSSApplication", false); }
            set { Parameters["ManagedMSSApplication"] = value; }
        }

        public ITaskItem[] NativeReferences
        {
            get { return (ITaskItem[])Parameters["NativeReferences"]; }
            set { Parameters["NativeReferences"] = value; }
        }

        public bool Optimize
        {
            get { return Parameters.GetWithDefault("Optimize", false); }
            set { Parameters["Optimize"] = value; }
        }

        public string OutputPath
        {
            get { return (string)Parameters["OutputPath"]; }
            set { Parameters["OutputPath"] = value; }
        }

        /// <summary>
        /// Stored as the enum, parsed ignoring case, so the getter returns the canonical member
        /// name: assigning "library" reads back as "Library". An unknown name logs an internal
        /// error and keeps the previous value, which is the constructor's Exe if nothing else was
        /// set.
        /// </summary>
        public string OutputType
        {
            get { return OutputTypeAsEnum.ToString(); }
            set
            {
                // bug fix 232214
                try
                {
                    Parameters["OutputType"] = (QuabeVex.COBOL.BuildTasks.OutputType)System.Enum.Parse(typeof(QuabeVex.COBOL.BuildTasks.OutputType), value, true);
                }
                catch (ArgumentException ex)
                {
                    Log.LogErrorFromResources("InternalErrorOccurred");
                    Log.LogErrorFromException(ex);
                }
            }
        }

        /// <summary>
        /// Falls back to Exe only if nothing is stored; the constructor normally stores Exe.
        /// </summary>
        public QuabeVex.COBOL.BuildTasks.OutputType OutputTypeAsEnum
        {
            get
            {
                var outValue = Parameters["OutputType"];
                if (outValue != null)
                {
                    return (OutputType)outValue;
                }
                return QuabeVex.COBOL.BuildTasks.OutputType.Exe;
            }
        }

        public string Product
        {
            get { return (string)Parameters["Product"]; }
            set { Parameters["Product"] = value; }
        }

        public string InformationalVersion
        {
            get { return (string)Parameters["InformationalVersion"]; }
            set { Parameters["InformationalVersion"] = value; }
        }

        /// <remarks>
        /// Relative paths in the assigned value are resolved against the project directory
        /// </remarks>
        public string ProjectCopybookPaths
        {
            get { return (string)Parameters["ProjectCopybookPaths"]; }
            set { Parameters["ProjectCopybookPaths"] = ConvertToAbsPath(value); }
        }

        /// <summary>
        /// OutputType Any marks an open-folder build. No int path is inserted for the item,
        /// output-directive folders are created on demand, and the compiler runs with OutputPath as
        /// its working directory.
        /// </summary>
        private bool IsOpenFolder
        {
            get
            {
                var outputtype = this.OutputTypeAsEnum;

                if ((outputtype == QuabeVex.COBOL.BuildTasks.OutputType.Any))
                {
                    return true;
                }

                return false;
            }
        }

        public string UpdatedOutputsFile
        {
            get { return (string)Parameters["UpdatedOutputsFile"]; }
            set { Parameters["UpdatedOutputsFile"] = value; }
        }
        #endregion

        /// <summary>
        /// Splits on ';', unquotes each entry, roots it with RootAtProjectDirIfNotRooted, re-quotes
        /// it with EnquoteFileName and joins the results with Path.PathSeparator (';' on Windows,
        /// ':' elsewhere). With current directory C:\proj, "cpy;D:\lib" becomes C:\proj\cpy and
        /// D:\lib joined by ';', quoted as EnquoteFileName decides. An entry whose rooting throws
        /// is dropped, but the separator written before it stays.
        /// </summary>
        private static string ConvertToAbsPath(string value)
        {
            var outval = new StringBuilder();
            var setValues = value.Split(';');   // we have all other vals appended with ';'
            var isFirst = true;
            foreach (var s in setValues)
            {
                if (!isFirst)
                {
                    outval.Append(Path.PathSeparator);
                }
                var unquoted = QuabeVex.IDE.Util.FileUtil.UnquoteFileName(s);
                try
                {
                    var rooted = RootAtProjectDirIfNotRooted(unquoted);
                    outval.Append(QuabeVex.IDE.Util.FileUtil.EnquoteFileName(rooted, false));
                }
                catch
                {
                }
                isFirst = false;
            }
            return outval.ToString();
        }

        public ITaskItem[] References
        {
            get { return (ITaskItem[])Parameters["References"]; }
            set { Parameters["References"] = value; }
        }

        public ITaskItem[] Imports
        {
            get { return (ITaskItem[])Parameters["Imports"]; }
            set { Parameters["Imports"] = value; }
        }

        public ITaskItem[] Resources
        {
            get { return (ITaskItem[])Parameters["Resources"]; }
            set { Parameters["Resources"] = value; }
        }

        public ITaskItem[] ResFiles
        {
            get { return (ITaskItem[])Parameters["ResFiles"]; }
            set { Parameters["ResFiles"] = value; }
        }

        public bool Verify
        {
            get { return Parameters.GetWithDefault("Verify", false); }
            set { Parameters["Verify"] = value; }
        }

        public ITaskItem[] Sources
        {
            get { return (ITaskItem[])Parameters["sources"]; }
            set { Parameters["sources"] = value; }
        }

        public int SourceTabStop
        {
            get { return Parameters.GetWithDefault("SourceTabStop", DEFAULTSOURCETABSTOPSIZE); }
            set
            {
                Parameters["SourceTabStop"] = value;
            }
        }

        public ITaskItem[] SourceTargetPaths
        {
            get { return (ITaskItem[])Parameters["SourceTargetPaths"]; }
            set { Parameters["SourceTargetPaths"] = value; }
        }

        public string SourceFormat
        {
            get { return SourceFormatAsEnum.ToString(); }
            set
            {
                // bug fix 232214
                try
                {
                    Parameters["SourceFormat"] = (QuabeVex.COBOL.BuildTasks.SourceFormat)System.Enum.Parse(typeof(QuabeVex.COBOL.BuildTasks.SourceFormat), value, true);
                }
                catch (ArgumentException ex)
                {
                    Log.LogErrorFromResources("InternalErrorOccurred");
                    Log.LogErrorFromException(ex);
                }
            }
        }

        public bool PreserveCase
        {
            get { return Parameters.GetWithDefault("PreserveCase", true); }
            set { Parameters["PreserveCase"] = value; }
        }

        public string CICSECM
        {
            get { return (string)Parameters["CICSECM"]; }
            set { Parameters["CICSECM"] = value; }
        }

        public bool ECMWarningsAsErrors
        {
            get { return Parameters.GetWithDefault("ECMWarningsAsErrors", false); }
            set { Parameters["ECMWarningsAsErrors"] = value; }
        }

        public bool TestCover
        {
            get { return Parameters.GetWithDefault("TestCover", false); }
            set { Parameters["TestCover"] = value; }
        }

        public string IdyCollectionName
        {
            get { return (string)Parameters["IdyCollectionName"]; }
            set { Parameters["IdyCollectionName"] = value; }
        }

        public bool Profile
        {
            get { return Parameters.GetWithDefault("Profile", false); }
            set { Parameters["Profile"] = value; }
        }

        public QuabeVex.COBOL.BuildTasks.SourceFormat SourceFormatAsEnum
        {
            get
            {
                var outValue = Parameters["SourceFormat"];
                if (outValue != null)
                {
                    return (SourceFormat)outValue;
                }
                return QuabeVex.COBOL.BuildTasks.SourceFormat.Fixed;
            }
        }

        public string SqlDirectives
        {
            get { return (string)Parameters["SQLDirectives"]; }
            set { Parameters["SQLDirectives"] = value; }
        }

        public string TargetFrameworkVersion
        {
            get { return (string)Parameters["TargetFrameworkVersion"]; }
            set { Parameters["TargetFrameworkVersion"] = value; }
        }

        public string TargetFrameworkMoniker
        {
            get { return (string)Parameters["TargetFrameworkMoniker"]; }
            set { Parameters["TargetFrameworkMoniker"] = value; }
        }

        public string TargetFrameworkMonikerDisplayName
        {
            get { return (string)Parameters["TargetFrameworkMonikerDisplayName"]; }
            set { Parameters["TargetFrameworkMonikerDisplayName"] = value; }
        }

        public string Title
        {
            get { return (string)Parameters["Title"]; }
            set { Parameters["Title"] = value; }
        }

        public string Trademark
        {
            get { return (string)Parameters["Trademark"]; }
            set { Parameters["Trademark"] = value; }
        }

        /// <summary>
        /// Computes the project preprocessor text once and caches it. The Preprocessors parameter
        /// is formatted by PreprocessorUtils, which also returns the project
        /// background-syntax-check flag; only when that gives null is the legacy path/args form
        /// used. If both give null nothing is cached, and the next call computes again.
        /// </summary>
        public string GetRawProjectPreprocessors()
        {
            if (this._rawProjectPreprocessors == null)
            {
                var projectPreprocessors = Parameters.GetWithDefault("Preprocessors", null);

                if (!string.IsNullOrWhiteSpace(projectPreprocessors))
                {
                    this._rawProjectPreprocessors = QuabeVex.IDE.Util.Preprocessors.PreprocessorUtils.Instance.GetPreprocessorsFormattedValue(projectPreprocessors, !IsBackgroundParse, out _preprocessorDisableBackgroundSyntaxCheck);
                }

                if (this._rawProjectPreprocessors == null)
                {
                    this._rawProjectPreprocessors = DetermineLegacyProjectPreprocessorDirectives();
                }
            }

            return this._rawProjectPreprocessors;
        }

        /// <param name="bgpDisable">Returns 'null' if either 'IDE.Util/Preprocessor.DisableBackgroundSyntaxCheck' or 'DisableBackgroundSyntaxCheck' are not present</param>
        public string GetRawFilePreprocessors(ITaskItem source, out bool? bgpDisable)
        {
            bgpDisable = null;
            string filePreprocessors = null;

            var sourcePreprocessors = GetAttributeWithDefault(source, "Preprocessors", null);

            if (!string.IsNullOrWhiteSpace(sourcePreprocessors))
            {
                filePreprocessors = QuabeVex.IDE.Util.Preprocessors.PreprocessorUtils.Instance.GetPreprocessorsFormattedValue(sourcePreprocessors, !IsBackgroundParse, out bgpDisable);
            }

            if (filePreprocessors == null)
            {
                filePreprocessors = this.DetermineLegacyItemPreprocessorDirectives(source);
            }

            return filePreprocessors;
        }

        /// <summary>
        /// Project preprocessors merged with SqlDirectives by PreprocessorUtils, with
        /// IsCobSQLHandler choosing the SQL handling. The getter reads the raw value through the
        /// GetRawProjectPreprocessors cache, so once that cache holds a value, later assignments
        /// through the setter are not reflected.
        /// </summary>
        public string Preprocessors
        {
            get
            {
                var preprocVal = this.GetRawProjectPreprocessors();
                var format = preprocVal;

                var selectedsql = this.SqlDirectives;
                var newsql = PreprocessorUtils.IsCobSQLHandler(selectedsql);
                format = PreprocessorUtils.DeterminePreprocessorDirectives(format, selectedsql, newsql);

                return format;
            }
            set
            {
                Parameters["Preprocessors"] = value;
            }
        }

        /// <summary>
        /// Returns only what differs from the project. The item's own preprocessors are used, or
        /// the project's unless the item sets NoPreprocessors, and they are merged with the item's
        /// SQLDirectives or the project's; NoSqlDirectives turns off the COBSQL handling. The
        /// project value is merged the same way, and an item result equal to it, or null, becomes
        /// an empty string.
        /// </summary>
        private string GetItemPreprocessorsDirectives(ITaskItem source, out bool? bgpDisable)
        {
            string sourcePreprocessors = GetRawFilePreprocessors(source, out bgpDisable);
            var projPreprocessors = this.GetRawProjectPreprocessors();
            bool noPreprocessors;
            this.GetAttribute(source, "NoPreprocessors", out noPreprocessors);

            var itemValue = sourcePreprocessors ?? (noPreprocessors ? null : projPreprocessors);

            var sqlDirectives = GetAttributeWithDefault(source, "SQLDirectives", null);

            var usedsql = sqlDirectives ?? this.SqlDirectives;

            var noSQL = false;
            this.GetAttribute(source, "NoSqlDirectives", out noSQL);

            var newsql = !noSQL && PreprocessorUtils.IsCobSQLHandler(usedsql);
            itemValue = PreprocessorUtils.DeterminePreprocessorDirectives(itemValue, usedsql, newsql);

            newsql = PreprocessorUtils.IsCobSQLHandler(this.SqlDirectives);
            var projectValue = PreprocessorUtils.DeterminePreprocessorDirectives(projPreprocessors, this.SqlDirectives, newsql);

            if (itemValue == null || (itemValue.Equals(projectValue)))
            {
                itemValue = string.Empty;
            }

            return itemValue;
        }

        /// <summary>
        /// Joins PreprocessorPath and PreprocessorArgs, adds AdditionalPreprocessors when
        /// SupportAdditionalPreprocessors is set, and ends any non-empty result with ENDP. With
        /// path pp.exe, args ARG and additional P(X), the result is "pp.exe ARG P(X) ENDP". Empty
        /// or whitespace-only results become null, so callers can test for absence.
        /// </summary>
        private string DetermineLegacyProjectPreprocessorDirectives()
        {
            var procVal = string.Empty;
            var preprocSB = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(this.PreprocessorPath))
            {
                preprocSB.AppendFormat("{0} {1}", this.PreprocessorPath, this.PreprocessorArgs);
            }
            if (this.SupportAdditionalPreprocessors)
            {
                var spacer = preprocSB.Length == 0 ? string.Empty : " ";
                preprocSB.AppendFormat("{0}{1}", spacer, this.AdditionalPreprocessors);
            }

            if (preprocSB.Length > 0)
            {
                preprocSB.AppendFormat(" {0}", "ENDP");
            }
            procVal = preprocSB.ToString();
            if (string.IsNullOrWhiteSpace(procVal))
            {
                procVal = null;
            }
            return procVal;
        }

        /// <summary>
        /// Same layout as the project legacy form, built from item metadata. A PreprocessorName of
        /// None (any case) returns that name itself instead of a command string.
        /// </summary>
        private string DetermineLegacyItemPreprocessorDirectives(ITaskItem source)
        {
            string procVal = null;
            var preprocSB = new StringBuilder();
            var supportad = this.GetAttributeWithDefault(source, "SupportAdditionalPreprocessors", false);
            string preprocname = null, preprocpath = null, preprocargs = null, addlpreproc = null;

            preprocpath = GetAttributeWithDefault(source, "PreprocessorPath", null);
            preprocargs = GetAttributeWithDefault(source, "PreprocessorArgs", null);
            preprocname = GetAttributeWithDefault(source, "PreprocessorName", null);
            if (!"None".Equals(preprocname, StringComparison.OrdinalIgnoreCase))
            {
                if (!string.IsNullOrWhiteSpace(preprocpath))
                {
                    preprocSB.AppendFormat("{0} {1}", preprocpath, preprocargs);
                }
                if (supportad)
                {
                    addlpreproc = GetAttributeWithDefault(source, "AdditionalPreprocessors", null);
                    var spacer = preprocSB.Length == 0 ? string.Empty : " ";
                    preprocSB.AppendFormat("{0}{1}", spacer, addlpreproc);
                }
                if (preprocSB.Length > 0)
                {
                    preprocSB.AppendFormat(" {0}", "ENDP");
                }
            }
            else
            {
                preprocSB.Append(preprocname);
            }
            procVal = preprocSB.ToString();
            if (string.IsNullOrWhiteSpace(procVal))
            {
                procVal = null;
            }
            return procVal;
        }

        public string PreprocessorName
        {
            get { return this.Parameters.GetWithDefault("PreprocessorName", null); }
            set { this.Parameters["PreprocessorName"] = value; }
        }

        public string PreprocessorPath
        {
            get { return this.Parameters.GetWithDefault("PreprocessorPath", null); }
            set { this.Parameters["PreprocessorPath"] = value; }
        }

        public string PreprocessorArgs
        {
            get { return this.Parameters.GetWithDefault("PreprocessorArgs", null); }
            set { this.Parameters["PreprocessorArgs"] = value; }
        }

        public string AdditionalPreprocessors
        {
            get { return this.Parameters.GetWithDefault("AdditionalPreprocessors", null); }
            set { this.Parameters["AdditionalPreprocessors"] = value; }
        }

        public bool SupportAdditionalPreprocessors
        {
            get { return this.Parameters.GetWithDefault("SupportAdditionalPreprocessors", false); }
            set { this.Parameters["SupportAdditionalPreprocessors"] = value; }
        }

        public bool TreatWarningsAsErrors
        {
            get { return Parameters.GetWithDefault("TreatWarningsAsErrors", false); }
            set { Parameters["TreatWarningsAsErrors"] = value; }
        }

        public bool UseInProcessCompiler
        {
            get { return Parameters.GetWithDefault("UseInProcessCompiler", false); }
            set { Parameters["UseInProcessCompiler"] = value; }
        }

        public bool Verbose
        {
            get { return Parameters.GetWithDefault("Verbose", false); }
            set { Parameters["Verbose"] = value; }
        }

        public string Version
        {
            get { return (string)Parameters["Version"]; }
            set { Parameters["Version"] = value; }
        }

        /// <summary>
        /// An unset level reads as 1.
        /// </summary>
        public int WarningLevel
        {
            get
            {
                return
                    Parameters["WarningLevel"] == null
                    ? 1
                    : (int)Parameters["WarningLevel"];
            }
            set { Parameters["WarningLevel"] = value; }
        }

        public string Win32Icon
        {
            get { return (string)Parameters["ApplicationIcon"]; }
            set { Parameters["ApplicationIcon"] = value; }
        }

        public bool OOInherit
        {
            get { return Parameters.GetWithDefault("OOInherit", false); }
            set { Parameters["OOInherit"] = value; }
        }

        public bool LinkMultiDlls
        {
            get { return Parameters.GetWithDefault("LinkMultiDlls", false); }
            set { Parameters["LinkMultiDlls"] = value; }
        }

        public ITaskItem[] AdditionalFiles
        {
            get { return (ITaskItem[])Parameters["AdditionalFiles"]; }
            set { Parameters["AdditionalFiles"] = value; }
        }

        public string NativeLinkDirectives
        {
            get { return (string)Parameters["NativeLinkDirectives"]; }
            set { Parameters["NativeLinkDirectives"] = value; }
        }

        public bool NativeLinkKeepFiles
        {
            get { return Parameters.GetWithDefault("NativeLinkKeepFiles", false); }
            set { Parameters["NativeLinkKeepFiles"] = value; }
        }

        public bool NativeLinkMapFile
        {
            get { return Parameters.GetWithDefault("NativeLinkMapFile", false); }
            set { Parameters["NativeLinkMapFile"] = value; }
        }

        public bool NativeLinkVerbose
        {
            get { return Parameters.GetWithDefault("NativeLinkVerbose", false); }
            set { Parameters["NativeLinkVerbose"] = value; }
        }

        public bool NativeIncludeSystemPrograms
        {
            get { return Parameters.GetWithDefault("NativeIncludeSystemPrograms", true); }
            set { Parameters["NativeIncludeSystemPrograms"] = value; }
        }

        public bool NativeGraphicalApplication
        {
            get {
                if (this.Parameters.ContainsKey("NativeGraphicalApplication"))
                {
                    return Parameters.GetWithDefault("NativeGraphicalApplication", false);
                }

                // if not explicitly set, determine this value based on the OutputType
                return this.OutputTypeAsEnum == QuabeVex.COBOL.BuildTasks.OutputType.WinExe;
            }
            set { Parameters["NativeGraphicalApplication"] = value; }
        }

        /// <summary>
        /// Stored as a RunLinkRTSType parsed ignoring case, which StaticOrSharedAsEnum reads back;
        /// a name that is not a member throws from the setter.
        /// </summary>
        public string NativeLinkRTLStaticOrShared
        {
            get { return (string)Parameters["NativeLinkRtlStaticOrShared"]; }
            set
            {
                Parameters["NativeLinkRtlStaticOrShared"] =
                  Enum.Parse(typeof(QuabeVex.COBOL.BuildTasks.RunLinkRTSType), value, true);
            }
        }

        public bool RunQuabeVexCodeAnalysisAfterBuild
        {
            get { return Parameters.GetWithDefault("RunQuabeVexCodeAnalysisAfterBuild", false); }
            set { Parameters["RunQuabeVexCodeAnalysisAfterBuild"] = value; }
        }

        // This property indicates that the rule sets are specified in the cblproj through the task attribute
        // specifications
        public string ActiveRulesets
        {
            get { return (string)Parameters["ActiveRulesets"]; }
            set { Parameters["ActiveRulesets"] = value; }
        }

        /// <summary>
        /// Shared when nothing was assigned. GetLinkDirectives turns Shared, Static and Dynamic
        /// into the FM, BM and RM linker switches.
        /// </summary>
        public QuabeVex.COBOL.BuildTasks.RunLinkRTSType StaticOrSharedAsEnum
        {
            get
            {
                var outValue = Parameters["NativeLinkRtlStaticOrShared"];
                if (outValue != null)
                {
                    return (RunLinkRTSType)outValue;
                }
                return QuabeVex.COBOL.BuildTasks.RunLinkRTSType.Shared;
            }
        }

        public bool NativeLinkBindToCurrentRTS
        {
            get { return Parameters.GetWithDefault("NativeLinkBindToCurrentRTS", false); }
            set { Parameters["NativeLinkBindToCurrentRTS"] = value; }
        }

        /// <summary>
        /// Found once and kept in the static fields below, so every task instance in the process
        /// shares them; the search runs again only while the cached value is null.
        /// </summary>
        private static string CblLink32FullName
        {
            get
            {
                if (g_cblLink32FullName == null)
                {
                    g_cblLink32FullName = QuabeVex.IDE.Util.NativeMethods.FindModulePath(cblLinkName);
                }
                return g_cblLink32FullName;
            }
        }

        private static string CblLink64FullName
        {
            get
            {
                if (g_cblLink64FullName == null)
                {
                    g_cblLink64FullName = QuabeVex.IDE.Util.NativeMethods.FindModulePath64(cblLinkName);
                }
                return g_cblLink64FullName;
            }
        }

        private static string g_cblLink32FullName = null;
        private static string g_cblLink64FullName = null;

        private static string g_cobolTriggerFullName = null;
        private static string g_cobolTrigger64FullName = null;
        private static string g_dncobolTriggerFullName = null;
        private static string g_dncobolTrigger64FullName = null;
        private string _rawProjectPreprocessors;

        /// <summary>
        /// Instance properties backed by static fields, so the compiler path found for each
        /// executable type is shared by every task instance in the process and searched again only
        /// while still null.
        /// </summary>
        private string CobolTriggerFullName
        {
            get
            {
                if (g_cobolTriggerFullName == null)
                {
                    g_cobolTriggerFullName = GetCOBOLTriggerFullPath(QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Native32Bit);
                }
                return g_cobolTriggerFullName;
            }
        }

        private string CobolTrigger64Fullname
        {
            get
            {
                if (g_cobolTrigger64FullName == null)
                {
                    g_cobolTrigger64FullName = GetCOBOLTriggerFullPath(QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Native64Bit);
                }
                return g_cobolTrigger64FullName;
            }
        }

        private string ManagedCobolTriggerFullname
        {
            get
            {
                if (g_dncobolTriggerFullName == null)
                {
                    g_dncobolTriggerFullName = GetCOBOLTriggerFullPath(QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Managed32Bit);
                }
                return g_dncobolTriggerFullName;
            }
        }

        private string ManagedCobolTrigger64Fullname
        {
            get
            {
                if (g_dncobolTrigger64FullName == null)
                {
                    g_dncobolTrigger64FullName = GetCOBOLTriggerFullPath(QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Managed64Bit);
                }
                return g_dncobolTrigger64FullName;
            }
        }


        /// <summary>
        /// Returns an array snapshot of the collected modules; it is null, not empty, when nothing
        /// was produced.
        /// </summary>
        [Output]
        public ITaskItem[] FirstModule
        {
            get
            {
                if (_firstModule != null)
                {
                    return _firstModule.ToArray();
                }

                return null;
            }
        }

        [Output]
        public ITaskItem[] LinkModules
        {
            get
            {
                if (_linkModules != null)
                {
                    return _linkModules.ToArray();
                }

                return null;
            }
        }

        [Output]
        public ITaskItem[] PdbFiles
        {
            get
            {
                if (_pdbFiles != null)
                {
                    return _pdbFiles.ToArray();
                }
                return null;
            }
        }

        /// <summary>
        /// Always "True" (invariant culture), whatever the compile outcome.
        /// </summary>
        [Output]
        public string ShouldLink
        {
            get { return true.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        }

        [Output]
        public ITaskItem[] DirectivesFiles
        {
            get
            {
                if (_directivesFiles != null)
                {
                    return _directivesFiles.ToArray();
                }
                return null;
            }
        }

        [Output]
        public string EAGenXmlRebuilt
        {
            get { return _eAGenXmlRebuilt.ToString(); }
        }

        /// <summary>
        /// Reading this output has side effects. GetIntermediateIdyFiles adds OutputPath copies of
        /// the .idy files compiled in this run to _copiedFTOutputs. The getter then passes every
        /// _copiedFTOutputs entry, including pdb copies added during compiles, with the write tlogs
        /// to the tracker update helpers.
        /// </summary>
        [Output]
        public ITaskItem[] IntermediateIdyFiles
        {
            get
            {
                // Note: We still need to fetch the idy files for the batch build case
                // because the tracked tlogs get consumed and deleted after a call to tracker -deleteservice
                var result = this.GetIntermediateIdyFiles();

                // If it uses the track process, we also need to move the list of idy files to their output destinations
                if (this._copiedFTOutputs != null)
                {
                    // With several compile nodes each source's entries go with that source's own
                    // write tlogs; otherwise the tlogs found for Sources[0] receive the whole
                    // dictionary in one save.
                    if (this.MPCompile && this.MPCompileMaxNodesAsInt > 1)
                    {
                        foreach (var trackedFile in this._copiedFTOutputs)
                        {
                            TaskItem[] readTlogs;
                            TaskItem[] writeTlogs;
                            this.GetTrackerFiles(trackedFile.Key, out readTlogs, out writeTlogs);

                            var sourcePath = trackedFile.Key.GetMetadata(Cobol.FULLPATH);
                            var trackedOutputs = trackedFile.Value;
                            var tlog = writeTlogs;
                            UpdateTrackerOutputs(sourcePath, trackedOutputs, tlog);
                        }
                    }
                    else
                    {
                        if (this.Sources != null && this.Sources.Length >= 1)
                        {
                            TaskItem[] readTlogs;
                            TaskItem[] writeTlogs;
                            this.GetTrackerFiles(this.Sources[0], out readTlogs, out writeTlogs);

                            this.UpdateCopiedTrackerOutputsAndSave(writeTlogs, this._copiedFTOutputs);
                        }
                    }
                }
                return result;
            }
        }

        [Output]
        public ITaskItem[] CobolDeleted
        {
            // The subtraction changes _cobolDeleted itself, so later reads see the reduced list.
            get
            {
                if (_cobolDeleted != null)
                {
                    // Since compile might be run multiple times, we need to remove the deleted files
                    // that were in fact re-generated.
                    if (_cobolDeletedToRemove != null && _cobolDeletedToRemove.Count > 0)
                    {
                        foreach (var m in _cobolDeletedToRemove)
                        {
                            _cobolDeleted.Remove(m);
                        }
                    }

                    var fileList = new List<ITaskItem>();
                    foreach (var f in _cobolDeleted)
                    {
                        fileList.Add(new TaskItem(f));
                    }

                    return fileList.ToArray();
                }
                return null;
            }
        }

        /// <summary>
        /// A single item with COBCPY=true metadata. It exists only after a SkipCompilerExecution
        /// compile has computed _cobcpy.
        /// </summary>
        [Output]
        public ITaskItem[] COBCPY
        {
            get
            {
                if (!string.IsNullOrEmpty(_cobcpy))
                {
                    var itemMetadata = new Dictionary<string, string>();
                    itemMetadata.Add("COBCPY", "true");
                    IList<ITaskItem> items = new List<ITaskItem>();
                    items.Add(new TaskItem(_cobcpy, itemMetadata));
                    return items.ToArray();
                }
                return null;
            }
        }

        /// <summary>
        /// One item per non-empty line of the last compiled directives. The text is split on each
        /// character of Environment.NewLine, and the empty strings left between the two characters
        /// of a CRLF are skipped.
        /// </summary>
        [Output]
        public ITaskItem[] COBOLCommandLineArgs
        {
            get
            {
                if (!string.IsNullOrEmpty(_commandLineArgs))
                {
                    var itemMetadata = new Dictionary<string, string>();
                    itemMetadata.Add("CobolCommandLineArg", "true");

                    string[] innerargs = _commandLineArgs.Split(Environment.NewLine.ToCharArray());

                    IList<ITaskItem> items = new List<ITaskItem>();
                    foreach (var s in innerargs)
                    {
                        if (!string.IsNullOrEmpty(s))
                        {
                            items.Add(new TaskItem(s, itemMetadata));
                        }
                    }
                    return items.ToArray();
                }
                return null;
            }
        }

        /// <summary>
        /// The list copies only the array, so the DesignTimeSource metadata is written onto the
        /// original Sources items themselves.
        /// </summary>
        [Output]
        public ITaskItem[] DesignTimeSources
        {
            get
            {
                var sources = Sources;
                if (sources != null)
                {
                    var items = new List<ITaskItem>(Sources);
                    foreach (var item in items)
                    {
                        var sourcePath = item.GetMetadata(FULLPATH);
                        item.SetMetadata("DesignTimeSource", sourcePath);
                    }
                    return items.ToArray();
                }
                return null;
            }
        }

        [Output]
        public ITaskItem[] IntGntFiles
        {
            get
            {
                if (_intgntFiles != null)
                {
                    return _intgntFiles.ToArray();
                }

                return null;
            }
        }

        /// <summary>
        /// Like IntermediateIdyFiles, this also records OutputPath copies of compiled .rdf outputs
        /// in _copiedFTOutputs, but it does not hand them to the tlog helpers itself.
        /// </summary>
        [Output]
        public ITaskItem[] RdfFiles
        {
            get
            {
                return this.GetRdfFiles();
            }
        }
        #endregion properties

        #region Properties but with specific behaviors
        public string CobolIgnoredDependencies
        {
            get { return this.Parameters["CobolIgnoredDependencies"] as string; }
            set { this.Parameters["CobolIgnoredDependencies"] = value; }
        }

        /// <summary>
        /// Upper-cases the value and parses it against the Charset enum, storing the member name. A
        /// name that is not a member is ignored and the previous value stays.
        /// </summary>
        public string Charset
        {
            get { return this.Parameters["Charset"] as string; }
            set
            {
                try
                {
                    var result = System.Enum.Parse(typeof(QuabeVex.COBOL.BuildTasks.Charset), value.ToUpper());
                    this.Parameters["Charset"] = result.ToString();
                }
                catch (System.ArgumentException) { }
            }
        }

        private bool EAAfterBuildCodeAnalysisRequest { get; set; }
        /// <summary>
        /// Computed on first read and fixed for the life of the instance, so Execute must decide
        /// EAAfterBuildCodeAnalysisRequest before anything reads this property.
        /// </summary>
        private bool IsCodeAnalysisRequest
        {
            get
            {
                if (!_isCodeAnalysisRequest.HasValue)
                {
                    _isCodeAnalysisRequest = IsEAAvailable && (EAOnDemandCodeAnalysisRequest || EAAfterBuildCodeAnalysisRequest);
                }
                return _isCodeAnalysisRequest.Value;
            }
        }

        private bool? _isCodeAnalysisRequest = null;

        /// <summary>
        /// Execute can turn on the after-build analysis request only when there is no HostObject.
        /// </summary>
        private bool CheckIfAfterBuildCodeAnalysisRequest
        {
            get { return this.HostObject == null; }
        }
        #endregion

        #region Virtual Method Overrides
        /// <summary>
        /// Removes from the input dependencies the generated directives files whose names fit the
        /// counter-and-process-id pattern once they no longer exist, and every machine.config. For
        /// example, a missing _cobol0000001A-00003F2C.dir is removed, the same file is kept while
        /// it exists, and an ordinary .cbl input is always kept.
        /// </summary>
        protected override ICollection<string> GetFilesToRemoveFromInputDependencies(Dictionary<string, string> dependencies)
        {
            var removeList = new List<string>();
            if (dependencies != null)
            {
                foreach (var inputFile in dependencies.Keys)
                {
                    var filename = Path.GetFileName(inputFile);
                    if (Regex.IsMatch(filename, @"_cobol[0-9,A-F]{8}-[0-9,A-F]{8}.dir", RegexOptions.IgnoreCase))
                    {
                        if (!File.Exists(inputFile))
                        {
                            removeList.Add(inputFile);
                        }
                    }
                    else if (filename.Equals("machine.config", StringComparison.OrdinalIgnoreCase))
                    {
                        removeList.Add(inputFile);
                    }
                }
            }
            return removeList;
        }

        /// <summary>
        /// The order matters. The host object is captured first for every later launch, and the
        /// deleted-output list is read from the previous tlogs before anything compiles. A null
        /// Sources returns success early. The after-build analysis flag is settled before
        /// IsCodeAnalysisRequest is first read, because that property caches its answer.
        /// </summary>
        public override bool Execute()
        {
            // Store the design time host
            if (this.HostObject != null)
            {
                Trace.TraceInformation("Obtained HostObject");
                _launchProxy = this.HostObject;
            }

            if (!IsBackgroundParse)
            {
                // Only the MSBuild file tracker path collects deleted outputs from old tlogs, and
                // never during a background parse.
                if (TrackFileAccess && FileTracker.FileTrackerProvider.GetTracker().UsingMSBuildFileTracker)
                {
                    BuildDeletedOutputList();
                }
            }

            // 238043 - WPF build task doesn't work if "_cobIdy" is in the intermediate path
            // If the Sources are null then we can skip all the Directives code and just return success
            if (Sources == null)
            {
                if (CobolBuildHost != null)
                {
                    CobolBuildHost.BuildContainsNoSource();
                }

                return true;
            }


            if (IsEAAvailable)
            {
                // After-build analysis applies only to full builds (no CompileItems) without a
                // host, where the project asks for analysis after the build and names active
                // rulesets.
                if (CompileItems == null && CheckIfAfterBuildCodeAnalysisRequest)
                {
                    if (RunQuabeVexCodeAnalysisAfterBuild && !string.IsNullOrWhiteSpace(ActiveRulesets))
                    {
                        EAAfterBuildCodeAnalysisRequest = true;
                    }
                }

                // Create base intermediate output path directory where EON would dump XML files (one for each cbl file)
                if (IsCodeAnalysisRequest)
                {
                    // One folder per project under IntermediateOutputPath, named EAAnalysis_ plus
                    // the hash code of the ProjectGuid string. A missing folder means every
                    // analysis XML must be produced again, which EAGenXmlRebuilt reports; failing
                    // to create it only logs warnings.
                    _eaGenDir = Path.Combine(GetProjectDirectory(),
                        this.IntermediateOutputPath,
                        EAAnalysis + ProjectGuid.GetHashCode().ToString());

                    try
                    {
                        if (!Directory.Exists(_eaGenDir))
                        {
                            var eaGenInfo = Directory.CreateDirectory(_eaGenDir);
                            // If this directory does not exist, EON needs to be rebuilt
                            _eAGenXmlRebuilt = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.LogWarningFromResources("FailedToCreateAnalysisDirectory");
                        Log.LogWarningFromException(ex);
                    }
                }
            }
            return this.GetDirectivesThenCompile();
        }

        /// <summary>
        /// For OutputType Any, neither GetSourceItemDirectives nor GetSourceItemOutputDirectives
        /// gives an output path, and the compiler runs in OutputPath.
        /// </summary>
        protected override void UpdateStartInfoIfNecessary(ProcessStartInfo startInfo)
        {
            if (this.OutputTypeAsEnum == QuabeVex.COBOL.BuildTasks.OutputType.Any)
            {
                startInfo.WorkingDirectory = this.OutputPath;
            }
        }
        #endregion

        #region internal helpers and properties
        /// <summary>
        /// Builds COBCPY for the compiler from ConfigurationCopybookPaths, the quoted project
        /// folder and ProjectCopybookPaths, combined with AddPathToEnvVar. When the target bitness
        /// differs from the process bitness, COBCPY is also read for the other bitness and its
        /// folders are listed before the process's own. Those environment entries are quoted unless
        /// they contain '%' and are each followed by Path.PathSeparator, but they are combined in
        /// only when the process's own COBCPY list is non-empty.
        /// </summary>
        private string BuildCobCpy()
        {
            string envValue = this.ConfigurationCopybookPaths ?? String.Empty;
            var projDir = QuabeVex.IDE.Util.FileUtil.EnquoteFileName(Path.GetDirectoryName(this.MSBuildProjectFullPath), false);
            envValue = BaseTask.AddPathToEnvVar(envValue, projDir);
            envValue = BaseTask.AddPathToEnvVar(envValue, ProjectCopybookPaths);

            // Find out if an architectural environment variable is defined that we're not using (eg. COBCPY64 when we're building 32bit)
            List<string> archCPY = new List<string>();
            // An x64 target built from a 32-bit process reads the 64-bit value, and an x86 target
            // built from a 64-bit process reads the 32-bit value; AnyCPU and matching bitness read
            // neither.
            if (PlatformTargetAsEnum == QuabeVex.COBOL.BuildTasks.PlatformTarget.x64 && !System.Environment.Is64BitProcess)
            {
                archCPY = GetCOBCPY(true);
            }
            else if (PlatformTargetAsEnum == QuabeVex.COBOL.BuildTasks.PlatformTarget.x86 && System.Environment.Is64BitProcess)
            {
                archCPY = GetCOBCPY(false);
            }

            List<string> cobcpy = QuabeVex.IDE.Util.StringUtil.GetEnvVarDirectoryList("COBCPY");
            archCPY.AddRange(cobcpy);
            var newcobcpy = new StringBuilder();
            foreach (string s in archCPY)
            {
                if (!s.Contains("%"))
                {
                    newcobcpy.Append(QuabeVex.IDE.Util.FileUtil.EnquoteFileName(s, false));
                }
                else
                {
                    newcobcpy.Append(s);
                }
                newcobcpy.Append(Path.PathSeparator);
            }

            if (cobcpy.Count > 0)
            {
                envValue = BaseTask.AddPathToEnvVar(newcobcpy.ToString(), envValue);
            }
            return envValue;
        }

        // For native projects, we need to extract and convert the COBCPY environment variable based on the architecture
        private List<string> GetCOBCPY(bool is64Bit)
        {
            string envValue = String.Empty;
            if (!is64Bit)
            {
                envValue = QuabeVex.IDE.Util.NativeMethods.GetEnvironmentVariable32("COBCPY");
            }
            else
            {
                envValue = QuabeVex.IDE.Util.NativeMethods.GetEnvironmentVariable64("COBCPY");
            }

            var cobcpyItems = new List<string>();
            return QuabeVex.IDE.Util.StringUtil.ConvertEnvVarValueToListRecursive(envValue, cobcpyItems);

        }

        /// <summary>
        /// Overload for callers that do not need to know whether the user cancelled.
        /// </summary>
        private Boolean Compile(ITaskItem source, BuildInfo info, ItemBuildOptions itemOptions,
          PlatformTarget platformTarget, out int pid)
        {
            bool bCancel;

            return Compile(source, info, itemOptions, platformTarget, out pid, out bCancel);
        }

        /// <summary>
        /// Runs one compiler invocation for the item described by info and returns true only when
        /// the run counts as successful. It builds the command line, picks and checks the compiler
        /// executable, and may wrap it in the MSBuild file tracker. It then skips the launch for
        /// up-to-date items, lets the build host run it during a background parse, or launches it.
        /// After a real launch outside background parse it records the source, fills tlogs itself
        /// when the MSBuild tracker is not used, and collects outputs that vanished.
        /// </summary>
        private Boolean Compile(ITaskItem source, BuildInfo info, ItemBuildOptions itemOptions,
          PlatformTarget platformTarget, out int pid, out bool isBuildCancelledByUser)
        {
            isBuildCancelledByUser = false;
            pid = 0;

            var fullpath = Path.GetFullPath(info.DirectivesFilePath);

            var diract = QuabeVex.IDE.Util.FileUtil.EnquoteFileName(fullpath, true);

            var preprocs = "nologo";
            var tracker = TrackFileAccess ? FileTrackerProvider.GetTracker() : null;
            var usesMSTracker = false;
            string trackerLogDir = null;
            if (tracker != null)
            {
                usesMSTracker = tracker.UsingMSBuildFileTracker;
                // With several compile nodes the log directory can differ per source, so it is
                // looked up for this source.
                trackerLogDir = GetTrackerLogDirectory(source, MPCompileMaxNodesAsInt);
                if (usesMSTracker)
                {
                    // With the MSBuild tracker the whole compiler command is nested inside the
                    // tracker's own command line, so quotes around the directives file path are
                    // escaped with backslashes.
                    diract = diract.Replace("\"", "\\\"");
                }
                else
                {
                    // Without the MSBuild tracker the compiler is told where to write its read log
                    // through a tlog(...) directive added after nologo.
                    string readtlog = Path.GetFullPath(Path.Combine(trackerLogDir, COBOL_READ_TLOG));
                    readtlog = QuabeVex.IDE.Util.FileUtil.EnquoteFileName(readtlog, true);
                    preprocs += " " + string.Format("{0}({1})", "tlog", readtlog);
                }
            }

            // build the preprocs string  for cobol compiler command line
            if (info.ManagedCode && UseManagedCompiler)
            {
                preprocs += " ilemit";
            }

            if (info.ManagedCode && info.IsNETCoreOrNETStandard)
            {
                if (UseManagedFileHandler)
                {
                    preprocs += " CALLFH(EXTFH) CALLSORT(EXTSM)";
                }
                else if (UseNativeFileHandler)
                {
                    preprocs += " CALLFH(NATIVEFH) CALLSORT(NATIVESM)";
                }
            }
            // With parallel compiles this holds whichever call set it last.
            _commandLineArgs = info.FormattedDirectives;

            // In VS IDE, we need to get the cobcpy value so that COBCOPY statements dont fail
            // In the IDE, MakeRequest returns after BuildSource target is done (which contains the Cobol task)
            // so all copybook source files will be diagnosed by the background compiler
            // Then calling further targets might produce the cobcpy item value which will be used by the IDE
            // to update the BPAdditionalIndexDirs (UseAssemblyDependencyScanning) which will cache the values
            // so by the time the background compiler actually looks for these assemblies in respective dependencies
            // it will not find them since it will diagnose the same file before an updated BPAdditionalDir could
            // be set during Build (specifically for COBCPY).
            if (SkipCompilerExecution)
            {
                _cobcpy = this.BuildCobCpy();
                return true;
            }

            // The compiler arguments are the quoted source path, the code-analysis directive (null
            // formats as nothing), the preprocessor directives and use() with the directives file,
            // ending in " ;". For C:\src\a.cbl, managed code with UseManagedCompiler and no
            // analysis, the result is "C:\src\a.cbl" nologo ilemit use(<quoted directives path>)
            // ;.
            string filecommands = string.Format("\"{0}\"{1} {2} use({3}) ;",
                                                 source.GetMetadata(FULLPATH),
                                                 GetCommandLineDirectives(source, info.FormattedDirectives, usesMSTracker),
                                                  preprocs, diract);
            QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType exeType = GetExecutableType(platformTarget, info.ManagedCode);
            info.Executable = GetExePath(exeType);
            // A missing 64-bit native compiler gets its own error. Any other missing executable,
            // including the empty path returned when lookup was not supported, reports NoCompiler
            // with the expected executable name.
            if (exeType == QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Native64Bit &&
                 !(System.IO.File.Exists(info.Executable)))
            {
                Log.LogErrorFromResources("No64bitOption");
                return false;
            }

            if (!System.IO.File.Exists(info.Executable))
            {
                Log.LogErrorFromResources("NoCompiler", GetCOBOLTriggerName(exeType));
                return false;
            }

            // Both 64-bit kinds set the 64-bit flag when applying the environment variables in
            // info for the chosen executable.
            QuabeVex.IDE.Util.EnvironmentHelper.SetEnvironment(info.Executable, info.EnvironmentVariables,
                exeType == QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Native64Bit || exeType == QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Managed64Bit);

            info.ExecutableArgs = filecommands;

            // With the MSBuild tracker the tracker becomes the launched executable, and the
            // command line GetTrackerCommandLine builds carries the compiler, its arguments, the
            // source and the log directory.
            if (usesMSTracker)
            {
                var cmdLineArgs = tracker.GetTrackerCommandLine(info.Executable, filecommands, source.GetMetadata(FULLPATH),
                    trackerLogDir, exeType, false);
                info.Executable = cmdLineArgs.Item1;
                info.ExecutableArgs = cmdLineArgs.Item2;
            }

            // The Listing folder must exist before the compiler writes listings into it.
            if (itemOptions.GenerateListingFile)
            {
                this.CreateListingDirectory();
            }

            info.CobCpy = BuildCobCpy();

            AddIDEEnvironment(info);

            int exitCode;
            // Up-to-date items are not recompiled and count as exit code 0, except during a
            // background parse, where the build host runs them. Reaching LaunchBuild means
            // CobolBuildHost is non-null, because SkipCompilerExecution already returned above and
            // the only other way IsBackgroundParse is true needs the host.
            if (itemOptions.IsUpToDate)
            {
                if (IsBackgroundParse)
                {
                    exitCode = CobolBuildHost.LaunchBuild(info);
                }
                else
                {
                    exitCode = 0;
                }
            }
            else
            {
                // Take a snapshot of the previous Output Files before compiling to a new build
                // and determine which are extraneous. 
                Dictionary<string, Dictionary<string, DateTime>> previousOutputTimes = null;
                // The previous outputs of this source are read from its tlogs before the compiler
                // overwrites them; CheckForRemovedBuildOutputs compares against them afterwards.
                if (!IsBackgroundParse)
                {
                    previousOutputTimes = BuildPreviousOutputList(source);
                }

                Log.LogMessageFromResources("DirectiveFileInfo",
                    info.DirectivesFilename + "\r\n", info.Directives);

                exitCode = LaunchProcess(_launchProxy, info, out pid);
                if (!IsBackgroundParse)
                {
                    // Any code below 12 except -1 passes this check, even a negative one that is
                    // rejected further down. Passing records the source in _cobolCompiled, which
                    // makes GetFilesFromTracker record OutputPath copies of its outputs.
                    if (exitCode != -1 && exitCode < 12) // no error surfaced by Interop
                    {
                        lock (_cobolCompiled)
                        {
                            _cobolCompiled.Add(source.GetMetadata(FULLPATH));
                        }
                        TaskItem[] readTlogs;
                        TaskItem[] writeTlogs;
                        GetTrackerFiles(source, out readTlogs, out writeTlogs);
                        // Without the MSBuild tracker, NetCoreTrackedFileHelper is asked to
                        // generate tracked outputs into the existing write tlog, or, if none
                        // exists, into cobol.write.1.tlog in the log directory, which then serves
                        // for the removed-output check.
                        if ((TrackFileAccess) && !usesMSTracker)
                        {
                            try
                            {
                                if (writeTlogs.Length == 0)
                                {
                                    string tlog = Path.Combine(trackerLogDir, COBOL_WRITE_TLOG);
                                    if (NetCoreTrackedFileHelper.GenerateCobolTrackedOutputs(source.GetMetadata(FULLPATH),
                                        IntermediateOutputPath, info, tlog))
                                    {
                                        if (writeTlogs.Length == 0)
                                        {
                                            writeTlogs = new TaskItem[]{new TaskItem(tlog)};
                                        }
                                    }
                                }
                                else
                                {
                                    string tlog = writeTlogs[0].ItemSpec;
                                    NetCoreTrackedFileHelper.GenerateCobolTrackedOutputs(source.GetMetadata(FULLPATH),
                                        IntermediateOutputPath, info, tlog);
                                }
                            }
                            catch (ArgumentException ex)
                            {
                                Log.LogErrorFromResources("InternalErrorOccurred");
                                Log.LogErrorFromException(ex);
                            }
                        }

                        var tlogForChecking = writeTlogs;

                        // Get a list of files that are not listed in the tracker log,
                        // with a last change date before the build start timestamp 
                        // but that exist in the target path now.
                        var removedOutputs = CheckForRemovedBuildOutputs(tlogForChecking, source, previousOutputTimes);
                        // Each vanished output goes into _cobolDeleted. An .int or .gnt is also
                        // added under the same file name in OutputPath.
                        if (removedOutputs != null)
                        {
                            // Append the deleted files to the collection cache,
                            // so these can be removed from all output types.
                            var targetPath = System.IO.Path.GetFullPath(OutputPath);
                            foreach (var itm in removedOutputs)
                            {
                                lock (_cobolDeletedLock)
                                {
                                    if (_cobolDeleted == null)
                                    {
                                        _cobolDeleted = new List<string>();
                                    }

                                    _cobolDeleted.Add(itm.ItemSpec);
                                }

                                var ext = itm.GetMetadata(EXTENSION);
                                if (String.Equals(ext, ".INT", StringComparison.InvariantCultureIgnoreCase)
                                    || String.Equals(ext, ".GNT", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    lock (_cobolDeletedLock)
                                    {
                                        _cobolDeleted.Add(System.IO.Path.Combine(targetPath, System.IO.Path.GetFileName(itm.ItemSpec)));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // -1 is the launch helpers' value for a process that could not be started.
            if (exitCode == -1)
            {
                Log.LogErrorFromResources("LaunchFailed", info.Executable);
                return false;
            }

            // On cancellation, an on-demand analysis only logs a message, while a build logs an
            // error; both return false and set the out flag, which makes the callers stop.
            if (exitCode == BuildCancelledByUser) // build cancelled by the user
            {
                isBuildCancelledByUser = true;
                if (this.EAOnDemandCodeAnalysisRequest)
                {
                    Log.LogMessageFromResources("AnalysisCancelled");
                }
                else
                {
                    Log.LogErrorFromResources("BuildCancelled");
                }
                return false;
            }

            if (exitCode >= 12 || ((itemOptions.TreatWarningsAsErrors && exitCode > 0)
                 || exitCode < 0))
            {
                // Erase the Tracked Task's state information for this file, as it will have to be re-built
                // Otherwise, it will be marked as Up-To-Date if the item has not changed (as the COBOL Compiler has not been run to completion)
                // and will not show up as having any errors.
                UpdateBuildOptions(source, string.Empty);

                return false;
            }

            // A successful tracked build stores its build-option string, which ComputeItemUpToDate
            // compares through BuildOptionsChanged on the next run. A compile that leaves no
            // cobol*.tlog in the log directory sets g_trackerBroken.
            if (tracker != null)
            {
                if (!IsBackgroundParse)
                {
                    UpdateBuildOptions(source, GetBuildOptions(info));
                }

                if (!g_trackerBroken)
                {
                    string[] tFiles = Directory.GetFiles(trackerLogDir, "cobol*.tlog");
                    g_trackerBroken = (tFiles == null || tFiles.Length == 0);
                }
            }

            // AdditionalDirectives is passed to the tracked task as string and then split, hence string comparison below
            if (((this.AdditionalDirectives != null) && (this.AdditionalDirectives.Contains(@"ilsmartlinkage")))
                || this.SmartLinkage)
            {
                Log.LogMessageFromText(Resource.SmartLinkageMessage, MessageImportance.High);
            }

            return true;
        }

        /// <summary>
        /// Managed code follows the process bitness and uses the managed launcher only when
        /// UseManagedCompiler is set. Native code follows PlatformTarget, so only x64 selects the
        /// 64-bit compiler, while x86 and AnyCPU use the 32-bit one.
        /// </summary>
        private QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType GetExecutableType(PlatformTarget platformTarget, bool managedCode)
        {
            if (managedCode)
            {
                if (UseManagedCompiler)
                {
                    return System.Environment.Is64BitProcess ? QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Managed64Bit : QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Managed32Bit;
                }
                else
                {
                    return System.Environment.Is64BitProcess ? QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Native64Bit : QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Native32Bit;
                }
            }

            return platformTarget == QuabeVex.COBOL.BuildTasks.PlatformTarget.x64 ? QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Native64Bit : QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Native32Bit;
        }

        private string GetCOBOLTriggerName(QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType exeType)
        {
            switch (exeType)
            {
                case QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Managed64Bit:
                case QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Managed32Bit:
                    return QuabeVex.IDE.Util.NativeMethods.IsWindows ? windows_dncobolName : linux_dncobolName;
            }

            return QuabeVex.IDE.Util.NativeMethods.IsWindows ? windows_cobolName : linux_cobolName;
        }

        /// <summary>
        /// 32-bit kinds are searched with FindModulePath and 64-bit kinds with FindModulePath64.
        /// </summary>
        private string GetCOBOLTriggerFullPath(QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType exeType)
        {
            var exeName = GetCOBOLTriggerName(exeType);
            if (exeType == QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Native32Bit ||
                exeType == QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Managed32Bit)
            {
                return IDE.Util.NativeMethods.FindModulePath(exeName);
            }
            return IDE.Util.NativeMethods.FindModulePath64(exeName);
        }

        /// <summary>
        /// ManagedIL and unknown kinds fall back to the 32-bit native compiler. A
        /// NotSupportedException during lookup gives an empty string, which Compile then reports as
        /// a missing compiler.
        /// </summary>
        private string GetExePath(QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType exeType)
        {
            string outpath = string.Empty;
            try
            {
                switch (exeType)
                {
                    case QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Native64Bit:
                        outpath = CobolTrigger64Fullname; 
                        break;
                    case QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Managed32Bit:
                        outpath = ManagedCobolTriggerFullname;
                        break;
                    case QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Managed64Bit:
                        outpath = ManagedCobolTrigger64Fullname;
                        break;
                    case QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.Native32Bit:
                    case QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType.ManagedIL:
                    default:
                        outpath = CobolTriggerFullName;
                        break;
                }
            }
            catch (NotSupportedException)
            {
            }
            return outpath;
        }

        /// <summary>
        /// Processes the extra-int file at info.ExtraIntFilePath for a freshly compiled item, then
        /// deletes it whether or not processing succeeded.
        /// </summary>
        private void ProcessExtraOutputsFile(BuildInfo info, ITaskItem source, ITaskItem target)
        {
            string filename = info.ExtraIntFilePath;

            try
            {
                ProcessExtraOutputsFileHelper(filename, info, source, target);
            }
            finally
            {
                // Dont leave around temp xtraint files, otherwise they'll just get fed into
                // the next compilation and the .cblproj retains these files when re-opened.
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
            }
        }

        /// <summary>
        /// Reads an extra-outputs list. The first line is the base name of the main module, each
        /// following line names one more module, and reading stops at the first empty line or at
        /// end of file. For foo.cbl with the lines BAR and BAZ, BAR differs from foo, so OutputName
        /// becomes BAR, and with LinkMultiDlls the target becomes BAR with the target's extension;
        /// BAZ with that extension becomes an extra output. Any exception only logs warnings.
        /// </summary>
        private void ProcessExtraOutputsFileHelper(string extraOutputsFilename, BuildInfo info, ITaskItem source, ITaskItem target)
        {
            TextReader inputFile = null;
            try
            {
                // With no list file, an IntGnt build records the target alone, and only if it
                // exists.
                if (!File.Exists(extraOutputsFilename))
                {
                    if (this.OutputTypeAsEnum == QuabeVex.COBOL.BuildTasks.OutputType.IntGnt)
                    {
                        var optimize = this.GetAttributeWithDefault(source, "Optimize", this.Optimize);
                        lock (_outputListsLock)
                        {
                            if (_intgntFiles == null)
                            {
                                _intgntFiles = new List<ITaskItem>();
                            }
                            if (File.Exists(target.ItemSpec))
                            {
                                _intgntFiles.Add(new TaskItem(target.ItemSpec));
                            }
                        }
                    }
                    return;
                }

                var outputChanged = false;

                // Encoding.Default is used unless a byte-order mark says otherwise.
                inputFile = new StreamReader(extraOutputsFilename, Encoding.Default, true);
                var outputBaseName = inputFile.ReadLine();
                if (outputBaseName == null)
                {
                    // Empty - should not happen but if it does then quit
                    inputFile.Close();
                    return;
                }

                // Compared ignoring case with OutputName metadata, or with the file name when
                // OutputName is absent.
                if (!string.Equals(GetOutputBasenameForSource(source),
                    Path.GetFileNameWithoutExtension(outputBaseName), StringComparison.InvariantCultureIgnoreCase))
                {
                    outputChanged = true;
                    // Change the output basename to that used by the file
                    source.SetMetadata("OutputName", Path.GetFileNameWithoutExtension(outputBaseName));

                    if (LinkMultiDlls)
                    {
                        // 63445 - Change the target output name (the link will handle changing output name);
                        var ext = Path.GetExtension(target.ItemSpec);
                        target.ItemSpec = Path.ChangeExtension(outputBaseName, ext);
                    }

                }

                // Extension of the first module
                var targetExtension = target.GetMetadata(Cobol.EXTENSION); // extension of modules
                // IntGnt builds record the main module and each extra module as full paths
                // carrying the target's extension.
                if (this.OutputTypeAsEnum == QuabeVex.COBOL.BuildTasks.OutputType.IntGnt)
                {
                    lock (_outputListsLock)
                    {
                        if (_intgntFiles == null)
                        {
                            _intgntFiles = new List<ITaskItem>();
                        }
                        // We dont always need to change outputBaseName above, but it wont hurt
                        _intgntFiles.Add(new TaskItem(Path.GetFullPath(Path.ChangeExtension(outputBaseName, targetExtension))));
                    }
                }

                // Not empty - get the extra int outputs
                var extraOutputs = new Collection<string>();
                // Reading stops at the first empty line or at end of file.
                outputBaseName = inputFile.ReadLine();
                while (!string.IsNullOrEmpty(outputBaseName))
                {
                    var s = Path.ChangeExtension(outputBaseName, targetExtension);
                    extraOutputs.Add(s);
                    if (this.OutputTypeAsEnum == QuabeVex.COBOL.BuildTasks.OutputType.IntGnt)
                    {
                        lock (_outputListsLock)
                        {
                            _intgntFiles.Add(new TaskItem(Path.GetFullPath(s)));
                        }
                    }
                    outputBaseName = inputFile.ReadLine();
                }
                inputFile.Close();

                // We need to run the linker to create additional modules if either the output name has changed
                // or if additional input was read from the xtraint file.
                // If we just have a single module file in .xtraint file, then it's already generated.
                if ((outputChanged || (extraOutputs.Count > 0))
                    && (Path.GetFileName(extraOutputsFilename) == info.ExtraIntFilename))
                {
                    // The copy is made only while the fresh extra-int file is processed (its name
                    // equals info.ExtraIntFilename), not when an up-to-date item reads the
                    // .xtraout again, so the .xtraout beside the target is what later up-to-date
                    // runs read.
                    var targetOutput = Path.ChangeExtension(target.ItemSpec, "xtraout");
                    File.Copy(extraOutputsFilename, targetOutput, true);
                }

                if (extraOutputs.Count == 0)
                {
                    return;
                }

                // The key is the item spec as written, which HandleLinkMultiOutputs later matches
                // exactly.
                AddExtraOutputsToList(source.ItemSpec, null, extraOutputs);
            }
            catch (Exception ex)
            {
                Log.LogWarningFromResources("FailedToOpenExtraOutputs");
                Log.LogWarningFromException(ex);
            }
        }

        /// <summary>
        /// Replaces the entry that IndexOf finds equal to the new one, or appends it; the lock
        /// matters because native items may compile on several threads.
        /// </summary>
        private void AddExtraOutputsToList(string item, string outputname, Collection<string> extraOutputs)
        {
            var outInfo = new ExtraOutputsInfo(item);
            outInfo.Basename = outputname;
            outInfo.ExtraOutputs = extraOutputs;
            lock (_outputListsLock)
            {
                var index = _extraOutputsList.IndexOf(outInfo);
                if (index != -1)
                {
                    // Item already there - replace
                    _extraOutputsList[index] = outInfo;
                }
                else
                {
                    _extraOutputsList.Add(outInfo);
                }
            }
        }

        /// <summary>
        /// Writes the list as XML with root ExtraOutputsList. Nothing is written when no file is
        /// set or the list is empty, and write errors are ignored.
        /// </summary>
        private void SerializeExtraOutputsList()
        {
            if (string.IsNullOrEmpty(ExtraOutputsFile))
                return;

            if ((_extraOutputsList == null) || (_extraOutputsList.Count == 0))
                return;

            StreamWriter writer = null;
            try
            {
                writer = new StreamWriter(ExtraOutputsFile);
                var outputsSerializer = new XmlSerializer(_extraOutputsList.GetType(),
                    new XmlRootAttribute("ExtraOutputsList"));
                outputsSerializer.Serialize(writer, _extraOutputsList);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// This method is used for writing output program names to an File
        /// This used  for copying the IDY/RDF/LST files
        /// </summary>
        private void SerializeUpdatedOutputsList()
        {
            // Only sources whose OutputName metadata is set are written, as XML with root
            // UpdatedOutputsList; ProcessExtraOutputsFileHelper sets that metadata when the
            // compiler names the module differently. With no such sources no file is written, and
            // errors are logged as build errors.
            try
            { 
                var updatedOutputs = new List<UpdatedOutputsInfo>();
                foreach (ITaskItem source in Sources)
                {
                    var outputName = source.GetMetadata("OutputName");
                    if (!string.IsNullOrEmpty(outputName))
                    {
                        var updOutInfo = new UpdatedOutputsInfo(source.ItemSpec);
                        updOutInfo.UpdatedOutput = outputName;
                        updatedOutputs.Add(updOutInfo);
                    }
                }

                if (updatedOutputs.Count < 1)
                {
                    return;
                }

                using (var writer = new StreamWriter(this.UpdatedOutputsFile))
                {
                    var updatedOutputsSerializer = new XmlSerializer(updatedOutputs.GetType(), new XmlRootAttribute("UpdatedOutputsList"));
                    updatedOutputsSerializer.Serialize(writer, updatedOutputs);
                }
            }
            catch (Exception ex)
            {
                this.Log.LogErrorFromException(ex);
            }
        }

        /// <summary>
        /// Replaces _extraOutputsList with the saved content, so entries for items not compiled in
        /// this run survive the later save. A missing file or a read error leaves the current list
        /// unchanged.
        /// </summary>
        private void DeserializeExtraOutputsList()
        {
            if (string.IsNullOrEmpty(ExtraOutputsFile))
                return;

            if (!File.Exists(ExtraOutputsFile))
                return;

            StreamReader reader = null;
            try
            {
                reader = new StreamReader(ExtraOutputsFile);
                var outputsSerializer = new XmlSerializer(_extraOutputsList.GetType(),
                    new XmlRootAttribute("ExtraOutputsList"));
                _extraOutputsList = (List<ExtraOutputsInfo>)outputsSerializer.Deserialize(reader);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// OutputName metadata when present, otherwise the file name, in both cases without
        /// extension: OutputName X.dll gives X, and a null source gives an empty string.
        /// </summary>
        public static string GetOutputBasenameForSource(ITaskItem source)
        {
            if (source == null) return string.Empty;

            var outputname = GetAttributeWithDefault(source, "OutputName", source.GetMetadata(FILENAME));
            if (string.IsNullOrEmpty(outputname))
            {
                return string.Empty;
            }
            else
            {
                return Path.GetFileNameWithoutExtension(outputname);
            }
        }

        /// <summary>
        /// Final up-to-date decision for one item. When specific items were requested or the tlog
        /// analysis listed out-of-date sources, and this is not an on-demand analysis, the answer
        /// depends only on whether the item is in those lists. Otherwise the compared file, the
        /// target or the on-demand analysis XML, must exist together with the project file and be
        /// strictly newer than the source. Then the project file time for untracked builds, or the
        /// host's rebuild query, decides, and after-build analysis also checks the XML age.
        /// </summary>
        private bool IsSourceItemUpToDate(ITaskItem source, ITaskItem targetpath,
          ITaskItem[] outOfDateSources)
        {
            if (CompileItems != null && CompileItems.Length != 0 || outOfDateSources.Length != 0)
            {
                if (!EAOnDemandCodeAnalysisRequest)
                {
                    // handle fixbug 197505 MicrosoftBuild: Cobol files act as part of the others causing extra light highlights.
                    return !this.IsItemInSingleCompileItemsAndOutOfDateLists(source, outOfDateSources);
                }
            }

            string outPath = string.Empty;
            string eaGenPath = string.Empty;
            var sourceFileName = source.GetMetadata(FILENAME);

            // The XML name comes from the Filename metadata, which already has no extension, plus
            // .xml: foo.cbl gives foo.xml inside _eaGenDir.
            if (IsCodeAnalysisRequest)
            {
                eaGenPath = Path.Combine(_eaGenDir,
                    Path.ChangeExtension(Path.GetFileName(sourceFileName), ".xml"));
            }

            if (!EAOnDemandCodeAnalysisRequest)
            {
                // A normal build needs a target path, and when analysis is requested the analysis
                // XML must already exist.
                if ((targetpath == null) || (string.IsNullOrEmpty(targetpath.ItemSpec)))
                {
                    return false;
                }

                // Check if the analysis XML file exists
                if (IsCodeAnalysisRequest)
                {
                    if (!File.Exists(eaGenPath))
                    {
                        return false;
                    }
                }
                outPath = targetpath.ItemSpec;
            }
            else
            {
                // An on-demand analysis without a folder is never up to date. An item outside the
                // requested lists counts as up to date, so only requested items are analysed.
                if (string.IsNullOrWhiteSpace(eaGenPath))
                {
                    return false;
                }
                // handle fixbug 197505 MicrosoftBuild: Cobol files act as part of the others causing extra light highlights.
                if (!this.IsItemInSingleCompileItemsAndOutOfDateLists(source, outOfDateSources))
                {
                    return true;
                }
                outPath = eaGenPath;
            }

            if (!File.Exists(outPath))
            {
                return false;
            }

            if (!File.Exists(this.MSBuildProjectFullPath))
            {
                return false;
            }

            // Equal times count as out of date: the output must be strictly newer than the source.
            var srcLastWriteTime = File.GetLastWriteTime(source.ItemSpec);
            var destLastWriteTime = File.GetLastWriteTime(outPath);
            if (DateTime.Compare(srcLastWriteTime, destLastWriteTime) >= 0)
            {
                return false;
            }

            if (HostObject == null)
            {
                var projectLastWriteTime = File.GetLastWriteTime(this.MSBuildProjectFullPath);
                // Without tracking, a project file written at or after the output time forces a
                // rebuild. With tracking, changed options are detected from the stored
                // build-option string instead.
                if (!TrackFileAccess && DateTime.Compare(projectLastWriteTime, destLastWriteTime) >= 0)
                {
                    return false;
                }
            }
            else
            {
                // A host object that provides no build host gives no rebuild hint, so the item
                // counts as up to date.
                if (CobolBuildHost == null)
                {
                    return true;
                }

                // The per-file query is used when the host supports it; older hosts answer only
                // for the whole build.
                var hostObject2 = CobolBuildHost as ICobolBuildHost2;
                if (hostObject2 != null)
                {
                    if (hostObject2.MustRebuildFile("COBOL", source.GetMetadata(FULLPATH)))
                    {
                        return false;
                    }
                }
                else if (CobolBuildHost.MustRebuild())
                {
                    return false;
                }
            }

            // The XML must not be one second or more older than the output. With the output at
            // 10:00:00, an XML from 09:59:59.5 passes, but one from 09:59:58 forces recompilation.
            if (this.EAAfterBuildCodeAnalysisRequest)
            {
                var analysisTime = File.GetLastWriteTime(eaGenPath);
                if (DateTime.Compare(destLastWriteTime, analysisTime.AddSeconds(1)) >= 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True when the item was requested explicitly. Also true when tracking is on, nothing was
        /// requested and the tlog analysis listed the item; full paths are compared ignoring case.
        /// </summary>
        private bool IsItemInSingleCompileItemsAndOutOfDateLists(ITaskItem source, ITaskItem[] outOfDateSources)
        {
            if (this.IsSourceInCompileItems(source))
            {
                return true;
            }

            var itemsToCompile = this.CompileItems;
            if (this.TrackFileAccess)
            {
                if ((itemsToCompile == null || itemsToCompile.Length == 0) && outOfDateSources.Any(outfDateItem => string.Equals(outfDateItem.GetMetadata(Cobol.FULLPATH), source.GetMetadata(Cobol.FULLPATH), StringComparison.OrdinalIgnoreCase)))
                {
                    // handle fixbug 197505 MicrosoftBuild: Cobol files act as part of the others causing extra light highlights.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Decides from the presence of tlogs alone. The answer is never a rebuild for untracked
        /// builds or once g_trackerBroken is set, and always a rebuild when the read or write tlogs
        /// are missing. The tlogs found are returned for GetOutOfDateFiles.
        /// </summary>
        private Boolean RebuildRequired(ITaskItem source, out TaskItem[] tlogReadFiles,
          out TaskItem[] tlogWriteFiles)
        {
            tlogReadFiles = new TaskItem[] { };
            tlogWriteFiles = new TaskItem[] { };
            if (TrackFileAccess)
            {
                if (g_trackerBroken)
                {
                    // If the tracker tlog's do not exist, we cant rely on this analysis
                    return false;
                }
                GetTrackerFiles(source, out tlogReadFiles, out tlogWriteFiles);


                if (tlogReadFiles == null || tlogWriteFiles == null ||
                     tlogReadFiles.Length == 0 || tlogWriteFiles.Length == 0) //only check, don't update these properties on the task (as we're called in loop!)
                {
                    // If the tracker tlog's do not exist, always assume a rebuild as we cant rely on this analysis
                    return true;
                }
            }

            return false;
        }        

        /// <summary>
        /// The process's current directory stands in for the project directory in every
        /// path-rooting helper of this class.
        /// </summary>
        public static string GetProjectDirectory()
        {
            return Directory.GetCurrentDirectory();
        }

        /// <summary>
        /// The Listing folder is made under the current directory when a listing is requested.
        /// </summary>
        private void CreateListingDirectory()
        {
            // Check if the directory needs to be created
            var directoryName = Path.Combine(GetProjectDirectory(), "Listing");
            if (!Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }
        }

        /// <summary>
        /// Rooted paths are made full. Relative paths are returned unchanged off Windows or when
        /// the current directory is a UNC share; on Windows the current drive root, without its
        /// trailing separator and upper-cased, is put in front of them.
        /// </summary>
        public static string RootAtDiskIfNotRooted(string path)
        {
            if (!Path.IsPathRooted(path))
            {
                var prDir = GetProjectDirectory();
                if (prDir.StartsWith(@"\\")) // UNC path
                {
                    return path;
                }

                var root = Directory.GetDirectoryRoot(prDir);
                var diskRoot = root.TrimEnd(Path.DirectorySeparatorChar).ToUpper();

                if (IDE.Util.NativeMethods.IsWindows)
                {
                    // the designer does not like relative pathes
                    return diskRoot + path;
                }
                else
                {
                    return path;
                }
            }
            return Path.GetFullPath(path);
        }

        /// <summary>
        /// Relative paths are combined with the current directory before GetFullPath, so the result
        /// is always absolute.
        /// </summary>
        public static string RootAtProjectDirIfNotRooted(string path)
        {
            if (!Path.IsPathRooted(path))
            {
                var currentDirectory = GetProjectDirectory();
                path = Path.Combine(currentDirectory, path);
            }

            return Path.GetFullPath(path);
        }

        #endregion

        #region directives filename

        /// <summary>
        /// Interlocked keeps ids unique across parallel compiles in one process; the first id
        /// handed out is 1.
        /// </summary>
        private static int NextId { get { return Interlocked.Increment(ref _lastId); } }
        private static int _lastId = 0;

        [Obsolete]
        public static string DirectivesFilename
        {
            get { return GetDirectivesFilename(string.Empty); }
        }


        /// <summary>
        /// Generates a new directives filename, with a unique identifier embedded.
        /// This is used for background parse and general compilation, where
        /// multiple compilations may occur simultaneously (MPCompile)
        /// </summary>
        public static string GenerateDirectivesFilename()
        {
            // Counter 26 in process 0x1F40 gives _cobol0000001A-00001F40.dir.
            var filename = NextId.ToString("X8");
            return GetDirectivesFilename(filename);
        }

        private static string GetDirectivesFilename(string uniqueId)
        {
            uniqueId = uniqueId + "-" + Process.GetCurrentProcess().Id.ToString("X8");
            return string.Format(Cobol.COBOL_DIRECTIVES_FILE, uniqueId);
        }

        [Obsolete]
        public static string ExtraIntFilename
        {
            // Process 0x1F40 gives \_cobol00001F40.xtraint, with the leading separator from the
            // format.
            get
            {
                return string.Format(Cobol.COBOL_XTRAINT_FILE, Process.GetCurrentProcess().Id.ToString("X8"));
            }
        }

        #endregion

        #region Output Properties - ShouldLink, DesignTimeSources


        /// <summary>
        /// Gathers, for each source, its outputs with the extension as listed in that source's
        /// write tlogs.
        /// </summary>
        private ITaskItem[] GetFilesFromTracker(ITaskItem[] sources, string fileExt)
        {
            TaskItem[] readTlogs;
            TaskItem[] writeTlogs;

            var allTrackedFiles = new HashSet<ITaskItem>();
            foreach (var file in sources)
            {
                this.GetTrackerFiles(file, out readTlogs, out writeTlogs);
                allTrackedFiles.UnionWith(this.GetFilesFromTracker(writeTlogs, file, fileExt));
            }

            return allTrackedFiles.ToArray();
        }

        /// <summary>
        /// Returns this source's outputs with the extension (case-insensitive) that exist on disk.
        /// For sources compiled in this run it also records the OutputPath location of every
        /// matching output, existing or not, in _copiedFTOutputs, so that the later tlog update
        /// lists the copied file as an output of the source.
        /// </summary>
        private ITaskItem[] GetFilesFromTracker(ITaskItem[] writeTlogs, ITaskItem file, string fileExt)
        {
            var foundFiles = new HashSet<ITaskItem>();
            
            var wasCompiled = this._cobolCompiled.Contains(file.GetMetadata(Cobol.FULLPATH));
            var fileOutputs = this.GetTrackedOutputsForSource(writeTlogs, file);
            if (fileOutputs != null && fileOutputs.Length != 0)
            {
                foreach (var fileOutput in fileOutputs)
                {
                    var filename = fileOutput.ItemSpec;
                    var ext = fileOutput.GetMetadata(Cobol.EXTENSION);
                    if (!string.IsNullOrEmpty(ext) && ext.Equals(fileExt, StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (File.Exists(filename))
                        {
                            foundFiles.Add(fileOutput);
                        }

                        if (wasCompiled)
                        {
                            // Copy the file to the target directory, so that it can be inserted into the output list
                            var targetPath = Path.GetFullPath(this.OutputPath);
                            List<ITaskItem> trackedOutputs;
                            if (!this._copiedFTOutputs.TryGetValue(file, out trackedOutputs))
                            {
                                // Just create an empty list to be populated later
                                trackedOutputs = new List<ITaskItem>();
                                this._copiedFTOutputs.Add(file, trackedOutputs);
                            }
                            // Insert the path after the file copy
                            trackedOutputs.Add(new TaskItem(Path.Combine(targetPath, Path.GetFileName(fileOutput.GetMetadata(Cobol.FULLPATH)))));
                        }
                    }
                }
            }

            return foundFiles.ToArray();
        }

        /// <summary>
        /// Tracked .idy outputs, each rewritten to the file of the same name found directly in
        /// IntermediateOutputPath (subfolders are not searched). Lookup errors leave the tracker
        /// paths in place.
        /// </summary>
        private ITaskItem[] GetIntermediateIdyFiles()
        {
            ITaskItem[] idyFiles = null;

            if (TrackFileAccess)
            {
                if (Sources != null)
                {
                    idyFiles = GetFilesFromTracker(Sources, Cobol.IDY);

                    if (idyFiles != null && idyFiles.Length != 0)
                    {
                        // idy files are created without the rooted path.  Adjust the path accordingly.
                        try
                        {
                            var outputpath = new DirectoryInfo(IntermediateOutputPath);
                            foreach (var idyfile in idyFiles)
                            {
                                var fileinfos = outputpath.GetFiles(Path.GetFileName(idyfile.ItemSpec));
                                if (fileinfos.Length != 0)
                                {
                                    idyfile.ItemSpec = fileinfos[0].FullName;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            return idyFiles;
        }

        /// <summary>
        /// Same as GetIntermediateIdyFiles, for .rdf outputs.
        /// </summary>
        private ITaskItem[] GetRdfFiles()
        {
            ITaskItem[] rdfFiles = null;

            if (TrackFileAccess)
            {
                if (Sources != null)
                {
                    rdfFiles = GetFilesFromTracker(Sources, Cobol.RDF);

                    if (rdfFiles != null && rdfFiles.Length != 0)
                    {
                        // rdf files are created without the rooted path.  Adjust the path accordingly.
                        try
                        {
                            var outputpath = new DirectoryInfo(this.IntermediateOutputPath);
                            foreach (var rdffile in rdfFiles)
                            {
                                var fileinfos = outputpath.GetFiles(Path.GetFileName(rdffile.ItemSpec));
                                if (fileinfos.Length != 0)
                                {
                                    rdffile.ItemSpec = fileinfos[0].FullName;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            return rdfFiles;
        }

        /// <summary>
        /// The log directory comes from GetTrackerLogDirectory for this source and the current node
        /// count.
        /// </summary>
        private void GetTrackerFiles(ITaskItem source, out TaskItem[] tlogReadFiles,
            out TaskItem[] tlogWriteFiles)
        {
            tlogReadFiles = new TaskItem[] { };
            tlogWriteFiles = new TaskItem[] { };

            var tlogDir = GetTrackerLogDirectory(source, MPCompileMaxNodesAsInt);

            CobolDependencies.GetTrackerFiles(tlogDir, ManagedCode, out tlogReadFiles, out tlogWriteFiles);
        }
        #endregion

        #region GetDirectivesThenCompile
        /// <summary>
        /// Picks the compile route and saves build options whenever the route finishes without an
        /// exception. Tracking is switched off for background parses, when no tracker is available,
        /// and for temporary projects. Managed code compiles each source on its own (LinkMultiDlls)
        /// or all sources in one run; native code goes through CompileSources, and an on-demand
        /// analysis request reports success whatever that returns. Exceptions are logged as
        /// internal errors and give false.
        /// </summary>
        private bool GetDirectivesThenCompile()
        {
            try
            {
                var buildResult = true;
                _allFilesUpToDate = false;
                
                if (Sources == null || Sources.Length == 0)
                {
                    return true;
                }

                FileTracker.ExecutableType exeType;

                if (ManagedCode)
                {
                    exeType = IntPtr.Size == 4
                     ? ExecutableType.Native32Bit
                     : ExecutableType.Native64Bit;
                }
                else
                {
                    var platformTarget = PlatformTargetAsEnum;
                    exeType = platformTarget == QuabeVex.COBOL.BuildTasks.PlatformTarget.x64
                       ? ExecutableType.Native64Bit
                       : ExecutableType.Native32Bit;
                }

                if (IsBackgroundParse || FileTracker.FileTrackerProvider.GetTracker() == null ||
                     IsTemporaryProject(MSBuildProjectFullPath))
                {
                    // 196227 - Temporary projects created by VS WPF builds that are currently open
                    // will still have the tracker read/write tlog's referenced, causing potential compiler issues
                    // as the tlogs associated with the project and stored in the obj folder dont exist.
                    // The BuildTasks lock files are never created in this case, so a simple File.Exists wont work.
                    // Programmatically disable Tracking if we're in a temporary project, or not supported.
                    TrackFileAccess = false;
                }
                if (ManagedCode)
                {
                    if (LinkMultiDlls)
                    {
                        buildResult = CompileManagedMultiOutputSources();
                    }
                    else
                    {
                        // All managed sources share one BuildInfo, one set of configuration
                        // directives and one assembly path.
                        var cfgdirectives = GetConfigurationDirectives();
                        var projectdefaults = new ItemBuildOptions(this);
                        var info = GetCfgBuildInfo(cfgdirectives, projectdefaults);

                        CreateBuildOptionsDictionary(Sources);
                        // Stage 1: Check the source files .cbl/.cob to see if any of these need to be
                        // rebuilt.  If, once each file's Build options are accounted for, no
                        // rebuild is needed, then we can skip the Compile target altogether.
                        // Note: This is not supported by a build from the IDE.
                        bool itemsUpToDate;
                        // With tracking only Sources[0] is checked, because the single compiler
                        // run is started with Sources[0]. Without tracking, each source is checked
                        // against the assembly until one is found out of date.
                        if (TrackFileAccess)
                        {
                            itemsUpToDate = ComputeItemUpToDate(Sources[0],
                                new TaskItem(info.AssemblyFullPath), info);
                        }
                        else
                        {
                            itemsUpToDate = true;
                            foreach (var sourceToCompile in Sources)
                            {
                                itemsUpToDate = ComputeItemUpToDate(sourceToCompile,
                                    new TaskItem(info.AssemblyFullPath), info);
                                if (!itemsUpToDate)
                                    break;
                            }
                        }

                        // Stage 2: Run the Compiler if the source is not up to date.
                        if (!itemsUpToDate || IsBackgroundParse)
                        {
                            // The background compiler requires the compiler even if the 'source items' are up to date
                            int pid;
                            // Sources[0] is passed as the item, but info lists every source for
                            // the compiler.
                            buildResult = Compile(Sources[0], info, projectdefaults, PlatformTargetAsEnum, out pid);
                        }
                        else
                        {
                            // nothing to do for this batch build
                            buildResult = true;
                        }
                    }
                }
                else
                {
                    var allCfgdirectives = GetConfigurationDirectives();
                    buildResult = CompileSources(allCfgdirectives);

                    if (this.EAOnDemandCodeAnalysisRequest)
                    {
                        buildResult = true;
                    }
                }

                // check fix for 119625
                // Needed when source files require rebuilding and/or relinking
                this.SaveBuildOptions();
                return buildResult;
            }
            catch (Exception ex)
            {
                Log.LogErrorFromResources("InternalErrorOccurred");
                Log.LogErrorFromException(ex);
            }
            finally
            {
                _hasExtensionlessFiles = null;
            }

            return false;
        }

        private bool IsTemporaryProject(string projectFullPath)
        {
            return projectFullPath.EndsWith(@"tmp_proj", StringComparison.InvariantCultureIgnoreCase) ||
                    projectFullPath.EndsWith("_wpftmp.cblproj", StringComparison.InvariantCultureIgnoreCase);
        }
       
        private void ShowCompileSummary(int succeeded, int failed)
        {
            // fix for 101315: Do not output compile summary when there is only a relink
            if (!RelinkOnly)
            {
                Log.LogMessage(MessageImportance.High, Resource.COBOLCompileSummary, succeeded, failed);
            }
        }

        private void AddDirectivesFile(string directivesFile)
        {
            if (_directivesFiles == null)
            {
                _directivesFiles = new List<ITaskItem>();
            }

            var outputPath = RootAtProjectDirIfNotRooted(this.OutputPath);
            _directivesFiles.Add(new TaskItem(Path.Combine(outputPath, directivesFile)));
        }

        private bool HasExtensionlessFiles
        {
            get
            {
                if (!this._hasExtensionlessFiles.HasValue)
                {
                    var sources = this.Sources;
                    this._hasExtensionlessFiles = sources != null && sources.Any(source => !Path.HasExtension(source.ItemSpec));
                }

                return this._hasExtensionlessFiles.Value;
            }
        }

        /// <summary>
        /// Managed LinkMultiDlls route. Common configuration and MSS directives are built once,
        /// then each source gets its own directives, BuildInfo and assembly named after its file.
        /// An item that fails directive validation counts as failed and is skipped, except during a
        /// background parse, where it is still compiled so its diagnostics appear. Successful
        /// compiles fill the module and pdb lists, counts include only requested items when
        /// CompileItems is set, and a cancelled compile stops the loop.
        /// </summary>
        private Boolean CompileManagedMultiOutputSources()
        {
            var globalRes = true;

            const BuilderType cobBuilder = BuilderType.COBOLTask;

            // The common text is built with extensionless handling if any source lacks an
            // extension, while each item's builder uses its own source's extension state.
            var commonDirectivesCL = new CommandLineBuilder("\r\n", SwitchToken.None);
            var commonDirectivesBuilder = new COBOLDirectivesBuilder(commonDirectivesCL, this, cobBuilder, this.HasExtensionlessFiles);
            commonDirectivesBuilder.AppendCommonCfgDirectives(true);
            commonDirectivesBuilder.AppendMSSCfgDirectives();
            var commonDirectives = commonDirectivesCL.ToString();
            // Iterate through all of the sources building each to its own .dll
            var sources = Sources;
            int numupd = 0, numfail = 0;
            for (var cnt = 0; cnt < sources.Length; cnt++)
            {
                var source = sources[cnt];

                // initialize and parse the directive properties in case it changed in the source file
                var sourceDirectivesCommandLine = new CommandLineBuilder("\r\n", SwitchToken.None);
                var sourceDirectivesBuilder = new COBOLDirectivesBuilder(sourceDirectivesCommandLine, this, cobBuilder, !Path.HasExtension(source.ItemSpec));
                var assemblyname = source.GetMetadata(Cobol.FILENAME);
                sourceDirectivesBuilder.AppendManagedMultiOutputDirectives(assemblyname, commonDirectives);

                var itemoptions = new ItemBuildOptions(this);
                
                // Only the SQL check in here can fail; the other item settings are always applied.
                var srcDirGetSuccess = this.TrySetSourceItemDirectivesForManagedMultiOutput(source,
                    sourceDirectivesCommandLine, itemoptions);
                if (!srcDirGetSuccess)
                {
                    globalRes = false;
                    ++numfail;
                    if (!this.IsBackgroundParse)
                    {
                        continue;
                    }

                    // The background parser still gets this item compiled so that its results are reported
                }

                var itemAdditionalSourceDirectives = sourceDirectivesCommandLine.ToString();
                var itemInfo = this.HelperCreateBuildInfo(itemAdditionalSourceDirectives, source.GetMetadata(Cobol.FILENAME));

                // Each source gets its own directives file named after it, so foo.cbl gives
                // foo.dir.
                if (itemoptions.GenerateDirectivesFile && !this.EAOnDemandCodeAnalysisRequest)
                {
                    itemInfo.DirectivesFilename = Path.GetFileNameWithoutExtension(source.ItemSpec) + Cobol.COBOL_DIRECTIVES_FILE_EXT;
                    this.AddDirectivesFile(itemInfo.DirectivesFilename);
                }

                var sourcePath = source.GetMetadata(FULLPATH);
                itemInfo.SourceList.Add(new BuildInfoSource(sourcePath));

                itemInfo.DebugSymbols = this.DebugSymbols;
                itemInfo.DefineConstants = this.DefineConstants;

                // Up-to-date items are not compiled except during a background parse, and a
                // code-analysis request marks the analysis XML as rebuilt when any item is out of
                // date.
                itemoptions.IsUpToDate = this.ComputeItemUpToDate(source, new TaskItem(itemInfo.AssemblyFullPath), itemInfo);

                if (!itemoptions.IsUpToDate && !this.IsBackgroundParse && this.IsCodeAnalysisRequest)
                {
                    this._eAGenXmlRebuilt = true;
                }

                bool res, isBuildCancelledByUser;
                if (!itemoptions.IsUpToDate || this.IsBackgroundParse)
                {
                    int pid;
                    res = this.Compile(source, itemInfo, itemoptions, PlatformTargetAsEnum, out pid, out isBuildCancelledByUser);
                }
                else
                {
                    isBuildCancelledByUser = false;
                    res = true;
                }
                
                // Eliminate stale XML file if Compilation fails
                if (this.IsCodeAnalysisRequest)
                {
                    // A failed compile deletes the item's analysis XML so it is not mistaken for a
                    // current result; delete errors are ignored.
                    if (!res)
                    {
                        try
                        {
                            var eaGenPath = Path.Combine(this._eaGenDir, Path.ChangeExtension(Path.GetFileName(source.GetMetadata(Cobol.FILENAME)), ".xml"));
                            File.Delete(eaGenPath);
                        }
                        catch (Exception) 
                        { }
                    }

                    // On-demand analysis and background parse need no module bookkeeping.
                    if (this.EAOnDemandCodeAnalysisRequest)
                    {
                        continue;
                    }
                }
                if (this.IsBackgroundParse)
                {
                    continue;
                }

                if (res)
                {
                    // handle fixBug 188148 incremental compile/relink of single compile items
                    if (CompileItems == null || CompileItems.Length == 0 || this.IsSourceInCompileItems(source))
                    {
                        // Intermediate module path, returned as a full path: prog.cbl in a Library
                        // build gives prog.dll under IntermediateOutputPath.
                        string extension = (OutputTypeAsEnum == QuabeVex.COBOL.BuildTasks.OutputType.Library) ? Cobol.DLL : Cobol.EXE;

                        var itemOutputPath = Path.Combine(this.IntermediateOutputPath, source.GetMetadata(Cobol.FILENAME) + extension);

                        // the batch build number_1_symbolname.dll will be created on disk but 
                        // the 'first module' that will return to MSBuild is number_1.dll hence
                        // pass this in via the Output list
                        if (_firstModule == null)
                        {
                            this._firstModule = new List<ITaskItem>();
                            this._firstModule.Add(new TaskItem(Path.GetFullPath(itemOutputPath)));
                        }
                        else
                        {
                            if (_linkModules == null)
                            {
                                _linkModules = new List<ITaskItem>();
                            }
                            _linkModules.Add(new TaskItem(Path.GetFullPath(itemOutputPath)));
                        }

                        if (this.DebugSymbols)
                        {
                            var pdbFile = Path.ChangeExtension(itemOutputPath, ".pdb");
                            if (_pdbFiles == null)
                            {
                                this._pdbFiles = new List<ITaskItem>();
                            }
                            this._pdbFiles.Add(new TaskItem(Path.GetFullPath(pdbFile)));

                            // mf_sortreturn03 - the pdb output is not respecting the cfg OutputPath, so 
                            // the .pdb file is returned on the file system as above, but not as a
                            // tracked output hence it does not get copied to the output path
                            if (TrackFileAccess)
                            {
                                var targetPath = Path.GetFullPath(this.OutputPath);
                                List<ITaskItem> trackedPdbFile;
                                if (!this._copiedFTOutputs.TryGetValue(source, out trackedPdbFile))
                                {
                                    trackedPdbFile = new List<ITaskItem>();
                                    this._copiedFTOutputs.Add(source, trackedPdbFile);
                                }
                                // build the source path in the target dir
                                trackedPdbFile.Add(new TaskItem(Path.Combine(targetPath, Path.GetFileName(pdbFile))));
                            }
                        }
                    }
                }

                // Counts include only requested items, or every item when none were requested.
                if (CompileItems == null || CompileItems.Length == 0 || this.IsSourceInCompileItems(source))
                {
                    if (!res)
                    {
                        globalRes = false;
                        ++numfail;
                    }
                    else
                    {
                        ++numupd;
                    }
                }

                // A cancelled compile ends the loop after its counts are recorded.
                if (isBuildCancelledByUser)
                {
                    break;
                }

            }
            this.ShowCompileSummary(numupd, numfail);
            return globalRes;
        }

        /// <summary>
        /// Case-insensitive full path match against CompileItems; false when none are given.
        /// </summary>
        private bool IsSourceInCompileItems(ITaskItem source)
        {
            var itemsToCompile = this.CompileItems;
            if (itemsToCompile == null || itemsToCompile.Length == 0)
            {
                return false;
            }

            var sourcePath = source.GetMetadata(Cobol.FULLPATH);
            return itemsToCompile.Any(itemToCompile => string.Equals(itemToCompile.GetMetadata(Cobol.FULLPATH), sourcePath, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Applies item metadata overrides in a fixed order; only the SQL check can fail. For
        /// open-folder builds it also creates the folders named by the item's output directives.
        /// </summary>
        private bool TrySetSourceItemDirectivesForManagedMultiOutput(ITaskItem source, CommandLineBuilder itemDirectivesCommandLineBuilder, ItemBuildOptions itemOptions)
        {
            var setDirectiveSucces = true;
            var itemDirectivesBuilder = new COBOLDirectivesBuilder(itemDirectivesCommandLineBuilder, this, BuilderType.COBOLTask, !Path.HasExtension(source.ItemSpec));

            SetItemTreatWarningsAsErrors(source, itemOptions);
            SetItemGenerateDirectivesFile(source, itemOptions);
            SetItemGenerateListing(source, itemDirectivesBuilder, itemOptions);

            SetItemDialect(source, itemDirectivesBuilder);
            SetItemDebugSymbols(source, itemDirectivesBuilder);
            SetItemDefineDEBUGConstant(source, itemDirectivesBuilder);
            SetItemWarningLevel(source, itemDirectivesBuilder);
            SetItemMaxError(source, itemDirectivesBuilder);
            SetItemCICSDirectives(source, itemDirectivesBuilder);
            SetItemDLIDirectives(source, itemDirectivesBuilder);
            var sqldsucc = TrySetItemSQLDirectivesForManagedMSS(source, itemDirectivesBuilder);
            if (!sqldsucc)
            {
                setDirectiveSucces = false;
            }

            var addlIdms = SetItemAdditionalDirectives(source, itemDirectivesBuilder);
            
            if (IsOpenFolder)
            {
                var outputDirectories = new Dictionary<string, string>();
                FindOutputDirectories(addlIdms, outputDirectories);
                if (outputDirectories != null && outputDirectories.Count > 0)
                {
                    ProcessOutputDirectories(outputDirectories);
                }
            }

            return setDirectiveSucces;
        }

        private bool CompileSources(string cfgdirectives)
        {
            // Sources and SourceTargetPaths are paired by index, so their lengths must match.
            if (SourceTargetPaths == null || Sources.Length != SourceTargetPaths.Length)
            {
                Log.LogErrorFromResources("TargetPathInvalid");
                return false;
            }

            DeserializeExtraOutputsList(); // Need to know the existing content of the file so that new entries can be stored

            int numSucceeded = 0;
            int numFailed = 0;
            // Above 1 the parallel route is used; background parses always run one item at a time.
            short numCompileInProc = MPCompileMaxNodesAsInt;

            bool isBackgroundParse = IsBackgroundParse;

            var sources = Sources;
            var outputs = SourceTargetPaths;
            string buildStateFile = null;

            if (TrackFileAccess && (!isBackgroundParse))
            {
                // Create a single serialized status file for incremental builds, 
                // so we don't have to check every single tlog if we are ok
                buildStateFile = Path.Combine(Path.GetFullPath(TrackerLogDirectory), Path.GetFileNameWithoutExtension(MSBuildProjectFullPath) + ".cobolBuildState");

                // Works out _allFilesUpToDate once for all sources, so per-item checks can skip
                // their own tlog analysis.
                CheckFilesAreUpToDate(sources, outputs, buildStateFile);
            }

            // Parallel route: every source is queued as a task, and the pool is stopped when
            // ExecuteCompile reports a cancellation. The loop values are copied into locals so
            // each lambda works on its own item.
            if (numCompileInProc > 1 && (!isBackgroundParse))
            {
                Log.LogMessage(MessageImportance.Low, "Cobol Task building with {0} threads.", numCompileInProc);
                using (var workerpool = new WorkerPool(numCompileInProc))
                {
                    for (var cnt = 0; cnt < sources.Length; cnt++)
                    {
                        // Capture variables to ensure lambda operates on the correct items
                        var itemNumber = cnt;
                        var source = sources[cnt];
                        var targetPath = outputs[cnt];
                        var task = new Action(() =>
                        {
                            var okay = this.ExecuteCompile(source, targetPath, cfgdirectives, itemNumber, ref numFailed, ref numSucceeded);
                            if (okay)
                            {
                                workerpool.Stop();
                            }
                        });

                        workerpool.AddTask(task);
                    }
                    // Waits until the queued tasks have finished, or until Stop has ended the
                    // work.
                    workerpool.WaitComplete();
                }
            }
            else if (OOInherit && (!isBackgroundParse))
            {
                // The OO route is used only for sequential, non-background builds.
                this.CompileOOSources(cfgdirectives, ref numSucceeded, ref numFailed, isBackgroundParse, sources, outputs);
            }
            else
            {
                // Sequential route; the loop ends early only when ExecuteCompile reports
                // cancellation.
                for (var cnt = 0; cnt < sources.Length; cnt++)
                {
                    var itemNumber = cnt;
                    var source = sources[cnt];
                    var targetPath = outputs[cnt];
                    var okay = this.ExecuteCompile(source, targetPath, cfgdirectives, cnt, ref numFailed, ref numSucceeded);
                    if (okay)
                    {
                        break;
                    }
                }
            }
            
            // The state file is created only when at least one item succeeded and none failed, so
            // a partly failed build leaves no marker.
            if (TrackFileAccess && (!isBackgroundParse))
            {
                if (numSucceeded > 0 && numFailed == 0)
                {
                    // At least one file has been built okay; create a single file to mark this as complete.
                    // This is a nicety that saves us reading a potentially large number of other files
                    try
                    {
                        using (var fs = new FileStream(buildStateFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None)) //we're never going to read this
                        {
                            var space = new[] { (byte)32 }; // ascii SPACE
                            fs.Write(space, 0, space.Length);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.LogErrorFromResources("InternalErrorOccurred");
                        Log.LogErrorFromException(ex);
                    }
                }
            }
            // Saved after every route, so this run's entries, merged with those loaded earlier,
            // persist.
            SerializeExtraOutputsList();

            SerializeUpdatedOutputsList();

            ShowCompileSummary(numSucceeded, numFailed);
            var result = (numFailed == 0);
            return result;
        }

        /// <summary>
        /// Compiles in inheritance order. OOInheritanceScanner reads every source first; then, for
        /// each source, every name in its inheritance list is compiled before the source itself. A
        /// name matches each not-yet-compiled item whose upper-cased path starts with NAME. or
        /// contains \NAME.: with BASE in the list, src\Base.cbl compiles before src\Derived.cbl.
        /// The compiled index list keeps each item to one compile.
        /// </summary>
        private void CompileOOSources(string cfgdirectives, ref int numSucceeded, ref int numFailed, bool isBackgroundParse, ITaskItem[] sources, ITaskItem[] targetPaths)
        {
            // Need to determine inheritance hierarchy of all source files and reorder the compilation sequence
            // such that a superclass is always compiled before the subclass.
            var scanner = new OOInheritanceScanner();
            // Determine the base graph
            for (var cnt = 0; cnt < sources.Length; cnt++)
            {
                var source = sources[cnt];
                scanner.ScanSource(source.ItemSpec, SourceFormatAsEnum);
            }

            // Compute each path
            var compiled = new List<int>();
            for (var cnt = 0; cnt < sources.Length; cnt++)
            {
                var itemNumber = cnt;
                var source = sources[cnt];
                var targetPath = targetPaths[cnt];
                if (!isBackgroundParse)
                {
                    var inheritancelist = scanner.InheritanceList(Path.GetFileNameWithoutExtension(source.ItemSpec), true);
                    foreach (var s in inheritancelist)
                    {
                        var inherititem = 0;
                        foreach (var itemToCompile in sources)
                        {
                            if (!compiled.Contains(inherititem))
                            {
                                var compareName = itemToCompile.ItemSpec.ToUpper();
                                if (compareName.StartsWith(s + ".") || compareName.Contains(@"\" + s + "."))
                                {
                                    var success = this.ExecuteCompile(itemToCompile, targetPaths[inherititem], cfgdirectives, inherititem, ref numFailed, ref numSucceeded);
                                    compiled.Add(inherititem);
                                    if (success)
                                    {
                                        break;
                                    }
                                }
                            }
                            ++inherititem;
                        }
                    }
                }

                // The current source is compiled here unless it was already compiled as a base of
                // an earlier source.
                if (!compiled.Contains(cnt))
                {
                    var success = this.ExecuteCompile(source, targetPath, cfgdirectives, cnt, ref numFailed, ref numSucceeded);
                    compiled.Add(cnt);
                    if (success)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Compiles one item and updates the shared counters with Interlocked, because it may run
        /// on WorkerPool threads; only requested items count when CompileItems is set. Returns true
        /// only when the user cancelled, which every caller uses as its stop signal.
        /// </summary>
        private bool ExecuteCompile(ITaskItem source, ITaskItem targetPath, string cfgdirectives, int itemNumber, ref int failed, ref int succeeded)
        {
            Log.LogMessage(MessageImportance.Low, "CompileSources item #{0} start: '{1}' -> '{2}'.",
                            itemNumber, source, targetPath);
            bool buildCancelled;
            var res = GetSourceDirectivesThenBuild(source, targetPath, cfgdirectives, out buildCancelled);
            Log.LogMessage(MessageImportance.Low, "CompileSources item #{0} build result: {1}.", itemNumber, res);
            if (CompileItems == null || CompileItems.Length == 0 || this.IsSourceInCompileItems(source))
            {
                if (!res)
                {
                    Interlocked.Increment(ref failed);
                }
                else
                {
                    Interlocked.Increment(ref succeeded);
                }
            }
            if (buildCancelled)
            {
                return true;
            }

            Log.LogMessage(MessageImportance.Low, "CompileSources item #{0} done.", itemNumber);

            return false;
        }

        /// <summary>
        /// With several compile nodes the tlogs from every source's log directory are gathered;
        /// otherwise Sources[0]'s log directory stands for the project. .idy outputs are
        /// date-checked when debug symbols are on, and .lst outputs when listings are on.
        /// </summary>
        private void CheckFilesAreUpToDate(ITaskItem[] sources, ITaskItem[] targetPaths, string outputFile)
        {
            var nCompileInProc = MPCompileMaxNodesAsInt;
            var managedCode = ManagedCode;

            // Unreliable tlogs force per-item checks, so the project is never reported as fully up
            // to date.
            if (g_trackerBroken)
            {
                // If the tracker tlog's do not exist, save this value so that we
                // do not need to re-check for all source items
                _allFilesUpToDate = false;
                return;
            }

            TaskItem[] tlogReadFiles;
            TaskItem[] tlogWriteFiles;

            if (nCompileInProc> 1)
            {
                var tlogRead = new List<TaskItem>();
                var tlogWrite = new List<TaskItem>();
                for (var cnt = 0; cnt < sources.Length; cnt++)
                {
                    string logDir = GetTrackerLogDirectory(sources[cnt], nCompileInProc);
                    CobolDependencies.GetTrackerFiles(logDir, managedCode,
                                                        out tlogReadFiles, out tlogWriteFiles);
                    tlogRead.AddRange(tlogReadFiles);
                    tlogWrite.AddRange(tlogWriteFiles);
                }

                tlogReadFiles = tlogRead.ToArray();
                tlogWriteFiles = tlogWrite.ToArray();
            }
            else
            {
                var logDir = GetTrackerLogDirectory(sources[0], nCompileInProc);
                CobolDependencies.GetTrackerFiles(logDir, managedCode,
                                                   out tlogReadFiles, out tlogWriteFiles);
            }

            var fileExtensionsToCheckDates = new List<string>();
            if (DebugSymbols)
            {
                fileExtensionsToCheckDates.Add(Cobol.IDY);
            }

            if (Listing)
            {
                fileExtensionsToCheckDates.Add(".lst");
            }


            // Store this result
            _allFilesUpToDate = AreAllFilesUpToDate(tlogReadFiles, tlogWriteFiles,
                                                     sources, targetPaths,
                                                     outputFile,
                                                     fileExtensionsToCheckDates,
                                                     PlatformTargetAsEnum);
        }

        /// <summary>
        /// Builds the option string that is stored after a successful tracked compile and compared
        /// on the next run, so any change in it causes a rebuild. Directive lines starting with
        /// visualstudio (case-sensitive) are left out. FormattedDirectives
        /// "ANS85\r\nvisualstudio\r\nSOURCEFORMAT(FIXED)" for native code with no output directives
        /// gives "MFCBT_Directives=ANS85 SOURCEFORMAT(FIXED) . MFCBT_CopyPaths=" followed by the
        /// copybook paths.
        /// </summary>
        private string GetBuildOptions(BuildInfo info)
        {
            var buildOptions = new StringBuilder();
            buildOptions.Append("MFCBT_Directives=");
            var newlinedelim = new string[] { "\r\n", "\n" };
            var directiveLines = info.FormattedDirectives.Split(newlinedelim, StringSplitOptions.None);
            foreach (string s in directiveLines)
            {
                //specifically remove the visualstudio directive as it would be hashed below
                if (!s.StartsWith("visualstudio")) // Doesn't matter is the visualstudio directive has a value - don't include it
                {
                    buildOptions.Append(s);
                    buildOptions.Append(' ');
                }
            }
            // Show the ILSOURCE entries
            if (this.ManagedCode)
            {
                // Note that the +1 is not an accident - we dont want the first entry, which has the same name as the Symbol Name
                for (var cnt = 1; cnt < info.SourceList.Count; cnt++)
                {
                    buildOptions.Append("ILSOURCE\"" + info.SourceList[cnt].Name + "\" ");
                }
            }

            // Build options for cobidy and cobglobalext (as they can show up as overrides from file metadata)
            if (!string.IsNullOrEmpty(info.OutputDirectives))
            {
                var dirArray = info.OutputDirectives.Split(newlinedelim, StringSplitOptions.None);
                foreach (string arrayValue in dirArray)
                {
                    buildOptions.Append(arrayValue);
                    buildOptions.Append(' ');
                }
            }


            // COBCPY paths below will be written after the '.' marker 
            // Hence, it will not make a difference to the MFCBT_Directives
            // regardless of the order when queried with the MF_GetBuildInformation.
            // They should still be written even if they empty values to determine pass/fail of the "." marker 
            buildOptions.Append(". MFCBT_CopyPaths="); // Note: There MUST be a space after the '.'
            var defaultCpy = this.ConfigurationCopybookPaths ?? string.Empty;
            defaultCpy = BaseTask.AddPathToEnvVar(defaultCpy, ProjectCopybookPaths);
            buildOptions.Append(defaultCpy);

            return buildOptions.ToString();
        }

        /// <summary>
        /// Relink-only runs count every item as up to date. With tracking, an item with missing
        /// tlogs or a changed option string is out of date at once; otherwise, unless the
        /// project-wide check already passed, GetOutOfDateFiles examines its tlogs. The resulting
        /// list goes to IsSourceItemUpToDate, which, when nothing was requested, treats a listed
        /// item as out of date.
        /// </summary>
        private Boolean ComputeItemUpToDate(ITaskItem source, ITaskItem targetPath, BuildInfo info)
        {
            Log.LogMessage(MessageImportance.Low, "ComputeItemUpToDate({0}, {1}, <BuildInfo>)", source, targetPath);

            if (CheckForRelinkOnly || RelinkOnly)
            {
                // CheckForRelinkOnly - used in Community Edition(WPF only). This bypasses the Sources up-to-date check.
                // and any logic used in the DCN version (US30269). The difference is that the final linking phase
                // is handled by the MSBuild itself - a separate run of just the 'Relink' target.
                return true;
            }


            var outOfDateSources = new ITaskItem[] { };

            bool isItemUpToDate;
            if (TrackFileAccess)
            {
                TaskItem[] tlogReadFiles, tlogWriteFiles;
                if (RebuildRequired(source, out tlogReadFiles, out tlogWriteFiles) ||
                    BuildOptionsChanged(source, GetBuildOptions(info)))
                {
                    // Always Build since there is no information from the tlog's to
                    // analyze the dependencies of the file, so that a possible build might
                    // be skipped.
                    outOfDateSources = new [] { source };
                }
                else
                {
                    // So you know that the build options has not changed and this source has
                    // been previously compiled and all its dependent inputs remain unchanged.
                    // 
                    if (_allFilesUpToDate == false)
                    {
                        outOfDateSources = GetOutOfDateFiles(tlogReadFiles, tlogWriteFiles,
                                                                    new [] { source },
                                                                    PlatformTargetAsEnum, true);
                    }
                    // else all Source Files indicate up-to-datedness
                }
                isItemUpToDate = IsSourceItemUpToDate(source, targetPath, outOfDateSources);
            }
            else
            {
                isItemUpToDate = IsSourceItemUpToDate(source, targetPath, outOfDateSources);
            }
            return isItemUpToDate;
        }

        /// <summary>
        /// Per-item native route. It applies item overrides, builds the BuildInfo and decides
        /// up-to-dateness, which is skipped in background parse so IsUpToDate stays false. Items
        /// outside a non-empty CompileItems count as up to date. Compile is always called and
        /// itself skips the launch for up-to-date items. Afterwards, extra outputs come from the
        /// saved .xtraout for up-to-date items or from the fresh extra-int file otherwise, and
        /// LinkMultiDlls then links modules.
        /// </summary>
        private Boolean GetSourceDirectivesThenBuild(ITaskItem source, ITaskItem targetPath, string cfgdirectives,
          out bool isBuildCancelledByUser)
        {
            var itemOptions = new ItemBuildOptions(this);
            SetItemTreatWarningsAsErrors(source, itemOptions);
            SetItemGenerateDirectivesFile(source, itemOptions);

            var info = GetSourceItemBuildInfo(source, targetPath, itemOptions, cfgdirectives);

            var pid = 0;
            bool res;

            if (!IsBackgroundParse)
            {
                if (CompileItems != null && CompileItems.Length != 0)
                {
                    // handle fixbug 188148 incremental compile/relink of single compile items
                    // if single compile items are not dirty, don't compute the item uptodate
                    // for it. otherwise, the linking would pick it up whereas it will not
                    // produce the correct results.
                    if (this.IsSourceInCompileItems(source))
                    {
                        itemOptions.IsUpToDate = this.ComputeItemUpToDate(source, targetPath, info);
                    }
                    else
                    {
                        itemOptions.IsUpToDate = true;
                    }
                }
                else
                {
                    itemOptions.IsUpToDate = this.ComputeItemUpToDate(source, targetPath, info);
                }

                if (!itemOptions.IsUpToDate && this.IsCodeAnalysisRequest)
                {
                    this._eAGenXmlRebuilt = true;
                }
            }
            // Called even for up-to-date items: Compile sets the output arguments and skips only
            // the launch.
            res = this.Compile(source, info, itemOptions, PlatformTargetAsEnum, out pid, out isBuildCancelledByUser);
            
            // Eliminate stale XML file if Compilation fails
            if (this.IsCodeAnalysisRequest)
            {
                if (!res)
                {
                    try
                    {
                        var eaGenPath = Path.Combine(this._eaGenDir, Path.ChangeExtension(Path.GetFileName(source.GetMetadata(Cobol.FILENAME)), ".xml"));
                        File.Delete(eaGenPath);
                    }
                    catch (Exception)
                    {
                    }
                }

                if (this.EAOnDemandCodeAnalysisRequest)
                {
                    return res;
                }
            }

            // Background parses need neither extra-output processing nor linking.
            if (this.IsBackgroundParse)
            {
                return res;
            }

            // handle fixbug 172294: TFS Integration: Tracked Tasks: Removed Extraneous outputs logic which was
            // causing some lack of paths to be reused in the EXTRAOUTPUTS.
            // If the item is uptodate, we want to read the extra outputs file now
            if (itemOptions.IsUpToDate)
            {
                // The .xtraout beside the target was saved by a previous compile; items without
                // one have no extra outputs to replay.
                var extraOutputsFilename = Path.ChangeExtension(targetPath.ItemSpec, "xtraout");
                if (File.Exists(extraOutputsFilename))
                {
                    this.ProcessExtraOutputsFileHelper(extraOutputsFilename, info, source, targetPath);
                }
            }
            else
            {
                this.ProcessExtraOutputsFile(info, source, targetPath);
            }

            // Linking happens only after a successful compile.
            if (res && LinkMultiDlls)
            {
                res = HandleLinkMultiOutputs(source, targetPath, itemOptions);
            }
            return res;
        }

        /// <summary>
        /// Links only for full builds or out-of-date items. The target plus any ResFiles and
        /// AdditionalFiles are linked into IntermediateOutputPath with .dll for libraries and .exe
        /// otherwise: obj\Debug\foo.int in a Library build with IntermediateOutputPath obj\Debug\
        /// gives obj\Debug\foo.dll. Every extra output recorded for the item is linked the same way
        /// in place of the target, and all links must succeed. The extra files LinkSource recorded
        /// are then passed with the source's write tlogs to UpdateTrackerOutputs.
        /// </summary>
        private bool HandleLinkMultiOutputs(ITaskItem source, ITaskItem targetPath, ItemBuildOptions itemOptions)
        {
            var result = true;
            if (CompileItems == null || CompileItems.Length == 0 || !itemOptions.IsUpToDate)
            {
                // Need to create the second module
                // handle fixbug 188148 incremental compile/relink of single compile items
                var files = new List<ITaskItem>();
                files.Add(targetPath);
                if (ResFiles != null && ResFiles.Length != 0)
                {
                    files.AddRange(ResFiles);
                }

                if (AdditionalFiles != null && AdditionalFiles.Length != 0)
                {
                    files.AddRange(AdditionalFiles);
                }

                // Get the filename for the exe name
                var exeName = Path.GetFileName(targetPath.ItemSpec);

                // note that the linker automatically appendss '.dll' if there is no extension
                var ext = (OutputTypeAsEnum == QuabeVex.COBOL.BuildTasks.OutputType.Library) ? Cobol.DLL : Cobol.EXE;
                if (!Path.HasExtension(exeName))
                {
                    exeName += ext;
                }
                else
                {
                    exeName = Path.ChangeExtension(exeName, ext);
                }

                var itemOutputPath = Path.Combine(this.IntermediateOutputPath, exeName);

                result = LinkSource(files.ToArray(), itemOutputPath, source);

                if ((this._extraOutputsList != null) && (this._extraOutputsList.Count > 0))
                {
                    // Run the same link for all additional Output Files
                    files.Remove(targetPath);
                    // The list is copied under the lock because other worker threads may be adding
                    // to it.
                    ExtraOutputsInfo[] extraOutputsSnapshot;
                    lock (this._outputListsLock)
                    {
                        extraOutputsSnapshot = this._extraOutputsList.ToArray();
                    }
                    foreach (var ext1 in extraOutputsSnapshot)
                    {
                        // Entries match by exact item spec, the same key
                        // ProcessExtraOutputsFileHelper stores.
                        if (ext1.ItemSpec == source.ItemSpec)
                        {
                            foreach (var outputname in ext1.ExtraOutputs)
                            {
                                // Each extra module takes the first position in place of the
                                // removed target, with the same resource and additional files
                                // behind it, and is removed again after its link.
                                files.Insert(0, new TaskItem(outputname));
                                exeName = Path.GetFileName(outputname);
                                // note that the linker automatically appendss '.dll' if there is no extension
                                if (!Path.HasExtension(exeName))
                                {
                                    exeName += ext;
                                }
                                else
                                {
                                    exeName = Path.ChangeExtension(exeName, ext);
                                }

                                itemOutputPath = Path.Combine(IntermediateOutputPath, exeName);

                                result = LinkSource(files.ToArray(), itemOutputPath, source) && result;
                                files.RemoveAt(0);
                            }
                        }
                    }
                }
                // add the extra link created outputs (second, third, fourth) to tracked file cache (track logs)
                // Create the base log directory - needed for initial writes and reads of dependencies
                // Don't do any tlogging if this is a community build - main compiler can't cope with new file locations
                // preserve the original target path (e.g. returning the only module if there is one, or the first module if
                // there are multiple modules
                if (!IsBackgroundParse && TrackFileAccess && _extraFTOutputs != null && _extraFTOutputs.Count > 0)
                {
                    // _extraFTOutputs keys are upper-cased full source paths, as LinkSource stores
                    // them.
                    var sourcePath = source.GetMetadata(FULLPATH).ToUpper();
                    List<ITaskItem> extraOutputs;
                    if (this._extraFTOutputs.TryGetValue(sourcePath, out extraOutputs))
                    {
                        TaskItem[] readTlogs;
                        TaskItem[] writeTlogs;
                        this.GetTrackerFiles(source, out readTlogs, out writeTlogs);
                        UpdateTrackerOutputs(sourcePath, extraOutputs, writeTlogs);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// BuildInfo receives the rooted intermediate and output paths and also
        /// IntermediateOutputPath as given.
        /// </summary>
        private BuildInfo HelperCreateBuildInfo(string directives, string assemblyName)
        {
            var intermediateOutputPath = RootAtProjectDirIfNotRooted(IntermediateOutputPath);
            var outputPath = RootAtProjectDirIfNotRooted(OutputPath);

            var info = new BuildInfo(directives, intermediateOutputPath,
                outputPath, IntermediateOutputPath, assemblyName,
                OutputTypeAsEnum, ManagedCode);

            info.IsNETCoreOrNETStandard = this.NETCoreOrNETStandard;

            return info;
        }

        /// <summary>
        /// One BuildInfo covering every source, for the single managed compile. Its directives file
        /// takes the assembly name: App.dll or App.exe gives App.dir, and any other name, such as
        /// App.Core, gives App.Core.dir.
        /// </summary>
        private BuildInfo GetCfgBuildInfo(string cfgdirectives, ItemBuildOptions itemOptions)
        {
            var info = this.HelperCreateBuildInfo(cfgdirectives, AssemblyName);

            if (itemOptions.GenerateDirectivesFile && !this.EAOnDemandCodeAnalysisRequest)
            {
                var ext = Path.GetExtension(this.AssemblyName);

                // 131813 - If we're just building an exe/dll, strip the extension, otherwise assume we have a fully-qualified name
                if (".DLL".Equals(ext, StringComparison.InvariantCultureIgnoreCase)
                    || ".EXE".Equals(ext, StringComparison.InvariantCultureIgnoreCase))
                {
                    info.DirectivesFilename = Path.GetFileNameWithoutExtension(AssemblyName) + Cobol.COBOL_DIRECTIVES_FILE_EXT;
                }
                else
                {
                    info.DirectivesFilename = AssemblyName + COBOL_DIRECTIVES_FILE_EXT;
                }
                AddDirectivesFile(info.DirectivesFilename);
            }

            for (var cnt = 0; cnt < Sources.Length; ++cnt) // 175051 implement 'foreach (ITaskItem source in Sources)'
            {
                var source = Sources[cnt];
                var sourcePath = source.GetMetadata(FULLPATH);
                info.SourceList.Add(new BuildInfoSource(sourcePath));
            }
            return info;
        }

        /// <summary>
        /// Project-wide directives, CRLF separated, built in this order. Common settings come
        /// first, with project SQL only when the project preprocessors do not already mention
        /// COBSQLDirectives. Next come MSS and managed settings for managed code, or MSS,
        /// preprocessor and native settings for native code. The project's additional directives
        /// come last.
        /// </summary>
        private string GetConfigurationDirectives()
        {
            var cfgdirectivesCL = new CommandLineBuilder("\r\n", SwitchToken.None);
            var cfgDirBuilder = new COBOLDirectivesBuilder(cfgdirectivesCL, this, BuilderType.COBOLTask, this.HasExtensionlessFiles);
            var usesql = this.ShouldAppendProjectSQL();
            cfgDirBuilder.AppendCommonCfgDirectives(usesql);

            if (ManagedCode)
            {
                if (ManagedMSSApplication)
                {
                    cfgDirBuilder.AppendMSSCfgDirectives();
                }
                else if (!string.IsNullOrEmpty(CICSECM))
                {
                    // Managed code outside an MSS application only warns about CICSECM; the value
                    // is not applied here.
                    Log.LogWarningFromResources("UnsupportedCICSForManaged");
                }
                cfgDirBuilder.AppendManagedCfgDirectives();
            }
            else
            {
                cfgDirBuilder.AppendMSSCfgDirectives();
                cfgDirBuilder.AppendPreprocessorDirectives();
                cfgDirBuilder.AppendNativeCfgDirectives();
            }

            cfgDirBuilder.AppendAdditionalDirectives();

            var cfgdirectives = cfgdirectivesCL.ToString();
            return cfgdirectives;
        }

        /// <summary>
        /// The item's own background-syntax-check flag wins; otherwise the project flag applies
        /// only when it is exactly true.
        /// </summary>
        private BuildInfo GetSourceItemBuildInfo(ITaskItem source, ITaskItem targetPath, ItemBuildOptions itemOptions, string cfgdirectives)
        {
            bool? bgpDisable;
            var sourceDirectives = GetSourceItemDirectives(source, targetPath, itemOptions, cfgdirectives, out bgpDisable);

            var info = new BuildInfo(sourceDirectives, targetPath.ItemSpec, OutputPath, IntermediateOutputPath, OutputPath,
                                      OutputTypeAsEnum, ManagedCode);

            info.DisableBackgroundSyntaxChecks = bgpDisable ?? (_preprocessorDisableBackgroundSyntaxCheck == true);

            if (itemOptions.GenerateDirectivesFile && !EAOnDemandCodeAnalysisRequest)
            {
                info.DirectivesFilename = Path.GetFileNameWithoutExtension(source.ItemSpec) + Cobol.COBOL_DIRECTIVES_FILE_EXT;
                AddDirectivesFile(info.DirectivesFilename);
            }

            var sourcePath = source.GetMetadata(FULLPATH);
            info.SourceList.Add(new BuildInfoSource(sourcePath));

            info.DebugSymbols = DebugSymbols;
            info.OutputDirectives = GetSourceItemOutputDirectives(source, targetPath, itemOptions, cfgdirectives);

            return info;
        }

        /// <summary>
        /// Item directives start with the whole configuration text, and item values are appended
        /// after it. Unless OutputType is Any, an int directive naming the target with .int is
        /// inserted. Metadata validity is only logged. SQL directives are added only when the
        /// item's preprocessors do not already use P(COBSQL), and the listing setting comes last
        /// because an item value removes the project-wide listing directive.
        /// </summary>
        private string GetSourceItemDirectives(ITaskItem source, ITaskItem targetPath, ItemBuildOptions itemOptions, string cfgdirectives, out bool? bgpDisable)
        {
            var sourceDirectivesCommandLine = new CommandLineBuilder("\r\n", SwitchToken.None);
            sourceDirectivesCommandLine.AppendSwitch(cfgdirectives);
            var itemDirectivesBuilder = new COBOLDirectivesBuilder(sourceDirectivesCommandLine, this, BuilderType.COBOLTask, !Path.HasExtension(source.ItemSpec));
            SetItemDialect(source, itemDirectivesBuilder);

            var outputPath = targetPath.ItemSpec;
            if (OutputTypeAsEnum != QuabeVex.COBOL.BuildTasks.OutputType.Any) // the 'any' directory needs no path
            {
                sourceDirectivesCommandLine.InsertSwitch("int",
                  RootAtDiskIfNotRooted(Path.ChangeExtension(outputPath, ".int")));
            }

            IsItemMetaDataValid(source);
            SetItemDebugSymbols(source, itemDirectivesBuilder);
            SetItemDefineDEBUGConstant(source, itemDirectivesBuilder);
            SetItemWarningLevel(source, itemDirectivesBuilder);
            SetItemMaxError(source, itemDirectivesBuilder);
            SetItemCICSDirectives(source, itemDirectivesBuilder);
            SetItemDLIDirectives(source, itemDirectivesBuilder);

            var itemPpInfo = this.GetItemPreprocessorDirectives(source, out bgpDisable);
            if (this.ShouldAppendItemSQL(source, itemPpInfo))
            {
                SetItemSQLDirectives(source, itemDirectivesBuilder);
            }

            itemPpInfo.AppendTo(itemDirectivesBuilder);

            SetItemSourceFormat(source, itemDirectivesBuilder);
            var itemAdditionalDirs = SetItemAdditionalDirectives(source, itemDirectivesBuilder);
            if (IsOpenFolder)
            {
                var outputDirectories = new Dictionary<string, string>();
                FindOutputDirectories(itemAdditionalDirs, outputDirectories);
                if (outputDirectories != null && outputDirectories.Count > 0)
                {
                    ProcessOutputDirectories(outputDirectories);
                }
            }
            SetItemGenerateListing(source, itemDirectivesBuilder, itemOptions);
            return sourceDirectivesCommandLine.ToString();
        }

        /// <summary>
        /// Creates each valid directory that does not exist yet. Any failure is logged at normal
        /// importance and the next directive is tried.
        /// </summary>
        private void ProcessOutputDirectories(Dictionary<string, string> outputDirectories)
        {
            foreach (var directive in outputDirectories)
            {
                try
                {
                    string expectedDirectory;
                    var isValidDirectory = ValidateOutputDirectory(directive, out expectedDirectory);
                    if (isValidDirectory && !Directory.Exists(expectedDirectory))
                    {
                        var directoryInfo = Directory.CreateDirectory(expectedDirectory);
                        if (directoryInfo.Exists)
                        {
                            Log.LogMessage(MessageImportance.Normal, "Directory created - {0}", expectedDirectory);
                        }
                    }
                }
                catch
                {
                    Log.LogMessage(MessageImportance.Normal, "Unable to check directory for directive {0} and value {1}", directive.Key, directive.Value);
                }
            }
        }

        /// <summary>
        /// Works out the directory a directive writes into. For int, gnt and obj a value not ending
        /// in a slash is a file, so its folder is used; listpath, cobidy and slash-ending values
        /// are folders already. Relative folders are placed under OutputPath, and a drive-relative
        /// C:lst\ becomes OutputPath plus lst\. Examples: gnt out\x.gnt gives OutputPath\out,
        /// listpath lst gives OutputPath\lst, and int x.int has no folder and fails.
        /// </summary>
        private bool ValidateOutputDirectory(KeyValuePair<string, string> kvp, out string expectedDirectory)
        {
            expectedDirectory = kvp.Value;
            if (string.IsNullOrEmpty(kvp.Value))
            {
                return false;
            }

            if (!kvp.Key.Equals("listpath", StringComparison.OrdinalIgnoreCase)
                && (!kvp.Key.Equals("cobidy", StringComparison.OrdinalIgnoreCase))
                && (!kvp.Value.EndsWith(@"\") && !kvp.Value.EndsWith("/")))
            {
                expectedDirectory = System.IO.Path.GetDirectoryName(kvp.Value);
            }

            // check the string, since directory cannot be an empty value
            if (string.IsNullOrEmpty(expectedDirectory))
            {
                return false;
            }

            // Any invalid path character rejects the value instead of letting
            // Directory.CreateDirectory throw later.
            var invalidChars = Path.GetInvalidPathChars();
            foreach (var invalid in invalidChars)
            {
                if (expectedDirectory.Contains(invalid))
                {
                    return false;
                }
            }

            // so we now have a chance of having a directory that just works - make absolute if its not
            if (!Path.IsPathRooted(expectedDirectory))
            {
                expectedDirectory = Path.Combine(OutputPath, expectedDirectory);
            }
            else
            {
                // just ensure that there isnt a double slash
                var driveprefix = Path.GetPathRoot(expectedDirectory);
                if (!string.IsNullOrEmpty(driveprefix) && (expectedDirectory.Length > driveprefix.Length) && (!driveprefix.Substring(driveprefix.Length - 1, 1).Equals(@"\"))) // root is just C: and directory is C:\foo
                {      // the path is resolving to C:foo
                    expectedDirectory = Path.Combine(OutputPath, expectedDirectory.Substring(driveprefix.Length));
                }
            }

            return true;
        }

        /// <summary>
        /// Keys are directive names, each at most once because the name list has no repeats; each
        /// value is the last occurrence in the text.
        /// </summary>
        private void FindOutputDirectories(string itemAdditionalDirectives, Dictionary<string, string> outputDirectories)
        {
            if (string.IsNullOrEmpty(itemAdditionalDirectives))
            {
                return;
            }

            var parser = new COBOLDirectivesParser(itemAdditionalDirectives);
            foreach (var directive in OutputDirectives)
            {
                var COBOLdirective = parser.GetLastDirective(directive, false);
                if (COBOLdirective != null)
                {
                    outputDirectories.Add(directive, COBOLdirective.Value);
                }
            }
        }

        private string GetCommandLineDirectives(ITaskItem source, string formattedDirectives, bool useMSBuildFileTracker)
        {
            // This function should be called directly prior to calling the actual COBOL compiler.
            var cmdDirectives = new StringBuilder();
            cmdDirectives.Append(this.GetCodeAnalysisDirectivesCommand(source, formattedDirectives, useMSBuildFileTracker));
            return cmdDirectives.ToString();
        }

        /// <summary>
        /// True unless the item preprocessor text contains P(COBSQL), in any case.
        /// </summary>
        private bool ShouldAppendItemSQL(ITaskItem source, ItemPreprocessorDirectives ppDirectives)
        {
            var ppValue = ppDirectives.PreprocessorProps;
            return string.IsNullOrWhiteSpace(ppValue) || ppValue.IndexOf("P(COBSQL)", StringComparison.OrdinalIgnoreCase) < 0;
        }

        /// <summary>
        /// True unless the project preprocessor text mentions COBSQLDirectives (case-sensitive).
        /// </summary>
        private bool ShouldAppendProjectSQL()
        {
            var ppValue = this.GetRawProjectPreprocessors();
            return string.IsNullOrWhiteSpace(ppValue) || !ppValue.Contains("COBSQLDirectives");
        }

        /// <summary>
        /// Returns the raw metadata so callers can scan it for output directives.
        /// </summary>
        private static string SetItemAdditionalDirectives(ITaskItem source, COBOLDirectivesBuilder directives)
        {
            var addlDirs = GetAttributeWithDefault(source, "AdditionalDirectives", null);
            directives.AppendItemAdditionalDirectives(addlDirs);

            return addlDirs;
        }

        /// <summary>
        /// Adds an analysis directive only when analysis is requested and the directives do not
        /// already hold EAGEN or EAGENXML2 with a quoted argument. On-demand requests use EAGENXML2
        /// and the others EAGEN. For foo.cbl under the MSBuild tracker the result is
        /// EAGEN(\"&lt;folder&gt;\foo.xml\") with a leading space and escaped quotes, because it
        /// ends up inside the tracker's command line; otherwise EnquoteFileName quotes the path.
        /// Returns null when nothing is added.
        /// </summary>
        private string GetCodeAnalysisDirectivesCommand(ITaskItem source, string directives, bool useMSBuildFileTracker)
        {
            string eaGenCmd = null;
            if (this.IsCodeAnalysisRequest && !Regex.IsMatch(directives, @"(EAGEN|EAGENXML2)\(""(.)*""\)(\s){0,1}(\n|\r|\r\n)?", RegexOptions.IgnoreCase))
            {
                var filePath = Path.Combine(this._eaGenDir, Path.ChangeExtension(Path.GetFileName(source.GetMetadata(Cobol.FILENAME)), ".xml"));
                filePath = useMSBuildFileTracker ? String.Format(@"\""{0}\""", filePath) : QuabeVex.IDE.Util.FileUtil.EnquoteFileName(filePath, false);
                var eaDirective = EAOnDemandCodeAnalysisRequest ? "EAGENXML2" : "EAGEN";
                eaGenCmd = string.Format(" {0}({1})", eaDirective, filePath);
            }
            return eaGenCmd;
        }

        /// <summary>
        /// Only native code marks the result as having a value, so AppendTo adds nothing for
        /// managed code. The item asks for no preprocessors when NoPreprocessors is set or its text
        /// is None or only ENDP. NoPreprocessors is cancelled again when the item keeps SQL and the
        /// project preprocessors carry COBSQLDirectives.
        /// </summary>
        private ItemPreprocessorDirectives GetItemPreprocessorDirectives(ITaskItem source, out bool? bgpDisable)
        {
            var ippdirsInfo = new ItemPreprocessorDirectives();

            string itemPpDirs = GetItemPreprocessorsDirectives(source, out bgpDisable);

            ippdirsInfo.PreprocessorProps = itemPpDirs;

            if (!ManagedCode)
            {
                ippdirsInfo.HasValue = true;

                bool item_noPps;
                this.GetAttribute(source, "NoPreprocessors", out item_noPps);

                if (item_noPps || String.Equals(itemPpDirs, "None", StringComparison.OrdinalIgnoreCase) || "ENDP".Equals(itemPpDirs, StringComparison.OrdinalIgnoreCase))
                {
                    ippdirsInfo.NoPreprocessorProps = true;
                }

                bool item_noSql;
                this.GetAttribute(source, "NoSqlDirectives", out item_noSql);

                if (item_noPps && !item_noSql && !this.ShouldAppendProjectSQL())
                {
                    ippdirsInfo.NoPreprocessorProps = false;
                }

                ippdirsInfo.ParentPreprocessorProps = this.Preprocessors;
            }
            return ippdirsInfo;
        }

        /// <summary>
        /// Per-item overrides layered over the project values; an unset override reads through to
        /// the Cobol instance. GenerateListingFile differs: it is true when either the item or the
        /// project asks for a listing, so an item value of false does not switch off the project
        /// listing here. IsUpToDate starts false.
        /// </summary>
        private class ItemBuildOptions
        {
            private bool? _itemTreatWarningsAsErrors;
            private bool? _itemGenerateDirectivesFile;
            private bool? _itemGenerateListingFile;
            private Cobol _projectValues;

            public ItemBuildOptions(Cobol projectValues)
            {
                _projectValues = projectValues;
            }

            public bool TreatWarningsAsErrors
            {
                get
                {
                    if (_itemTreatWarningsAsErrors.HasValue)
                    {
                        return _itemTreatWarningsAsErrors.Value;
                    }
                    return _projectValues.TreatWarningsAsErrors;
                }
                set { _itemTreatWarningsAsErrors = value; }
            }

            public bool GenerateDirectivesFile
            {
                get
                {
                    if (_itemGenerateDirectivesFile.HasValue)
                    {
                        return _itemGenerateDirectivesFile.Value;
                    }
                    return _projectValues.GenerateDirectivesFile;
                }
                set { _itemGenerateDirectivesFile = value; }
            }

            /// <summary>
            /// 'true' only when the item itself asks for a listing file
            /// </summary>
            public bool ItemGenerateListingFile
            {
                get { return _itemGenerateListingFile.HasValue && _itemGenerateListingFile.Value; }
            }

            public bool GenerateListingFile
            {
                get { return ItemGenerateListingFile || _projectValues.Listing; }
                set { _itemGenerateListingFile = value; }
            }

            public bool IsUpToDate { get; set; }
        }

        /// <summary>
        /// A struct, so it is copied by value. GetItemPreprocessorDirectives fills and returns it,
        /// and AppendTo does nothing unless HasValue was set.
        /// </summary>
        private struct ItemPreprocessorDirectives
        {
            public string PreprocessorProps { get; set; }
            /// <summary>
            /// when 'true', no preprocessors will be used
            /// </summary>
            public bool? NoPreprocessorProps { get; set; }
            public string ParentPreprocessorProps { get; set; }

            public bool HasValue { get; set; }

            public void AppendTo(COBOLDirectivesBuilder directives)
            {
                if (HasValue)
                {
                    directives.AppendItemPreprocessorDirectives(PreprocessorProps, this.NoPreprocessorProps, ParentPreprocessorProps);
                }
            }
        }

        /// <summary>
        /// Item IMSECM metadata overrides the project flag. When enabled, the item's DIB group, DIB
        /// version and additional directives (empty when absent) are passed together with the
        /// project values.
        /// </summary>
        private void SetItemDLIDirectives(ITaskItem source, COBOLDirectivesBuilder directives)
        {
            var isIMSEnabled = false;

            if (!GetAttribute(source, "IMSECM", out isIMSEnabled))
            {
                isIMSEnabled = IMSECM;
            }

            if (isIMSEnabled)
            {
                // get project defaults
                var projectDefaults = new DLIProperties();
                projectDefaults.DIBGroup = IMSDIBGroup;
                projectDefaults.DIBVersion = IMSDIBVersion;
                projectDefaults.AdditionalDirectives = IMSAdditionalDirectives;

                // get item values
                var itemValues = new DLIProperties();
                itemValues.DIBGroup = GetAttributeWithDefault(source, "IMSDIBGroup", string.Empty);
                itemValues.DIBVersion = GetAttributeWithDefault(source, "IMSDIBVersion", string.Empty);
                itemValues.AdditionalDirectives = GetAttributeWithDefault(source, "IMSAdditionalDirectives", string.Empty);

                directives.AppendItemDLIDirectives(itemValues, projectDefaults);
            }
        }

        /// <summary>
        /// Only items with their own CICSECM metadata get CICS directives here.
        /// </summary>
        private static void SetItemCICSDirectives(ITaskItem source, COBOLDirectivesBuilder directives)
        {
            var exePath = GetAttributeWithDefault(source, "CICSECM", null);

            if (!string.IsNullOrEmpty(exePath))
            {
                directives.AppendItemCICSDirectives(exePath, null);
            }
        }

        /// <summary>
        /// The item directive is appended only when GetAttribute reports an item value.
        /// </summary>
        private void SetItemMaxError(ITaskItem source, COBOLDirectivesBuilder directives)
        {
            int maxErr = 0;
            bool setDirective = GetAttribute(source, "MaxError", out maxErr);

            if (setDirective)
                directives.AppendItemMaxError(maxErr, 0);
        }

        private void SetItemWarningLevel(ITaskItem source, COBOLDirectivesBuilder directives)
        {
            int level = 0;
            if (GetAttribute(source, "WarningLevel", out level))
            {
                directives.AppendItemWaringLevel(level, 0);
            }
        }

        private void SetItemDebugSymbols(ITaskItem source, COBOLDirectivesBuilder directives)
        {
            var debug = false;
            if (GetAttribute(source, "DebugSymbols", out debug))
            {
                directives.AppendItemDebugSymbols(debug, false);
            }
        }

        /// <summary>
        /// The DEBUG directive is added only when the item's own DefineConstants defines DEBUG.
        /// </summary>
        private void SetItemDefineDEBUGConstant(ITaskItem source, COBOLDirectivesBuilder directives)
        {
            var def = GetAttributeWithDefault(source, "DefineConstants", string.Empty);
            if (BuildConstantsUtil.IsConstantDefined(def, "DEBUG"))
            {
                directives.AppendItemDefineDEBUGConstant(true);
            }
        }

        private static void SetItemDialect(ITaskItem source, COBOLDirectivesBuilder directives)
        {
            var dialect = GetAttributeWithDefault(source, "Dialect", null);

            directives.AppendItemDialect(dialect, null);
        }

        /// <summary>
        /// noSqlDirectives stays null, and no project SQL is passed, unless the item explicitly
        /// sets NoSqlDirectives to true.
        /// </summary>
        private void SetItemSQLDirectives(ITaskItem source, COBOLDirectivesBuilder directives)
        {
            var itemSqlDirectives = GetAttributeWithDefault(source, "SQLDirectives", null);

            bool noSql;
            bool? noSqlDirectives =
                null;
            string projectSqlDirectives = null;

            var hasNoSqlDef = GetAttribute(source, "NoSqlDirectives", out noSql);
            if (hasNoSqlDef && noSql)
            {
                noSqlDirectives = noSql;
                projectSqlDirectives = this.SqlDirectives;
            }

            directives.AppendItemSQLDirectives(noSqlDirectives, itemSqlDirectives, projectSqlDirectives);
        }

        /// <summary>
        /// NoSqlDirectives=true passes the project SQL together with the no-SQL flag. Otherwise the
        /// item's SQL must pass validation; a rejected item returns false and nothing is appended.
        /// </summary>
        private bool TrySetItemSQLDirectivesForManagedMSS(ITaskItem source, COBOLDirectivesBuilder directives)
        {
            var itemSqlDirectives = GetAttributeWithDefault(source, "SQLDirectives", null);

            bool noSql;
            var hasNoSqlDef = GetAttribute(source, "NoSqlDirectives", out noSql);

            if (hasNoSqlDef && noSql)
            {
                directives.AppendItemSQLDirectives(true, string.Empty, this.SqlDirectives);
            }
            else
            {
                var compilingItemSourcesOnly = CheckIfSQLItemDirectivesAreValidAndLogErrorIfNot(itemSqlDirectives, source);
                if (compilingItemSourcesOnly)
                {
                    directives.AppendItemSQLDirectives(false, itemSqlDirectives, null);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Items outside a non-empty CompileItems pass unchecked. Item SQL containing
        /// SQL(DBMAN=ODBC) or DB( fails, and each case logs its own error against the source unless
        /// in background parse, so both can be logged for one item.
        /// </summary>
        private bool CheckIfSQLItemDirectivesAreValidAndLogErrorIfNot(string itemSQLDirectives, ITaskItem source)
        {
            var validation = true;

            // Skip the check when specific items are compiled and this item is not one of them
            var sourceFullPath = source.GetMetadata(Cobol.FULLPATH);
            var itemsToCompile = this.CompileItems;
            if (itemsToCompile != null && itemsToCompile.Length != 0 && itemsToCompile.All(itemToCompile => !string.Equals(itemToCompile.GetMetadata(Cobol.FULLPATH), sourceFullPath, StringComparison.OrdinalIgnoreCase)))
            {
                return validation;
            }

            var isBgParse = this.IsBackgroundParse;

            if (!string.IsNullOrWhiteSpace(itemSQLDirectives))
            {
                // Check for unsupported shared items
                if (itemSQLDirectives.Contains(Cobol.SQLDBMANODBC))
                {
                    validation = false;

                    // fixbug 118614: reported as an error (not a warning) for backwards compatibility
                    if (!isBgParse)
                    {
                        Log.LogErrorWithCodeFromResources(null, sourceFullPath, 0, 0, 0, 0, "SQLDirectiveNotSupportedForManagedMSS");
                    }
                }

                // DB directives on an item are not supported either
                if (itemSQLDirectives.Contains(Cobol.DB))
                {
                    validation = false;

                    // fixbug 118614: reported as an error (not a warning) for backwards compatibility
                    if (!isBgParse)
                    {
                        Log.LogErrorWithCodeFromResources(null, sourceFullPath, 0, 0, 0, 0, "DBDirectivesNotSupportedForManagedMSS");
                    }
                }
            }

            return validation;
        }

        private void SetItemGenerateDirectivesFile(ITaskItem source, ItemBuildOptions itemOptions)
        {
            var val = false;
            if (GetAttribute(source, "GenerateDirectivesFile", out val))
            {
                itemOptions.GenerateDirectivesFile = val;
            }
        }

        /// <summary>
        /// Any item CobolListing value, true or false, records the item's choice and removes the
        /// project-wide listing directive from this item's directives.
        /// </summary>
        private void SetItemGenerateListing(ITaskItem source, COBOLDirectivesBuilder cobolDirBuilder, ItemBuildOptions itemOptions)
        {
            bool val;
            if (GetAttribute(source, "CobolListing", out val))
            {
                itemOptions.GenerateListingFile = val;

                // always remove (ie switch off) global list from cfg directives
                cobolDirBuilder.RemoveGenerateListing();
            }
        }

        private void SetItemTreatWarningsAsErrors(ITaskItem source, ItemBuildOptions itemOptions)
        {
            var val = false;
            if (GetAttribute(source, "TreatWarningsAsErrors", out val))
            {
                itemOptions.TreatWarningsAsErrors = val;
            }
        }

        private void SetItemSourceFormat(ITaskItem source, COBOLDirectivesBuilder directives)
        {
            var format = GetAttributeWithDefault(source, "SourceFormat", null);
            if (!string.IsNullOrEmpty(format))
            {
                directives.AppendItemSourceFormat(format, this.SourceFormat);
            }
        }

        // This method checks that all the attributes defined on the item are valid.
        // The properties defined with COBOL defaults in MSBuild are not enumerated 
        // on the metadata property.
        private bool IsItemMetaDataValid(ITaskItem source)
        {
            // Unknown names only produce a low-importance message; GetSourceItemDirectives ignores
            // the result.
            var valid = true;
            foreach (String metadataname in source.MetadataNames)
            {
                if (!ProjectProperties.IsFileProperty(metadataname) && !(IsReservedFileProperty(metadataname)))
                {
                    Log.LogMessageFromResources(MessageImportance.Low, "UnknownItemProperty", metadataname, source.ItemSpec);
                    valid = false;
                }
            }
            return valid;
        }

        private static bool IsReservedFileProperty
        (string propertyname)
        {
            var locatedname = g_reserveditemproperties.Contains(propertyname, StringComparer.InvariantCultureIgnoreCase);
            return locatedname;
        }

        /// <summary>
        /// Output directives per OutputType. Exe, WinExe and Library give obj with the target's
        /// folder and a trailing separator, plus delint: C:\p\obj\Debug\foo.obj gives
        /// obj(C:\p\obj\Debug\). Lbr and IntGnt give delint with gnt(target) when the item or
        /// project Optimize is on, and noobj(target) otherwise. Any gives no output path.
        /// </summary>
        private string GetSourceItemOutputDirectives(ITaskItem source, ITaskItem targetPath, ItemBuildOptions itemOptions, string cfgdirectives)
        {
            var sourceOutputDirectivesCommandLine = new CommandLineBuilder("\r\n", SwitchToken.None);

            var itemTargetPath = RootAtDiskIfNotRooted(targetPath.ItemSpec);
            bool shouldOptimize;
            switch (OutputTypeAsEnum)
            {
                case QuabeVex.COBOL.BuildTasks.OutputType.Exe:
                case QuabeVex.COBOL.BuildTasks.OutputType.WinExe:
                case QuabeVex.COBOL.BuildTasks.OutputType.Library:
                    // these are the most optimal settings
                    var fapath = Path.GetDirectoryName(itemTargetPath) + Path.DirectorySeparatorChar;
                    sourceOutputDirectivesCommandLine.AppendSwitch("obj", fapath);
                    sourceOutputDirectivesCommandLine.AppendSwitch("delint");

                    break;
                case QuabeVex.COBOL.BuildTasks.OutputType.Lbr:
                case QuabeVex.COBOL.BuildTasks.OutputType.IntGnt:
                    shouldOptimize = GetAttributeWithDefault(source, "Optimize", Optimize);
                    if (shouldOptimize)
                    {
                        sourceOutputDirectivesCommandLine.AppendSwitch("delint");
                        sourceOutputDirectivesCommandLine.AppendSwitch("gnt", itemTargetPath);
                    }
                    else
                    {
                        sourceOutputDirectivesCommandLine.AppendSwitch("noobj", itemTargetPath);
                    }
                    break;
                case QuabeVex.COBOL.BuildTasks.OutputType.Any:
                    // This is 'any', which means 'open folder', so we dont specify an output path for .int/.gnt
                    break;
            }

            bool debug;
            // cobidy pointing at OutputPath is added only when the item's own DebugSymbols is
            // explicitly true.
            if (GetAttribute(source, "DebugSymbols", out debug))
            {
                if (debug) // do not set unless true
                {
                    sourceOutputDirectivesCommandLine.AppendSwitch("cobidy", RootAtDiskIfNotRooted(OutputPath));
                }
            }

            // Only an item-level listing request adds these; a listing requested only by the
            // project is not added here.
            if (itemOptions.ItemGenerateListingFile)
            {
                sourceOutputDirectivesCommandLine.AppendSwitch("list()");
                sourceOutputDirectivesCommandLine.AppendSwitch("listpath", CompilerConstants.LISTINGDIRRELATIVE);
            }

            return sourceOutputDirectivesCommandLine.ToString();
        }

        /// <summary>
        /// Removes every span from an '&amp;' up to and including the next CRLF, or to the end of
        /// the text. "a\r\n&amp;b\r\nc" becomes "a\r\nc", and null or empty input gives an empty
        /// string.
        /// </summary>
        private string StripIgnoredDirectives(string additionalDirectives)
        {
            if (!string.IsNullOrEmpty(additionalDirectives))
            {
                int pos;
                while ((pos = additionalDirectives.IndexOf('&')) != -1)
                {
                    var nextPos = additionalDirectives.IndexOf("\r\n", pos + 1);
                    if (nextPos == -1)
                    {
                        nextPos = additionalDirectives.Length;
                    }
                    else
                    {
                        nextPos += "\r\n".Length;
                    }

                    var len = nextPos - pos;
                    if (len > 0)
                    {
                        additionalDirectives = additionalDirectives.Remove(pos, len);
                    }
                }
                return additionalDirectives;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Links when the output is missing, older than an input, or ShouldRelink says so; with
        /// CheckForRelinkOnly the link is skipped but still counts as success. On success with
        /// tracking, the output and its OutputPath copy are recorded under the upper-cased source
        /// path and withdrawn from the deleted list. The output then becomes the first module if
        /// none exists yet, and a link module otherwise.
        /// </summary>
        private Boolean LinkSource(ITaskItem[] files, string linkOutputName, ITaskItem source)
        {
            var linkResult = true;

            if (IsOutOfDate(files, linkOutputName) || ShouldRelink(linkOutputName))
            {
                // Special case for 'CheckOnly' where we must show the 'linker wants to link, so program not up-to-date' message
                if (!CheckForRelinkOnly)
                {
                    linkResult = RunLinkCommand(GetLinkDirectives(files, linkOutputName));
                }
            }

            if (linkResult)
            {
                // item is uptodate - obtain the file read/write dependency information from the process tlogs (if they exist)
                var normalizedSourcePath = source.GetMetadata(FULLPATH).ToUpper();
                var fullExtraOutputPath = Path.GetFullPath(linkOutputName).ToUpper();
                var targetPath = System.IO.Path.GetFullPath(OutputPath);
                if (TrackFileAccess)
                {
                    var files1 = this._extraFTOutputs.GetOrAdd(normalizedSourcePath, new List<ITaskItem>());
                    files1.Add(new TaskItem(fullExtraOutputPath));
                    this.TryRemoveDeletedEntries(fullExtraOutputPath);

                    // create a 'copied' output path and insert it into the outputs list as the first item, which will
                    // then feed into the tracked task outputs. This will then copy the 'foo_2.dll' output to the bin directory
                    var copiedPath = Path.Combine(targetPath, Path.GetFileName(fullExtraOutputPath));
                    var copiedItem = new TaskItem(copiedPath);
                    files1.Add(copiedItem);
                    this.TryRemoveDeletedEntries(copiedPath);
                }

                // Add the item to the second module list
                var secondModule = new TaskItem(fullExtraOutputPath);
                // Checked again under the lock so that only one LinkSource call creates the first
                // module; a caller that loses the race falls through and adds its output as a link
                // module.
                if (this._firstModule == null)
                {
                    lock (this._firstModuleCreationLock)
                    {
                        if (this._firstModule == null)
                        {
                            this._firstModule = new ITaskItem[] { secondModule };
                            // avoid the lock behavior in the second if below
                            secondModule = null;
                        }
                    }
                }

                if (secondModule != null)
                {
                    lock (this._linkModulesLock)
                    {
                        if (this._linkModules == null)
                        {
                            this._linkModules = new List<ITaskItem>();
                        }

                        this._linkModules.Add(secondModule);
                    }
                }
            }
            return linkResult;
        }

        /// <summary>
        /// Marks entries in the deleted list equal to the path, ignoring case, for removal when
        /// CobolDeleted is read; nothing happens if there is no deleted list.
        /// </summary>
        private void TryRemoveDeletedEntries(string filePath)
        {
            if (this._cobolDeleted == null)
            {
                return;
            }

            var data1 = from x in this._cobolDeleted where x.Equals(filePath, StringComparison.OrdinalIgnoreCase) select x;
            if (data1 == null || data1.Count() < 1)
            {
                return;
            }

            foreach (var f1 in data1)
            {
                if (this._cobolDeletedToRemove == null)
                {
                    this._cobolDeletedToRemove = new List<string>();
                }
                this._cobolDeletedToRemove.Add(f1);
            }
        }

        /// <summary>
        /// Switch order: D for libraries, O with the output name, the runtime switch (FM shared, BM
        /// static with D for debug symbols, RM dynamic with V to bind to the current RTS), V or N,
        /// then G, S, K and L as configured. The switch token is then turned off, so module
        /// Identity values and NativeLinkDirectives follow as plain values. A shared-runtime
        /// library with no other options gives D, O plus the name, FM and N, followed by the
        /// modules.
        /// </summary>
        private string GetLinkDirectives(ITaskItem[] files, string linkOutputName)
        {
            var linkDirectivesCommandLine = new CommandLineBuilder(" ", SwitchToken.Dash);
            if (OutputTypeAsEnum == QuabeVex.COBOL.BuildTasks.OutputType.Library) // library type - add D
            {
                linkDirectivesCommandLine.AppendSwitch("D");
            }

            linkDirectivesCommandLine.AppendSwitch("O" + linkOutputName);

            switch (this.StaticOrSharedAsEnum)
            {
                case QuabeVex.COBOL.BuildTasks.RunLinkRTSType.Shared:
                    linkDirectivesCommandLine.AppendSwitch("FM");
                    break;
                case QuabeVex.COBOL.BuildTasks.RunLinkRTSType.Static:
                    var linkRtsSwitch = "BM"; // 'bm' for static
                    if (DebugSymbols)
                    {
                        linkRtsSwitch += "D"; //Retain Debug Symbols in merged runtime
                    }
                    linkDirectivesCommandLine.AppendSwitch(linkRtsSwitch);
                    break;
                case QuabeVex.COBOL.BuildTasks.RunLinkRTSType.Dynamic:
                    linkRtsSwitch = "RM"; // 'rm' for dynamic, with 'v' for QuickLaunch
                    if (NativeLinkBindToCurrentRTS)
                    {
                        linkRtsSwitch += "V";
                    }
                    linkDirectivesCommandLine.AppendSwitch(linkRtsSwitch);
                    break;
            }

            if (NativeLinkVerbose)
            {
                // Indicate that the status of a linked module should be displayed during linking.
                linkDirectivesCommandLine.AppendSwitch("V");
            }
            else
            {
                // Suppress linker messages.
                linkDirectivesCommandLine.AppendSwitch("N");
            }

            // With no explicit value, NativeGraphicalApplication is true only for WinExe output.
            if (NativeGraphicalApplication)
            {
                linkDirectivesCommandLine.AppendSwitch("G");
            }

            if (!NativeIncludeSystemPrograms)
            {
                linkDirectivesCommandLine.AppendSwitch("S");
            }

            if (NativeLinkKeepFiles)
            {
                linkDirectivesCommandLine.AppendSwitch("K");
            }

            if (NativeLinkMapFile)
            {
                linkDirectivesCommandLine.AppendSwitch("L");
            }

            linkDirectivesCommandLine.SwitchToken = SwitchToken.None;

            // Add module / input file list
            if (files != null)
            {
                foreach (var modulefile in files)
                {
                    linkDirectivesCommandLine.AppendSwitch(modulefile.GetMetadata(IDENTITY));
                }
            }

            // Add any declared linker options from the CBLPROJ
            linkDirectivesCommandLine.AppendSwitch(NativeLinkDirectives);
            return linkDirectivesCommandLine.ToString();
        }

        /// <summary>
        /// x86 and AnyCPU use the 32-bit linker and x64 the 64-bit one; only exit code 0 counts as
        /// success.
        /// </summary>
        private Boolean RunLinkCommand(string itemlinkdirectives)
        {
            int cblLinkRetCode;
            if (PlatformTargetAsEnum != QuabeVex.COBOL.BuildTasks.PlatformTarget.x64)
            {
                cblLinkRetCode = LaunchProcess(_launchProxy, CblLink32FullName, itemlinkdirectives, false);
            }
            else
            {
                cblLinkRetCode = LaunchProcess(_launchProxy, CblLink64FullName, itemlinkdirectives, false);
            }
            var linkSucceeded = (cblLinkRetCode == 0);
            return linkSucceeded;

        }

        /// <summary>
        /// A missing output is out of date. Otherwise an input counts only when its ModifiedTime
        /// metadata is present and parses, so items for files that do not exist are ignored; one
        /// input newer than the output is enough.
        /// </summary>
        public static Boolean IsOutOfDate(ITaskItem[] files, string filename)
        {
            if (!(File.Exists(filename)))
                return true;

            if (files != null)
            {
                var targetModifiedTime = File.GetLastWriteTime(filename);
                foreach (var f in files)
                {
                    var fileModifiedTimeStr = f.GetMetadata(MODIFIEDTIME);
                    DateTime fileModifiedTime;
                    if (!string.IsNullOrEmpty(fileModifiedTimeStr) && DateTime.TryParse(fileModifiedTimeStr, out fileModifiedTime))
                    {
                        if (fileModifiedTime > targetModifiedTime)
                            return true;
                    }
                }
            }

            return false;

        }

        /// <summary>
        /// Runs in Execute before any compile. The full source paths go to
        /// RemoveDeletedInfoFromTracker together with the tlogs: each source's tlogs when several
        /// compile nodes are used, Sources[0]'s otherwise, and the whole tracker log directory when
        /// there are no sources. The results go into _cobolDeleted.
        /// </summary>
        private void BuildDeletedOutputList()
        {
            int sourceCount = 0;
            if (Sources != null)
            {
                sourceCount = Sources.Length;
            }
            string[] sources = new string[sourceCount];

            TaskItem[] readTlogs;
            TaskItem[] writeTlogs;

            if (sourceCount > 0)
            {
                int x = 0;
                foreach (ITaskItem i in Sources)
                {
                    sources[x] = i.GetMetadata(FULLPATH);
                    x++;
                }
            }

            Dictionary<string, Dictionary<string, DateTime>> outputs;
            if (sourceCount != 0) // Have Sources
            {
                if (MPCompile && MPCompileMaxNodesAsInt > 1)
                {
                    // Need to check all sub tlogs
                    foreach (ITaskItem source in Sources)
                    {
                        GetTrackerFiles(source, out readTlogs, out writeTlogs);
                        if (writeTlogs != null && writeTlogs.Length != 0)
                        {
                            outputs = RemoveDeletedInfoFromTracker(readTlogs, writeTlogs, sources);
                            AddDeletedFilesToList(outputs);
                        }
                    }
                }
                else
                {
                    // only one file set to check - so just check the first
                    GetTrackerFiles(Sources[0], out readTlogs, out writeTlogs);
                    if (writeTlogs != null && writeTlogs.Length != 0)
                    {
                        outputs = RemoveDeletedInfoFromTracker(readTlogs, writeTlogs, sources);
                        AddDeletedFilesToList(outputs);
                    }
                }
            }
            else // No Sources - check complete tlogs
            {
                CobolDependencies.GetTrackerFiles(TrackerLogDirectory, ManagedCode,
                                                  out readTlogs, out writeTlogs);
                outputs = RemoveDeletedInfoFromTracker(readTlogs, writeTlogs, sources);
                AddDeletedFilesToList(outputs);
            }
        }

        /// <summary>
        /// Only the file paths (inner keys) are kept; the list is created on the first non-empty
        /// entry.
        /// </summary>
        private void AddDeletedFilesToList(Dictionary<string, Dictionary<string, DateTime>> deletedInfo)
        {
            if (deletedInfo == null || deletedInfo.Count == 0)
            {
                return;
            }

            foreach (var source in deletedInfo)
            {
                if (this._cobolDeleted == null && source.Value.Count > 0)
                {
                    this._cobolDeleted = new List<string>();
                }
                var sourceFileExtension = Path.GetExtension(source.Key);
                foreach (var item in source.Value)
                {
                    this._cobolDeleted.Add(item.Key);
                }
            }
        }

        /// <summary>
        /// Returns null when tracking is off, so CheckForRemovedBuildOutputs gets no snapshot to
        /// compare against.
        /// </summary>
        private Dictionary<string, Dictionary<string, DateTime>> BuildPreviousOutputList(ITaskItem source)
        {
            TaskItem[] readTlogs;
            TaskItem[] writeTlogs;

            Dictionary<string, Dictionary<string, DateTime>> outputs = null;
            if (TrackFileAccess)
            {
                var src = source.GetMetadata(FULLPATH);
                GetTrackerFiles(source, out readTlogs, out writeTlogs);

                outputs = RemoveEntriesFromSource(readTlogs, writeTlogs, new string[] { src });
            }

            return outputs;
        }

        /// <summary>
        /// Decides whether a tracked file counts as an output. .mftrace and .ctb never count, and
        /// with no current-output list every other file does. A file outside the folder
        /// GetDirectoryName derives from the full OutputPath counts. Otherwise it is dropped when
        /// its namesake in the intermediate folder is a current output. With OutputPath bin\Debug\
        /// the folder is ...\bin\Debug, so bin\Debug\foo.int is dropped when obj\Debug\foo.int is
        /// listed; without the trailing slash the compared folder is ...\bin.
        /// </summary>
        protected override bool CheckOutputFile(ITaskItem item, Dictionary<string, DateTime> currentOutputs)
        {
            // .mftrace files get generated by the COBOL executable - we know that we dont need to include these outputs
            var ext = item.GetMetadata(Cobol.EXTENSION);
            if (string.Equals(ext, Cobol.MFTRACE, StringComparison.InvariantCultureIgnoreCase)
                || string.Equals(ext, Cobol.CTB, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (currentOutputs == null)
            {
                return true;
            }

            var itemName = item.GetMetadata(FULLPATH);
            var itemDir = Path.GetDirectoryName(itemName);
            // Now check the output directory (lower case directories are in the tracker log)

            var objdir = Path.GetDirectoryName(Path.GetFullPath(this.OutputPath));

            if (string.Compare(objdir, itemDir, StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                return true;
            }

            var intdir = RootAtProjectDirIfNotRooted(this.IntermediateOutputPath);
            // Check the Out-Of-Date File collection
            var targetPath = Path.Combine(intdir, Path.GetFileName(itemName));
            if (currentOutputs.ContainsKey(targetPath))
            {
                return false;
            }

            return true;
        }

        #endregion virtual method overrides

        #region ICancelableTask Members

        /// <summary>
        /// Sets the inherited Cancelled flag only.
        /// </summary>
        public void Cancel()
        {
            Cancelled = true;
        }
        #endregion

    }
}
