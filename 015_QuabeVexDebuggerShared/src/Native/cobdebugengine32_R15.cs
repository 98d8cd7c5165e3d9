using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.Native
{
    /// <summary>
    /// Each class binds entry points of cobdebugengine.dll with the Cdecl convention, so the caller
    /// clears the stack. A wrong convention here would corrupt the stack on every call. Overloads
    /// that take byte arrays let the caller choose the exact bytes sent to the engine.
    /// </summary>
    public static class cobdebugengine32_R15
    {
        /// <summary>
        /// Sets the passCount/style for a pending BPHandle.
        /// </summary>
        /// <param name="pendingHandle">Pending BPHandle </param>
        /// <param name="style">Pass count comparison style</param>
        /// <param name="count">Number to compare against</param>
        /// <remarks>
        /// The style is defined in the supplied include files cob_debug_engine.h and cob_debug_engine.c as:
        /// ENGINE_BP_PASS_COUNT_EQUAL  -> Break when hit count is equal to the supplied count
        /// ENGINE_BP_PASS_COUNT_GREATER_EQUAL -> Break when hit count is >= supplied count 
        /// ENGINE_BP_PASS_COUNT_GREATER -> Break when hit count is > supplied count
        /// ENGINE_BP_PASS_COUNT_MULTIPLE -> Break when hit count is a multiple of supplied count - Not Supported
        /// ENGINE_BP_PASS_COUNT_IGNORE -> Break on initial hit, then ignore subsequent hits
        /// <br />
        /// The count parameter is ignored for ENGINE_BP_PASS_COUNT_IGNORE, but should be 0
        /// </remarks>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "SETWPPASSCOUNT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETWPPASSCOUNT(ref DBID pendingHandle, uint style, uint count);

        /// <summary>
        /// Sets condition for an existing watchpoint
        /// </summary>
        /// <param name="processHandle">Handle to the process</param>
        /// <param name="bpID">Handle to the watchpoint</param>
        /// <param name="style">Determines how the supplied statement is used - see value list in header defined as ENGINE_BP_CONDITION_STYLE_...</param>
        /// <param name="bpStatement">Expression Statement</param>
        /// <param name="errorTextPtr">Address of string block used to return any parse errors  – block in this case is fixed length of 256 bytes</param>
        /// <returns></returns>
        /// <remarks>
        /// To clear condition, set bpStatement to empty string
        /// </remarks>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "SETWPCONDITION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETWPCONDITION(ref long processHandle, ref DBID bpID, uint style, string bpStatement, IntPtr errorTextPtr);

        /// <summary>
        /// Returns the source position, address, encoding, subtype and extra detail of a parsed
        /// expression. The caller must allocate the memory behind sourceFile before the call, since
        /// it is passed as a raw pointer.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "GETEXPRESSIONDETAIL3", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETEXPRESSIONDETAIL3(ref DBID expressionContext, IntPtr sourceFile, ref uint lineOffset, ref uint lineColumn, ref ulong address, ref byte encoding, ref byte subtype, ref COMP8X extraDetail);
    }
}
