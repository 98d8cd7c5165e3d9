namespace QuabeVex.VSCodeJIT.Shared
{
    using QuabeVex.COBOL.Logger;
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Threading;

    public static class JITDebug
    {
        private static readonly ILogger g_logger = LogFactory.GetLogger(typeof(JITDebug));
        internal static readonly bool IsUnix = Environment.OSVersion.Platform == PlatformID.Unix;

        /// <summary>
        /// Executes the specified arguments.
        /// </summary>
        /// <param name="args">The command-line arguments provided to us by Animator.
        ///
        /// Example: %P999999 /core d:/temp/92442-78580-15-jit-core-78580.cob</param>
        /// <returns></returns>
        public static int Execute(string[] args)
        {
            // No arguments at all returns -1, unlike the other failures below, which return 0.
            if (args == null || args.Length == 0)
            {
                OutputMessage(Resources.ArgumentsMissing);
                return -1;
            }

            int processId;
            string argument = args[0];
            if (IsJITArgument(argument))
            {
                // The digits after "%P" are hexadecimal, so "%P1A" gives process id 26. Parse
                // failure returns 0, not -1.
                if (!int.TryParse(argument.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out processId))
                {
                    OutputMessage(Resources.InvalidProcessId);
                    return 0;
                }
            }
            else
            {
                OutputMessage(Resources.ProcessIdMissing);
                return 0;
            }

            return LaunchVsCode(processId);
        }

        public static int LaunchVsCode(int processId)
        {
            string fileName;
            string cmdLineArgs;

            string workingDirectory = Environment.CurrentDirectory;
            if (IsUnix)
            {
                // "code ." is run through a shell so the editor command is found on the path and
                // opens the current folder.
                fileName = "sh";
                cmdLineArgs = "-c \"code .\"";
            }
            else
            {
                fileName = "cmd";
                cmdLineArgs = "/c code .";
            }
            using (Process process = new Process())
            {
                var psi = new ProcessStartInfo(fileName, cmdLineArgs)
                {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    ErrorDialog = false,
                    WorkingDirectory = workingDirectory
                };
                // The editor sees this variable in its environment; the id is written in decimal
                // here, though it was parsed from hex.
                psi.EnvironmentVariables["MF_JIT_VSCODE"] = processId.ToString();
                process.StartInfo = psi;

                process.OutputDataReceived += Process_OutputDataReceived;
                process.ErrorDataReceived += Process_ErrorDataReceived;

                // A launch failure returns 0 without waiting for the mutex.
                if (!process.Start())
                {
                    OutputMessage(Resources.LaunchFailed);
                    return 0;
                }

                // Both streams are redirected, so they are read asynchronously and only logged.
                process.BeginErrorReadLine();
                process.BeginOutputReadLine();

                // Pause for up to 20 seconds waiting for VS Code to create the the named mutex we are expecting
                string name = string.Format("COBANIM_VSCODEBDG_{0}", processId);
                bool succeeded;
                int attempts = 0;
                // Polls once a second: at most 20 failed opens, so about 20 seconds before giving
                // up. The loop exits as soon as the mutex exists, which is taken as the editor's
                // signal that its debugger is ready.
                do
                {
                    if (!(succeeded = Mutex.TryOpenExisting(name, out Mutex mutex)))
                    {
                        // Failed to open the mutex, pause for a second and try again
                        Thread.Sleep(TimeSpan.FromSeconds(1));
                        attempts++;
                    }
                    else
                    {
                        // Only existence matters; the handle is released right away and a failure
                        // while closing is logged without changing the result.
                        try
                        {
                            // Close our handle on the mutex
                            mutex.Close();
                            mutex.Dispose();
                        }
                        catch (Exception ex)
                        {
                            g_logger.LogError(ex);
                        }
                    }
                }
                while (!succeeded && attempts < 20);

                // 1 means the editor signalled readiness in time, 0 means it did not or could not
                // be launched, and -1 is reserved for missing arguments.
                return succeeded ? 1 : 0;
            }
        }

        /// <summary>
        /// Handles the ErrorDataReceived event of the Process control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataReceivedEventArgs"/> instance containing the event data.</param>
        private static void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            var data = e.Data;
            if (!string.IsNullOrEmpty(data))
            {
                g_logger.LogDebug("ErrorDataReceived(" + data + ")");
            }
        }

        /// <summary>
        /// Handles the OutputDataReceived event of the Process control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataReceivedEventArgs"/> instance containing the event data.</param>
        private static void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            var data = e.Data;
            if (!string.IsNullOrEmpty(data))
            {
                g_logger.LogDebug("OutputDataReceived(" + data + ")");
            }
        }

        public static bool IsJITArgument(string arg)
        {
            // Case-insensitive, so "%p" is accepted as well; arg must not be null.
            return arg.StartsWith("%P", System.StringComparison.OrdinalIgnoreCase);
        }

        private static void OutputMessage(string message)
        {
            Console.WriteLine(message);
        }
    }
}
