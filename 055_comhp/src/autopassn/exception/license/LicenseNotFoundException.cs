/*
 * Catchable LicenseStoreException type that adds nothing else; the three constructors forward code
 * with custom text, custom text alone, or an ErrorDetails to the base.
 */
using System;
namespace com.hp.autopassn.exception.license
{
	[System.Serializable]
	public class LicenseNotFoundException : LicenseStoreException
	{
		private const long serialVersionUID = 1L;
		public LicenseNotFoundException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public LicenseNotFoundException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public LicenseNotFoundException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
