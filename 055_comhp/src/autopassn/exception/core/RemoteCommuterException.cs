using System;

namespace com.hp.autopassn.exception.core
{
        /// <summary>
        /// Represents the exception that is thrown when the feature to be checked had
        /// type as 'remote'.
        /// </summary>
        public class RemoteCommuterException : AutopassNException
        {

            /// <summary>
            /// Constructs a new exception with the specified <code>errorCode</code>
            /// and <code>customErrorMessage</code>.
            /// </summary>
            /// <param name="argErrorCode">The error code.</param>
            /// <param name="argCustomErrorMessage">The custom error message.</param>
            public RemoteCommuterException(int argErrorCode,string argCustomErrorMessage)
                : base(argErrorCode, argCustomErrorMessage)  {}
              
            /// <summary>
            /// Constructs a new exception with the specified <code>customErrorMessage</code>.
            /// </summary>
            /// <param name="argCustomErrorMessage">The custom error message.</param>
            public RemoteCommuterException(String argCustomErrorMessage)
                : base(argCustomErrorMessage)   {}

            /// <summary>
            /// Constructs a new exception with the specified <code>errorDetails</code>
            /// </summary>
            /// <param name="argErrorDetails">The error details.</param>
            public RemoteCommuterException (ErrorDetails argErrorDetails)
                : base(argErrorDetails)   {}

            /// <summary>
            /// Kept as a constant; nothing in this class reads it.
            /// </summary>
            private const long serialVersionUID = 1L;
        }
}
