/*
 * Binds five native engine functions to static delegate fields, choosing the 64-bit or 32-bit
 * class once in the static constructor by Environment.Is64BitProcess. The detach and destroy
 * functions whose names end in 2 have the same signatures as the R5 functions without that suffix.
 */
using System;

namespace QuabeVex.Debugger.Shared.Native
{
    public static class cobdebugengineR7
    {
        /// <summary>
        /// BPInfo is passed by value, so the native side can only write through the address the
        /// caller supplies; BPWPIFlag comes back by ref.
        /// </summary>
        internal delegate int _EVENTGETBPINFO(ref DBID eventInfo, IntPtr BPInfo, ref byte BPWPIFlag);
        internal delegate byte _EVENTGETDESTROYREASON2(ref DBID eventId, ref byte realId);
        internal delegate byte _EVENTGETDETACHFLAG2(ref DBID eventId, ref byte realId);
        /// <summary>
        /// WPInfo, like BPInfo, is a by-value address that the caller supplies.
        /// </summary>
        internal delegate int _EVENTGETWPINFO(ref DBID eventInfo, IntPtr WPInfo);
        /// <summary>
        /// The count is passed by ref, so the native side can read it and write it back.
        /// </summary>
        internal delegate int _SETHITCOUNT(ref DBID pendingHandle, ref uint count);

        internal static _EVENTGETBPINFO EVENTGETBPINFO;
        internal static _EVENTGETWPINFO EVENTGETWPINFO;
        internal static _EVENTGETDETACHFLAG2 EVENTGETDETACHFLAG2;
        internal static _EVENTGETDESTROYREASON2 EVENTGETDESTROYREASON2;
        internal static _SETHITCOUNT SETHITCOUNT;


        /// <summary>
        /// Runs once, before the first access to any static member; each branch must set all five
        /// fields, or the missing one stays null.
        /// </summary>
        static cobdebugengineR7()
        {
            if (Environment.Is64BitProcess)
            {
                EVENTGETBPINFO = cobdebugengine64_R7.EVENTGETBPINFO;
                EVENTGETWPINFO = cobdebugengine64_R7.EVENTGETWPINFO;
                EVENTGETDETACHFLAG2 = cobdebugengine64_R7.EVENTGETDETACHFLAG2;
                EVENTGETDESTROYREASON2 = cobdebugengine64_R7.EVENTGETDESTROYREASON2;
                SETHITCOUNT = cobdebugengine64_R7.SETHITCOUNT;
            }
            else
            {
                EVENTGETBPINFO = cobdebugengine32_R7.EVENTGETBPINFO;
                EVENTGETWPINFO = cobdebugengine32_R7.EVENTGETWPINFO;
                EVENTGETDETACHFLAG2 = cobdebugengine32_R7.EVENTGETDETACHFLAG2;
                EVENTGETDESTROYREASON2 = cobdebugengine32_R7.EVENTGETDESTROYREASON2;
                SETHITCOUNT = cobdebugengine32_R7.SETHITCOUNT;
            }
        }
    }
}
