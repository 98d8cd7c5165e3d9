using com.hp.autopassn.common.message;
namespace com.hp.autopassn.common.cf.net
{
    /// <summary> Enumaration of call types .<BR></summary>
	
	public enum Call_Type
	{
		/// <summary>
		/// Whether a call waits for its result or returns at once.
		/// </summary>
		SYNCHRONOUS, ASYNCHRONOUS
	}
}
