using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// base task class
    /// </summary>
    public abstract class BaseTask : Task
    {
        /// <summary>
        /// Sentinel exit code for a build cancelled by the user. Real tool exit codes are expected
        /// to be zero or positive.
        /// </summary>
        public const int BuildCancelledByUser = -5;

        protected const string CRT_DLL = "VCRUNTIME140.dll";

        private Microsoft.Build.Framework.MessageImportance _outputImportance = Microsoft.Build.Framework.MessageImportance.Low;
        private Microsoft.Build.Framework.MessageImportance _errorImportance = Microsoft.Build.Framework.MessageImportance.High;
        private bool _relink;
        private string _checkForRelink;

        /// <summary>
        /// The resource manager supplies the strings for every Log...FromResources call in this
        /// class, so each resource name used must exist in that resource set.
        /// </summary>
        protected BaseTask() : base(new System.Resources.ResourceManager("QuabeVex.COBOL.BuildTasks.Resource", Assembly.GetExecutingAssembly()), "MFMSBuild") 
        {
            this.Parameters = new ParameterBag();
        }

        /// <summary>
        /// The bin paths are read once per process and shared by all task instances.
        /// </summary>
        static BaseTask()
        {
            VisualCOBOLBinPath = IDE.Util.NativeMethods.VisualCOBOLBin;
            VisualCOBOLBin64Path = IDE.Util.NativeMethods.VisualCOBOLBin64;
        }

        /// <summary>
        /// Returns Visual Cobol Bin Path
        /// </summary>
        public static string VisualCOBOLBinPath {
            get;
            private set;
        }

        /// <summary>
        /// Returns 64 bits Visual Cobol Bin Path
        /// </summary>
        public static string VisualCOBOLBin64Path {
            get;
            private set;
        }

        /// <summary>
        /// Parameters bag
        /// </summary>
        protected ParameterBag Parameters { get; private set; }

        protected bool Cancelled { get; set; }

        /// <summary>
        /// The importance of standard output messages (default = low)
        /// </summary>
        protected Microsoft.Build.Framework.MessageImportance OutputImportance { get { return _outputImportance; } set { _outputImportance = value; } }
        /// <summary>
        /// The importance of standard error messages (default = high)
        /// </summary>
        protected Microsoft.Build.Framework.MessageImportance ErrorImportance { get { return _errorImportance; } set { _errorImportance = value; } }

        protected ICobolBuildHost CobolBuildHost
        {
            get
            {
                return HostObject as ICobolBuildHost;
            }
        }

        /// <summary>
        /// Concatenates an environment variable with new path 
        /// </summary>
        /// <param name="envvar">env var</param>
        /// <param name="path">path to add</param>
        /// <returns>new environment variable path</returns>
        public static string AddPathToEnvVar(string envvar, string path)
        {
            if (path != null)
                path = path.Trim();
            if (envvar != null)
                envvar = envvar.Trim();
            if (path == null && envvar == null)
                return string.Empty;
            else if (path != null && envvar == null)
            {
                // An all-whitespace path with no envvar gives null, not an empty string. Callers
                // assigning this to an environment entry will remove the variable.
                if (path.Length > 0)
                    return path;
                else
                    return null;
            }
            else if (path == null)
                return envvar;    //no new path so just return the original environment var

            //if there's already a path separator appended to the path, use it, otherwise 
            //append a path separator to the path and use that
            if (path.EndsWith(Path.PathSeparator.ToString()))
                path = path + envvar;
            else
                path = path + Path.PathSeparator + envvar;

            return path;
        }

        #region IDE Environment

        public bool UseIDEEnvironmentOnBuild
        {
            get
            {
                return Parameters.GetWithDefault("UseIDEEnvironmentOnBuild", false);
            }
            set
            {
                Parameters[@"UseIDEEnvironmentOnBuild"] = value;
            }
        }

        public string IDEEnvironment
        {
            get
            {
                return (string)Parameters[@"IDEEnvironment"];
            }
            set
            {
                Parameters[@"IDEEnvironment"] = value;
            }
        }

        /// <summary>
        /// Copies the IDE's environment into the BuildInfo only when the option is on and an
        /// environment string was supplied. Matching keys are overwritten.
        /// </summary>
        protected void AddIDEEnvironment(BuildInfo info)
        {
            string ideEnvironment = IDEEnvironment;
            if (UseIDEEnvironmentOnBuild && !string.IsNullOrEmpty(ideEnvironment))
            {
                Dictionary<string, string> envVars = EnvironmentHelper.GetEnvironmentVariables(ideEnvironment);

                foreach (var de in envVars)
                {
                    info.EnvironmentVariables[de.Key] = de.Value;
                }
            }
        }

        /// <summary>
        /// This is the ProcessStartInfo counterpart of AddIDEEnvironment. It must be called before
        /// the process starts to have any effect.
        /// </summary>
        protected void AddIDEEnvironmentToProcess(ProcessStartInfo info)
        {
            string ideEnvironment = IDEEnvironment;
            if (UseIDEEnvironmentOnBuild && !string.IsNullOrEmpty(ideEnvironment))
            {
                Dictionary<string, string> envVars = EnvironmentHelper.GetEnvironmentVariables(ideEnvironment);

                foreach (var de in envVars)
                {
                    info.EnvironmentVariables[de.Key] = de.Value;
                }
            }
        }

        #endregion

        #region LaunchProcess

        /// <summary>
        /// Launch the External Process
        /// works with Cobol compiler and QuabeVex env - logging output as it goes.
        /// </summary>
        /// <param name="cmd">exe name</param>
        /// <param name="args">args for exe name</param>
        public int LaunchProcess(string cmd, string args)
        {
            int pid;
            return LaunchProcess(null, cmd, args, null, out pid, true);
        }

        /// <summary>
        /// Launch the External Process
        /// works with Cobol compiler and QuabeVex env - logging output as it goes.
        /// </summary>
        /// <param name="launchProxy">object used to launch out of proc builds</param>
        /// <param name="cmd">exe name</param>
        /// <param name="args">args for exe name</param>
        public int LaunchProcess(object launchProxy, string cmd, string args)
        {
            int pid;
            return LaunchProcess(launchProxy, cmd, args, null, out pid, true);
        }

        /// <summary>
        /// Launch the External Process
        /// works with Cobol compiler and QuabeVex env - logging output as it goes.
        /// </summary>
        /// <param name="launchProxy">object used to launch out of proc builds</param>
        /// <param name="cmd">exe name</param>
        /// <param name="args">args for exe name</param>
        /// <param name="isCobol">is the process associated with cobol</param> 
        public int LaunchProcess(object launchProxy, string cmd, string args, bool isCobol)
        {
            int pid;
            return LaunchProcess(launchProxy, cmd, args, null, out pid, isCobol);
        }

        /// <summary>
        /// Launch the External Process
        /// works with Cobol compiler and QuabeVex env - logging output as it goes.
        /// </summary>
        /// <param name="launchProxy">object used to launch out of proc builds</param>
        /// <param name="cmd">exe name</param>
        /// <param name="args">args for exe name</param>
        /// <param name="userCobcpy">cobcpy env var to use in addition to any existing cobcpy env var</param> 
        /// <param name="pid">process id of the process that was run (built-in nant tool - can be used to kill external process)</param> 
        /// <param name="isCobol">is the process associated with cobol or not</param> 
        public int LaunchProcess(object launchProxy, string cmd, string args, string userCobcpy, out int pid, bool isCobol)
        {
            return LaunchProcess(launchProxy, cmd, args, userCobcpy, out pid, isCobol, false, 0);
        }

        /// <summary>
        /// Launch the External Process
        /// works with Cobol compiler and QuabeVex env - logging output as it goes.
        /// </summary>
        /// <param name="launchProxy">object used to launch out of proc builds</param>
        /// <param name="info">Build Info object</param>
        /// <param name="pid">process id of the process that was run (built-in nant tool - can be used to kill external process)</param> 
        public int LaunchProcess(object launchProxy, BuildInfo info, out int pid)
        {
            if (info == null)
                throw new ArgumentNullException("info");

            // The value is read and written back unchanged. The path is used as-is here: it is not
            // merged with the process COBCPY, unlike the string-based overloads.
            string cobcpy = info.CobCpy;
            pid = 0;

            info.CobCpy = cobcpy; // cobcopy env var
            Log.LogMessageFromResources("SettingCobCopyTo", cobcpy);
            Log.LogMessageFromResources("LaunchingMessage", info.Executable, info.ExecutableArgs);
            // A cancel before launch returns early, before the directives file exists, so there is
            // nothing to remove.
            if (Cancelled)
                return BaseTask.BuildCancelledByUser;
            try
            {
                int exitCode = 1;
                ProcessStartInfo psi;

                // With a launch proxy the build goes through the IDE host instead of a local
                // process, and no directives file is built. If the host is absent, the result
                // stays 1 and is treated as an error.
                if (launchProxy != null)
                {
                    if (CobolBuildHost != null)
                    {

                        if (!CobolBuildHost.IsCancelled())
                        {
                            exitCode = CobolBuildHost.LaunchBuild(info);
                        }
                        // Cancellation is checked again after LaunchBuild returns, so a cancel
                        // during the build turns any exit code into BuildCancelledByUser.
                        if (CobolBuildHost.IsCancelled())
                            exitCode = BaseTask.BuildCancelledByUser;
                    }

                    return exitCode;
                }

                // The directives file is built just before the process is created. It is removed
                // only after a normal exit; an exception in between skips RemoveDirectivesFile.
                info.BuildDirectivesFile();

                psi = new ProcessStartInfo(info.Executable, info.ExecutableArgs);
                psi.CreateNoWindow = true;

                // We cannot set stdin, stdout or stderr when setting UseShellExecute=true
                psi.UseShellExecute = false;
                psi.RedirectStandardError = true;
                psi.RedirectStandardOutput = true;

                foreach (DictionaryEntry bitem in info.EnvironmentVariables)
                {
                    var bkeys = bitem.Key as string;

                    // Each value has environment references such as %NAME% expanded against this
                    // build process's environment before the child receives it, so the child never
                    // sees unexpanded references.
                    psi.EnvironmentVariables[bkeys] = Environment.ExpandEnvironmentVariables(bitem.Value as string);
                }

                // COBCPY is assigned after the BuildInfo variables are copied, so info.CobCpy wins
                // over any COBCPY entry in info.EnvironmentVariables.
                psi.EnvironmentVariables[@"COBCPY"] = cobcpy;
                psi.EnvironmentVariables[@"COBXTRANAME"] = info.ExtraIntFilePath;

                UpdateStartInfoIfNecessary(psi);

                var process = Process.Start(psi);

                pid = process.Id;

                ConcurrentLoggingHelper stdErrLogger = new ConcurrentLoggingHelper(Log, process.StandardError, _errorImportance);
                stdErrLogger.StartLogging();

                ConcurrentLoggingHelper stdOutLogger = new ConcurrentLoggingHelper(Log, process.StandardOutput, OutputImportance);
                stdOutLogger.StartLogging();

                // The HasExited poll after WaitForExit is a second guard. It adds no delay once
                // the process has exited.
                process.WaitForExit();
                while (!process.HasExited) System.Threading.Thread.Sleep(50);

                //try to make sure we've picked-up all the data
                //(WaitForExit seems to return before we have all the data - this gives a bit more time to catch-up)
                stdErrLogger.StopLogging();
                stdOutLogger.StopLogging();

                info.RemoveDirectivesFile();

                return process.ExitCode;
            }
            catch (Exception ex)
            {
                Log.LogErrorFromResources("InternalErrorOccurred");
                Log.LogErrorFromException(ex);
            }

            // Any exception is logged as an internal error and reported as exit code 1, the same
            // as a failed tool run.
            return 1; //return treated as error
        }
        /// <summary>
        /// Launch the External Process
        /// works with Cobol compiler and QuabeVex env - logging output as it goes.
        /// </summary>
        /// <param name="launchProxy">object used to launch out of proc builds</param>
        /// <param name="cmd">exe name</param>
        /// <param name="args">args for exe name</param>
        /// <param name="userCobcpy">cobcpy env var to use in addition to any existing cobcpy env var</param> 
        /// <param name="pid">process id of the process that was run (built-in nant tool - can be used to kill external process)</param> 
        /// <param name="isCobol">is the process associated with cobol or not</param> 
        /// <param name="cancelable">the process will exit at user request</param> 
        /// <param name="waitPeriod">time in milisecond to wait after exit until all data is flushed and the process termniated</param> 

        public int LaunchProcess(object launchProxy, string cmd, string args, string userCobcpy, out int pid, bool isCobol, bool cancelable, int waitPeriod)
        {

            pid = 0;
            if (userCobcpy == null)
                userCobcpy = string.Empty;
            string newCobcpy = userCobcpy;
            string cobcpy;

            // Only COBOL tools get COBCPY. The user path goes first, so its copybooks are searched
            // before those already in this process's COBCPY. For example, user "C:\cpy" and
            // existing "D:\lib" give "C:\cpy;D:\lib" on Windows.
            if (isCobol)
            {
                //if isCobol, prepend the cobcpy environment var with the supplied cobcpy environment var
                cobcpy = Environment.GetEnvironmentVariable("COBCPY") ?? string.Empty;
                // AddPathToEnvVar can return null when both paths are blank. Assigning null to an
                // environment entry leaves COBCPY unset for the child.
                newCobcpy = AddPathToEnvVar(cobcpy, userCobcpy);
                Log.LogMessageFromResources("SettingCobCopyTo", newCobcpy);
            }

            Log.LogMessageFromResources("LaunchingMessage", cmd, args);
            try
            {
                // The proxy path hands the merged COBCPY to the host, and the host's result is
                // returned unchanged. If no host is set, the result is 1.
                if (launchProxy != null)
                {
                    int exitCode = 1;
                    if (CobolBuildHost != null)
                    {
                        exitCode = CobolBuildHost.LaunchBuild(cmd, args, newCobcpy);
                    }
                    return exitCode;
                }

                //start process - cancelable if requested   
                ProcessStartInfo psi = new ProcessStartInfo(cmd, args);
                psi.CreateNoWindow = true;

                // We cannot set stdin, stdout or stderr when setting UseShellExecute=true
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;

                if (isCobol)
                {
                    psi.EnvironmentVariables[@"COBCPY"] = newCobcpy;
                }

                UpdateStartInfoIfNecessary(psi);

                Process process = Process.Start(psi);

                pid = process.Id; //store handle


                // Both loggers are created before either starts, so reading begins on both pipes
                // together. If either pipe filled with no reader, the child could block.
                ConcurrentLoggingHelper stdErrLogger = new ConcurrentLoggingHelper(Log, process.StandardError, _errorImportance);
                ConcurrentLoggingHelper stdOutLogger = new ConcurrentLoggingHelper(Log, process.StandardOutput, OutputImportance);

                stdErrLogger.StartLogging();
                stdOutLogger.StartLogging();

                if (cancelable)
                {
                    while (!process.WaitForExit(waitPeriod) && !Cancelled) ;

                    if (!Cancelled)
                    {
                        while (!process.HasExited) System.Threading.Thread.Sleep(50);

                        //try to make sure we've picked up all the data
                        //(WaitForExit seems to return before we have all the data - this gives a bit more time to catch-up)                 
                        stdErrLogger.StopLogging();
                        stdOutLogger.StopLogging();
                    }
                    else
                    {
                        // On cancel the loggers get only 1 ms to stop, and the child process is
                        // not ended here. The caller can use the returned pid to end it.
                        stdErrLogger.StopLogging(TimeSpan.FromMilliseconds(1));
                        stdOutLogger.StopLogging(TimeSpan.FromMilliseconds(1));

                        // The value is negative, so callers can tell a user cancel apart from a
                        // tool's own nonzero exit code.
                        return BaseTask.BuildCancelledByUser;
                    }
                }
                else
                {

                    process.WaitForExit();
                    while (!process.HasExited) System.Threading.Thread.Sleep(50);

                    //try to make sure we've picked up all the data
                    //(WaitForExit seems to return before we have all the data - this gives a bit more time to catch-up)                 
                    stdErrLogger.StopLogging();
                    stdOutLogger.StopLogging();

                }

                return process.ExitCode;
            }
            catch (Exception ex)
            {
                Log.LogErrorFromResources("InternalErrorOccurred");
                Log.LogErrorFromException(ex);
            }

            return 1;  //return treated as error
        }

        /// <summary>
        /// Override point for subclasses to adjust the start info, such as its environment or
        /// working folder, after the base settings and just before the process starts.
        /// </summary>
        protected virtual void UpdateStartInfoIfNecessary(ProcessStartInfo startInfo)
        {
        }

        /// <summary>
        /// Launch the External Process
        /// works with Cobol compiler and QuabeVex env
        /// </summary>
        /// <param name="launchProxy">for ide build to launch out of proc</param>
        /// <param name="cmd">exe name</param>
        /// <param name="args">args for exe name</param>
        /// <param name="isCobol">is the process associated with cobol or not</param> 
        /// <param name="outputHandler">event handler for output data redirect</param>
        /// <param name="errorHandler">event handler for error data redirect</param>
        public int LaunchProcess(object launchProxy, string cmd, string args, bool isCobol, DataReceivedEventHandler outputHandler, DataReceivedEventHandler errorHandler)
        {
            int pid;
            return LaunchProcess(launchProxy, cmd, args, null, out pid, isCobol, outputHandler, errorHandler);
        }

        public int LaunchProcess(object launchProxy, string cmd, string args, string userCobcpy, out int pid, bool isCobol, DataReceivedEventHandler outputHandler, DataReceivedEventHandler errorHandler)
        {
            ProcessStartInfo psi = new ProcessStartInfo(cmd, args);
            psi.CreateNoWindow = true;

            // We cannot set stdin, stdout or stderr when setting UseShellExecute=true
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;

            // The start info is built fresh here, so UpdateStartInfoIfNecessary is applied. The
            // launch proxy argument is passed along but never used by the handler-based path.
            return LaunchProcess(launchProxy, cmd, args, userCobcpy, out pid, isCobol, outputHandler, errorHandler, psi, true);
        }

        /// <summary>
        /// Launch the External Process
        /// works with Cobol compiler and QuabeVex env
        /// </summary>
        /// <param name="psi">ProcessStartInfo used for launching the process</param>    
        /// <param name="outputHandler">event handler for output data redirect</param>
        /// <param name="errorHandler">event handler for error data redirect</param>
        public int LaunchProcess(ProcessStartInfo psi, DataReceivedEventHandler outputHandler, DataReceivedEventHandler errorHandler)
        {
            int pid;
            // A caller-supplied start info skips UpdateStartInfoIfNecessary, so a subclass cannot
            // override settings the caller chose. COBCPY is never touched because isCobol is
            // false.
            return LaunchProcess(HostObject, psi.FileName, psi.Arguments, null, out pid, false, outputHandler, errorHandler, psi, false);
        }

        private int LaunchProcess(object launchProxy, string cmd, string args, string userCobcpy, out int pid, bool isCobol,
            DataReceivedEventHandler outputHandler, DataReceivedEventHandler errorHandler, ProcessStartInfo psi, bool useUpdateStartInfo)
        {
            pid = 0;
            if (userCobcpy == null)
                userCobcpy = string.Empty;
            string newCobcpy = userCobcpy;

            if (isCobol)
            {
                //if isCobol, prepend the cobcpy environment var with the supplied cobcpy environment var
                string cobcpy = Environment.GetEnvironmentVariable(@"COBCPY") ?? string.Empty;
                newCobcpy = AddPathToEnvVar(cobcpy, userCobcpy);
                Log.LogMessageFromResources("SettingCobCopyTo", newCobcpy);
            }

            Log.LogMessageFromResources("LaunchingMessage", cmd, args);
            try
            {
                // These flags are forced even on a caller's start info. The async line reads below
                // need redirected streams and UseShellExecute set to false.
                psi.CreateNoWindow = true;

                // We cannot set stdin, stdout or stderr when setting UseShellExecute=true
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;

                if (isCobol)
                {
                    psi.EnvironmentVariables[@"COBCPY"] = newCobcpy;
                }

                if (useUpdateStartInfo)
                {
                    UpdateStartInfoIfNecessary(psi);
                }

                Process process = new Process();

                process.StartInfo = psi;
                process.OutputDataReceived += outputHandler;
                process.ErrorDataReceived += errorHandler;

                process.Start();

                // Begin async read.
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();

                pid = process.Id;
                process.WaitForExit();

                while (!process.HasExited) System.Threading.Thread.Sleep(50);

                // Reads are cancelled and handlers detached only on success. After an exception
                // the process object keeps its handler references.
                process.CancelErrorRead();
                process.CancelOutputRead();

                process.OutputDataReceived -= outputHandler;
                process.ErrorDataReceived -= errorHandler;

                return process.ExitCode;
            }
            catch (Exception ex)
            {
                Log.LogErrorFromResources("InternalErrorOccurred");
                Log.LogErrorFromException(ex);
            }

            return 1;  //return treated as error
        }
        #endregion

        #region Task bool and int property helper functions


        /// <summary>
        /// Missing or empty metadata gives the default silently. Text that bool.Parse rejects logs
        /// a warning and also gives the default.
        /// </summary>
        public bool GetAttributeWithDefault(ITaskItem taskItem, string attribute, bool defaultValue)
        {
            if (taskItem == null)
                throw new ArgumentNullException("taskItem");

            string metadata = taskItem.GetMetadata(attribute);
            if (string.IsNullOrEmpty(metadata))
                return defaultValue;

            try
            {
                return bool.Parse(metadata);
            }
            catch
            {
                Log.LogWarningFromResources("BoolHasInvalidValue", taskItem.ItemSpec, attribute, metadata, defaultValue);
            }

            return defaultValue;
        }

        public static string GetAttributeWithDefault(ITaskItem taskItem, string attribute, string defaultValue)
        {
            if (taskItem == null)
                throw new ArgumentNullException("taskItem");

            string metadata = taskItem.GetMetadata(attribute);
            if (!string.IsNullOrEmpty(metadata))
            {
                return metadata;
            }

            return defaultValue;
        }

        /// <summary>
        /// Returns true whenever the metadata is present, even when parsing fails. In that case
        /// value stays false and a warning is logged. So true means present, not valid.
        /// </summary>
        public virtual bool GetAttribute(ITaskItem taskItem, string attribute, out bool value)
        {
            if (taskItem == null)
                throw new ArgumentNullException("taskItem");

            value = false;
            string metadata = taskItem.GetMetadata(attribute);
            if (string.IsNullOrEmpty(metadata))
                return false;
            try
            {
                value = bool.Parse(metadata);
            }
            catch
            {
                Log.LogWarningFromResources("BoolHasInvalidValue", taskItem.ItemSpec, attribute, metadata, false);
            }

            return true;
        }

        /// <summary>
        /// Same contract as the bool form: true means present, and unparsable text leaves value at
        /// 0 with a warning.
        /// </summary>
        public bool GetAttribute(ITaskItem taskItem, string attribute, out int value)
        {
            if (taskItem == null)
                throw new ArgumentNullException("taskItem");

            value = 0;
            string metadata = taskItem.GetMetadata(attribute);
            if (string.IsNullOrEmpty(metadata))
                return false;
            try
            {
                value = int.Parse(metadata);
            }
            catch
            {
                Log.LogWarningFromResources("IntHasInvalidValue", taskItem.ItemSpec, attribute, metadata, 0);
            }

            return true;
        }

        #endregion

        #region Relink

        /// <summary>
        /// "true" or "false" sets the relink flag. Any other non-empty text clears the flag and
        /// switches to check-only mode. Empty or null resets check-only mode but keeps the previous
        /// relink flag.
        /// </summary>
        public string Relink
        {
            get { return _checkForRelink; }
            set
            {
                _checkForRelink = value;
                CheckForRelinkOnly = false;
                if (!String.IsNullOrEmpty(_checkForRelink))
                {
                    bool relink;
                    if (!bool.TryParse(_checkForRelink, out relink))
                    {
                        relink = false;
                        CheckForRelinkOnly = true;
                    }
                    _relink = relink;
                }
            }
        }

        protected bool CheckForRelinkOnly { get; set; }

        protected bool RelinkOnly
        {
            get { return _relink; }
        }

        /// <summary>
        /// This always returns false, whatever the file name or relink settings.
        /// </summary>
        public bool ShouldRelink(string fileName)
        {
            return false;
        }

        #endregion
    }
}
