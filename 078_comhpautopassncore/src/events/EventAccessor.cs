using System;
using System.Collections.Generic;
using System.Reflection;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.usage;
using com.hp.autopassn.exception;
using com.hp.autopassn.persistence.sync.facilitator;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.events
{
	/// <summary>
	/// Specifies the methods to generate events.
	/// </summary>
	public class EventAccessor : EventAccess, AutopassEventRetrieval, AutoPassEventClean
	{
		/// <summary>
		/// AutoPass event manager.
		/// </summary>
		///
		/// <remarks>
		/// This field does not need synchronization because we are assuming this is initialized only once and is not updated after that.
		/// </remarks>
		///
		/// <since>2.0.1</since>
		private AutopassEventManager aem;

		/// <summary>
		/// AutoPass group
		/// </summary>
		///
		/// <remarks>
		/// This field does not need synchronization because we initialized in the constructor and never updated.
		/// </remarks>
		///
		/// <since>2.0.1</since>
		private string autopassGroup;

		/// <summary>
		/// Product code.
		/// </summary>
		///
		/// <remarks>
		/// This field does not need synchronization because we initialized in the constructor and never updated.
		/// </remarks>
		///
		/// <since>2.0.1</since>
		private string productCode;

		/// <summary>
		/// Product version.
		/// </summary>
		///
		/// <remarks>
		/// This field does not need synchronization because we initialized in the constructor and never updated.
		/// </remarks>
		///
		/// <since>2.0.1</since>
		private string productVersion;

		/// <summary>
		/// Product description.
		/// </summary>
		///
		/// <remarks>
		/// This field does not need synchronization because we initialized in the constructor and never updated.
		/// </remarks>
		///
		/// <since>2.0.1</since>
		private string productDescription;

		/// <summary>
		/// Product context. 
		/// </summary>
		///
		/// <remarks>
		/// This field does not need synchronization because we initialized in the constructor and never updated.
		/// </remarks>
		///
		/// <since>2.0.1</since>
		private string productContext;

		/// <summary>
		/// Usage store manager.
		/// </summary>
		///
		/// <remarks>
		/// This field does not need synchronization because we are assuming this is initialized only once and is not updated after that.
		/// </remarks>
		///
		/// <since>2.0.1</since>
		private UsageStoreManager usageStoreManager;

		/// <summary>
		/// Class name for loggin
		/// </summary>
		///
		/// <remarks>
		/// This is only used for logging.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private static readonly string CLASS = typeof(EventAccessor).FullName;

		/// <summary>
		/// Logger object.
		/// </summary>
		///
		/// <remarks>
		/// Only used for logging. 
		/// This object does not need synchronization because we initialized in the constructor and never updated. 
		/// Logger has internal synchronization.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private static Logger LOG = Logger.getLogger(CLASS);

		/// <summary>
		/// AutoPass instance.
		/// </summary>
		///
		/// <since>3.5.1</since>
		private AutopassN autopass;

		/// <summary>
		/// Assembly used to look up the message source.
		/// </summary>
		///
		/// <remarks>
		/// This object does not need synchronization because we initialized here and never updated.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private static readonly Assembly PACKAGE = typeof(EventAccessor).Assembly;

		/// <summary>
		/// MessageImpl to use.
		/// </summary>
		///
		/// <remarks>
		/// This object does not need synchronization because we initialized here and never updated.
		///  MessageImpl has internal synchronization.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private static readonly MessageImpl MESSAGES = MessageFactory.getMessageSource(PACKAGE);

		/// <summary>
		/// Constructs EventAccessor using the given parameters. 
		/// </summary>
		///
		/// <param name="argAutopassGroup">
		/// AutoPass group name.
		/// </param>
		///
		/// <param name="argProductContext">
		/// Product Context.
		/// </param>
		///
		/// <param name="argAEM">
		/// Autopass Event Manager.
		/// </param>
		///
		/// <since>2.0.1</since>
		public EventAccessor(String argAutopassGroup, String argProductContext, AutopassEventManager argAEM)
		{
			autopassGroup = argAutopassGroup;
			aem = argAEM;
			productContext = argProductContext;
			// aem must be non-null here, since the product fields are copied from it once and
			// never refreshed.
			productCode = aem.getProductCode();
			productVersion = aem.getProductVersion();
			productDescription = aem.getProductDescription();
		}

		/// <summary>
		/// See <see cref="com.hp.autopassn.core.events.EventAccess#notifyCustomEvent(string, string, string, int, int, string, 
		/// com.hp.autopassn.core.events.FEATURE_TYPE, com.hp.autopassn.core.license.Lock, string, string, Hashtable)">notifyCustomEvent</see> for interface definition. 
		///
		/// <see cref="com.hp.autopassn.core.events.CustomEvent">CustomEvent</see> #CustomEvent for more .
		/// </summary>
		///
		/// <since>2.0.1</since>
		public CustomEvent notifyCustomEvent(String argCustomEventType, String argCustomerID, String argUserID,
				int argUserCapacity, int argFeatureID, String argFeatureVersion, FEATURE_TYPE argFeatureType,
				Lock argLock, String argModule, String argActivity, Dictionary<String, String> argCustomAttributeMap)
		{
			// Stays null if the constructor throws AutopassNException; the null is still passed to
			// queueEvent and returned to the caller.
			CustomEvent customEvent = null;

			try
			{
				customEvent = new CustomEvent(autopassGroup, productCode, productVersion, productDescription, argFeatureID,
						argFeatureVersion, argFeatureType, argLock, argCustomerID, argUserID, argCustomEventType,
						argModule, argActivity, argCustomAttributeMap, argUserCapacity);
			}
			catch (AutopassNException e)
			{
				// The failure is only logged here and the method carries on, so callers must check
				// the returned event for null.
				LOG.error("EventAccessor.notifyCustomEvent", e.Message);
			}

			// The event is queued before it is returned, so listeners may get it on worker threads
			// while the caller still holds it.
			aem.queueEvent(customEvent);

			return customEvent;
		}

		/// <summary>
		/// See <see cref="com.hp.autopassn.core.events.EventAccess#notifyCustomEvent(string, string, string, int, string,
		/// com.hp.autopassn.core.license.Lock, string, string, Hashtable)">notifyCustomEvent</see> for interface definition.
		///
		/// <see cref="com.hp.autopassn.core.events.CustomEvent">CustomEvent</see> #CustomEvent for more details.
		/// </summary>
		public CustomEvent notifyCustomEvent(String argCustomEventType, String argCustomerID, String argUserID,
				int argUserCapacity, String argCustomMetricName, Lock argLock, String argModule, String argActivity,
				Dictionary<String, String> argCustomAttributeMap)
		{
			// As in the feature overload, this stays null when construction fails and the null is
			// both queued and returned.
			CustomEvent customEvent = null;
			try
			{
				customEvent = new CustomEvent(autopassGroup, productCode, productVersion, productDescription, argCustomMetricName,
						argLock, argCustomerID, argUserID, argCustomEventType, argModule, argActivity, argCustomAttributeMap,
						argUserCapacity);
			}
			catch (AutopassNException e)
			{
				LOG.error("EventAccessor.notifyCustomEvent", e.Message);
			}
			// Queued whether or not construction succeeded, matching the feature based overload.
			aem.queueEvent(customEvent);

			return customEvent;
		}

		/// <summary>
		/// See <see cref="com.hp.autopassn.core.usage.AutopassEventRetrieval#retrieveCustomEvents(string, string, string, string, string, java.util.Date, java.util.Date)">
		///  retrieveCustomEvents</see> for interface definition.
		/// </summary>
		public List<CustomEvent> retrieveCustomEvents(String argCustomEventType, String argCustomerId, String argUserId,
				String argModule, String argActivity, DateTime argFrom, DateTime argTo)
		{
			// Gives null rather than an empty list until setUsageStoreManager has been called with
			// a store.
			if (usageStoreManager != null)
				return usageStoreManager.retrieveCustomEvents(argCustomEventType, argCustomerId, argUserId, argModule, argActivity, argFrom, argTo);
			else
				return null;
		}

		/// <summary>
		/// Populates given hash set with all the event type values.
		/// </summary>
		///
		/// <param name="argEventTypeSet">
		/// Event type set object in to which the values should be populated with.
		/// </param>
		private void populateAllEventType(out HashSet<EventType> argEventTypeSet)
		{
			// Enum.GetValues returns every declared member, so types added to EventType later are
			// included here too.
			argEventTypeSet = new HashSet<EventType>((EventType[])Enum.GetValues(typeof(EventType)));
		}

		/// <summary>
		/// See <see cref="com.hp.autopassn.core.usage.AutopassEventRetrieval#retrieveUsageEvents(HashSt, java.util.Date, java.util.Date, HashSet)">
		/// retrieveUsageEvents</see> for interface definition.
		/// </summary>
		public List<AutopassEvent> retrieveUsageEvents(HashSet<Feature> argFeatureSet, DateTime argFrom, DateTime argTo, HashSet<EventType> argEventTypeSet)
		{
			// A null or empty type set widens the query to every EventType value instead of
			// matching none.
			if (argEventTypeSet == null || argEventTypeSet.Count <= 0)
				populateAllEventType(out argEventTypeSet);

			// Null is returned when no usage store manager is set, even after the type set was
			// filled in.
			if (usageStoreManager != null)
				return usageStoreManager.retrieveUsageEvents(argFeatureSet, argFrom, argTo, argEventTypeSet);
			else
				return null;
		}

		/// <summary>
		/// See <see cref="com.hp.autopassn.core.usage.AutopassEventRetrieval#retrieveUsageEvents(HashSet, java.util.Date, java.util.Date, HashSet)">
		/// retrieveUsageEvents</see> for interface definition.
		/// </summary>
		public List<AutopassEvent> retrieveLicenseUsageEvents(HashSet<string> argLicense, DateTime argFrom, DateTime argTo, HashSet<EventType> argEventTypeSet)
		{
			// The same widening as retrieveUsageEvents: no requested types means all types.
			if (argEventTypeSet == null || argEventTypeSet.Count <= 0)
				populateAllEventType(out argEventTypeSet);

			if (usageStoreManager != null)
				return usageStoreManager.retrieveLicenseUsageEvents(argLicense, argFrom, argTo, argEventTypeSet);
			else
				return null;
		}

		/**
		* See <see cref="com.hp.autopassn.core.usage.AutoPass_Event_Clean#purgeOthers(Int32)">
		* purgeOthers</see> for interface definition.
		*/
		public void purgeOthers(int argNumberOfRecords)
		{
			// With no store manager set the purge is skipped silently and nothing reports it.
			if (usageStoreManager != null)
				usageStoreManager.purgeOthers(argNumberOfRecords);
		}

		/// <summary>
		/// See <see cref="com.hp.autopassn.core.usage.AutoPass_Event_Clean">
		/// purgeBefore</see> for interface definition.
		/// </summary>
		public void purgeBefore(DateTime argDate)
		{
			// Silently does nothing when no usage store manager has been set.
			if (usageStoreManager != null)
				usageStoreManager.purgeBefore(argDate);
		}

		/// <summary>
		/// See <see cref="com.hp.autopassn.core.events.EventAccess#useFeatureUnlimited(com.hp.autopassn.core.license.Feature)">
		/// useFeatureUnlimited</see> for interface definition.
		/// </summary>
		public void useFeatureUnlimited(Feature argFeature, long argUsedCapacity, Lock argLock)
		{
			ConfigurationBean config = ConfigurationManager.getConfiguration(autopassGroup);
			// The lock detected event is raised before usage is recorded, so it is generated even
			// if recording the usage then throws.
			config.getConfigurationManager().generateLockDetectedEvent(autopass, config, productContext, argLock);

			// The configuration is looked up again by group rather than reusing config.
			ConfigurationManager.getConfiguration(autopassGroup).getLicenseHandler().useFeatureUnlimited(productContext, argFeature, argUsedCapacity, argLock);
		}

		/// <summary>
		/// See <see cref="com.hp.autopassn.core.events.EventAccess#useFeature(com.hp.autopassn.core.license.Feature, int)">
		/// useFeature</see> for interface definition.
		/// </summary>
		public void useFeature(Feature argFeature, int argUsedCapacity, Lock argLock)
		{
			ConfigurationBean config = ConfigurationManager.getConfiguration(autopassGroup);
			// The lock detected event goes first, as in every usage overload of this class.
			config.getConfigurationManager().generateLockDetectedEvent(autopass, config, productContext, argLock);

			ConfigurationManager.getConfiguration(autopassGroup).getLicenseHandler().useFeature(productContext, argFeature, argUsedCapacity,
					argLock);

		}

		/// <summary>
		/// See <see cref="com.hp.autopassn.core.events.EventAccess#useFeature(com.hp.autopassn.core.license.Feature, int, DateTime)
		/// ">useFeature</see> for interface definition.
		/// </summary>
		/// <since>3.5.1</since>
		public void useFeature(Feature argFeature, int argUsedCapacity, Lock argLock, DateTime argDate)
		{
			ConfigurationBean config = ConfigurationManager.getConfiguration(autopassGroup);
			// The lock detected event is raised before usage is recorded at the given date.
			config.getConfigurationManager().generateLockDetectedEvent(autopass, config, productContext, argLock);

			ConfigurationManager.getConfiguration(autopassGroup).getLicenseHandler().useFeature(productContext, argFeature, argUsedCapacity, argLock, argDate);
		}

		/// <summary>
		/// To Support AutoPass Portal.
		/// </summary>
		///
		/// <param name="argFeature">
		/// Feature for which usage should be recorded.
		/// </param>
		/// <param name="argUsedCapacity">
		/// Capacity used.
		/// </param>
		/// <param name="argLicenseList">
		/// List of keys.
		/// </param>
		/// <param name="argLock">
		/// Lock identity of the application.
		/// </param>
		///
		/// <param name="argDate">
		/// Date from which this event is generated.
		/// </param>
		///
		/// <throws> Autopass exception when the connection to backend licensing store is lost
		///  or if the feature does not exist or there are any inconsistencies
		///  or any other unexpected issue. </throws>
		///
		/// @since 3.5.1
		public void useFeature(Feature argFeature, int argUsedCapacity, List<License> argLicenseList, Lock argLock, DateTime argDate)
		{
			ConfigurationBean config = ConfigurationManager.getConfiguration(autopassGroup);
			// The lock detected event is raised before usage is charged against the given license
			// list.
			config.getConfigurationManager().generateLockDetectedEvent(autopass, config, productContext, argLock);

			ConfigurationManager.getConfiguration(autopassGroup).getLicenseHandler().useFeature(productContext, argFeature, argUsedCapacity, argLicenseList, argLock, argDate);
		}

		/// <summary>
		/// To Support AutoPass Portal and set overage count. Overage count passed is for a particular use of a feature.
		/// This is for a use and caller should keep track of how much he has used in that day. 
		/// Overage update is processed only for the very first call in a day in each group and update it to the corresponding group.
		/// Remember that we manage group and product information in a AutoPass instance also return one EventManger for each product.
		/// Therefore, even if you call EventManager for getting AutoPass instance in a particular product from a different group,
		/// you are not going to get correct licensing information.
		/// </summary>
		///
		/// <param name="argFeature">
		/// Feature.
		/// </param>
		/// <param name="argUsedCapacity">
		/// Used capacity.
		/// </param>
		/// <param name="argLicenseList">
		/// License list.
		/// </param>
		/// <param name="argLock">
		/// Lock object.
		/// </param>
		///
		/// <throws> Autopass exception when the connection to backend licensing store is lost
		///  or if the feature does not exist or there are any inconsistencies
		///  or any other unexpected issue. </throws>
		///
		/// @since 4.00.0258 
		public void useFeature(Feature argFeature, int argUsedCapacity, List<License> argLicenseList, Lock argLock)
		{
			ConfigurationBean config = ConfigurationManager.getConfiguration(autopassGroup);
			// The lock detected event is raised first; the overage handling lives in the license
			// handler.
			config.getConfigurationManager().generateLockDetectedEvent(autopass, config, productContext, argLock);

			ConfigurationManager.getConfiguration(autopassGroup).getLicenseHandler().useFeature(productContext, argFeature, argUsedCapacity, argLicenseList, argLock);
		}

		/// <summary>
		/// To Support AutoPass Portal.
		/// </summary>
		public void setMaxOverageAllowed(Feature argFeature, int argOverageAllowedCapacity)
		{
			ConfigurationManager.getConfiguration(autopassGroup).getLicenseHandler().setMaxOverageAllowed(productContext, argFeature, argOverageAllowedCapacity);
		}

		/// <summary>
		/// Sets the usage store manager.
		/// </summary>
		public void setUsageStoreManager(UsageStoreManager argUsageStoreManager)
		{
			// This can be called after construction; until then every retrieve returns null and
			// every purge does nothing.
			this.usageStoreManager = argUsageStoreManager;
		}

		/// <summary>
		/// See <see cref="com.hp.autopassn.core.events.EventAccess#getFeatureUsage(com.hp.autopassn.core.license.Feature, com.hp.autopassn.core.event.Lock)">
		/// getFeatureUsage</see> for interface definition.
		///
		/// <see cref="com.hp.autopassn.core.usage.FeatureUsageDetails">FeatureUsageDetails</see> #FeatureUsageDetails for more details.
		/// </summary>
		public FeatureUsageDetails getFeatureUsage(Feature argFeature, Lock argLock)
		{
			ConfigurationBean config = ConfigurationManager.getConfiguration(autopassGroup);
			// Even a read of usage raises the lock detected event for the given lock.
			config.getConfigurationManager().generateLockDetectedEvent(autopass, config, productContext, argLock);
			FeatureUsageDetails featureUsage = ConfigurationManager.getConfiguration(autopassGroup).getLicenseHandler().getFeatureUsage(productContext, argFeature,
					argLock);

			return featureUsage;
		}

		/// <summary>
		/// Set AutoPass instance.
		/// </summary>
		///
		/// <value>
		/// AutoPass instance.
		/// </value>
		///
		/// @since 4.00.0340
		public AutopassN Autopass
		{
			set
			{
				// Passed to generateLockDetectedEvent by the usage methods; until it is set they
				// pass null.
				this.autopass = value;
			}
		}
	}
}
