/*
 * Adds watchpoint pass-count and condition setters with the same parameter shapes as SETPASSCOUNT
 * and SETBPCONDITION in cobdebugengine64_R3. Also adds GETEXPRESSIONDETAIL3, which returns a line,
 * column, address, encoding and subtype through ref parameters.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.Native
{
    public static class cobdebugengine64_R15
    {
        [DllImport("cobdebugengine64.dll", EntryPoint = "SETWPPASSCOUNT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETWPPASSCOUNT(ref DBID pendingHandle, UInt32 style, UInt32 count);
        [DllImport("cobdebugengine64.dll", EntryPoint = "SETWPCONDITION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETWPCONDITION(ref Int64 processHandle, ref DBID bpID, UInt32 style, string bpStatement, IntPtr errorTextPtr);
        /// <summary>
        /// sourceFile is a by-value pointer, so the engine writes the file name into a
        /// caller-allocated buffer.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "GETEXPRESSIONDETAIL3", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETEXPRESSIONDETAIL3(ref DBID expressionContext, IntPtr sourceFile, ref UInt32 lineOffset, ref UInt32 lineColumn, ref UInt64 address, ref byte encoding, ref byte subtype, ref COMP8X extraDetail);

    }
}
