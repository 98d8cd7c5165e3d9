namespace com.hp.autopassn.exception.core
{
	/// <summary> an exception to indicate that a problem has occurred while accessing
	/// the tracking store.
	/// </summary>
	public class TrackingStoreAccessException : AutopassNException
	{
		/// <summary>
		/// Error code and message are forwarded unchanged. This class is not marked Serializable.
		/// </summary>
		public TrackingStoreAccessException(int argErrorCode, string argCustomErrorMessage):base(argErrorCode, argCustomErrorMessage)
		{
		}

		public TrackingStoreAccessException(string argCustomErrorMessage):base(argCustomErrorMessage)
		{
		}

		public TrackingStoreAccessException(ErrorDetails argErrorDetails):base(argErrorDetails)
		{
		}
	}
}
