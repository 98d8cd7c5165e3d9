/*
 * Exposes the watchpoint pass-count, watchpoint condition and expression-detail entry points as
 * delegate fields, bound once to the 64-bit or the 32-bit R15 class by the current process's
 * bitness. The static constructor fills all three before the first read of any field, so callers
 * use the fields without checking bitness.
 */
using System;

namespace QuabeVex.Debugger.Shared.Native
{
    /// <summary>
    /// Watchpoint pass count and condition, and the expression detail call, bound per process
    /// bitness.
    /// </summary>
    public static class cobdebugengineR15
    {
        internal delegate int _SETWPPASSCOUNT(ref DBID pendingHandle, UInt32 style, UInt32 count);
        /// <summary>
        /// Unlike SETWPPASSCOUNT, which names the watchpoint by its pending handle, this call takes
        /// the process handle and the breakpoint ID, with error text going to a caller-supplied
        /// buffer.
        /// </summary>
        internal delegate int _SETWPCONDITION(ref Int64 processHandle, ref DBID bpID, UInt32 style, string bpStatement, IntPtr errorTextPtr);
        internal delegate int _GETEXPRESSIONDETAIL3(ref DBID expressionContext, IntPtr sourceFile, ref UInt32 lineOffset, ref UInt32 lineColumn, ref UInt64 address, ref byte encoding, ref byte subtype, ref COMP8X extraDetail);

        internal static _SETWPPASSCOUNT SETWPPASSCOUNT;
        internal static _SETWPCONDITION SETWPCONDITION;
        internal static _GETEXPRESSIONDETAIL3 GETEXPRESSIONDETAIL3;

        static cobdebugengineR15()
        {
            if (Environment.Is64BitProcess)
            {
                SETWPPASSCOUNT = cobdebugengine64_R15.SETWPPASSCOUNT;
                SETWPCONDITION = cobdebugengine64_R15.SETWPCONDITION;
                GETEXPRESSIONDETAIL3 = cobdebugengine64_R15.GETEXPRESSIONDETAIL3;
            }
            else
            {
                SETWPPASSCOUNT = cobdebugengine32_R15.SETWPPASSCOUNT;
                SETWPCONDITION = cobdebugengine32_R15.SETWPCONDITION;
                GETEXPRESSIONDETAIL3 = cobdebugengine32_R15.GETEXPRESSIONDETAIL3;
            }
        }
    }
}
