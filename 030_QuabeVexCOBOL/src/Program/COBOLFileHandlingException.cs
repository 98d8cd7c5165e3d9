using System;
using System.Runtime.Serialization;
using COBOLErrorMessage = QuabeVex.COBOL.Runtime.Common.ErrorMessage;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Exception to inform a file-handling activity has failed.
    /// </summary>
    [Serializable]
    public class COBOLFileHandlingException : COBOLException
    {
        /// <summary>
        /// Create the exception, supplying an error code.
        /// </summary>
        /// <param name="error"></param>
        public COBOLFileHandlingException(int error)
            : base(error, (int)RuntimeErrorType.IO)
        {
        }

        /// <summary>
        /// Create the exception, supplying an error code and an inner exception.
        /// </summary>
        /// <param name="error"></param>
        /// <param name="inner"></param>
        public COBOLFileHandlingException(int error, Exception inner)
            : base(error, (int)RuntimeErrorType.IO, inner)
        {
        }

        /// <summary>
        /// Create the exception for the given file control block (FCD) runtime structure.
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="fcdoffset"></param>
        public COBOLFileHandlingException(byte[] bytes, int fcdoffset)
            : base(COBOLErrorMessage.GetFileError(bytes, fcdoffset), (int)RuntimeErrorType.IO, COBOLErrorMessage.GetFileStatus(bytes, fcdoffset, RunUnit.GetCurrentRunUnit()))
        {
        }

        /// <summary>
        /// Create the exception for the given file control block (FCD) runtime structure.
        /// An inner exception is supplied.
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="fcdoffset"></param>
        /// <param name="inner"></param>
        public COBOLFileHandlingException(byte[] bytes, int fcdoffset, Exception inner)
            : base(COBOLErrorMessage.GetFileError(bytes, fcdoffset), (int)RuntimeErrorType.IO, COBOLErrorMessage.GetFileStatus(bytes, fcdoffset, RunUnit.GetCurrentRunUnit()), inner)
        {
        }

        /// <summary>
        /// Create the exception with the given exception text.
        /// </summary>
        /// <param name="exceptionText"></param>
        public COBOLFileHandlingException(string exceptionText)
            : base(exceptionText)
        {
        }

        /// <summary>
        /// Create the exception from a given serialized state.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected COBOLFileHandlingException(SerializationInfo info, StreamingContext context)
            : base((string)info.GetValue("ExceptionMessage", typeof(string)))
        {
        }
    }
}
