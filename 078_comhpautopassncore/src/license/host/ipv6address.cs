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
    /// <summary> The IPv6address class is a container for an IP version 6 address.
    /// <para>Proposed Ipv6 Address representations allowed as per the product design:</para>
    /// <para>1. End-user specified Interface Identifier (8 bytes cannot be altered)</para>
    ///	<para>1a. MAC-Address based identifiers combined with Prefix</para>
    ///	<para>1b. Derived from Ipv4 address with Prefix</para>
    ///	<para>1c. End-user entered Interface Identifier with Prefix combinations</para>
    ///	<para>2. Wildcard range Ending with *</para>
    ///	<para>3. Standard Ipv6 human readable formats</para>
    ///	</summary>
    /// <seealso cref="IPRange">
    /// </seealso>
    /// <seealso cref="IPv4address">
    /// </seealso>
    /// <seealso cref="IPv6address">
    /// </seealso>
    /// <seealso cref="http://rfc.net/rfc4291.html">RFC4291</seealso>
    public class IPv6address : IPaddress
    {
        private static readonly System.Reflection.Assembly PACKAGE = typeof(IPv6address).Assembly;
        private static readonly System.String CLASS = typeof(IPv6address).FullName;
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static Logger LOG = Logger.getLogger(CLASS);
        /// <summary>
        /// Static flags shared by every IPv6 instance, false until IPv6Filters is assigned.
        /// </summary>
        public static bool bIPv6MultiCast = false;
        public static bool bIPv6LinkLocal = false;
        public static bool bIPv6SiteLocal = false;

        public static ProductDefinition IPv6Filters
        {
            set
            {
                // Cleared first so the new product definition replaces any earlier filter
                // settings.
                IPv6address.bIPv6MultiCast = false;
                IPv6address.bIPv6LinkLocal = false;
                IPv6address.bIPv6SiteLocal = false;
                List<String> pdfIP6Filter = value.Ipv6Filters;
                if (pdfIP6Filter.Count != 0)
                {
                    if (pdfIP6Filter.Contains("MULTICAST"))
                    {
                        IPv6address.bIPv6MultiCast = true;
                        LOG.debug("setIPv6Filters", MESSAGES.getMessage("info.IPv6.MULTICAST.filter.set.to.true1"));
                    }
                    if (pdfIP6Filter.Contains("SITELOCAL"))
                    {
                        IPv6address.bIPv6SiteLocal = true;
                        LOG.debug("setIPv6Filters", MESSAGES.getMessage("info.IPv6.SITELOCAL.filter.set.to.true"));
                    }
                    if (pdfIP6Filter.Contains("LINKLOCAL"))
                    {
                        IPv6address.bIPv6LinkLocal = true;
                        LOG.debug("setIPv6Filters", MESSAGES.getMessage("info.IPv6.LINKLOCAL.filter.set.to.true1"));
                    }
                }
                else
                {
                    LOG.debug("setIPv6Filters", MESSAGES.getMessage("info.No.items.found.in.the.map.returned.by.getIPv6Filters"));
                }
            }
        }
		
        /// <summary>Constructor </summary>
        /// <param name="strIPAddress">A standard String representation of an IPv6 address.
        /// Valid formats may be:
        /// 1. 0:0:0:0:0:0:13.1.68.3
        /// 2. 0:0:0:0:0:0:0040:05C71
        /// 3. ::FFFF:129.144.52.38
        /// 4. ::1
        /// </param> 
        public IPv6address(System.String strIPAddress)
        {
            try
            {
                ipAddress = System.Net.IPAddress.Parse(strIPAddress);
            }
            catch (System.Exception)
            {
                throw new IPAddressException(IPAddressException.INVALID_IPADDRESS, MESSAGES.getFormattedMessage("exception.invalid.IPAddress", MESSAGES.getMessage("info.IP.Address.is") + strIPAddress));
            }
        }

        /// <summary> Constructor * </summary>
        /// <param name="argIPAddress">An IPv6Address Object</param>
        /// <see cref="AddressFamily">
        /// </see>
        public IPv6address(System.Net.IPAddress argIPAddress)
        {
            ipAddress = argIPAddress;
        }


        /// <summary>Checks the IPv6address Object is less than or equal to another object
        /// Overriding methods are used in case of IPv6 addresses
        /// Appropriate methods are called in cases of IPv4Address
        /// </summary>
        /// <param name="argIPAddress1">IPaddress to be compared.</param>
        /// <returns>true or false.</returns>
        public override  bool isLessThanEqual(IPaddress argIPAddress1)
        {
            System.Net.IPAddress fromAddress = getIPaddress();
            System.Net.IPAddress toAddress = argIPAddress1.getIPaddress();
            // Each byte is read as a signed value and mapped back to 0 to 255 by 127 + (129 + b),
            // so 0xFF (-1) becomes 255.
            sbyte[] fromBytes = SupportClass.ToSByteArray(fromAddress.GetAddressBytes());
            sbyte[] toBytes = SupportClass.ToSByteArray(toAddress.GetAddressBytes());
            int maxlength = 16;
            // Bytes are compared from most significant, so the first difference decides; equal
            // addresses return true.
            for (int i = 0; i < maxlength; i++)
            {
                int currentFromByte;
                int currentToByte;
                if (fromBytes[i] < 0)
                {
                    currentFromByte = 127 + (129 + fromBytes[i]);
                }
                else
                {
                    currentFromByte = (fromBytes[i]);
                }

                if (toBytes[i] < 0)
                {
                    currentToByte = 127 + (129 + toBytes[i]);
                }
                else
                {
                    currentToByte = (toBytes[i]);
                }
                if (currentFromByte < currentToByte)
                {
                    return (true);
                }
                else if (currentFromByte == currentToByte)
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

        /// <summary>Checks the IPv6address Object is greater than or equal to another object
        /// Overriding methods are used in case of IPv6 addresses
        /// Appropriate methods are called in cases of IPv4Address
        /// </summary>
        /// <param name="argIPAddress1">IPaddress to be compared.</param>
        /// <returns> true or false.</returns>
        public override bool isGreaterThanEqual(IPaddress argIPAddress1)
        {
            System.Net.IPAddress fromAddress = getIPaddress();
            System.Net.IPAddress toAddress = argIPAddress1.getIPaddress();
            sbyte[] fromBytes = SupportClass.ToSByteArray(fromAddress.GetAddressBytes());
            sbyte[] toBytes = SupportClass.ToSByteArray(toAddress.GetAddressBytes());
            int maxlength = 16;
            for (int i = 0; i < maxlength; i++)
            {
                int currentFromByte;
                int currentToByte;
                if (fromBytes[i] < 0)
                {
                    currentFromByte = 127 + (129 + fromBytes[i]);
                }
                else
                {
                    currentFromByte = fromBytes[i];
                }

                if (toBytes[i] < 0)
                {
                    currentToByte = 127 + (129 + toBytes[i]);
                }
                else
                {
                    currentToByte = toBytes[i];
                }

                if (currentFromByte > currentToByte)
                {
                    return (true);
                }
                else if (currentFromByte == currentToByte)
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

        /// <summary>Checks the IPv6address Object for its validity
        /// Overriding methods are used in case of IPv6 addresses
        /// Appropriate methods are called in cases of IPv4Address
        /// </summary>
        /// <returns>True or False.</returns>
        public override bool checkUnAllowedIPAddressTypes()
        {
            System.Net.IPAddress localAddress = getIPaddress();
            bool bLicenseIPFiltered = false;
            
            // IPv4-compatible, IPv4-mapped and all-zero addresses are always refused, whatever the
            // filter settings.
            if (bIPv6LinkLocal && localAddress.IsIPv6LinkLocal ||
                bIPv6SiteLocal && localAddress.IsIPv6SiteLocal ||
                bIPv6MultiCast && localAddress.IsIPv6Multicast ||
                isIPv4CompatibleAddress() || isIPv4MappedIPv6Address(localAddress) || isAnyLocalAddress())
            {
                bLicenseIPFiltered = true;
            }
            else 
            {
                bLicenseIPFiltered = false;
            }

            return bLicenseIPFiltered;
        }

        /// <summary>Utility routine to check if the IPv6 address is an IPv4 mapped address.
        /// An IPv4 mapped IPv6 address has its first 10 bytes zero followed by two 0xFF bytes.
        /// </summary>
        /// <returns>
        /// a true if the address is an IPv4 mapped address;
        /// a false otherwise.
        /// </returns>
        private  bool isIPv4MappedIPv6Address(System.Net.IPAddress anIPv6Address)
        {
            bool mapped = false;
            sbyte[] fromBytes = SupportClass.ToSByteArray(anIPv6Address.GetAddressBytes());
            int prefix = 10;
            int i = 0;
            // Counts how many of the first ten bytes are zero; any nonzero byte stops the loop
            // early so i is below 10.
            for (i = 0; i < prefix; i++)
            {
                if (fromBytes[i] == 0)
                {
                    continue;
                }
                else
                {
                    break;
                }
            }
            
            // Mapped means ten zero bytes followed by 0xFF, 0xFF, as in ::FFFF:a.b.c.d.
            mapped = (i == prefix) && (fromBytes[prefix] == (sbyte)(SupportClass.Identity((long)0xff))) && (fromBytes[prefix + 1] == (sbyte)(SupportClass.Identity((long)0xff)));
            return mapped;
        }

        /// <summary>Initialises an IPv6.IPv6Address Object by filling in the remaining part bits.
        ///	Used to initialise end address used to construct a IPRange
        /// Invoked when prefix/wildcard are present
        /// Ipv6 Address may be
        /// a. MAC-Address based identifiers combined with Prefix
        ///	b. Derived from Ipv4 address with Prefix
        ///	c. End-user entered Interface Identifier with Prefix combinations
        ///	d. Wildcard range Ending with *
        /// </summary>
        /// <param name="argStartIPAddress">Actual/Start IPv6.IPv6Address Object used to initialise the be constructed object</param>
        /// <param name="NoOfMostSigBits">Noof Valid prefix bits in argActualIpv6IPAddress.</param>
        /// <returns>IPv6.IPv6Address Objct filled with complete/masked bits</returns>
        public  static IPaddress initialiseIPv6EndAddress(IPaddress argStartIPAddress, int NoOfMostSigBits)
        {
            System.Net.IPAddress actualIPAddress = argStartIPAddress.getIPaddress();
            System.String max = "FFFF:FFFF:FFFF:FFFF:FFFF:FFFF:FFFF:FFFF";
            try
            {
                System.Net.IPAddress fullAddress = System.Net.IPAddress.Parse(max);
                byte[] actual = actualIPAddress.GetAddressBytes();
                byte[] max_ipaddress = fullAddress.GetAddressBytes();

                int bitsInFirst = 0;
                int indexOfCurrentByte = 0;
                // Whole prefix bytes are copied from the start address; a byte cast drops the high
                // bits, so the shift left then right leaves 0 before the OR.
                int maxByteNo = NoOfMostSigBits / 8;
                for (indexOfCurrentByte = 0; indexOfCurrentByte < maxByteNo; indexOfCurrentByte++)
                {
                    max_ipaddress[indexOfCurrentByte] = (byte)(max_ipaddress[indexOfCurrentByte] << 8);
                    max_ipaddress[indexOfCurrentByte] = (byte)SupportClass.URShift((max_ipaddress[indexOfCurrentByte]),8);
                    max_ipaddress[indexOfCurrentByte] = (byte)(max_ipaddress[indexOfCurrentByte] | actual[indexOfCurrentByte]);
                    bitsInFirst += 8;
                }
                // A partial byte keeps its prefix bits from the start address and sets the rest to
                // 1; for /36 the fifth byte takes the top four bits from the start and 0x0F below.
                if (NoOfMostSigBits > bitsInFirst)
                {
                    int tempMask;
                    if (max_ipaddress[indexOfCurrentByte] < 0)
                    {
                        tempMask = (127 + (129 + (max_ipaddress[indexOfCurrentByte])));
                    }
                    else
                    {
                        tempMask = (max_ipaddress[indexOfCurrentByte]);
                    }
                    // Adding 24 moves the byte to the top of a 32-bit int, so shifting back clears
                    // its top (prefix) bits.
                    int leftShift = 24 + (NoOfMostSigBits - bitsInFirst);
                    tempMask = tempMask << leftShift;
                    tempMask = SupportClass.URShift(tempMask, (leftShift));
                    max_ipaddress[indexOfCurrentByte] = (byte)(tempMask);
                    max_ipaddress[indexOfCurrentByte] = (byte)(max_ipaddress[indexOfCurrentByte] | actual[indexOfCurrentByte]);
                }
                System.Net.IPAddress newIPaddress = new System.Net.IPAddress(max_ipaddress);
                IPaddress endAddressToBeConstructed = new IPv6address(newIPaddress);
                return endAddressToBeConstructed;
            }
            catch (System.Exception)
            {
                // Any failure here is reported against the all-ones text, not the caller's
                // address.
                throw new IPAddressException(IPAddressException.INVALID_IPADDRESS, MESSAGES.getFormattedMessage("exception.invalid.IPAddress", MESSAGES.getMessage("info.IP.Address.is") + max));
            }
        }

        /// <summary>Validates the IPRange created for IPv6 addresses
        /// The remaining part bits are masked by zeros
        /// Validation is done by comparing the Start address Zeros and Actual Address
        /// RFC-2373:
        /// All Zeros Address used to describe the abscence of an address
        /// Used, as the source address in an IPv6 packet that is sent by a node that has not yet been
        /// Assigned an address
        /// </summary>
        /// <param name="argStartIPAddress">the Actual/Start IPaddress Object used to Initialise the be constructed object</param>
        /// <param name="NoOfMostSigBits">Noof valid prefix bits in this argActualIpv6IPAddress.</param>
        /// <returns>True or False</returns>
        public  static bool validateIPv6StartAddress(IPaddress argStartIPAddress, int NoOfMostSigBits)
        {
            System.Net.IPAddress startAddr = argStartIPAddress.getIPaddress();

            try
            {
                System.String ADDR_ANY_str = "0:0:0:0:0:0:0:0";
                System.Net.IPAddress zeroIPaddress = System.Net.IPAddress.Parse(ADDR_ANY_str);
                byte[] actual = startAddr.GetAddressBytes();
                int bitsInFirst = 0;
                int indexOfCurrentByte = 0;
                int maxByteNo = NoOfMostSigBits / 8;

                // Prefix bytes are zeroed and the partial byte keeps only bits below the prefix,
                // so the result is zero only when the host part is zero.
                for (indexOfCurrentByte = 0; indexOfCurrentByte < maxByteNo; indexOfCurrentByte++)
                {
                    actual[indexOfCurrentByte] = (byte)(actual[indexOfCurrentByte] << 8);
                    actual[indexOfCurrentByte] = (byte)SupportClass.URShift((actual[indexOfCurrentByte]), 8);
                    bitsInFirst += 8;
                }
                if (NoOfMostSigBits > bitsInFirst)
                {
                    int tempMask;
                    if (actual[indexOfCurrentByte] < 0)
                    {
                        tempMask = (127 + (129 + (actual[indexOfCurrentByte])));
                    }
                    else
                    {
                        tempMask = (actual[indexOfCurrentByte]);
                    }
                    int leftShift = 24 + (NoOfMostSigBits - bitsInFirst);
                    tempMask = tempMask << leftShift;
                    actual[indexOfCurrentByte] = (byte)SupportClass.URShift(tempMask, (leftShift));
                }
                System.Net.IPAddress actualAddress = new System.Net.IPAddress(actual);
                // An all-zero result means no host bit was set past the prefix.
                return (zeroIPaddress.Equals(actualAddress));
            }
            catch (System.Exception)
            {
                throw new IPAddressException("Unknown Host ");
            }
        }

        /// <summary> Utility routine to check if the IPv6 address is an IPv4 compatible address.
        /// An IPv4 compatible IPv6 address is an IPv6 address that contains an embedded IPv4 address.
        /// </summary>
        /// <returns> a true if the latter 12 bytes contain an embedded IPV4 address
        /// a false otherwise.
        /// </returns>
        public  bool isIPv4CompatibleAddress()
        {
            System.Net.IPAddress anIPv6Address = getIPaddress();
            byte[] bytes = anIPv6Address.GetAddressBytes();

            // Only the first twelve bytes are tested, so :: and ::1 also count as IPv4-compatible.
            if (bytes[0] == 0 && bytes[1] == 0 && bytes[2] == 0 && bytes[3] == 0 &&
                bytes[4] == 0 && bytes[5] == 0 && bytes[6] == 0 && bytes[7] == 0 &&
                bytes[8] == 0 && bytes[9] == 0 && bytes[10] == 0 && bytes[11] == 0)
            {
                return (true);
            }
            else
                return (false);
        }

        /// <summary>Utility routine to check if the InetAddress is a wildcard address.
        /// Ipv6 ANY Address Uses Prefix All Zeros Address
        /// </summary>
        /// <returns>a boolean indicating if all bytes of the address are zero;
        ///	false otherwise.
        ///	</returns>
        public bool isAnyLocalAddress()
        {
            System.Net.IPAddress anIPaddress = getIPaddress();
            byte[] b = anIPaddress.GetAddressBytes();
            byte value = 0;
            // ORs every byte together; the result is zero only when all sixteen bytes are zero.
            for (int i = 0; i < b.Length; i++)
            {
                value |= (byte)b[i];
            }
            return (value == 0);
        }
    }
}
