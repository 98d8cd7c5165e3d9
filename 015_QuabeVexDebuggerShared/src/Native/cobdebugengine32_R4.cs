using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.Native
{
    /// <summary>
    /// Byte-array overloads. Each array should end with a zero byte, because the engine reads a C
    /// string and the marshaller adds no terminator.
    /// </summary>
    public static class cobdebugengine32_R4
    {
        /// <summary>
        /// Start the debugging session and load process executable.
        /// </summary>
        /// <param name="executableName">Name of executable to start</param>
        /// <param name="parameters">Parameters to pass to new process</param>
        /// <param name="environmentVars">Environment variables used to set up the process</param>
        /// <param name="workingDirectory">Initial working directory</param>
        /// <param name="debugOptions">Debug options to use see DEBUG_OPTIONS.TXT for more details. This value will override any cobrtopts setttings but not individual COBRTOPTS setting supplied in the environment variables parameters</param>
        /// <param name="processHandle">Return value for the new process token</param>
        /// <param name="rtsEnvBlock">unused - should be IntPtr.Zero</param>
        /// <param name="eventData">Callback – See EngineEventCallBack details</param>
        /// <param name="getLine">Callback – See EngineEventTextCallBack details</param>
        /// <returns>TRUE if application was loaded successfully otherwise FALSE</returns>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGSTART", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGSTART(
            byte[] executableName,
            byte[] parameters,
            byte[] environmentVars,
            byte[] workingDirectory,
            byte[] debugOptions,
            IntPtr rtsEnvBlock, ref Int64 processHandle, EngineEventCallBack eventData, EngineEventTextCallBack getLine);


        /// <summary>
        /// The byte[] parseString must be zero terminated.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "PARSEEXPRESSION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int PARSEEXPRESSION(
            UInt32 parseFlags,
            UInt32 radix,
            ref Int64 processHandle,
            ref CobolExpressionContext expressionContext,
            byte[] parseString,
            ref DBID expressionHandle,
            IntPtr parseErrorText);

        /// <summary>
        /// Parses in the context of the given line and column, instead of the frame alone.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "PARSEEXPRESSIONINCONTEXT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int PARSEEXPRESSIONINCONTEXT(
            UInt32 parseFlags,
            UInt32 radix,
            ref Int64 processHandle,
            ref CobolExpressionContext expressionContext,
            byte[] parseString,
            ref DBID expressionHandle,
            IntPtr parseErrorText,
            UInt32 line,
            UInt32 column);

        /// <summary>
        /// Sets condition for an existing breakpoint
        /// </summary>
        /// <param name="processHandle">Handle to the process</param>
        /// <param name="bpID">Handle to the breakpoint</param>
        /// <param name="style">Determines how the supplied statement is used - see value list in header defined as ENGINE_BP_CONDITION_STYLE_...</param>
        /// <param name="bpStatement">Expression Statement</param>
        /// <param name="errorTextPtr">Address of string block used to return any parse errors  – block in this case is fixed length of 256 bytes</param>
        /// <returns></returns>
        /// <remarks>To clear condition, set bpStatement to empty string</remarks>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "SETBPCONDITION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETBPCONDITION(ref Int64 processHandle, ref DBID bpID, UInt32 style,
            byte[] bpStatement, IntPtr errorTextPtr);

        /// <summary>
        /// sourceFile must be a zero-terminated byte array.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "COMPARESAMEFRAME", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int COMPARESAMEFRAME(
            ref DBID frameId, byte[] sourceFile, UInt32 line, UInt32 column, ref UInt32 isSame);

        /// <summary>
        /// Byte-array form of FIRSTCODECONTEXT. sourceFile must be zero terminated.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "FIRSTCODECONTEXT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FIRSTCODECONTEXT(ref Int64 processHandle, byte[] sourceFile, ref CobolExpressionContext expressionContext,
            UInt32 line, UInt32 column, IntPtr frame);

        /// <summary>
        /// sourceFile must be zero terminated and the same as in the matching FIRSTCODECONTEXT
        /// call.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "NEXTCODECONTEXT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int NEXTCODECONTEXT(ref Int64 processHandle, byte[] sourceFile, ref CobolExpressionContext expressionContext,
            UInt32 line, UInt32 column, IntPtr frame);

        /// <summary>
        /// Both paths must be zero-terminated byte arrays.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "SETSYMBOLPATH", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETSYMBOLPATH(ref Int64 processHandle, 
            byte[] symbolPath,
            byte[] symbolCache,
            ref COMP4X symbolFlags);


        /// <summary>
        /// Newer entry point with the same signature as DEBUGSERVICELISTREGIONS. The returned list
        /// is allocated by the engine.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGSERVICELISTREGIONS2", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGSERVICELISTREGIONS2(
            int serviceClass,
            string repositoryPath,
            out  IntPtr regionList);

        /// <summary>
        /// ATTENTION: deprecated
        /// </summary>
        /// <param name="pendingHandle"></param>
        /// <param name="style"></param>
        /// <param name="count"></param>
        /// <param name="passCount"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "GETHITCOUNTANDENABLEMENT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETHITCOUNTANDENABLEMENT(
            ref DBID pendingHandle, 
            ref UInt32 style, 
            ref UInt32 count,
            ref UInt32 passCount,
            ref UInt32 flag
            );



        /// <summary>
        /// Starts an enumeration of expressions for a frame. Pass enumID on to GETEXPRESSIONCOUNT
        /// and GETNEXTEXPRESSION.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "NEWEXPRESSIONENUM", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int NEWEXPRESSIONENUM(
            ref DBID frameID,
            ref DBID enumID,
            ref COMP4X cookie
        );
        
        /// <summary>
        /// Returns the number of expressions the enumeration holds. Use it to size the buffer for
        /// GETNEXTEXPRESSION.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "GETEXPRESSIONCOUNT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETEXPRESSIONCOUNT(
            ref DBID enumID
        );

        /// <summary>
        /// count goes in as the capacity of the buffer and comes back as the number of entries
        /// filled. A return of 0 ends the enumeration.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "GETNEXTEXPRESSION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETNEXTEXPRESSION(
            ref DBID enumID, // IN OUT
            ref COMP4X count, // IN OUT
            IntPtr variables); // POINTER TO A CALLER ALLOCATED LIST OF VARIABLES
    }
}
