using System;

namespace com.hp.autopassn.exception.core
{
    /// <summary>
    /// Usage hub server exception. Each constructor passes its arguments straight to
    /// AutopassNException.
    /// </summary>
    public class InvalidUsageHubServer : AutopassNException
    {

        /// <summary>
        /// Constructs a new exception with the specified <code>errorCode</code>
        /// and <code>customErrorMessage</code>.
        /// </summary>
        /// <param name="argErrorCode">The error code.</param>
        /// <param name="argCustomErrorMessage">The custom error message.</param>
        public InvalidUsageHubServer(int argErrorCode, String argCustomErrorMessage)
            : base(argErrorCode, argCustomErrorMessage){}

        /// <summary>
        /// Constructs a new exception with the specified <code>customErrorMessage</code>.
        /// </summary>
        /// <param name="argCustomErrorMessage">The custom error message.</param>
        public InvalidUsageHubServer(String argCustomErrorMessage)
            : base(argCustomErrorMessage)    { }

        /// <summary>
        /// Constructs a new exception with the specified <code>errorDetails</code>.
        /// </summary>
        /// <param name="argErrorDetails">The error details.</param>
        public InvalidUsageHubServer(ErrorDetails argErrorDetails)
            : base(argErrorDetails)  {}

        /// <summary>
        /// Static field; nothing in this class reads it.
        /// </summary>
        private static  long serialVersionUID = 1L;

    }
}
