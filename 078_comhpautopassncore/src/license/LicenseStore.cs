/*
 * Keeps an in-memory list of decrypted licenses for one configuration group and reconciles it with
 * a pluggable license data source and a global license store. Callers add and remove licenses by
 * setting each entry's sync flag (ADDED, REMOVED or DEFAULT) and stamping dirtyTimeStamp.
 * syncWithDataSource later reads the raw strings from the data source, merges unknown ones into
 * memory, persists ADDED entries, removes REMOVED ones and drops entries that have vanished from
 * the data source. synchronize wraps that pass together with syncWithGlobalDataSource, which
 * mirrors the raw-string cache into the global store. With the scheduler enabled, a timer runs
 * synchronize periodically; otherwise add and remove calls synchronize at once and undo their
 * memory change if persisting fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using com.hp.autopassn.common;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.blacklist.license;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.license.lms;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.trackingstore;
using com.hp.autopassn.core.trackingstore.registry;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.crypto;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.services.crypto;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.util;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// LicenseStore object represents a repository of licenses . The client objects
    /// get the license information from LicenseStore and also make the additions or
    /// deletions of licenses through this repository object.
    /// Synchronization of LicenseStore objects with LicenseDataSource is achieved
    /// through the asynchronous calls to the Synchronization methods of LicenseStore
    /// i.e addLicense,removeLicense .
    /// The synchronous calls to refresh the removeLicense,addLicense , 
    /// getLicenses data from LicenseDataSource are made in the method refreshAllLicensesInStore.
    /// </summary>
    public class LicenseStore : IDisposable
    {
        /// <summary>
        /// Plain name of the last-access entry. The constructor encrypts it once into
        /// lastAccessTimeKey, and only that encrypted form is used as the key in the registry
        /// accessor.
        /// </summary>
        private const string lastAccessTime = "LicenseStoreLastAccessTime";

        /// <summary>
        /// Disposed flag to detect redundant calls
        /// </summary>
        private bool _IsDisposed = false;
        /// <summary>
        /// LicenseStore Object - single instance
        /// </summary>
        LicenseStore licenseStore = null;
        /// <summary>
        /// List of licenses present in LicenseStore
        /// </summary>
        List<License> licenses = new List<License>();
        /// <summary>
        /// List of non license entry added to License store
        /// </summary>
        List<string> nonLicenseEntry = new List<string>();
        /// <summary>
        /// License Datastore object
        /// </summary>
        LicenseDataSource licDS;
        /// <summary>
        /// License synchronization thread
        /// </summary>
        private Thread licSchedulerThread = null;
        /// <summary>
        /// License synchronization Timer
        /// </summary>
        Timer stateTimer = null;
        /// <summary>
        /// Delegate associated with callback method called potentialy by Timer class to
        /// call back the synchronize method.
        /// </summary>
        TimerCallback tcb = null;
        /// <summary>
        /// License Datastore object
        /// </summary>
        LicenseGlobalStore licGlobalStore;
        /// <summary>
        /// Registry-backed holder of the encrypted last-access time. It stays null unless the
        /// constructor finds clock tampering enabled in both the configuration and the product
        /// definition. While it is null, getLicenseStoreLastAccessTime returns 0 and
        /// updateLicenseStoreLastAccessTime persists nothing.
        /// </summary>
        private ItemAccessor licStoreLastAccessTime = null;

        /// <summary>
        /// Message Source
        /// </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        /// <summary>
        /// Logger
        /// </summary>
        private static Logger LOG = Logger.getLogger(typeof(LicenseStore).FullName);
        /// <summary>
        /// Name of the class
        /// </summary>
        private static readonly string CLASS = typeof(LicenseStore).FullName;
        /// <summary>
        /// Current namespace
        /// </summary>
        private readonly string NAMESPACE;
        /// <summary>
        /// Dirty Activity
        /// </summary>
        private long lastSyncTimeFromDS;
        /// <summary>
        /// Feature ID that ClockTamperingCheck looks for, paired with feature version "1", in the
        /// product definition's feature list.
        /// </summary>
        public const int clockTamperingLicenseFeatureID = 11111;
        /// <summary>
        /// No activity
        /// </summary>

        private long dirtyTimeStamp;
        /// <summary>
        /// Set to the default product definition crypto type in the constructor and used only to
        /// fill in encryption and decryption error messages.
        /// </summary>
        private string cryptoType;
        /// <summary>
        /// Encrypted form of lastAccessTime, computed in the constructor before any read or write
        /// of the last-access entry; get and put on licStoreLastAccessTime both use it as the key.
        /// </summary>
        private string lastAccessTimeKey;

        /// <summary>
        /// Refreshed from ConfigurationManager at the start of most methods that use it.
        /// ExecuteLicenseSync reads it without refreshing, so it relies on startLicStoreScheduler
        /// having set it before the thread starts.
        /// </summary>
        private ConfigurationBean m_configurationBean;
        /// <summary>
        /// Configuration group for every ConfigurationManager lookup; it keeps this built-in
        /// default unless the constructor receives a non-empty group name.
        /// </summary>
        private String m_autopassGroup = "AUTOPASS_DEFAULT_GROUP"; 

        /// <summary>
        /// Embedded license text that addClockTamperLicense decrypts with crypto mode 0 and appends
        /// to a list when no duplicate of it is already present.
        /// </summary>
        private const string clockTamperingLicenseKey =
            @"<?xml version=""1.0"" encoding=""UTF-8"" standalone=""yes""?><HPLicense><licenseVersion>1.0</licenseVersion><licenseID>4ef6a9ee-4d22-4277-aa99-d1c7c687f24a</licenseID><keyID>b75f4b8650d2fb951dbcdf815ea8083787d1eaff~f211abdfd4a9ef7f3e3143fe540cff378d8fd116</keyID><productInfo>iLAGwRX18S420rZy/09+1WcrRw87f65YFCbsOg52vOE=</productInfo><ltu>1</ltu><creation>02/12/2014T18:22:13+0530</creation><activation>02/12/2014T18:22:13+0530</activation><expiration type=""com.hp.license.expirationValueType.date"">FOREVER</expiration><capacity uom=""units"">1</capacity><validity>permanent</validity><origin><system>APSC</system><user>HPCLTP</user><purpose>ClockTamper</purpose></origin><constraints><lockList><lock type=""com.hp.license.lockType.ipAddress"">*.*.*.*</lock><lock type=""com.hp.license.lockType.deviceID"">any</lock><lock type=""com.hp.license.lockType.hostName"">any</lock><lock type=""com.hp.license.lockType.cloudID"">any</lock></lockList></constraints><description>HP Clock Tampering Explicit Feature</description><signature>fLpS6hjvniWhfLzL8QGUCCsofHtKtGh1n8UqGWi36gKIfYdlSpOyzKhEdHB4roo5Xz/Bsd+7hoK0OLjsMQLMXuss7DwQNn1Xnu/BN6xvRSCdDFfmfbY7NQ4e6GlK/AEP8/TSC7zUWT6Zs+hV3dNfUbTH6xVh2I8JOTxn1bS9VNN8eQ+vwmtkxzw8CK7rNK1Za8se43ywt5tyfPI2bgGX2nF59k67KouUxeprTxdC9F/uWUQVR9iw8/Brx/UIdGwds7Gxnf3i1+95aYFAJ7AwAbG7v9p1tPSDd/UFcVhnRl6/cLyoBx7Vn6VDz/6WEuPT8chnqioD3q/bNnL6fK175A==</signature></HPLicense>";
        /// <summary>
        /// Maps each raw license string to its decrypted License. It is filled at construction and
        /// when syncWithDataSource flushes ADDED licenses, and it loses entries removed from the
        /// data source. syncWithDataSource reads it to skip decrypting known strings,
        /// syncWithGlobalDataSource uses its keys as the set to mirror, and
        /// notifyListenersForExistingLicenses uses it to find blacklisted licenses.
        /// </summary>
        private Dictionary<String, License> cacheLicense = new Dictionary<String, License>();
        /// <summary>
        /// Raw strings held for the global store. It is seeded from the global store in the
        /// constructor and then kept equal to the key set of cacheLicense by
        /// syncWithGlobalDataSource.
        /// </summary>
        private Dictionary<String, License> globalCacheLicense = new Dictionary<String, License>();
        /// <summary>
        /// Created only by configureLmsDataSource when the domain environment variable is present.
        /// Once it is set, it replaces the given data source as licDS for the life of the store.
        /// </summary>
        private LMSDataSource lmsDataSource = null;

        /// <summary>
        /// Licenses read from the global store at construction; they only seed globalCacheLicense.
        /// </summary>
        private List<License> globallicenses = new List<License>();

        /// <summary>
        /// Instantiating the instance of LicenseStore
        /// Loads the license informations from LicenseDatastore on construction.
        /// </summary>
        /// <exception cref="LicenseStoreException">Exception while constructing license</exception>
        public LicenseStore(LicenseDataSource argLicenseDataSource, String argAutopassGroup)
        {
            // A null or empty group name keeps the built-in default group, so every later
            // configuration lookup goes to the default configuration.
            if (argAutopassGroup != null && !argAutopassGroup.Equals(""))
                m_autopassGroup = argAutopassGroup;
            // This configuration is read once here to get the global store; later methods fetch
            // the configuration again on each call.
            ConfigurationBean tmpConfigurationBean = ConfigurationManager.getConfiguration(m_autopassGroup);

            // NAMESPACE is the prefix that the LicenseDataSource property uses to build a data
            // source class name.
            NAMESPACE = GetType().Namespace;
            // When the domain environment variable exists, licDS becomes the new LMSDataSource,
            // which was built with the given source as an argument; otherwise the given source is
            // used directly.
            if (configureLmsDataSource(argAutopassGroup, argLicenseDataSource))
            {
                licDS = lmsDataSource;
            }
            else
            {
                licDS = argLicenseDataSource;
            }
            licGlobalStore = tmpConfigurationBean.GlobalLicenses;
            // Loads the data source licenses under the list lock and indexes them by raw string.
            // When two licenses share a raw string, cacheLicense keeps the later one.
            lock (licenses)
            {
                try
                {
                    licenses.AddRange(LicenseFactory.getLicenses(licDS, m_autopassGroup));
                    foreach (License lic in licenses)
                    {
                        if (!cacheLicense.ContainsKey(lic.getRawLicense()))
                        {
                            cacheLicense.Add(lic.getRawLicense(), lic);
                        }
                        else
                        {
                            cacheLicense[lic.getRawLicense()] = lic;
                        }
                    }
                }
                catch (LicenseConstructException exception)
                {
                    // A LicenseConstructException from either load is logged and rethrown as a
                    // LicenseStoreException with the same error code and message, which aborts
                    // construction before the scheduler starts.
                    LOG.debug("LicenseStore", MESSAGES.getMessage("exception.pdf.encryption.failed"), exception);
                    throw new LicenseStoreException(exception.AutopassNErrorDetails.ErrorCode,exception.
                        AutopassNErrorDetails.CustomMessage);
                }
            }
            // The global store's own licenses seed globalCacheLicense. The first
            // syncWithGlobalDataSource call below therefore persists only local raw strings that
            // the global store lacks, and it removes from the global store any raw string that is
            // not in cacheLicense.
            lock (globallicenses)
            {
                try
                {
                    globallicenses.AddRange(LicenseFactory.getLicenses(licGlobalStore, m_autopassGroup));
                    foreach (License lic in globallicenses)
                    {
                        globalCacheLicense.Add(lic.getRawLicense(), lic);
                    }
                }
                catch (LicenseConstructException exception)
                {
                    LOG.debug("LicenseStore", MESSAGES.getMessage("exception.pdf.encryption.failed"), exception);
                    throw new LicenseStoreException(exception.AutopassNErrorDetails.ErrorCode,exception.AutopassNErrorDetails.CustomMessage);
                }
            }
            // Strings in the data source that do not decrypt as licenses are kept here, so
            // syncWithDataSource recognises them and does not record them twice.
            nonLicenseEntry.AddRange(LicenseFactory.getNonLicenseEntry(licDS,m_autopassGroup));
            cryptoType = DefaultValues.DefaultProductDefinitionCryptoType;
            // Runs the first global mirroring pass with the caches just filled. For example, local
            // keys {a, b} and global keys {b, c} persist a to the global store, remove c from it,
            // and leave globalCacheLicense as {a, b}.
            syncWithGlobalDataSource();
            
            
            try
            {
                // The key must be encrypted before any clock tamper call reads or writes the
                // last-access entry. If encryption fails, construction stops with error 7011.
                lastAccessTimeKey = AutopassCryptoHandler.getEncryptedString(AutopassCryptoHandler.CryptoType.SECRET,lastAccessTime);
            }
            catch (CryptoException exception)
            {
                //Debug
                LOG.debug("LicenseStore",MESSAGES.getMessage("exception.pdf.encryption.failed"), exception);
                throw new LicenseStoreException(7011, MESSAGES.getFormattedMessage("exception.pdf.encryption.failed", cryptoType));
            }
            // Both the clock tamper settings and the product definition file path come from the
            // group configuration.
            ClockTamper clockTamperPD = ConfigurationManager.getConfiguration(m_autopassGroup).getClockTampering();
            String pdfFilePath = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().
                getValue("autopassn.pd.file.path");
            // The registry accessor is created only when the clock tamper settings report
            // tampering enabled for the product definition and ClockTamperingCheck also finds the
            // clock tampering feature. In every other case licStoreLastAccessTime stays null.
            if (clockTamperPD.isClockTamperingEanabled(
                ConfigurationManager.getProductDefinitionStore().getProductDefinition(pdfFilePath)))
            {
                if (ClockTamperingCheck())
                {
                    // The accessor stores its values Base64-encoded under a fixed registry key.
                    licStoreLastAccessTime =
                        new RegistryItemAccessor(@"SOFTWARE\MellaDor\HPOvLIC\ccb0889197a159684d33ecc970d7b57593004781 ",
                            HPCrypto.EncryptionMode.BASE64);
                    LOG.debug("LicenseStore", "ClockTampering store created as PD file used is ClockTampering enabled.");
                }
                else
                    LOG.debug("LicenseStore",
                        "ClockTampering store not created as PD file dont have ClockTampering enabled.");

            }

            // Starting the scheduler is the last step, so a timer-driven synchronize never runs
            // against a half-built store. Nothing starts when the scheduler is disabled in the
            // configuration.
            LOG.debug("LicenseStore", "License Store Created");
            //Scheduler for datastore synchronization enabled
            startLicStoreScheduler();
            

        }

        /// <summary>
        /// Returns true only when the domain environment variable is defined; any non-null value,
        /// even an empty string, selects the LMSDataSource. With the variable unset, the method
        /// returns false and lmsDataSource stays null.
        /// </summary>
        private bool configureLmsDataSource(String m_autopassGroup, LicenseDataSource argLicenseDataSource)
        {
            bool configured = false;
            string lmsConfigData = System.Environment.GetEnvironmentVariable("APLMS_DOMAIN_NAME");
            if (lmsConfigData != null)
            {
                // The LMSDataSource receives the domain value from the environment, the group name
                // and the caller's data source.
                lmsDataSource = new LMSDataSource(lmsConfigData, m_autopassGroup, argLicenseDataSource);
                LOG.debug("LicenseStore", MESSAGES.getFormattedMessage("info.autopassn.aplms.mode", lmsConfigData));
                configured = true;
            }
            return configured;
        }

        /// <summary>
        /// Raises FEATURE_DETECTED for every feature covered by the in-memory licenses, whatever
        /// their sync flag. Licenses are grouped by feature with computeFeatureLicenseListMap. Each
        /// event manager registered for that feature ID and version that listens to
        /// FEATURE_DETECTED gets one event carrying that feature's licenses. An empty or null list
        /// raises nothing.
        /// </summary>
        public void generateFeatureDetectedEvents(string productContext)
        {
            ConfigurationBean tmpConfigurationBean = ConfigurationManager.getConfiguration(m_autopassGroup);
            if (licenses != null && licenses.Count > 0)
            {
                Dictionary<Feature, List<License>> feaLicMap = 
                    (Dictionary<Feature, List<License>>)LicenseUtility.computeFeatureLicenseListMap(licenses);

                // One timestamp is shared by every event of this call, so listeners can tell that
                // the events came from the same scan.
                long eventTime = AutopassNDate.currentTimeMillis();
                //Scanning Feauture to AP Events Map
                foreach (KeyValuePair<Feature, List<License>> pair in feaLicMap)
                {
                    Feature feature = pair.Key;
                    List<License> licInfo = pair.Value;

                    // Event managers are looked up by the feature's ID and version, so a feature
                    // with no registered manager raises no event.
                    List<AutopassEventManager> eventMan = tmpConfigurationBean.getAutopassEventManager(feature.FeatureID,
                        feature.FeatureVersion);
                    foreach (AutopassEventManager aem in eventMan)
                    {
                        if (aem.isListeningTo(EventType.FEATURE_DETECTED))
                        {
                            LicenseUtility.generateLicenseEvent(aem, EventType.FEATURE_DETECTED, feature, licInfo,
                                eventTime, m_autopassGroup);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether the product definition holds the clock tampering feature
        /// </summary>
        private bool ClockTamperingCheck()
        {
            // Loads the product definition named by PdFile in the configuration manager and
            // returns true at the first feature with the clock tampering ID and version "1". A
            // definition without that feature gives false.
            m_configurationBean = ConfigurationManager.getConfiguration(m_autopassGroup);
            ProductDefinitionStore pdStore = ProductDefinitionStore.Instance;
            ProductDefinition pd = pdStore.getProductDefinition(m_configurationBean.getConfigurationManager().PdFile);

            foreach (com.hp.autopassn.core.Feature feature in pd.Features)
            {
                if (feature.FeatureID == clockTamperingLicenseFeatureID && feature.FeatureVersion == "1")
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Only clears the licenseStore field; the scheduler, the timer and the data source are
        /// left as they are.
        /// </summary>
        public void exit()
        {
            licenseStore = null;
        }

        /// <summary>
        /// Start the scheduler thread
        /// </summary>
        public void startLicStoreScheduler()
        {
            // The thread only runs ExecuteLicenseSync, which creates the periodic timer and
            // returns, so the timer rather than this thread performs every later synchronize.
            // m_configurationBean is refreshed here before the thread starts because
            // ExecuteLicenseSync reads the delay from it.
            m_configurationBean = ConfigurationManager.getConfiguration(m_autopassGroup);
            if (m_configurationBean.getConfigurationManager().LicenseStoreSchedulerEnabled)
            {
                licSchedulerThread = new Thread(new ThreadStart(ExecuteLicenseSync));
                licSchedulerThread.Start();
            }
        }

        /// <summary>
        /// Passes a failed scheduled sync to the configured data source scheduler together with the
        /// license file path. When no scheduler object is configured, the failure is only logged.
        /// </summary>
        private void handleDataSourceSchedulerExcepn(Exception ExcepObj)
        {
            m_configurationBean = ConfigurationManager.getConfiguration(m_autopassGroup);
            LicenseDataSourceScheduler licenseDataSourceScheduler = 
                m_configurationBean.getConfigurationManager().DatasourceSchedulerObject;
            if (licenseDataSourceScheduler != null)
            {
                licenseDataSourceScheduler.handleDataSourceSchedulerException(
                    m_configurationBean.getConfigurationManager().LicenseFile, ExcepObj);
            }
            else
            {
                LOG.debug("startLicStoreScheduler",
                    MESSAGES.getMessage("exception.license.datasource.exception.handler.method.invoke.failed"));
            }
        }
        /// <summary>
        /// Runs a final synchronize so that pending ADDED and REMOVED flags reach the data source.
        /// A DataSourcePersistException is logged and handed to handleDataSourceSchedulerExcepn
        /// instead of being thrown, so shutdown continues. Other exceptions from synchronize still
        /// propagate.
        /// </summary>
        public virtual void stopLicStoreScheduler()
        {
            try
            {
                synchronize(null);
            }
            catch (DataSourcePersistException excep)
            {
                LOG.info("stopLicStoreScheduler", MESSAGES.getFormattedMessage("info.exceprion.scheduled.task", excep.Message));
                handleDataSourceSchedulerExcepn(excep);
            }
            if (licSchedulerThread.IsAlive)
            {
                licSchedulerThread.Join();
                licSchedulerThread.Abort();
            }
        }

        /// <summary>
        /// Gets License array from LicenseStore
        /// </summary>
        /// <returns>License array containing all license objects </returns>
        private License[] AllLicensesArray
        {
            // Returns a copy of the list that includes REMOVED entries. syncWithDataSource works
            // on this snapshot, so the live list can change during the pass. The copy holds the
            // same License references, so flag changes made through setSyncFlag show up in the
            // snapshot.
            get
            {
                return licenses.ToArray();
            }
        }
        /// <summary>
        /// Gets NonLicense entries from LicenseStore
        /// </summary>
        /// <returns>opque string representing each nonlicense entry </returns>
        private String[] AllNonLicensesArray
        {
            // Copy of the non-license strings; syncWithDataSource iterates it while it may add to
            // nonLicenseEntry.
            get
            {
                return nonLicenseEntry.ToArray();
            }
        }

        /// <summary>
        /// Returns only licenses flagged DEFAULT or ADDED, which hides entries flagged REMOVED that
        /// are not yet flushed. The filter runs under the list lock, and the result is a new array
        /// that callers can use after the lock is released.
        /// </summary>
        public virtual License[] LicensesArray {
            get {
                List<License> activeLicenses = new List<License>();
                lock (licenses)
                {

                foreach (License license in licenses)
                {
                    if (license.SyncFlag.Equals(Constants.LICENSE_DEFAULT) ||
                    license.SyncFlag.Equals(Constants.LICENSE_ADDED)) 
                    {
                        activeLicenses.Add(license);
                    }
                }
            }
            return activeLicenses.ToArray();
            }
       }
        /// <summary>
        /// Returns the Licenses in the LicenseStore
        /// Refresh the LicenseStore with DataStore contents
        /// </summary>
        /// <returns>List of licenses</returns>

        public List<License> getLicenses()
        {
            // C# binds && tighter than ||. The data source is therefore reloaded when the
            // scheduler is disabled and the data source has changed since lastSyncTimeFromDS, or
            // whenever the data source reports an access time of 0, whatever the scheduler
            // setting. In every other case the in-memory list is used.
            List<License> licSet = new List<License>();
            if (!ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseStoreSchedulerEnabled &&
                licDS.isDirty(lastSyncTimeFromDS) || licDS.CurrentAccessTime == 0L)
            {
                List<License> licenseInDs = LicenseFactory.getLicenses(licDS,m_autopassGroup);
                List<License> iterableLicence = new List<License>();
                List<License> dependsOnList = new List<License>();

                // The first pass keeps a license only if every ID in its DependsOnLicenseList
                // matches some license loaded from the data source. For example, if A depends on B
                // and B is missing, A is held back in dependsOnList. A license with no
                // dependencies is always kept.
                foreach (License lic in licenseInDs)
                {
                    bool bfound = true;
                    if (lic.DependsOnLicenseList != null && lic.DependsOnLicenseList.Count > 0)
                    {
                        foreach (String dependsOnLicenseStr in lic.DependsOnLicenseList)
                        {
                            bool bfind = false;
                            foreach (License dependsOnlicense in licenseInDs)
                            {
                                if (dependsOnlicense.LicenseID.Equals(dependsOnLicenseStr))
                                {
                                    bfind = true;
                                    break;
                                }
                            }
                            if (!bfind)
                            {
                                bfound = false;
                                break;
                            }
                        }
                    }
                    if (bfound)
                    {
                        iterableLicence.Add(lic);
                    }
                    else
                    {
                        dependsOnList.Add(lic);
                    }
                }

                // Licenses with an unmet dependency go to UnReportedLicenseStore and are left out
                // of the result; the list variable is then reused for overridden licenses.
                UnReportedLicenseStore.setDependsOnlicenses(dependsOnList);
                dependsOnList = new List<License>();
                // The second pass collects every kept license whose ID appears in another kept
                // license's OverridesLicenseList. If C overrides D and both are present, D is
                // collected. A license overridden by several others is collected once for each
                // overriding license.
                foreach (License lic in iterableLicence)
                {
                    if (lic.OverridesLicenseList != null && lic.OverridesLicenseList.Count > 0)
                    {
                        foreach(String overridesLicenseStr in lic.OverridesLicenseList)
                        {
                            foreach (License overridesLic in iterableLicence)
                            {
                                if(overridesLic.LicenseID.Equals(overridesLicenseStr))
                                {
                                    dependsOnList.Add(overridesLic);
                                }
                            }
                        }
                    }
                }
                // Overridden licenses are reported to UnReportedLicenseStore and then removed from
                // the kept list by reference, so the overriding licenses are returned in their
                // place.
                UnReportedLicenseStore.setOverridenLicenses(dependsOnList);
                for (int i = 0; i < dependsOnList.Count;i++ )
                {
                    for (int j = 0; j < iterableLicence.Count; j++)
                    {
                        if (iterableLicence[j] == dependsOnList[i])
                        {
                            iterableLicence.Remove(iterableLicence[j]);
                        }
                    }
                }
                licSet.AddRange(iterableLicence);
                
                // The in-memory list is replaced by the filtered result, with each entry reset to
                // DEFAULT. Contains uses License equality, so two equal licenses are stored once.
                licenses.Clear();
                LOG.debug("getLicenses", MESSAGES.getMessage("info.reading.lic.datastore"));
                foreach (License lic in licSet)
                {
                    if (!licenses.Contains(lic))
                    {
                        lic.SyncFlag = Constants.LICENSE_DEFAULT;
                        licenses.Add(lic);
                    }
                }
                // Recording the data source access time means the next isDirty check triggers a
                // reload only after another change.
                lastSyncTimeFromDS = licDS.CurrentAccessTime;
            }
            else
            {
                LOG.debug("getLicenses", MESSAGES.getMessage("info.reading.lic.memory"));
                lock (licenses)
                {


                    // The in-memory path passes the list through LicenseFactory.notifyListeners
                    // and returns only the DEFAULT and ADDED entries from the list it gets back.
                    LicenseFactory lfactory = new LicenseFactory();
                    List<License> iterableLicence = lfactory.notifyListeners(licenses);
					String bafLicenseId = null;
                    List<String> licensesIdList = new List<String>();
                    foreach (License lic in iterableLicence)
                    {

                        if (lic.SyncFlag.Equals(Constants.LICENSE_DEFAULT) ||
                                lic.SyncFlag.Equals(Constants.LICENSE_ADDED))
                        {
                            licSet.Add(lic);
                            licensesIdList.Add(bafLicenseId);
                        }
                    }
                }
            }

            // Clock tamper handling changes only the returned list, not the store. When the
            // machine is found tampered and beyond the grace period, the clock tamper helper adds
            // its license to licSet. When it is not tampered and tracking is on, the stored last
            // access time is refreshed, so a later backward clock change is measured from this
            // call.
            ClockTamper clockTamperPD = ConfigurationManager.getConfiguration(m_autopassGroup).getClockTampering();
            if (clockTamperPD.checkIfMachineIsClockTampered())
            {
                if (clockTamperPD.checkIfExceedsGracePeriod(true))
                {
                    clockTamperPD.addClockTamperLicense(licSet);
                }
            }
            else
            {
                //If time has been manipulated back since last access , update the store time to avoid clocktampering
                if (ClockTamper.isClockTamperingTracked)
                {
                    clockTamperPD.updateLicenseStoreLastAccessTime(false);
                }
            }

            return licSet;
        }

        /// <summary>
        /// Decrypts the embedded license with crypto mode 0 and appends it unless
        /// isDuplicateLicense finds a match already in the list, so calling it twice on one list
        /// still adds only one copy.
        /// </summary>
        private void addClockTamperLicense(List<License> argLicList)
        {
            License clockTampLic= HPCrypto.decryptLicense(clockTamperingLicenseKey,0);
            foreach (License lic in argLicList)
            {
                if (LicenseUtility.isDuplicateLicense(lic, clockTampLic))
                    return;
            }
            argLicList.Add(clockTampLic);
        }

        /// <summary>
        /// Checks for tampering without notifying the license handler.
        /// </summary>
        public bool isClockTampered()
        {
            return isClockTampered(false);
        }

        /// <summary>
        /// Compares the current time, taken as milliseconds since 1970 UTC, with the stored last
        /// access time and reports tampering when the clock is behind that time. With
        /// notifyListeners true, the group's license handler also receives
        /// clockTamperingNotification. With no registry accessor the stored time is 0, so the
        /// result is false.
        /// </summary>
        private bool isClockTampered(bool notifyListeners)
        {
            bool clockTampered = false;
            long lastAccessTime = getLicenseStoreLastAccessTime();
            DateTime dateTime = new DateTime(1970, 1, 1);
            var timeSinceEpoch = DateTime.Now.ToUniversalTime() - dateTime;
            // Adding 0.5 before the cast rounds positive values to the nearest millisecond; for
            // example, 1000.6 becomes 1001 and 1000.4 becomes 1000.
            long currentTime = (long)(timeSinceEpoch.TotalMilliseconds + 0.5);
            if (currentTime < lastAccessTime)
            {
                 clockTampered = true;
                if (notifyListeners)
                {
                    ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler().
                    clockTamperingNotification(
                    new System.DateTime(lastAccessTime), dateTime);
                }
            }
            return clockTampered;
        }


        /// <summary>
        /// Returns 0 when there is no registry accessor. When the entry is missing, the current
        /// time is written first and then returned. A stored value is decrypted and parsed as a
        /// long. A decryption failure becomes LicenseStoreException 7012, and a non-numeric value
        /// makes long.Parse throw FormatException.
        /// </summary>
        private long getLicenseStoreLastAccessTime()
        {
            long lastAccessTime = 0;
            String lastAccessTimeFromDataStore = null;
            if (licStoreLastAccessTime != null)
            {
                {
                    lastAccessTimeFromDataStore = licStoreLastAccessTime.get(lastAccessTimeKey);
                    if(lastAccessTimeFromDataStore == null)
                        lastAccessTime = updateLicenseStoreLastAccessTime();
                    else
                    {
                        String decryptedKey = null;
                        try
                        {
                            decryptedKey = AutopassCryptoHandler.getDecryptedString(
                                AutopassCryptoHandler.CryptoType.SECRET, lastAccessTimeFromDataStore);
                        }
                        catch (CryptoException exception)
                        {
                            LOG.debug("LicenseStore", MESSAGES.getMessage("exception.pdf.decryption.failed"),exception);
                            throw new LicenseStoreException(7012,MESSAGES.getFormattedMessage("exception.pdf.decryption.failed",
                                cryptoType));
                        }
                        lastAccessTime = long.Parse(decryptedKey);
                    }
                    
                }

            }
            return lastAccessTime;
        }

        /// <summary>
        /// Stores the current UTC time as DateTime ticks (100-nanosecond units since year 1),
        /// encrypted under lastAccessTimeKey, and returns those ticks. An encryption failure raises
        /// LicenseStoreException 7011 before anything is written. With no registry accessor, the
        /// value is returned but not stored.
        /// </summary>
        public long updateLicenseStoreLastAccessTime()
        {
            long currentTimeForKey = DateTime.UtcNow.Ticks;
            String lastAccessTimeForDataStore = null;
            try
            {
                lastAccessTimeForDataStore = AutopassCryptoHandler.getEncryptedString(
                    AutopassCryptoHandler.CryptoType.SECRET, currentTimeForKey.ToString());
            }
            catch (CryptoException exception)
            {
                LOG.debug("updateLicenseStoreLastAccessTime", MESSAGES.getMessage("exception.pdf.encryption.failed"), exception);
                throw new LicenseStoreException(7011, MESSAGES.getFormattedMessage("exception.pdf.encryption.failed", cryptoType));
            }
            if(licStoreLastAccessTime != null)
                licStoreLastAccessTime.put(lastAccessTimeKey, lastAccessTimeForDataStore);
            return currentTimeForKey;
        }

        /// <summary>
        /// This method enables the addition of a valid license into LicenseStore.If calling thread belongs
        /// to the asynchronous calls which are expected to be made to addLicense of LicenseStore ,then  
        /// license is only added to the LicenseStore object residing in memory. Otherwise ,an synchronous
        /// call is made to the Datasource to follow the same operation.
        /// </summary>
        /// <param name="arglics">Licenses of type Licensebean</param>
        /// <returns>License added to LicenseStore</returns>
        public int addLicense(List<License> arglics)
        {
            // Adds without collecting per-license results, so licenses that already exist are
            // skipped without any report.
            return addLicense(arglics, null);
        }
        /// <summary>
        /// Method does not have a plugin point so no place in filter wtr this method needs a
        /// filter addition in blacklisting and overrides and depends on.
        /// Adds the set of license sent , if they are not already present.
        /// </summary>
        /// <param name="arglics"></param>
        /// <param name="addLicenseResult">Returns all the license which could not be 
        /// added along with the reason.</param>
        /// <returns></returns>
        public int addLicense(List<License> arglics, AddLicenseResult addLicenseResult)
        {
            // The comparison set depends on the scheduler. With the scheduler disabled and the
            // data source changed since the last sync, the store is first reloaded from the data
            // source and every entry is reset to DEFAULT. Otherwise the in-memory list is used,
            // including entries flagged REMOVED. A license already in that set is not added again.
            m_configurationBean = ConfigurationManager.getConfiguration(m_autopassGroup);
            LOG.debug("addLicense", "Insdie addLicense");
            List<License> iterableLicence = new List<License>();
            List<License> licenseInDs = new List<License>();
            if (!m_configurationBean.getConfigurationManager().LicenseStoreSchedulerEnabled && licDS.isDirty(lastSyncTimeFromDS))
            {
                licenseInDs.AddRange(LicenseFactory.getLicenses(licDS, m_autopassGroup));
                lock (licenses)
                {

                    licenses.Clear();
                    LOG.debug("addLicense", MESSAGES.getMessage("info.reading.lic.datastore"));
                    foreach (License license in licenseInDs)
                    {
                        if (!licenses.Contains(license))
                        {
                            license.SyncFlag = Constants.LICENSE_DEFAULT;
                            licenses.Add(license);
                        }
                    }
                }
                lastSyncTimeFromDS = licDS.CurrentAccessTime;
            }
            else
            {
                licenseInDs.AddRange(licenses);
            }
            List<License> licsToBeadded = new List<License>();
            // Inputs are checked before the store changes. A null entry throws 1012 and an entry
            // that cannot be decrypted throws 1010; in both cases no license from this call has
            // been added yet.
            foreach (License argLicese in arglics)
            {
                License lic = argLicese;
                if (lic == null)
                {
                    throw new LicenseValidationException(1012,
                        MESSAGES.getFormattedMessage("exception.invalid.password",
                        MESSAGES.getMessage("info.password.null")));
                }
                if (!lic.isDecrypted)
                {
                    try
                    {
                        lic.decrypt();
                    }
                    catch (InvalidLicenseException excep)
                    {
                        LOG.info("addLicense", "Indie InvalidLicenseException");
                        LOG.info("addLicense", excep.StackTrace);
                        throw new LicenseValidationException(1010,
                            MESSAGES.getFormattedMessage("exception.invalid.password",
                                MESSAGES.getMessage("info.password.value.non.decryptable")));
                    }
                }
                LOG.debug("addLicense", "License Decrypted");
                bool alreadyExists = false;


                // An existing license is reported through addLicenseResult with error 1013 instead
                // of being thrown. A new one is flagged ADDED so that the next sync persists it.
                alreadyExists = LicenseUtility.doesLicenseListContainsLicense(licenseInDs, lic);
                if (!alreadyExists)
                {
                    lic.SyncFlag = Constants.LICENSE_ADDED;
                    licsToBeadded.Add(lic);
                    LOG.debug("addLicense", "Add License To store");
                }
                else
                {
                    if (addLicenseResult != null)
                    {
                        addLicenseResult.addInvalidLicense(lic.getRawLicense(),
                        new InvalidLicenseException(1013, 
                            MESSAGES.getMessage("exception.license.exist")));
                    }
                }

            }

            // New licenses are appended to the live list in one step under the lock, and
            // dirtyTimeStamp then marks the store as needing a sync.
            lock (licenses)
            {
                licenses.AddRange(licsToBeadded);
            }

            dirtyTimeStamp = System.DateTime.Now.Ticks; //Setting the time stamp for which data be synchronized

            // With the scheduler disabled, the data source is updated at once. If persisting
            // fails, the licenses from this call are removed from memory again and the
            // DataSourcePersistException is rethrown, so memory does not list licenses that the
            // data source lacks.
            if (!m_configurationBean.getConfigurationManager().LicenseStoreSchedulerEnabled)
            {
                try
                {
                    synchronize(null);
                }
                catch (DataSourcePersistException excep)
                {
                    com.hp.autopassn.common.axa.SupportClass.ICollectionSupport.RemoveAll(licenses, licsToBeadded);
                    throw excep;
                }
            }

            // Only licenses that were actually added are reported as valid.
            if (addLicenseResult != null)
            {
                foreach (License argLicese in licsToBeadded)
                {
                    License lic = argLicese;
                    addLicenseResult.addValidLicense(lic.RawLicense);
                }
            }

            // Events are raised only for newly added licenses. Each feature they cover sends
            // LICENSE_ADDED and FEATURE_DETECTED to every event manager listening to those types,
            // all stamped with one shared time.
            if (licsToBeadded.Count != 0)
            {
                IDictionary<Feature, List<License>> feaLicMap = 
                    LicenseUtility.computeFeatureLicenseListMap(licsToBeadded);

                long eventTime = AutopassNDate.currentTimeMillis();
                //Scanning Feauture to AP Events Map
                foreach (KeyValuePair<Feature, List<License>> pair in feaLicMap)
                {
                    Feature feature = pair.Key;
                    List<License> licInfo = pair.Value;

                    List<AutopassEventManager> eventMan = m_configurationBean.getAutopassEventManager(feature.FeatureID,
                        feature.FeatureVersion);
                    foreach (AutopassEventManager aem in eventMan)
                    {
                        if (aem.isListeningTo(EventType.LICENSE_ADDED))
                        {
                            LicenseUtility.generateLicenseEvent(aem, EventType.LICENSE_ADDED, feature, licInfo, 
                                eventTime, m_autopassGroup);
                        }
                        if (aem.isListeningTo(EventType.FEATURE_DETECTED))
                        {
                            LicenseUtility.generateLicenseEvent(aem, EventType.FEATURE_DETECTED, feature, licInfo, 
                                eventTime, m_autopassGroup);
                        }
                    }
                }
            }
            // Returns the number of new licenses; for example, three inputs of which one already
            // exists return 2.
            return licsToBeadded.Count;
        }



        /// <summary>
        /// Removes the specified License from the LicenseStore
        /// </summary>
        /// <param name="lic ">License object to be deleted from LicenseStore</param>
        /// <returns>void </returns>
        /// <exception cref="LicenseNotFoundException">
        /// License is not be found in store
        /// </exception>
        public virtual void removeLicense(License lic)
        {
            // Marks every stored license with the same LicenseID as REMOVED instead of deleting
            // it; the entry stays in the list until syncWithDataSource flushes it. The previous
            // flag of the last match is kept so that it can be restored if an immediate sync
            // fails.
            bool licenseNotFound = true;
            License removedLic = null;
            String syncFlagPrevious = null;

            lock (licenses)
            {
                foreach (License l in licenses)
                {
                    if (l.LicenseID.Equals(lic.LicenseID))
                    {
                        removedLic = l;
                        syncFlagPrevious = l.SyncFlag;
                        l.SyncFlag = Constants.LICENSE_REMOVED;
                        dirtyTimeStamp = System.DateTime.Now.Ticks; //Setting the time stamp for which data be snchronized
                        LOG.debug("removeLicense", MESSAGES.getFormattedMessage("info.lic.get", l.RawLicense));
                        licenseNotFound = false;
                    }
                }
            }

            // When a match is found, a LICENSE_DELETED event carrying the caller's License object
            // is queued to every event manager that is registered for its feature ID and version
            // and listens to that type.
            if (!licenseNotFound)
            {
                List<License> retObj = new List<License>();
                retObj.Add(lic);
                int featureID = lic.FeatureID;
                String featureVersion = lic.FeatureVersion;
                List<AutopassEventManager> eventList =
                    ConfigurationManager.getConfiguration(m_autopassGroup).
                        getAutopassEventManager(featureID, featureVersion);
                foreach (AutopassEventManager autopassEventManager in eventList)
                {
                    if (autopassEventManager.isListeningTo(EventType.LICENSE_DELETED))
                    {
                        String productCode = autopassEventManager.getProductCode();
                        String productVersion = autopassEventManager.getProductVersion();
                        String productDescription = autopassEventManager.getProductDescription();
                        AutopassEvent report = new LicenseEvent(EventType.LICENSE_DELETED, m_autopassGroup, productCode,
                            productVersion, productDescription,
                            featureID, featureVersion, retObj, null);
                        autopassEventManager.queueEvent(report);
                    }
                }
            }

            // A license that is not in the store raises LicenseNotFoundException 5999, and no flag
            // or event has been changed by then.
            if (licenseNotFound)
            {
                throw new LicenseNotFoundException(5999,
                    MESSAGES.getMessage("exception.invalid.password"));
            }
            else
            {
                // Without the scheduler, the removal is flushed immediately. If persisting fails,
                // the remembered flag is restored and the exception is rethrown.
                if (!ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseStoreSchedulerEnabled)
                {
                    try
                    {
                        synchronize(null);
                    }
                    catch (DataSourcePersistException excep)
                    {
                        if (!NullUtils.isNull(removedLic) && !NullUtils.isNull(syncFlagPrevious))
                            removedLic.SyncFlag = syncFlagPrevious;
                        throw excep;
                    }
                }
            }
        }


        /// <summary>
        /// Removes the set of Licenses in argument from the LicenseStore 
        /// </summary>
        /// <param name="lics ">List of Licenses object to be deleted from LicenseStore</param>
        /// <exception cref="LicenseNotFoundException">
        /// If the Licenses are not found
        /// </exception>
        public void removeLicenseSet(List<License> lics)
        {
            // Flags every stored license whose ID matches any requested license as REMOVED. retObj
            // collects the requested License objects, once for each stored match, and feeds the
            // LICENSE_DELETED events. The call succeeds when at least one license matched;
            // requested IDs with no match are ignored.
            bool licenseNotFound = true;
            License removedLic = null;
            String syncFlagPrevious = null;
            List<License> retObj = new List<License>(); //holds all deleted licenses
            //Go thru the license store and check if the license exists.
            lock (licenses)
            {
                foreach (License l in licenses)
                {
                    for (int i = 0; i < lics.Count; i++)
                    {
                        if (l.LicenseID.Equals(lics[i].LicenseID))
                        {
                            removedLic = l;
                            syncFlagPrevious = l.SyncFlag;
                            retObj.Add(lics[i]);
                            //wait to sync with datasource for removing it from the list.
                            l.SyncFlag = Constants.LICENSE_REMOVED;
                            dirtyTimeStamp = System.DateTime.Now.Ticks; //Setting the time stamp for which data be snchronized
                            LOG.debug("removeLicense", MESSAGES.getFormattedMessage("info.lic.tag", l.RawLicense));
                            licenseNotFound = false;
                        }
                    }
                }
            }

            //fire the LICENSE_DELETED event
            if (!licenseNotFound)
            {
                // Deleted licenses are grouped by feature. Each listening event manager gets one
                // LICENSE_DELETED event per feature, and all events carry the same event time.
                IDictionary<Feature, List<License>> feaLicMap = 
                    LicenseUtility.computeFeatureLicenseListMap(retObj);
                ConfigurationBean tmpConfigurationBean = ConfigurationManager.getConfiguration(m_autopassGroup);
                long eventTime = AutopassNDate.currentTimeMillis();
                //Scanning Feauture to AP Events Map
                foreach (KeyValuePair<Feature, List<License>> pair in feaLicMap)
                {
                    Feature feature = pair.Key;
                    List<License> licInfo = pair.Value;

                    List<AutopassEventManager> eventMan = tmpConfigurationBean.getAutopassEventManager(feature.FeatureID,
                        feature.FeatureVersion);
                    foreach (AutopassEventManager aem in eventMan)
                    {
                        bool licenseDeletedEvent =aem.isListeningTo(EventType.LICENSE_DELETED);
                        if (licenseDeletedEvent)
                        {
                            String productCode = aem.getProductCode();
                            String productVersion = aem.getProductVersion();
                            String productDescription = aem.getProductDescription();
                            LicenseEvent report = new LicenseEvent(EventType.LICENSE_DELETED, m_autopassGroup, productCode, 
                                productVersion, productDescription, feature.FeatureID,
                                feature.FeatureVersion, licInfo, null);
                            report.setEventTimeMillis(eventTime);
                            aem.queueEvent(report);
                        }
                    }
                }
            }

            // LicenseNotFoundException 5997 is raised only when none of the requested licenses was
            // in the store.
            if (licenseNotFound)
            {
                throw new LicenseNotFoundException(5997,
                    MESSAGES.getMessage("exception.no.license.found"));
            }
            else
            {
                // With the scheduler off, the removal is flushed at once. On failure, the last
                // matched license gets its previous flag back before the exception is rethrown.
                if (!ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseStoreSchedulerEnabled)
                {
                    try
                    {
                        synchronize(null);
                    }
                    catch (DataSourcePersistException excep)
                    {
                        if (!NullUtils.isNull(removedLic) && !NullUtils.isNull(syncFlagPrevious))
                        {
                            removedLic.SyncFlag = syncFlagPrevious;
                        }
                        throw excep;
                    }
                }
            }
        }

        /// <summary>
        /// Set the SyncFlag to LICENSE_ADDED or LICENSE_REMOVED for thelicense in license list 
        /// </summary>
        /// <param name="lic">License object to be modified</param>
        /// <param name="flag">Flag</param>
        private void setSyncFlag(License lic, String flag)
        {
            // Sets the flag on every stored license whose LicenseID equals that of lic, under the
            // list lock; when nothing matches, nothing changes.
            lock (licenses)
            {
                foreach (License license in licenses)
                {
                    if (license.LicenseID.Equals(lic.LicenseID))
                    {
                        license.SyncFlag = flag;
                    }
                }
            }
        }
        /// <summary>
        /// Implementation of IDisposable
        /// </summary>
        public void Dispose()
        {
            //Synchronize the license store to the license data store
            synchronize(null);
            //Dispose of managed and unmanaged resources
            Dispose(true);
        }

        /// <summary>
        /// When called with true, runs synchronize once more and then marks the store disposed;
        /// after that, calls to this overload return at once.
        /// </summary>
        protected virtual void Dispose(bool IsDisposing)
        {
            if (_IsDisposed)
                return;

            if (IsDisposing)
            {
                synchronize(null);
            }

            _IsDisposed = true;
        }

        /// <summary>
        /// Creates the instance of LicenseDatastore
        /// </summary>
        /// <exception cref="LicenseStoreException">
        /// In the case of callback mechanism is enabled and datastore object is not set on configuration
        /// or 
        /// Class name for Datastore creation could not be constructed
        /// </exception>
        private LicenseDataSource LicenseDataSource
        {
            // With callbacks enabled, returns the configured callback object and throws 5801 if
            // none is set. Otherwise it builds a class name from NAMESPACE, "License", the
            // configured data source type and "DataSource", and creates that class with its
            // parameterless constructor.
            get
            {
                //Class name for LicenseDataSource
                string licenseDataSourceClass;
                LicenseDataSource licenseDataSource = null;
                ConfigurationBean configurationBean = ConfigurationManager.getConfiguration(m_autopassGroup);

                if (configurationBean.getConfigurationManager().CallBackEnabled)
                {
                    licenseDataSource = configurationBean.getConfigurationManager().CallbackObject;
                    if (licenseDataSource == null)
                    {
                        throw new LicenseStoreException(5801,
                            MESSAGES.getMessage("exception.license.callback.datasource.object.notfound"));
                    }
                }
                else
                {
                    // For example, a type setting of File gives the NAMESPACE value followed by
                    // ".LicenseFileDataSource". If Type.GetType finds no such type it returns null
                    // and Activator.CreateInstance throws; that failure and any other creation
                    // failure become LicenseStoreException 5805.
                    licenseDataSourceClass = NAMESPACE + "." + "License" +
                    configurationBean.getConfigurationManager().LicenseDataSourceType + "DataSource";

                    try
                    {
                        //Instantiate LicenseDataSource
                        licenseDataSource = (LicenseDataSource)Activator.CreateInstance(
                            Type.GetType(licenseDataSourceClass));
                    }
                    catch (Exception)
                    {
                        //Handle either TypeLoadException or ArgumentNullException
                        throw new LicenseStoreException(5805, MESSAGES.getFormattedMessage(
                            "exception.license.datasource.notfound", licenseDataSourceClass));
                    }

                }
                return licenseDataSource;
            }
        }


        /// <summary>
        /// Synchronizes the LicenseStore with LicenseDataSource .This method is called potentialy by
        /// the Timer class object asynchronously in order to maintain the LicenseDataStore in sync with
        /// LicenseStore Object. This method is called in addition to the synchronous synchronization points
        /// for addlicense,deletelicense and getlicense from LicenseStore
        /// </summary>
        public virtual void synchronize(object stateInfo)
        {
            // The timer passes a state object, which is ignored. The local pass runs before the
            // global pass, so cacheLicense already reflects the flush when it is mirrored. A
            // LicenseStoreException from the local pass becomes DataSourcePersistException 5807.
            // The data source locked by syncWithDataSource is released in every case. With licDS
            // null, nothing happens.
            if (licDS != null)
            {
                try
                {
                    // dirtyTimeStamp is read before the pass starts; syncWithDataSource compares
                    // it at the end to detect changes made during the pass.
                    syncWithDataSource(dirtyTimeStamp);
                    syncWithGlobalDataSource();
                }
                catch (LicenseStoreException excep)
                {
                    throw new DataSourcePersistException(5807,
                        excep.AutopassNErrorDetails.CustomMessage);
                }
                finally
                {
                    licDS.releaseDataSource();
                }
            }
        }

        /// <summary>
        /// Synchronization of license store based on differential activity
        /// </summary>
        /// <param name="storeDirtyTime">Exact point of dirty time at the point of synchronization in memory</param>
        private void syncWithDataSource(long storeDirtyTime)
        {
            // Locking on this serializes timer callbacks with synchronous calls, so two passes
            // never interleave; the list lock is taken separately for each change.
            lock (this)
            {
                m_configurationBean = ConfigurationManager.getConfiguration(m_autopassGroup);

                // The pass works on a snapshot taken before reading the data source, so licenses
                // that the merge below adds to memory are not in it.
                License[] licenseArray = AllLicensesArray;

                List<String> licensesInDataSource = new List<String>();

                List<License> licensesInStore = new List<License>();
                // The data source stays locked for the whole pass and is released by synchronize.
                licDS.lockDataSource(false);

                // A failed read leaves licensesInDataSource empty and the pass continues. In that
                // case no DEFAULT license has a stored copy, so each one is flagged REMOVED and
                // dropped from memory below, while nothing is removed from the data source.
                try
                {

                    licensesInDataSource = licDS.getLicenses();
                }
                catch (Exception)
                {
                    //Becomes an empty list - added to handle IO exceptions while reading license data store
                    //Cannot propogate this exception further as this method is also run asynchronously in scheduler
                    //thread and we cannot handle it at the synchronous points

                    //IO error should be suppressed because the file can be corrupted as well
                }

                LOG.debug("SYNC WITH DATASOURCE", "REFRESH-ACTIVITY Started");
                LOG.debug("synchronize", "Datasource locked");
                // Phase one builds licensesInStore, the decrypted view of the data source, and
                // merges into memory any stored license that is not yet known.
                foreach (string licAtDataSource in licensesInDataSource)
                {
                    try
                    {
                        License decryptedLicense = null;
                        //Check if the licCacheHolder contains the license already decrypted else decrypt the license & add in cache
                        cacheLicense.TryGetValue(licAtDataSource, out decryptedLicense);
                        // A cached raw string is used as it is, and only unknown strings are
                        // decrypted. The key-based overload is used when a symmetric key or public
                        // certificate is configured, and the mode-only overload otherwise.
                        if (decryptedLicense == null)
                        {


                            int decmode = m_configurationBean.getAutopassJConfigData().getEnableAutoPassCryptoType();
                            string symmetricKey = m_configurationBean.getAutopassJConfigData().SymmetricKey;
                            Stream publicCertificate = m_configurationBean.getAutopassJConfigData().PublicCertificate;
                            string commonName = m_configurationBean.getAutopassJConfigData().CommonName;
                            if (!StringUtils.isNullOrWhitespace(symmetricKey) || publicCertificate != null)
                            {
                                decryptedLicense = HPCrypto.decryptLicense(licAtDataSource, decmode, symmetricKey, commonName);

                            }
                            else
                            {
                                    decryptedLicense = HPCrypto.decryptLicense(licAtDataSource, decmode);
                            }

                            // Licenses in IPF_LICENSE format whose raw text contains the
                            // characters checked by doesLicenseContainsSpecialChar are skipped
                            // entirely, so they are neither merged nor counted as stored.
                            if(decryptedLicense.licenseFormat == License.LicenseFormat.IPF_LICENSE)
                            {
                                //If baflicense, check for '{',0x1e,0x1f characters
                                if (LicenseUtility.doesLicenseContainsSpecialChar(licAtDataSource))
                                {
                                    //Ignore the license                            
                                    continue;
                                }
                            }                                                       

                            // A stored license is compared with every snapshot entry. It always
                            // joins licensesInStore, but only an unknown one is merged into
                            // memory.
                            bool isLicDuplicated = false;
                            foreach(License lic in licenseArray)
                            {
                                if(LicenseUtility.isDuplicateLicense(lic, decryptedLicense))
                                {
                                    isLicDuplicated = true;
                                    LOG.debug("SYNC WITH DATASOURCE", MESSAGES.getFormattedMessage(
                                        "info.license.exist.store",licAtDataSource));
                                    break;
                                }
                            }
                            
                            licensesInStore.Add(decryptedLicense);
                            if (!isLicDuplicated)
                            {
                                LOG.debug("SYNC WITH DATASOURCE", MESSAGES.getFormattedMessage(
                                                "info.license.exist.store", licAtDataSource));
                                // addLicenseForSync appends it flagged ADDED. The flag is then set
                                // to DEFAULT because the license already exists in the data source
                                // and must not be persisted again.
                                addLicenseForSync(decryptedLicense);
                                setSyncFlag(decryptedLicense, Constants.LICENSE_DEFAULT);
                                LOG.debug("SYNC WITH DATASOURCE", MESSAGES.getFormattedMessage(
                                    "info.lic.added.in.store", licAtDataSource));
                            }
                        }
                        else
                        {
                            licensesInStore.Add(decryptedLicense);
                        }
                    }
                    catch (InvalidLicenseException excep)//unable to decrypt using autopass
                    {
                        // Error 1010 means the string is not a license for this store. Such
                        // strings are recorded once in nonLicenseEntry, compared after trimming.
                        // An InvalidLicenseException with any other code and every CryptoException
                        // leave the string out of both lists.
                        if (excep.AutopassNErrorDetails.ErrorCode == 1010)
                        {
                            //Add to Non license entries
                            bool isNonLicenseEntry = false;
                            foreach (string nonLic in AllNonLicensesArray)
                            {
                                if (licAtDataSource.Trim().Equals(nonLic.Trim()))
                                {
                                    isNonLicenseEntry = true;
                                    LOG.debug("SYNC WITH DATASOURCE", MESSAGES.
                                        getMessage("info.non.lic.string") + licAtDataSource);
                                    break;
                                }
                            }
                            if (!isNonLicenseEntry)
                            {
                                nonLicenseEntry.Add(licAtDataSource);
                                LOG.debug("SYNC WITH DATASOURCE", MESSAGES.getFormattedMessage(
                                    "info.commuter.lic.added", licAtDataSource));
                            }
                        }
                    }
                    catch (CryptoException ) //Does not belong to this
                    {

                    }
                    catch (AutopassNException excep)
                    {
                        //Cannot happen in this case as we are using the no arg constructor
                    }
                }

                //check if our store also contains the items deleted from the datasource
                foreach (License licInMemory in licenseArray)
                {
                    // Phase two checks DEFAULT entries only. foundLicenseInStore starts true and
                    // turns false when a stored copy matches, so true after the loop means the
                    // license has disappeared from the data source, and it is flagged REMOVED.
                    bool foundLicenseInStore = true;
                    if (licInMemory.SyncFlag.Equals(Constants.LICENSE_DEFAULT))
                    {
                        foreach (License license in licensesInStore)
                        {
                            if (LicenseUtility.isDuplicateLicense(licInMemory, license))
                                foundLicenseInStore = false;
                        }
                        if (foundLicenseInStore)
                            setSyncFlag(licInMemory, Constants.LICENSE_REMOVED);
                    }
                }
                // Phase three walks the snapshot by flag and queues the changes for the data
                // source.
                LOG.debug("SYNC WITH DATASOURCE", "FLUSHING ACTIVITY Started");
                LOG.debug("SYNC WITH DATASOURCE", MESSAGES.getFormattedMessage(
                    "info.no.lic.before.flushing", licenseArray.Length));
                //Flush the current state of LicenseStore into LicenseDataStore
                //Look for the states added to be removed and removed to be added from LicenseStore
                List<String> licsToBeRemovedFromDS = new List<String>();
                List<String> licsToBeAddedToDS = new List<String>();
                foreach (License lic in licenseArray)
                {
                    String currentState = lic.SyncFlag;

                    // An ADDED license that is not already stored is queued for persist, flagged
                    // DEFAULT and cached by raw string, so later passes skip decrypting it.
                    if (currentState.Equals(Constants.LICENSE_ADDED))
                    {
                        if (!LicenseUtility.doesListContainsLicense(licensesInStore, lic))
                        {
                            licsToBeAddedToDS.Add(lic.RawLicense);
                            setSyncFlag(lic, Constants.LICENSE_DEFAULT);
                            if (!cacheLicense.ContainsKey(lic.getRawLicense()))
                            {
                                cacheLicense.Add(lic.getRawLicense(), lic);
                            }
                            else
                            {
                                cacheLicense[lic.getRawLicense()] = lic;
                            }
                            LOG.debug("SYNC WITH DATASOURCE", MESSAGES.getFormattedMessage("info.flush.activity",
                                lic.RawLicense.Substring(0, 5), lic.SyncFlag));
                        }
                    }
                    else if (currentState.Equals(Constants.LICENSE_REMOVED))
                    {
                        //If a duplicate license is in the store, it should be removed in the datastore.
                        List<License> duplicateLicenses = LicenseUtility.getAllMatchingLicenseFromList(licensesInStore, lic);
                        // Every stored copy matching a REMOVED license is queued for removal and
                        // dropped from the cache. The license then leaves the in-memory list
                        // whether or not a stored copy existed.
                        if (duplicateLicenses.Count != 0)
                        {
                            foreach (License tmpLic in duplicateLicenses)
                            {
                                licsToBeRemovedFromDS.Add(tmpLic.getRawLicense());
                                cacheLicense.Remove(tmpLic.getRawLicense());
                            }
                        }
                        lock (licenses)
                        {
                            licenses.Remove(lic);
                        }
                    }
                    else if (currentState.Equals(Constants.LICENSE_DEFAULT))
                    {
                        // A DEFAULT license that doesListContainsLicense cannot find among the
                        // stored licenses is dropped from memory only; the data source is left as
                        // it is.
                        if (!LicenseUtility.doesListContainsLicense(licensesInStore, lic))
                        {
                            licenses.Remove(lic);
                        }
                    }
                }

                LOG.debug("SYNC WITH DATASOURCE", MESSAGES.getFormattedMessage(
                "info.flush.activity.lic.remove", licsToBeRemovedFromDS.Count));
                
                // Removals are applied before additions. A failure in either one becomes
                // LicenseStoreException 5807, which ends the pass early and leaves dirtyTimeStamp
                // set.
                if (licsToBeRemovedFromDS.Count != 0)
                {
                    try
                    {
                        //Can throw UnauthorizeAutopassAccessException or DataAccessException
                        licDS.removeLicenseSet(licsToBeRemovedFromDS);
                    }
                    catch (AutopassNException excep)
                    {
                        throw new LicenseStoreException(5807,
                            excep.AutopassNErrorDetails.CustomMessage);
                    }
                }
                LOG.debug("SYNC WITH DATASOURCE", MESSAGES.getFormattedMessage(
                    "info.flush.activity.lic.added", licsToBeAddedToDS.Count));
                
                if (licsToBeAddedToDS.Count != 0)
                {
                    try
                    {
                        //Can throw UnauthorizeAutopassAccessException or DataAccessException
                        licDS.persist(licsToBeAddedToDS);
                    }
                    catch (AutopassNException excep)
                    {
                        throw new LicenseStoreException(5807,
                            excep.AutopassNErrorDetails.CustomMessage);
                    }
                }

                LOG.debug("SYNC WITH DATASOURCE", MESSAGES.getFormattedMessage(
                    "info.no.non.lic.before.flushing", AllNonLicensesArray.Length));
                //Look for Non License entries to be flushed 
                int licDecryptMode = m_configurationBean.getAutopassJConfigData().getEnableAutoPassCryptoType();
                // Non-license strings are tried again. One that now decrypts and is missing from
                // the raw data source list is persisted. Strings that still fail to decrypt are
                // skipped and stay in memory only.
                foreach (String nonLic in AllNonLicensesArray)
                {
                    License lic = null;
                    List<String> licsToBeFlushed = new List<String>();
                    List<String> licsToBeRemoved = new List<String>();
                    try
                    {
                        
                        lic = HPCrypto.decryptLicense(nonLic, licDecryptMode);
                        if (!licensesInDataSource.Contains(nonLic))
                        {
                            licsToBeFlushed.Add(nonLic);
                            LOG.debug("SYNC WITH DATASOURCE", MESSAGES.getFormattedMessage(
                                "info.non.lic.string.added", nonLic));
                        }

                    }
                    catch (InvalidLicenseException excep)
                    {
                        //Ignore and go for the next license string
                    }
                    catch (CryptoException )
                    { }

                    // licsToBeFlushed holds at most this one string, so each persist call writes a
                    // single entry.
                    if (licsToBeFlushed.Count != 0)
                    {
                        try
                        {
                            licDS.persist(licsToBeFlushed);
                        }
                        catch (AutopassNException excep)
                        {
                            throw new LicenseStoreException(5807,
                                excep.AutopassNErrorDetails.CustomMessage);
                        }
                    }
                    if (licsToBeRemoved.Count != 0)
                    {
                        try
                        {
                            licDS.removeLicenseSet(licsToBeRemoved);
                        }
                        catch (AutopassNException)
                        {
                            throw new LicenseStoreException(5807,
                                MESSAGES.getMessage("Exception.flush."));
                        }
                    }
                }

                //Making dirty time as zero if no activity has occurred during last refreshing 
                if (dirtyTimeStamp == storeDirtyTime)
                {
                    // For example, a pass that started with stamp T1 clears it. If addLicense runs
                    // during the pass and sets T2, the stamp survives and the store stays dirty
                    // for the next pass.
                    dirtyTimeStamp = 0;
                }

                LOG.debug("SYNC WITH DATASOURCE", "Last Sync Time :" + lastSyncTimeFromDS);
            }
        }


        /// <summary>
        /// Adds the license at the time of sync between Datastore to LicenseStore
        /// </summary>
        /// <param name="lic">License to be added to LicenseStore</param>
        /// <exception cref="LicenseAlreadyExistException">
        /// </exception>
        /// <exception cref="LicenseValidationException">
        /// </exception>
        private void addLicenseForSync(License lic)
        {
            // A null input and a decryption failure both raise LicenseValidationException 1012. An
            // ID already present among DEFAULT or ADDED licenses raises
            // LicenseAlreadyExistException 1013; an ID held only by a REMOVED entry does not block
            // the add.
            if (lic == null)
            {
                throw new LicenseValidationException(1012,
                    MESSAGES.getFormattedMessage("exception.invalid.password",
                    "password value is null"));
            }
            if (!lic.isDecrypted)
            {
                try
                {
                    lic.decrypt();
                }
                catch (InvalidLicenseException)
                {
                    throw new LicenseValidationException(1012,
                        MESSAGES.getFormattedMessage("exception.invalid.password",
                        "password value is not decryptable"));
                }
            }
            License c;
            License[] licenseArray;
            if (licenses.Count != 0)
            {
               licenseArray = LicensesArray;
                
                for (int i = 0; i < licenseArray.Length; i++)
                {
                    c = licenseArray[i];
                    if (c.LicenseID.Equals(lic.LicenseID))
                        throw new LicenseAlreadyExistException(1013,MESSAGES.getFormattedMessage("exception.password.exist",
                            lic.RawLicense));
                }
            }

            // The new entry is flagged ADDED and marks the store dirty. Callers that know the
            // license is already stored change the flag afterwards.
            lic.SyncFlag = Constants.LICENSE_ADDED;
            lock (licenses)
            {
                licenses.Add(lic);
            }
            dirtyTimeStamp = System.DateTime.Now.Ticks;
            LOG.debug("ADD LICENSE", MESSAGES.getFormattedMessage(
                "info.license.added.store.sync.activity", lic.RawLicense, lic.SyncFlag));
        }


       

        /// <summary>
        /// Delegates to LicenseFactory.validate with this store's data source and group.
        /// </summary>
        public List<String> validate()
        {
            return LicenseFactory.validate(licDS,m_autopassGroup);
        }

        /// <summary>
        /// Drops from the in-memory list each license whose raw string is blacklisted and found in
        /// cacheLicense. The data source, cacheLicense and sync flags are unchanged, and
        /// blacklisted strings that were never cached are not found.
        /// </summary>
        public void notifyListenersForExistingLicenses(BlackListFilter license)
        {
            List<string> raw = license.getAllBlackListedLicenseKeys();
            for (int i = 0; i < raw.Count; i++)
            {
                if (cacheLicense.ContainsKey(raw[i]))
                {
                    licenses.Remove(cacheLicense[raw[i]]);
                }
            }
        }
        /// <summary>
        /// Returns the data source's current access time when it is positive. It returns 0 when
        /// there is no data source, when the time is not positive, or when reading it throws.
        /// </summary>
        public long GetLicenseStoreLastModifiedTime
        {
            get
            {
                try
                {
                    if (licDS != null && licDS.CurrentAccessTime >0L)
                        return licDS.CurrentAccessTime;
                    return 0L;
                }
                catch (Exception)
                {
                    LOG.info("LicenseStore::GetLicenseStoreLastModifiedTime",
                        "Error Occured while retriving the License Store Last ModifiedTime");
                    return 0L;
                }
            }
        }

        /// <summary>
        /// Flag to determine if license store is dirty and needs to be sync with datasource
        /// </summary>
        private bool Dirty
        {
            // True whenever dirtyTimeStamp is non-zero, that is, after an add or remove that no
            // completed sync pass has cleared.
            get
            {
                if (dirtyTimeStamp != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Creation and registration of callback and internal timer object for thread invoking
        /// synchronize method of LicenseStore asynchronously until a Dispose (of the class implementing
        /// IDisposable interface that is stopping ) method is called.
        /// </summary>
        public void ExecuteLicenseSync()
        {
            //Call back notification registartion
            tcb = new TimerCallback(synchronize);
            //get scheduler timer 
            long delay = m_configurationBean.getConfigurationManager().LicenseStoreSchedulerDelay;
            // The configured delay is in seconds and serves as both the first wait and the period
            // in milliseconds: 60 gives a first synchronize after 60000 ms and then one every
            // 60000 ms. A delay of 0 fires once at once. Holding the timer in stateTimer keeps a
            // reference to it while the store lives.
            stateTimer = new Timer(tcb, null, delay * 1000, delay * 1000);
        }

        /// <summary>
        /// Removes the specified license without any ackowledgement to datasource. Logic used for
        /// implementation of synchronization logic of Licensestore with whatever seen in 
        /// LicenseDataSource
        /// </summary>
        /// <param name="lic">LicenseBean object to be deleted from LicenseStore</param>
        /// <exception>
        /// Exception if license not found in LicenseStore
        /// </exception>
        private void removeLicenseForSync(License lic)
        {
            // Matches by raw license text rather than by ID, flags every match REMOVED and marks
            // the store dirty; no match raises LicenseNotFoundException 5999.
            bool licenseNotFound = true;

            lock (licenses)
            {
                foreach (License l in licenses)
                {
                    if (l.RawLicense.Equals(lic.RawLicense))
                    {
                        l.SyncFlag = Constants.LICENSE_REMOVED;
                        System.DateTime time = System.DateTime.Now;
                        dirtyTimeStamp = time.Ticks; //Setting the time stamp for which data be snchronized
                        LOG.debug("removeLicense", MESSAGES.getFormattedMessage("info.lic.get", l.RawLicense));
                        licenseNotFound = false;
                    }
                }
            }

            if (licenseNotFound)
            {
                throw new LicenseNotFoundException(5999, MESSAGES.getMessage("exception.invalid.password"));
            }
        }

        /// <summary>
        /// Brings the global store in line with the keys of cacheLicense, first adding and then
        /// removing. Failures are logged at info level and never thrown, so an error in the global
        /// store cannot fail a local sync.
        /// </summary>
        public void syncWithGlobalDataSource()
        {

            List<String> licToAdd = new List<String>();
            
            // Keys are entered into globalCacheLicense as they are queued, before persist runs.
            foreach (KeyValuePair<String, License> item in cacheLicense)
            {
                if (!globalCacheLicense.ContainsKey(item.Key))
                {
                    licToAdd.Add(item.Key);
                    globalCacheLicense.Add(item.Key,item.Value);
                }
            }
            LOG.debug("SYNC WITH Global DATASOURCE", MESSAGES.getFormattedMessage(
                "info.flush.activity.lic.added", licToAdd.Count));
                        
            if (licToAdd.Count != 0)
            {
                try
                {
                    //Can throw UnauthorizeAutopassAccessException or DataAccessException
                    licGlobalStore.persist(licToAdd);
                }
                catch (Exception excep)
                {
                    LOG.info("SYNC WITH GLOBAL DATASOURCE->persist", excep.Message);
                }
            }


            // Keys known to the global store but no longer cached locally are removed from
            // globalCacheLicense and then from the global store.
            List<String> licToRemove = new List<String>();

            foreach (KeyValuePair<String, License> item in globalCacheLicense)
            {
                if (!cacheLicense.ContainsKey(item.Key))
                {
                    licToRemove.Add(item.Key);
                }
            }

            foreach (String item in licToRemove)
            {
                globalCacheLicense.Remove(item);
            }
            LOG.debug("SYNC WITH DATASOURCE", MESSAGES.getFormattedMessage(
                "info.flush.activity.lic.remove", licToRemove.Count));
            // removeLicenseSet is called even when the list is empty.
            try
            {
                //Can throw UnauthorizeAutopassAccessException or DataAccessException
                licGlobalStore.removeLicenseSet(licToRemove);
            }
            catch (Exception excep)
            {
                    LOG.info("SYNC WITH GLOBAL DATASOURCE->removeLicenseSet", excep.Message);
            }


        }

    }//End of LicenseStore

    
}//End of license namespace
