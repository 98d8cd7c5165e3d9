using System.Collections.Generic;
using com.hp.autopassn.core;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.license;
using event_EventType = com.hp.autopassn.core.events.EventType;
namespace com.hp.autopassn.core.events
{
	/// <summary>	
	/// This Interface provides a required set of methods for firing the events from within the autopass framework.
	/// Also, if applicable, the relevant notification action is performed within these methods.
	/// 
	/// </summary>
	
	public interface EventListenerRegistrar
	
	{	
		/// <summary>	Performs Registration for event notification
		/// </summary>
		/// <param name="aListener">
		/// </param>
		/// <param name="eventTypeList">
		/// </param>
		/// <exception cref="EventListenerRegistrationException">
		/// </exception>
		void  registerEventListeners(AutopassEventListener aListener, List<event_EventType> eventTypeList);
		

		/// <summary>	Performs Registration for event notification
		/// </summary>
		/// <param name="listenerList">
		/// </param>
		/// <param name="eventTypeList">
		/// </param>
		/// <exception cref="EventListenerRegistrationException">
		/// </exception>
		void  registerEventListeners(List<AutopassEventListener> listenerList, List<event_EventType> eventTypeList);
		
		/// <summary>	Performs Registration for event notification
		/// </summary>
		/// <param name="eventListenerRegMap">
		/// </param>
		/// <exception cref="EventListenerRegistrationException">
		/// </exception>
		void  registerEventListeners(Dictionary<event_EventType,List<AutopassEventListener>> eventListenerRegMap);
		

		/// <summary>	Performs registration of a task to be run on a featurecapacity change.
		/// </summary>
		/// <param name="aListener">
		/// </param>
		/// <param name="featureCapacityEventParametersList">
		/// </param>
		/// <exception cref="EventListenerRegistrationException">
		/// </exception>
		
		void  registerFeatureCapacityChangeEventListener(AutopassEventListener aListener, System.Collections.Generic.List<FeatureCapacityEventParameters> featureCapacityEventParametersList);
		

		/// <summary>	Performs Unregistration for event notification
		/// </summary>
		/// <param name="aListener">
		/// </param>
		/// <param name="eventTypeList">
		/// </param>
		/// <exception cref="EventListenerRegistrationException">
		/// </exception>
		void  unregisterEventListeners(AutopassEventListener aListener, List<event_EventType> eventTypeList);
		

		/// <summary>	Performs Unregistration for event notification
		/// </summary>
		/// <param name="listenerList">
		/// </param>
		/// <param name="eventTypeList">
		/// </param>
		/// <exception cref="EventListenerRegistrationException">
		/// </exception>
		void  unregisterEventListeners(List<AutopassEventListener> listenerList, List<event_EventType> eventTypeList);
		
		/// <summary>	Performs Unregistration for event notification
		/// </summary>
		/// <param name="eventListenerUnregMap">
		/// </param>
		/// <exception cref="EventListenerUnregistrationException">
		/// </exception>
		void  unregisterEventListeners(Dictionary<event_EventType,List<AutopassEventListener>> eventListenerUnregMap);
		

		/// <summary>	Performs unregistration of the listener which was registered earlier.
		/// </summary>
		/// <param name="aListener">
		/// </param>
		/// <param name="featureCapacityEventParametersList">
		/// </param>
		/// <exception cref="EventListenerUnregistrationException">
		/// </exception>
		void  unregisterFeatureCapacityChangeEventListener(AutopassEventListener aListener, System.Collections.Generic.List<FeatureCapacityEventParameters> featureCapacityEventParametersList);
	}
}
