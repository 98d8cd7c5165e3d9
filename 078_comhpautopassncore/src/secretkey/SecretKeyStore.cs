/*
 * Keeps InstantOn secret keys in an in-memory dictionary keyed by an encrypted "featureId:version"
 * string, loaded through a SecretKeyAccessor and written back through it. Each getSecretKey call
 * adds the whole days elapsed since the key's last use to its used-day count, stamps today's UTC
 * date and marks the store dirty. When the group's configuration enables the scheduler, a timer
 * writes dirty changes, reloads the dictionary when the data source reports a modification, and
 * stops itself once every InstantOn license is past its duration. With the scheduler off, reads
 * persist at once and reload on demand. createSecretKey and getSecretKey serialize on the instance
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

using com.hp.autopassn.common.message;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.util;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.exception.crypto;
using com.hp.autopassn.services.crypto;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.secretkey
{
    /// <summary>
    ///  This is the in memory secretkey store that is maintained for good performance (reduced usage of IO). This store
    ///  caches all the secretkeys to memory and persists them at on every update to file. SecretKeyStore stores the count of
    ///  total days used. This is updated whenever the product key retrieval is performed.
    /// </summary>
    public class SecretKeyStore
    {
        /// <summary>
        ///  Indicates that the in memory secret keys hold changes that are not yet persisted.
        /// </summary>
        private volatile bool isDirty;

        /// <summary>
        /// To Encrypt and Decrypt the secretKeys before storing it.
        /// </summary>
        private static AutopassCryptoHandler CryptoHandler;

        /// <summary>
        /// Build Secret Key timer
        /// </summary>
        private System.Threading.Timer secKeySchedulerTimer = null;

        /// <summary>
        /// Secretkey Scheduler callback
        /// </summary>
        private System.Threading.TimerCallback secKeyTimerCallBack = null;

        /// <summary>
        /// Seckey Sync thread
        /// </summary>
        private System.Threading.Thread secKeySchedulerThread = null;

        /// <summary>
        ///  Package name.
        /// </summary>
        private static readonly Assembly PACKAGE;

        /// <summary>
        ///  Class name
        /// </summary>
        private static readonly string CLASS;

        /// <summary>
        /// Dictionery of Secret key objects
        /// </summary>
        private Dictionary<string, SecretKey> hmSecretKeys = null;

        /// <summary>
        /// Flag to indicate whether secret key file has been updated
        /// </summary>
        private bool isSecretKeyUpdated = false;

        /// <summary>
        /// To load message properties file.
        /// </summary>
        private static MessageImpl MESSAGES;

        /// <summary>
        /// To log log file entries.
        /// </summary>
        private static Logger LOG;

        /// <summary>
        /// Selects the configuration for every ConfigurationManager lookup and is passed to each
        /// SecretKeyAccessor this store creates.
        /// </summary>
        private String m_autopassGroup;
        private SecretKeyDataSource m_secretKeyDataSource;
        private SecretKeyAccessor m_secKeyAccessor;

        /// <summary>
        /// Only read and written through PerformCleanFlag.
        /// </summary>
        private bool s_performCleanFlag = false;

        /// <summary>
        /// Holds the periodic sync timer built by ExecuteSecretKeySync; stopSecKeyStoreScheduler
        /// disposes it and sets it back to null.
        /// </summary>
        public System.Threading.Timer stateTimer = null;

        /// <summary>
        /// When true, the finalizer skips its final persist.
        /// </summary>
        public bool cleanupPerformed = false;

        /// <summary>
        /// Resolves the assembly, the full type name, the message source and a logger named after
        /// that type, once for all instances.
        /// </summary>
        static SecretKeyStore()
        {
            PACKAGE = typeof(SecretKeyStore).Assembly;
            CLASS = typeof(SecretKeyStore).FullName;
            MESSAGES = MessageFactory.getMessageSource();
            LOG = Logger.getLogger(CLASS);
        }

        /// <summary>
        ///  This constructor takes the data source and reads the preoperties the secret key object
        ///  from the file/database.
        /// </summary>
        /// <param name="argSecretKeyDataSource"></param>
        public SecretKeyStore(SecretKeyDataSource argSecretKeyDataSource, string argAutopassGroup)
        {
            // The group and data source are stored before initialisation because
            // initSecretKeyStore builds the accessor from them.
            m_autopassGroup = argAutopassGroup;
            m_secretKeyDataSource = argSecretKeyDataSource;
            isDirty = false;

            // A CryptoException from creating the handler or from initialisation is logged rather
            // than thrown, so the object is still constructed.
            try
            {
                // CryptoHandler is static, so each new store replaces the handler shared by all
                // instances.
                CryptoHandler = new AutopassCryptoHandler();

                initSecretKeyStore();
            }
            catch (CryptoException e)
            {
                LOG.error("SecretKeyStore: ", MESSAGES.getMessage("info.Error.getting.Secretkey.Crypto.Handler"), e);
            }
        }

        /// <summary>
        /// Common method to read seckeys from XML and schedule sync if enabled
        /// </summary>
        private void initSecretKeyStore()
        {
            m_secKeyAccessor = new SecretKeyAccessor(m_secretKeyDataSource, m_autopassGroup);
            LOG.debug("initSecretKeyStore", MESSAGES.getMessage("info.ReadSecretKeyObject.initSecretKeyStore"));
            // A null result from the accessor is replaced by an empty dictionary, so later lookups
            // and writes have a map to use.
            hmSecretKeys = m_secKeyAccessor.readSecretKeyObject();

            if (hmSecretKeys == null)
            {
                hmSecretKeys = new Dictionary<string, SecretKey>();
            }

            // The scheduler only starts when the group's configuration enables it; otherwise
            // getSecretKey handles reloading and persisting itself.
            if (ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager()
                .SecretKeySchedulerEnabled)
            {
                startSecKeyStoreScheduler();
            }
            else
            {
                LOG.debug("initSecretKeyStore", MESSAGES.getMessage("info.Secret.Key.Scheduler.NOT.enabled"));
            }
        }

        /// <summary>
        ///  Stores the secret key into the in memory secretkey store and calls the persistence method.
        /// </summary>
        /// <param name="iFeatureId"></param>
        /// <param name="strFeatureVer"></param>
        /// <param name="objSecretKey"></param>
        /// <returns>bool</returns>
        public virtual bool createSecretKey(int iFeatureId, string strFeatureVer, SecretKey objSecretKey)
        {
            string encByKey;
            lock (this)
            {
                // The lookup key is "featureId:version", for example 12:1.0, encoded with the Base
                // mode so it matches the keys getSecretKey and isAllIOExpired build.
                encByKey = iFeatureId + ":" + strFeatureVer;

                LOG.debug(
                    "createSecretKey: ",
                    MESSAGES.getMessage("info.InstantOn.Key"),
                    encByKey);

                string encodedstr = HPCrypto.encryptString(encByKey, HPCrypto.EncryptionMode.Base);

                LOG.debug(
                    "createSecretKey: ",
                    MESSAGES.getMessage("info.Encoded.InstantOn.Key"),
                    encodedstr);

                // An existing entry for the same feature and version is replaced, so duplicates
                // overwrite rather than fail on Add.
                if (hmSecretKeys.ContainsKey(encodedstr))
                {
                    hmSecretKeys[encodedstr] = objSecretKey;
                }
                else
                {
                    hmSecretKeys.Add(encodedstr, objSecretKey);
                }

                // The whole dictionary is written straight away instead of setting isDirty; the
                // method returns true on every path that does not throw.
                m_secKeyAccessor.writeSecretKeyObject(hmSecretKeys);
                return true;
            }
        }

        /// <summary>
        ///  Returns a specific secret key for a given feature ID and feature version.
        /// </summary>
        /// <param name="iFeatureID"></param>
        /// <param name="strFeatureVersion"></param>
        /// <returns>SecretKey</returns>
        public virtual SecretKey getSecretKey(int iFeatureID, string strFeatureVersion)
        {
            lock (this)
            {
                int iUsedDayCount;
                string strDecodedObj;

                DateTime dtCurrentDate;
                DateTime dtLastUseDate;

                long seconds = -1;
                long actualLastUseDateSeconds = -1;
                iUsedDayCount = -1;
                strDecodedObj = "";

                string strObjectToBeSearched = null;

                string logId = "getSecretKey";

                // strDecodedObj starts empty, so this yields the plain "featureId:version" text
                // that is both encoded for lookup and shown in messages.
                strDecodedObj = strDecodedObj + iFeatureID + ":" + strFeatureVersion;
                LOG.debug(
                    logId,
                    MESSAGES.getMessage("info.InstantOn.Key"),
                    strDecodedObj);

                try
                {
                    strObjectToBeSearched = HPCrypto.encryptString(strDecodedObj, HPCrypto.EncryptionMode.Base);

                }
                catch (CryptoException e)
                {
                    LOG.error(logId, e.Message, e);
                    // The rethrown CryptoException keeps only the original message.
                    throw new CryptoException(e.Message);
                }

                LOG.debug(
                    logId,
                    MESSAGES.getMessage("info.Encoded.InstantOn.Key"),

                    strObjectToBeSearched);

                // Reloads from storage before the lookup only when no scheduler is running, the
                // data source is flagged modified and at least one InstantOn license is not yet
                // fully expired.
                if ((!ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().SecretKeySchedulerEnabled) && (SecretKeyAccessor.seckeyDS.SecretKeyModified) && (!isAllIOExpired()))
                {
                    //Always read the on-demand as multiple parallel instance might exists
                    //this is a rare case,affect performance a bit, but work well atleast once
                    hmSecretKeys = m_secKeyAccessor.readSecretKeyObject();
                }

                SecretKey objSecretKey;
                // First lookup uses the Base encoding; if that finds nothing, the key is looked up
                // again under its AES256 encoding.
                hmSecretKeys.TryGetValue(strObjectToBeSearched, out objSecretKey);
                if (objSecretKey == null)
                {
                    //Look the key up with AES256 encryption to find the migrated IO.
                    try
                    {
                        // If AES256 encoding throws, the error is logged and strObjectToBeSearched
                        // keeps the Base string, so the second lookup misses and the key is
                        // reported as not found.
                        strObjectToBeSearched = AutopassCryptoHandler.getEncryptedString(AutopassCryptoHandler.CryptoType.AES256, strDecodedObj);
                    }
                    catch (CryptoException e)
                    {
                        LOG.error(logId, e.Message, e);
                    }

                    hmSecretKeys.TryGetValue(strObjectToBeSearched, out objSecretKey);

                    if (objSecretKey == null)
                    {
                        LOG.debug(logId, "SecretKey Not Found for: " + strDecodedObj);
                        // Error 7015 is raised when neither encoding finds a key.
                        throw new SecretKeyNotFoundException(7015, MESSAGES.getFormattedMessage("exception.seckey.notfound", strDecodedObj));
                    }
                    else
                    {
                        // A key found only by its AES256 encoding gets BIsMigrated false, which
                        // exempts it from the validity check below.
                        objSecretKey.BIsMigrated = false;
                    }
                }
                else
                {
                    objSecretKey.BIsMigrated = true;
                }

                // Error 7014 is raised only for keys found by the Base lookup whose
                // BIsValidSecretKey is false.
                if (!objSecretKey.BIsValidSecretKey && objSecretKey.BIsMigrated)
                {
                    LOG.error(logId, MESSAGES.getMessage("info.SecretKey.Found") + strDecodedObj);
                    throw new SecretKeyNotValidException(7014, MESSAGES.getFormattedMessage("exception.invalid.secretkey", strDecodedObj));
                }

                LOG.debug(logId, MESSAGES.getMessage("info.After.Reading.Key") + objSecretKey);

                dtCurrentDate = DateTime.UtcNow;
                // Today's UTC date is truncated to midnight so day differences count calendar
                // days, and the stored last-use date is always a midnight value.
                dtCurrentDate = new DateTime(dtCurrentDate.Year, dtCurrentDate.Month, dtCurrentDate.Day, 0, 0, 0, 0);
                dtLastUseDate = objSecretKey.DateOfLastUse;

                LOG.debug(logId, MESSAGES.getMessage("info.Last.use.date.before.update") + dtLastUseDate);

                iUsedDayCount = objSecretKey.UsedDayCount;
                // The pre-update count is kept so isAllIOExpired can tell whether this call is the
                // one that pushed the key past its duration.
                int lastUsed = iUsedDayCount;
                LOG.debug(logId, MESSAGES.getMessage("info.Used.days.count.before.update") + iUsedDayCount);

                seconds = AutopassNDate.GetSecondsFromEpoch(dtCurrentDate);
                actualLastUseDateSeconds = AutopassNDate.GetSecondsFromEpoch(dtLastUseDate);

                long daysUsedSec = seconds - actualLastUseDateSeconds;
                // Whole days since last use; for example a last use two days earlier gives 172800
                // seconds, 172800 / 86400 = 2, so the count grows by 2, while a same-day call
                // gives 0 and leaves it unchanged.
                int diffDays = (int)(daysUsedSec / 86400);
                if (diffDays > 0)
                {
                    iUsedDayCount += diffDays;
                }
                else if (diffDays < 0)
                {
                    // A last-use date later than today gives a negative difference, and the count
                    // grows by exactly one day regardless of how far back the clock moved.
                    LOG.warn(logId, MESSAGES.getMessage("info.1day.subtracted.IO.remaining.Days.Penalty.backdating"));
                    //Backdating detected: add 1 day as penalty.
                    iUsedDayCount += 1;
                }

                LOG.debug(logId, MESSAGES.getMessage("info.Last.use.date.before.update") + dtLastUseDate);
                LOG.debug(logId, MESSAGES.getMessage("info.Used.days.count.before.update") + iUsedDayCount);

                objSecretKey.UsedDayCount = iUsedDayCount;
                objSecretKey.DateOfLastUse = dtCurrentDate;

                LOG.debug(logId, ("Before Writing Key" + objSecretKey));

                // The updated key is stored back under whichever encoded form matched, Base or
                // AES256.
                if (hmSecretKeys.ContainsKey(strObjectToBeSearched))
                {
                    hmSecretKeys[strObjectToBeSearched] = objSecretKey;
                }
                else
                {
                    hmSecretKeys.Add(strObjectToBeSearched, objSecretKey);
                }
                // Marks the change for the scheduler's next persist; with the scheduler off the
                // direct persist below clears it again.
                isDirty = true;

                // With no scheduler, the change is written immediately unless every InstantOn
                // license is already expired; the feature arguments let the call that first
                // crosses the duration still be written.
                if ((!ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().SecretKeySchedulerEnabled) && (!isAllIOExpired(iFeatureID, strFeatureVersion, lastUsed)))
                {
                    persist();
                }
                return objSecretKey;
            }

        }

        /// <summary>
        /// To Check if all the installed IO's are expired and to know if we can stop the scheduler
        /// </summary>
        /// <returns></returns>
        private bool isAllIOExpired()
        {
            // Passing 0 and null disables the per-feature exception, so only the plain expiry
            // count decides.
            return isAllIOExpired(0, null, 0);
        }

        /// <summary>
        /// To Check if all the installed IO's are expired and to know if we can stop the scheduler
        /// </summary>
        /// <returns></returns>
        private bool isAllIOExpired(int argFeatureID, string argFeatureVersion, int argLastUsedDayCount)
        {
            // Returns true only when there is at least one InstantOn license and each of them is
            // past its duration; returns false as soon as any license still has days left.
            int IOLicenseCount = 0;
            int ExpiredIOLicenses = 0;

            LicenseStore licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseStore;
            License[] licenses = licenseStore.LicensesArray;
            string logId = "isAllIOExpired";

            foreach (License license in licenses)
            {
                // Licenses of other password types are ignored and do not count towards either
                // total.
                if (license.PasswordType == AutopassPasswordTypeMap.InstantOn)
                {
                    IOLicenseCount++;
                    try
                    {
                        // A modified data source triggers a reload before each lookup, so the
                        // counts compared are those in storage.
                        if (SecretKeyAccessor.seckeyDS.SecretKeyModified)
                        {
                            refresh();
                        }
                        string interestedFeatureIdVersion = license.FeatureID + ":" + license.FeatureVersion;
                        string secretKey = HPCrypto.encryptString(interestedFeatureIdVersion, HPCrypto.EncryptionMode.Base);

                        SecretKey seckeyObj = hmSecretKeys[secretKey];
                        if (seckeyObj == null)
                        {
                            LOG.debug(logId, MESSAGES.getMessage("info.secret.keys.not.found"));
                            return false;
                        }

                        int iUsedDayCount = seckeyObj.UsedDayCount;
                        int iODuration = license.IODuration;
                        // Remaining days of zero or more mean not expired; for example a duration
                        // of 30 with 30 used days gives 0 and returns false, while 31 used days
                        // gives -1 and counts as expired.
                        int remIODays = iODuration - iUsedDayCount;
                        if (remIODays >= 0)
                        {
                            return false;
                        }
                        else
                        {
                            // The exception applies only when a caller passes the feature being
                            // read.
                            if (argFeatureVersion != null && argFeatureID != 0)
                            {
                                string HPNetIPFeatureIdVersion = argFeatureID + ":" + argFeatureVersion;
                                string HPNetIPSecretKey = HPCrypto.encryptString(HPNetIPFeatureIdVersion, HPCrypto.EncryptionMode.Base);
                                if (HPNetIPSecretKey.Equals(secretKey, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // For that feature, a key whose count was below the duration
                                    // before this read and is above it now is treated as not
                                    // expired; for example duration 30, previous count 29, new
                                    // count 32 returns false, so getSecretKey still persists the
                                    // crossing.
                                    if ((argLastUsedDayCount < iODuration) && (iUsedDayCount > iODuration))
                                        return false; // Expired with fresh starter and after & before duration reached
                                }
                            }
                            ExpiredIOLicenses++;
                        }

                    }
                    catch (SecretKeyReadException)
                    {
                        // Read failures and other exceptions are logged, and that license is
                        // counted neither as expired nor as active.
                        LOG.info(logId, "SecretKeyReadException");
                    }
                    catch (Exception)
                    {
                        LOG.info(logId, "Exception");
                    }
                }
            }

            // With no InstantOn licenses at all, IOLicenseCount is 0 and the result is false.
            if ((IOLicenseCount != 0) && (IOLicenseCount == ExpiredIOLicenses))
            {
                LOG.debug(logId, "ExpiredIOLics = ExpiredIOLics");
                LOG.debug(logId, MESSAGES.getMessage("info.All.IO.Licenses.expired.STOP.SCHEDULER"));
                return true;
            }

            LOG.debug(logId, MESSAGES.getMessage("info.All.IO.Licenses.NOT.expired"));
            return false;
        }

        public virtual bool PerformCleanFlag
        {
            get
            {
                return s_performCleanFlag;
            }

            set
            {
                s_performCleanFlag = value;
            }
        }

        /// <summary>
        /// Start the Secret Key store scheduler
        /// </summary>
        public void startSecKeyStoreScheduler()
        {
            if (ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().SecretKeySchedulerEnabled)
            {
                // The thread only creates the timer in ExecuteSecretKeySync; the periodic work
                // then runs on timer callbacks.
                secKeySchedulerThread = new System.Threading.Thread(new ThreadStart(ExecuteSecretKeySync));
                secKeySchedulerThread.Start();
            }
        }

        /// <summary>
        /// Synchronize Secret Key Store based on the Schedule
        /// </summary>
        /// <param name="stateInfo"></param>
        public void secKeySynchronize(Object stateInfo)
        {
            string logId = "ExecuteLicenseSync";

            // Dirty changes are written before any reload, because refresh replaces the whole
            // dictionary and would otherwise drop unsaved day counts.
            try
            {
                if (isDirty)
                {
                    LOG.debug(logId, MESSAGES.getMessage("info.Updating.Secret.Key.files.through.Scheduler"));
                    persist();
                }
                else
                {
                    LOG.debug(logId, MESSAGES.getMessage("info.isDirty.false.Sync.NOT.required"));
                }

                if (SecretKeyAccessor.seckeyDS.SecretKeyModified)
                {
                    LOG.debug(logId, MESSAGES.getMessage("info.Files.NOT.same.Refresh.required"));
                    refresh();
                }
                else
                {
                    LOG.debug(logId, MESSAGES.getMessage("info.Files.same.Refresh.NOT.required"));
                }

                // When every InstantOn license has expired there is nothing left to count, so the
                // scheduler persists and stops.
                if (isAllIOExpired())
                {
                    stopSecKeyStoreScheduler();
                }
                else
                {
                    LOG.debug(logId, MESSAGES.getMessage("info.Scheduler.NOT.stopped.some.IOs.NOT.expired"));
                }
            }
            catch (Exception e)
            {
                LOG.debug(logId, MESSAGES.getMessage("info.Exception.Scheduled.Task.Secret.Key") + e.Message);
            }
        }

        public void ExecuteSecretKeySync()
        {
            secKeyTimerCallBack = new TimerCallback(secKeySynchronize);
            //Starts the thread with Delay for Syncronization
            stateTimer = new Timer(secKeyTimerCallBack, null, 1000L, ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().SecretKeyStoreSchedulerDelay * 1000L);
        }

        /// <summary>
        /// Compare secretkey store in file system with the secret key in memory
        /// and provide proper error constants and status
        /// </summary>
        /// <param name="strProductKey">base64 encoded secret key</param>
        /// <param name="fileUsedDayCount">Usage count of secret key in store</param>
        /// <returns>true=On-Demand License Agent Secret key Store has greater usage count
        ///        false = On-Demand License Agent Secret key Store has lesser usage count</returns>
        public virtual bool comparewithStore(string strProductKey, int fileUsedDayCount)
        {
            // Returns true only when the key is in memory and its in-memory count exceeds the
            // stored one; for example a stored count of 5 against an in-memory count of 7 gives
            // true, and a missing key gives false.
            if (hmSecretKeys != null)
            {
                SecretKey skObj;
                hmSecretKeys.TryGetValue(strProductKey, out skObj);
                if (skObj != null)
                {
                    int runTimeUsedDayCount = skObj.UsedDayCount;
                    if (fileUsedDayCount < runTimeUsedDayCount)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public virtual SecretKey getStoreSecKeyObject(string strProductKey)
        {
            // The dictionary indexer throws KeyNotFoundException for an unknown key instead of
            // returning null.
            return hmSecretKeys[strProductKey];
        }

        /// <summary>
        /// Stop the Secret key sync reason
        /// </summary>
        public virtual void stopSecKeyStoreScheduler()
        {
            LOG.debug("stopSecKeyStoreScheduler", "Stop Scheduler");
            // Pending changes are written before the timer goes away; write and read failures are
            // logged so the timer is still disposed.
            try
            {
                persist();
            }
            catch (SecretKeyWriteException e)
            {
                LOG.debug("stopSecKeyStoreScheduler", e.Message);
            }
            catch (SecretKeyReadException e)
            {
                LOG.debug("stopSecKeyStoreScheduler", e.Message);
            }

            if (stateTimer != null)
            {
                stateTimer.Dispose();
                stateTimer = null;
            }
        }

        private void persist()
        {
            // An empty or null dictionary is never written, so an empty map cannot replace stored
            // keys; isDirty is cleared in every case.
            if (hmSecretKeys != null && (hmSecretKeys.Count != 0))
            {
                m_secKeyAccessor.writeSecretKeyObject(hmSecretKeys);
            }
            isDirty = false;
        }

        public virtual void refresh()
        {
            // Replaces the in-memory dictionary with the stored one, discarding any changes not
            // yet persisted.
            hmSecretKeys = m_secKeyAccessor.readSecretKeyObject();
        }

        ~SecretKeyStore()
        {
            // The final persist runs unless cleanupPerformed was set; only AutopassNException is
            // caught and logged.
            if (!cleanupPerformed)
            {
                try
                {
                    persist();
                }
                catch (com.hp.autopassn.exception.AutopassNException e)
                {
                    LOG.info("~SecretKeyStore", e.AutopassNErrorDetails.CustomMessage);
                }
            }
        }

        public void deleteSecretKeys()
        {
            m_secKeyAccessor.deleteSecretKeys();
        }

        public SecretKeyAccessor getSecretKeyAccessor()
        {
            return m_secKeyAccessor;
        }

        public SecretKeyAccessor resetSecretKeyAccessor()
        {
            // Builds a fresh accessor for the same data source and group; the in-memory dictionary
            // is kept.
            m_secKeyAccessor = new SecretKeyAccessor(m_secretKeyDataSource, m_autopassGroup);
            return m_secKeyAccessor;
        }

        public void exit()
        {
        }

        /// <summary>
        /// Runs the same persist, refresh and expiry-stop steps as secKeySynchronize on a given
        /// store, logging at info level under the method name supplied at construction.
        /// </summary>
        private class SecretKeySyncRunnable : IThreadRunnable
        {
            private string methodName;
            private SecretKeyStore enclosingInstance;

            public SecretKeySyncRunnable(string methodName, SecretKeyStore enclosingInstance)
            {
                InitBlock(methodName, enclosingInstance);
            }

            private void InitBlock(string methodName, SecretKeyStore enclosingInstance)
            {
                this.methodName = methodName;
                this.enclosingInstance = enclosingInstance;
            }

            public SecretKeyStore Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
            }

            /// <summary>
            /// Any exception is logged, so a failure in one step ends this run without propagating.
            /// </summary>
            public virtual void Run()
            {
                try
                {
                    if (Enclosing_Instance.isDirty)
                    {
                        LOG.info(methodName, MESSAGES.getMessage("info.Updating.Secret.Key.files.through.Scheduler"));
                        Enclosing_Instance.persist();
                    }
                    else
                    {
                        LOG.info(methodName, MESSAGES.getMessage("info.isDirty.false.Sync.NOT.required"));
                    }

                    if (SecretKeyAccessor.seckeyDS.SecretKeyModified)
                    {
                        LOG.info(methodName, MESSAGES.getMessage("info.Files.NOT.same.Refresh.required"));
                        Enclosing_Instance.refresh();
                    }
                    else
                    {
                        LOG.info(methodName, MESSAGES.getMessage("info.Files.same.Refresh.NOT.required"));
                    }

                    if (Enclosing_Instance.isAllIOExpired())
                    {
                        Enclosing_Instance.stopSecKeyStoreScheduler();
                    }
                    else
                    {
                        LOG.info(methodName, MESSAGES.getMessage("info.Scheduler.NOT.stopped.some.IOs.NOT.expired"));
                    }
                }
                catch (Exception e)
                {
                    LOG.info(methodName, MESSAGES.getMessage("info.Exception.Scheduled.Task.Secret.Key") + e.Message);
                }
            }
        }
    }
}
