using System;

namespace QuabeVex.COBOL.Runtime.Platform.Common;

public sealed partial class NativeProcedurePointerStore
{
    /// <summary>
    /// A procedure pointer to the entry point in this library, or null when the library does not
    /// export it. Native programs return their RETURN-CODE in a pointer-sized register.
    /// </summary>
    private static NativeProcedurePointer GetNativeProcedurePointer_UNSAFE(IUnmanagedLibrary lib, string programOrEntryPoint)
    {
        if (lib.GetProcAddress(programOrEntryPoint) == IntPtr.Zero)
            return null;

        return new NativeProcedurePointer(lib, programOrEntryPoint, IntPtr.Size == 4);
    }
}
