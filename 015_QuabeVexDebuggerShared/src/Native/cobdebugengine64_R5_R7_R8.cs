/*
 * Declares functions exported by the native cobdebugengine64.dll, grouped in three static classes
 * and bound by export name with the Cdecl convention. Handles and contexts go by reference so the
 * native side can read and fill them, while nint parameters carry raw pointers to buffers the
 * caller allocates.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.Native
{
    /// <summary>
    /// The class is public but every member is internal, so these functions can be called only from
    /// this assembly.
    /// </summary>
    public static class cobdebugengine64_R5
    {
        [DllImport("cobdebugengine64.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern byte EVENTGETDETACHFLAG(ref DBID eventId, ref byte realId);
        [DllImport("cobdebugengine64.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern byte EVENTGETDESTROYREASON(ref DBID eventId, ref byte realId);
        /// <summary>
        /// Each byte array reaches native code as a pointer to its first element with no length, so
        /// any end marker must be inside the bytes.
        /// </summary>
        [DllImport("cobdebugengine64.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CREATEPENDINGBP(ref long processHandle, ref PendingBPContext pendingBPStruct, ref DBID pendingContext, byte[] statement, byte[] expressionName);
    }
    public static class cobdebugengine64_R7
    {
        /// <summary>
        /// The caller owns the memory behind BPInfo and must keep it valid until the call returns;
        /// BPWPIFlag may be written back through its reference.
        /// </summary>
        [DllImport("cobdebugengine64.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETBPINFO(ref DBID eventInfo, nint BPInfo, ref byte BPWPIFlag);
        [DllImport("cobdebugengine64.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETWPINFO(ref DBID eventInfo, nint WPInfo);
        [DllImport("cobdebugengine64.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern byte EVENTGETDETACHFLAG2(ref DBID eventId, ref byte realId);
        [DllImport("cobdebugengine64.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern byte EVENTGETDESTROYREASON2(ref DBID eventId, ref byte realId);
        [DllImport("cobdebugengine64.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETHITCOUNT(ref DBID pendingHandle, ref uint count);
    }
    public static class cobdebugengine64_R8
    {
        /// <summary>
        /// parseErrorText points to a caller-supplied buffer, and parseString and filename follow
        /// the same rule as the byte arrays above.
        /// </summary>
        [DllImport("cobdebugengine64.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int PARSEEXPRESSIONINCONTEXT2(uint parseFlags, uint radix, ref long processHandle, ref CobolExpressionContext expressionContext, byte[] parseString, ref DBID expressionHandle, nint parseErrorText, uint line, uint column, byte[] filename);
        [DllImport("cobdebugengine64.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETBPINFO2(ref DBID eventInfo, nint BPInfo, ref byte BPWPIFlag, nint programName, nint seqNo);
        [DllImport("cobdebugengine64.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ASSIGNLINKAGEITEM(ref DBID expression);
        [DllImport("cobdebugengine64.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETMODULEINFO3(ref DBID eventId, nint moduleInfo);
    }
}
