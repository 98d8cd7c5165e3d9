/*
 * Binds three more native engine functions, choosing the 64-bit or 32-bit class once in the static
 * constructor by Environment.Is64BitProcess. The two event functions each return a single byte and
 * take an event DBID plus a byte by ref.
 */
using System;

namespace QuabeVex.Debugger.Shared.Native
{
    public static class cobdebugengineR5
    {
        internal delegate byte _EVENTGETDESTROYREASON(ref DBID eventId, ref byte realId);
        internal delegate byte _EVENTGETDETACHFLAG(ref DBID eventId, ref byte realId);
        /// <summary>
        /// Takes the pending breakpoint context struct by ref, with statement and expression name
        /// passed as raw bytes.
        /// </summary>
        internal delegate int _CREATEPENDINGBP(ref long processHandle, ref PendingBPContext pendingBPStruct, ref DBID pendingContext, byte[] statement, byte[] expressionName);

        internal static _EVENTGETDETACHFLAG EVENTGETDETACHFLAG;
        internal static _EVENTGETDESTROYREASON EVENTGETDESTROYREASON;

        internal static _CREATEPENDINGBP CREATEPENDINGBP;

        static cobdebugengineR5()
        {
            // Both branches must assign all three fields; one left out stays null.
            if (Environment.Is64BitProcess)
            {
                EVENTGETDETACHFLAG = cobdebugengine64_R5.EVENTGETDETACHFLAG;
                EVENTGETDESTROYREASON = cobdebugengine64_R5.EVENTGETDESTROYREASON;
                CREATEPENDINGBP = cobdebugengine64_R5.CREATEPENDINGBP;
            }
            else
            {
                EVENTGETDETACHFLAG = cobdebugengine32_R5.EVENTGETDETACHFLAG;
                EVENTGETDESTROYREASON = cobdebugengine32_R5.EVENTGETDESTROYREASON;
                CREATEPENDINGBP = cobdebugengine32_R5.CREATEPENDINGBP;
            }
        }
    }
}
