using System;

namespace com.hp.autopassn.exception.crypto
{
	/// <summary>
	/// <para>
	/// Autopass <code>CryptoException</code> represents an exception that has occurred while encrypting or
	/// decrypting a string, a licence or a product definition.
	/// <code>CryptoException</code> extends the base class AutopassNException.
	/// </para>
	/// </summary>
	/// <seealso cref="AutopassNException"/>
	[Serializable]
	public class CryptoException : AutopassNException
	{
		private const long serialVersionUID = 1L;

		public CryptoException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}

		public CryptoException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}

		public CryptoException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
