/*
 * Collects the Win32 and assembly-cache entry points the runtime calls through P/Invoke: library
 * loading, file and volume queries, console handle inspection, network drive mapping, message
 * boxes, and creation of cache enumerators and name objects built on the COM interfaces declared
 * alongside. The declarations hold no logic; their marshalling attributes decide how strings,
 * buffers and enums cross to native code, so every signature must match its native function
 * exactly.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using QuabeVex.COBOL.Runtime.COM;
using Microsoft.Win32.SafeHandles;

namespace QuabeVex.COBOL.Runtime
{
    internal static class NativeMethods
    {
        /// <summary>
        /// Returns IntPtr.Zero on failure; with SetLastError false, Marshal.GetLastWin32Error does
        /// not report the cause.
        /// </summary>
        [DllImport("kernel32", SetLastError = false)]
        internal static extern IntPtr LoadLibrary(string FileName);

        /// <summary>
        /// The enums pass as 32-bit unsigned values; on failure the SafeFileHandle is invalid and
        /// GetLastWin32Error gives the reason.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern SafeFileHandle CreateFile(string FileName, [MarshalAs(UnmanagedType.U4)] FileAccess FileAccess, [MarshalAs(UnmanagedType.U4)] FileShare FileShare, int SecurityAttributes, [MarshalAs(UnmanagedType.U4)] FileMode CreationDisposition, int Flags, IntPtr Template);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = false)]
        internal static extern int GetDriveType([MarshalAs(UnmanagedType.LPTStr)] string rootPathName);

        [DllImport("kernel32.dll", SetLastError = false)]
        internal static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer, uint VolumeNameSize, ref uint VolumeSerialNumber, ref uint MaximumComponentLength, ref uint FileSystemFlags, StringBuilder FileSystemNameBuffer, uint FileSystemNameSize);

        /// <summary>
        /// Returns an HRESULT rather than throwing, so callers check it before using ppEnum.
        /// </summary>
        [DllImport("fusion.dll")]
        internal static extern int CreateAssemblyEnum(out IAssemblyEnum ppEnum, IntPtr pUnkReserved, IAssemblyName pName, AssemblyCacheFlags flags, IntPtr pvReserved);

        [DllImport("fusion.dll", SetLastError = false)]
        internal static extern int CreateAssemblyNameObject(out IAssemblyName ppAssemblyNameObj, [MarshalAs(UnmanagedType.LPWStr), In] string szAssemblyName, CreateAssemblyNameObjectFlags flags, IntPtr pvReserved);

        [DllImport("kernel32", SetLastError = true)]
        internal static extern bool GetDiskFreeSpaceEx(string Path, out long bytesAvail, out long bytesOnDisk, out long freeBytesOnDisk);

        /// <summary>
        /// Passed to GetStdHandle, whose handle GetFileType can classify as disk, character
        /// (console) or pipe.
        /// </summary>
        internal const int STD_INPUT_HANDLE = -10;
        internal const int STD_OUTPUT_HANDLE = -11;
        internal const int STD_ERROR_HANDLE = -12;

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int GetStdHandle(int handle_id);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern Int32 GetFileType(Int32 handle);

        /// <summary>
        /// Flags lets FILE_TYPE_REMOTE be tested as a bit alongside the basic type value.
        /// </summary>
        [Flags]
        internal enum FileType
        {
            FILE_TYPE_UNKNOWN = 0x0000,
            FILE_TYPE_DISK = 0x0001,
            FILE_TYPE_CHAR = 0x0002,
            FILE_TYPE_PIPE = 0x0003,
            FILE_TYPE_REMOTE = 0x8000
        }

        /// <summary>
        /// length is the capacity of remoteName in characters going in; when the buffer is too
        /// small the call fails and writes the needed size back.
        /// </summary>
        [DllImport("mpr.dll", EntryPoint = "WNetGetConnection", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern int WNetGetConnection(string localName, StringBuilder remoteName, ref int length);

        /// <summary>
        /// Returns the id of the button pressed; type holds the button and icon flags.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern int MessageBox(IntPtr hWnd, string text, string caption, uint type);
    }
}
