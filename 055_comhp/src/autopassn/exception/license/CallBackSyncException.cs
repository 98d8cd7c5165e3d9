/*
 * LicenseStoreException subtype with no logic of its own: its three constructors pass a code with
 * custom text, custom text alone, or an ErrorDetails straight to the base.
 */
using System;
namespace com.hp.autopassn.exception.license
{
	[System.Serializable]
	public class CallBackSyncException : LicenseStoreException
	{
		private const long serialVersionUID = 1L;
		public CallBackSyncException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public CallBackSyncException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public CallBackSyncException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
