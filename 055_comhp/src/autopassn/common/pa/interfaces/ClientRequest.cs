namespace com.hp.autopassn.common.pa.interfaces
{


	/// <summary>
	/// This interface represents the activation,deactivation,version modification requests in the form of xml.
	/// </summary>
	public interface ClientRequest
	{
		/// <summary>
		/// Returns the activation request wrapped by this client request.
		/// </summary>
		ActivationRequest getactivationRequest();

		void setactivationRequest(ActivationRequest argRenewRequest);
	}
}
