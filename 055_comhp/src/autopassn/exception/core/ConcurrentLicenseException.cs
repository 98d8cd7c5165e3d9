using System;


namespace com.hp.autopassn.exception.core
{
    /// <summary>
    /// Represents the exception that is thrown when there no Concurrent license
    /// available to be allocated.
    /// </summary>
    public class ConcurrentLicenseException : AutopassNException
    {
        /// <summary>
        /// Kept as a constant; nothing in this class reads it.
        /// </summary>
        private const long serialVersionUID = 1L;

        /// <summary>
        /// Constructs a new exception with the specified <tt>errorCode</tt>
        /// and <tt>customErrorMessage</tt>.
        /// </summary>
        /// <param name="argErrorCode">The error code.</param>
        /// <param name="argCustomErrorMessage">The custom error message.</param>
        public ConcurrentLicenseException(int argErrorCode,
                 String argCustomErrorMessage)
            : base(argErrorCode, argCustomErrorMessage)
        {
        }

        /// <summary>
        /// Constructs a new exception with the specified <tt>customErrorMessage</tt>.
        /// </summary>
        /// <param name="argCustomErrorMessage">The custom error message.</param>
        public ConcurrentLicenseException(String argCustomErrorMessage)
            : base(argCustomErrorMessage)
        {
        }

        /// <summary>
        /// Constructs a new exception with the specified <tt>errorDetails</tt>.
        /// </summary>
        /// <param name="argErrorDetails">The error details</param>
        public ConcurrentLicenseException(ErrorDetails argErrorDetails)
            : base(argErrorDetails)
        {
        }
    }

}
