/*
 * Exception for licensing failures whose text comes either from a numeric code resolved by
 * LMFError.GetMessage or from a caller's string, and is copied into ExceptionMessage. It supports
 * binary serialization and always reports an empty stack trace.
 */
using System;
using System.Runtime.Serialization;

namespace QuabeVex.COBOL.Runtime.Common {

	[Serializable]
	public class ASLMException : ApplicationException, ISerializable
	{
		#region Fields
		protected string ExceptionMessage;
		#endregion

		#region Constructors
	    /// <summary>
	    /// The code and arguments become text before the base constructor runs, so Message already
	    /// holds the formatted result when it is copied into the field.
	    /// </summary>
	    public ASLMException(int message, params Object[] p) : base(LMFError.GetMessage(message, p))
		{            
			ExceptionMessage = this.Message;
		}

        public ASLMException(String exceptionText)
            : base(exceptionText)
        {
            ExceptionMessage = exceptionText;
        }
		#endregion

		#region Serialization Stuff
		//
		// Serialization Stuff
		protected ASLMException(SerializationInfo info, StreamingContext context) : base(info, context) 
		{
            // Restores the field from the "Message" entry that the base Exception serializes, not
            // from the "ExceptionMessage" entry that GetObjectData adds.
            ExceptionMessage = (string)info.GetValue("Message", typeof(string));
        }

		[System.Security.Permissions.SecurityPermissionAttribute(
			System.Security.Permissions.SecurityAction.Demand,
			SerializationFormatter=true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			base.GetObjectData(info, context);
			info.AddValue("ExceptionMessage", ExceptionMessage); 
		}
        
        /// <summary>
        /// We don't want to return a stack trace for ASLMException because it's sensitive information.
        /// </summary>
        public override string StackTrace
        {
            get { return String.Empty; }
        }
        
		#endregion
	}
}
