using System;

namespace com.hp.autopassn.exception.core
{

	/// <summary>
	/// <para>
	/// Autopass <code>SecretKeyCryptoException</code> represents an exception that has occurred while encryption/decrytion using private key.
	/// <code>SecretKeyCryptoException</code> extends the base class AutopassNException.
	/// While not a run-time exception, this object is nevertheless used as a run-time exception.
 	/// </para>
	/// </summary>
	/// <seealso cref="LicenseInstallException"/>
	/// <seealso cref="AutopassNException"/>  
	[Serializable]
	public class SecretKeyCryptoException : SecretKeyException
	{
	   private const long serialVersionUID = 1L;


	   /// <summary>
	   /// Derives from SecretKeyException, so handlers for SecretKeyException also catch this. The
	   /// arguments go unchanged to the base.
	   /// </summary>
	   public SecretKeyCryptoException(int argErrorCode, string argCustomErrorMessage) :base(argErrorCode, argCustomErrorMessage)
	   {
	   }

		public SecretKeyCryptoException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}

		public SecretKeyCryptoException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
