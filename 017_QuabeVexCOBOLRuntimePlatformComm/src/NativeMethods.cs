/*
 * Declares the Windows kernel32 loader calls and the libdl dlopen and dlsym calls as P/Invoke
 * signatures, with no logic of their own.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Runtime.Platform.Common;

/// <summary>
/// Windows loader calls (kernel32) used by NativeDll and SafeLibraryHandle.
/// </summary>
internal static class NativeMethods
{
    /// <summary>
    /// SetErrorMode flags: the first suppresses the system critical-error message box, the second
    /// the box shown when a file cannot be found.
    /// </summary>
    internal const uint SEM_FAILCRITICALERRORS = 0x0001;
    internal const uint SEM_NOOPENFILEERRORBOX = 0x8000;

    [DllImport("kernel32.dll")]
    internal static extern uint SetErrorMode(uint uMode);

    [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    internal static extern SafeLibraryHandle LoadLibrary(string fileName);

    [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    internal static extern IntPtr GetModuleHandle(string moduleName);

    /// <summary>
    /// kernel32 exports GetProcAddress only in an ANSI form, so the entry-point name is marshalled
    /// as ANSI while the other imports use CharSet.Auto.
    /// </summary>
    [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
    internal static extern IntPtr GetProcAddress(SafeLibraryHandle hModule, string procName);

    [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    internal static extern int GetModuleFileName(SafeLibraryHandle hModule, StringBuilder fileName, int size);

    /// <summary>
    /// This overload takes a raw handle such as the one GetModuleHandle returns, which adds no
    /// reference to the module.
    /// </summary>
    [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    internal static extern int GetModuleFileName(IntPtr hModule, StringBuilder fileName, int size);

    [DllImport("kernel32.dll", SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    internal static extern bool FreeLibrary(IntPtr hModule);
}

/// <summary>
/// Shared-object loader calls (libdl) used by NativeSharedObject.
/// </summary>
internal static class NativeSOMethods
{
    [DllImport("libdl.so.2")]
    internal static extern IntPtr dlopen(string fileName, int flags);

    [DllImport("libdl.so.2")]
    internal static extern IntPtr dlsym(IntPtr handle, string symbol);
}
