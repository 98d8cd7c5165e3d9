using System;

namespace com.hp.autopassn.exception.core
{

	/// <summary>
	/// <para>
	/// Autopass <code>SecretKeyNotFoundException</code> represents an exception that has occurred while attempting to retrieve an existing Secret Key.
	/// <code>SecretKeyNotFoundException</code> extends the base class AutopassNException.
	/// While not a run-time exception, this object is nevertheless used as a run-time exception.
	/// </para>
	/// </summary>
	/// <seealso cref="SecretKeyNotValidException"/>  
	/// <seealso cref="LicenseInstallException"/>
	/// <seealso cref="AutopassNException"/>  
	[Serializable]
	public class SecretKeyNotFoundException : SecretKeyException
	{
	   private const long serialVersionUID = 1L;


	   /// <summary>
	   /// Derives from SecretKeyException, so handlers for SecretKeyException also catch this. Use
	   /// it when an expected existing key cannot be retrieved.
	   /// </summary>
	   public SecretKeyNotFoundException(int argErrorCode, string argCustomErrorMessage) :base(argErrorCode, argCustomErrorMessage)
	   {
	   }

		public SecretKeyNotFoundException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}

		public SecretKeyNotFoundException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
