using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Packed four-byte block; ecDebuggerType holds a raw EcDebuggerType value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct ExtraConfig
    {
        public byte use51WS3Comms;
        public byte ecDebuggerType; // From EcDebuggerType enum
        public byte filler1; // Now free for use
        public byte filler2; // Now free for use
    }
}
