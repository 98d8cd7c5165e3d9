using System;

namespace com.hp.autopassn.exception.core
{

	/// <summary>
	/// <para>
	/// Autopass <code>LicenseInstallException</code> represents an exception that has occurred while attempting to install a license.
	/// <code>LicenseInstallException</code> extends the base class AutopassNException.
	/// While not a run-time exception, this object is nevertheless used as a run-time exception.
	/// </para>
	/// </summary>
	/// <seealso cref="SecretKeyException"/>  
	/// <seealso cref="LicenseEnforceException"/>
	/// <seealso cref="AutopassNException"/>  
	[Serializable]
	public class LicenseInstallException : AutopassNException
	{
	   private const long serialVersionUID = 1L;



	   /// <summary>
	   /// Error code and message are passed to AutopassNException unchanged. The other forms take a
	   /// message alone or a full ErrorDetails.
	   /// </summary>
	   public LicenseInstallException(int argErrorCode, String argCustomErrorMessage) :base(argErrorCode, argCustomErrorMessage)
	   {
	   }

		public LicenseInstallException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}

		public LicenseInstallException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
