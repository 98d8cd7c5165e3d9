using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using QuabeVex.COBOL.BuildTasks.FileTracker;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using QuabeVex.IDE.Util;
using System.Runtime.CompilerServices;
using ITask = Microsoft.Build.Framework.ITask;
using ExecutableType = QuabeVex.COBOL.BuildTasks.FileTracker.ExecutableType;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// A base class for <see cref="ITask"/>s that have support for dependency checking via the File.Tracker
    /// program.
    /// </summary>
    /// <remarks>
    /// Derived types should override the <see cref="BaseTask.DoExecute"/> method and do the required
    /// checking themselves.
    /// </remarks>
    public abstract class TrackedTask : BaseTask
    {
        /// <summary>
        ///     Suffix of the file that marks the last successful build of a source.
        /// </summary>
        internal const string NO_OUTPUT_LAST_SUCCESSFUL_BUILD_FILE = ".last_build";
        /// <summary>
        /// A string constant used for looking up the "Full path" metadata on user provided dependencies
        /// </summary>
        protected const string FULLPATH = "FullPath";


        private string[] _ignoredFiles = { @"\\.\CTXSBX" };
        private string[] _knownExtensions = new string[] { ".lst" };

        private TrackedBuildOptions _buildOptions;
        private object _buildOptionsCreationLock = new object();

        internal readonly string _commandTlog;

        /// <summary>
        /// Create a new tracked task that writes to the supplied command file.
        /// </summary>
        /// <param name="commandTlog">The location of the command tlog to write to.</param>
        public TrackedTask(string commandTlog)
        {
            _commandTlog = commandTlog;
        }

        /// <summary>
        /// Default construtor.
        /// </summary>
        public TrackedTask()
        {
        }

        /// <summary>
        /// Override this method to remove outputs from the input dependencies list
        /// that would otherwise be added.
        /// E.g. if writing a CBL, we don't want that file in the dependencies, which are read in next build, but
        /// we also don't want to add it to the Output tlog, so we can't remove it in the RemoveIgnoredDependencies.
        /// </summary>
        /// <returns></returns>
        protected virtual ICollection<string> GetFilesToRemoveFromInputDependencies(Dictionary<string, string> dependencies)
        {
            return null;
        }
        
        #region Tracking Properties

        /// <summary>
        /// Requests that file tracking be used.
        /// </summary>
        /// <remarks>
        /// File tracking will only be used if this value is true and the tracker is available.
        /// </remarks>
        public bool TrackFileAccess { get; set; }

        /// <summary>
        /// Specifies the directory where the log files produced by the file tracking process should be stored
        /// </summary>
        public string TrackerLogDirectory { get; set; }

        /// <summary>
        /// Determines the directory that should be used as the log directory for file tracking (if tracking is enabled) for
        /// the given task.
        /// </summary>
        /// <remarks>
        /// If the task runs on a single node, this method returns the value
        /// of the <see cref="TrackerLogDirectory"/> property. Otherwise this method will return
        /// a different, unique directory for each file passed in.
        /// </remarks>
        /// <param name="source">The file being compiled.</param>
        /// <returns>The log directory for this compilation (if any).</returns>
        protected string GetTrackerLogDirectory(ITaskItem source, int maxNodes)
        {
            // With one node, every source shares a single log directory. With more nodes, each
            // source gets its own directory, keyed by file name only, so two sources with the same
            // name in different folders share a directory.
            if (maxNodes == 1)
            {
                return TrackerLogDirectory;
            }
            else
            {
                string dir = Path.Combine(TrackerLogDirectory, Path.GetFileName(source.ItemSpec));
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        private string[] CobolIgnoredDependencies
        {
            get
            {
                string ignoredDependenciesVar = this.Parameters["CobolIgnoredDependencies"] as string;
                if (String.IsNullOrWhiteSpace(ignoredDependenciesVar))
                {
                    return null;
                }

                // Entries are separated by the platform's path separator.
                string[] ignoredDependencies = ignoredDependenciesVar.Split(Path.PathSeparator);
                // Empty segments are dropped, so a value with a trailing or doubled separator does
                // not produce blank entries.
                ignoredDependencies = ignoredDependencies.Where(f => !String.IsNullOrWhiteSpace(f)).ToArray();
                return ignoredDependencies;
            }
        }

        private void RemoveIgnoredDependenciesForFile(ITaskItem file, ITrackedOutputFiles outputFiles, string[] extra)
        {
            List<string> ignoredFilePaths = new List<string>();
            ignoredFilePaths.AddRange(_ignoredFiles);

            string[] specifiedIgnoredFiles = CobolIgnoredDependencies;
            if (specifiedIgnoredFiles != null)
            {
                ignoredFilePaths.AddRange(specifiedIgnoredFiles);
            }

            if (extra != null)
            {
                ignoredFilePaths.AddRange(extra);
            }

            foreach (string path in ignoredFilePaths)
            {
                // Each path goes through Path.GetFullPath, so relative entries resolve against the
                // current working directory. A malformed path throws here.
                ITaskItem ignoredFile = new TaskItem(Path.GetFullPath(path));
                outputFiles.RemoveDependencyFromEntry(file, ignoredFile);
            }
        }

        private static bool CheckTLogsExist(ITaskItem[] readTlogs)
        {
            if ((readTlogs == null) || (readTlogs.Length == 0))
            {
                return false;
            }

            bool foundTlogFile = false;

            foreach (ITaskItem item in readTlogs)
            {
                if (File.Exists(item.GetMetadata(FULLPATH)))
                {
                    foundTlogFile = true;
                    break;
                }
            }
            return foundTlogFile;
        }

        /// <summary>
        /// Scans the dependencies listed in the read tlogs against the given 
        /// source dependency files (i.e. the source code for a compilation) and removes
        /// those sources that have not been modified since the last compilation. Sources that
        /// need to be recompiled remain in the list used by the task.
        /// </summary>
        /// <remarks>
        /// If the file dependency information does not exist, this method removes all source files
        /// so that the compiles are forced.
        /// If the <paramref name="cleanLogs"/> parameter is true then any sources that are going to
        /// be recompiled have their entries removed from both the read and write tlogs to ensure
        /// that the logs will be updated upon compilation.
        /// </remarks>
        /// <param name="readTlogs">Read tlogs to consult for dependency information.</param>
        /// <param name="writeTlogs">Write tlogs to update if the group is successfully compiled.</param>
        /// <param name="files">The source files being compiled.</param>
        /// <param name="target">The platform target.</param>
        /// <param name="cleanLogs">If true, dependencies are cleaned from the logs.</param>
        /// <param name="hideMissingFiles">If true, missing files are hidden</param>
        /// <param name="ignoredFiles">List of files to remove from dependencies</param>
        /// <returns>The set of source files that need to be recompiled.</returns>
        public ITaskItem[] GetOutOfDateFiles(ITaskItem[] readTlogs, ITaskItem[] writeTlogs, ITaskItem[] files, PlatformTarget target, bool cleanLogs, bool hideMissingFiles = true, string[] ignoredFiles = null)
        {
            List<ITaskItem> outOfDateSource = new List<ITaskItem>();
            bool tlogfileExist = CheckTLogsExist(readTlogs);

            // Returning an empty array when no read tlog exists is the path for a build with no
            // dependency information, and callers treat that case as "compile everything"; the
            // result here is not a list of up-to-date sources.
            if (!tlogfileExist)
            {
                // If there are no tlog files then we need to compile everything!
                return outOfDateSource.ToArray();
            }
            
            ITrackedOutputFiles outputFiles = TrackedFilesProvider.CreateTrackedOutputFiles(this, writeTlogs, hideMissingFiles);
            foreach (ITaskItem file in files)
            {
                if (hideMissingFiles)
                {
                    //There is a possibility that file was removed from project. In this case we need to delete this output from dependencyTable
                    //collection and rewrite tlog

                    ITaskItem[] fileOutputs = outputFiles.OutputsForSource(new[] { file });
                    if (fileOutputs != null && fileOutputs.Length > 0)
                    {
                        foreach (ITaskItem output in fileOutputs)
                        {
                            String fullPath = output.ItemSpec;
                            // An output recorded in the write tlog but missing on disk means the
                            // source changed and was never rebuilt since, so the dependency is
                            // dropped. Outputs whose extension is in _knownExtensions (".lst",
                            // matched case-insensitively) are kept even when absent.
                            if (!File.Exists(fullPath))
                            {
                                //For files that haven't been built for the first time, we want to pull the dependency, as we know the source has
                                //changed and we haven't built since.
                                string ext = Path.GetExtension(fullPath);
                                bool knownExtension = _knownExtensions.Contains(ext, StringComparer.OrdinalIgnoreCase);
                                if (!knownExtension)
                                {
                                    outputFiles.RemoveDependencyFromEntry(file, output);
                                }
                            }
                        }
                    }
                }

                // Ignored dependencies are removed only from the in-memory output table before the
                // per-file check. Nothing is saved unless sources turn out out of date and
                // cleanLogs is set.
                RemoveIgnoredDependenciesForFile(file, outputFiles, ignoredFiles);
                outOfDateSource.AddRange(GetOutOfDateFiles(readTlogs, writeTlogs, file, outputFiles, target, cleanLogs));
            }

            var updateTlogs = outOfDateSource.ToArray();
            // The non-short-circuit '&' evaluates both operands, which is harmless here because
            // both are plain values. Entries are cleared only when something will be rebuilt, so
            // the tlogs keep their records when everything is current.
            if (updateTlogs.Length > 0 & cleanLogs)
            {
                outputFiles.RemoveEntriesForSource(updateTlogs);
                outputFiles.SaveTlog();
            }

            return outOfDateSource.ToArray();
        }

        /// <summary>
        /// Helper method to determine if the given file needs to be recompiled based on its timestamp
        /// and dependency information. 
        /// </summary>
        /// <remarks>
        /// If the returned value is non-empty then the <paramref name="cleanLogs"/> parameter will cause
        /// the method to remove entries for this file from both the read and write tlogs. If this was
        /// not the case then the next time the list of out of date files was generated the input would
        /// be flagged as out of date (because the logs still record outdated information for the file).
        /// </remarks>
        /// <param name="readTlogs">Source dependency tlogs to consult for timestamp information.</param>
        /// <param name="writeTlogs">Tlogs of outputs created from source. Any existing entries for the source
        /// are cleared if the method returns any sources.</param>
        /// <param name="file">The file being compiled.</param>
        /// <param name="target">The platform target.</param>
        /// <param name="cleanLogs">If <c>true</c> and the file needs to be recompiled then the tlogs are
        /// cleaned of information about that file.</param>
        /// <param name="outputFiles">The tracked output files.</param>
        /// <returns></returns>
        public ITaskItem[] GetOutOfDateFiles(ITaskItem[] readTlogs, ITaskItem[] writeTlogs, ITaskItem file, ITrackedOutputFiles outputFiles, PlatformTarget target, bool cleanLogs)
        {
            Log.LogMessageFromResources(MessageImportance.Low, "GetOutOfDateFiles", file);

            bool tlogfileExist = CheckTLogsExist(readTlogs);
            if (!tlogfileExist)
            {
                // If there are no tlog files then we need to compile this file!
                return new ITaskItem[0];
            }

            ITaskItem[] outputs = outputFiles.OutputsForSource(new ITaskItem[] { file });

            // A null outputs result means no outputs were recorded for this source, and the source
            // itself is returned so that it is recompiled to be safe.
            if (outputs == null)
            {
                // If there were no outputs recorded for this source, recompile to be safe.
                return new ITaskItem[] { file };
            }
            ITaskItem[] excludedPaths = GetExcludedPaths(outputs, target);
            ITrackedInputFiles inputFiles = TrackedFilesProvider.CreateTrackedInputFiles(this, readTlogs, file, excludedPaths, outputFiles, false, hideMissingFiles: true);

            UpdateDependenciesForFile(inputFiles, file);

            var updateTlogs = inputFiles.ComputeSourcesNeedingCompilation();

            // The write tlog is cleaned and saved before the read tlog. Both must drop the stale
            // entries, or the next check would still flag the source from the outdated records.
            if (updateTlogs.Length > 0 & cleanLogs)
            {
                outputFiles.RemoveEntriesForSource(updateTlogs);
                outputFiles.SaveTlog();

                inputFiles.RemoveEntriesForSource(updateTlogs);
                inputFiles.SaveTlog();
            }
            
            if (updateTlogs.Length > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (ITaskItem item in updateTlogs)
                {
                    sb.AppendLine();
                    sb.AppendFormat("+ {0}", item.ItemSpec);
                }

                Log.LogMessageFromResources(MessageImportance.Low, "OutputsToRecompile", file.ItemSpec, sb.ToString());
            }
            else
            {
                Log.LogMessageFromResources(MessageImportance.Low, "NoOutputsToRecompile", file.ItemSpec);
            }

            return updateTlogs;
        }

        /// <summary>
        /// Given the list of target outputs to be produced return a list of path metadata describing any
        /// paths that should be excluded from dependency evaluation for this task.
        /// </summary>
        /// <param name="outputs">The targets produced by this task.</param>
        /// <param name="target">The platform target.</param>
        /// <returns>The list of paths to exclude from dependency evaluation.</returns>
        private ITaskItem[] GetExcludedPaths(ITaskItem[] outputs, PlatformTarget target)
        {
            List<string> excludedPaths = new List<string>();
            foreach (ITaskItem output in outputs)
            {
                string path = output.GetMetadata(FULLPATH);
                string dir = Path.GetDirectoryName(path);
                // Only the first output directory whose path contains "SAFENET" is excluded,
                // because the loop breaks after that one add. The match is case-sensitive.
                if (!excludedPaths.Contains(dir) && dir.Contains("SAFENET"))
                {
                    excludedPaths.Add(dir);
                    break;
                }
            }
            // With the Default target, the bitness of the current process picks the list. For
            // example, a 64-bit MSBuild host excludes the 64-bit paths.
            IList<string> systemPaths = (target == PlatformTarget.x64 || ((target == PlatformTarget.AnyCPU) && Environment.Is64BitProcess)) ? SystemPaths64 : SystemPaths32;
            excludedPaths.AddRange(systemPaths);

            if (IDE.Util.NativeMethods.IsWindows)
            {
                excludedPaths.Add(Environment.GetFolderPath(Environment.SpecialFolder.System));
                excludedPaths.Add(Environment.GetFolderPath(Environment.SpecialFolder.SystemX86));
            }

            List<TaskItem> excludedPathsItems = new List<TaskItem>();

            foreach (string excludedPath in excludedPaths)
            {
                // The paths are upper-cased before they are wrapped, so the excluded-path items
                // hold upper-case strings.
                excludedPathsItems.Add(new TaskItem(excludedPath.ToUpper()));
            }

            return excludedPathsItems.ToArray();
        }

        private static List<string> _systemPaths64;
        private static List<string> _systemPaths32;

        /// <summary>
        /// List of 64-bit system paths.
        /// </summary>
        private static List<String> SystemPaths64
        {
            get
            {
                // The lazy initialisation is unsynchronised, so concurrent first calls may each
                // build the list. Once built, the list is cached for the life of the process, so
                // later changes to the lang subdirectories are not seen.
                if (_systemPaths64 == null)
                {
                    _systemPaths64 = GetSystemPaths(VisualCOBOLBin64Path);
                }
                return _systemPaths64;
            }
        }

        /// <summary>
        /// List of 32-bit system paths.
        /// </summary>
        private static List<String> SystemPaths32
        {
            get
            {
                if (_systemPaths32 == null)
                {
                    _systemPaths32 = GetSystemPaths(VisualCOBOLBinPath);
                }
                return _systemPaths32;
            }
        }

        /// <summary>
        /// Boolean which tells if the property was requested by the build process
        /// </summary>
        protected bool InBuildProcess
        {
            get;
            set;
        }

        /// <summary>
        /// Generates the appropriate list of system paths for the supplied bin directory. 
        /// </summary>
        /// <param name="binPath">The bin directory for a given platform.</param>
        /// <returns>A list containing the appropriate paths.</returns>
        private static List<string> GetSystemPaths(string binPath)
        {
            List<string> systemPaths = new List<string>();
            if (!string.IsNullOrEmpty(binPath))
            {
                binPath = Path.GetFullPath(binPath);
                systemPaths.Add(binPath);
                // The etc and lang directories are siblings of the bin directory. For example, a
                // bin path of C:\X\bin gives C:\X\etc and C:\X\lang.
                string cobolDir = Path.GetDirectoryName(binPath);
                string etcdir = Path.Combine(cobolDir, @"etc");
                systemPaths.Add(etcdir);
                string langdir = Path.Combine(cobolDir, "lang");
                systemPaths.Add(langdir);
                DirectoryInfo info = new DirectoryInfo(langdir);
                if (info.Exists)
                {
                    foreach (DirectoryInfo subdir in info.EnumerateDirectories())
                    {
                        systemPaths.Add(subdir.FullName);
                    }
                }
            }
            string programData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string quabeVexData = Path.Combine(programData, @"QuabeVex");
            // This checks that the ProgramData root exists, not the QuabeVex subfolder, so the
            // subfolder path is added even when it does not exist yet.
            if (Directory.Exists(programData))
            {
                systemPaths.Add(quabeVexData);
            }
            return systemPaths;
        }

        private void UpdateDependenciesForFile(ITrackedInputFiles inputFiles, ITaskItem file)
        {
            // Missing dependencies are removed first, so the later removals work on what remains
            // in the table.
            inputFiles.RemoveDependenciesFromEntryIfMissing(file);

            //If any files in the dependency tables were specified in the Single File Dependency Properties list, and they no longer
            //add a dependency to the source file we're building, then remove the dependency.
            Dictionary<string, string> fileDependencies = null;
            string filePath = file.GetMetadata(FULLPATH);
            if (inputFiles.DependencyTable.ContainsKey(filePath))
            {
                fileDependencies = inputFiles.DependencyTable[filePath];
            }

            if (fileDependencies != null)
            {
                // The keys are copied first because RemoveDependencyFromEntry may change the
                // dictionary being enumerated.
                List<string> keys = new List<string>(fileDependencies.Keys);
                foreach (string dependFile in keys)
                {
                    if (inputFiles.FileIsExcludedFromDependencyCheck(dependFile))
                    {
                        TaskItem dependTaskItem = new TaskItem(dependFile);
                        inputFiles.RemoveDependencyFromEntry(file, dependTaskItem);
                    }
                }
            }

            //Remove any dependencies that we want cleaned out but will remain
            //in the tracker logs due to support in the tracker
            ICollection<string> filesToRemove = GetFilesToRemoveFromInputDependencies(fileDependencies);
            if(filesToRemove != null)
            {
                foreach (string dependFile in filesToRemove)
                {
                    TaskItem dependTaskItem = new TaskItem(dependFile);
                    inputFiles.RemoveDependencyFromEntry(file, dependTaskItem);
                }
            }

            //Remove any files from the ignored dependencies property
            filesToRemove = CobolIgnoredDependencies;
            if(filesToRemove != null)
            {
                foreach (string dependFile in filesToRemove)
                {
                    TaskItem dependTaskItem = new TaskItem(dependFile);
                    inputFiles.RemoveDependencyFromEntry(file, dependTaskItem);
                }
            }
        }

        /// <summary>
        /// Scans the read Tlogs to see if any of the tracked dependencies for the supplied files have changed.
        /// </summary>
        /// <param name="readTlogs">The set of read tlogs to check.</param>
        /// <param name="writeTlogs">The set of write tlogs to check.</param>
        /// <param name="files">The files we want to check for dependencies.</param>
        /// <param name="targets">The set of output targets.</param>
        /// <param name="outputFile">An explicit output file for this task.</param>
        /// <param name="extensions">The extensions of expected outputs. If any files are missing from the write dependencies that 
        /// belong to these extensions categories, we'll rebuild.</param>
        /// <param name="target">The platform target.</param>
        /// <returns>True if all sources are up-to-date, false otherwise.</returns>
        public bool AreAllFilesUpToDate(ITaskItem[] readTlogs, ITaskItem[] writeTlogs, ITaskItem[] files, ITaskItem[] targets, string outputFile, List<string> extensions, PlatformTarget target)
        {
            // Short circuit if the file/s don't exist AND if there is no dependency information.
            if (!File.Exists(outputFile) || !CheckTLogsExist(readTlogs) || !CheckTLogsExist(writeTlogs))
            {
                return false;
            }

            ITaskItem[] outputs = new ITaskItem[] { new TaskItem(outputFile) };

            ITaskItem[] excludedPaths = GetExcludedPaths(outputs, target);
            ITrackedInputFiles inputFiles = TrackedFilesProvider.CreateTrackedInputFiles(this, readTlogs, files, excludedPaths, outputs, hideMissingFiles: true);

            foreach (ITaskItem file in files)
            {
                UpdateDependenciesForFile(inputFiles, file);
            }

            ITaskItem[] updateTlogs = inputFiles.ComputeSourcesNeedingCompilation();

            if (updateTlogs.Length > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (ITaskItem item in updateTlogs)
                {
                    sb.AppendLine();
                    sb.AppendFormat("+ {0}", item.ItemSpec);
                }

                Log.LogMessageFromResources(MessageImportance.Low, "OutputsToRecompile", "Up-to-date check", sb.ToString());

                return false;
            }

            //now check the outputs

            foreach (ITaskItem targetItem in targets)
            {
                if (!File.Exists(targetItem.GetMetadata(FULLPATH)))
                {
                    return false;
                }
            }

            {
                ITrackedOutputFiles outputFiles = TrackedFilesProvider.CreateTrackedOutputFiles(writeTlogs);
                ITaskItem[] writeOutputs = outputFiles.OutputsForSource(files);
                if (writeOutputs == null)
                {
                    return false;
                }

                HashSet<string> extCache = new HashSet<string>(extensions, StringComparer.OrdinalIgnoreCase);

                foreach (ITaskItem write in writeOutputs)
                {
                    // Make sure the COBOL compiler generated modules exist if we're going to check.
                    if (extCache.Contains(Path.GetExtension(write.ItemSpec)))
                    {
                        if (!File.Exists(write.ItemSpec))
                        {
                            Log.LogMessageFromResources(MessageImportance.Low, "OutputsToRecompile", outputFile, write.ItemSpec);
                            return false;
                        }
                    }
                }
                Log.LogMessageFromResources(MessageImportance.Low, "NoOutputsToRecompile", outputFile);
                return true;
            }
        }
        #endregion
        #region TaskOptions

        /// <summary>
        /// Returns the path of the file that marks the last successful build of the given source.
        /// </summary>
        /// <param name="item">The source whose marker file path is required.</param>
        /// <returns></returns>
        protected string LastBuildFileFor(ITaskItem item)
        {
            string path = Path.GetFileName(item.ItemSpec);
            // The marker lives in TrackerLogDirectory and is keyed by file name only. For example,
            // "a.cbl" maps to "a.cbl.last_build".
            path = Path.Combine(TrackerLogDirectory, path + NO_OUTPUT_LAST_SUCCESSFUL_BUILD_FILE);
            return path;
        }

        #region Build Options
        private bool TryGetBuildOptions(out TrackedBuildOptions buildOptions)
        {
            if (!TrackFileAccess || String.IsNullOrEmpty(_commandTlog))
            {
                buildOptions = null;
                return false;
            }

            // This uses double-checked locking so that only one TrackedBuildOptions is created per
            // task instance, and only when tracking is on and a command tlog was given.
            if (_buildOptions == null)
            {
                lock (_buildOptionsCreationLock)
                {
                    if (_buildOptions == null)
                    {
                        _buildOptions = new TrackedBuildOptions(_commandTlog, TrackerLogDirectory, Log);
                    }
                }
            }
            buildOptions = _buildOptions;
            return true;
        }


        /// <summary>
        /// Initializes the ProcessBuildOptions flow, which stores a command tlog in the project Mifx.Output directory
        /// with build options applicable to each source. These are used to determine if the build requires a rebuild upon
        /// changes to build options.
        /// This is limited to only compiles performed by Visual Studio/MSBuild.
        /// </summary>
        protected void CreateBuildOptionsDictionary(ITaskItem[] sources)
        {
            if (TryGetBuildOptions(out TrackedBuildOptions bo))
            {
                bo.Create(sources);
            }
        }

        /// <summary>
        /// Given a source, check its options against the options stored in the command tlog, returning whether the options have changed
        /// </summary>
        /// <param name="source"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        protected bool BuildOptionsChanged(ITaskItem source, string options)
        {
            // The out variable and _buildOptions refer to the same instance once
            // TryGetBuildOptions has returned true. When tracking is off this reports "unchanged".
            return (TryGetBuildOptions(out TrackedBuildOptions bo)) && _buildOptions.HaveOptionsChanged(source, options);
        }

        /// <summary>
        /// Given a source and its build options, update the stored options for that source in the command tlog
        /// </summary>
        /// <param name="source"></param>
        /// <param name="options"></param>
        protected void UpdateBuildOptions(ITaskItem source, string options)
        {
            if (TryGetBuildOptions(out TrackedBuildOptions bo))
            {
                _buildOptions.Update(source, options);
            }
        }

        /// <summary>
        /// Saves the stored build options to the command tlog.
        /// </summary>
        protected void SaveBuildOptions()
        {
            if (TryGetBuildOptions(out TrackedBuildOptions bo))
            {
                bo.Save();
            }
        }

        /// <summary>
        /// Given a command args, launches the File.Tracker tool
        /// </summary>
        /// <param name="outputHandler">A callback to handle the tool output. If null, output is assumed to be handled elsewhere.</param>
        /// <param name="clientCommand">The invocation of the client (tool or build driver), represented as an absolute path</param>
        /// <param name="clientArgs">Arguments to the tool>build driver></param>
        /// <param name="errorHandler">A callback to handle the tool error output. If null, output is assumed to be handled elsewhere.</param>
        /// <param name="sourcePath">Optional - the only required tlog for the Microsoft .NET tracker</param>
        /// <param name="clientCommandExeType">Optional - client command executable type. Default is 32 bit</param>
        /// <returns></returns>
        protected int LaunchProcessWithTracker(string clientCommand, string clientArgs,
            DataReceivedEventHandler outputHandler = null, DataReceivedEventHandler errorHandler = null, string sourcePath = null,
            ExecutableType clientCommandExeType = ExecutableType.Native32Bit)
        {

            var cmdAndArgs = FileTrackerProvider.GetTracker().GetTrackerCommandLine(clientCommand, clientArgs, sourcePath, TrackerLogDirectory, clientCommandExeType, false);

            if (outputHandler == null)
            {
                // No-op handlers stand in for null ones, so LaunchProcess always receives
                // delegates.
                outputHandler = (s, e) => { };
            }
            if (errorHandler == null)
            {
                errorHandler = (s, e) => { };
            }

            return LaunchProcess(HostObject, cmdAndArgs.Item1, cmdAndArgs.Item2, true, outputHandler, errorHandler);
        }

        /// <summary>
        /// Given arguments to our build tools, launches the File.Tracker tool.
        /// </summary>
        /// <param name="outputHandler">A callback to handle the tool output. If null, output is assumed to be handled elsewhere.</param>
        /// <param name="clientCommand">The invocation of the client (tool or build driver), represented as an absolute path.</param>
        /// <param name="clientArgs">A list of arguments to the tool>build driver.</param>
        /// <param name="errorHandler">A callback to handle the tool error output. If null, output is assumed to be handled elsewhere.</param>
        /// <param name="sourcePath">Optional - the only required tlog for the Microsoft .NET tracker</param>
        /// <returns></returns>
        protected int LaunchProcessWithTracker(string clientCommand, string[] clientArgs,
            DataReceivedEventHandler outputHandler = null, DataReceivedEventHandler errorHandler = null, string sourcePath = null)
        {
            string argsString = ArgsToString(clientArgs);

            return LaunchProcessWithTracker(clientCommand, argsString, outputHandler, errorHandler, sourcePath, ExecutableType.Native32Bit);
        }

        /// <summary>
        ///  Assumes we're only tracking non-build tool actions. If tracking the project build, use the other LaunchProcessWithTracker
        /// </summary>
        /// <param name="clientCommand">The absolute path to the tool</param>
        /// <param name="clientArgs">command line args</param>
        /// <param name="sourcePath">Optional - in some cases, only one tlog is written</param>
        /// <returns></returns>
        protected int LaunchProcessWithTracker(string clientCommand, string clientArgs, string sourcePath = null,
            MessageImportance outputImportance = MessageImportance.Normal,
            ExecutableType clientCommandExeType = ExecutableType.Native32Bit)
        {
            var cmdAndArgs = FileTrackerProvider.GetTracker().GetTrackerCommandLine(clientCommand, clientArgs, sourcePath, TrackerLogDirectory, clientCommandExeType, false);
            // OutputImportance is switched only for this launch and is restored in the finally
            // block, even when the launch throws.
            var oldImportance = OutputImportance;
            try
            {
                OutputImportance = outputImportance;
                return LaunchProcess(HostObject, cmdAndArgs.Item1, cmdAndArgs.Item2);
            }
            finally
            { 
                OutputImportance = oldImportance;
            }
        }

        private static string ArgsToString(IEnumerable<string> args)
        {
            // Every argument is passed through FileUtil.EnquoteFileName before joining, so
            // arguments that contain spaces stay single tokens.
            return string.Join(" ", args.Select(x => FileUtil.EnquoteFileName(x)));
        }
        #endregion
        #endregion
        #region Deleted files check
        protected Dictionary<string, Dictionary<string, DateTime>> RemoveDeletedInfoFromTracker(ITaskItem[] readTlogs, ITaskItem[] writeTlogs, string[] currentFiles)
        {
            Dictionary<string, Dictionary<string, DateTime>> removedSources = new Dictionary<string, Dictionary<string, DateTime>>();

            if (!TrackFileAccess)
            {
                return removedSources;
            }

            List<string> sourcesToRemove = new List<string>();
            ITrackedOutputFiles outputFiles = TrackedFilesProvider.CreateTrackedOutputFiles(this, writeTlogs, true);
            foreach (KeyValuePair<string, Dictionary<string, DateTime>> dictionaryEntry in outputFiles.DependencyTable)
            {
                // Any source in the write tlog that is no longer among currentFiles is treated as
                // deleted. The match uses the platform's file-name comparer.
                if (!currentFiles.Contains(dictionaryEntry.Key, NetCoreTrackedFileHelper.FilenameComparer))
                {
                    sourcesToRemove.Add(dictionaryEntry.Key);
                }
            }

            if (sourcesToRemove.Count > 0)
            {
                removedSources = RemoveEntriesFromSource(readTlogs, writeTlogs, sourcesToRemove.ToArray());

                foreach (KeyValuePair<string, Dictionary<string, DateTime>> entry in removedSources)
                {
                    if (entry.Value != null)
                    {
                        List<string> removeList = new List<string>();
                        foreach (KeyValuePair<String, DateTime> internalEntry in entry.Value)
                        {
                            // Outputs that CheckOutputFile rejects are removed from the returned
                            // map, leaving only outputs the caller should act on. By default every
                            // output is accepted.
                            if (!CheckOutputFile(new TaskItem(internalEntry.Key), null))
                            {
                                removeList.Add(internalEntry.Key);
                            }
                        }
                        if (removeList.Count > 0)
                        {
                            foreach (var item in removeList)
                            {
                                entry.Value.Remove(item);
                            }
                        }
                    }
                }
            }
            return removedSources;
        }


        protected Dictionary<string, Dictionary<string, DateTime>> RemoveEntriesFromSource(ITaskItem[] readTlogs,
            ITaskItem[] writeTlogs, string[] sourcesToRemove)
        {
            Dictionary<string, Dictionary<string, DateTime>> removedSources = new Dictionary<string, Dictionary<string, DateTime>>();
            List<ITaskItem> itemsToRemove = new List<ITaskItem>();

            ITrackedOutputFiles outputFiles = TrackedFilesProvider.CreateTrackedOutputFiles(this, writeTlogs, true);
            // An empty output table means there is nothing to remove, and the read tlog is left
            // untouched.
            if (outputFiles.DependencyTable.Count() == 0)
            {
                return removedSources;
            }

            foreach (string item in sourcesToRemove)
            {
                if (outputFiles.DependencyTable.ContainsKey(item))
                {
                    itemsToRemove.Add(new TaskItem(item));
                    var outputs = outputFiles.DependencyTable[item];
                    removedSources.Add(item, outputs);
                }
            }

            if (itemsToRemove.Count == 0)
            {
                return removedSources;
            }
            // The write tlog is saved before the read tlog is loaded, because the input files are
            // built against this already-trimmed output table.
            outputFiles.RemoveEntriesForSource(itemsToRemove.ToArray());
            outputFiles.SaveTlog();

            ITrackedInputFiles inputFiles = TrackedFilesProvider.CreateTrackedInputFiles(readTlogs, itemsToRemove.ToArray(), outputFiles, hideMissingFiles: true);
            inputFiles.RemoveEntriesForSource(itemsToRemove.ToArray());
            inputFiles.SaveTlog();

            return removedSources;
        }

        /// <summary>
        /// Checks to see if there are any changes in the outputs which will affect the cleaning mechanism
        /// </summary>
        /// <param name="source">sources that need to be checked</param>
        /// <param name="previousSourceOutputs">the outputs previously recorded for each source</param>
        protected List<ITaskItem> CheckForRemovedBuildOutputs(ITaskItem[] writeTlogs, ITaskItem source, Dictionary<string, Dictionary<string, DateTime>> previousSourceOutputs)
        {
            Dictionary<string, DateTime> previousOutputs = null;
            Dictionary<string, DateTime> currentOutputs = null;
            List<ITaskItem> removedSources = new List<ITaskItem>();

            if (!TrackFileAccess)
            {
                return removedSources;
            }

            string sourceName = source.GetMetadata(FULLPATH);
            if (String.IsNullOrEmpty(sourceName))
            {
                sourceName = source.ItemSpec;
            }

            // File name comparison follows the case sensitivity of the platform.
            StringComparison comparison = NetCoreTrackedFileHelper.FilenameComparison;

            foreach (KeyValuePair<string, Dictionary<string, DateTime>> entry in previousSourceOutputs)
            {
                // Matching follows the platform's case rules. For example, on Windows "A.CBL" and
                // "a.cbl" are the same source.
                if (string.Equals(sourceName, entry.Key, comparison))
                {
                    previousOutputs = entry.Value;
                    break;
                }
            }

            ITrackedOutputFiles outputFiles = TrackedFilesProvider.CreateTrackedOutputFiles(this, writeTlogs, true);
            foreach (KeyValuePair<string, Dictionary<string, DateTime>> entry in outputFiles.DependencyTable)
            {
                if (string.Equals(sourceName, entry.Key, comparison))
                {
                    currentOutputs = entry.Value;
                    break;
                }
            }


            // If either the old or the new output set is absent, no removal can be inferred, and
            // an empty list is returned.
            if (previousOutputs == null || currentOutputs == null)
            {
                return removedSources;
            }

            foreach (string item in previousOutputs.Keys)
            {
                DateTime value;
                if (currentOutputs == null || !currentOutputs.TryGetValue(item, out value))
                {
                    removedSources.Add(new TaskItem(item));
                }
            }

            List<ITaskItem> removeList = new List<ITaskItem>(removedSources);
            foreach (var item in removeList)
            {
                if (!CheckOutputFile(item, currentOutputs))
                {
                    removedSources.Remove(item);
                }
            }

            return removedSources;
        }

        protected Dictionary<string, DateTime> GetOutputsForSource(ITaskItem[] writeTlogs, string source)
        {
            Dictionary<string, DateTime> sourceWithOutputs = null;

            Dictionary<string, DateTime> outputs = GetOutputs(writeTlogs, source);
            if (outputs != null)
            {
                // InBuildProcess is true only while CheckOutputFile runs here, which lets
                // overrides tell this call apart from the others. It is not reset if
                // CheckOutputFile throws.
                InBuildProcess = true;
                foreach (KeyValuePair<string, DateTime> item in outputs)
                {
                    if (CheckOutputFile(new TaskItem(item.Key), null))
                    {
                        if (sourceWithOutputs == null)
                        {
                            sourceWithOutputs = new Dictionary<string, DateTime>();
                        }
                        sourceWithOutputs.Add(item.Key, item.Value);
                    }
                }
                InBuildProcess = false;
            }
            return sourceWithOutputs;
        }

        private Dictionary<string, DateTime> GetOutputs(ITaskItem[] writeTlogs, string source)
        {
            ITrackedOutputFiles outputFiles = TrackedFilesProvider.CreateTrackedOutputFiles(this, writeTlogs, true);
            if (outputFiles.DependencyTable.ContainsKey(source))
            {
                return outputFiles.DependencyTable[source];
            }
            return null;
        }

        /// <summary>
        /// Check that the given output file is valid. By default every output is valid, but the
        /// behaviour can be overridden.
        /// </summary>
        protected virtual bool CheckOutputFile(ITaskItem removedItem, Dictionary<string, DateTime> currentOutputs)
        {
            return true;
        }
        #endregion
        #region Outputs tracking
        /// <summary>
        /// Update the tracker outputs for the given source with the given outputs
        /// </summary>
        /// <param name="outputs"></param>
        /// <param name="source"></param>
        protected void UpdateTrackerOutputs(string source, List<ITaskItem> outputs, ITaskItem[] writeTlogs)
        {
            ITrackedOutputFiles outputFiles = TrackedFilesProvider.CreateTrackedOutputFiles(this, writeTlogs, true);
            UpdateTrackerOutputs(source, outputs, outputFiles);

            outputFiles.SaveTlog();
        }

        /// <summary>
        /// Update the tracker outputs for the given source with the given outputs
        /// </summary>
        /// <param name="outputs"></param>
        /// <param name="source"></param>
        protected void UpdateTrackerOutputs(string source, List<ITaskItem> outputs, ITrackedOutputFiles outputFiles)
        {
            // Only sources already recorded in the write tlog get computed outputs. Unknown
            // sources are skipped silently.
            if (!outputFiles.DependencyTable.ContainsKey(source))
            {
                return;
            }

            outputFiles.AddComputedOutputsForSourceRoot(source, outputs.ToArray());
        }

        protected void UpdateCopiedTrackerOutputsAndSave(TaskItem[] TLogWriteFiles, Dictionary<ITaskItem,List<ITaskItem> > copiedFTOutputs)
        {          
            // A null or empty write tlog list skips the update, and nothing is saved.
            if(TLogWriteFiles != null && TLogWriteFiles.Length > 0)
            {
                ITrackedOutputFiles outputFiles = TrackedFilesProvider.CreateTrackedOutputFiles(this, TLogWriteFiles, true);
                foreach (KeyValuePair<ITaskItem, List<ITaskItem>> entry in copiedFTOutputs)
                {
                    UpdateTrackerOutputs(entry.Key.GetMetadata(FULLPATH), entry.Value, outputFiles);
                }
                outputFiles.SaveTlog();
            }
        }
        #endregion

        protected ITaskItem[] GetTrackedOutputsForSource(ITaskItem[] writeTlogs, ITaskItem file)
        {
            ITrackedOutputFiles outputFiles = TrackedFilesProvider.CreateTrackedOutputFiles(this, writeTlogs, hideMissingFiles: true);
            ITaskItem[] outputs = outputFiles.OutputsForSource(new ITaskItem[] { file });
            return outputs;
        }
    }
}
