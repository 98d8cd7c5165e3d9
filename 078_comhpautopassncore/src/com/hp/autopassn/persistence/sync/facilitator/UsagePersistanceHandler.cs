/*
 * Sets up usage persistence for one configuration group in two phases.
 * performUsageRelatedConfiguration hands a UsagePersistenceStore task to the scheduler starter,
 * with this handler as the callback. The task later calls onUsageConfiguration with the created
 * store or an exception. On success the store is installed in the group's configuration, events
 * cached by the synchronizing listener are written to it, and on the registrar that listener is
 * replaced by a UsagePersistenceListener for the configured event types and feature capacity
 * parameters. On failure the exception is kept for getUsageException, the synchronizing listener
 * is unregistered, and the exception is rethrown.
 */
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.task.scheduler;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.usage;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using System;
using System.Collections.Generic;
using System.Reflection;
namespace com.hp.autopassn.persistence.sync.facilitator
{
	public class UsagePersistanceHandler : UsagePersistenceCallBackInterface
	{
		private static readonly System.Reflection.Assembly PACKAGE = System.Reflection.Assembly.GetAssembly(typeof(UsagePersistanceHandler));
		private static readonly string CLASS = typeof(UsagePersistanceHandler).FullName;
		private static com.hp.autopassn.common.message.MessageImpl MESSAGES = com.hp.autopassn.common.message.MessageFactory.getMessageSource();
		private static com.hp.autopassn.services.logger.Logger LOG = com.hp.autopassn.services.logger.Logger.getLogger(CLASS);
		private string classTypeName = "";
		/// <summary>
		/// Copied into the task when it is created, so changing it after
		/// performUsageRelatedConfiguration has no effect on that task.
		/// </summary>
		private bool localDB = false;
		private string groupName = "AUTOPASS_DEFAULT_GROUP";
		private UsagePersistenceStore storeCreator = null;
		/// <summary>
		/// Listener that cached events before the store existed; it is read only during the
		/// callback, so it may be set any time before the task reports back.
		/// </summary>
		private SychronizePersistenceListener listnerToSynchronize = null;
		/// <summary>
		/// Volatile because the callback that sets it and the getter that reads it may run on
		/// different threads.
		/// </summary>
		private volatile com.hp.autopassn.core.usage.AutoPassUsagePersistence usagePersistenceStore = null;
		private com.hp.autopassn.common.util.Properties autopassjProperties = null;
		/// <summary>
		/// Holds the exception from a failed store creation so callers can check it after the
		/// callback; null means no failure was reported.
		/// </summary>
		private volatile System.Exception usageException = null;
		/// <summary>
		/// A null or empty group name keeps AUTOPASS_DEFAULT_GROUP; the store type name is kept as
		/// given and checked only when configuration starts.
		/// </summary>
		public UsagePersistanceHandler(string argClassTypeName, string argGroupName, com.hp.autopassn.common.util.Properties argAutopassjProperties)
		{
			classTypeName = argClassTypeName;
			autopassjProperties = argAutopassjProperties;
			if (argGroupName != null && argGroupName.Length > 0)
			{
				groupName = argGroupName;
			}
		}
		public void setLocalDB(bool argLocalDB)
		{
			localDB = argLocalDB;
		}
		public void setListnerToSynchronize(SychronizePersistenceListener argListener)
		{
			listnerToSynchronize = argListener;
		}
		public void performUsageRelatedConfiguration()
		{
			// Without a store type name no task is scheduled and onUsageConfiguration is never
			// called, so the store stays null.
			if (classTypeName != null && classTypeName.Length > 0)
			{
				com.hp.autopassn.common.task.scheduler.SchedulerStarter schedulerStarter = com.hp.autopassn.common.task.scheduler.SchedulerStarter.getInstance();
				storeCreator = new UsagePersistenceStore();
				storeCreator.setReturnTo(this);
				storeCreator.setClassTypeName(classTypeName);
				storeCreator.setGroupName(groupName);
				storeCreator.setLocalDB(localDB);
				// The starter runs the task from here on; its result comes back through
				// onUsageConfiguration.
				schedulerStarter.addTask(storeCreator);
			}
		}
		public void onUsageConfiguration(object argResultObject, System.Exception argException)
		{
			System.Collections.Generic.List<com.hp.autopassn.core.events.FeatureCapacityEventParameters> featureCapacityEventParametersList = new System.Collections.Generic.List<com.hp.autopassn.core.events.FeatureCapacityEventParameters>();
			System.Collections.Generic.HashSet<com.hp.autopassn.core.events.EventType> usageEventTypes = new System.Collections.Generic.HashSet<com.hp.autopassn.core.events.EventType>();
			// Both branches need the same event sets, so they are computed before branching on
			// argException.
			computeEvents(usageEventTypes, featureCapacityEventParametersList);
			if (argException != null)
			{
				// Stored before the cleanup and rethrow so getUsageException still reports the
				// failure after the throw leaves this method.
				usageException = argException;
				unregisterEventListeners(usageEventTypes, featureCapacityEventParametersList);
				throw argException;
			}
			else
			{
				// A null result, or one that is not an AutoPassUsagePersistence, is ignored
				// without error, and the store stays unset.
				if (argResultObject != null)
				{
					if (argResultObject is com.hp.autopassn.core.usage.AutoPassUsagePersistence)
					{
						usagePersistenceStore = (com.hp.autopassn.core.usage.AutoPassUsagePersistence)argResultObject;
						com.hp.autopassn.core.config.ConfigurationBean config = ConfigurationManager.getConfiguration(groupName);
						config.setAutopassUsagePersistence(usagePersistenceStore);
						// Without properties the store is still installed in the configuration,
						// but no cached events are replayed and no listener is swapped, since the
						// registrar lookup needs the product definition path from them.
						if (autopassjProperties != null)
						{
							configureEventTypeListStore(usageEventTypes, featureCapacityEventParametersList);
						}
					}
				}
			}
		}
		/// <summary>
		/// Removes the synchronizing listener from the given event types and from feature capacity
		/// change events; with no such listener the registrar is still fetched, but nothing is
		/// unregistered.
		/// </summary>
		private void unregisterEventListeners(System.Collections.Generic.HashSet<com.hp.autopassn.core.events.EventType> eventTypes, System.Collections.Generic.List<com.hp.autopassn.core.events.FeatureCapacityEventParameters> featureCapacityEventParametersList)
		{
			com.hp.autopassn.core.events.EventListenerRegistrar eventListnerRegistrar = null;
			eventListnerRegistrar = ConfigurationManager.getConfiguration(groupName).getAutopassEventManager(autopassjProperties.getProperty("autopassn.pd.file.path"));
			System.Collections.Generic.List<com.hp.autopassn.core.events.AutopassEventListener> eventTypeListenerList = new System.Collections.Generic.List<com.hp.autopassn.core.events.AutopassEventListener>();
			if (listnerToSynchronize != null)
			{
				eventTypeListenerList.Add(listnerToSynchronize);
			}
			if (eventTypeListenerList.Count > 0)
			{
				// The type set goes through ConfigurationManager.eventListDetails before reaching
				// the registrar, while the capacity unregister call takes a single listener, hence
				// the loop.
				eventListnerRegistrar.unregisterEventListeners(eventTypeListenerList, ConfigurationManager.eventListDetails(eventTypes));
				foreach (com.hp.autopassn.core.events.AutopassEventListener listener in eventTypeListenerList)
				{
					eventListnerRegistrar.unregisterFeatureCapacityChangeEventListener(listener, featureCapacityEventParametersList);
				}
			}
		}
		/// <summary>
		/// Fills the caller's collections from the group's XML product configuration: capacity
		/// parameters when a non-empty parameter list exists, and event types from the configured
		/// event names. For example, names LICENSE_ADDED and CUSTOM become two strings in
		/// usageList, which is then passed to getEventTypeSet.
		/// </summary>
		private void computeEvents(System.Collections.Generic.HashSet<com.hp.autopassn.core.events.EventType> eventTypes, System.Collections.Generic.List<com.hp.autopassn.core.events.FeatureCapacityEventParameters> featureCapacityEventParametersList)
		{
			com.hp.autopassn.core.config.xml.XMLProductConfigurationManager xmlProdMgr = ConfigurationManager.getConfiguration(groupName).getXMLProductConfigurationManager();
			com.hp.autopassn.core.config.xml.Events eventsObj = xmlProdMgr.getEventList();
			if (xmlProdMgr.getFeatureCapacityEventParameterList() != null)
			{
				// Either the list object or its inner parameter collection may be missing or
				// empty; in both cases no capacity parameters are added.
				if (xmlProdMgr.getFeatureCapacityEventParameterList().getFeatureCapacityEventParameter() != null && xmlProdMgr.getFeatureCapacityEventParameterList().getFeatureCapacityEventParameter().Count > 0)
				{
					featureCapacityEventParametersList.AddRange(ConfigurationManager.getFeatureCapacityEventParameters(xmlProdMgr.getFeatureCapacityEventParameterList().getFeatureCapacityEventParameter()));
				}
			}
			System.Collections.Generic.List<string> usageList = new System.Collections.Generic.List<string>();
			// With no events element, getEventTypeSet receives an empty name list.
			if (eventsObj != null)
			{
				foreach (string str in eventsObj.getEvent())
				{
					usageList.Add(str);
				}
			}
			foreach (com.hp.autopassn.core.events.EventType eventType in ConfigurationManager.getEventTypeSet(usageList))
			{
				// Added to the caller's set, so a type that appears more than once is kept once.
				eventTypes.Add(eventType);
			}
		}
		/// <summary>
		/// Replays the cached events into the new store, then moves event delivery from the
		/// synchronizing listener to a UsagePersistenceListener wrapping that store.
		/// </summary>
		private void configureEventTypeListStore(System.Collections.Generic.HashSet<com.hp.autopassn.core.events.EventType> eventTypes, System.Collections.Generic.List<com.hp.autopassn.core.events.FeatureCapacityEventParameters> featureCapacityEventParametersList)
		{
			com.hp.autopassn.core.events.EventListenerRegistrar eventListnerRegistrar = null;
			System.Collections.Generic.List<com.hp.autopassn.core.events.AutopassEvent> cachedEvents = null;
			// Checked again because the public setter can replace or clear the store.
			if (usagePersistenceStore != null)
			{
				com.hp.autopassn.core.events.AutopassEventListener usageListener = computeEventTypeListStore(autopassjProperties);
				System.Collections.Generic.List<com.hp.autopassn.core.events.AutopassEventListener> eventTypeListenerList = new System.Collections.Generic.List<com.hp.autopassn.core.events.AutopassEventListener>();
				eventTypeListenerList.Add(usageListener);
				// The registrar is looked up by the product definition path from the properties,
				// the same lookup unregisterEventListeners performs.
				eventListnerRegistrar = ConfigurationManager.getConfiguration(groupName).getAutopassEventManager(autopassjProperties.getProperty("autopassn.pd.file.path"));
				try
				{
					if (listnerToSynchronize != null)
					{
						cachedEvents = listnerToSynchronize.getAutopassEvents();
					}
					// Order matters: cached events are written first, then the synchronizing
					// listener is removed, and only then is the store-backed listener registered,
					// so within this sequence the two are never registered together for these
					// types.
					persistEventsToStore(cachedEvents, eventTypes);
					unregisterEventListeners(eventTypes, featureCapacityEventParametersList);
					eventListnerRegistrar.registerEventListeners(eventTypeListenerList, ConfigurationManager.eventListDetails(eventTypes));
					// Capacity change events are registered apart from the type list, using the
					// parameters read by computeEvents.
					eventListnerRegistrar.registerFeatureCapacityChangeEventListener(usageListener, featureCapacityEventParametersList);
				}
				catch (com.hp.autopassn.exception.AutopassNException autopassException)
				{
					string exceptionMessage = com.hp.autopassn.persistence.sync.facilitator.UsagePersistanceHandler.MESSAGES.getFormattedMessage("exception.config.autopass.usage.event.type.store.instance.creation.error", autopassException.Message, eventListnerRegistrar);
					com.hp.autopassn.persistence.sync.facilitator.UsagePersistanceHandler.LOG.error("configureEventTypeListStore", exceptionMessage);
					// Rethrown as a new AutopassNException carrying the formatted message;
					// usageException is not set on this path, as it is in the failure branch of
					// onUsageConfiguration.
					throw new com.hp.autopassn.exception.AutopassNException(14525, exceptionMessage);
				}
			}
		}
		/// <summary>
		/// Writes each cached event whose type is in argEventTypes to the store, skipping null
		/// entries. For example, a cache of LICENSE_ADDED and FLOATING_CHECKOUT with only
		/// LICENSE_ADDED configured persists just the first. A null or empty cache does nothing.
		/// </summary>
		private void persistEventsToStore(System.Collections.Generic.List<com.hp.autopassn.core.events.AutopassEvent> argCachedEvents, System.Collections.Generic.HashSet<com.hp.autopassn.core.events.EventType> argEventTypes)
		{
		    // Locking on this handler keeps two replays from writing to the store at the same
		    // time.
		    lock ((this))
		    {
		        System.Collections.Generic.List<com.hp.autopassn.core.events.AutopassEvent> cachedEvents = argCachedEvents;
		        if (cachedEvents != null && cachedEvents.Count > 0)
		        {
		            foreach (com.hp.autopassn.core.events.AutopassEvent autopassEvent in cachedEvents)
		            {
		                if (autopassEvent != null && argEventTypes.Contains(autopassEvent.getEventType()))
		                {
		                    persistAutopassEvent(autopassEvent);
		                }
		            }
		        }
		    }
		}
		/// <summary>
		/// Dispatches on the event's type to the matching store method. Each cast assumes the
		/// event's class fits its type; otherwise an InvalidCastException is thrown. The switch has
		/// no default, so types without a case are skipped silently.
		/// </summary>
		private void persistAutopassEvent(com.hp.autopassn.core.events.AutopassEvent argAutopassEvent)
		{
			com.hp.autopassn.core.events.ConsumableEvent consumableEvent = null;
			com.hp.autopassn.core.events.CustomEvent customEvent = null;
			com.hp.autopassn.core.events.LicenseEvent licenseEvent = null;
			com.hp.autopassn.core.events.FloatingEvent floatingEvent = null;
			com.hp.autopassn.core.events.FeatureActivationEvent featureActivationEvent = null;
			com.hp.autopassn.core.events.FeatureExpiryEvent featureExpiryEvent = null;
			com.hp.autopassn.core.events.FeatureCapacityChangedEvent featureCapacityChangedEvent = null;
			com.hp.autopassn.core.events.InsufficientCapacityEvent insufCapacityEvent = null;
			com.hp.autopassn.core.events.UsageEvent usageEvent = null;
			com.hp.autopassn.core.events.OverageEvent overageEvent = null;
			switch (argAutopassEvent.getEventType())
			{
			// All five license event types go through persistLicenseEvent.
			case com.hp.autopassn.core.events.EventType.LICENSE_ADDED:
				licenseEvent = (com.hp.autopassn.core.events.LicenseEvent)argAutopassEvent;
				usagePersistenceStore.persistLicenseEvent(licenseEvent);
				break;
			case com.hp.autopassn.core.events.EventType.LICENSE_DELETED:
				licenseEvent = (com.hp.autopassn.core.events.LicenseEvent)argAutopassEvent;
				usagePersistenceStore.persistLicenseEvent(licenseEvent);
				break;
			case com.hp.autopassn.core.events.EventType.LICENSE_ABOUT_TO_EXPIRE:
				licenseEvent = (com.hp.autopassn.core.events.LicenseEvent)argAutopassEvent;
				usagePersistenceStore.persistLicenseEvent(licenseEvent);
				break;
			case com.hp.autopassn.core.events.EventType.LICENSE_JUST_EXPIRED:
				licenseEvent = (com.hp.autopassn.core.events.LicenseEvent)argAutopassEvent;
				usagePersistenceStore.persistLicenseEvent(licenseEvent);
				break;
			case com.hp.autopassn.core.events.EventType.LICENSE_EXPIRY:
				licenseEvent = (com.hp.autopassn.core.events.LicenseEvent)argAutopassEvent;
				usagePersistenceStore.persistLicenseEvent(licenseEvent);
				break;
			// Floating, commuter and remote commuter events all share persistFloatingEvent.
			case com.hp.autopassn.core.events.EventType.FLOATING_CHECKOUT:
				floatingEvent = (com.hp.autopassn.core.events.FloatingEvent)argAutopassEvent;
				usagePersistenceStore.persistFloatingEvent(floatingEvent);
				break;
			case com.hp.autopassn.core.events.EventType.FLOATING_CHECKIN:
				floatingEvent = (com.hp.autopassn.core.events.FloatingEvent)argAutopassEvent;
				usagePersistenceStore.persistFloatingEvent(floatingEvent);
				break;
			case com.hp.autopassn.core.events.EventType.FLOATING_RENEW:
				floatingEvent = (com.hp.autopassn.core.events.FloatingEvent)argAutopassEvent;
				usagePersistenceStore.persistFloatingEvent(floatingEvent);
				break;
			case com.hp.autopassn.core.events.EventType.FLOATING_REVOKE:
				floatingEvent = (com.hp.autopassn.core.events.FloatingEvent)argAutopassEvent;
				usagePersistenceStore.persistFloatingEvent(floatingEvent);
				break;
			case com.hp.autopassn.core.events.EventType.COMMUTER_CHECKOUT:
				floatingEvent = (com.hp.autopassn.core.events.FloatingEvent)argAutopassEvent;
				usagePersistenceStore.persistFloatingEvent(floatingEvent);
				break;
			case com.hp.autopassn.core.events.EventType.COMMUTER_CHECKIN:
				floatingEvent = (com.hp.autopassn.core.events.FloatingEvent)argAutopassEvent;
				usagePersistenceStore.persistFloatingEvent(floatingEvent);
				break;
			case com.hp.autopassn.core.events.EventType.COMMUTER_RENEW:
				floatingEvent = (com.hp.autopassn.core.events.FloatingEvent)argAutopassEvent;
				usagePersistenceStore.persistFloatingEvent(floatingEvent);
				break;
			case com.hp.autopassn.core.events.EventType.REMOTE_COMMUTER_CHECKOUT:
				floatingEvent = (com.hp.autopassn.core.events.FloatingEvent)argAutopassEvent;
				usagePersistenceStore.persistFloatingEvent(floatingEvent);
				break;
			case com.hp.autopassn.core.events.EventType.REMOTE_COMMUTER_CHECKIN:
				floatingEvent = (com.hp.autopassn.core.events.FloatingEvent)argAutopassEvent;
				usagePersistenceStore.persistFloatingEvent(floatingEvent);
				break;
			// Consumable, VUD, VUH and tracker events all share persistConsumableEvent.
			case com.hp.autopassn.core.events.EventType.CONSUMABLE_CONSUMPTION:
				consumableEvent = (com.hp.autopassn.core.events.ConsumableEvent)argAutopassEvent;
				usagePersistenceStore.persistConsumableEvent(consumableEvent);
				break;
			case com.hp.autopassn.core.events.EventType.VUD_CONSUMPTION:
				consumableEvent = (com.hp.autopassn.core.events.ConsumableEvent)argAutopassEvent;
				usagePersistenceStore.persistConsumableEvent(consumableEvent);
				break;
			case com.hp.autopassn.core.events.EventType.VUD_RELEASE:
				consumableEvent = (com.hp.autopassn.core.events.ConsumableEvent)argAutopassEvent;
				usagePersistenceStore.persistConsumableEvent(consumableEvent);
				break;
			case com.hp.autopassn.core.events.EventType.VUD_CYCLE_END:
				consumableEvent = (com.hp.autopassn.core.events.ConsumableEvent)argAutopassEvent;
				usagePersistenceStore.persistConsumableEvent(consumableEvent);
				break;
			case com.hp.autopassn.core.events.EventType.VUD_PEAK_CONSUMPTION:
				consumableEvent = (com.hp.autopassn.core.events.ConsumableEvent)argAutopassEvent;
				usagePersistenceStore.persistConsumableEvent(consumableEvent);
				break;
			case com.hp.autopassn.core.events.EventType.VUH_CONSUMPTION:
				consumableEvent = (com.hp.autopassn.core.events.ConsumableEvent)argAutopassEvent;
				usagePersistenceStore.persistConsumableEvent(consumableEvent);
				break;
			case com.hp.autopassn.core.events.EventType.VUH_RELEASE:
				consumableEvent = (com.hp.autopassn.core.events.ConsumableEvent)argAutopassEvent;
				usagePersistenceStore.persistConsumableEvent(consumableEvent);
				break;
			case com.hp.autopassn.core.events.EventType.VUH_CYCLE_END:
				consumableEvent = (com.hp.autopassn.core.events.ConsumableEvent)argAutopassEvent;
				usagePersistenceStore.persistConsumableEvent(consumableEvent);
				break;
			case com.hp.autopassn.core.events.EventType.VUH_PEAK_CONSUMPTION:
				consumableEvent = (com.hp.autopassn.core.events.ConsumableEvent)argAutopassEvent;
				usagePersistenceStore.persistConsumableEvent(consumableEvent);
				break;
			case com.hp.autopassn.core.events.EventType.TRACKER_CONSUMPTION:
				consumableEvent = (com.hp.autopassn.core.events.ConsumableEvent)argAutopassEvent;
				usagePersistenceStore.persistConsumableEvent(consumableEvent);
				break;
			case com.hp.autopassn.core.events.EventType.TRACKER_RELEASE:
				consumableEvent = (com.hp.autopassn.core.events.ConsumableEvent)argAutopassEvent;
				usagePersistenceStore.persistConsumableEvent(consumableEvent);
				break;
			case com.hp.autopassn.core.events.EventType.CUSTOM:
				customEvent = (com.hp.autopassn.core.events.CustomEvent)argAutopassEvent;
				usagePersistenceStore.persistCustomEvent(customEvent);
				break;
			// Explicit and implicit activations share one store method, as do the two expiry types
			// below.
			case com.hp.autopassn.core.events.EventType.EXPLICIT_FEATURE_ACTIVATION:
				featureActivationEvent = (com.hp.autopassn.core.events.FeatureActivationEvent)argAutopassEvent;
				usagePersistenceStore.persistFeatureActivationEvent(featureActivationEvent);
				break;
			case com.hp.autopassn.core.events.EventType.IMPLICIT_FEATURE_ACTIVATION:
				featureActivationEvent = (com.hp.autopassn.core.events.FeatureActivationEvent)argAutopassEvent;
				usagePersistenceStore.persistFeatureActivationEvent(featureActivationEvent);
				break;
			case com.hp.autopassn.core.events.EventType.IMPLICIT_FEATURE_EXPIRY:
				featureExpiryEvent = (com.hp.autopassn.core.events.FeatureExpiryEvent)argAutopassEvent;
				usagePersistenceStore.persistFeatureExpiryEvent(featureExpiryEvent);
				break;
			case com.hp.autopassn.core.events.EventType.EXPLICIT_FEATURE_EXPIRY:
				featureExpiryEvent = (com.hp.autopassn.core.events.FeatureExpiryEvent)argAutopassEvent;
				usagePersistenceStore.persistFeatureExpiryEvent(featureExpiryEvent);
				break;
			case com.hp.autopassn.core.events.EventType.FEATURE_CAPACITY_CHANGED:
				featureCapacityChangedEvent = (com.hp.autopassn.core.events.FeatureCapacityChangedEvent)argAutopassEvent;
				usagePersistenceStore.persistFeatureCapacityChangedEvent(featureCapacityChangedEvent);
				break;
			case com.hp.autopassn.core.events.EventType.INSUFFICIENT_CAPACITY:
				insufCapacityEvent = (com.hp.autopassn.core.events.InsufficientCapacityEvent)argAutopassEvent;
				usagePersistenceStore.persistInsufficientCapacityEvent(insufCapacityEvent);
				break;
			case com.hp.autopassn.core.events.EventType.USAGE_EVENT:
				usageEvent = (com.hp.autopassn.core.events.UsageEvent)argAutopassEvent;
				usagePersistenceStore.persistUsageEvent(usageEvent);
				break;
			case com.hp.autopassn.core.events.EventType.OVERAGE_EVENT:
				overageEvent = (com.hp.autopassn.core.events.OverageEvent)argAutopassEvent;
				usagePersistenceStore.persistOverageEvent(overageEvent);
				break;
			}
		}
		/// <summary>
		/// Null until a successful callback installs a store, or after setUsagePersistenceStore
		/// sets it to null.
		/// </summary>
		public com.hp.autopassn.core.usage.AutoPassUsagePersistence getUsagePersistenceStore()
		{
			return usagePersistenceStore;
		}
		public void setUsagePersistenceStore(com.hp.autopassn.core.usage.AutoPassUsagePersistence argUsagePersistenceStore)
		{
			usagePersistenceStore = argUsagePersistenceStore;
		}
		/// <summary>
		/// Set only by the failure branch of onUsageConfiguration or by setUsageException.
		/// </summary>
		public System.Exception getUsageException()
		{
			return usageException;
		}
		public void setUsageException(System.Exception argUsageException)
		{
			usageException = argUsageException;
		}
		/// <summary>
		/// Each call creates a new UsagePersistenceListener around the current store, so it must
		/// run after usagePersistenceStore is set.
		/// </summary>
		private com.hp.autopassn.core.events.AutopassEventListener computeEventTypeListStore(com.hp.autopassn.common.util.Properties argAutopassJProperties)
		{
			com.hp.autopassn.core.events.AutopassEventListener listener = new com.hp.autopassn.core.usage.UsagePersistenceListener(usagePersistenceStore);
			return listener;
		}
	}
}
