/*
 * Parses a text address or range into an inclusive pair of start and end IPaddress objects, then
 * tests whether an address or another range falls inside that pair. The constructor picks the
 * family from the characters present. Any dot selects the IPv4 path, which builds IPv4address
 * objects. Colons without a dot, or a wildcard with neither dot nor colon, select the IPv6 path,
 * which builds IPv6address objects. Ranges come from '*' wildcards or, for IPv6, a '/prefix'
 * suffix, and IPv6address.initialiseIPv6EndAddress derives the IPv6 end address. Both isMember
 * overloads rely on the isLessThanEqual and isGreaterThanEqual methods of the stored start and end
 * objects.
 */
using System;
using System.Net;

using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.exception.core;

namespace com.hp.autopassn.core.license.host
{
	/// <summary>Provides a container for IP address and supporting methods.</summary>
	/// <seealso cref="IPv4address">
	/// </seealso>
	/// <seealso cref="IPv6address">
	/// </seealso>
    public class IPRange
    {
        /// <summary> Constant for Ipv6 Delimiter </summary>
        private const System.String STR_COLON_DELIM = ":";
        /// <summary>Constant for Dot Delimiter </summary>
        private const System.String STR_DOT_DELIM = ".";
        /// <summary>Constant for Slash Delimiter </summary>
        private const System.String STR_SLASH_DELIM = "/";
        /// <summary>Constant for Wildcard Character </summary>
        private const System.String STR_WILDCARD_DELIM = "*";
        /// <summary>Constant for IPv6 delimiter (compressed) </summary>
        private const System.String STR_DOUBLE_COLON_DELIM = "::";
        /// <summary> Constant String "0" </summary>
        private const System.String STR_ZERO = "0";

        /// <summary>Constant for Ipv6 Address Type</summary>
        public const int IPV6_FAMILY = 6;

        /// <summary>Constant for Ipv4 Address Type</summary>
        public const int IPV4_FAMILY = 4;

        /// <summary> Address Type of IPaddress Object</summary>
        private int iFamilyType;
        /// <summary>
        /// Holds IPV4_FAMILY (4) or IPV6_FAMILY (6), whichever the constructor chose; isMember uses
        /// it to pick a comparison branch and to require matching families between ranges.
        /// </summary>
        public virtual int AddressFamily
        {
            get { return iFamilyType; }
        }

        private static readonly System.Reflection.Assembly PACKAGE = typeof(IPRange).Assembly;
        private static readonly System.String CLASS = typeof(IPRange).FullName;
        /// <summary>
        /// The shared message source and logger supply the text for every debug line and every
        /// IPAddressException this class builds.
        /// </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static Logger LOG = Logger.getLogger(CLASS);

        /// <summary>Start of Address Range </summary>
        private IPaddress startAddress = null;
        /// <summary>End of Address Range </summary>
        private IPaddress endAddress = null;

        /// <summary>This is the single constructor used for defining an object
        /// of this interface. It contains the value of the IP Address stored in
        /// the object. Overloading is used to define other constructors
        ///  with different parameters.
        /// </summary>
        /// <param name="strIPAddress">a String object containing the IP Address/Range.</param>
        public IPRange(System.String strIPAddress)
        {
            // The matching end message at the bottom is logged only when construction succeeds,
            // because every failure leaves through an exception.
            LOG.debug("IPRange", MESSAGES.getMessage("info.IPRange.start"));

            // iStart keeps every IndexOf search starting at the first character; iEnd is later
            // reused as the position of the '*' or '/' that ends the address part.
            int iStart = 0;
            int iEnd = -1;

            try
            {
                if (strIPAddress.Equals("") && strIPAddress == null)
                {
                    throw new IPAddressException(IPAddressException.INVALID_IPADDRESS, MESSAGES.getFormattedMessage("info.IPAddress.is.an.empty.or.not.Initialised", strIPAddress));
                }
                else
                {
                    // Any dot sends the string down the IPv4 path, even when it also contains
                    // colons.
                    if (strIPAddress.IndexOf(STR_DOT_DELIM, iStart) != -1)
                    {
                        // A dotted string that also has colons must not use a wildcard, and it
                        // must parse as an IPv6 address before it can continue to the IPv4
                        // construction below.
                        if (strIPAddress.IndexOf(STR_COLON_DELIM, iStart) != -1)
                        {
                            if (strIPAddress.IndexOf(STR_WILDCARD_DELIM, iStart) != -1)
                            {
                                throw new IPAddressException(IPAddressException.IPV6_NO_IPV4_EQUIVALENT, MESSAGES.getFormattedMessage("exception.IPAddress.not.supported", "It is an Range Ipv4CompatibleIpv6/Ipv4MappedIpv6  Address:-" + strIPAddress));
                            }
                            // Parse throws on malformed text; the catch at the end of the
                            // constructor turns that into INVALID_IPADDRESS.
                            IPAddress anIPAddress = System.Net.IPAddress.Parse(strIPAddress);
                            if (anIPAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                throw new IPAddressException(IPAddressException.IPV6_NO_IPV4_EQUIVALENT, MESSAGES.getFormattedMessage("exception.IPAddress.not.supported", "It is an Ipv4MappedIpv6 Address:-" + strIPAddress));
                            }
                            else if (anIPAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                            {
                            }
                            else
                            {
                                throw new IPAddressException(IPAddressException.INVALID_IPADDRESS, MESSAGES.getFormattedMessage("exception.invalid.IPAddress", "IP  Address is :-" + strIPAddress));
                            }
                        }
                        // The family is set before the address objects are built, so a later parse
                        // failure still leaves the constructor by exception rather than returning
                        // a half-built range.
                        iFamilyType = 4;
                        if (strIPAddress.IndexOf(STR_WILDCARD_DELIM, iStart) == -1)
                        {
                            // Without a wildcard the range holds exactly one address, so start and
                            // end are equal. Only this single-address form is checked against the
                            // IPv4 filters.
                            startAddress = new IPv4address(strIPAddress);
                            endAddress = new IPv4address(strIPAddress);
                            if (((IPv4address)startAddress).checkUnAllowedIPAddressTypes())
                            {
                                throw new IPAddressException(IPAddressException.PDF_FILTERED_IPADDRESS, MESSAGES.getFormattedMessage("exception.PDF.Filtered.IPAddress", ":-" + strIPAddress));
                            }
                        }
                        else
                        {
                            System.String strLowValue = STR_ZERO;
                            System.String strHighValue = "255";

                            System.String strTempLow = strIPAddress.Replace(STR_WILDCARD_DELIM, strLowValue);
                            System.String strTempHigh = strIPAddress.Replace(STR_WILDCARD_DELIM, strHighValue);

                            startAddress = new IPv4address(strTempLow);
                            endAddress = new IPv4address(strTempHigh);
                        }
                    }
                    else if (((strIPAddress.IndexOf(STR_COLON_DELIM, iStart) != -1) && (strIPAddress.IndexOf(STR_DOT_DELIM, iStart) == -1)) ||
                        ((strIPAddress.IndexOf(STR_COLON_DELIM, iStart) == -1) && (strIPAddress.IndexOf(STR_DOT_DELIM, iStart) == -1) && (strIPAddress.IndexOf(STR_WILDCARD_DELIM, iStart) != -1)))
                    {
                        // The IPv6 path is reached by colon-only strings and by strings such as
                        // "*" that have a wildcard but no dot or colon.
                        int iPrefix = 0;
                        iFamilyType = 6;

                        // A plain IPv6 address with no '*' and no '/' becomes a one-address range.
                        if (strIPAddress.IndexOf(STR_WILDCARD_DELIM, iStart) == -1 && strIPAddress.IndexOf(STR_SLASH_DELIM, iStart) == -1)
                        {
                            startAddress = new IPv6address(strIPAddress);
                            endAddress = new IPv6address(strIPAddress);
                            // Loopback addresses bypass both the mapped-address check and the
                            // filter check.
                            if (!System.Net.IPAddress.IsLoopback(startAddress.getIPaddress()) && !System.Net.IPAddress.IsLoopback(endAddress.getIPaddress()))
                            {
                                ((IPv6address)startAddress).getIPaddress();
                                // Cr 225040 - Handling IPv4MappedIpv6 addresses, as they don't have a function to check
                                if (((IPv6address)startAddress).getIPaddress().AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                {
                                    throw new IPAddressException(IPAddressException.IPV6_NO_IPV4_EQUIVALENT, MESSAGES.getFormattedMessage("exception.IPAddress.not.supported", "It is an Ipv4MappedIpv6 Address:-" + strIPAddress));
                                }
                                if (((IPv6address)startAddress).checkUnAllowedIPAddressTypes())
                                {
                                    throw new IPAddressException(IPAddressException.PDF_FILTERED_IPADDRESS, MESSAGES.getFormattedMessage("exception.PDF.Filtered.IPAddress", ":-" + strIPAddress));
                                }
                            }
                        }
                        else
                        {
                            if (strIPAddress.IndexOf(STR_WILDCARD_DELIM, iStart) != -1)
                            {
                                // The wildcard must be the last character, so "2001:*:1" is
                                // rejected.
                                if (strIPAddress.IndexOf(STR_WILDCARD_DELIM, iStart) != strIPAddress.Length - 1)
                                {
                                    throw new IPAddressException(IPAddressException.INVALID_IPADDRESS, MESSAGES.getFormattedMessage("exception.invalid.IPAddress", "Wildcard Address is :-" + strIPAddress));
                                }
                                // A compressed "::" is refused because the group counting below
                                // assumes every group before the wildcard is written out.
                                if (strIPAddress.IndexOf(STR_DOUBLE_COLON_DELIM, iStart) != -1)
                                {
                                    throw new IPAddressException(IPAddressException.INVALID_IPADDRESS, MESSAGES.getFormattedMessage("exception.invalid.IPAddress", "Compressed Wildcard Address is not Allowed.IP  Address is :-" + strIPAddress));
                                }
                                int iLastColonOfLastIndex = -1;
                                int iNoOfColon = 0;
                                int noOfTrailingChar = 0;
                                System.Text.StringBuilder stbActualIpChars = new System.Text.StringBuilder("");
                                // Only the text before the '*' is kept as the base for building
                                // the start address.
                                iEnd = strIPAddress.IndexOf(STR_WILDCARD_DELIM);
                                stbActualIpChars = new System.Text.StringBuilder(strIPAddress.Substring(0, (iEnd) - (0)));

                                iLastColonOfLastIndex = stbActualIpChars.ToString().LastIndexOf(STR_COLON_DELIM);
                                // Counts the hex digits typed in the last group before the '*'.
                                // For "2001:db8:a*", the last colon is at 8 and the '*' at 10, so
                                // this gives 1.
                                noOfTrailingChar = (iEnd - 1) - (iLastColonOfLastIndex);

                                if ((noOfTrailingChar != 0) || (strIPAddress.Equals(STR_WILDCARD_DELIM)))
                                {
                                    // Pads the partly typed group to four hex digits with zeros,
                                    // turning "a" into "a000". A lone "*" also lands here and
                                    // becomes "0000".
                                    for (int i = 1; i <= 4 - noOfTrailingChar; i++)
                                    {
                                        stbActualIpChars.Append(STR_ZERO);
                                    }
                                }
                                else
                                {
                                    // When the '*' directly follows a colon, the trailing colon is
                                    // dropped, so "2001:db8:*" becomes "2001:db8".
                                    stbActualIpChars = new System.Text.StringBuilder(strIPAddress.Substring(0, (iLastColonOfLastIndex) - (0)));
                                }
                                int iActualIpLength = stbActualIpChars.Length;

                                for (int i = 0; i != iActualIpLength; i++)
                                {
                                    if (stbActualIpChars[i] == ':')
                                    {
                                        iNoOfColon++;
                                    }
                                }
                                // Adding one turns the colon count into the number of groups
                                // written: "2001:db8" has 1 colon, so 2 groups.
                                iNoOfColon++;
                                if (iNoOfColon < 7)
                                {
                                    // Appending "::" fills the unwritten groups with zeros, so
                                    // "2001:db8" parses as 2001:db8::.
                                    stbActualIpChars.Append(STR_DOUBLE_COLON_DELIM);
                                }
                                // Fix to handle 0:0:0:0:0:0:0:0 to 0:0:0:0:0:0:0:FFFF
                                if (iNoOfColon == 7)
                                {
                                    // With seven groups written, ":0000" supplies the eighth
                                    // group, because "::" would add nothing here.
                                    stbActualIpChars.Append(STR_COLON_DELIM);
                                    for (int i = 1; i <= 4; i++)
                                    {
                                        stbActualIpChars.Append(STR_ZERO);
                                    }
                                }
                                if (noOfTrailingChar == 0)
                                {
                                    // Fix to handle 0:0:0:0:0:0:0:0 to 0:0:0:0:0:0:0:FFFF
                                    if (strIPAddress.Equals(STR_WILDCARD_DELIM))
                                    {
                                        // A lone "*" keeps no fixed bits, so the range spans from
                                        // :: to all ones.
                                        iPrefix = 0;
                                    }
                                    else
                                    {
                                        // Each complete group fixes 16 bits, so "2001:db8:*" gives
                                        // 2 * 16 = 32.
                                        iPrefix = (iNoOfColon) * 16;
                                    }
                                }
                                else
                                {
                                    // Full groups give 16 bits each and the typed digits give 4
                                    // bits each. For "2001:db8:a*", that is (3 - 1) * 16 + 1 * 4 =
                                    // 36.
                                    iPrefix = ((iNoOfColon) - 1) * 16 + noOfTrailingChar * 4;
                                }

                                startAddress = new IPv6address(stbActualIpChars.ToString());
                                // The end address keeps the first iPrefix bits of the start and
                                // sets every later bit to 1. For /32 that gives
                                // 2001:db8:ffff:ffff:ffff:ffff:ffff:ffff.
                                endAddress = IPv6address.initialiseIPv6EndAddress(startAddress, iPrefix);
                            }
                            else if (strIPAddress.IndexOf(STR_SLASH_DELIM, iStart) != -1)
                            {
                                System.String strActualIp = "";
                                iEnd = strIPAddress.IndexOf(STR_SLASH_DELIM);
                                strActualIp = strIPAddress.Substring(0, (iEnd) - (0));
                                // Reads the text after the '/' as a decimal prefix length;
                                // non-numeric text makes Parse throw, which the catch below
                                // rewraps.
                                iPrefix = System.Int32.Parse(strIPAddress.Substring((iEnd + 1), (strIPAddress.Length) - (iEnd + 1)));

                                if (iPrefix < 0 || iPrefix > 128)
                                {
                                    throw new IPAddressException(IPAddressException.INVALID_IPADDRESS, MESSAGES.getFormattedMessage("exception.invalid.IPAddress", "IPv6 Prefix Address is :-" + strIPAddress));
                                }
                                startAddress = new IPv6address(strActualIp);
                                // validateIPv6StartAddress returns true only when every bit past
                                // the prefix is zero, so "2001:db8::1/32" is rejected while
                                // "2001:db8::/32" is accepted.
                                if (!IPv6address.validateIPv6StartAddress(startAddress, iPrefix))
                                {
                                    throw new IPAddressException(IPAddressException.INVALID_IPADDRESS, MESSAGES.getFormattedMessage("exception.invalid.IPAddress", "IPv6 Prefix Address is :-" + strIPAddress));
                                }
                                endAddress = IPv6address.initialiseIPv6EndAddress(startAddress, iPrefix);
                                if (((IPv6address)startAddress).checkUnAllowedIPAddressTypes())
                                {
                                    throw new IPAddressException(IPAddressException.PDF_FILTERED_IPADDRESS, MESSAGES.getFormattedMessage("exception.PDF.Filtered.IPAddress", ":-" + strIPAddress));
                                }
                            }
                            else
                            {
                                throw new IPAddressException(IPAddressException.INVALID_IPADDRESS, MESSAGES.getFormattedMessage("exception.invalid.IPAddress", "IPv6  Address is :-" + strIPAddress));
                            }
                        }
                    }
                    else
                    {
                        throw new IPAddressException(IPAddressException.INVALID_IPADDRESS, MESSAGES.getFormattedMessage("exception.invalid.IPAddress", MESSAGES.getMessage("info.IP.Address.is") + strIPAddress));
                    }
                }
            }
            catch (System.Exception)
            {
                throw new IPAddressException(IPAddressException.INVALID_IPADDRESS, MESSAGES.getFormattedMessage("exception.invalid.IPAddress", MESSAGES.getMessage("info.IP.Address.is") + strIPAddress));
            }

            LOG.debug("IPRange", MESSAGES.getMessage("info.IPRange.end"));
        }

        /// <summary> Method to check whether given IPaddress is a member of the original one.</summary>
        /// <param name="anIPAddress">a IPAddress object which is to be chacked for its presence.</param>
        /// <returns>true if the IPAddress is given Range else false.</returns>
        public virtual bool isMember(IPaddress anIPAddress)
        {
            bool bIsMember = false;

            // The range is inclusive at both ends; the comparison used is the one belonging to the
            // stored start and end objects.
            if (AddressFamily == IPV4_FAMILY)
            {
                if (startAddress.isLessThanEqual(anIPAddress) && endAddress.isGreaterThanEqual(anIPAddress))
                {
                    bIsMember = true;
                }
                else
                {
                    bIsMember = false;
                }
            }

            if (AddressFamily == IPV6_FAMILY)
            {
                if (startAddress.isLessThanEqual(anIPAddress) && endAddress.isGreaterThanEqual(anIPAddress))
                {
                    bIsMember = true;
                }
                else
                {
                    bIsMember = false;
                }
            }

            // Stays false for any family other than 4 or 6.
            return bIsMember;

        }

        /// <summary> Method to check whether given IPRange  is a member of the
        /// original one
        /// Checking of circular subset not done
        ///  </summary>
        /// <param name="anIPRange">an  IPRange object which is to be chacked for its presence.</param>
        /// <returns>true if the IPRange is a member of the Range else false.</returns>
        public virtual bool isMember(IPRange anIPRange)
        {
            bool bIsMember = false;
            // Ranges of different families are never members of each other.
            if (AddressFamily == anIPRange.AddressFamily)
            {
                if (AddressFamily == IPV4_FAMILY)
                {
                    if ((startAddress.isLessThanEqual(anIPRange.startAddress) && endAddress.isGreaterThanEqual(anIPRange.endAddress))
                        || (startAddress.isGreaterThanEqual(anIPRange.startAddress) && endAddress.isLessThanEqual(anIPRange.endAddress)))
                    {
                        bIsMember = true;
                    }
                    else
                    {
                        bIsMember = false;
                    }
                }
                if (AddressFamily == IPV6_FAMILY)
                {
                    if (startAddress.isLessThanEqual(anIPRange.startAddress) && endAddress.isGreaterThanEqual(anIPRange.endAddress)
                        || startAddress.isGreaterThanEqual(anIPRange.startAddress) && endAddress.isLessThanEqual(anIPRange.endAddress))
                    {
                        bIsMember = true;
                    }
                    else
                    {
                        bIsMember = false;
                    }
                }
            }
            return bIsMember;
        }

    }
}
