using com.hp.autopassn.common.util;
namespace com.hp.autopassn.core
{
	/// <summary>
	/// Internal Interface for implementation by AxAgent classes to be notified when an
	/// autopass object has started.<BR>
	/// </summary>
	
	public interface AutopassJListener
	{
		
		/// <summary> Called when an autopass object is about to start, before the activators.<BR>
		/// 
		/// </summary>
		/// <param name="argAutopassJ"> The one that is about to start
		/// </param>
		/// <param name="argProperties">Properties associated
		/// </param>
		void  autopassBeforeStart(AutopassN argAutopassJ, Properties argProperties);
		
		
		/// <summary> Called when an autopass object has started.<BR>
		/// Note: The way it should work is that the AxAgentFactory should see the
		/// value of this call's return and pass the return value back to
		/// Autopass (AutopassJ). That way implementors can get access to the
		/// autopass object or return some object to Autoasss or anything.
		/// 
		/// </summary>
		/// <param name="argAutopassJ"> The one that has started
		/// </param>
		void  autopassAfterStart(AutopassN argAutopassJ);
		
		
	}
}
