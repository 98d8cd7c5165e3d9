using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// The engine's version, exchanged at DEBUGINIT and on connect. It picks the EngineInterop class.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct Handshake
    {
        public byte versionMajor;
        public byte versionMinor;
    }
}
