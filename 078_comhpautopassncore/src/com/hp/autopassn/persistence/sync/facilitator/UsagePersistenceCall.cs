/*
 * Builds a usage persistence store as a schedulable task and hands it, or an error, to a callback.
 * A caller first supplies the callback, configuration bean and properties through the setters.
 * call() does nothing if a stop was requested or if either the properties or the bean is missing.
 * When the properties name a store type, call() resolves and instantiates it by reflection after
 * checking that it implements the store interface. Otherwise configUsagePersistenceLocalStore
 * picks an implementation from the XML product configuration and may open its database connection.
 * In both cases the store is then attached to the event system through a listener before the
 * callback receives it.
 */
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.task.scheduler;
using com.hp.autopassn.common.util;
using Properties = com.hp.autopassn.common.util.Properties;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.config.xml;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.usage;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;

using System;
using System.Collections.Generic;
using System.Reflection;



namespace com.hp.autopassn.persistence.sync.facilitator
{
	public class UsagePersistenceCall : RequestStop, ICallable
	{
		public UsagePersistenceCall()
		{
		}

		/// <summary>
		/// Set by requestStop and checked only once, at the start of call(), so a stop requested
		/// while call() is running does not interrupt it.
		/// </summary>
		private bool stopTask = false;
		/// <summary>
		/// On the paths that report, this receives either a store with a null error or a null store
		/// with an AutopassNException coded 14521.
		/// </summary>
		private UsagePersistenceCallBackInterface returner;
		private ConfigurationBean configurationBean;
		private string groupName;
		private Properties argAutopassJProperties;
		private static readonly Assembly PACKAGE;
		private static readonly string CLASS;
		private static MessageImpl MESSAGES;
		private static Logger LOG;

		static UsagePersistenceCall()
		{
			PACKAGE = typeof(UsagePersistenceCall).Assembly;
			CLASS = typeof(UsagePersistenceCall).FullName;
			MESSAGES = MessageFactory.getMessageSource();
			LOG = Logger.getLogger(CLASS);
		}
		/// <summary>
		/// Only sets the flag, so it has an effect only when it runs before call() starts.
		/// </summary>
		public void requestStop()
		{
			stopTask = true;
		}

		public void call()
		{
			// When a stop was requested or the properties are unset, the method returns without
			// calling the returner; a missing bean does the same.
			if (!stopTask && argAutopassJProperties != null)
			{
				if (configurationBean != null)
				{
					AutoPassUsagePersistanceServiceStore autopassUsagePersistenceStore = null;
					// If the usage persistence type has been defined in the autopassn.pd, then use it to create the AutoPass Usage Store
					String persistenceDataStoreImName = argAutopassJProperties.getProperty("autopassn.usage.persistence.datasource.type");
					// Any non-null value, including an empty one, takes this reflection path
					// rather than the local store.
					if (persistenceDataStoreImName != null)
					{
						Type atopassUsagePersistenceDataStoreType = null;
						try
						{
							// The single-argument overload returns null when the type is not
							// found, which is handled below; the catch covers thrown failures such
							// as a malformed name.
							atopassUsagePersistenceDataStoreType = System.Type.GetType(persistenceDataStoreImName);
						}
						catch (Exception e)
						{
							String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.persistence.store.access", e.Message, persistenceDataStoreImName);
							Console.WriteLine(e.StackTrace);
							// Reporting an error to the returner ends the method here.
							returner.onUsageConfiguration(null, new AutopassNException(14521, exMesg));
							return;
						}
						// Reached when no type was found; all four failure reports here pass a
						// null store and error code 14521.
						if (atopassUsagePersistenceDataStoreType == null)
						{
							String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.persistence.store.not.found", persistenceDataStoreImName);
							LOG.error("ConfigurationManager.performUsagePersistenceConfiguration(...)", exMesg);
							returner.onUsageConfiguration(null, new AutopassNException(14521, exMesg));
							return;
						}
						// GetInterfaces also lists interfaces inherited through base types and
						// other interfaces, so an indirect implementation of the store interface
						// is accepted too.
						Type[] implementedInterfaces = atopassUsagePersistenceDataStoreType.GetInterfaces();
						Type autopassUsagePersistenceInterface = null;
						foreach (Type intf in implementedInterfaces)
						{
							// Matches the store interface itself.
							if (intf == typeof(AutoPassUsagePersistanceServiceStore))
							{
								autopassUsagePersistenceInterface = intf;
							}
						}
						// A type that exists but lacks the store interface is rejected before any
						// instance is created.
						if (autopassUsagePersistenceInterface == null)
						{
							String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.persistence.interface.not.implemented", persistenceDataStoreImName);
							returner.onUsageConfiguration(null, new AutopassNException(14521, exMesg));
							return;
						}
						try
						{
							// A failure here is caught below and reported to the returner once.
							autopassUsagePersistenceStore = (AutoPassUsagePersistanceServiceStore)Activator.CreateInstance(atopassUsagePersistenceDataStoreType);
						}
						catch (Exception e)
						{
							String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.persistence.store.instance.creation.error", e.Message, persistenceDataStoreImName);
							LOG.error("ConfigurationManager.performUsagePersistenceConfiguration(...)", exMesg);
							Console.WriteLine(e.StackTrace);
							returner.onUsageConfiguration(null, new AutopassNException(14521, exMesg));
							return;
						}
					}
					else
					{
						// Use the local store to configure the AutoPass Usage Store
						autopassUsagePersistenceStore = configUsagePersistenceLocalStore(argAutopassJProperties, configurationBean);
					}
					// Configure the event type list store
					configureEventTypeListStore(autopassUsagePersistenceStore, argAutopassJProperties, configurationBean);
					// Reached only when no error was reported above; the local store path may
					// still yield a null store.
					returner.onUsageConfiguration(autopassUsagePersistenceStore, null);
				}
			}
		}

		/// <summary>
		/// Chooses the implementation named by the XML configuration's external usage setting,
		/// falling back to the built-in local database service when that setting is blank. For the
		/// fallback, an instance is created and connected only when a local database configuration
		/// exists; a named implementation is instantiated without a connection. A type that cannot
		/// be resolved is only logged at debug level and yields null. Interface or creation
		/// failures throw AutopassNException 14522, which call() does not catch, so it reaches
		/// call()'s caller with no callback.
		/// </summary>
		private AutoPassUsagePersistanceServiceStore configUsagePersistenceLocalStore(Properties argAutopassJProperties, ConfigurationBean argConfigurationBean)
		{
			bool externalUsageNotSpecified = false;
			AutoPassUsagePersistanceServiceStore autopasslocalUsagePersistence = null;
			XMLProductConfigurationManager configManager = argConfigurationBean.getXMLProductConfigurationManager();
			// Identify the configured implementation class for AutopassUsagePersistenceLocalService
			String externalUsageImplName = configManager.getExternalUsageImpl();
			if (StringUtils.isNullOrWhitespace(externalUsageImplName))
			{
				// The default name has no assembly part, so Type.GetType finds it only in the
				// calling assembly or mscorlib and yields null otherwise.
				externalUsageImplName = "com.hp.autopassn.core.usage.localdb.AutopassUsagePersistenceLocalService";
				// Only this fallback path gets a database connection below.
				externalUsageNotSpecified = true;
			}
			Type autopassUsagePersistenceLocalServiceType = null;
			try
			{
				autopassUsagePersistenceLocalServiceType = System.Type.GetType(externalUsageImplName);
			}
			catch (Exception e)
			{
				String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.persistence.local.store.access", e.Message, externalUsageImplName);
				Console.WriteLine(e.StackTrace);
			}
			if (autopassUsagePersistenceLocalServiceType == null)
			{
				String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.persistence.local.store.not.found", externalUsageImplName);
				LOG.debug("ConfigurationManager.configUsagePersistenceLocalStore(...)", exMesg);
			}
			else
			{
				if (externalUsageNotSpecified)
				{
					// With no local database configuration the instance is never created and the
					// method returns null.
					PersistenceDB perDBConn = configManager.getAutopassUsagePersistenceLocalDBConfig();
					// Create the instance of AutopassUsagePersistenceLocalService and create the database connection only for local DB
					if (perDBConn != null)
					{
						Type[] implementedInterfaces = autopassUsagePersistenceLocalServiceType.GetInterfaces();
						Type targetUsagePersistenceStoreLocalActivator = null;
						foreach (Type intf in implementedInterfaces)
						{
							// Matches the store interface itself.
							if (intf == typeof(AutoPassUsagePersistanceServiceStore))
							{
								targetUsagePersistenceStoreLocalActivator = intf;
							}
						}
						if (targetUsagePersistenceStoreLocalActivator == null)
						{
							String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.persistence.local.interface.not.implemented", externalUsageImplName);
							LOG.error("ConfigurationManager.configUsagePersistenceLocalStore(...)", exMesg);
							throw new AutopassNException(14522, exMesg);
						}
						try
						{
							// Activator is given the implementation type resolved above.
							autopasslocalUsagePersistence = (AutoPassUsagePersistanceServiceStore)Activator.CreateInstance(autopassUsagePersistenceLocalServiceType);
						}
						catch (Exception e)
						{
							String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.persistence.local.store.instance.creation.error", e.Message, externalUsageImplName);
							Console.WriteLine(e.StackTrace);
							throw new AutopassNException(14522, exMesg);
						}
						configManager.getEventList();
						String url = perDBConn.url;
						String userName = perDBConn.userName;
						String password = perDBConn.password;
						String dbschema = perDBConn.dbschema;
						// Any connection failure is rethrown as code 14522 with a message built
						// from the implementation name.
						try
						{
							autopasslocalUsagePersistence.createConnection(url, userName, password, dbschema, false);
						}
						catch (Exception e)
						{
							String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.database.not.connected", externalUsageImplName);
							throw new AutopassNException(14522, exMesg);
						}
					}
				}
				else
				{
					// A configured implementation gets the same interface check and creation, but
					// createConnection is not called on it here.
					Type[] implementedInterfaces = autopassUsagePersistenceLocalServiceType.GetInterfaces();
					Type targetUsagePersistenceStoreLocalActivator = null;
					foreach (Type intf in implementedInterfaces)
					{
						if (intf == typeof(AutoPassUsagePersistanceServiceStore))
						{
							targetUsagePersistenceStoreLocalActivator = intf;
						}
					}
					if (targetUsagePersistenceStoreLocalActivator == null)
					{
						String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.persistence.local.interface.not.implemented", externalUsageImplName);
						throw new AutopassNException(14522, exMesg);
					}
					try
					{
						autopasslocalUsagePersistence = (AutoPassUsagePersistanceServiceStore)Activator.CreateInstance(autopassUsagePersistenceLocalServiceType);
					}
					catch (Exception e)
					{
						String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.persistence.local.store.instance.creation.error", e.Message, externalUsageImplName);
						throw new AutopassNException(14522, exMesg);
					}
				}
			}
			try
			{
				// Blocks the calling thread for 30 seconds before returning, on every path that
				// reaches here, including when the result is null.
				System.Threading.Thread.Sleep(30000);
			}
			catch (System.Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
			}
			return autopasslocalUsagePersistence;
		}

		/// <summary>
		/// Does nothing when the store is null. Otherwise it gathers the event names from the XML
		/// configuration, converts them to event types and registers one listener that wraps the
		/// store, both for those event types and for feature capacity change events. A failure
		/// registering the event types is rethrown with code 14525, and the feature capacity
		/// registration then does not run.
		/// </summary>
		private void configureEventTypeListStore(AutoPassUsagePersistence autopassUsagePersistenceStore, Properties argAutopassJProperties, ConfigurationBean argConfigurationBean)
		{
			EventListenerRegistrar eventRegistrar = null;
			// Starts empty, so the capacity listener is still registered, with an empty list, when
			// the configuration has no parameters.
			List<FeatureCapacityEventParameters> featureCapacityEventParameters = new List<FeatureCapacityEventParameters>();
			if (autopassUsagePersistenceStore != null)
			{
				XMLProductConfigurationManager configManager = argConfigurationBean.getXMLProductConfigurationManager();
				Events eventsToLogInUsageDB = configManager.getEventList();
				// A null list object and a null or empty inner collection both leave the default
				// empty list.
				if (configManager.getFeatureCapacityEventParameterList() != null)
				{
					if (configManager.getFeatureCapacityEventParameterList().getFeatureCapacityEventParameter() != null && configManager.getFeatureCapacityEventParameterList().getFeatureCapacityEventParameter().Count > 0)
					{
						featureCapacityEventParameters = ConfigurationManager.getFeatureCapacityEventParameters(configManager.getFeatureCapacityEventParameterList().getFeatureCapacityEventParameter());
					}
				}
				List<String> eventNameList = new List<String>();
				// A null event list yields an empty name list, which is still converted and
				// registered.
				if (eventsToLogInUsageDB != null)
				{
					foreach (String eventName in eventsToLogInUsageDB.getEvent())
					{
						eventNameList.Add(eventName);
					}
				}
				// Transform the event type name list into a hash-set of enam values
				HashSet<EventType> eventTypeSet = ConfigurationManager.getEventTypeSet(eventNameList);
				// The same listener instance is used for both registrations below.
				AutopassEventListener usagePersistenceListener = new UsagePersistenceListener(autopassUsagePersistenceStore);
				// The event manager is obtained for the path held in the properties' pd file path
				// entry.
				eventRegistrar = argConfigurationBean.getAutopassEventManager(argAutopassJProperties.getProperty("autopassn.pd.file.path"));
				try
				{
					eventRegistrar.registerEventListeners(usagePersistenceListener, eventListDetails(eventTypeSet));
				}
				catch (AutopassNException e)
				{
					// The registrar object itself is passed as a format argument of the message.
					String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.event.type.store.instance.creation.error", ((Exception)e).Message, eventRegistrar);
					throw new AutopassNException(14525, exMesg);
				}
				eventRegistrar.registerFeatureCapacityChangeEventListener(usagePersistenceListener, featureCapacityEventParameters);
			}
		}

		/// <summary>
		/// Copies the set into a list in the set's enumeration order, which HashSet does not
		/// define; duplicates cannot occur because the input is a set.
		/// </summary>
		private List<EventType> eventListDetails(HashSet<EventType> eventTypeSet)
		{
			List<EventType> eventTypeList = new List<EventType>();
			foreach (EventType eventType in eventTypeSet)
			{
				eventTypeList.Add(eventType);
			}
			return eventTypeList;
		}

		/// <summary>
		/// Must be set before call(), because every reporting path in call() invokes it.
		/// </summary>
		public void setReturner(UsagePersistenceCallBackInterface argReturner)
		{
			returner = argReturner;
		}

		public UsagePersistenceCallBackInterface getReturner()
		{
			return returner;
		}

		/// <summary>
		/// Without a bean, call() returns without reporting.
		/// </summary>
		public void setConfigurationBean(ConfigurationBean argConfigurationBean)
		{
			configurationBean = argConfigurationBean;
		}

		public void setGroupName(string argGroupName)
		{
			groupName = argGroupName;
		}

		/// <summary>
		/// Without properties, call() returns immediately.
		/// </summary>
		public void setProperties(Properties argProperties)
		{
			argAutopassJProperties = argProperties;
		}
	}

}
