using System;
using System.Runtime.Serialization;
using COBOLErrorMessage = QuabeVex.COBOL.Runtime.Common.ErrorMessage;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Exception for reference modification overflows, detected at runtime by the generated code.
    /// <seealso cref="COBOLRuntimeException"></seealso>
    /// </summary>
    [Serializable]
	public class COBOLRefModOverflowException : COBOLCompilerException
	{
		/// <summary>
		/// Create the exception without specifying additional information.
		/// </summary>
		public COBOLRefModOverflowException()
			: base((int)CompilerError.RefModOverflow)
		{
		}

		/// <summary>
		/// Create the exception, supplying an inner exception.
		/// </summary>
		/// <param name="inner"></param>
		public COBOLRefModOverflowException(Exception inner)
			: base((int)CompilerError.RefModOverflow, inner)
		{
		}

        /// <summary>
        /// Create the exception, supplying the given exception text.
        /// </summary>
        /// <param name="exceptionText"></param>
        public COBOLRefModOverflowException(String exceptionText)
			: base(exceptionText)
		{
		}

        /// <summary>
        /// Create the exception from a serialized state.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected COBOLRefModOverflowException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
