/*
 * Separate LicenseStoreException type that callers can catch on its own; each constructor forwards
 * code and custom text, custom text only, or an ErrorDetails, unchanged to the base.
 */
using System;
namespace com.hp.autopassn.exception.license
{
	[System.Serializable]
	public class DataSourceNotFoundException : LicenseStoreException
	{
		private const long serialVersionUID = 1L;
		public DataSourceNotFoundException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public DataSourceNotFoundException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public DataSourceNotFoundException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
