/*
 * Links compiled COBOL objects into an executable or library by building a dash-switch command
 * line for a native linker and running it, optionally under MSBuild file tracking. Execute checks
 * the platform, prepares tracking state, and removes duplicate inputs by item spec. DoCblLink then
 * turns the task's parameter dictionary into switches and asks IsOutOfDate whether a link is
 * needed. It writes any extra object files to a response file in the intermediate directory and
 * launches the 32-bit or 64-bit linker. CommandLineBuilder accumulates the text and also offers
 * helpers that remove directives and rewrite dialects.
 */
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using QuabeVex.IDE.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using QuabeVex.COBOL.BuildTasks.FileTracker;
using ExecutableType = QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Each task property reads or writes the inherited Parameters dictionary, keyed by
    /// ParameterOptions. Enum-valued inputs arrive as strings and are parsed case-insensitively
    /// when set; the matching AsEnum getters supply a default when nothing was set.
    /// </summary>
    public class CobolLink : TrackedTask
    {
        /// <summary>
        /// Two items are equal when their ItemSpec strings match exactly, using ordinal
        /// case-sensitive comparison. Metadata is ignored, so items that differ only in metadata
        /// still count as duplicates.
        /// </summary>
        private class ItemSpecComparer : IEqualityComparer<ITaskItem>
        {
            public bool Equals(ITaskItem x, ITaskItem y)
            {
                return x.ItemSpec == y.ItemSpec;
            }

            /// <summary>
            /// Hashes the same ItemSpec string that Equals compares, so equal items always land in
            /// the same Distinct bucket.
            /// </summary>
            public int GetHashCode(ITaskItem obj)
            {
                return obj.ItemSpec.GetHashCode();
            }
        }
        
        /// <summary>
        /// Holds the host object when one is supplied and is passed to LaunchProcess; it stays null
        /// when the task runs without a host.
        /// </summary>
        object _launchProxy;

        private const string cblLinkName = "cbllink.exe";
        /// <summary>
        /// Template for the response file name; {0} receives the current process id as eight hex
        /// digits, so builds in different processes never share one file within an intermediate
        /// directory.
        /// </summary>
        private const string cblLinkHiddenFile = "_cobol{0}.lnk";
        private const string CBLLINK_COMMAND_TLOG = "cbllink.options.1.tlog";
        private const string CBLLINK_TLOG_READ_LOG = "cbllink-link.read.1.tlog";
        private const string CBLLINK_TLOG_WRITE_LOG = "cbllink-link.write.1.tlog";
        private const string COBREG_PARSED = "CobReg_Parsed";

        /// <summary>
        /// Starts empty rather than null, so the field is usable before IsOutOfDate replaces it
        /// with the tracker's result.
        /// </summary>
        private ITaskItem[] _outOfDateFiles = new ITaskItem[] { };
        
        /// <summary>
        /// Set only when TrackFileAccess is still on after InitialiseTrackerLogInformation; each
        /// array holds a single item naming the read or write tlog under TrackerLogDirectory.
        /// </summary>
        private ITaskItem[] _tlogReadFiles;
        private ITaskItem[] _tlogWriteFiles;
        /// <summary>
        /// Static, so the value is shared by every instance in the process; it is written after
        /// each tracked link attempt.
        /// </summary>
        private static bool g_trackerBroken;

        /// <summary>
        /// Lazily resolved full paths of the 32-bit and 64-bit linker, cached per process by the
        /// properties below.
        /// </summary>
        private static string g_cblLink32FullName;

        private static string g_cblLink64FullName;

        public CobolLink()
            : base(CBLLINK_COMMAND_TLOG)
        {
            // Presets the runtime option to None before any property setter runs, so the link
            // always starts from that value unless Parameters is changed later.
            Parameters[ParameterOptions.Rts] = BuildTasks.Rts.None;
        }

        #region Files
        public ITaskItem[] Files
        {
            get
            {
                return (ITaskItem[])Parameters[ParameterOptions.Files];
            }
            set
            {
                Parameters[ParameterOptions.Files] = value;
            }
        }
        #endregion Files

        #region AdditionalFiles
        public ITaskItem[] AdditionalFiles
        {
            get
            {
                return (ITaskItem[])Parameters[ParameterOptions.AdditionalFiles];
            }
            set
            {
                Parameters[ParameterOptions.AdditionalFiles] = value;
            }
        }
        #endregion AdditionalFiles

        #region NativeGraphicalApplications

        /// <summary>
        /// Identifies this application as a graphical application that does not include a console.
        /// </summary>
        public bool NativeGraphicalApplication
        {
            get
            {
                // An explicit setting always wins, even when it is false. Only an unset value
                // falls back to the output type, for example OutputType WinExe with no explicit
                // setting yields true, and DoCblLink then adds the G switch.
                if (Parameters.ContainsKey(ParameterOptions.NativeGraphicalApplication))
                {
                    return Parameters.GetWithDefault(ParameterOptions.NativeGraphicalApplication, false);
                }
                else if (OutputTypeAsEnum == BuildTasks.OutputType.WinExe)
                {
                    return true;
                }
                return false;
            }
            set
            {
                Parameters[ParameterOptions.NativeGraphicalApplication] = value;
            }
        }
        #endregion NativeGraphicalApplications

        #region NativeIncludeSystemPrograms
        /// <summary>
        /// Include non-dynamic system calls.
        /// </summary>
        public bool NativeIncludeSystemPrograms
        {
            get
            {
                // Defaults to true, so DoCblLink writes the S switch only when a caller explicitly
                // sets this to false.
                return Parameters.GetWithDefault(ParameterOptions.NativeIncludeSystemPrograms, true);
            }
            set
            {
                Parameters[ParameterOptions.NativeIncludeSystemPrograms] = value;
            }
        }
        #endregion NativeIncludeSystemPrograms
       
        #region DebugSymbols
        /// <summary>
        /// Tells the link stage to take special action when linking debuggable program objects.
        /// </summary>
        public bool DebugSymbols
        {
            get
            {
                // Only the static runtime branch of DoCblLink reads this; there, true appends D to
                // the composite switch.
                return Parameters.GetWithDefault(ParameterOptions.DebugSymbols, false);
            }
            set
            {
                Parameters[ParameterOptions.DebugSymbols] = value;
            }
        }
        #endregion DebugSymbols

        #region EntryPoint
        public string EntryPoint
        {
            get
            {
                // DoCblLink uses this as the M value only when NativeLinkEntryPoint is null or
                // empty.
                return (string)Parameters[ParameterOptions.StartupObject];
            }
            set
            {
                Parameters[ParameterOptions.StartupObject] = value;
            }
        }
        #endregion EntryPoint

        #region OutputName
        /// <summary>
        /// DoCblLink joins IntermediateOutputPath and this name by plain concatenation, with no
        /// separator inserted between them.
        /// </summary>
        [Required]
        public string OutputName
        {
            get
            {
                return (string)Parameters[ParameterOptions.OutputName];
            }
            set
            {
                Parameters[ParameterOptions.OutputName] = value;
            }
        }
        #endregion OutputName

        #region OutputPath
        public string OutputPath
        {
            get
            {
                return (string)Parameters[ParameterOptions.OutputPath];
            }
            set
            {
                Parameters[ParameterOptions.OutputPath] = value;
            }
        }
        #endregion OutputPath

        #region IntermediateOutputPath
        public string IntermediateOutputPath
        {
            get
            {
                return (string)Parameters[ParameterOptions.IntermediateOutputPath];
            }
            set
            {
                Parameters[ParameterOptions.IntermediateOutputPath] = value;
            }
        }
        #endregion IntermediateOutputPath

        #region BuildingInsideVisualStudio
        public bool BuildingInsideVisualStudio
        {
            get
            {
                return Parameters.GetWithDefault(ParameterOptions.BuildingInsideVisualStudio, false);
            }
            set
            {
                Parameters[ParameterOptions.BuildingInsideVisualStudio] = value;
            }
        }
        #endregion BuildingInsideVisualStudio

        #region NativeLinkRTLStaticOrShared
        public string NativeLinkRTLStaticOrShared
        {
            get
            {
                return (string)Parameters[ParameterOptions.NativeLinkRtlStaticOrShared];
            }
            set
            {
                // Stores the parsed enum value, not the string. A name that is not a
                // RunLinkRTSType member makes Enum.Parse throw ArgumentException out of the
                // setter.
                Parameters[ParameterOptions.NativeLinkRtlStaticOrShared] = Enum.Parse(typeof(RunLinkRTSType), value, true);
            }
        }

        public RunLinkRTSType StaticOrSharedAsEnum
        {
            get
            {
                // Falls back to Shared when nothing was set, which makes DoCblLink emit FS or FM.
                object val = Parameters[ParameterOptions.NativeLinkRtlStaticOrShared];
                if (val == null)
                {
                    return RunLinkRTSType.Shared;
                }
                else
                {
                    return (RunLinkRTSType)val;
                }
            }
        }
        #endregion NativeLinkRTLStaticOrShared

        #region NativeLinkBindToCurrentRTS
        public bool NativeLinkBindToCurrentRTS
        {
            get
            {
                return Parameters.GetWithDefault(ParameterOptions.NativeLinkBindToCurrentRTS, false);
            }
            set
            {
                Parameters[ParameterOptions.NativeLinkBindToCurrentRTS] = value;
            }
        }
        #endregion NativeLinkBindToCurrentRTS

        #region NativeLinkMapFile
        public bool NativeLinkMapFile
        {
            get
            {
                return Parameters.GetWithDefault(ParameterOptions.NativeLinkMapFile, false);
            }
            set
            {
                Parameters[ParameterOptions.NativeLinkMapFile] = value;
            }
        }
        #endregion NativeLinkMapFile

        #region NativeLinkKeepFiles
        public bool NativeLinkKeepFiles
        {
            get
            {
                return Parameters.GetWithDefault(ParameterOptions.NativeLinkKeepFiles, false);
            }
            set
            {
                Parameters[ParameterOptions.NativeLinkKeepFiles] = value;
            }
        }
        #endregion NativeLinkKeepFiles

        #region NativeLinkThreadingType
        public string NativeLinkThreadingType
        {
            set
            {
                // No string getter exists; DoCblLink reads ThreadingTypeAsEnum, which falls back
                // to MultiThreaded.
                Parameters[ParameterOptions.NativeLinkThreadingType] = Enum.Parse(typeof(ThreadLibType), value, true);
            }
        }

        public ThreadLibType ThreadingTypeAsEnum
        {
            get
            {
                object val = Parameters[ParameterOptions.NativeLinkThreadingType];
                if (val == null)
                {
                    return ThreadLibType.MultiThreaded;
                }
                else
                {
                    return (ThreadLibType)val;
                }
            }
        }
        #endregion NativeLinkThreadingType

        #region NativeLinkLevel
        /// <summary>
        /// Sets whether to link the program by itself (base) or as a fully sufficient standalone executable (full).
        /// </summary>
        public string NativeLinkLevel
        {
            set
            {
                // Parsed case-insensitively into LinkLevelType; an unknown name throws from the
                // setter.
                Parameters[ParameterOptions.NativeLinkLevel] = Enum.Parse(typeof(LinkLevelType), value, true);
            }
        }

        public LinkLevelType LinkLevelAsEnum
        {
            get
            {
                object val = Parameters[ParameterOptions.NativeLinkLevel];
                if (val == null)
                {
                    // Full is the default, giving the L letter in a static link.
                    return LinkLevelType.Full;
                }
                else
                {
                    return (LinkLevelType)val;
                }
            }
        }
        #endregion NativeLinkLevel

        #region NativeLinkDirectives
        /// <summary>
        /// Written verbatim as the last item on the linker command line, and also included in the
        /// build-options record, so editing it alone triggers a relink under tracking.
        /// </summary>
        public string NativeLinkDirectives
        {
            get
            {
                return (string)Parameters[ParameterOptions.NativeLinkDirectives];
            }
            set
            {
                Parameters[ParameterOptions.NativeLinkDirectives] = value;
            }
        }
        #endregion NativeLinkDirectives

        #region NativeLinkEntryPoint
        public string NativeLinkEntryPoint
        {
            get
            {
                return (string)Parameters[ParameterOptions.NativeLinkEntryPoint];
            }
            set
            {
                Parameters[ParameterOptions.NativeLinkEntryPoint] = value;
            }
        }
        #endregion NativeLinkEntryPoint

        #region NativeLinkOutputName
        public string NativeLinkOutputName
        {
            get
            {
                return (string)Parameters[ParameterOptions.NativeLinkOutputName];
            }
            set
            {
                Parameters[ParameterOptions.NativeLinkOutputName] = value;
            }
        }
        #endregion NativeLinkOutputName

        #region OutputType
        public string OutputType
        {
            set
            {
                // A name that does not match an OutputType member is logged as an error rather
                // than thrown, which leaves the OutputType parameter unset.
                try
                {
                    Parameters[ParameterOptions.OutputType] = Enum.Parse(typeof(OutputType), value, true);
                }
                catch(ArgumentException ex)
                {
                    Log.LogErrorFromResources("InternalErrorOccurred");
                    Log.LogErrorFromException(ex);
                }
            }
        }

        private OutputType OutputTypeAsEnum
        {
            get
            {
                return (OutputType)Parameters[ParameterOptions.OutputType];
            }
        }
        #endregion OutputType

        #region NativeLinkVerbose
        public bool NativeLinkVerbose
        {
            get
            {
                return Parameters.GetWithDefault(ParameterOptions.NativeLinkVerbose, false);
            }
            set
            {
                Parameters[ParameterOptions.NativeLinkVerbose] = value;
            }
        }
        #endregion NativeLinkVerbose

        #region PlatformTarget
        public string PlatformTarget
        {
            get
            {
                return (string)Parameters[ParameterOptions.PlatformTarget];
            }
            set
            {
                Parameters[ParameterOptions.PlatformTarget] = value;
            }
        }

        private PlatformTarget PlatformTargetAsEnum
        {
            get
            {
                // When the target is null, AnyCPU is used. Otherwise Enum.Parse runs without
                // ignoreCase, so only exact member names parse and any other text throws
                // ArgumentException.
                string platformTarget = (string)Parameters[ParameterOptions.PlatformTarget];
                if (platformTarget == null)
                {
                    return BuildTasks.PlatformTarget.AnyCPU;
                }
                else
                {
                    object parsedTarget = Enum.Parse(typeof(PlatformTarget), platformTarget);
                    if (parsedTarget == null)
                    {
                        return BuildTasks.PlatformTarget.AnyCPU;
                    }
                    return (PlatformTarget)parsedTarget;
                }
            }
        }
        #endregion PlatformTarget

        private static string CblLink32FullName
        {
            get
            {
                // Calls FindModulePath only while the cache is null, so a successful lookup
                // happens once per process and a null result is retried on the next access.
                if (g_cblLink32FullName == null)
                {
                    g_cblLink32FullName = IDE.Util.NativeMethods.FindModulePath(cblLinkName);
                }

                return g_cblLink32FullName;
            }
        }

        private static string CblLink64FullName
        {
            get
            {
                // Same lazy cache as the 32-bit path, but the lookup goes through
                // FindModulePath64.
                if (g_cblLink64FullName == null)
                {
                    g_cblLink64FullName = IDE.Util.NativeMethods.FindModulePath64(cblLinkName);
                }

                return g_cblLink64FullName;
            }
        }

        private string LinkFile
        {
            get
            {
                // The name is recomputed on each access but stays constant within one process. For
                // example, process id 1234 formats as 000004D2, giving _cobol000004D2.lnk under
                // IntermediateOutputPath.
                return Path.Combine(IntermediateOutputPath, string.Format(cblLinkHiddenFile, Process.GetCurrentProcess().Id.ToString("X8")));
            }
        }
        
        /// <summary>
        /// Distinct keeps first occurrences in their original order, so the first element of Files
        /// is still first; DoCblLink relies on that element for tracking.
        /// </summary>
        public ITaskItem[] GetUniqueFiles()
        {
            return Files.Distinct(new ItemSpecComparer()).ToArray();
        }

        public override bool Execute()
        {
            // On non-Windows hosts the task fails immediately without logging anything.
            if (!IDE.Util.NativeMethods.IsWindows)
            {
                return false;
            }

            if (HostObject != null)
            {
                _launchProxy = HostObject;
            }

            // Must run before DoCblLink because it can switch TrackFileAccess off. It also fills
            // the tlog arrays that IsOutOfDate passes to GetOutOfDateFiles.
            InitialiseTrackerLogInformation();

            var uniqueFiles = GetUniqueFiles();
            // Example: Files holding a.obj, b.obj and a.obj yields two unique items, and the
            // warning reports 1 removed duplicate.
            if (uniqueFiles.Length != Files.Length)
            {
                Log.LogWarning("CobolLink task has removed {0} duplicate items from Files", Files.Length - uniqueFiles.Length);
            }

            bool returnCode = false;

            // Library and both executable kinds take the same call; DoCblLink itself adds the D
            // switch for libraries. Any other output type logs an error and leaves the result
            // false.
            switch (OutputTypeAsEnum)
            {
                case BuildTasks.OutputType.Library:
                    returnCode = DoCblLink(uniqueFiles, AdditionalFiles, NativeLinkOutputName);
                    break;
                case BuildTasks.OutputType.WinExe:
                case BuildTasks.OutputType.Exe:
                    returnCode = DoCblLink(uniqueFiles, AdditionalFiles, NativeLinkOutputName);
                    break;
                default:
                    Log.LogErrorFromResources("UnsupportedOutputType", OutputTypeAsEnum.ToString());
                    break;
            }

            // Runs whatever the link outcome was, including the unsupported-type path, so the
            // options state is saved on every run that reaches this point.
            SaveBuildOptions();
            return returnCode;
        }

        /// <summary>
        /// Checks run in order and the first true answer returns. Input timestamps against the
        /// output and ShouldRelink come first. Under tracking, a changed options record or
        /// tracker-reported inputs come next. A host implementing ICobolBuildHost2 that asks to
        /// rebuild Link comes last.
        /// </summary>
        private bool IsOutOfDate(ITaskItem[] files, string filename, string buildOptions)
        {
            // ensure the linked program is rebuilt when source object has been changed
            if (Cobol.IsOutOfDate(files, filename) || ShouldRelink(filename))
            {
                return true;
            }

            if(TrackFileAccess)
            {
                // Only the first input serves as the tracking key. It matches the FULLPATH of
                // files[0] that DoCblLink gives the tracker, so options and tlog entries are
                // recorded against the same file.
                var primaryProgramSource = new ITaskItem[] { files[0] };
                // ensure the linked program is rebuilt if build options have changed
                if(BuildOptionsChanged(files[0], buildOptions))
                {
                    return true;
                }

                // use outputs from CBLLINK tracker as inputs
                _outOfDateFiles = GetOutOfDateFiles(_tlogReadFiles, _tlogWriteFiles, primaryProgramSource, PlatformTargetAsEnum, true, true, null);
                if (_outOfDateFiles.Length > 0)
                {
                    return true;
                }
            }

            if (HostObject != null)
            {
                // A host object that does not implement ICobolBuildHost2 is never consulted here.
                var host = HostObject as ICobolBuildHost2;
                if (host != null && host.MustRebuildTask("Link"))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Packs the switches, the directives and the object list destined for the response file
        /// into one text record; comparing it with the stored record detects options-only changes.
        /// Example: command line -OApp.exe -N, no directives, and objects b.obj c.obj give
        /// "MFCBT_Options=-OApp.exe -N . MFCBT_Objs=b.obj c.obj ".
        /// </summary>
        private string GetBuildOptions(CommandLineBuilder cmdline, List<string> objFiles)
        {
            StringBuilder options = new StringBuilder();
            options.AppendFormat("MFCBT_Options={0} {1}. ", cmdline.ToString(), NativeLinkDirectives);
            options.AppendFormat("MFCBT_Objs=");
            foreach (string s in objFiles)
            {
                options.AppendFormat("{0} ", s);
            }
            return options.ToString();
        }
        
        /// <summary>
        /// Builds the command in a fixed order: library flag, output name, entry point, verbosity,
        /// runtime switch, optional flags, then the files. It returns true without launching when
        /// the output is up to date or only a relink check was requested; otherwise the result is
        /// whether the linker exited with zero.
        /// </summary>
        private bool DoCblLink(ITaskItem[] files, ITaskItem[] additionalFiles, string linkOutputName)
        {
            // IntermediateOutputPath must already end with a directory separator for this to be a
            // path, for example obj\Debug\ plus App.exe gives obj\Debug\App.exe.
            string outputfilename = IntermediateOutputPath + OutputName;
            // Items are separated by one space and prefixed with a dash until the switch token is
            // cleared before the file arguments are added.
            CommandLineBuilder builder = new CommandLineBuilder(" ", SwitchToken.Dash);

            if (OutputTypeAsEnum == BuildTasks.OutputType.Library)
            {
                builder.AppendSwitch("D");
            }

            string fileName = FileUtil.EnquoteFileName(outputfilename);
            // /O"AfxTrackerApp.exe" -> No case sensitive in command line contained escape like "\"
            // /O"AfxTrackerApp.exe" vs  /O\"AfxTrackerApp.exe\"
            // File tracker requires the separator \" for parsing.
            if (TrackFileAccess && fileName.StartsWith("\""))
            {
                // Every double quote becomes backslash-quote, so -O"App.exe" is written as
                // -O\"App.exe\". A name that does not start with a quote passes through unchanged.
                fileName = fileName.Replace("\"", "\\\"");
            }
            builder.AppendSwitch("O" + fileName);
            if (string.IsNullOrEmpty(NativeLinkEntryPoint))
            {
                // The two-argument AppendSwitch quotes the value, for example EntryPoint MAIN
                // gives -M"MAIN". When both entry points are empty, no M switch is written at all.
                builder.AppendSwitch("M", EntryPoint);
            }
            else
            {
                builder.AppendSwitch("M", NativeLinkEntryPoint);
            }

            // Exactly one of V or N is always written.
            if (NativeLinkVerbose)
            {
                builder.AppendSwitch("V");
            }
            else
            {
                builder.AppendSwitch("N");
            }

            String typeOfLink = string.Empty;

            // Shared writes only FS or FM and ignores the link level and debug symbols; an Either
            // threading type under Shared writes no runtime switch.
            switch (StaticOrSharedAsEnum)
            {
                case RunLinkRTSType.Shared:
                    {
                        switch (ThreadingTypeAsEnum)
                        {
                            case ThreadLibType.SingleThreaded:
                                builder.AppendSwitch("FS");
                                break;
                            case ThreadLibType.MultiThreaded:
                                builder.AppendSwitch("FM");
                                break;
                        }
                        break;
                    }

                case RunLinkRTSType.Static:
                    {
                        // The static switch is composed from a threading letter, then the
                        // link-level letter, then D for debug. For example, MultiThreaded, Full
                        // and DebugSymbols give -BMLD; Either falls to the default and becomes BS.
                        switch (ThreadingTypeAsEnum)
                        {
                            case ThreadLibType.MultiThreaded:
                                typeOfLink = "BM";
                                break;
                            default:
                            case ThreadLibType.SingleThreaded:
                                typeOfLink = "BS";
                                break;
                        }

                        switch (LinkLevelAsEnum)
                        {
                            case LinkLevelType.Full:
                                typeOfLink += "L";
                                break;
                            case LinkLevelType.Base:
                                typeOfLink += "B";
                                break;
                        }
                        
                        if (DebugSymbols)
                        {
                            typeOfLink += "D";
                        }

                        builder.AppendSwitch(typeOfLink);
                        break;
                    }

                case RunLinkRTSType.Dynamic:
                    {
                        // The dynamic switch is R plus the threading letter, with V appended when
                        // binding to the current runtime; for example, Either with binding gives
                        // -REV.
                        switch (ThreadingTypeAsEnum)
                        {
                            case ThreadLibType.MultiThreaded:
                                typeOfLink = "RM";
                                break;
                            case ThreadLibType.SingleThreaded:
                                typeOfLink = "RS";
                                break;
                            case ThreadLibType.Either:
                                typeOfLink = "RE";
                                break;
                        }

                        if (NativeLinkBindToCurrentRTS)
                        {
                            typeOfLink += "V";
                        }

                        builder.AppendSwitch(typeOfLink);
                        break;
                    }
            }

            // Each of these four flags is independent and is written as its own dash switch after
            // the runtime switch.
            if (NativeGraphicalApplication)
            {
                builder.AppendSwitch("G");
            }

            if (!NativeIncludeSystemPrograms)
            {
                builder.AppendSwitch("S");
            }

            if (NativeLinkKeepFiles)
            {
                builder.AppendSwitch("K");
            }

            if (NativeLinkMapFile)
            {
                builder.AppendSwitch("L");
            }

            // From here on nothing is prefixed, so file names, the response-file reference and the
            // directives are written as plain arguments.
            builder.SwitchToken = SwitchToken.None;
            List<string> objFiles = new List<string>();
            if (files != null)
            {
                List<string> nonObjFiles = new List<string>();
                foreach (ITaskItem file in files)
                {
                    // Uses the Identity metadata, which is the item spec as written in the project
                    // rather than a resolved full path.
                    string filestr = GetFileFromTaskItem(file);
                    // Add obj into the list at first.
                    if (Path.GetExtension(filestr).ToLower() == ".obj")
                    {
                        objFiles.Add(FileUtil.EnquoteFileName(filestr));
                    }
                    else
                    {
                        nonObjFiles.Add(FileUtil.EnquoteFileName(filestr));
                    }
                }


                // Only the first object file goes directly on the command line, ahead of all
                // non-object inputs; the rest remain in objFiles for the response file. Example:
                // a.obj, x.lib, b.obj puts a.obj and then x.lib on the line and leaves b.obj for
                // the response file.
                if (objFiles.Count > 0)
                {
                    string filestr = objFiles[0];
                    builder.AppendSwitch(filestr);
                    objFiles.RemoveAt(0);
                }

                foreach (string file in nonObjFiles)
                {
                    builder.AppendSwitch(file);
                }
            }

            // Additional files follow all the main inputs and are appended as their Identity text,
            // without the enquoting applied to the main inputs.
            if (additionalFiles != null)
            {
                foreach (ITaskItem file in additionalFiles)
                {
                    string filestr = GetFileFromTaskItem(file);
                    builder.AppendSwitch(filestr);
                }
            }

            // Built before the response file and directives are appended, so the record holds the
            // inline command line, the directives and the deferred object list, each counted once.
            string buildOptions = GetBuildOptions(builder, objFiles);
            if (!IsOutOfDate(files, outputfilename, buildOptions))
            {
                return true;
            }

            // When only a relink check is wanted, the method reports success right after the
            // out-of-date decision, without writing the response file or launching anything.
            if (CheckForRelinkOnly)
            {
                return true;
            }

            if (objFiles.Count > 0)
            {
                // Any leftover response file from this process is removed first. The file then
                // gets one quoted object path per line and is closed before the linker reads it.
                if (File.Exists(LinkFile))
                {
                    File.Delete(LinkFile);
                }
                StreamWriter linkFile = new StreamWriter(LinkFile, false, Encoding.Default);
                foreach (string item in objFiles)
                {
                    linkFile.WriteLine(item);
                }
                linkFile.Close();

                // The @ reference points the linker at the response file; no dash appears because
                // the switch token is None at this point.
                builder.AppendSwitch("@" + LinkFile);
            }

            // The directives always come last; null or empty directives add nothing.
            builder.AppendSwitch(NativeLinkDirectives);
            
            string commandline = builder.ToString();

            string executable;
            ExecutableType exeType;
            // Only x64 selects the 64-bit linker; AnyCPU, x86 or any other parsed target uses the
            // 32-bit one.
            if (PlatformTargetAsEnum != BuildTasks.PlatformTarget.x64)
            {
                executable = CblLink32FullName;
                exeType = ExecutableType.Native32Bit;
            }
            else
            {
                executable = CblLink64FullName;
                exeType = ExecutableType.Native64Bit;
            }
                        
            IFileTracker fileTracker;
            if (TrackFileAccess)
            {
                fileTracker = FileTrackerProvider.GetTracker();
            }
            else
            {
                fileTracker = null;
            }

            // Under the MSBuild tracker, the returned pair replaces both the executable and the
            // arguments, so the tracker launches the linker. files[0]'s full path is the tracked
            // root, and logs go to TrackerLogDirectory.
            if (fileTracker != null && fileTracker.UsingMSBuildFileTracker)
            {
                var result = fileTracker.GetTrackerCommandLine(
                    executable, commandline, files[0].GetMetadata("FULLPATH"),
                    TrackerLogDirectory, exeType, false);

                executable = result.Item1;
                commandline = result.Item2;
            }

            try
            {
                // Success is decided only by a zero exit code.
                int exitCode = LaunchProcess(_launchProxy, executable, commandline, false);
                return exitCode == 0;
            }
            finally
            {
                // The finally block runs whether the launch succeeds, fails or throws, so under
                // tracking the options record is updated, and the response file is removed, after
                // every launch attempt.
                if(TrackFileAccess)
                {
                    UpdateBuildOptions(files[0], buildOptions);

                    // workaround as CBLLINK.TLOG file needed by File tracker is not created after build
                    var tlogs = Directory.GetFiles(TrackerLogDirectory);
                    // An empty or missing listing counts as a broken tracker; any file present
                    // clears the flag.
                    g_trackerBroken = tlogs == null || tlogs.Length == 0;
                }

                if (File.Exists(LinkFile))
                {
                    File.Delete(LinkFile);
                }
            }
        }

        /// <summary>
        /// Returns the Identity metadata, the unresolved item spec, which DoCblLink passes on as
        /// written.
        /// </summary>
        public static string GetFileFromTaskItem(ITaskItem item)
        {
            return item.GetMetadata("Identity");
        }

        #region Update MSBuild process start info
        /// <summary>
        /// This method has been implemented for .NET Core MSBuild to replace NativeMethods.ShellModify32BitFlagIfSetAndReset() in UsingTask
        /// </summary>
        protected override void UpdateStartInfoIfNecessary(ProcessStartInfo startInfo)
        {
            // copy IDE environments to the new process
            AddIDEEnvironmentToProcess(startInfo);

            // When CobReg_Parsed is exactly True and a bin path is known, the flag is reset to
            // False unless LIB already contains the matching lib directory. The comparison is
            // case-insensitive because both sides are uppercased. Example: bin path C:\X\BIN maps
            // to C:\X\LIB, and a LIB value without that text resets the flag.
            if (startInfo.EnvironmentVariables.ContainsKey(COBREG_PARSED))
            {
                string cobregParsed = startInfo.EnvironmentVariables[COBREG_PARSED];
                string cobolBin = BaseTask.VisualCOBOLBinPath;
                if (!string.IsNullOrEmpty(cobregParsed) && cobregParsed.Equals("True") && !string.IsNullOrEmpty(cobolBin))
                {
                    string libPath = startInfo.EnvironmentVariables["LIB"];
                    string vcLib = cobolBin.ToUpper();
                    // \BIN.DEVEL is replaced before \BIN so that it maps to \LIB; the other order
                    // would leave \LIB.DEVEL. Replace rewrites every occurrence in the path.
                    vcLib = vcLib.Replace("\\BIN.DEVEL", "\\LIB");
                    vcLib = vcLib.Replace("\\BIN", "\\LIB");
                    if(string.IsNullOrEmpty(libPath) || !libPath.ToUpper().Contains(vcLib))
                    {
                        startInfo.EnvironmentVariables[COBREG_PARSED] = "False";
                    }
                }
            }
        }
        #endregion Update MSBuild process start info

        /// <summary>
        /// Turns tracking off for the rest of the task when no tracker exists or it is not the
        /// MSBuild one, so later checks and the launch run untracked. Otherwise it points the read
        /// and write tlog arrays at fixed file names in TrackerLogDirectory.
        /// </summary>
        private void InitialiseTrackerLogInformation()
        {
            // Disable track file access if MSBuild Tracker is not found
            if (TrackFileAccess)
            {
                var fileTracker = FileTrackerProvider.GetTracker();
                if (fileTracker == null || !fileTracker.UsingMSBuildFileTracker)
                {
                    TrackFileAccess = false;
                }
            }

            if (TrackFileAccess)
            {
                _tlogReadFiles = new ITaskItem[] { new TaskItem(Path.Combine(TrackerLogDirectory, CBLLINK_TLOG_READ_LOG)) };
                _tlogWriteFiles = new ITaskItem[] { new TaskItem(Path.Combine(TrackerLogDirectory, CBLLINK_TLOG_WRITE_LOG)) };
            }
        }

        /// <summary>
        /// Collects the dependency keys whose file name starts with CBLLDS, compared
        /// case-insensitively, and which no longer exist on disk. A null dictionary yields an empty
        /// list.
        /// </summary>
        protected override ICollection<string> GetFilesToRemoveFromInputDependencies(Dictionary<string, string> dependencies)
        {
            List<string> remove = new List<string>();

            if (dependencies != null)
            {
                foreach (var key in dependencies.Keys)
                {
                    var filename = Path.GetFileName(key);
                    if (filename.StartsWith("CBLLDS", StringComparison.OrdinalIgnoreCase) && !File.Exists(key))
                    {
                        remove.Add(key);
                    }
                }
            }

            return remove;
        }
    }

    /// <summary>
    /// Used to build a commandlinebuilder string.
    /// </summary>
    [DebuggerDisplay("CommandLine is {ToString()}")]
    public class CommandLineBuilder
    {
        /// <summary>
        /// Matches a dialect directive whose value is wrapped in quotes or parentheses, together
        /// with its trailing whitespace or the end of the text, case-insensitively; for example,
        /// "dialect(ABC) " is matched as a whole.
        /// </summary>
        private static readonly Regex _directivesPattern = new Regex(@"\bdialect[""\(]\w+[""\)](\s+|$)", RegexOptions.IgnoreCase);
        /// <summary>
        /// The greedy .* does not cross line breaks, so a match runs from the first P, PREPROCESS
        /// or PCOMP opening to the last " ENDP" on the same line.
        /// </summary>
        private const string regexStr = @"(P|PREPROCESS|PCOMP)(\(|\"")(.*) ENDP";

        private StringBuilder _commandLine;
        private string _separator;
        private SwitchToken _switchToken;

        /// <summary>
        /// Fixed at a single space and exposed read-only through AdditionalDirectivesSeparator.
        /// </summary>
        private string _adddirSeparator = " " ;

        public CommandLineBuilder()
        {
            _commandLine = new StringBuilder();
            _separator = " ";
            _switchToken = SwitchToken.None;
        }

        public CommandLineBuilder(string separator, SwitchToken switchToken)
            : this()
        {
            _separator = separator;
            _switchToken = switchToken;
        }

        /// <summary>
        /// Changing the token affects only later appends; text already written keeps the prefix it
        /// had.
        /// </summary>
        public SwitchToken SwitchToken
        {
            get
            {
                return _switchToken;
            }

            set
            {
                _switchToken = value;
            }
        }

        /// <summary>
        /// Exposes the live builder. Several remove methods replace _commandLine with a new
        /// instance, so a reference taken earlier stops reflecting later edits.
        /// </summary>
        public StringBuilder CommandLine
        {
            get
            {
                return _commandLine;
            }
        }

        public override string ToString()
        {
            return _commandLine.ToString();
        }

        public string Separator
        {
            get
            {
                return _separator;
            }
            set
            {
                _separator = value;
            }
        }

        public string AdditionalDirectivesSeparator
        {
            get
            {
                return _adddirSeparator;
            }
        }

        private void AppendSeparatorIfNotEmpty()
        {
            // Prevents a leading separator; every item after the first is preceded by Separator.
            if (_commandLine.Length == 0)
                return;

            _commandLine.Append(Separator);
        }

        /// <summary>
        /// Writes the separator and switch prefix but no text, so every caller must append its own
        /// text right after.
        /// </summary>
        private void AppendSwitch()
        {
            AppendSeparatorIfNotEmpty();

            string switchCharacter = SwitchCharacter(_switchToken);
            if (switchCharacter != string.Empty)
            {
                _commandLine.Append(switchCharacter);
            }
        }

        public void AppendSwitch(string param)
        {
            // Null or empty text adds nothing, not even a separator. Example: with the dash token,
            // AppendSwitch("N") after -OApp.exe gives -OApp.exe -N.
            if (param == null || param.Length == 0)
            {
                return;
            }

            AppendSwitch();

            _commandLine.Append(param);
        }

        public void AppendSwitchFormat(string param, string format)
        {

            // The format must contain {0}, where param is placed after the separator and prefix.
            if (!String.IsNullOrEmpty(param))
            {
                AppendSwitch();
                _commandLine.AppendFormat(format, param);
            }
        }

        public void AppendSwitch(string param, string value)
        {
            // An empty value skips the whole switch even when param is not empty. Otherwise param
            // is followed by the value in double quotes, and the value itself is not escaped.
            if (value == null || value.Length == 0)
            {
                return;
            }

            AppendSwitch();
            _commandLine.AppendFormat("{0}\"{1}\"", param, value);
        }

        public void AppendSwitchIfTrue(string param, bool condition)
        {
            AppendSwitchIfTrue(param, null, condition);
        }

        public void AppendSwitchIfTrue(string param, string value, bool condition)
        {
            if (condition)
            {
                // A non-empty value produces the quoted param"value" form; otherwise the bare
                // switch is written.
                if (!String.IsNullOrEmpty(value))
                {
                    AppendSwitch(param, value);
                }
                else
                {
                    AppendSwitch(param);
                }
            }
        }

        public void AppendSwitchIfFalse(string param, bool condition)
        {
            AppendSwitchIfFalse(param, null, condition);
        }

        public void AppendSwitchIfFalse(string param, string value, bool condition)
        {
            if (!condition)
            {
                // The mirror of AppendSwitchIfTrue: it acts only when the condition is false and
                // picks the quoted or bare form the same way.
                if (!String.IsNullOrEmpty(value))
                {
                    AppendSwitch(param, value);
                }
                else
                {
                    AppendSwitch(param);
                }
            }
        }

        /// <summary>
        /// Inserts the switch at the begining of the command line.
        /// </summary>
        /// <param name="param">The param.</param>
        public void InsertSwitch(string param)
        {
            if (String.IsNullOrEmpty(param))
            {
                return;
            }

            // The separator goes after the inserted text, so inserting into an empty line leaves a
            // trailing separator. Repeated inserts end up in reverse call order.
            StringBuilder builder = new StringBuilder();
            string switchCharacter = SwitchCharacter(_switchToken);
            if (switchCharacter != string.Empty)
            {
                builder.Append(switchCharacter);
            }
            builder.Append(param);
            builder.Append(Separator);
            _commandLine.Insert(0, builder.ToString());
        }

        /// <summary>
        /// Inserts the switch at the begining of the command line.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <param name="value">The value.</param>
        public void InsertSwitch(string param, string value)
        {
            // Keyed on value, not param: an empty value inserts nothing at all.
            if (String.IsNullOrEmpty(value))
            {
                return;
            }

            StringBuilder builder = new StringBuilder();
            string switchCharacter = SwitchCharacter(_switchToken);
            if (switchCharacter != string.Empty)
            {
                builder.Append(switchCharacter);
            }
            builder.AppendFormat("{0}\"{1}\"", param, value);
            builder.Append(Separator);
            _commandLine.Insert(0, builder.ToString());
        }

        public void RemoveCICS()
        {
            // The keyword pattern finds the whole word cicsecm. The option pattern extends a match
            // over a following parenthesised or quoted argument, so the argument is removed
            // together with the keyword.
            const string keywordPattern = @"\bcicsecm\b";
            const string optionPattern = keywordPattern + @"\s*(\([^)]*\)|""[^""]*"")";
            string directivesString = _commandLine.ToString();
            RemoveDirectives(keywordPattern, optionPattern, directivesString);
        }

        private void RemoveDirectives(string keywordPattern, string optionPattern, string directivesString)
        {
            // Each pass searches the shortened string again from the start, so only the first
            // remaining occurrence is ever examined. The builder is replaced with the result even
            // when nothing was removed.
            for (Match directive = Regex.Match(directivesString, keywordPattern, RegexOptions.IgnoreCase);
                !String.IsNullOrEmpty(directive.Value);
                directive = Regex.Match(directivesString, keywordPattern, RegexOptions.IgnoreCase))
            {
                int deleteFromIndex = CalculateAreaToDelete(optionPattern, directivesString, directive.Index, directive.Length);
                // A non-positive length means the occurrence is glued to other text, and the loop
                // stops there without looking at any later occurrences.
                if (deleteFromIndex <= 0)
                {
                    break;
                }
                directivesString = directivesString.Remove(directive.Index, deleteFromIndex);
            }

            _commandLine = new StringBuilder(directivesString);
        }

        private int CalculateAreaToDelete(string optionPattern, string directivesString, int index, int length)
        {
            // Returns -1 unless the keyword is preceded by a space, a newline or the start of the
            // text, and followed by a space, '(', a quote, a carriage return or the end of the
            // text. Otherwise the length is extended over a matching option argument, then over
            // the next separator if only whitespace lies before it.
            int separateLength = Separator.Length;
            int removeLength = length;

            if (index > 0)
            {
                string prefix = directivesString.Substring(index - 1, 1);
                if (prefix != " " && prefix != "\n")
                {
                    return -1;
                }
            }

            if (index + length < directivesString.Length)
            {
                string suffix = directivesString.Substring(index + length, 1);
                if (suffix != " " & suffix != "(" & suffix != "\"" && suffix != "\r")
                {
                    return -1;
                }
            }

            //Find pattern in directive's option
            Regex regex = new Regex(optionPattern, RegexOptions.IgnoreCase);
            Match m = regex.Match(directivesString, index);
            if (m.Success)
            {
                if (m.Index == index)
                {
                    removeLength = m.Length;
                }
            }

            // Example: in "a cicsecm(X) b" the keyword sits at 2 with length 7. The option match
            // extends it to 10, the next space is at 12 with nothing between, so 11 characters are
            // removed and "a b" remains.
            int find = directivesString.IndexOf(Separator, index + length, StringComparison.InvariantCultureIgnoreCase);
            if (find > 0)
            {
                string mid = directivesString.Substring(index + removeLength, find - (index + removeLength));
                if (String.IsNullOrWhiteSpace(mid))
                {
                    removeLength = find + separateLength - index;
                }
            }

            return removeLength;
        }

        public void RemoveList()
        {
            // Each name is removed at most once, and matching is a plain case-sensitive substring
            // search, so a name inside longer text is also matched.
            RemoveDirective("list()");
            RemoveDirective("listpath");
        }

        private void RemoveDirective(string directiveName)
        {
            // Removes the directive together with everything up to and including the next
            // separator. As the last item, it cuts from the separator before it to the end.
            // Examples: "a list() b" becomes "a b", and "a list()" becomes "a".
            int separateLength = Separator.Length;
            string commandline = _commandLine.ToString();
            int line = commandline.IndexOf(directiveName);
            if (line > -1)
            {
                int withSpaceLine = commandline.IndexOf(Separator, line);
                //removed head and list
                if (line == 0 && withSpaceLine != -1)
                {
                    commandline = commandline.Remove(line, withSpaceLine - line + separateLength);
                }
                //removed middle and list
                else if (line > 0 && withSpaceLine != -1)
                {
                    commandline = commandline.Remove(line, withSpaceLine - line + separateLength);
                }
                //removed tail and list
                else if (line > 0 && withSpaceLine == -1)
                {
                    commandline = commandline.Remove(line - separateLength);
                }
                //removed only list
                else if (line == 0 && withSpaceLine == -1)
                {
                    commandline = string.Empty;
                }

                _commandLine = new StringBuilder(commandline);
            }
        }

        internal void RemoveSQL(string parentSQLDirectives)
        {
            //For the ALLOW-NULL-PARAM, ALLOW-NULL-PARAM-COMPARE, HOST-BIND[(param)], PGMNAME, CONNECT, FIPS directives, I will remove the directive,
            //since the cobsql will use the correct one.
            //Similarly with the SOS, SOS-OPTIONS, TIMESTAMP, OPTIONS, CHECK and SERIALIZE directives, these are all taken from the parent.
            //With the ESQL directives we cannot remove the individual directive since they all exist on one line, so I will store the string to be replaced on each individual
            //SingleBuildTask call.

            if (!string.IsNullOrWhiteSpace(parentSQLDirectives))
            {
                // StringBuilder.Replace removes every occurrence, but only where the parent string
                // is followed by the separator, so an occurrence at the very end of the line
                // stays.
                _commandLine.Replace(parentSQLDirectives + Separator, string.Empty);
            }
        }

        internal void RemovePreprocessors()
        {
            // Removes each matched span without touching the separators, so the spaces around a
            // removed block remain.
            string commandline = _commandLine.ToString();
            Regex regex = new Regex(regexStr, RegexOptions.IgnoreCase);
            commandline = regex.Replace(commandline, string.Empty);
            _commandLine = new StringBuilder(commandline);
        }

        public void OverwriteDialect(string value, bool valueIncludesDirective)
        {
            // Strips every existing dialect first, then inserts the new one at the front. With
            // valueIncludesDirective false the value is wrapped, for example ABC becomes
            // dialect"ABC" followed by the separator.
            RemoveDialects(ref _commandLine);

            if (valueIncludesDirective)
            {
                InsertSwitch(value);
            }
            else
            {
                InsertSwitch("dialect", value);
            }
        }

        /// <summary>
        /// Removes any dialects from the command line string.
        /// </summary>
        /// <param name="commandLine">The command line.</param>
        /// <returns><c>true</c> if directives were found and removed, <c>false</c> otherwise.</returns>
        public static bool RemoveDialects(ref string commandLine)
        {
            bool removed = false;
            // Searches again from the start after each removal and loops until nothing matches;
            // the result says whether anything changed.
            while (true)
            {
                Match match = _directivesPattern.Match(commandLine);
                if (!match.Success)
                {
                    break;
                }
                commandLine = commandLine.Remove(match.Index, match.Length);
                removed = true;
            }

            return removed;
        }
        public static bool RemoveDialects(ref StringBuilder commandLine)
        {
            string commandLineStr = commandLine.ToString();
            var removed = CommandLineBuilder.RemoveDialects(ref commandLineStr);
            // The caller's builder is replaced only when something was removed, so an unchanged
            // builder keeps its identity.
            if (removed)
            {
                commandLine = new StringBuilder(commandLineStr);
            }
            return removed;
        }

        /// <summary>
        /// Extracts dialect from string
        /// </summary>
        /// <param name="source"></param>
        /// <returns>The extracted dialect if found, null otherwise.</returns>
        public static string ExtractDialect(ref string source)
        {
            string dialect = null;
            // Only the first match is extracted and removed; the returned text includes any
            // trailing whitespace the pattern consumed.
            var dialectMatch = _directivesPattern.Match(source);
            if (dialectMatch.Success)
            {
                dialect = source.Substring(dialectMatch.Index, dialectMatch.Length);
                source = source.Remove(dialectMatch.Index, dialectMatch.Length);
            }
            return dialect;
        }

        private string SwitchCharacter(SwitchToken switchtoken)
        {
            // SwitchToken.None, or any value other than Slash or Dash, gives an empty prefix.
            switch (switchtoken)
            {
                case SwitchToken.Slash:
                    return "/";
                case SwitchToken.Dash:
                    return "-";
            }
            return string.Empty;
        }
    }
}
