using System;

namespace com.hp.autopassn.exception.core
{
    /// <summary>
    /// License server exception. Each constructor passes its arguments straight to
    /// AutopassNException.
    /// </summary>
    public class InvalidLicenseServer : AutopassNException
    {

        /// <summary>
        /// Constructs a new exception with the specified <code>errorCode</code>
        /// and <code>customErrorMessage</code>.
        /// </summary>
        /// <param name="argErrorCode">The error code.</param>
        /// <param name="argCustomErrorMessage">The custom error message.</param>
        public InvalidLicenseServer(int argErrorCode, String argCustomErrorMessage)
            : base(argErrorCode, argCustomErrorMessage){}

        /// <summary>
        /// Constructs a new exception with the specified <code>customErrorMessage</code>.
        /// </summary>
        /// <param name="argCustomErrorMessage">The custom error message.</param>
        public InvalidLicenseServer(String argCustomErrorMessage)
            : base(argCustomErrorMessage)    { }

        /// <summary>
        /// Constructs a new exception with the specified <code>errorDetails</code>.
        /// </summary>
        /// <param name="argErrorDetails">The error details.</param>
        public InvalidLicenseServer(ErrorDetails argErrorDetails)
            : base(argErrorDetails)  {}

        /// <summary>
        /// Static field; nothing in this class reads it.
        /// </summary>
        private static  long serialVersionUID = 1L;

    }
}
