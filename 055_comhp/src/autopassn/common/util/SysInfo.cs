/*
 * Gathers and caches facts about the local machine: host name, first Ethernet MAC address, network
 * addresses and a host entry. Static fields keep the host name, interface list and host entry
 * across calls, so results last until a refresh or a reset. getFirstIPAddressAsString goes through
 * getFirstInetAddresses, which reads getHostEntry. getHostEntry asks DNS about getHostName's value
 * and, when that fails, builds an entry from getIPv4To6Address. Most failures are caught and
 * turned into empty strings, null, printed stack traces or AutopassNException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.common.util
{
    public class SysInfo
	{
		/// <summary>
		/// Cached host name. Null means it has not been read yet, while an empty string records a
		/// failed read and stays until a refresh.
		/// </summary>
		private static string s_hostName;
		/// <summary>
		/// Filled and reused by getNetworkInterfaceList.
		/// </summary>
		private static NetworkInterface[] s_networkInterfaceList = null;
		private static string s_ip6Address;
		private static string s_ip4Address;

		/// <summary>
		/// Cached host entry. getHostEntry resets it to null only when its fallback finds neither
		/// addresses nor a name, so the next call tries again.
		/// </summary>
		private static IPHostEntry m_hostEntry = null;

		private static readonly string CLASS = typeof(SysInfo).FullName;
		private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
		private static Logger LOG = Logger.getLogger(CLASS);

		public static string getHostName()
		{
			return getHostName(false);
		}

        /// <summary>
        /// With argRefresh false, a cached name is returned as is; otherwise host and domain are
        /// read from IPGlobalProperties, so host srv1 with domain corp.local gives srv1.corp.local,
        /// and an empty or whitespace domain gives just srv1.
        /// </summary>
        public static string getHostName(bool argRefresh)
        {
            IPGlobalProperties ipProperties;
            if (argRefresh || s_hostName == null)
            {
                try
                {               
                    ipProperties = IPGlobalProperties.GetIPGlobalProperties();
                    s_hostName = string.IsNullOrWhiteSpace(ipProperties.DomainName) ? ipProperties.HostName : string.Format("{0}.{1}", ipProperties.HostName, ipProperties.DomainName);
                }        
                catch (Exception)
                {
                    // Because the empty string is cached, later calls without a refresh return it
                    // rather than retrying.
                    s_hostName = "";
                }
            }
            return s_hostName;
        }

        /// <summary>
        /// Returns null only when listing or formatting throws; having no Ethernet adapter gives an
        /// empty string instead.
        /// </summary>
        public static string getMacAddress()
        {
            try
            {
                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
               return getMacAddress(nics);
            }
            catch (Exception)
            {  
            }
            return null;
        }

        /// <summary>
        /// Uses only the first adapter of type Ethernet, in the order given, and stops after it.
        /// Each address byte becomes two uppercase hex digits joined by hyphens, so bytes 00 1A 2B
        /// 3C 4D 5E give 00-1A-2B-3C-4D-5E.
        /// </summary>
        private static string getMacAddress(NetworkInterface[] nics)
        {
            StringBuilder sb = new StringBuilder();
            if (nics != null || nics.Length >= 1)
            {
                foreach (NetworkInterface adapter in nics)
                {  
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                       IPInterfaceProperties properties = adapter.GetIPProperties();
                       PhysicalAddress address = adapter.GetPhysicalAddress();

                        byte[] bytes = address.GetAddressBytes();
                        for (int ctr = 0; ctr < bytes.Length; ctr++)
                        {
                            sb.Append(bytes[ctr].ToString("X2"));
                            if (ctr != bytes.Length - 1) {
                                sb.Append("-");  }
                        }
                        break;
                    }
                }
            }
            return sb.ToString();
        }

		/// <summary>
		/// Retrieves all the Inet addresses for the system.
		/// </summary>
		/// <returns></returns>
		public static List<IPAddress> getInetAddresses()
		{
			// Collects every address kind of each interface in turn: anycast, DNS servers, DHCP
			// servers, gateways, multicast, unicast and WINS. No duplicate check is made, so one
			// address may appear several times.
			List<IPAddress> ret = new List<IPAddress>();
			try
			{
				// List all known networks.
				NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();

				if (adapters == null)
				{
					// This exception is not a NetworkInformationException, so it passes the catch
					// below and reaches the caller unchanged.
					throw new IPAddressException(MESSAGES.getMessage("error.network.interface.not found"));
				}

				foreach (NetworkInterface adapter in adapters)
				{
					IPInterfaceProperties properties = adapter.GetIPProperties();
					IPAddressInformationCollection adressInfoCollection = properties.AnycastAddresses;
					foreach (IPAddressInformation info in adressInfoCollection)
					{
						ret.Add(info.Address);
					}
					IPAddressCollection dnsAddresses = properties.DnsAddresses;
					if (dnsAddresses.Count > 0)
					{
						foreach (IPAddress dnsAdress in dnsAddresses)
						{
							ret.Add(dnsAdress);
						}
					}
					IPAddressCollection dhcpServers = properties.DhcpServerAddresses;
					if (dhcpServers.Count > 0)
					{
						foreach (IPAddress dhcpServerAdress in dhcpServers)
						{
							ret.Add(dhcpServerAdress);
						}
					}

					GatewayIPAddressInformationCollection gatewayAddresses = properties.GatewayAddresses;
					foreach (GatewayIPAddressInformation gatewayAddress in gatewayAddresses)
					{
						ret.Add(gatewayAddress.Address);
					}

					MulticastIPAddressInformationCollection multicastAddresses = properties.MulticastAddresses;
					foreach (IPAddressInformation multicastAddress in multicastAddresses)
					{
						ret.Add(multicastAddress.Address);
					}

					UnicastIPAddressInformationCollection unicastAdresses = properties.UnicastAddresses;
					foreach (IPAddressInformation unicastAdresse in unicastAdresses)
					{
						ret.Add(unicastAdresse.Address);
					}
					IPAddressCollection wins = properties.WinsServersAddresses;
					foreach (IPAddress winsAddress in wins)
					{
						ret.Add(winsAddress);
					}


				}


			}
			catch (NetworkInformationException ex)
			{
				// Only NetworkInformationException is wrapped here; any other exception propagates
				// as it is.
				throw new AutopassNException(MESSAGES.getMessage("error.network.interface.not found"));
			}

			return ret;
		}


		/// <summary>
		/// Returns the first IPv4 or IPv6 address of the host as a string. Falls back to
		/// the DNS entry of the host name when no address was found.
		/// </summary>
		/// <param name="argIsIPv6"></param>
		/// <returns></returns>
		public static string getFirstIPAddressAsString(bool argIsIPv6)
		{
			string strResult = null;

			try
			{
				strResult = getFirstInetAddresses(argIsIPv6);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
			}
			// getFirstInetAddresses returns "?" rather than null when no address of the family
			// exists, so this DNS fallback runs only when that call threw.
			if (strResult == null)
			{
				try
				{
					// Resolves the machine's own DNS name and takes the first address of the
					// requested family; if none matches, null is returned.
					IPHostEntry ipHostInfo = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
					List<IPAddress> ipAddresses = getInetAddresses();
					if (argIsIPv6)
					{
						foreach (IPAddress ipaddress in ipHostInfo.AddressList)
						{
							if (ipaddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
							{
								strResult = ipaddress.ToString();
								break;
							}
						}
					}
					else
					{

						foreach (IPAddress ipaddress in ipHostInfo.AddressList)
						{
							if (ipaddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
							{
								strResult = ipaddress.ToString();
								break;
							}
						}

					}

				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.StackTrace);
				}
			}
			return strResult;
		}

		/// <summary>
		/// Re-reads the interface list only while the cache is null or empty. On
		/// NetworkInformationException the stack trace is printed and the earlier cache, possibly
		/// null, is returned.
		/// </summary>
		public static NetworkInterface[] getNetworkInterfaceList()
		{
			try
			{
				if (s_networkInterfaceList == null || s_networkInterfaceList.Length < 1)
				{   // List all known networks.
					s_networkInterfaceList = NetworkInterface.GetAllNetworkInterfaces();
				}
			}
			catch (NetworkInformationException ex)
			{
				Console.WriteLine(ex.StackTrace);
			}
			return s_networkInterfaceList;
		}

		/// <summary>
		/// getHostEntry returns the host entry of the local system, which is resolved once and cached. 
		/// </summary>
		/// <returns></returns>
		public static IPHostEntry getHostEntry()
		{

			try 
			{
				// Resolves only once; a successful entry is reused by every later call, including
				// those from getFirstInetAddresses.
				if (SysInfo.m_hostEntry == null) 
				{
				   SysInfo.m_hostEntry = System.Net.Dns.GetHostEntry(getHostName()); 
				   LOG.info("getHostEntry", MESSAGES.getMessage("info.retrived.host.deails"));

				}
			} 
			catch (Exception fnfe) 
			{
				LOG.debug("getHostEntry", MESSAGES.getMessage("unable.to.retrived.host.deails"));
				// The fallback entry takes its addresses from getIPv4To6Address, which can itself
				// throw AutopassNException out of this catch, and a freshly refreshed host name.
				List<IPAddress> ipAddresses = getIPv4To6Address();
				SysInfo.m_hostEntry  = new IPHostEntry();
				m_hostEntry.AddressList = ipAddresses.ToArray(); 
				m_hostEntry.HostName = getHostName(true);

				// An empty name means getHostName failed, so Dns.GetHostName is tried, and after
				// that the first fallback address as text.
				if (m_hostEntry.HostName.Equals(""))
				{
					try
					{
						m_hostEntry.HostName = System.Net.Dns.GetHostName();

					}
					catch (Exception e)
					{  
						LOG.error("getHostName", MESSAGES.getFormattedMessage("exception.fail.to.resolve.dns", (e.Message)), e);
						if (ipAddresses.Count > 0)
						{
							m_hostEntry.HostName = ipAddresses[0].ToString();
						}
					}

				}

				// With no addresses and no name, the cache is cleared so the next call starts
				// over, and error -20001 is thrown. Otherwise the fallback entry stays cached.
				if (m_hostEntry.AddressList.Length == 0 && m_hostEntry.HostName.Equals(""))
				{
					LOG.error("getHostName", MESSAGES.getFormattedMessage("exception.fail.to.resolve.dns", (fnfe.Message), (fnfe)));
					SysInfo.m_hostEntry = null;
					throw new AutopassNException(-20001, MESSAGES.getFormattedMessage("exception.fail.to.resolve.dns",fnfe.Message));
				}
			}
			return SysInfo.m_hostEntry;
		}

		/// <summary>
		/// Returns the non-loopback IPv4 and IPv6 addresses which are DNS eligible, excluding
		/// IPv6 link local, multicast and site local addresses. 
		/// </summary>
		/// <returns></returns>
		public static List<IPAddress> getIPv4To6Address()
		{
			List<IPAddress> listOfValidInet = new List<IPAddress>(); ;

			try
			{
				// Only unicast addresses are checked. Results follow interface order and, within
				// an interface, unicast list order, so IPv4 and IPv6 entries can be mixed.
				NetworkInterface[] interfaceList = NetworkInterface.GetAllNetworkInterfaces();
				foreach (NetworkInterface adapter in interfaceList)
				{
					// List all known IP addresses
					IPInterfaceProperties properties = adapter.GetIPProperties();

					// IPv4 first..............................
					foreach (IPAddressInformation anycastAdresse in properties.UnicastAddresses)
					{
						// An IPv4 address is kept when it is not loopback and is DNS eligible.
						if (anycastAdresse.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
						{
							if (!IPAddress.IsLoopback(anycastAdresse.Address))
							{
								if (anycastAdresse.IsDnsEligible)
								{
									listOfValidInet.Add(anycastAdresse.Address);
								}
							}
						}

						// IPv6 exclude loopback and site link
						if (anycastAdresse.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
						{
							if (!IPAddress.IsLoopback(anycastAdresse.Address))
							{
								// An IPv6 address must also lie outside the link-local, multicast
								// and site-local ranges, so an fe80:: address is dropped.
								if (!anycastAdresse.Address.IsIPv6LinkLocal)
									if (!anycastAdresse.Address.IsIPv6Multicast)
										if (!anycastAdresse.Address.IsIPv6SiteLocal)
											if (anycastAdresse.IsDnsEligible)
											{
												listOfValidInet.Add(anycastAdresse.Address);
											}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure becomes AutopassNException -20001, and the partly filled list is
				// discarded.
				throw new AutopassNException(-20001, MESSAGES.getMessage("error.network.interface.not found"));
			}

			return listOfValidInet;
		}


		/// <summary>
		/// Picks the first address of the requested family from getHostEntry's list, in list order;
		/// "?" means none matched. Exceptions from getHostEntry are not caught here.
		/// </summary>
		public static string getFirstInetAddresses(bool argIPv6)
		{
			IPHostEntry ipHostInfo;
			string ipAddress = "?";
			ipHostInfo = getHostEntry();

			foreach (IPAddress adress in ipHostInfo.AddressList)
			{
				if (argIPv6)
				{
					if (adress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
					{
						ipAddress = adress.ToString();
						break;
					}
				}
				else
				{
					if (adress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
					{
						ipAddress = adress.ToString();
						break;
					}
				}
			}
			return ipAddress;
		}// end of method
	}// end of class
}//end of namespace
