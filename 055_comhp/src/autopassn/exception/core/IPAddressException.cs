using System;

namespace com.hp.autopassn.exception.core
{
    /// <summary> an exception to indicate that IP Address that has been acquired is Invalid</summary>
    [Serializable]
    public class IPAddressException : AutopassNException
    {
        private const long serialVersionUID = 1L;

        /// <summary>Error codes: an address that is not valid, one that the product definition filters out, and an IPv6 address with no IPv4 equivalent.</summary>
        public const int INVALID_IPADDRESS = 10201;
        public const int PDF_FILTERED_IPADDRESS = 10202;
        public const int IPV6_NO_IPV4_EQUIVALENT = 10203;

        /// <summary>
        /// The code and message are forwarded to the base class. Use this when reporting an invalid
        /// acquired IP address.
        /// </summary>
        public IPAddressException(int argErrorCode, string argCustomErrorMessage) : base (argErrorCode, argCustomErrorMessage) { }

        public IPAddressException(string argCustomErrorMessage) : base(argCustomErrorMessage) { }

        public IPAddressException(ErrorDetails argErrorDetails) : base(argErrorDetails) { }
    }
}
