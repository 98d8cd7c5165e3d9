using System;
using System.Runtime.Serialization;
using COBOLErrorMessage = QuabeVex.COBOL.Runtime.Common.ErrorMessage;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Exception to inform when a program cannot be found as part of a CALL activity.
    /// </summary>
    [Serializable]
	public class COBOLProgramNotFound : COBOLProgramLoadException
	{
        /// <summary>
        /// Create the exception, specifying the run-unit and the name of the program that could not be found.
        /// </summary>
        /// <param name="runUnit"></param>
        /// <param name="program"></param>
        public COBOLProgramNotFound(RunUnit runUnit, string program) : base(runUnit, 173, program)
		{
		}

        /// <summary>
        /// Create the exception, specifying the run-unit.
        /// </summary>
        /// <param name="runUnit"></param>
        public COBOLProgramNotFound(RunUnit runUnit)
			: base(runUnit, 173)
		{
		}

        /// <summary>
        /// Create the exception, specifying the exception text.
        /// </summary>
        /// <param name="exceptionText"></param>
        public COBOLProgramNotFound(String exceptionText)
			: base(exceptionText)
		{
		}

        /// <summary>
        /// Create the exception from a serialized state.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected COBOLProgramNotFound(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
