using System;
using System.Collections.Generic;
using Lock = com.hp.autopassn.core.license.Lock;
using com.hp.autopassn.bean;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.config.xml;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.usage;
using com.hp.autopassn.common.message;
namespace com.hp.autopassn.core.events
{
	/// <summary>	
	/// This Interface provides a required set of methods for firing the events from within the autopass framework.
	/// Also, if applicable, the relevant notification action is performed within these methods.
	/// 
	/// </summary>
	
	public interface EventAccess:AutopassEventRetrieval, AutoPassEventClean
	
	{
		
		
		/// <summary>	This method is called when any event in the desired list TimeWindows, Optimzation etc
		/// has occurred.
		/// The timestamp is set by System.currenttimemillis().
		/// 
		/// </summary>
		/// <param name="argCustomEventType">Can be notified, not_notified, storeActivationDateEvent</param>
		/// <param name="argCustomerID">Customer ID</param>
		/// <param name="argUserID">User ID</param>
		/// <param name="argUserCapacity">User Capacity to be reported</param>
		/// <param name="argFeatureID">Feature ID for which event has occurred</param>
		/// <param name="argFeatureVersion">Feature Version for which event has occurred</param>
		/// <param name="argFeatureType">Type of the Feature for which the event has occurred</param>
		/// <param name="argLock">Lock of the system from where the event has occurred.
		/// If this value is null, then the lock available in this autopass object will be used</param>
		/// <param name="argModule">Module that generated the event</param>
		/// <param name="argActivity">Activity that generated the event</param>
		/// <param name="argCustomAttributeMap">This is customer's custom defined values 
		/// that is required to be registered. This can be null</param>
		/// <returns>This function returns the event that has been processed</returns>
		CustomEvent notifyCustomEvent(String argCustomEventType, String argCustomerID,
			String argUserID, int argUserCapacity, int argFeatureID, String argFeatureVersion,
			FEATURE_TYPE argFeatureType, Lock argLock, String argModule, String argActivity,
			Dictionary<String,String> argCustomAttributeMap);
		
		/// <summary>	This method is called when any event in the desired list time bound or usage bound
		/// has occurred.
		/// The timestamp is set by System.currenttimemillis().
		/// 
		/// </summary>
		/// <param name="argCustomEventType">Can be notified, not_notified, storeActivationDateEvent</param>
		/// <param name="argCustomerID">Customer ID</param>
		/// <param name="argUserID">User ID</param>
		/// <param name="argUserCapacity">User Capacity to be reported</param>
		/// <param name="argCustomMetricName">Custom Metric name for which event has occurred</param>
		/// <param name="argLock">Lock of the system from where the event has occurred.
		/// If this value is null, then the lock available in this autopass object will be used</param>
		/// <param name="argModule">Module that generated the event</param>
		/// <param name="argActivity">Activity that generated the event</param>
		/// <param name="argCustomAttributeMap">This is customer's custom defined values 
		/// that is required to be registered. This can be null</param>
		/// <returns>This function returns the event that has been processed</returns>
		CustomEvent notifyCustomEvent(String argCustomEventType, String argCustomerID,
			String argUserID, int argUserCapacity, String argCustomMetricName, Lock argLock,
			String argModule, String argActivity, Dictionary<String,String> argCustomAttributeMap);
		
		/// <summary>	This method shall be called in unlimited time mode. Capacity parameter could bea null
		/// </summary>
		/// <param name="argFeature">The feature to be "used"
		/// </param>
		/// <param name="argUsedCapacity">-1 or greater
		/// </param>
		/// <param name="argLock">lock that matches with the license's lock
		/// 
		/// </param>
		
		void useFeatureUnlimited(Feature argFeature, long argUsedCapacity, Lock argLock);
		
		/// <summary>	Symetrical to useFeature(Feature, int, Lock) but without the license list parameter
		/// </summary>
		void  useFeature(Feature argFeature, int argUsedCapacity, Lock argLock);
		
		/// <summary> <pre>
		/// Call this method to indicate that a feature has been used.
		/// 
		/// If you have multiple licenses and one needs to know which licenses were used,
		/// then use this method as opposed to useFeature(Feature, int, Lock).
		/// 
		/// <b>Call Effects</b>
		/// If a license is deemed to be exhausted by this call then this triggers license
		/// expiry processing.
		/// This call might also generate
		/// If no license is relevant to this call then <b>no</b> usage call is generated
		/// for this event.
		/// If some license is relevant to this call then <b>only</b> those licenses
		/// have their usage incremented (credited).
		/// Needless to say, usage call is generated for those licenses for the event.
		/// </pre>
		/// </summary>
		/// <param name="argFeature">
		/// </param>
		/// <param name="argUsedCapacity">
		/// </param>
		/// <param name="argLicenseList">
		/// </param>
		/// <param name="argLock">
		/// </param>
		
		void  useFeature(Feature argFeature, int argUsedCapacity, List<License> argLicenseList, Lock argLock);
		
		
		/// <summary> <pre>
		/// Call this method to indicate that a feature has been used.
		/// 
		/// This method allows an optional date to be passed for particular time bounded licenses.
		/// 
		/// </pre></summary>
		/// <param name="argFeature">
		/// </param>
		/// <param name="argUsedCapacity">
		/// </param>
		/// <param name="argLock">
		/// </param>
		/// <param name="argDate">
		/// </param>
		
		void  useFeature(Feature argFeature, int argUsedCapacity, Lock argLock, DateTime argDate);

        /// <summary> 
		/// Call this method to indicate that a feature has been used.
		/// 
		/// If you have multiple licenses and one needs to know which licenses were used,
		/// then use this method as opposed to useFeature(Feature, int, Lock).
		/// 
		/// If a license is deemed to be exhausted by this call then this triggers license
		/// expiry processing.
		/// </summary>
		/// <param name="argFeature">
		/// </param>
		/// <param name="argUsedCapacity">
		/// </param>
		/// <param name="argLicenseList"> - List<License> containing Licenses pertaining to the Lock argLock.
		/// </param>
		/// <param name="argLock"> - Lock on which the license has to be checked.
		/// </param>
		/// <param name="argDate">
		/// </param>
		void  useFeature(Feature argFeature, int argUsedCapacity, List<License> argLicenseList, Lock argLock, DateTime argDate);
		
		/// <summary>
		/// Call this method to able to query how much the feature was used.
		/// </summary>
		/// <param name="argFeature"></param>
		/// <param name="argLock"></param>
		FeatureUsageDetails getFeatureUsage(Feature argFeature, Lock argLock);
		
		
		/// <summary>	This method can be used to set the Maximum capacity beyond which any to-be-consumption will get rejected.
		/// This information is with respect to licenses with predefined capacity.
		/// </summary>
		/// <param name="argFeature">
		/// </param>
		/// <param name="argOverageCapacityInPercentage">
		/// </param>
		/// <exception cref="AutopassNException">
		/// </exception>
		void  setMaxOverageAllowed(Feature argFeature, int argOverageCapacityInPercentage);
	}
}
