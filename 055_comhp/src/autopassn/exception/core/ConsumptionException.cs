namespace com.hp.autopassn.exception.core
{
	/// <summary>
	/// <para>
	/// Autopass <code>ConsumptionException</code> represents an exception that has occurred while attempting to consume a license.
	/// <code>ConsumptionException</code> extends the base class AutopassNException.
	/// While not a run-time exception, this object is nevertheless used as a run-time exception.
	/// </para>
	/// </summary>
	/// <seealso cref="LicenseInstallException"/>
	/// <seealso cref="LicenseEnforceException"/>
	/// <seealso cref="AutopassNException"/>  
	public class ConsumptionException : AutopassNException
	{
	   private const long serialVersionUID = -2607613542798872781L;



	   /// <summary>
	   /// This is the only constructor, so a ConsumptionException always carries an explicit error
	   /// code and message. This class is not marked Serializable.
	   /// </summary>
	   public ConsumptionException(int argErrorCode, string argCustomErrorMessage) : base (argErrorCode, argCustomErrorMessage)
	   {
	   }

	}
}
