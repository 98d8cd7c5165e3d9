using System;
using System.Runtime.Serialization;

namespace QuabeVex.COBOL.Tracing
{
	/// <summary>
	/// Thrown for issues with the trace log format.
	/// </summary>
	[Serializable]
    public class TraceFormatException : TraceException
    {
        /// <summary>
        /// Constructor for exception.
        /// </summary>
        public TraceFormatException()
        {
        }

        /// <summary>
        /// Constructor for exception.
        /// <param name='exceptionText'>Exception text</param>
        /// </summary>
        public TraceFormatException(string exceptionText) : base(exceptionText)
        {
        }

		/// <summary>
		/// Constructor for deserialization.
		/// </summary>
#pragma warning disable CS0168
        protected TraceFormatException(SerializationInfo info, StreamingContext context) :
            base((string)info.GetValue("ExceptionMessage", typeof(string)))
		{
		}
#pragma warning restore CS0168
    }
}
