using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// A pointer field of a native record, 8 bytes wide in both 32-bit and 64-bit engines.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct PTR64
    {
        public ulong ptr;

        public IntPtr ToPtr()
        {
            return new IntPtr((long)ptr);
        }
    }
}
