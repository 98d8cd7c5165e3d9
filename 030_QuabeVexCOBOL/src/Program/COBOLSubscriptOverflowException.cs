using System;
using System.Runtime.Serialization;
using COBOLErrorMessage = QuabeVex.COBOL.Runtime.Common.ErrorMessage;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Exception for subscript overflows detected by the generated code.
    /// <seealso cref="COBOLRuntimeException"></seealso>
    /// </summary>
    [Serializable]
	public class COBOLSubscriptOverflowException : COBOLCompilerException
	{
        /// <summary>
        /// Create the exception without specificying additional informaion.
        /// </summary>
        public COBOLSubscriptOverflowException()
			: base((int) CompilerError.SubscriptOverflow)
		{
			// Only this parameterless constructor records 153 as the current run unit's ErrorCode.
			// The inner-exception, text and serialization constructors leave ErrorCode unchanged.
			RunUnit.GetCurrentRunUnit().ErrorCode = 153; // subscript out of bounds
		}

        /// <summary>
        /// Create the exception specifying an inner exception.
        /// </summary>
        /// <param name="inner"></param>
        public COBOLSubscriptOverflowException(Exception inner)
			: base((int) CompilerError.SubscriptOverflow, inner)
		{
		}

        /// <summary>
        /// Create the exception specifying the exception text.
        /// </summary>
        /// <param name="exceptionText"></param>
        public COBOLSubscriptOverflowException(String exceptionText)
			: base(exceptionText)
		{
		}

        /// <summary>
        /// Create the exception from a serialized state.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected COBOLSubscriptOverflowException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
