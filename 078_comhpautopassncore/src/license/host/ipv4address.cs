using com.hp.autopassn.common.message;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.services.logger;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace com.hp.autopassn.core.license.host
{
	/// <summary> The ipv4address class is a container for an ipv4 address.
	///
	/// </summary>
	/// <seealso cref="com.hp.autopassn.core.license.host.IPRange">
	/// </seealso>
	/// <seealso cref="IPv4address">
	/// </seealso>
	/// <seealso cref="IPv6address">
	///
	/// </seealso>
    public class IPv4address : IPaddress
    {
        private static readonly System.Reflection.Assembly PACKAGE = typeof(IPv4address).Assembly;
        private static readonly System.String CLASS = typeof(IPv4address).FullName;
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static Logger LOG = Logger.getLogger(CLASS);
        /// <summary>
        /// These flags are static and shared by every instance; they stay false until IPv4Filters
        /// is assigned.
        /// </summary>
        public static bool bIPv4MultiCast = false;
        public static bool bIPv4LinkLocal = false;
        public static bool bIPv4SiteLocal = false;

        public static ProductDefinition IPv4Filters
        {
            set {
                // Every flag is cleared first so that a new product definition replaces the
                // earlier filters rather than adding to them.
                IPv4address.bIPv4MultiCast = false;
                IPv4address.bIPv4LinkLocal = false;
                IPv4address.bIPv4SiteLocal = false;

                // Filter names are matched exactly, including case, against MULTICAST, SITELOCAL
                // and LINKLOCAL; other entries are ignored.
                List<String> pdfIP4Filter = value.Ipv4Filters;
                if (pdfIP4Filter.Count != 0)
                {
                    if (pdfIP4Filter.Contains("MULTICAST"))
                    {
                        IPv4address.bIPv4MultiCast = true;
                        LOG.debug("setIPv4Filters", MESSAGES.getMessage("info.IPv4.MULTICAST.filter.set.to.true"));
                    }
                    if (pdfIP4Filter.Contains("SITELOCAL"))
                    {
                        IPv4address.bIPv4SiteLocal = true;
                        LOG.debug("setIPv4Filters", MESSAGES.getMessage("info.IPv4.SITELOCAL.filter.set.to.true"));
                    }
                    if (pdfIP4Filter.Contains("LINKLOCAL"))
                    {
                        IPv4address.bIPv4LinkLocal = true;
                        LOG.debug("setIPv4Filters", MESSAGES.getMessage("info.IPv4.LINKLOCAL.filter.set.to.true"));
                    }
                }
                else
                {
                    LOG.debug("setIPv4Filters", MESSAGES.getMessage("info.No.items.found.in.the.map.returned.by.getIPv4Filters"));
                }

            }
        }
		
        /// <summary> the ipv4 address as an integer in 'network byte order'.</summary>
        private int address;
		
        /// <summary>Constructor
        /// Creates an Ipv4Address Object
        /// </summary>
        /// <param name="strIPAddress">The human readable string of IPv4 address.
        /// Valid format of the argument can be nnn.nnn.nnn.nnn

        /// </param>
        /// <see cref="AddressFamily">
        /// </see>
		
        public IPv4address(System.String strIPAddress)
        {
            try
            {
                ipAddress = System.Net.IPAddress.Parse(strIPAddress);
                // The integer form feeds the multicast, any, link-local and site-local tests.
                address = getIPAddressAsInt(ipAddress);
            }
            catch (System.Exception)
            {
                throw new IPAddressException(IPAddressException.INVALID_IPADDRESS, MESSAGES.getFormattedMessage("exception.invalid.IPAddress", MESSAGES.getMessage("info.IP.Address.is") + strIPAddress));
            }
        }

        /// <summary>Constructor.</summary>
        /// <param name="argIPAddress">An IPAddress object holding the IPv4 address.
        /// </param>
        /// <see cref="AddressFamily">
        /// </see>
        public IPv4address(System.Net.IPAddress argIPAddress)
        {
            ipAddress = argIPAddress;
            address = getIPAddressAsInt(ipAddress);
        }

        /// <summary>
        /// Splits dotted text into four integers; text with more than four parts overflows the
        /// array, which the FormatException catch does not cover.
        /// </summary>
        private static int[] convertIPv4StringAddressToInts(System.String IpAddress)
        {
            int[] fields = new int[4];

            try
            {
                int field = 0;
                int fieldOffset = 0;
                // The loop runs one index past the end so that the last field is parsed when i
                // equals Length.
                for (int i = 0; ; i++)
                {
                    if ((i >= IpAddress.Length) || (IpAddress[i] == '.'))
                    {
                        fields[field++] = System.Int32.Parse(IpAddress.Substring(fieldOffset, i - fieldOffset));
                        fieldOffset = i + 1;
                    }
                    if (i == IpAddress.Length)
                    {
                        break;
                    }
                }
            }
            catch (System.FormatException e)
            {
                throw new IPAddressException(IPAddressException.INVALID_IPADDRESS, e.GetType().Name);
            }

            return fields;
        }

        /// <summary>Checks the IPv4address Object is less than or equal to another object
        /// Overriding methods are used in case of IPv6 Addresses
        /// Appropriate methods are called in cases of IPv4Address
        /// </summary>
        /// <param name="argIPAddress1">IPaddress to be Compared.</param>
        /// <returns>True or False.</returns>
        public override bool isLessThanEqual(IPaddress argIPAddress1)
        {
            System.Net.IPAddress fromAddress = getIPaddress();
            System.Net.IPAddress toAddress = argIPAddress1.getIPaddress();

            System.String fromIp = fromAddress.ToString();
            System.String toIp = toAddress.ToString();

            // The comparison works on the text form of each address; both must print as dotted
            // IPv4 for the parse to succeed.
            int[] fromAddressInts = convertIPv4StringAddressToInts(fromIp);
            int[] toAddressInts = convertIPv4StringAddressToInts(toIp);
            int maxlength = 4;

            // Octets are compared from most to least significant, so the first differing octet
            // decides; equal addresses return true.
            for (int i = 0; i < maxlength; i++)
            {
                if (fromAddressInts[i] < toAddressInts[i])
                {
                    return (true);
                }
                else if (fromAddressInts[i] == toAddressInts[i])
                {
                    continue;
                }
                else
                {
                    return (false);
                }
            }

            return (true);
        }

        /// <summary>Checks the IPv4address Object is greater than or equal to another object
        /// Overriding methods are used in case of IPv6 Addresses
        /// Appropriate methods are called in cases of IPv4Address
        /// </summary>
        /// <param name="argIPAddress1">IPaddress to be compared.</param>
        /// <returns>True or False.</returns>
        public override bool isGreaterThanEqual(IPaddress argIPAddress1)
        {
            System.Net.IPAddress fromAddress = getIPaddress();
            System.Net.IPAddress toAddress = argIPAddress1.getIPaddress();

            System.String fromIp = fromAddress.ToString();
            System.String toIp = toAddress.ToString();

            int[] fromAddressInts = convertIPv4StringAddressToInts(fromIp);
            int[] toAddressInts = convertIPv4StringAddressToInts(toIp);
            int maxlength = 4;

            for (int i = 0; i < maxlength; i++)
            {
                if (fromAddressInts[i] > toAddressInts[i])
                {
                    return (true);
                }
                else if (fromAddressInts[i] == toAddressInts[i])
                {
                    continue;
                }
                else
                {
                    return (false);
                }
            }

            return (true);
        }

        /// <summary> Checks for undesirable IP addresses
        /// </summary>
        /// <returns> true if an undesirable address else false.</returns>
        public override bool checkUnAllowedIPAddressTypes()
        {
            bool bLicenseIPFiltered = false;

            if (bIPv4LinkLocal && isLinkLocalAddress() ||
               bIPv4SiteLocal && isSiteLocalAddress() ||
               bIPv4MultiCast && isMulticastAddress() ||
               isAnyLocalAddress())
            {
                bLicenseIPFiltered = true;
            }

            return bLicenseIPFiltered;
        }

        /// <summary> Utility routine to check if the address is a multicast address.
        /// </summary>
        /// <returns> true if the address lies in 224.0.0.0/4, false otherwise.
        /// </returns>
		
        public  bool isMulticastAddress()
        {
            return ((address & 0xf0000000) == 0xe0000000);
        }

        /// <summary>Utility routine to check if the passed in IPAddress
        /// is &quot;0.0.0.0&quot; that represents IPAddress IPV4_ADDR_ANY.</summary>
        /// <returns> a boolean indicating if the InetAddress is
        /// IPAddress.IPV4_ADDR_ANY where address will have the
        /// value of 0
        /// false otherwise.</returns>
        public bool isAnyLocalAddress()
        {
            return address == 0;
        }
		
        /// <summary>Utility routine to check if the InetAddress is a loopback address.
        /// Ipv4 known as localhost)</summary>
        /// <returns> a boolean indicating if the InetAddress is a loopback address; or false otherwise.</returns>
        /// <seealso cref="isLinkLocalAddress">
        /// </seealso>
        /// <seealso cref="isSiteLocalAddress">.
        /// </seealso>
        public bool isLoopbackAddress()
        {
            byte[] byteAddress = ipAddress.GetAddressBytes();
            // Any address whose first octet is 127 counts, not just 127.0.0.1.
            return (byteAddress[0] == 127);
        }

        /// <summary>Utility routine to check if the IPAddress is an
        /// link local unicast. RFC3513
        /// </summary>
        /// <returns> a true if the IPAddress is an link local unicast
        /// address else returns false.</returns>
        public  bool isLinkLocalAddress()
        {
            // Bits 31 to 24 hold the first octet because the integer keeps network byte order;
            // 169.254.x.x is link-local.
            int byte1 = (address >> 24) & 0xff;
            int byte2 = (address >> 16) & 0xff;

            return (byte1 == 169 && byte2 == 254);
        }

        /// <summary>Utility routine to check if the InetAddress is a site local address.</summary>
        /// <returns> a boolean indicating if the InetAddress is a site local address; or false if not.</returns>
        public  bool isSiteLocalAddress()
        {
            int byte1 = SupportClass.URShift(address, 24);
            int byte2 = SupportClass.URShift(address, 16);
            // Matches 10/8, 172.16/12 (second octet's high four bits 0001) and 192.168/16.
            return ((byte1 & 0xff) == 10 || ((byte1 & 0xff) == 172 && (byte2 & 0xf0) == 16) || ((byte1 & 0xff) == 192 && (byte2 & 0xff) == 168));
        }

        /// <summary>Converts the ipv4 address to an int.</summary>
        /// <param name="argIPAddress">Ipv4Address Object to be Converted.</param>
        /// <returns>address as an integer.</returns>
        private int getIPAddressAsInt(System.Net.IPAddress argIPAddress)
        {
            int address = 0;
            // Anything that is not a four-byte IPv4 address yields 0, which isAnyLocalAddress then
            // treats as 0.0.0.0.
            if (argIPAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
            {
                byte[] fromBytes = argIPAddress.GetAddressBytes();
                if (fromBytes.Length == 4)
                {
                    address = (fromBytes[3] & 0xFF);
                    address |= ((fromBytes[2] << 8) & 0xFF00);
                    address |= ((fromBytes[1] << 16) & 0xFF0000);
                    // The first byte is shifted to the top so the value reads like the dotted
                    // form; a first octet of 128 or more makes the int negative.
                    address |= (int)((fromBytes[0] << 24) & 0xFF000000);
                }
            }

            return address;
        }
    }
}
