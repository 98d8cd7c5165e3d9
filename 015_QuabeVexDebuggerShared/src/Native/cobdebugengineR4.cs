/*
 * Gives callers one set of native debug engine entry points regardless of process bitness. The
 * delegate types fix each native signature, the static fields hold the bound delegates, and the
 * static constructor fills every field from the 64-bit or the 32-bit class according to
 * Environment.Is64BitProcess. After that, callers invoke the fields directly and never test
 * bitness themselves. All members are internal, so only this assembly can call them.
 */
using System;

namespace QuabeVex.Debugger.Shared.Native
{
    public static class cobdebugengineR4
    {
        /// <summary>
        /// Each delegate mirrors one native signature: byte[] arguments carry raw bytes, so callers
        /// choose the encoding of any text, and ref parameters let the native side write results
        /// back.
        /// </summary>
        internal delegate int _COMPARESAMEFRAME(ref DBID frameId, byte[] sourceFile, uint line, uint column, ref uint isSame);
        /// <summary>
        /// Unlike its siblings, this one takes a .NET string, marshalled by the runtime's default
        /// rules, and hands back a region list pointer through out.
        /// </summary>
        internal delegate int _DEBUGSERVICELISTREGIONS2(int serviceClass, string repositoryPath, out IntPtr regionList);
        /// <summary>
        /// The two callback delegates are handed to native code, so the caller must keep them
        /// referenced while native code may still call them, or the garbage collector can reclaim
        /// them; processHandle is a 64-bit long by ref in both bitness cases.
        /// </summary>
        internal delegate int _DEBUGSTART(byte[] executableName, byte[] parameters, byte[] environmentVars, byte[] workingDirectory, byte[] debugOptions, IntPtr rtsEnvBlock, ref long processHandle, EngineEventCallBack eventData, EngineEventTextCallBack getLine);
        internal delegate int _FIRSTCODECONTEXT(ref long processHandle, byte[] sourceFile, ref CobolExpressionContext expressionContext, uint line, uint column, IntPtr frame);
        internal delegate int _GETEXPRESSIONCOUNT(ref DBID enumID);
        internal delegate int _GETHITCOUNTANDENABLEMENT(ref DBID pendingHandle, ref uint style, ref uint count, ref uint passCount, ref uint flag);
        internal delegate int _GETNEXTEXPRESSION(ref DBID enumID, ref COMP4X count, IntPtr variables);
        internal delegate int _NEWEXPRESSIONENUM(ref DBID frameID, ref DBID enumID, ref COMP4X cookie);
        internal delegate int _NEXTCODECONTEXT(ref long processHandle, byte[] sourceFile, ref CobolExpressionContext expressionContext, uint line, uint column, IntPtr frame);
        internal delegate int _PARSEEXPRESSION(uint parseFlags, uint radix, ref long processHandle, ref CobolExpressionContext expressionContext, byte[] parseString, ref DBID expressionHandle, IntPtr parseErrorText);
        /// <summary>
        /// Same parameters as _PARSEEXPRESSION, plus a line and a column.
        /// </summary>
        internal delegate int _PARSEEXPRESSIONINCONTEXT(uint parseFlags, uint radix, ref long processHandle, ref CobolExpressionContext expressionContext, byte[] parseString, ref DBID expressionHandle, IntPtr parseErrorText, uint line, uint column);
        internal delegate int _SETBPCONDITION(ref long processHandle, ref DBID bpID, uint style, byte[] bpStatement, IntPtr errorTextPtr);
        internal delegate int _SETSYMBOLPATH(ref long processHandle, byte[] symbolPath, byte[] symbolCache, ref COMP4X symbolFlags);
        
        /// <summary>
        /// Bound delegates, set by the static constructor below and then shared by every caller in
        /// the process.
        /// </summary>
        internal static _DEBUGSTART DEBUGSTART;
        internal static _PARSEEXPRESSION PARSEEXPRESSION;
        internal static _PARSEEXPRESSIONINCONTEXT PARSEEXPRESSIONINCONTEXT;
        internal static _SETBPCONDITION SETBPCONDITION;
        internal static _COMPARESAMEFRAME COMPARESAMEFRAME;
        internal static _FIRSTCODECONTEXT FIRSTCODECONTEXT;
        internal static _NEXTCODECONTEXT NEXTCODECONTEXT;
        internal static _SETSYMBOLPATH SETSYMBOLPATH;
        internal static _DEBUGSERVICELISTREGIONS2 DEBUGSERVICELISTREGIONS2;
        internal static _GETHITCOUNTANDENABLEMENT GETHITCOUNTANDENABLEMENT;

        /// <summary>
        /// All three take an expression enum DBID by ref; NEWEXPRESSIONENUM also takes a frame DBID
        /// and a cookie.
        /// </summary>
        internal static _NEWEXPRESSIONENUM NEWEXPRESSIONENUM;
        internal static _GETEXPRESSIONCOUNT GETEXPRESSIONCOUNT;
        internal static _GETNEXTEXPRESSION GETNEXTEXPRESSION;

        /// <summary>
        /// Runs once, before the first access to any static member; an exception here makes every
        /// later access throw TypeInitializationException.
        /// </summary>
        static cobdebugengineR4()
        {
            // A 64-bit process takes every entry from cobdebugengine64_R4; a field that a branch
            // does not assign stays null, so both branches must list the same thirteen fields.
            if (Environment.Is64BitProcess)
            {
                DEBUGSTART = cobdebugengine64_R4.DEBUGSTART;
                PARSEEXPRESSION = cobdebugengine64_R4.PARSEEXPRESSION;
                PARSEEXPRESSIONINCONTEXT = cobdebugengine64_R4.PARSEEXPRESSIONINCONTEXT;
                SETBPCONDITION = cobdebugengine64_R4.SETBPCONDITION;
                COMPARESAMEFRAME = cobdebugengine64_R4.COMPARESAMEFRAME;
                FIRSTCODECONTEXT = cobdebugengine64_R4.FIRSTCODECONTEXT;
                NEXTCODECONTEXT = cobdebugengine64_R4.NEXTCODECONTEXT;
                SETSYMBOLPATH = cobdebugengine64_R4.SETSYMBOLPATH;
                DEBUGSERVICELISTREGIONS2 = cobdebugengine64_R4.DEBUGSERVICELISTREGIONS2;
                GETHITCOUNTANDENABLEMENT = cobdebugengine64_R4.GETHITCOUNTANDENABLEMENT;
                NEWEXPRESSIONENUM = cobdebugengine64_R4.NEWEXPRESSIONENUM;
                GETEXPRESSIONCOUNT = cobdebugengine64_R4.GETEXPRESSIONCOUNT;
                GETNEXTEXPRESSION = cobdebugengine64_R4.GETNEXTEXPRESSION;
            }
            else
            {
                // A 32-bit process binds the same thirteen functions from cobdebugengine32_R4, in
                // the same order.
                DEBUGSTART = cobdebugengine32_R4.DEBUGSTART;
                PARSEEXPRESSION = cobdebugengine32_R4.PARSEEXPRESSION;
                PARSEEXPRESSIONINCONTEXT = cobdebugengine32_R4.PARSEEXPRESSIONINCONTEXT;
                SETBPCONDITION = cobdebugengine32_R4.SETBPCONDITION;
                COMPARESAMEFRAME = cobdebugengine32_R4.COMPARESAMEFRAME;
                FIRSTCODECONTEXT = cobdebugengine32_R4.FIRSTCODECONTEXT;
                NEXTCODECONTEXT = cobdebugengine32_R4.NEXTCODECONTEXT;
                SETSYMBOLPATH = cobdebugengine32_R4.SETSYMBOLPATH;
                DEBUGSERVICELISTREGIONS2 = cobdebugengine32_R4.DEBUGSERVICELISTREGIONS2;
                GETHITCOUNTANDENABLEMENT = cobdebugengine32_R4.GETHITCOUNTANDENABLEMENT;
                NEWEXPRESSIONENUM = cobdebugengine32_R4.NEWEXPRESSIONENUM;
                GETEXPRESSIONCOUNT = cobdebugengine32_R4.GETEXPRESSIONCOUNT;
                GETNEXTEXPRESSION = cobdebugengine32_R4.GETNEXTEXPRESSION;
            }
        }
    }
}
