/*
 * Exposes two COBOL-callable Win32 start-up helpers. COB32API registers a fixed list of native
 * libraries with the run unit's platform data. PC_WIN_INIT fills the caller's handle, show-mode
 * and command-line fields, sizing the handles by whether the run unit is 64-bit.
 * getPreviousInstance supplies the second handle by scanning the processes that share this
 * process's name.
 */
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    [CLSCompliant (false)]
	  [Callable]
    public class OWAPI32
    {
		#region show window constants
        private const Int32 SW_HIDE = 0;
        private const Int32 SW_SHOWNORMAL = 1;
        private const Int32 SW_NORMAL = 1;
        private const Int32 SW_SHOWMINIMIZED = 2;
        private const Int32 SW_SHOWMAXIMIZED = 3;
        private const Int32 SW_MAXIMIZE = 3;
        private const Int32 SW_SHOWNOACTIVATE = 4;
        private const Int32 SW_SHOW = 5;
        private const Int32 SW_MINIMIZE = 6;
        private const Int32 SW_SHOWMINNOACTIVE = 7;
        private const Int32 SW_SHOWNA = 8;
        private const Int32 SW_RESTORE = 9;
        private const Int32 SW_SHOWDEFAULT = 10;
        private const Int32 SW_FORCEMINIMIZE = 11;
        private const Int32 SW_MAX = 11;
		#endregion

		/// <summary>
		/// Libraries are registered in this order, and COB32API returns 1 at the first one that
		/// fails, leaving earlier registrations in place.
		/// </summary>
		private static readonly string[] dllNames = { "shell32", "comdlg32", "comctl32", "advapi32", "gdi32", "user32", "kernel32", "msvcrt" };

		[Callable]
		public static System.Int32 COB32API()
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			foreach (var name in dllNames)
				if (RuntimePlatform.RegisterUnmanagedLibrary(ru.PlatformData, name) == IntPtr.Zero)
					return 1;
			return 0;
		}

		[Callable]
		public static int PC_WIN_INIT(Reference hInstance, Reference hPrevInstance, Reference lpszCmdLine, Reference nCmdShow)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			//this should never fail
			IntPtr instance = RuntimePlatform.GetHInstance();

			// A 32-bit run unit gets 4-byte COMP-5 handles; otherwise they are 8 bytes.
			if (!ru.Is64bit)
			{
				hInstance.Put4Comp5((uint)(instance.ToInt32()));
				hPrevInstance.Put4Comp5((uint)(int)getPreviousInstance());
			}
			else
			{
				hInstance.Put8Comp5((ulong)(instance.ToInt64()));
				hPrevInstance.Put8Comp5((ulong)(long)getPreviousInstance());
			}
			nCmdShow.Put4Comp5((uint)SW_NORMAL);
			string cmdLine = Environment.CommandLine;
			// Everything up to the first space outside a leading quoted part is dropped as the
			// program name; "app.exe  -x" leaves "-x", and no space leaves an empty line.
			int nameEnd = cmdLine.StartsWith("\"") ? cmdLine.IndexOf('"', 1) + 1 : 0;
			if (cmdLine.IndexOf(" ", nameEnd) != -1)
				cmdLine = cmdLine.Substring(cmdLine.IndexOf(" ", nameEnd)).TrimStart();
			else
				cmdLine = String.Empty;
			// The trailing NUL lets the caller read the line as a zero-terminated string; an empty
			// command line becomes just the terminator.
			cmdLine += (char)0;

			byte[] bytes = ru.CurrentCodePage.GetBytes(cmdLine);
			Reference lpszCmdLineRef = new Reference(bytes);
			// The encoded bytes are wrapped in a new Reference, and only its address is stored in
			// lpszCmdLine.
			lpszCmdLine.PutPointer(lpszCmdLineRef, ru);

			return 0;
		}

		private static IntPtr getPreviousInstance()
		{
			Process current = Process.GetCurrentProcess();
			Process[] processes = Process.GetProcessesByName(current.ProcessName);
			// The single match is this process itself, so there is no previous instance.
			if (processes.Length == 1)
				return IntPtr.Zero;
			int myId = current.Id;
			IntPtr prevHandle = IntPtr.Zero;

			//Loop through the array to find the previous instance of this application
			foreach (Process process in processes)
			{
				// With several other matches, the last one in the returned array wins.
				if (myId != process.Id)
					prevHandle = process.Handle;
			}
			return prevHandle;
		}
    }
}
