using System;

namespace com.hp.autopassn.cp
{
    /// <summary>
    /// A protocol for talking to a licence server: its name, the server protocol versions it can
    /// talk to, and the cipher it protects its data with.
    /// </summary>
    public interface CommunicationProtocol
    {
        string Name { get; }

        bool isCompatible(string argCommunicationProtocolVersion);

        Crypto getCrypto(int argMode);
    }
}
