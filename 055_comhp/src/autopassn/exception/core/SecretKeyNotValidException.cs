using System;

namespace com.hp.autopassn.exception.core
{

	/// <summary>
	/// <para>
	/// Autopass <code>SecretKeyNotValidException</code> represents an exception that has occurred while attempting to retrieve an existing Secret Key.
	/// <code>SecretKeyNotValidException</code> extends the base class AutopassNException.
	/// While not a run-time exception, this object is nevertheless used as a run-time exception.
	/// </para>
	/// </summary>
	/// <seealso cref="SecretKeyNotFoundException"/>  
	/// <seealso cref="LicenseInstallException"/>
	/// <seealso cref="AutopassNException"/>  
	[Serializable]
	public class SecretKeyNotValidException : SecretKeyException
	{
	   private const long serialVersionUID = 1L;


	   /// <summary>
	   /// Derives from SecretKeyException, so handlers for SecretKeyException also catch this. Use
	   /// it when a retrieved key fails validation.
	   /// </summary>
	   public SecretKeyNotValidException(int argErrorCode, string argCustomErrorMessage) :base(argErrorCode, argCustomErrorMessage)
	   {
	   }

		public SecretKeyNotValidException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}

		public SecretKeyNotValidException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
