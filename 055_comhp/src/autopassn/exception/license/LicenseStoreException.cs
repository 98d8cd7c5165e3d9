using System;
namespace com.hp.autopassn.exception.license
{
	/// <summary>
	/// Base of the license store exceptions; every constructor forwards its
	/// arguments unchanged to the base.
	/// </summary>
	[System.Serializable]
	public class LicenseStoreException : AutopassNException
	{
		private const long serialVersionUID = 1L;
		public LicenseStoreException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public LicenseStoreException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public LicenseStoreException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
