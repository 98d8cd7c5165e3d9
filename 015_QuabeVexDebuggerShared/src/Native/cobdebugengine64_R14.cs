/*
 * Declares CICS channel and container queries and an event user-info query against the same DLL.
 * Counts come back through ref UInt16 parameters, and ref IntPtr parameters let the engine replace
 * the caller's pointer with an address it chooses.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.Native
{
    public static class cobdebugengine64_R14
    {
        [DllImport("cobdebugengine64.dll", EntryPoint = "GETCICSCHANNELS", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETCICSCHANNELS(ref Int64 processHandle, ref UInt16 channelCount, ref IntPtr channels, ref IntPtr channelDetails);
        [DllImport("cobdebugengine64.dll", EntryPoint = "GETCICSCONTAINERS", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETCICSCONTAINERS(ref Int64 processHandle, IntPtr channelName, ref UInt16 containerCount, ref IntPtr containerNames);
        /// <summary>
        /// Channel and container names are by-value IntPtr, so the caller must place them in
        /// unmanaged memory before the call. The data address comes back as a UInt64 rather than an
        /// IntPtr.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "GETCICSCONTAINERDATA", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETCICSCONTAINERDATA(ref Int64 processHandle, IntPtr channelName, IntPtr containerName, ref UInt64 dataPtr, ref UInt32 len, ref UInt32 ccsid, ref UInt32 type, ref byte access);
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETUSERINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETUSERINFO(ref DBID eventId, ref UInt32 messageCode, ref UInt32 flags, ref IntPtr ptr, ref IntPtr ptr2);

    }
}
