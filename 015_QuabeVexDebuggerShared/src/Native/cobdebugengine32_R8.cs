/*
 * Declares cdecl entry points into cobdebugengine.dll for parsing an expression at a file, line
 * and column, reading breakpoint event details, assigning a linkage item and reading module info.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.Native
{
    public static class cobdebugengine32_R8
    {
        /// <summary>
        /// Text arguments go as raw byte arrays, so the caller chooses the encoding and must
        /// include any terminator the engine expects.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "PARSEEXPRESSIONINCONTEXT2", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int PARSEEXPRESSIONINCONTEXT2(
        UInt32 parseFlags,
        UInt32 radix,
        ref Int64 processHandle,
        ref CobolExpressionContext expressionContext,
        byte[] parseString,
        ref DBID expressionHandle,
        IntPtr parseErrorText,
        UInt32 line,
        UInt32 column,
        byte[] filename);

        /// <summary>
        /// programName and seqNo are addresses of caller-owned memory the engine writes into; the
        /// flag byte comes back by reference.
        /// </summary>
        [DllImport("cobdebugengine.dll", EntryPoint = "EVENTGETBPINFO2", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETBPINFO2(ref DBID eventInfo, IntPtr BPInfo, ref byte BPWPIFlag, IntPtr programName, IntPtr seqNo);

        /// <summary>
        /// To be used with 'THREADGETDETAILS'
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        [DllImport("cobdebugengine.dll", EntryPoint = "ASSIGNLINKAGEITEM", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ASSIGNLINKAGEITEM(ref DBID expression);

        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETMODULEINFO3", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETMODULEINFO3(ref DBID eventId, IntPtr moduleInfo);

    }
}
