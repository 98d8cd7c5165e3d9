/*
 * Rebinds several exports from cobdebugengine64_R3 (DEBUGSTART, PARSEEXPRESSION, SETBPCONDITION,
 * COMPARESAMEFRAME, FIRSTCODECONTEXT, NEXTCODECONTEXT, SETSYMBOLPATH) with byte[] in place of
 * string. It also adds in-context parsing, a second region listing, a combined hit-count read and
 * expression enumeration. A byte[] reaches the engine as a pointer to its first element with no
 * conversion, so the caller chooses the encoding and must include any terminator, since none is
 * added.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.Native
{
    public static class cobdebugengine64_R4
    {
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGSTART", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGSTART(byte[] executableName, byte[] parameters, byte[] environmentVars, byte[] workingDirectory, byte[] debugOptions, IntPtr rtsEnvBlock, ref Int64 processHandle, EngineEventCallBack eventData, EngineEventTextCallBack getLine);
        [DllImport("cobdebugengine64.dll", EntryPoint = "PARSEEXPRESSION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int PARSEEXPRESSION(UInt32 parseFlags, UInt32 radix, ref Int64 processHandle, ref CobolExpressionContext expressionContext, byte[] parseString, ref DBID expressionHandle, IntPtr parseErrorText);
        /// <summary>
        /// This has the same parameters as PARSEEXPRESSION plus a line and column, both by value.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "PARSEEXPRESSIONINCONTEXT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int PARSEEXPRESSIONINCONTEXT(UInt32 parseFlags, UInt32 radix, ref Int64 processHandle, ref CobolExpressionContext expressionContext, byte[] parseString, ref DBID expressionHandle, IntPtr parseErrorText, UInt32 line, UInt32 column);
        [DllImport("cobdebugengine64.dll", EntryPoint = "SETBPCONDITION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETBPCONDITION(ref Int64 processHandle, ref DBID bpID, UInt32 style, byte[] bpStatement, IntPtr errorTextPtr);
        [DllImport("cobdebugengine64.dll", EntryPoint = "COMPARESAMEFRAME", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int COMPARESAMEFRAME(ref DBID frameId, byte[] sourceFile, UInt32 line, UInt32 column, ref UInt32 isSame);
        [DllImport("cobdebugengine64.dll", EntryPoint = "FIRSTCODECONTEXT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FIRSTCODECONTEXT(ref Int64 processHandle, byte[] sourceFile, ref CobolExpressionContext expressionContext, UInt32 line, UInt32 column, IntPtr frame);
        [DllImport("cobdebugengine64.dll", EntryPoint = "NEXTCODECONTEXT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int NEXTCODECONTEXT(ref Int64 processHandle, byte[] sourceFile, ref CobolExpressionContext expressionContext, UInt32 line, UInt32 column, IntPtr frame);
        [DllImport("cobdebugengine64.dll", EntryPoint = "SETSYMBOLPATH", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETSYMBOLPATH(ref Int64 processHandle, byte[] symbolPath, byte[] symbolCache, ref COMP4X symbolFlags);
        /// <summary>
        /// Unlike the other calls here, repositoryPath stays a string. The shape matches
        /// DEBUGSERVICELISTREGIONS in cobdebugengine64_R3.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGSERVICELISTREGIONS2", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGSERVICELISTREGIONS2(int serviceClass, string repositoryPath, out IntPtr regionList);
        /// <summary>
        /// One call reads style, count, pass count and flag, all by reference. These are the values
        /// SETPASSCOUNT and ENABLEBP set in separate calls.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "GETHITCOUNTANDENABLEMENT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETHITCOUNTANDENABLEMENT(ref DBID pendingHandle, ref UInt32 style, ref UInt32 count, ref UInt32 passCount, ref UInt32 flag);
        /// <summary>
        /// Expression enumeration follows the frame pattern. This call makes an enumerator DBID
        /// from a frame DBID and a cookie.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "NEWEXPRESSIONENUM", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int NEWEXPRESSIONENUM(ref DBID frameID, ref DBID enumID, ref COMP4X cookie);
        /// <summary>
        /// The int return is the only output.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "GETEXPRESSIONCOUNT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETEXPRESSIONCOUNT(ref DBID enumID);
        /// <summary>
        /// GETNEXTEXPRESSION writes into the caller's variables buffer.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "GETNEXTEXPRESSION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETNEXTEXPRESSION(ref DBID enumID, ref COMP4X count, IntPtr variables);

    }
}
