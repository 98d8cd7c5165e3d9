/*
 * Binds the CICS channel, container and user-information delegates once, taking them from the
 * 64-bit or the 32-bit R14 class by the bitness of the current process. Callers invoke the static
 * fields directly; the static constructor has filled all four before any of them can be read, so
 * no call site tests bitness itself.
 */
using System;

namespace QuabeVex.Debugger.Shared.Native
{
    /// <summary>
    /// CICS channel and container entry points and the user information call, bound per process
    /// bitness.
    /// </summary>
    public static class cobdebugengineR14
    {
        /// <summary>
        /// Each delegate returns an int and hands its other results back through ref parameters,
        /// such as a channel count and pointers to the channel lists.
        /// </summary>
        internal delegate int _GETCICSCHANNELS(ref Int64 processHandle, ref UInt16 channelCount, ref IntPtr channels, ref IntPtr channelDetails);
        internal delegate int _GETCICSCONTAINERS(ref Int64 processHandle, IntPtr channelName, ref UInt16 containerCount, ref IntPtr containerNames);
        internal delegate int _GETCICSCONTAINERDATA(ref Int64 processHandle, IntPtr channelName, IntPtr containerName, ref UInt64 dataPtr, ref UInt32 len, ref UInt32 ccsid, ref UInt32 type, ref byte access);
        internal delegate int _EVENTGETUSERINFO(ref DBID eventId, ref UInt32 messageCode, ref UInt32 flags, ref IntPtr ptr, ref IntPtr ptr2);

        internal static _GETCICSCHANNELS GETCICSCHANNELS;
        internal static _GETCICSCONTAINERS GETCICSCONTAINERS;
        internal static _GETCICSCONTAINERDATA GETCICSCONTAINERDATA;
        internal static _EVENTGETUSERINFO EVENTGETUSERINFO;

        static cobdebugengineR14()
        {
            // Environment.Is64BitProcess describes the current managed process, so the host's own
            // bitness picks the set.
            if (Environment.Is64BitProcess)
            {
                GETCICSCHANNELS = cobdebugengine64_R14.GETCICSCHANNELS;
                GETCICSCONTAINERS = cobdebugengine64_R14.GETCICSCONTAINERS;
                GETCICSCONTAINERDATA = cobdebugengine64_R14.GETCICSCONTAINERDATA;
                EVENTGETUSERINFO = cobdebugengine64_R14.EVENTGETUSERINFO;
            }
            else
            {
                GETCICSCHANNELS = cobdebugengine32_R14.GETCICSCHANNELS;
                GETCICSCONTAINERS = cobdebugengine32_R14.GETCICSCONTAINERS;
                GETCICSCONTAINERDATA = cobdebugengine32_R14.GETCICSCONTAINERDATA;
                EVENTGETUSERINFO = cobdebugengine32_R14.EVENTGETUSERINFO;
            }
        }
    }
}
