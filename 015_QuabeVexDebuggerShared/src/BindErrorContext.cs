/*
 * Byte-packed sequential struct pairing a pending DBID with an error code for native interop.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct BindErrorContext
    {
        public DBID PendingDBID;
        public COMP4X errorCode;
    }
}
