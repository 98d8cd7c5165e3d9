using System;
using System.Runtime.Serialization;

namespace QuabeVex.COBOL.Tracing
{
	/// <summary>
	/// Thrown for handle issues.
	/// </summary>
	[Serializable]
    public class TraceHandleException : TraceException
    {
        /// <summary>
        /// Constructor for the exception.
        /// </summary>
        public TraceHandleException()
        {
        }

        /// <summary>
        /// Constructor for the exception.
        /// <param name='exceptionText'>Exception text</param>
        /// </summary>
        public TraceHandleException(string exceptionText) : base(exceptionText)
        {
        }

		/// <summary>
		/// Constructor for deserialization.
        /// <param name="info">Serialization data</param>
        /// <param name="context">Serialization context</param>
		/// </summary>
#pragma warning disable CS0168
        protected TraceHandleException(SerializationInfo info, StreamingContext context) :
            base((string)info.GetValue("ExceptionMessage", typeof(string)))
		{
		}
#pragma warning restore CS0168
    }
}
