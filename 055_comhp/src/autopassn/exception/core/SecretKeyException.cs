using System;

namespace com.hp.autopassn.exception.core
{

	/// <summary>
	/// <para>
	/// Autopass <code>SecretKeyException</code> represents an exception that has occurred while attempting to deal with Secret Key.
	/// <code>SecretKeyException</code> extends the base class AutopassNException.
	/// While not a run-time exception, this object is nevertheless used as a run-time exception.
	/// </para>
	/// <para>
	/// The derivatives of this class include
	/// <code>SecretKeyNotFoundException</code>, and <code>SecretKeyNotValidException</code>
	/// </para>
	/// </summary>
	/// <seealso cref="SecretKeyNotFoundException"/>  
	/// <seealso cref="SecretKeyNotValidException"/>  
	/// <seealso cref="LicenseInstallException"/>
	/// <seealso cref="AutopassNException"/>  
	[Serializable]
	public class SecretKeyException : AutopassNException
	{
	   /// <summary>
	   /// This is the common base for the secret key exceptions. Catching SecretKeyException also
	   /// catches the Crypto, NotFound, NotValid, Read and Write variants.
	   /// </summary>
	   private const long serialVersionUID = 1L;



	   /// <summary>
	   /// Error code and message are passed straight to AutopassNException.
	   /// </summary>
	   public SecretKeyException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
	   {
	   }

		public SecretKeyException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}

		public SecretKeyException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
