using System;
using System.Runtime.Serialization;
using COBOLErrorMessage = QuabeVex.COBOL.Runtime.Common.ErrorMessage;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Exceptions thrown when a thread error ocurs. Can occur in ACCEPT, CALL, CANCEL, INVOKE, STOP RUN.
    /// <seealso cref="COBOLRuntimeException"></seealso>
    /// </summary>
    [Serializable]
	public class COBOLThreadException : COBOLCompilerException
	{
        /// <summary>
        /// Create the exception, without specifying an additional information.
        /// </summary>
        public COBOLThreadException()
			: base((int)CompilerError.ThreadError)
		{
		}

        /// <summary>
        /// Create the exception, supplying the inner exception.
        /// </summary>
        /// <param name="inner"></param>
        public COBOLThreadException(Exception inner)
			: base((int)CompilerError.ThreadError, inner)
		{
		}

        /// <summary>
        /// Create the exception, specifying exception text.
        /// </summary>
        /// <param name="exceptionText"></param>
        public COBOLThreadException(String exceptionText)
			: base(exceptionText)
		{
		}

        /// <summary>
        /// Create the exception from a serialized state.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected COBOLThreadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
