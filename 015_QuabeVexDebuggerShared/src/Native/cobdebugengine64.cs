/*
 * Binds the session setup and connection exports of cobdebugengine64.dll as cdecl P/Invoke calls:
 * initialising with a handshake, two event callbacks and extra configuration, connecting by
 * machine or by endpoint, aborting a connection, reading connection details from an event, and
 * fetching error text. The members are internal, so only code in this assembly can call them.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.Native
{
    public static class cobdebugengine64
    {
        /// <summary>
        /// Both delegates are handed to unmanaged code. If the engine keeps them after the call
        /// returns, the caller must hold references to the delegate objects so the garbage
        /// collector cannot reclaim them while the engine can still invoke them.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGINIT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void DEBUGINIT(ref Handshake handShake, EngineEventCallBack eventData, EngineEventTextCallBack getLine, ref ExtraConfig extraConfig);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGCONNECTREMOTE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGCONNECTREMOTE(int connectType, string machineName, string serverName, ref Int64 processHandle, ref Handshake handShake, EngineEventCallBack eventData, EngineEventTextCallBack getLine);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGESCONNECT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESCONNECT(string endPoint, string serverName, ref Int64 processHandle, ref Handshake handShake, EngineEventCallBack eventData, EngineEventTextCallBack getLine);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGABORTCONNECT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGABORTCONNECT(ref Int64 processHandle);
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETCONNECTEDINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETCONNECTEDINFO(ref DBID eventId, ref Handshake handShake, ref OSInformation osInfo);
        /// <summary>
        /// errorText is a by-value IntPtr, so the engine can only write into a buffer the caller
        /// has already allocated; it cannot hand back a different pointer.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGESGETMFCCERROR", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESGETMFCCERROR(int errorCode, IntPtr errorText);

    }
}
