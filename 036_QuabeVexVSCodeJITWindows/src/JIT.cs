/*
 * Entry point that acts on its first argument. "/r" or "/u" (any case) register or unregister the
 * helper through Utils. An argument matching the three-field hex pattern is a debug request for a
 * running process, and VS Code is launched only if the user answers Yes. Anything else goes whole
 * to JITDebug.Execute, and missing arguments return -1.
 */
using QuabeVex.VSCodeJIT.Shared;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using QuabeVex.Debugger.Shared.Properties;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.VSCodeJIT.Windows
{
    internal class JIT
    {
        private static readonly ILogger g_logger = LogFactory.GetLogger(typeof(JIT));

        /// <summary>
        /// Finds three percent-prefixed hex fields, as in "%1a2c%0%fffffffe". The first field is
        /// the process ID and the third selects the message. The match is not anchored, so
        /// surrounding text is allowed.
        /// </summary>
        private static Regex JITAttachRegex = new Regex(@"\%([\da-f]+)\%([\da-f]+)\%([\da-f]+)", RegexOptions.IgnoreCase);

        static int Main(string[] args)
        {
            if (args == null || args.Length == 0)
            {
                Utils.OutputMessage(Resources.ArgumentsMissingWindows);
                return -1;
            }

            string arg0 = args[0];

            if (arg0.Equals("/r", StringComparison.OrdinalIgnoreCase))
            {
                Utils.Register();
                return 0;
            }
            else if (arg0.Equals("/u", StringComparison.OrdinalIgnoreCase))
            {
                Utils.Unregister();
                return 0;
            }
            else if (JITAttachRegex.IsMatch(arg0))
            {
                Match match = JITAttachRegex.Match(arg0);
                int processID = int.Parse(match.Groups[1].Value, NumberStyles.HexNumber);
                string exception = string.Empty;
                // HexNumber reads eight-digit values as two's complement, so "fffffffe" gives -2
                // and selects DebugBreak. More than eight digits throws OverflowException.
                int exitCode = int.Parse(match.Groups[3].Value, NumberStyles.HexNumber);
                switch (exitCode)
                {
                    case 0:
                        exception = JITResources.ProcessorFault;
                        break;
                    case -1:
                        exception = JITResources.PlusA;
                        break;
                    case -2:
                        exception = JITResources.DebugBreak;
                        break;
                    case -3:
                        exception = JITResources.WaitForAttachment;
                        break;
                    default:
                        // The uint cast prints the code unsigned, so "c0000005" (a negative int)
                        // is appended as 3221225477.
                        uint code = (uint)exitCode;
                        exception = $"{JITResources.RuntimeError}{code}";
                        break;
                }
                if (!string.IsNullOrEmpty(exception))
                {
                    string processName;
                    try
                    {
                        // This throws if the process has exited, and the prompt then shows an
                        // empty name.
                        processName = Process.GetProcessById(processID).ProcessName;
                    }
                    catch
                    {
                        processName = string.Empty;
                    }
                    // Any answer but Yes returns 0 without launching a debugger.
                    if (!Utils.ShowMessageBox(string.Format(Resources.DebugPrompt, exception, processID, processName)))
                    {
                        return 0;
                    }
                }
                return JITDebug.LaunchVsCode(processID);
            }
            else
            {
                return JITDebug.Execute(args);
            }
        }
    }
}
