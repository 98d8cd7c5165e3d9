/*
 * Declares kernel32 entry points for loading a native library at run time and finding an exported
 * function in it by name.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.BuildTasks
{
  internal sealed class NativeMethods
  {
    [DllImport("kernel32.dll")]
    internal static extern IntPtr LoadLibrary(string dllname);

    [DllImport("kernel32.dll")]
    internal static extern IntPtr GetProcAddress(IntPtr hModule, string procname);

    private NativeMethods()
    {
    }
  } 
}
