using com.hp.autopassn.common;
using com.hp.autopassn.core.autopassntracker;
using com.hp.autopassn.core.blacklist.license;
using com.hp.autopassn.core.consumable;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.license.commuter;
using com.hp.autopassn.core.license.server;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.registry;
using com.hp.autopassn.core.secretkey;
using com.hp.autopassn.core.usage;
using com.hp.autopassn.core.vud;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.persistence.sync.facilitator;
using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.config
{
	/// <summary>
	/// This class will hold the reference of objects of various structure
	/// singleton class will have the configuration bean and associated object.
	/// There will be a Application Configuration data. This class will hold
	/// the XML parsed ACD.
	/// API will return object of this class to trigger clean up related activities.
	/// </summary>
	/// <seealso cref="AbstractApplicationAccess" />
	/// <seealso cref="ConfigurationFactory#getConfigurationBean(String)" />
	public class ConfigurationBean
	{
		/// <summary>
		/// license store. </summary>
		/// <seealso cref="com.hp.autopassn.core.license.LicenseStore" />
		private com.hp.autopassn.core.license.LicenseStore m_licenseStore;

		/// <summary>
		/// commuter license store. </summary>
		/// <seealso cref="com.hp.autopassn.core.license.commuter.CommuterLicenseStore" />
		private CommuterLicenseStore m_CommuterLicenseStore;

		/// <summary>
		/// commuter secret key.
		/// </summary>
		private CommuterSecretKey m_commuterSecretKeyHandler;

		/// <summary>
		/// configuration data. </summary>
		/// <seealso cref="AutopassNConfigData" />
		private AutopassNConfigData m_autopassJConfigData;

		/// <summary>
		/// configuration manager. </summary>
		/// <seealso cref="ConfigurationManager" />
		private ConfigurationManager m_configurationManager;

		/// <summary>
		/// license handler. </summary>
		/// <seealso cref="LicenseHandler" />
		private LicenseHandler m_licenseHandler;

		/// <summary>
		/// license store manager. </summary>
		/// <seealso cref="com.hp.autopassn.core.autoDiscover.LicenseServerManager" />
		private com.hp.autopassn.core.autoDiscover.LicenseServerManager m_licenseServerManager;

		/// <summary>
		/// autopass tracker manager. </summary>
		/// <seealso cref="com.hp.autopassn.core.autopassntracker.TrackerManager" />
		private TrackerManager m_trackingManager;

		/// <summary>
		/// consumable manager. </summary>
		/// <seealso cref="ConsumableManager" />
		private ConsumableManager m_consumableManager;

		/// <summary>
		/// black list filter license store. </summary>
		/// <seealso cref="com.hp.autopassn.core.blacklist.license.BlackListFilterStore" />
		private BlackListFilterStore m_blackListFilterStore;

		/// <summary>
		/// floating license store. </summary>
		/// <seealso cref="com.hp.autopassn.core.license.server.LicenseStore" />
		private com.hp.autopassn.core.license.server.LicenseStore m_floatingLicenseStore;

		/// <summary>
		/// explicit implicit store. </summary>
		/// <seealso cref="com.hp.autopassn.core.license.server.ExplicitImplicitStore" />
		private ExplicitImplicitStore m_explicitImplicitStore;

		/// <summary>
		/// license server list. </summary>
		/// <seealso cref="com.hp.autopassn.core.license.server.LicenseServerList" />
		private com.hp.autopassn.core.license.server.LicenseServerList m_licenseServerList;

		/// <summary>
		/// secret key store.
		/// </summary>
		private SecretKeyStore m_secretKeyStore;

		/// <summary>
		/// VUD tracking manager. </summary>
		/// <seealso cref="VUDManager" />
		private VUDManager m_vudManager;

		/// <summary>
		/// VUH tracking manager. </summary>
		/// <seealso cref="com.hp.autopassn.core.vuh.VUHManager" />
		private com.hp.autopassn.core.vuh.VUHManager m_vuhManager;		

		/// <summary>
		/// To initialize calling AutopassUsageLocalDataPersistence class.
		/// </summary>
		private AutoPassUsagePersistence m_AutopassUsagePersistence;

		/// <summary>
		/// To initialize calling AutoPassScheduler class.
		/// </summary>
		private AutoPassScheduler autoPassScheduler;

		/// <summary>
		/// List for tenants
		/// </summary>
		private List<string> m_tenantList = null;

		/// <summary>
		/// Reference object for clock tamper.
		/// </summary>
		private ClockTamper m_clockTampering = null;

		/// <summary>
		/// Reference object for feature tracking manager.
		/// </summary>
		private AutopassNTracker m_autopassNTracker = null;

		/// <summary>
		/// holds reference for scheduler starter object.
		/// </summary>
		private com.hp.autopassn.common.task.scheduler.SchedulerStarter m_ScheculerStarter = null;

		/// <summary>
		/// holds list of Feature Capacity Events Parameters.
		/// </summary>
		private List<FeatureCapacityEventParameters> m_FeatureCapacityEventParametersLst = null;

		/// <summary>
		/// Usage store manager.
		/// </summary>
		private UsageStoreManager dbManager;

		private FeatureUsageManager m_FeatureUsageManager;

		private com.hp.autopassn.core.license.lms.LMSClientManager m_lmsClientManager;

		private AutopassUsageReporter m_autopassUsageReporter;

		private com.hp.autopassn.core.usage.providers.UsageProviderManager m_usageProviderManager = null;

		private com.hp.autopassn.core.config.xml.XMLProductConfigurationManager m_XMLProductConfigurationManager = null;

		/// <summary>
		/// One event manager per product definition context string. This Dictionary has no locking,
		/// so concurrent registration and lookup need outside synchronisation. The field is
		/// assigned only here, so it is never null within this class.
		/// </summary>
		private Dictionary<string, AutopassEventManager> s_pdfToEventManagerMap = new Dictionary<string, AutopassEventManager>();

		/// <summary>
		/// Event accessors keyed by product definition path. Unlike the event manager map, a later
		/// set for the same path replaces the earlier entry.
		/// </summary>
		private Dictionary<string, EventAccessor> m_EventAccessorMap = new Dictionary<string, EventAccessor>();

		//licences.properties file based licences holder.
		private LicenseGlobalStore s_globalLicenses = null;

		private AutopassEventListener m_autopassUsagePersistenceListener;

		private LicenseServerStatusManager m_licenseServerStatusManager;

		/// <summary>
		/// This method is used to get the list of tenant Ids.
		/// </summary>
		/// <returns> list of tenant Ids </returns>
		public virtual List<string> getTenantList()
		{
			// Returns the stored list itself, not a copy. It is null until setTenantList is
			// called.
			return m_tenantList;
		}

		/// <summary>
		/// This method is used to set the list of tenant Ids.
		/// </summary>
		/// <param name="argTenantList"> list of tenant Ids </param>
		public virtual void setTenantList(List<string> argTenantList)
		{
			// Stores the caller's list by reference. Later changes the caller makes to that list
			// show through getTenantList.
			m_tenantList = argTenantList;
		}

		/// <summary>
		/// This method is used to get the autopass usage persistence listener.
		/// </summary>
		/// <returns> AutopassEventListener </returns>
		public virtual AutopassEventListener getAutopassUsagePersistenceListener()
		{
			return m_autopassUsagePersistenceListener;
		}

		/// <summary>
		/// This method is used to set the autopass usage persistence listener.
		/// </summary>
		/// <param name="argAutopassUsagePersistenceListener"> Autopass usage persistence listener object </param>
		public virtual void setAutopassUsagePersistenceListener(AutopassEventListener argAutopassUsagePersistenceListener)
		{
			m_autopassUsagePersistenceListener = argAutopassUsagePersistenceListener;
		}

		/// <summary>
		/// This method is used to get the feature tracking manager.
		/// </summary>
		/// <returns> AutopassNTracker </returns>
		public virtual AutopassNTracker getAutopassNTracker()
		{
			return m_autopassNTracker;
		}

		/// <summary>
		/// This method is used to set the feature tracking manager.
		/// </summary>
		/// <param name="argAutopassNTracker"> feature tracking manager </param>
		public virtual void setAutopassNTracker(AutopassNTracker argAutopassNTracker)
		{
			m_autopassNTracker = argAutopassNTracker;
		}

		/// <summary>
		/// This method is used to get the license server status manager.
		/// </summary>
		/// <returns> LicenseServerStatusManager </returns>
		public virtual LicenseServerStatusManager getLicenseServerStatusManager()
		{
			return m_licenseServerStatusManager;
		}

		/// <summary>
		/// This method is used to set the license server status manager.
		/// </summary>
		/// <param name="argLicenseServerStatusManager"> license server status manager </param>
		public virtual void setLicenseServerStatusManager(LicenseServerStatusManager argLicenseServerStatusManager)
		{
			m_licenseServerStatusManager = argLicenseServerStatusManager;
		}

		/// <summary>
		/// Internal usage for getting the clock tamper.
		/// </summary>
		/// <returns> Clock Tamper </returns>
		public virtual ClockTamper getClockTampering()
		{
			return m_clockTampering;
		}

		/// <summary>
		/// Internal usage for setting the clock tamper.
		/// </summary>
		/// <param name="argClockTampering"> Clock Tamper </param>
		public virtual void setClockTampering(ClockTamper argClockTampering)
		{
			m_clockTampering = argClockTampering;
		}

		/// <summary>
		/// This method is used to get the licenses store information. </summary>
		/// <returns> license store </returns>
		/// <seealso cref="com.hp.autopassn.core.license.LicenseStore" />
		public virtual com.hp.autopassn.core.license.LicenseStore getLicenseStore()
		{
			return m_licenseStore;
		}

		/// <summary>
		/// This method is used to set the licenses store information. </summary>
		/// <param name="argLicenseStore"> license store </param>
		public virtual void setLicenseStore(com.hp.autopassn.core.license.LicenseStore argLicenseStore)
		{
			m_licenseStore = argLicenseStore;
		}


		/// <summary>
		/// This method is used to get the license event manager info based on the product definition file.
		/// </summary>
		/// <param name="argProductDefinitionContext"> Product Definition file name </param>
		/// <returns> AutopassEventManager </returns>
		public virtual AutopassEventManager getAutopassEventManager(string argProductDefinitionContext)
		{
			// Dictionary throws ArgumentNullException for a null key, so a null context fails here
			// instead of returning null. An unknown context returns null.
			if (s_pdfToEventManagerMap.ContainsKey(argProductDefinitionContext))
			{
				return s_pdfToEventManagerMap[argProductDefinitionContext];
			}
			return null;
		}



		/// <summary>
		/// This method is used to set the license event manager info based on the product definition file.
		/// </summary>
		/// <param name="argAutopassEventManager"> AutopassEvent Manager </param>
		/// <param name="argProductDefinitionContext"> Product definition file name </param>
		public virtual void setAutopassEventManager(AutopassEventManager argAutopassEventManager, string argProductDefinitionContext)
		{
			// Add throws ArgumentException when the context is already registered. Each product
			// definition context can be registered only once, and a null context throws.
			s_pdfToEventManagerMap.Add(argProductDefinitionContext, argAutopassEventManager);
		}

		/// <summary>
		/// This method is used to get a list of product definition file that are configured for that specific feature.
		/// </summary>
		/// <param name="argFeatureId"> integer value of a feature id </param>
		/// <param name="argFeatureVersion"> feature version </param>
		/// <returns> List of AutopassEventManager objects </returns>
		public virtual List<AutopassEventManager> getAutopassEventManager(int argFeatureId, string argFeatureVersion)
		{
			// The result is never null. A feature found in no registered product definition gives
			// an empty list.
			List<AutopassEventManager> returnAutopassEventManager = new List<AutopassEventManager>();
			AutopassEventManager autopassEventManager = null;
			// Adding to or removing from the map during this loop makes the enumeration throw
			// InvalidOperationException. Result order follows dictionary enumeration, which
			// Dictionary does not define.
			foreach (string productDefinitionKey in s_pdfToEventManagerMap.Keys)
			{
				// Only product definitions that contain the given feature id and version
				// contribute a manager.
				if(ProductDefinitionCacheFactory.getInstance().getProductDefinitionCache(productDefinitionKey).getFeature(argFeatureId, argFeatureVersion) != null)
				{
					autopassEventManager = s_pdfToEventManagerMap[productDefinitionKey];
					// The map can hold a null manager, because setAutopassEventManager passes its
					// value through unchecked. Such entries are left out of the result.
					if(autopassEventManager != null)
					{
						returnAutopassEventManager.Add(autopassEventManager);
					}
				}
      }
			return returnAutopassEventManager;
		}

		/// <summary>
		/// This method is used to get the license event manager based on the product definition file.
		/// </summary>
		/// <param name="argProductCode"> product code </param>
		/// <param name="argProductVersion"> product version </param>
		/// <returns> AutopassEventManager </returns>
		public virtual AutopassEventManager getAutopassEventManagerPerProductInfo(string argProductCode, string argProductVersion)
		{
			// Returns null when no product definition matches the code and version.
			ProductDefinition productDefinitionfile = ProductDefinitionCacheFactory.getInstance().getProductDefinitionByProductInfo(argProductCode, argProductVersion);
			if(productDefinitionfile != null)
			{
				// The indexer throws KeyNotFoundException when a product definition is found but
				// no manager was registered under its key. This differs from
				// getAutopassEventManager(string), which returns null in that case.
				return s_pdfToEventManagerMap[ProductDefinitionStore.Instance.getProductDefinitionKey(productDefinitionfile)];
			}
			return null;
		}	
		

		/// <summary>
		/// This method is used to get the event manager configured for the productDefinitionFile specified. </summary>
		/// <param name="productDefinitionFile"> To get the event manager for the product definiton file </param>
		/// <returns> AutopassEventManager configured for that product definition file </returns>
		public virtual AutopassEventManager getAutopassEventManagerPerProductInfo(ProductDefinition productDefinitionFile)
		{
			// A null product definition returns null rather than throwing.
			if (productDefinitionFile != null)
			{
				// This throws KeyNotFoundException if no manager was registered under this
				// definition's key.
				return s_pdfToEventManagerMap[ProductDefinitionStore.Instance.getProductDefinitionKey(productDefinitionFile)];
			}
			return null;
		}

		/// <summary>
		/// This method is used to get the Product definition to event manager map.
		/// </summary>
		/// <returns> Map of PDF to Event Manager Objects </returns>
		internal virtual Dictionary<string, AutopassEventManager> getPdfEventManagerMap()
		{
			// Returns the live map, not a copy. Any change a caller makes alters what every lookup
			// in this bean sees.
			return s_pdfToEventManagerMap;
		}

		/// <summary>
		/// This method is used to get the XML product configuration manager.
		/// </summary>
		/// <returns> XMLProductConfigurationManager </returns>
		public virtual com.hp.autopassn.core.config.xml.XMLProductConfigurationManager getXMLProductConfigurationManager()
		{
			return m_XMLProductConfigurationManager;
		}

		/// <summary>
		/// This method is used to set the XML product configuration manager.
		/// </summary>
		/// <param name="argXMLProductConfigurationManager"> XML product configuration manager </param>
		public virtual void setXMLProductConfigurationManager(com.hp.autopassn.core.config.xml.XMLProductConfigurationManager argXMLProductConfigurationManager)
		{
			m_XMLProductConfigurationManager = argXMLProductConfigurationManager;
		}


		/// <summary>
		/// This method is used to get the commuter license store information.
		/// </summary>
		/// <returns> commuter license store </returns>
		/// <seealso cref="com.hp.autopassn.core.license.commuter.CommuterLicenseStore" />
		public virtual CommuterLicenseStore getCommuterLicenseStore()
		{
			return m_CommuterLicenseStore;
		}

		/// <summary>
		/// This method is used to set the commuter license store information.
		/// </summary>
		/// <param name="argCommuterLicenseStore"> commuter license store </param>
		public virtual void setCommuterLicenseStore(CommuterLicenseStore argCommuterLicenseStore)
		{
			m_CommuterLicenseStore = argCommuterLicenseStore;
		}


		/// <summary>
		/// This method is used to get the commuter secret key information. 
		/// </summary>
		/// <returns> com.hp.autopassn.core.registry.CommuterSecretKey </returns>
		public virtual CommuterSecretKey getCommuterSecretKeyHandler()
		{
			return m_commuterSecretKeyHandler;
		}

		/// <summary>
		/// This method is used to set the commuter secret key information. 
		/// </summary>
		/// <param name="argCommuterSecretKeyHandler"> commuter secret key </param>
		public virtual void setCommuterSecretKeyHandler(CommuterSecretKey argCommuterSecretKeyHandler)
		{
			m_commuterSecretKeyHandler = argCommuterSecretKeyHandler;
		}



		/// <summary>
		/// This method is used to get the licence plan configuration data. </summary>
		/// <returns> AutopassN configuration data </returns>
		public virtual AutopassNConfigData getAutopassJConfigData()
		{
			return m_autopassJConfigData;
		}

		/// <summary>
		/// This method is used to set the licence plan configuration data. </summary>
		/// <param name="argAutopassJConfigData"> AutopassN configuration data </param>
		public virtual void setAutopassJConfigData(AutopassNConfigData argAutopassJConfigData)
		{
			m_autopassJConfigData = argAutopassJConfigData;
		}


		/// <summary>
		/// This method is used to get the configuration manager information. </summary>
		/// <returns> configuration manager </returns>
		/// <seealso cref="ConfigurationManager" />
		public virtual ConfigurationManager getConfigurationManager()
		{
			return m_configurationManager;
		}

		/// <summary>
		/// This method is used to set the configuration manager information. </summary>
		/// <param name="argConfigurationManager"> configuration manager </param>
		public virtual void setConfigurationManager(ConfigurationManager argConfigurationManager)
		{
			m_configurationManager = argConfigurationManager;
		}


		/// <summary>
		/// This method is used to set the license handler information. </summary>
		/// <param name="argLicenseHandler"> license handler </param>
		/// <seealso cref="LicenseHandler" />
		public virtual void setLicenseHandler(LicenseHandler argLicenseHandler)
		{
			m_licenseHandler = argLicenseHandler;
		}

		/// <summary>
		/// This method is used to get the license handler information. </summary>
		/// <returns> license handler </returns>
		public virtual LicenseHandler getLicenseHandler()
		{
			return m_licenseHandler;
		}


		/// <summary>
		/// This method is used to set the license store manager information. </summary>
		/// <param name="argLicenseServermanager"> license store manager </param>
		/// <seealso cref="com.hp.autopassn.core.autoDiscover.LicenseServerManager" />
		public virtual void setLicenseServerManager(com.hp.autopassn.core.autoDiscover.LicenseServerManager argLicenseServermanager)
		{
			m_licenseServerManager = argLicenseServermanager;
		}

		/// <summary>
		/// This method is used to get the license store manager information. </summary>
		/// <returns> license store manager </returns>
		public virtual com.hp.autopassn.core.autoDiscover.LicenseServerManager getLicenseServerManager()
		{
			return m_licenseServerManager;
		}


		/// <summary>
		/// This method is used to set the tracking manager information (feature and my tracker). </summary>
		/// <param name="argTrackingManager"> tracking manager </param>
		/// <seealso cref="com.hp.autopassn.core.autopassntracker.TrackerManager" />
		public virtual void setTrackingManager(TrackerManager argTrackingManager)
		{
			m_trackingManager = argTrackingManager;
		}

		/// <summary>
		/// This method is used to get the tracking manager information. </summary>
		/// <returns> tracking manager </returns>
		public virtual TrackerManager getTrackingManager()
		{
			return m_trackingManager;
		}


		/// <summary>
		/// This method is used to set the consumable manager information. </summary>
		/// <param name="argConsumableManager"> consumable manager </param>
		public virtual void setConsumableManager(ConsumableManager argConsumableManager)
		{
			m_consumableManager = argConsumableManager;
		}

		/// <summary>
		/// This method is used to get the consumable manager information. </summary>
		/// <returns> consumable manager </returns>
		public virtual ConsumableManager getConsumableManager()
		{
			return m_consumableManager;
		}


		/// <summary>
		/// This method is used to set the black list filter store information. </summary>
		/// <param name="argBlackListFilterStore"> black list filter store </param>
		/// <seealso cref="com.hp.autopassn.core.blacklist.license.BlackListFilterStore" />
		public virtual void setBlackListFilterStore(BlackListFilterStore argBlackListFilterStore)
		{
			m_blackListFilterStore = argBlackListFilterStore;
		}

		/// <summary>
		/// This method is used to get the black list filter store information. </summary>
		/// <returns> black list filter store </returns>
		public virtual BlackListFilterStore getBlackListFilterStore()
		{
			return m_blackListFilterStore;
		}


		/// <summary>
		/// This method is used to set the floating license store information. </summary>
		/// <param name="argLicenseStore"> floating license </param>
		/// <seealso cref="com.hp.autopassn.core.license.server.LicenseStore" />
		public virtual void setFloatingLicenseStore(com.hp.autopassn.core.license.server.LicenseStore argLicenseStore)
		{
			m_floatingLicenseStore = argLicenseStore;
		}

		/// <summary>
		/// This method is used to get the floating license store information. </summary>
		/// <returns> floating license </returns>
		public virtual com.hp.autopassn.core.license.server.LicenseStore getFloatingLicenseStore()
		{
			return m_floatingLicenseStore;
		}


		/// <summary>
		/// This method is used to set the explicit implicit store information. </summary>
		/// <param name="argExplicitImplicitStore"> explicit implicit store </param>
		/// <seealso cref="com.hp.autopassn.core.license.server.ExplicitImplicitStore" />
		public virtual void setExplicitImplicitStore(ExplicitImplicitStore argExplicitImplicitStore)
		{
			m_explicitImplicitStore = argExplicitImplicitStore;
		}

		/// <summary>
		/// This method is used to get the explicit implicit store information. </summary>
		/// <returns> explicit implicit store </returns>
		public virtual ExplicitImplicitStore getExplicitImplicitStore()
		{
			return m_explicitImplicitStore;
		}


		/// <summary>
		/// This method is used to set the license server list information. </summary>
		/// <param name="argLicenseServerList"> license server list </param>
		/// <seealso cref="com.hp.autopassn.core.license.server.LicenseServerList" />
		public virtual void setLicenseServerList(com.hp.autopassn.core.license.server.LicenseServerList argLicenseServerList)
		{
			m_licenseServerList = argLicenseServerList;
		}

		/// <summary>
		/// This method is used to get the license server list information. </summary>
		/// <returns> license server list </returns>
		public virtual com.hp.autopassn.core.license.server.LicenseServerList getLicenseServerList()
		{
			return m_licenseServerList;
		}


		/// <summary>
		/// This method is used to get the secret key store information. </summary>
		/// <returns> secret key store </returns>
		public virtual SecretKeyStore getSecretKeyStore()
		{
			return m_secretKeyStore;
		}

		/// <summary>
		/// This method is used to set the secret key store information. </summary>
		/// <param name="argSecretKeyStore"> secret key store </param>
		public virtual void setSecretKeyStore(SecretKeyStore argSecretKeyStore)
		{
			m_secretKeyStore = argSecretKeyStore;
		}


		/// <summary>
		/// This method is used to set the VUD manager information. </summary>
		/// <param name="argVudManager"> VUD manager </param>
		/// <seealso cref="VUDManager" />
		public virtual void setVUDManager(VUDManager argVudManager)
		{
			m_vudManager = argVudManager;
		}

		/// <summary>
		/// This method is used to get the VUD manager information. </summary>
		/// <returns> VUD manager </returns>
		public virtual VUDManager getVUDManager()
		{
			return m_vudManager;
		}


		/// <summary>
		/// VUH manager information. </summary>
		public virtual com.hp.autopassn.core.vuh.VUHManager VUHManager
		{
			get
			{
				return m_vuhManager;
			}
			set
			{
				m_vuhManager = value;
			}
		}

		/// <summary>
		/// This method is used to set the usage persistence information. </summary>
		/// <param name="autopassUsagePersistence"> Persistance File holder </param>
		public virtual void setAutopassUsagePersistence(AutoPassUsagePersistence autopassUsagePersistence)
		{
			this.m_AutopassUsagePersistence = autopassUsagePersistence;
		}

		/// <summary>
		/// This method is used to get the usage persistence information. </summary>
		/// <returns> Persistance File holder </returns>
		public virtual AutoPassUsagePersistence getAutopassUsagePersistence()
		{
			return m_AutopassUsagePersistence;
		}

		/// <summary>
		/// This method is used to get the AutoPassScheduler information.
		/// </summary>
		/// <returns> AutoPassScheduler object </returns>
		public virtual AutoPassScheduler getAutoPassScheduler()
		{
			return autoPassScheduler;
		}

		/// <summary>
		/// This method is used to set the AutoPassScheduler information.
		/// </summary>
		/// <param name="argAutoPassScheduler"> AutoPassScheduler object </param>
		public virtual void setAutoPassScheduler(AutoPassScheduler argAutoPassScheduler)
		{
			autoPassScheduler = argAutoPassScheduler;
		}

		/// <summary>
		/// This method is used to get the event accessor object for the PD to accessor map. </summary>
		/// <param name="argPdfPath"> The data access source file path </param>
		/// <returns> AccesorMap otherwise null </returns>
		public virtual EventAccessor getEventAccessor(string argPdfPath)
		{
			EventAccessor eventAccessor;
			// The null check is required because TryGetValue throws ArgumentNullException on a
			// null key. Both a null path and an unknown path give null.
			if (argPdfPath != null && m_EventAccessorMap.TryGetValue(argPdfPath, out eventAccessor))
			{
				return eventAccessor;
			}
			return null;
		}

		/// <summary>
		/// This method is used to set the PD and Event Accessor map. </summary>
		/// <param name="argPdfPath"> The data access file path </param>
		/// <param name="argEventAccessor"> </param>
		public virtual void setEventAccessor(string argPdfPath, EventAccessor argEventAccessor)
		{
			// The indexer assignment overwrites any existing accessor for the path instead of
			// throwing. A null path still throws ArgumentNullException.
			m_EventAccessorMap[argPdfPath] = argEventAccessor;
		}

		/// <summary>
		/// Returns a list of all autopass event managers.
		/// </summary>
		/// <returns> list of all autopass event managers </returns>
		public virtual List<AutopassEventManager> getAllAutopassEventManagers()
		{
			List<AutopassEventManager> returnAutopassEventManager = new List<AutopassEventManager>();
			// An empty map keeps the fresh empty list, so the result is never null.
			if (s_pdfToEventManagerMap != null && s_pdfToEventManagerMap.Count > 0)
			{
				// The result is a snapshot copy of the values. Adding to or removing from the
				// returned list does not touch the map, but the managers in it are the same
				// objects.
				returnAutopassEventManager = new List<AutopassEventManager>(s_pdfToEventManagerMap.Values);
			}
			return returnAutopassEventManager;
		}

		/// <summary>
		/// This method is used to get the Scheduler Starter information.
		/// </summary>
		/// <returns> SchedulerStarter </returns>
		/// <seealso cref="com.hp.autopassn.common.task.scheduler.SchedulerStarter" />
		public virtual com.hp.autopassn.common.task.scheduler.SchedulerStarter getSchedulerStarter()
		{
			return m_ScheculerStarter;
		}

		/// <summary>
		/// This method is used to set the Scheduler Starter information.
		/// </summary>
		/// <param name="scheculerStarter"> SchedulerStarter </param>
		public virtual void setSchedulerStarter(com.hp.autopassn.common.task.scheduler.SchedulerStarter scheculerStarter)
		{
			this.m_ScheculerStarter = scheculerStarter;
		}

		/// <summary>
		/// This method is used to get the list of Feature Capacity Events Parameters.
		/// </summary>
		/// <returns> list of Feature Capacity Events Parameters </returns>
		public virtual List<FeatureCapacityEventParameters> getFeatureCapacityEventParametersLst()
		{
			// Returns the stored list by reference. It is null until a list has been set.
			return m_FeatureCapacityEventParametersLst;
		}

		/// <summary>
		/// This method is used to set the list of Feature Capacity Events Parameters.
		/// </summary>
		/// <param name="featureCapacityEventParametersLst"> list of Feature Capacity Events Parameters </param>
		public virtual void setFeatureCapacityEventParametersLst(List<FeatureCapacityEventParameters> featureCapacityEventParametersLst)
		{
			this.m_FeatureCapacityEventParametersLst = featureCapacityEventParametersLst;
		}

		/// <summary>
		/// This method is used to get the DBManager information. </summary>
		/// <returns> UsageStoreManager object </returns>
		public virtual UsageStoreManager getDbManager()
		{
			return dbManager;
		}

		/// <summary>
		/// This method is used to set the DBManager information. </summary>
		/// <param name="argDbManager"> UsageStoreManager object </param>
		public virtual void setDbManager(UsageStoreManager argDbManager)
		{
			dbManager = argDbManager;
		}

		/// <summary>
		/// This method is used to get the license information from lm.xml </summary>
		/// <returns>LicneseGlobalStore object for lm.xml, else null</returns>
		public virtual LicenseGlobalStore GlobalLicenses
		{
			get
			{
				return s_globalLicenses;
			}
			set
			{
				s_globalLicenses = value;
			}
		}

		/// <summary>
		/// Feature Usage Manager holds details about the license usage from client perspective. This object keeps
		/// features usage details of client in cache and manages synchronisation of data with the server according
		/// to time period created while creating object. Sync with server is periodic in nature and also takes care of
		/// client's life cycle and synchronises data before client stops running.
		/// </summary>
		/// <returns> FeatureUsageManager object responsible for client's feature usage manager
		/// @since 9.0 </returns>
		public virtual FeatureUsageManager FeatureUsageManager
		{
			get
			{
				return this.m_FeatureUsageManager;
			}
			set
			{
				this.m_FeatureUsageManager = value;
			}
		}

		/// <summary>
		/// This method returns LMSClientManager object which is responsible for managing client request and response
		/// to AutopassN Connect with license data.
		/// </summary>
		/// <returns> LMSClientManager object responsible for managing client request and response </returns>
		public virtual com.hp.autopassn.core.license.lms.LMSClientManager LmsClientManager
		{
			get
			{
				return m_lmsClientManager;
			}
			set
			{
				this.m_lmsClientManager = value;
			}
		}

		/// <summary>
		/// This method is used to fetch AutopassUsageReporter object. This object is used to obtain License Usages for
		/// the time period specified.
		/// </summary>
		/// <returns> AutopassUsageReporter to obtain License Usages for the time period specified </returns>
		public virtual AutopassUsageReporter AutopassUsageReporter
		{
			get
			{
				return this.m_autopassUsageReporter;
			}
			set
			{
				this.m_autopassUsageReporter = value;
			}
		}

		/// <summary>
		/// This method is used to fetch UsageProviderManager object. This object is used to Store and Retrieve
		/// instrumented feature provider(s) to/from UsageData object(s). This object is used to reduce the cost
		/// of the client side application. Using this object developer can record total usage of the any number of
		/// feature(s) implemented by feature owner through instrumentation. Basically using UsageProviderManager
		/// communication takes place between application owner and feater owner. 
		/// </summary>
		/// <returns> UsageProviderManager </returns>
		/// <seealso cref= com.hp.autopassn.core.usage.providers.UsageProviderManager
		/// @since 9.0 </seealso>
		public virtual com.hp.autopassn.core.usage.providers.UsageProviderManager UsageProviderManager
		{
			get
			{
				return m_usageProviderManager;
			}
			set
			{
				this.m_usageProviderManager = value;
			}
		}
	}

}
