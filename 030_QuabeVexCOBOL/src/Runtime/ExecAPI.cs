using System;
using System.Diagnostics;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Runs an operating-system command (CALL "SYSTEM", X"91" function 35) through the command
    /// shell and waits for it; the result is its exit code, or -1 when it cannot be started.
    /// </summary>
    internal static class ExecAPI
    {
        internal static int SystemExec(string command)
        {
            ProcessStartInfo start = RuntimePlatform.IsWindows
                ? new ProcessStartInfo("cmd.exe", "/c " + command)
                : new ProcessStartInfo("/bin/sh", "-c \"" + command.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");
            start.UseShellExecute = false;
            try
            {
                using (Process process = Process.Start(start))
                {
                    process.WaitForExit();
                    return process.ExitCode;
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>X"91" function 35: runs the command line of the given length.</summary>
        internal static int X91Exec(RunUnit runUnit, Reference commandLine, byte length)
        {
            return SystemExec(commandLine.GetString(length, runUnit).Trim());
        }
    }
}
