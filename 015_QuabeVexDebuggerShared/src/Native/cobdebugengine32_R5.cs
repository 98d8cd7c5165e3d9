/*
 * Declares cdecl entry points into cobdebugengine.dll that read an event's detach flag and destroy
 * reason, and create a pending breakpoint.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.Native
{
    public static class cobdebugengine32_R5
    {
        /// <summary>
        /// Unlike most engine calls, the result comes back as a byte, with a second byte passed by
        /// reference.
        /// </summary>
        [DllImport("cobdebugengine.dll", EntryPoint = "EVENTGETDETACHFLAG", CallingConvention = CallingConvention.Cdecl)]
        internal static extern byte EVENTGETDETACHFLAG(ref DBID eventId, ref byte realId);
        
        [DllImport("cobdebugengine.dll", EntryPoint = "EVENTGETDESTROYREASON", CallingConvention = CallingConvention.Cdecl)]
        internal static extern byte EVENTGETDESTROYREASON(ref DBID eventId, ref byte realId);


        /// <summary>
        /// Statement and name go as raw byte arrays, so the caller chooses the encoding and any
        /// terminator.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "CREATEPENDINGBP", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CREATEPENDINGBP(
            ref Int64 processHandle,
            ref PendingBPContext pendingBPStruct,
            ref DBID pendingContext,
            byte[] statement,
            byte[] expressionName
        );
    }
}
