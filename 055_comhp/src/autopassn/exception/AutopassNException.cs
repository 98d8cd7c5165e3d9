using System;
using System.Text;

namespace com.hp.autopassn.exception
{
      /// <summary>
      /// This is the common exception object for all the exceptions that can occur in autopass. the
      /// default error code will be -591107 which is the generic error code in autopass and will be
      /// used when ever the default create instance methods are called.
      /// </summary>
     [Serializable]
    public class AutopassNException : Exception
    {
        /// <summary>
        /// The serial version uid.
        /// </summary>
        private const long serialVersionUID = 1L;

        /// <summary>Error code of a failure that has no code of its own.</summary>
        public const int exception_GenericError = -591107;

        /// <summary>
        /// ToString labels. Each starts with a newline, so code, message and custom message print
        /// on separate lines.
        /// </summary>
        private const String ERROR_CODE = "\n Error  code    : ";
        private const String ERROR_MESSAGE = "\n Error  message : ";
        private const String CUSTOM_MESSAGE = "\n Custom message : ";

        /// <summary>
        /// class name used for the logger
        /// </summary>
        private  static readonly String CLASS;

        /// <summary>
        /// common logger object
        /// </summary>
        public static com.hp.autopassn.services.logger.Logger LOG;

        /// <summary>
        /// This attr holds Errordetails.
        /// </summary>
        private ErrorDetails m_autopassNErrorDetails = new ErrorDetails();

        /// <summary>
        /// This method returns errordetails.
        /// </summary>
        public virtual ErrorDetails AutopassNErrorDetails
        {
            get
            {
                return m_autopassNErrorDetails;
            }
        }

        /// <summary>
        /// Constucts the Exception from the parameter argErrorDetails. 
        /// </summary>
        /// <param name="argErrorDetails"> this includes all the details of the Exception
        /// such as ErrorCode, Message, CustomMessage. </param>
        public AutopassNException(ErrorDetails argErrorDetails)
        {
            m_autopassNErrorDetails = argErrorDetails;
            // Every constructor logs as its last step, after the details are set, so the logged
            // text shows the final values.
            log();
        }

        /// <summary>
        /// Constructs exception from the given falues.
        /// </summary>
        /// <param name="argErrorCode"> the error code </param>
        /// <param name="argCustomErrorMessage"> custom message for this error code. </param>
        public AutopassNException(int argErrorCode, string argCustomErrorMessage)
        {
            setErrorDetails(argErrorCode, argCustomErrorMessage);
            log();
        }

        /// <summary>
        /// Constructs he exception from the given values
        /// </summary>
        /// <param name="argErrorCode"> the error code </param>
        /// <param name="argErrorMessage"> error message </param>
        /// <param name="argCustomErrorMessage"> custom message </param>
        public AutopassNException(int argErrorCode, string argErrorMessage, string argCustomErrorMessage)
        {
            setErrorDetails(argErrorCode, argErrorMessage, argCustomErrorMessage);
            log();            
        }

        /// <summary>
        /// Constructs the exception only from the customMessage. The error code will be
        /// the default one only. 
        /// </summary>		
        /// <param name="argCustomErrorMessage"> custom message. </param>
        public AutopassNException(string argCustomErrorMessage) : this(-591107, argCustomErrorMessage)
        {
        }

        /// <summary>
        /// This method returns the exception string returned.
        /// </summary>
        /// <returns> the exception stack string. </returns>
        
        public override string ToString()
        {
            // Example output: "\n Error  code    : -591107\n Error  message : ...\n Custom message
            // : ...". The base Message and stack trace are not included.
            StringBuilder strException = new StringBuilder(ERROR_CODE);
            strException.Append(m_autopassNErrorDetails.ErrorCode);
            strException.Append(ERROR_MESSAGE);
            strException.Append(m_autopassNErrorDetails.ErrorMessage);
            strException.Append(CUSTOM_MESSAGE);
            strException.Append(m_autopassNErrorDetails.CustomMessage);
            return strException.ToString();
        }

        /// <summary>
        /// This method will be invoked to log the exception at debug level. 
        /// </summary>
        private void log()
        {
            // LOG is set by the static constructor before any instance exists, but it is a public
            // field and can be replaced. GetType() gives the runtime type, so subclasses log under
            // their own name.
            LOG.debug( GetType().FullName,"log", this);
        }

        /// <summary>
        /// gets the error details from the exception utility using error message and
        /// sets to the member variable of the class.
        /// </summary>
        /// <param name="argErrorCode"> error code </param>
        /// <param name="argCustomErrorMessage"> custom message. </param>
        private void setErrorDetails(int argErrorCode, string argCustomErrorMessage)
        {
            m_autopassNErrorDetails = ExceptionUtility.getErrorDetails(argErrorCode, argCustomErrorMessage);
        }

        /// <summary>
        /// sets the error details to the member variables of the class by
        /// calling the exception utility method.
        /// </summary>
        /// <param name="argErrorCode"> error code </param>
        /// <param name="argErrorMessage"> error message , corresponding to error code.</param>
        /// <param name="argCustomErrorMessage"> custom message </param>
        private void setErrorDetails(int argErrorCode, string argErrorMessage, string argCustomErrorMessage)
        {
            m_autopassNErrorDetails = ExceptionUtility.getErrorDetails(argErrorCode, argErrorMessage, argCustomErrorMessage);
        }

        static AutopassNException()
        {            
            // Runs once, before the first instance or static member use. The logger is named after
            // this class's full name.
            CLASS =  typeof(AutopassNException).FullName;
            LOG = com.hp.autopassn.services.logger.Logger.getLogger(CLASS);
        }

    }
}
