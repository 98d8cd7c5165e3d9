using System;
using System.Runtime.Serialization;
using COBOLErrorMessage = QuabeVex.COBOL.Runtime.Common.ErrorMessage;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Exception to inform when a COBOL program cannot be loaded.
    /// </summary>
    [Serializable]
	public class COBOLProgramLoadException : COBOLRuntimeException
	{
		/// <summary>
		/// Name of the program that failed to load. Only the two constructors that take a program
		/// name set it. The errno-only, text and serialized forms leave it null, so readers must
		/// allow for null.
		/// </summary>
		internal string programName;

        /// <summary>
        /// Create the exception, specifying the run-unit, an error number, the program that couldn't be loaded and an inner exception.
        /// </summary>
        /// <param name="runUnit"></param>
        /// <param name="errno"></param>
        /// <param name="program"></param>
        /// <param name="innerException"></param>
        public COBOLProgramLoadException(RunUnit runUnit, int errno, string program, Exception innerException)
			: base(runUnit, errno, program, innerException)
		{
			// Assigned after the base constructor runs. Each constructor that takes a name must
			// assign it itself, or programName stays null.
			programName = program;
		}

        /// <summary>
        /// Create the exception, specifying the run-unit, an error number and the name of the program that couldn't be loaded.
        /// </summary>
        /// <param name="runUnit"></param>
        /// <param name="errno"></param>
        /// <param name="program"></param>
        public COBOLProgramLoadException(RunUnit runUnit, int errno, string program)
			: base(runUnit, errno, program)
		{
			programName = program;
		}

        /// <summary>
        /// Create the exception, specifying the run-unit and an error number.
        /// </summary>
        /// <param name="runUnit"></param>
        /// <param name="errno"></param>
        public COBOLProgramLoadException(RunUnit runUnit, int errno)
			: base(runUnit, errno)
		{
		}

        /// <summary>
        /// Create the exception, specifying the exception text.
        /// </summary>
        /// <param name="exceptionText"></param>
        public COBOLProgramLoadException(String exceptionText)
			: base(exceptionText)
		{
		}

        /// <summary>
        /// Create the exception from a serialized state.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected COBOLProgramLoadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
