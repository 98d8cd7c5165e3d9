using System;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.Program
{
    /// <summary>Loads a native library that managed programs call into, once per process.</summary>
    internal static class UnmanagedModule
    {
        internal static IntPtr Load(string moduleName)
        {
            try
            {
                return RuntimePlatform.LoadNativeLibrary(moduleName);
            }
            catch (Exception)
            {
                // not on this machine: its entry points fail when they are called
                return IntPtr.Zero;
            }
        }
    }
}
