using System;
using System.Runtime.Serialization;
using COBOLErrorMessage = QuabeVex.COBOL.Runtime.Common.ErrorMessage;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Exception for errors detected at runtime by the generated code.
    /// </summary>
	[Serializable]
	public class COBOLCompilerException : COBOLException
	{
        /// <summary>
        /// Create the exception, supplying an error code.
        /// </summary>
        /// <param name="error"></param>
        public COBOLCompilerException(int error)
			: base(error, (int) RuntimeErrorType.RUNTIME)
		{
		}

        /// <summary>
        /// Create the exception, supplying an error code and an inner exception.
        /// </summary>
        /// <param name="error"></param>
        /// <param name="inner"></param>
        public COBOLCompilerException(int error, Exception inner)
			: base(error, (int) RuntimeErrorType.RUNTIME, inner)
		{
		}

        /// <summary>
        /// Create the exception with the given exception text.
        /// </summary>
        /// <param name="exceptionText"></param>
        public COBOLCompilerException(string exceptionText)
			: base(exceptionText)
		{
		}

        /// <summary>
        /// Create the exception from a given serialized state.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected COBOLCompilerException(SerializationInfo info, StreamingContext context)
			: base((string) info.GetValue("ExceptionMessage", typeof(string)))
		{
		}

		/// <summary>
		/// Each member's value is passed to the base constructor as the error number, paired with
		/// RuntimeErrorType.RUNTIME, by the exception type for that check. Changing a value changes
		/// the error code that every such exception reports, so keep these numbers stable. Values
		/// start at 0 and run without gaps.
		/// </summary>
		protected enum CompilerError
		{
			/// <summary>
			/// Subscript overflow error => also see COBOLSubscriptOverflowException
			/// </summary>
			SubscriptOverflow = 0,

			/// <summary>
			/// Reference modification overflow error => see COBOLRefModOverflowException
			/// </summary>
			RefModOverflow = 1,

			/// <summary>
			/// No target defined for GOTO TO => see COBOLMissingGotoTargetException
			/// </summary>
			MissingGotoTarget = 2,

			/// <summary>
			/// Report generate before initiate => see COBOLReportGenerateBeforeInitException
			/// </summary>
			ReportGenerateBeforeInit = 3,

			/// <summary>
			/// Can occur in ACCEPT, CALL, CANCEL, INVOKE, STOP RUN => see COBOLThreadException
			/// </summary>
			ThreadError = 4,

			/// <summary>
			/// Inspect 0 Length Specified
			/// </summary>
			Inspect = 5,

			/// <summary>
			/// Runtime error for Sort
			/// </summary>
			SortAbort = 6
		}
	}
}
