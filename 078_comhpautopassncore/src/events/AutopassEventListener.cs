using com.hp.autopassn.core.usage;
namespace com.hp.autopassn.core.events
{
	/// <summary>	This interface defines the defines the mandatory callback that the listeners to FeatureCapacity
	/// Event watchers need to implement.
	/// </summary>
	
	public interface AutopassEventListener
	{
		
		/// <summary>
		/// This is the callback method that is implemented by the callback classes.
		/// It would be called by the AutopassEvent class when it detects change is license.
		/// 
		/// </summary>
		/// <param name="anAutopassEvent">AutopassEvent object which has to send the event to the listener.
		/// </param>
		void notifyAutopassEvent(AutopassEvent anAutopassEvent);
	}
}
