using com.hp.autopassn.exception;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.xml;

namespace com.hp.autopassn.common.pa.interfaces
{
	/// <summary> 
	/// This interface holds Feature Code , Client Response Code , Client Response Message , 
	/// Error Code , Error Message and expiry date </summary>
	/// <seealso cref="LicenseException"/>
	public interface ClientResponse
	{

		/// <summary> gets the FeatureCode </summary>
		/// <returns> FeatureCode </returns>
		int getFeatureID();

		/// <summary> sets the FeatureCode </summary>
		/// <param name="featureID"> FeatureCode </param>
		void setFeatureID(int featureID);

		/// <summary> gets the feature version </summary>
		string getFeatureVersion();

		/// <summary> sets the feature version </summary>
		void setFeatureVersion(string featureVersion);



		/// <summary> gets the the Client Response Code </summary>
		/// <returns> the Client Response Code </returns>
		int getClientResponseCode();

		/// <summary> sets the Client Response Code </summary>
		/// <param name="argClientResponseCode"> Client Response Code </param>
		void setClientResponseCode(int argClientResponseCode);

		/// <summary> gets the the Error Code </summary>
		/// <returns> the Error Code </returns>
		int getErrorCode();

		/// <summary> sets the Error Code </summary>
		/// <param name="argErrorCode"> Error Code </param>
		void setErrorCode(int argErrorCode);

		/// <summary> gets the Error Message </summary>
		/// <returns> the Error Message </returns>
		string getErrorMessage();

		/// <summary> sets the Error Message </summary>
		/// <param name="argErrorMessage"> Error Message </param>
		void setErrorMessage(string argErrorMessage);

		/// <summary> gets the Custom Message </summary>
		/// <returns> the Custom Message </returns>
		string getCustomMessage();

		/// <summary> sets the Custom Message </summary>
		/// <param name="argCustomMessage"> Custom Message </param>
		void setCustomMessage(string argCustomMessage);



		/// <summary> sets the license </summary>
		/// <param name="argLicense"> license to set </param>
		void setLicenses(string argLicense);

		/// <summary> sets the activation code </summary>
		/// <param name="argLicense"> act key to set </param>
		void setActivationKey(string argLicense);

		/// <summary> gets the license string </summary>
		string getLicense();

		/// <summary> gets the activation key </summary>
		string getActivationKey();

		/// <summary> gets the unique id </summary>
		string getUniqueID();

		/// <summary> sets the unique code </summary>
		/// <param name="argActKey"> unique code to set </param>
		void setUniqueID(string argActKey);



	}
}
