/*
 * Binds four newer native engine functions, choosing the 64-bit or 32-bit class once in the static
 * constructor by Environment.Is64BitProcess. Two extend older calls: PARSEEXPRESSIONINCONTEXT2
 * adds a file name to the R4 in-context parse, and EVENTGETBPINFO2 adds program name and sequence
 * number pointers to the R7 call.
 */
using System;

namespace QuabeVex.Debugger.Shared.Native
{
    public static class cobdebugengineR8
    {
	    /// <summary>
	    /// Int64 and UInt32 are the same types as long and uint, so the first nine parameters match
	    /// _PARSEEXPRESSIONINCONTEXT exactly, and only the byte[] filename is new.
	    /// </summary>
	    internal delegate int _PARSEEXPRESSIONINCONTEXT2(uint parseFlags, uint radix, ref Int64 processHandle, ref CobolExpressionContext expressionContext, byte[] parseString, ref DBID expressionHandle, IntPtr parseErrorText, UInt32 line, UInt32 column,  byte[] filename);
        /// <summary>
        /// The two added arguments are by-value pointers, so the native side writes through
        /// addresses the caller supplies.
        /// </summary>
        internal delegate int _EVENTGETBPINFO2(ref DBID eventInfo, IntPtr BPInfo, ref byte BPWPIFlag, IntPtr programName, IntPtr seqNo);
        internal delegate int _ASSIGNLINKAGEITEM(ref DBID expression);
        internal delegate int _EVENTGETMODULEINFO3(ref DBID eventId, IntPtr moduleInfo);

        internal static _PARSEEXPRESSIONINCONTEXT2 PARSEEXPRESSIONINCONTEXT2;
        internal static _EVENTGETBPINFO2 EVENTGETBPINFO2;
        internal static _ASSIGNLINKAGEITEM ASSIGNLINKAGEITEM;
        internal static _EVENTGETMODULEINFO3 EVENTGETMODULEINFO3;

        /// <summary>
        /// Runs once, before the first access to any static member; each branch must set all four
        /// fields, or the missing one stays null.
        /// </summary>
        static cobdebugengineR8()
        {
            if (Environment.Is64BitProcess)
            {
	            PARSEEXPRESSIONINCONTEXT2 = cobdebugengine64_R8.PARSEEXPRESSIONINCONTEXT2;
                EVENTGETBPINFO2 = cobdebugengine64_R8.EVENTGETBPINFO2;
                ASSIGNLINKAGEITEM = cobdebugengine64_R8.ASSIGNLINKAGEITEM;
                EVENTGETMODULEINFO3 = cobdebugengine64_R8.EVENTGETMODULEINFO3;
            }
            else
            {
	            PARSEEXPRESSIONINCONTEXT2 = cobdebugengine32_R8.PARSEEXPRESSIONINCONTEXT2;
                EVENTGETBPINFO2 = cobdebugengine32_R8.EVENTGETBPINFO2;
                ASSIGNLINKAGEITEM = cobdebugengine32_R8.ASSIGNLINKAGEITEM;
                EVENTGETMODULEINFO3 = cobdebugengine32_R8.EVENTGETMODULEINFO3;
            }
        }
    }
}
