using System;

namespace com.hp.autopassn.exception.core
{
    /// <summary> an exception to indicate that IP Address that has been acquired is Invalid</summary>
    [Serializable]
    public class IPAddressException : AutopassNException
    {
        private const long serialVersionUID = 1L;

        /// <summary>
        /// The code and message are forwarded to the base class. Use this when reporting an invalid
        /// acquired IP address.
        /// </summary>
        public IPAddressException(int argErrorCode, string argCustomErrorMessage) : base (argErrorCode, argCustomErrorMessage) { }

        public IPAddressException(string argCustomErrorMessage) : base(argCustomErrorMessage) { }

        public IPAddressException(ErrorDetails argErrorDetails) : base(argErrorDetails) { }
    }
}
