/*
 * Launches a program in a new console through the Win32 CreateProcessW call, using the arguments,
 * environment variables and working directory from a ProcessStartInfo, and returns a Process for
 * the new id. After a successful start, a background thread blocks on the native process handle,
 * raises Exited once the process ends and then closes both native handles. Every unmanaged buffer
 * built for the call is freed before Start returns, whether or not creation succeeded.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.VsCodeDebugProtocol
{
    internal class WindowsProcess : IDisposable
    {
        private static readonly ILogger g_logger = LogFactory.GetLogger(typeof(WindowsProcess));

        private const int CREATE_NEW_CONSOLE      = 0x00000010;
        private const int NORMAL_PRIORITY_CLASS   = 0x00000020;
        /// <summary>
        /// This flag is needed because Marshal.StringToHGlobalUni builds the environment block as
        /// UTF-16 text.
        /// </summary>
        private const int CREATE_UNICODE_ENVIRONMENT = 0x00000400;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Winapi)]
        internal static extern bool CreateProcessW(IntPtr lpApplicationName, IntPtr lpCommandLine, IntPtr lpProcessAttributes, IntPtr lpThreadAttributes, bool bInheritHandles, UInt32 dwCreationFlags, IntPtr lpEnvironment, IntPtr lpCurrentDirectory, IntPtr lpStartupInfo, IntPtr lpProcessInformation);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Winapi)]
        internal static extern int GetStartupInfoW(IntPtr info);

        [DllImport("kernel32.dll", CallingConvention = CallingConvention.Winapi)]
        internal static extern int WaitForSingleObject(IntPtr handle, uint timeout);

        [DllImport("kernel32.dll", CallingConvention = CallingConvention.Winapi)]
        internal static extern int CloseHandle(IntPtr handle);

        [StructLayout(LayoutKind.Sequential)]
        private struct ProcessInformation
        {
            public IntPtr hProcess;
            public IntPtr hThread;
            public UInt32 dwProcessId;
            public UInt32 dwThreadId;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct StartupInfo
        {
            public Int32  cb;
            public IntPtr lpReserved;
            public IntPtr lpDesktop;
            public IntPtr lpTitle;
            public UInt32 dwX;
            public UInt32 dwY;
            public UInt32 dwXSize;
            public UInt32 dwYSize;
            public UInt32 dwXCountChars;
            public UInt32 dwYCountChars;
            public UInt32 dwFillAttribute;
            public UInt32 dwFlags;
            public UInt16 wShowWindow;
            public UInt16 cbReserved2;
            public IntPtr lpReserved2;
            public IntPtr hStdInput;
            public IntPtr hStdOutput;
            public IntPtr hStdError;
        }

        /// <summary>
        /// This event is raised on the wait thread, not on the caller's thread, and its sender is
        /// null.
        /// </summary>
        internal event EventHandler Exited;

        internal WindowsProcess()
        {
        }

        internal bool Start(ProcessStartInfo info, out Process process)
        {
            process = null;

            // The file name is quoted so that a path with spaces stays one token, and the
            // arguments are appended as given. For example, FileName C:\a b\x.exe with Arguments
            // -v gives "C:\a b\x.exe" -v. Because lpApplicationName is passed as zero, Windows
            // takes the program from this command line.
            var command = $"\"{info.FileName}\" {info.Arguments}";
            IntPtr lpCommandLine = Marshal.StringToHGlobalUni(command);

            var startupInfo = new StartupInfo();
            startupInfo.cb = Marshal.SizeOf(startupInfo);
            IntPtr lpStartupInfo = Marshal.AllocHGlobal(Marshal.SizeOf(startupInfo));
            Marshal.StructureToPtr(startupInfo, lpStartupInfo, false);
            // GetStartupInfoW overwrites the buffer with the calling process's own startup
            // information, and the child then receives that.
            GetStartupInfoW(lpStartupInfo);

            var processInformation = new ProcessInformation();
            IntPtr lpProcessInformation = Marshal.AllocHGlobal(Marshal.SizeOf(processInformation));

            IntPtr lpEnvironment = Marshal.StringToHGlobalUni(CreateEnvironmentString(info.EnvironmentVariables));
            // An empty or null working directory passes zero, which makes the child start in the
            // caller's current directory.
            IntPtr lpCurrentDirectory = string.IsNullOrEmpty(info.WorkingDirectory) ? IntPtr.Zero : Marshal.StringToHGlobalUni(info.WorkingDirectory);

            var dwCreationFlags = (UInt32)(CREATE_NEW_CONSOLE | NORMAL_PRIORITY_CLASS | CREATE_UNICODE_ENVIRONMENT);
            var ret = CreateProcessW(IntPtr.Zero, lpCommandLine, IntPtr.Zero, IntPtr.Zero, true, dwCreationFlags, lpEnvironment, lpCurrentDirectory, lpStartupInfo, lpProcessInformation);

            if (ret)
            {
                processInformation = Marshal.PtrToStructure<ProcessInformation>(lpProcessInformation);
                process = Process.GetProcessById((int)processInformation.dwProcessId);

                // Wait for process exit in other thread.
                var thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WaitForExit));
                // The wait thread takes ownership of the process and thread handles, and it is the
                // only place where they are closed.
                thread.Start(new Tuple<IntPtr, IntPtr>(processInformation.hProcess, processInformation.hThread));
            }
            else
            {
                // On failure, process stays null and no wait thread starts, so Exited is never
                // raised for this call.
                g_logger.LogError("CreateProcess failed.");
            }

            Marshal.FreeHGlobal(lpCommandLine);
            Marshal.FreeHGlobal(lpStartupInfo);
            Marshal.FreeHGlobal(lpProcessInformation);
            Marshal.FreeHGlobal(lpEnvironment);
            if (lpCurrentDirectory != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(lpCurrentDirectory);
            }

            return ret;
        }

        // Callback method for thread.
        void WaitForExit(object startObject)
        {
            var processInformation = (Tuple<IntPtr, IntPtr>)startObject;

            // UInt32.MaxValue is INFINITE, so this call blocks until the process ends.
            WaitForSingleObject(processInformation.Item1, UInt32.MaxValue);

            Exited?.Invoke(null, new EventArgs());

            CloseHandle(processInformation.Item1);
            CloseHandle(processInformation.Item2);
        }

        private static string CreateEnvironmentString(StringDictionary env)
        {
            var buf = new StringBuilder();
            foreach (var key in env.Keys)
            {
                // StringDictionary stores keys in lowercase, so variable names reach the child in
                // lowercase. Each entry ends with a null character.
                buf.AppendFormat("{0}={1}\0", key, env[(string)key]);
            }

            // The extra null ends the block. For example, A=1 and B=2 give A=1\0B=2\0\0, and an
            // empty dictionary gives a single \0.
            buf.Append("\0");
            return buf.ToString();
        }

        /// <summary>
        /// There is nothing to release here, because the native handles are closed by the wait
        /// thread.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
