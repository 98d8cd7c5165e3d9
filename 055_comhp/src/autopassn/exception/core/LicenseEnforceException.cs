using System;

namespace com.hp.autopassn.exception.core
{

	/// <summary>
	/// <para>
	/// Autopass <code>LicenseEnforceException</code> represents an exception that has occurred while attempting to enforce licensing service
	/// <code>LicenseEnforceException</code> extends the base class AutopassNException.
	/// While not a run-time exception, this object is nevertheless used as a run-time exception.
	/// </para>
	/// </summary>
	/// <seealso cref="LicenseInstallException"/>
	/// <seealso cref="AutopassNException"/>  
	[Serializable]
	public class LicenseEnforceException : AutopassNException
	{
	   private const long serialVersionUID = 1L;



	   /// <summary>
	   /// Error code and message are passed to AutopassNException unchanged. The other forms take a
	   /// message alone or a full ErrorDetails.
	   /// </summary>
	   public LicenseEnforceException(int argErrorCode, string argCustomErrorMessage) :base(argErrorCode, argCustomErrorMessage)
	   {
	   }

		public LicenseEnforceException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}

		public LicenseEnforceException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
