/*
 * Separate AutopassNException type; each constructor passes code and custom text, custom text
 * only, or an ErrorDetails to the base, and ToString returns the base result.
 */
using System;
namespace com.hp.autopassn.exception.secretkey
{
	[System.Serializable]
	public class SecretKeyStoreException : AutopassNException
	{
		private const long serialVersionUID = 1L;
		public SecretKeyStoreException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public SecretKeyStoreException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public SecretKeyStoreException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
		public override string ToString()
		{
			return base.ToString();
		}
	}
}
