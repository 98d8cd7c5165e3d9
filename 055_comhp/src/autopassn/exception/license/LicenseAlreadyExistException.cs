/*
 * Distinct LicenseStoreException type with no added behaviour; each of its three constructors
 * relays a code and custom text, custom text only, or an ErrorDetails to the base.
 */
using System;
namespace com.hp.autopassn.exception.license
{
	[System.Serializable]
	public class LicenseAlreadyExistException : LicenseStoreException
	{
		private const long serialVersionUID = 1L;
		public LicenseAlreadyExistException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public LicenseAlreadyExistException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public LicenseAlreadyExistException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
