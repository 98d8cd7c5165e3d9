/*
 * Adds only a type to the LicenseStoreException hierarchy; the code-and-text, text-only and
 * ErrorDetails constructors all hand their arguments to the matching base constructor.
 */
using System;
namespace com.hp.autopassn.exception.license
{
	[System.Serializable]
	public class DataSourcePersistException : LicenseStoreException
	{
		private const long serialVersionUID = 1L;
		public DataSourcePersistException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public DataSourcePersistException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public DataSourcePersistException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
