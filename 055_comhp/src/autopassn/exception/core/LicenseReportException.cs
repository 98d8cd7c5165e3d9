using System;

namespace com.hp.autopassn.exception.core
{

	/// <summary>
	/// <para>
	/// Autopass <code>LicenseReportException</code> represents an exception that has occurred while attempting to generate a report.
	/// <code>LicenseReportException</code> extends the base class AutopassNException.
	/// While not a run-time exception, this object is nevertheless used as a run-time exception.
	/// </para>
	/// </summary>
	/// <seealso cref="AutopassNException"/>  
	[Serializable]
	public class LicenseReportException : AutopassNException
	{
	   private const long serialVersionUID = 1L;


	   /// <summary>
	   /// Error code and message are passed to AutopassNException unchanged. The other forms take a
	   /// message alone or a full ErrorDetails.
	   /// </summary>
	   public LicenseReportException(int argErrorCode, string argCustomErrorMessage) :base(argErrorCode, argCustomErrorMessage)
	   {
	   }

		public LicenseReportException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}

		public LicenseReportException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
