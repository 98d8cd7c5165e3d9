using com.hp.autopassn.common.xml;
using com.hp.autopassn.exception;

namespace com.hp.autopassn.common.pa.interfaces
{
	/// <summary>
	/// Activation Target used to generate code for 
	/// activation , deactivation , offline activation , offline deactivation.
	/// </summary>
	public interface ActivationRequest
	{

		/// <summary> sets the unique code (MD5 encrypted and base64 encoded) </summary>
		/// <param name="argUniqueId"> unique code </param>
		void setUniqueId(string argUniqueId);

		/// <summary> gets the unique code (MD5 encrypted and base64 encoded) </summary>
		/// <returns> unique code </returns>
		string getUniqueId();

		/// <summary> sets the lincene key </summary>
		/// <param name="argLicKey"> license key </param>
		void setLiceneKey(string argLicKey);

		/// <summary> gets the lincene key </summary>
		/// <returns> lincene key </returns>
		string getLiceneKey();

		/// <summary>
		/// Sets the capacity. The parameter name does not reflect its meaning.
		/// </summary>
		void setCapacity(int argLicKey);



		int getCapacity();

	}

	/// <summary>
	/// This enum has the same name as the server-schema Action class, so code that uses both
	/// namespaces needs qualified names.
	/// </summary>
	public enum Action
	{ ACTIVATION, DEACTIVATION, REACTIVATION,OFFLINE_ACTIVATION,OFFLINE_DEACTIVATION}

}
