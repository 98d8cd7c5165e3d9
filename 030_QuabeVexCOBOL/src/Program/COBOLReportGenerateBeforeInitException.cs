using System;
using System.Runtime.Serialization;
using COBOLErrorMessage = QuabeVex.COBOL.Runtime.Common.ErrorMessage;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Exception for report generation where initiate has not been executed, detected at runtime by the generated code.
    /// <seealso cref="COBOLRuntimeException"></seealso>
    /// </summary>
    [Serializable]
	public class COBOLReportGenerateBeforeInitException : COBOLCompilerException
	{
        /// <summary>
        /// Create the exception, without specifying any additional information.
        /// </summary>
        public COBOLReportGenerateBeforeInitException()
			: base((int)CompilerError.ReportGenerateBeforeInit)
		{
		}

        /// <summary>
        /// Create the exception, specifying the inner exception.
        /// </summary>
        /// <param name="inner"></param>
        public COBOLReportGenerateBeforeInitException(Exception inner)
			: base((int)CompilerError.ReportGenerateBeforeInit, inner)
		{
		}

        /// <summary>
        /// Create the exception, specifying the exception text.
        /// </summary>
        /// <param name="exceptionText"></param>
        public COBOLReportGenerateBeforeInitException(String exceptionText)
			: base(exceptionText)
		{
		}

        /// <summary>
        /// Create the exception from a serialized state.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected COBOLReportGenerateBeforeInitException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
