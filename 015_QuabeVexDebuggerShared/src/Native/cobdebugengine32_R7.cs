using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.Native
{
    /// <summary>
    /// These bindings add watchpoint events and variants that report whether a hit came from a
    /// breakpoint or a watchpoint.
    /// </summary>
    public static class cobdebugengine32_R7
    {

        /// <summary>
        /// BPWPIFlag reports whether the event came from a breakpoint or a watchpoint. Use
        /// EVENTGETWPINFO for the watchpoint case.
        /// </summary>
        [DllImport("cobdebugengine.dll", EntryPoint = "EVENTGETBPINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETBPINFO(ref DBID eventInfo, IntPtr BPInfo, ref byte BPWPIFlag);

        /// <summary>
        /// Get the WATCH event information from the engine
        /// </summary>
        /// <param name="eventId">Valid identifer for WP event</param>
        /// <param name="WPInfo">
        /// Address of structure which receives the following:
        /// ulong  WPHandle   For resolving back to the WP
        /// ulong  WPType   WATCHPOINT_VARIABLE etc
        /// ulong  WPAction   READ or WRITE
        /// ulong  Enabled   1 if WP rule is enabled
        /// ulong  Count   Number of events counted
        /// ulong  PassCount   Number of events before break
        /// const char *  Statement   the original WatchPoint statement
        /// const char *  ExpressionName   the expression or variable name as determined after a break
        /// </param>
        /// <returns>
        /// <0 - event id not found
        ///  0 - ok
        /// >0 - event id not ENGINE_EVENT_BP/ENGINE_BP_READ_WRITE
        /// </returns>
        [DllImport("cobdebugengine.dll", EntryPoint = "EVENTGETWPINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETWPINFO(ref DBID eventInfo, IntPtr WPInfo);

        /// <summary>
        /// Variant of EVENTGETDETACHFLAG with the same signature.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETDETACHFLAG2", CallingConvention = CallingConvention.Cdecl)]
        internal static extern byte EVENTGETDETACHFLAG2(ref DBID eventId, ref byte realId);
        
        /// <summary>
        /// Variant of EVENTGETDESTROYREASON with the same signature.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETDESTROYREASON2", CallingConvention = CallingConvention.Cdecl)]
        internal static extern byte EVENTGETDESTROYREASON2(ref DBID eventId, ref byte realId);

        /// <summary>
        /// deprecated
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "SETHITCOUNT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETHITCOUNT(ref DBID pendingHandle, ref UInt32 count);
    }
}
