using com.hp.autopassn.common.message;
using com.hp.autopassn.common.xml;
using com.hp.autopassn.exception;

namespace com.hp.autopassn.common.pa.interfaces
{
	/// <summary> 
	/// main response class ,includes response code , 
	/// response message, message type and the list of client responses </summary>
	/// <seealso> HP AutoPass License Server Settlement Program External Functional Specification v2.5 </seealso>
	public interface Response
	{

		/// <summary> gets the response code </summary>
		/// <returns> Response code </returns>
		int getResponseCode();

		/// <summary> sets the response code </summary>
		/// <param name="argResponseCode"> Response Code </param>
		void setResponseCode(int argResponseCode);

		/// <summary> gets the response message </summary>
		/// <returns> Response Message </returns>
		string getResponseMessage();

		/// <summary> sets the response message </summary>
		/// <param name="argResponseMessage"> Response Message </param>
		void setResponseMessage(string argResponseMessage);

		/// <summary> gets the client response </summary>
		/// <returns> ClientResponse </returns>
		ClientResponse getClientResponse();

		/// <summary> sets the client response </summary>
		/// <param name="argClientResponse"> ClientResponse to set </param>
		void setClientResponse(ClientResponse argClientResponse);
	}
}
