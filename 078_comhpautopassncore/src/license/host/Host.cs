/*
 * Gathers the local machine's IPv4 and IPv6 addresses and checks license IP strings, which may be
 * ranges, against them. initialiseLocalHostIPaddresses fills the two address lists from three
 * sources: the host's DNS name, the addresses held by AutopassCacheManager and, on an MPE cloud,
 * the addresses the cloud reports. It keeps only addresses that pass checkUnAllowedIPAddressTypes.
 * The matching methods read these lists, so initialisation must run first; only
 * getFilteredLocalHostInetAddresses triggers it by itself. isValidIP(string) also reads the
 * configured cluster IP, which takes precedence over the local addresses when set.
 */
namespace com.hp.autopassn.core.license.host
{
	using com.hp.autopassn.core;
	using com.hp.autopassn.core.config;
	using com.hp.autopassn.core.pdf;
	using com.hp.autopassn.exception.core;
	using Utility = com.hp.autopassn.core.license.LicenseUtility;
	using com.hp.autopassn.common.cloud;
	using com.hp.autopassn.common.message;
	using com.hp.autopassn.services.logger;
	using com.hp.autopassn.common.util;
	using AutopassCacheManager = com.hp.autopassn.common.autopasscache.AutopassCacheManager;
	using System;
	using System.Collections.Generic;
	using System.Net;
	using System.Net.Sockets;
	using System.Reflection;
	
	public class Host
	{
		internal ProductDefinition objProdDefn;
		private string objHostName;
		private string objOSName;
        private static readonly string CLASS;
		private static Logger LOG;
		private static MessageImpl MESSAGES;
		private static readonly Assembly PACKAGE;
		private ConfigurationManager configurationManager;
		
		static Host()
		{
			PACKAGE = typeof(Host).Assembly;
			MESSAGES = MessageFactory.getMessageSource();
			CLASS = typeof(Host).FullName;
			LOG = Logger.getLogger(CLASS);
		}
		
		private List<IPaddress> arrayIPv6Address = new List<IPaddress>();
		private List<IPaddress> arrayIPv4Address = new List<IPaddress>();
		
		public Host(ProductDefinition productDefinition, System.String argAutopassGroup)
		{
			// Loads the configuration for the given group; isValidIP(string) reads the cluster IP
			// from it.
			configurationManager = ConfigurationManager.getConfiguration(argAutopassGroup).getConfigurationManager();
			
			objProdDefn = productDefinition;
			// These are static properties on the address classes, so all Host instances share them
			// and each new Host replaces the definition set by the previous one.
			IPv4address.IPv4Filters = productDefinition;
			IPv6address.IPv6Filters = productDefinition;
		}
		
		public Host()
		{
			// Leaves configurationManager null, so an instance built this way can only use the
			// methods that do not read the cluster IP.
			objProdDefn = null;
		}
		
		/// <summary> This function gets the system information
		/// of the local host.
		/// 
		/// </summary>
		public virtual void  initialiseLocalHostIPaddresses()
		{
			try
			{
				
                // The address lists are appended to and never cleared, so calling this again adds
                // the same addresses a second time.
                string hostname = Dns.GetHostEntry(Dns.GetHostName()).HostName;
				objHostName = hostname;
				List<IPAddress> allInetaddresses = getInetAddresses();
				
				int size = allInetaddresses.Count;
				for (int i = 0; i < size; i++)
				{
					IPAddress temp = allInetaddresses[i];
					if (temp.AddressFamily == AddressFamily.InterNetwork)
					{
						IPaddress ip = new IPv4address(temp);
						if (!ip.checkUnAllowedIPAddressTypes())
						{
							LOG.debug("getLocalHost", " Detected an IPv4 Address from the machine" + ip.getIPaddress().ToString());
							arrayIPv4Address.Add(ip);
						}
					}
					else if (temp.AddressFamily == AddressFamily.InterNetworkV6)
					{

						IPaddress ip = new IPv6address(temp);
						LOG.debug("getLocalHost", " Detected an IPv6 Address from the machine" + ip.getIPaddress().ToString());
						if (!ip.checkUnAllowedIPAddressTypes())
						{
							arrayIPv6Address.Add(ip);
						}
					}
				}
				
				Cloud cloud = null;
				try
				{
					// A CloudException only leaves cloud null, and the method continues with the
					// local addresses alone.
					cloud = CloudFactory.getCloud();
				}
				catch (CloudException e)
				{
					LOG.debug("initialiseLocalHostIPaddresses", e.ToString());
				}
				if (cloud != null)
				{
					if (cloud.getCloudType() == CloudType.MPE_CLOUD)
					{
						List<string> mpeMachineIPaddresses = cloud.getMachineIPAddress();
						if ((mpeMachineIPaddresses != null) && (mpeMachineIPaddresses.Count != 0))
						{
							foreach(string strIP in mpeMachineIPaddresses)
							{
								// IPAddress.Parse throws FormatException on a malformed entry,
								// which the outer catch turns into the IPAddressException below.
								IPAddress ipAddress = System.Net.IPAddress.Parse(strIP);

                                if (ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
								{
									IPaddress ipv4Filter = new IPv4address(ipAddress);
									if (!ipv4Filter.checkUnAllowedIPAddressTypes())
									{
										arrayIPv4Address.Add(ipv4Filter);
									}
								}
                                else if (ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
								{
									IPaddress ipv6Filter = new IPv6address(ipAddress);
									if (!ipv6Filter.checkUnAllowedIPAddressTypes())
									{
										arrayIPv6Address.Add(ipv6Filter);
									}
								}
							}
						}
					}
				}
				
				// Reads the OS environment variable, which is null on systems where it is not set.
				objOSName = System.Environment.GetEnvironmentVariable("OS");
				LOG.debug("getLocalHost", " OS Name =" + objOSName);
			}
			catch (System.Exception)
			{
				// Any failure above, DNS lookup errors included, is reported as IPAddressException
				// 5990, and the original exception is not kept.
				throw new IPAddressException(5990, "Unknown Host:Unable to get System information");
			}
		}

	    public bool isValidIP(List<string> lstIPAddress)
	    {
	        // Returns true at the first non-null, non-blank entry that matches the host; an empty
	        // list, or one holding only blank entries, gives false.
	        bool bIsValidIP = false;

            foreach (string strIP in lstIPAddress)
            {
                if (strIP != null && strIP.Trim().Length > 0)
                {
                    bIsValidIP = isValidIP(strIP);

                    if (bIsValidIP)
                    {
                        break;
                    }
                }
            }

	        return bIsValidIP;
	    }
		/// <summary>This function validates the license against the system information
		/// of the local host
		/// </summary>
		public virtual bool  isValidIP(string strLicenseIP)
		{
			bool bIPFound = false;
			
			System.String strClusterIP = configurationManager.ClusterIP;

            // When a cluster IP is configured, only that IP is compared with the license IP and
            // the machine's own addresses are ignored.
            if (!NullUtils.isNull(strClusterIP) && strClusterIP.Length != 0)
			{
				if (isValidIP(strLicenseIP, strClusterIP))
				{
					LOG.debug("isValidIP", " Registered cluster IP matches the one found in the license key");
					bIPFound = true;
				}
			}
			else
			{
				
				// The license string is parsed as a range; an address family other than 4 or 6
				// matches nothing, and the method returns false.
				IPRange min = new IPRange(strLicenseIP);
				
				if (min.AddressFamily == 6)
				{
					// If the only stored IPv6 address is loopback, any IPv6 license IP is
					// accepted.
					if (arrayIPv6Address.Count == 1)
					{
						IPaddress temp = arrayIPv6Address[0];
						if (System.Net.IPAddress.IsLoopback(temp.getIPaddress()))
						{
							LOG.debug("isValidIP", "IPv6 Loopback address Found.Machine  not in Network.Returning SUCCESS ");
							bIPFound = true;
						}
					}
					
					if (!bIPFound)
					{
                        // Otherwise loopback is dropped before matching: with a loopback address
                        // and one other address, only the other is tested against the range.
                        List<IPaddress> ipAddressLst = getAllfilteredIPAddresses(arrayIPv6Address);

						for (int i = 0; i < ipAddressLst.Count; i++)
						{
							if (min.isMember(ipAddressLst[i]))
							{
								LOG.debug("isValidIP", "Found a  IPv6 address in the system which matches with License File IPv6 Address!!!:-" + ipAddressLst[i].ToString());
								bIPFound = true;
								break;
							}
						}
					}
				}
				else if (min.AddressFamily == 4)
				{
					// The IPv4 branch mirrors the IPv6 one above, using its own list.
					if (arrayIPv4Address.Count == 1)
					{
						IPaddress temp = arrayIPv4Address[0];

                        if (System.Net.IPAddress.IsLoopback(temp.getIPaddress()))
						{
							LOG.debug("isValidIP", "IPv4 Loopback address Found.Machine  not in Network.Returning SUCCESS ");
							bIPFound = true;
						}
					}
					
					if (!bIPFound)
					{
						
						List<IPaddress> ipAddressLst = getAllfilteredIPAddresses(arrayIPv4Address);
						
						for (int i = 0; i < ipAddressLst.Count; i++)
						{
							if (min.isMember(ipAddressLst[i]))
							{
								LOG.debug("isValidIP", "Found a  IPv4 address in the system which matches with License File IPv4 Address!!!:-" + ipAddressLst[i].ToString());
								bIPFound = true;
								break;
							}
						}
					}
				}
			}
			
			
			if (!bIPFound)
			{
				LOG.debug("isValidIP", "License string IPAddress Of LicFile not matched with any of the IP Address of the System ");
			}
			
			return bIPFound;
		}
		
		/// <summary> This function compares two IP addresses.</summary>
		/// <param name="strIPAddress1">strIPAddress1 could be a range of IP addresses. (wild-card '*' or range
		/// using '#', '-' or '..' can be used)
		/// 
		/// </param>
		/// <returns> true if the second address lies within the first one, otherwise false
		/// </returns>
		public virtual bool  isValidIP(string strIPAddress1, string strIPAddress2)
		{
			
			bool isValid = false;
			
			
			// Removes the literal two-character sequences of backslash plus bracket from both
			// strings before parsing; Replace is not a pattern match, so plain brackets remain.
			if (strIPAddress1.Contains("\\["))
			{
				strIPAddress1 = strIPAddress1.Replace("\\[", "");
			}
			if (strIPAddress1.Contains("\\]"))
			{
				strIPAddress1 = strIPAddress1.Replace("\\]", "");
			}
			if (strIPAddress2.Contains("\\["))
			{
				strIPAddress2 = strIPAddress2.Replace("\\[", "");
			}
			if (strIPAddress2.Contains("\\]"))
			{
				strIPAddress2 = strIPAddress2.Replace("\\]", "");
			}
			IPRange ipRange1 = new IPRange(strIPAddress1);
			IPRange ipRange2 = new IPRange(strIPAddress2);
			// Argument order matters: the second string must fall within the first, so swapping
			// the arguments changes the result when they are ranges.
			if (ipRange1.isMember(ipRange2))
			{
				LOG.debug("compareTwoIPs", "Api Passsed IPAddress matched with One of the License string IPAddress Of LicFile!!!");
				isValid = true;
			}
			
			if (!isValid)
			{
				LOG.debug("compareTwoIPs", "Api Passsed IPAddress not matched with any of the License string IPAddress Of LicFile " );
			}
			
			return isValid;
		}
		
        /// <summary>This function gets the inet addresses of the current machine</summary>
        /// <returns>
        /// inet addresses of the current machine - if retrieved successfully.
        /// </returns>

        // kmail 032402
        private static List<IPAddress> getInetAddresses()
        {
            List<IPAddress> ipAddressList = new List<IPAddress>();
            
            com.hp.autopassn.common.autopasscache.AutopassCacheManager acm = AutopassCacheManager.getAutopassCacheManager();

            // The addresses come from the network interface held by AutopassCacheManager; this
            // replaces the empty list created above.
            ipAddressList = acm.getNetworkInterface().getInetAddresses();

            return ipAddressList;
        }
	    private List<IPaddress> getAllfilteredIPAddresses(List<IPaddress> argIpAddresses)
		{
			
			List<IPaddress> filteredIpaddress = new List<IPaddress>();
			for (int i = 0; i < argIpAddresses.Count; i++)
			{
				IPaddress tempIPAddress = (argIpAddresses[i]);
				//Checks if it is a local,multicast an Link address if so it will not add it to the actul list 
                if (!tempIPAddress.checkUnAllowedIPAddressTypes() && !System.Net.IPAddress.IsLoopback(tempIPAddress.getIPaddress()))
				{
					LOG.debug("getAllfilteredIPAddresses", "Adding a filtered  address into the IPAddress list ", tempIPAddress.getIPaddress().ToString());
					filteredIpaddress.Add(tempIPAddress);
				}
			}
			
			return filteredIpaddress;
		}

        public List<IPAddress> getFilteredLocalHostInetAddresses()
        {
            List<IPAddress> listOfIpAddresses = new List<IPAddress>();

            // If the machine yields no allowed address of either family, the lists stay empty and
            // every call repeats the initialisation.
            if ((arrayIPv4Address.Count == 0) && (arrayIPv6Address.Count == 0))
            {
                // We have not acquired the IP address for this host yet. Lets get it.
                initialiseLocalHostIPaddresses();
            }

            // First the IPv4 addresses.
            foreach (IPaddress entry in arrayIPv4Address)
            {
                listOfIpAddresses.Add(entry.getIPaddress());
            }

            // Then the IPv6 addresses.
            foreach (IPaddress entry in arrayIPv6Address)
            {
                listOfIpAddresses.Add(entry.getIPaddress());
            }

            return listOfIpAddresses;
        }
		
		public virtual string HostName
		{
			get
			{
				// Null until initialiseLocalHostIPaddresses has run.
				return objHostName;
			}
		}
		
		public bool isIPBelongsToHost(string strLicenseIP)
		{
			// Same family and loopback handling as isValidIP(string), except that the cluster IP
			// is not consulted and the stored lists are matched unfiltered, loopback included. It
			// therefore needs no configuration and works after the parameterless constructor, once
			// the addresses are initialised.
			bool bIPFound = false;
			IPRange iprLicenseIP = new IPRange(strLicenseIP);
			
			if (iprLicenseIP.AddressFamily == 6)
			{
				if (arrayIPv6Address.Count == 1)
				{
					IPaddress temp = (arrayIPv6Address[0]);
                    if (System.Net.IPAddress.IsLoopback(temp.getIPaddress()))
					{
						LOG.debug("isValidIP", "IPv6 Loopback address Found.Returning SUCCESS ");
						bIPFound = true;
					}
				}
				if (!bIPFound)
				{
					for (int i = 0; i < arrayIPv6Address.Count; i++)
					{
						if (iprLicenseIP.isMember(arrayIPv6Address[i]))
						{
							LOG.debug("isValidIP", "Found a  IPv6 address in the system which matches with License File IPv6 Address!!!:-" + arrayIPv6Address[i].ToString());
							bIPFound = true;
							break;
						}
					}
				}
			}
			else if (iprLicenseIP.AddressFamily == 4)
			{
				if (arrayIPv4Address.Count == 1)
				{
					IPaddress temp = (arrayIPv4Address[0]);
                    if (System.Net.IPAddress.IsLoopback(temp.getIPaddress()))
					{
						LOG.debug("isValidIP", "IPv4 Loopback address Found.Returning SUCCESS ");
						bIPFound = true;
					}
				}
				if (!bIPFound)
				{
					for (int i = 0; i < arrayIPv4Address.Count; i++)
					{
						if (iprLicenseIP.isMember(arrayIPv4Address[i]))
						{
							LOG.debug("isValidIP", "Found a  IPv4 address in the system which matches with License File IPv4 Address!!!:-" + arrayIPv4Address[i].ToString());
							bIPFound = true;
							break;
						}
					}
				}
			}
			return bIPFound;
		}

        public bool isValidIP(List<string> argIpAddresses, string argStrIPParam)
        {
            bool bIsValidIP = false;

            // Tests whether argStrIPParam falls within each non-blank license IP in turn and stops
            // at the first match; an empty list gives false.
            foreach (string strIP in argIpAddresses)
            {
                if (strIP != null && strIP.Trim().Length > 0)
                {
                    bIsValidIP = isValidIP(strIP, argStrIPParam);

                    if (bIsValidIP)
                    {
                        break;
                    }
                }
            }

            return bIsValidIP;
        }
	}
}
