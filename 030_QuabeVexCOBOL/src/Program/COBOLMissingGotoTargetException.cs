using System;
using System.Runtime.Serialization;
using COBOLErrorMessage = QuabeVex.COBOL.Runtime.Common.ErrorMessage;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Exception for missing goto targets, detected at runtime by the generated code.
    /// <seealso cref="COBOLRuntimeException"></seealso>
    /// </summary>
    [Serializable]
	public class COBOLMissingGotoTargetException : COBOLCompilerException
	{
        /// <summary>
        /// Create the exception without defining additional information.
        /// </summary>
        public COBOLMissingGotoTargetException()
			: base((int)CompilerError.MissingGotoTarget)
		{
		}

        /// <summary>
        /// Create the exception, supplying an inner exception.
        /// </summary>
        /// <param name="inner"></param>
        public COBOLMissingGotoTargetException(Exception inner)
			: base((int)CompilerError.MissingGotoTarget, inner)
		{
		}

        /// <summary>
        /// Create the exception, supplying an exception text.
        /// </summary>
        /// <param name="exceptionText"></param>
        public COBOLMissingGotoTargetException(String exceptionText)
			: base(exceptionText)
		{
		}

        /// <summary>
        /// Create the exception from a serialized state.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public COBOLMissingGotoTargetException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
