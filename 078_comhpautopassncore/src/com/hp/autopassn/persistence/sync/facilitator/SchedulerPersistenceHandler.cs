/*
 * Schedules a SchedulerPersistance task and acts as its callback. When the task reports back, the
 * synchronizing listener is removed from the group's event registrar for every event type except
 * FEATURE_CAPACITY_CHANGED. It is also removed from feature capacity change events for each
 * explicit and implicit feature in the product definition. Any exception the task reported is then
 * rethrown, so this cleanup runs on success and failure alike.
 */
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.task.scheduler;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.services.logger;
using System;
using System.Collections.Generic;
using System.Reflection;
namespace com.hp.autopassn.persistence.sync.facilitator
{
	public class SchedulerPersistenceHandler : UsagePersistenceCallBackInterface
	{
		private static readonly System.Reflection.Assembly PACKAGE = System.Reflection.Assembly.GetAssembly(typeof(SchedulerPersistenceHandler));
		private static readonly string CLASS = typeof(SchedulerPersistenceHandler).FullName;
		private static com.hp.autopassn.common.message.MessageImpl MESSAGES = com.hp.autopassn.common.message.MessageFactory.getMessageSource();
		private static com.hp.autopassn.services.logger.Logger LOG = com.hp.autopassn.services.logger.Logger.getLogger(CLASS);
		private string autopassSaasSchedulerTypeName = null;
		/// <summary>
		/// Fallback kept by the constructor when it receives a null or empty group name;
		/// setGroupName replaces it without that check.
		/// </summary>
		private string groupName = "AUTOPASS_DEFAULT_GROUP";
		private SychronizePersistenceListener listnerToSynchronize = null;
		private com.hp.autopassn.core.usage.AutoPassScheduler autoPassScheduler = null;
		private UsagePersistenceCallBackInterface returner = null;
		private SchedulerPersistance persistence = null;
		private bool stopTask = false;
		private com.hp.autopassn.common.util.Properties autopassJProperties = null;
		public SchedulerPersistenceHandler(string argClassTypeName, string argGroupName, com.hp.autopassn.common.util.Properties argAutopassJProperties)
		{
			autopassSaasSchedulerTypeName = argClassTypeName;
			if (argGroupName != null && argGroupName.Length > 0)
			{
				groupName = argGroupName;
			}
			autopassJProperties = argAutopassJProperties;
		}
		public void setClassTypeName(string argClassTypeName)
		{
			autopassSaasSchedulerTypeName = argClassTypeName;
		}
		public void setGroupName(string argGroupName)
		{
			groupName = argGroupName;
		}
		public void setListnerToSynchronize(SychronizePersistenceListener argListener)
		{
			listnerToSynchronize = argListener;
		}
		public UsagePersistenceCallBackInterface getReturner()
		{
			return this.returner;
		}
		public void performSchedulerRelatedConfiguration()
		{
			if (!stopTask)
			{
				// With no scheduler type name nothing is scheduled, so onUsageConfiguration is
				// never called and no listener is unregistered.
				if (autopassSaasSchedulerTypeName != null && autopassSaasSchedulerTypeName.Length > 0)
				{
					this.persistence = new SchedulerPersistance();
					this.persistence.setClassTypeName(autopassSaasSchedulerTypeName);
					this.persistence.setGroupName(this.groupName);
					// autopassJProperties must be non-null here; the constructor stores it without
					// checking.
					persistence.setDataDirectory(autopassJProperties.getProperty("autopassn.data.dir"));
					persistence.setListnerToSynchronize(listnerToSynchronize);
					// This handler receives the task's outcome through onUsageConfiguration.
					persistence.setReturnTo(this);
					com.hp.autopassn.common.task.scheduler.SchedulerStarter sStarter = com.hp.autopassn.common.task.scheduler.SchedulerStarter.getInstance();
					// From here the starter runs the task, and the callback arrives whenever it
					// calls the task's call method.
					sStarter.addTask(this.persistence);
				}
			}
		}
		public void onUsageConfiguration(object argResultObject, System.Exception argException)
		{
			System.Collections.Generic.List<string> usageList = new System.Collections.Generic.List<string>();
			usageList.Add("ALL");
			System.Collections.Generic.HashSet<com.hp.autopassn.core.events.EventType> allEvents = ConfigurationManager.getEventTypeSet(usageList);
			System.Collections.Generic.List<com.hp.autopassn.core.events.EventType> usageEventtypes = new System.Collections.Generic.List<com.hp.autopassn.core.events.EventType>();
			System.Collections.Generic.List<com.hp.autopassn.core.events.EventType> initialEventTypes = new System.Collections.Generic.List<com.hp.autopassn.core.events.EventType>();
			foreach (com.hp.autopassn.core.events.EventType eventType in allEvents)
			{
				// initialEventTypes is still empty during this loop, so the Contains test never
				// matches and only FEATURE_CAPACITY_CHANGED is left out; capacity changes are
				// unregistered through the per-feature parameters below.
				if (!initialEventTypes.Contains(eventType) && !eventType.Equals(com.hp.autopassn.core.events.EventType.FEATURE_CAPACITY_CHANGED))
				{
					usageEventtypes.Add(eventType);
				}
			}
			initialEventTypes.AddRange(usageEventtypes);
			com.hp.autopassn.core.config.ConfigurationBean retrieveConfig = ConfigurationManager.getConfiguration(this.groupName);
			// Fetched outside the try, so a failure while getting the registrar is not caught here
			// and the rethrow of argException is not reached.
			com.hp.autopassn.core.events.EventListenerRegistrar registrarInstance = retrieveConfig.getAutopassEventManager(autopassJProperties.getProperty("autopassn.pd.file.path"));
			try
			{
				registrarInstance.unregisterEventListeners(listnerToSynchronize, initialEventTypes);
				com.hp.autopassn.core.pdf.ProductDefinitionCacheFactory pdCacheFactory = com.hp.autopassn.core.pdf.ProductDefinitionCacheFactory.getInstance();
				com.hp.autopassn.core.pdf.ProductDefinitionCache pdCache = pdCacheFactory.getProductDefinitionCache(retrieveConfig.getAutopassJConfigData().getValue("autopassn.pd.file.path"));
				System.Collections.Generic.List<com.hp.autopassn.core.Feature> features = new System.Collections.Generic.List<com.hp.autopassn.core.Feature>();
				// Explicit and implicit features are combined so each feature in the product
				// definition gets a parameter; the list is never null, and when it is empty the
				// capacity unregister step is skipped.
				features.AddRange(pdCache.getExplicitFeatures());
				features.AddRange(pdCache.getImplicitFeatures());
				if (features != null && features.Count > 0)
				{
					System.Collections.Generic.List<FeatureCapacityEventParameter> featureCapacityEventParameters = new System.Collections.Generic.List<FeatureCapacityEventParameter>();
					foreach (com.hp.autopassn.core.Feature feature in features)
					{
						// Every feature gets the same value; for example, two features give two
						// parameters, each with percentChange 100.
						int percentChange = 100;
						FeatureCapacityEventParameter featureCapacityEventParameter = new FeatureCapacityEventParameter();
						featureCapacityEventParameter.featureId = feature.FeatureID;
						featureCapacityEventParameter.featureVersion = feature.FeatureVersion;
						featureCapacityEventParameter.percentChange = percentChange;
						featureCapacityEventParameters.Add(featureCapacityEventParameter);
					}
					registrarInstance.unregisterFeatureCapacityChangeEventListener(listnerToSynchronize, ConfigurationManager.getFeatureCapacityEventParameters(featureCapacityEventParameters));
				}
			}
			catch (com.hp.autopassn.exception.AutopassNException ex)
			{
				// Only AutopassNException is caught; it is logged, and processing continues to the
				// rethrow below.
				string exceptionMessage = com.hp.autopassn.persistence.sync.facilitator.SchedulerPersistenceHandler.MESSAGES.getFormattedMessage("exception.config.autopass.usage.event.type.store.instance.creation.error", ex.Message, registrarInstance);
				com.hp.autopassn.persistence.sync.facilitator.SchedulerPersistenceHandler.LOG.error("SchedulerPersistenceHandler.onUsageConfiguration", exceptionMessage);
			}
			if (argException != null)
			{
				// Rethrowing with throw argException restarts the exception's stack trace at this
				// method.
				throw argException;
			}
		}
	}
}
