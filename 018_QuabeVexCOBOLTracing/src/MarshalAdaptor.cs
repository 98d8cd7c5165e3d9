using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Marshalling sizes for the emitters, as the interop marshaller gives them.
    /// </summary>
    internal static class MarshalAdaptor
    {
        internal static int SizeOf(Type t)
        {
            return Marshal.SizeOf(t);
        }
    }
}
