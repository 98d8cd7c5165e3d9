using System;

namespace com.hp.autopassn.core.license.server
{
    /// <summary>
    /// A licence that a licence server issued: it names the server (host, port, protocol and
    /// redundant host) it came from.
    /// </summary>
    public interface ServerLicense
    {
        string ServerHostName { get; set; }

        int ServerPort { get; set; }

        string getServerProtocol();

        string getRedundantServerHostName();
    }
}
