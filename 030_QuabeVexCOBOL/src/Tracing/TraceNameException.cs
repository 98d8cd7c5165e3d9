using System;
using System.Runtime.Serialization;

namespace QuabeVex.COBOL.Tracing
{
	/// <summary>
	/// Name exceptions
	/// </summary>
	[Serializable]
    public class TraceNameException : TraceException
    {
        /// <summary>
        /// Holds the full exception text as given, so Name returns the same string as Message.
        /// </summary>
        string componentName;
        /// <summary>
        /// Constructor for exception.
        /// <param name='exceptionText'>Exception text</param>
        /// </summary>
        public TraceNameException(string exceptionText) : base(exceptionText)
        {
			// Only this constructor sets the name; after deserialization through the protected
			// constructor Name is null.
			componentName = exceptionText;
        }

		/// <summary>
		/// Constructor for deserialization.
        /// <param name='info'>Serialization data</param>
        /// <param name='context'>Serialization context</param>
		/// </summary>
#pragma warning disable CS0168
        protected TraceNameException(SerializationInfo info, StreamingContext context) :
            base((string)info.GetValue("ExceptionMessage", typeof(string)))
        {
        }
#pragma warning restore CS0168
        /// <summary>
        /// Name
        /// </summary>
        public string Name => componentName;
    }
}
