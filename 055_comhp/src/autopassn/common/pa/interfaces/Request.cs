using com.hp.autopassn.common.message;
using com.hp.autopassn.common.xml;
using com.hp.autopassn.exception;


using com.hp.autopassn.common.util;

namespace com.hp.autopassn.common.pa.interfaces
{
	/// <summary>
	/// Root interface for the request
	/// </summary>
	public interface Request
	{

		/// <summary> gets the operation. </summary>
		/// <returns> action </returns>
		string getAction();

		/// <summary> sets the operation </summary>
		/// <param name="argAction"> operation </param>
		void setAction(string argAction);

		/// <summary> gets the PDFD  </summary>
		/// <returns> PDFD </returns>
		int getPdfID();

		/// <summary> sets the PDFD </summary>
		/// <param name="argPdfID"> PDFD </param>
		void setPdfID(int argPdfID);

		/// <summary> gets the current version of PD </summary>
		/// <returns> current version of PDF </returns>
		float getPdfCurrentVersion();

		/// <summary> sets the current version of PDF </summary>
		/// <param name="argPdfCurrentVersion"> current version of PDF </param>
		void setPdfCurrentVersion(float argPdfCurrentVersion);

		/// <summary>  product version of the feature </summary>
		/// <returns> '1.0' , '2.0' </returns>
		string getProductVersion();

		/// <summary> product version </summary>
		/// <param name="argProductVersion"> product version </param>
		void setProductVersion(string argProductVersion);

		/// <summary> product code like 'PLATINUM' </summary>
		/// <returns> product code </returns>
		string getProductCode();

		/// <summary> sets the the product code </summary>
		/// <param name="argProductCode"> product code </param>
		void setProductCode(string argProductCode);

		/// <summary> gets the request from client </summary>
		/// <returns> request </returns>
		ClientRequest getClientRequest();

		/// <summary> sets the request from client </summary>
		/// <param name="argClientRequest"> request </param>
		void setClientRequest(ClientRequest argClientRequest);

	    /// <summary>
	    /// PD content is stored and returned as a raw string.
	    /// </summary>
	    void setPdContent(string argPDContent);

        string getPdContent();

	}
}
