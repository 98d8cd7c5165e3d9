using System;
using System.Runtime.Serialization;

namespace QuabeVex.COBOL.Program
{
	/// <summary>
	/// COBOLInspectException is raised only when the INSPECT verb is called with
	/// REPLACING CHARACTERS BY items of different sizes.
	/// </summary>
	[Serializable]
	public class COBOLInspectException : COBOLCompilerException
		{
		/// <summary>
		/// Default constructor
		/// </summary>
		public COBOLInspectException() : base(5)
			{ }
		/// <summary>
		/// Constructor with inner exception.
		/// </summary>
		/// <param name="inner">Inner exception</param>
		public COBOLInspectException(Exception inner) : base(5, inner)
			{ }
		/// <summary>
		/// Constructor with specified text.
		/// </summary>
		/// <param name="exceptionText">Exception text.</param>
		public COBOLInspectException(String exceptionText) : base(exceptionText)
            { }
        /// <summary>
        /// Initializes a new instance of the InspectException class with serialized data. 
        /// </summary>
        /// <param name="info"> The SerializationInfo that holds the serialized object data about the exception being thrown. </param>
        /// <param name="context"> The StreamingContext that contains contextual information about the source or destination. </param>
        protected COBOLInspectException(SerializationInfo info, StreamingContext context)
            : base(info, context)
            { }
		}

    /// <summary>
    /// COBOLSortAbortException is raised when the sort is aborted.
    /// </summary>
    [Serializable]
    public class COBOLSortAbortException : COBOLCompilerException
        {
        /// <summary>
        /// Default constructor
        /// </summary>
        public COBOLSortAbortException() : base(6)
            { }
        /// <summary>
        /// Constructor with inner exception.
        /// </summary>
        /// <param name="inner">Inner exception</param>
        public COBOLSortAbortException(Exception inner) : base(6, inner)
            { }
        /// <summary>
        /// Constructor with specified text.
        /// </summary>
        /// <param name="exceptionText">Exception text.</param>
        public COBOLSortAbortException(String exceptionText) : base(exceptionText)
            { }
        /// <summary>
        /// Initializes a new instance of the COBOLSortAbortException class with serialized data. 
        /// </summary>
        /// <param name="info"> The SerializationInfo that holds the serialized object data about the exception being thrown. </param>
        /// <param name="context"> The StreamingContext that contains contextual information about the source or destination. </param>
        protected COBOLSortAbortException(SerializationInfo info, StreamingContext context)
            : base(info, context)
            { }
        }
    }
