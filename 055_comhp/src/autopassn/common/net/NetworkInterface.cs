using System.Collections.Generic;
using System.Net;
using com.hp.autopassn.common.caching;

namespace com.hp.autopassn.common.net
{
    /// <summary>
    /// The addresses of this machine's network interfaces, read once and kept by
    /// AutopassCacheManager; a refresh reads them again.
    /// </summary>
    public class NetworkInterface : AutoRefreshable
    {
        private List<IPAddress> m_inetAddresses = new List<IPAddress>();

        public NetworkInterface()
        {
            foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (System.Net.NetworkInformation.UnicastIPAddressInformation address in nic.GetIPProperties().UnicastAddresses)
                {
                    m_inetAddresses.Add(address.Address);
                }
            }
        }

        public List<IPAddress> getInetAddresses()
        {
            return new List<IPAddress>(m_inetAddresses);
        }

        public CacheStratergy getCacheStratergy()
        {
            return CacheStratergy.POSTFETCH;
        }

        public AutoRefreshable Refresh()
        {
            return new NetworkInterface();
        }
    }
}
