using System;
using System.Runtime.Serialization;

namespace QuabeVex.COBOL.Tracing
{
	/// <summary>
	/// Thrown for issues with the trace log properties.
	/// </summary>
	[Serializable]
    public class TracePropertyException : TraceException
    {
        /// <summary>
        /// Constructor for the exception.
        /// </summary>
        public TracePropertyException()
        {
        }

        /// <summary>
        /// Constructor for the exception.
        /// <param name='exceptionText'>Exception text</param>
        /// </summary>
        public TracePropertyException(string exceptionText) : base(exceptionText)
        {
        }

		/// <summary>
		/// Constructor for deserialization.
        /// <param name="info">Serialization data</param>
        /// <param name="context">Serialization context</param>
		/// </summary>
#pragma warning disable CS0168
        protected TracePropertyException(SerializationInfo info, StreamingContext context) :
            base((string)info.GetValue("ExceptionMessage", typeof(string)))
        {
        }
#pragma warning restore CS0168
    }
}
