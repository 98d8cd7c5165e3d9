using System;
using System.Runtime.Serialization;

namespace QuabeVex.COBOL.Tracing
{
	/// <summary>
	/// Base exception for tracing errors.
	/// </summary>
	[Serializable]
    public class TraceException : System.ApplicationException, ISerializable
    {
        /// <summary>
        /// Exception message text.
        /// </summary>
        protected string ExceptionMessage;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TraceException()
        {
            // Message here is the text the ApplicationException base supplies when no message is
            // given, so the protected field is never null.
            ExceptionMessage = Message;
        }

        /// <summary>
        /// Constructor for exception.
        /// <param name='exceptionText'>Exception text</param>
        /// </summary>
        public TraceException(string exceptionText) : base(exceptionText)
        {
            ExceptionMessage = exceptionText;
		}

        /// <summary>
        /// Constructor for exception.
        /// <param name='exceptionText'>Exception text</param>
        /// <param name='inner'>inner exception</param>
        /// </summary>
		public TraceException(string exceptionText, Exception inner) : base(exceptionText, inner)
		{
            ExceptionMessage = exceptionText;
		}

		/// <summary>
		/// Constructor for deserialization.
		/// <param name='info'>Serialization data</param>
        /// <param name='context'>Serialization context</param>
		/// </summary>
        protected TraceException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            // Reads the base class's "Message" entry, not the "ExceptionMessage" entry that
            // GetObjectData adds; both hold the same text for instances built by these
            // constructors.
            ExceptionMessage = (string)info.GetValue("Message", typeof(string));
        }

        /// <summary>
        /// Method GetObjectData.
        /// <param name='info'>Serialization data</param>
        /// <param name='context'>Serialization context</param>
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// Stored under its own key so the derived exceptions can rebuild from it through their
			// string constructors.
			info.AddValue("ExceptionMessage", ExceptionMessage);
		}
	}
}
