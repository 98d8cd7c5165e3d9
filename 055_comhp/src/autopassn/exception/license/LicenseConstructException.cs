/*
 * LicenseStoreException subtype whose code-and-text, text-only and ErrorDetails constructors do
 * nothing but call the base constructor with the same arguments.
 */
using System;
namespace com.hp.autopassn.exception.license
{
	[System.Serializable]
	public class LicenseConstructException : LicenseStoreException
	{
		private const long serialVersionUID = 1L;
		public LicenseConstructException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public LicenseConstructException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public LicenseConstructException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
