using System;

namespace com.hp.autopassn.exception.core
{


	/// <summary>
	/// <para>
	/// Autopass <code>SecretKeyWriteException</code> represents an exception that has occurred while attempting to Write Secret Key to secret key storage (.hpov_Autopass_masterKey.dat file).
	/// <code>SecretKeyWriteException</code> extends the base class AutopassNException.
	/// While not a run-time exception, this object is nevertheless used as a run-time exception.
	/// </para>
	/// </summary>
	/// <seealso cref="LicenseInstallException"/>
	/// <seealso cref="AutopassNException"/>  
	[Serializable]
	public class SecretKeyWriteException : SecretKeyException
	{
	   private const long serialVersionUID = 1L;


	   /// <summary>
	   /// Derives from SecretKeyException, so handlers for SecretKeyException also catch this. The
	   /// arguments go unchanged to the base.
	   /// </summary>
	   public SecretKeyWriteException(int argErrorCode, string argCustomErrorMessage) :base(argErrorCode, argCustomErrorMessage)
	   {
	   }

		public SecretKeyWriteException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}

		public SecretKeyWriteException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
