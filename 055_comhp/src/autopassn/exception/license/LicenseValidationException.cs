/*
 * LicenseStoreException subtype with no members of its own beyond constructors, which pass code
 * and custom text, custom text only, or an ErrorDetails straight through.
 */
using System;
namespace com.hp.autopassn.exception.license
{
	[System.Serializable]
	public class LicenseValidationException : LicenseStoreException
	{
		private const long serialVersionUID = 1L;
		public LicenseValidationException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public LicenseValidationException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public LicenseValidationException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
