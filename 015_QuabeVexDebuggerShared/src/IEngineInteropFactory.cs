/*
 * InitDebugger fills Handshake and ExtraConfig by ref; CreateEngineInterop takes a Handshake and
 * builds an IEngineInterop from it.
 */
namespace QuabeVex.Debugger.Shared
{
    public interface IEngineInteropFactory
    {
        IEngineInterop CreateEngineInterop(Handshake handShake);

        void InitDebugger(ref Handshake handShake, ref ExtraConfig extraConfig);

        int GetRemoteConnectionInfo(DBID eventId, ref Handshake remoteHandShake, ref OSInformation osInfo);
    }
}
