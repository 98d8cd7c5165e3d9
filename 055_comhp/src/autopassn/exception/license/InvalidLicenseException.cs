/*
 * LicenseStoreException subtype that keeps no state; its constructors take a code with custom
 * text, custom text alone, or an ErrorDetails and pass them on unchanged.
 */
using System;
namespace com.hp.autopassn.exception.license
{
	[System.Serializable]
	public class InvalidLicenseException : LicenseStoreException
	{
		private const long serialVersionUID = 1L;
		public InvalidLicenseException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public InvalidLicenseException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public InvalidLicenseException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
