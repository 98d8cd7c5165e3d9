/*
 * Keeps an in-memory cache of commuter licenses that are stored as raw license text in a data
 * source, and adds, removes, replaces and looks up those licenses. Reads reload the cache from the
 * data source whenever it reports changes or the dirty timestamp is zero. Each write first zeroes
 * that timestamp and then sets it from the data source's access time on success, so a failed write
 * leaves the cache marked for reload. Removed licenses have their signature recorded in a tracking
 * map, which reloads use to skip licenses already checked in. Lookups apply clock-tamper handling
 * before returning, and additions and startup raise FEATURE_DETECTED events for listening event
 * managers.
 */
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.license.server;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.registry;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.util;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace com.hp.autopassn.core.license.commuter
{
    public class CommuterLicenseStore : AbstractLicenseStore
    {
        /// <summary>
        /// The store only handles licenses whose PasswordType is 201 or 301; every filter below
        /// tests against these two values.
        /// </summary>
        private static readonly int m_onlineCommuterliceneType = 201;
        private static readonly int m_offlineCommuterliceneType = 301;
        private CommuterDataSource commuterDataSource;
        private static readonly Assembly PACKAGE = typeof(CommuterLicenseStore).Assembly;
        private static readonly String CLASS = typeof(CommuterLicenseStore).FullName;
        private static readonly MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static readonly Logger LOG = Logger.getLogger(CLASS);

        /// <summary>
        /// Zero means the cache must be rebuilt from the data source on the next getLicense;
        /// otherwise it holds the data source's last access time, which isDirty compares against.
        /// </summary>
        private long m_dirtyTimeStamp = 0;
        private Boolean m_result = false;
        /// <summary>
        /// Cache of parsed licenses; getLicense(Feature) replaces it with a new list on reload, and
        /// other methods add to or remove from it.
        /// </summary>
        private List<License> m_licenses = new List<License>();

        /// <summary>
        /// Maps a license signature to the time it was checked in; removeLicenses writes entries
        /// and the lookups read them to skip or flag licenses.
        /// </summary>
        private CommuterSecretKey tracking = null;
        private String m_autopassGroup = null;


        public CommuterLicenseStore(CommuterDataSource argCommuterDataSource,
       CommuterSecretKey argCommuterSecretKey, String argAutopassGroup)
            : base(argAutopassGroup)
        {
            this.commuterDataSource = argCommuterDataSource;
            this.tracking = argCommuterSecretKey;
            this.m_autopassGroup = argAutopassGroup;

        }

        /// <summary>
        /// Persists the raw text of every given license as one batch; on failure it logs and throws
        /// LicenseStoreException, and on success it updates the cache and notifies listeners.
        /// </summary>
        public void addLicense(List<License> argLicenseList, DescriptionBean argDescriptionBean, FloatingLicenseStatusManager.LicenseAction argAction)
        {
            List<String> m_list = new List<String>();
            ConfigurationBean m_Configuration = ConfigurationManager.getConfiguration(m_autopassGroup);
            List<License> licenseList = new List<License>();

            foreach (License l in argLicenseList)
            {
                m_list.Add(l.RawLicense);
                licenseList.Add(l);
            }

            // Zeroed before persisting so that if persist fails or throws, the next getLicense
            // reloads instead of trusting a stale timestamp.
            m_dirtyTimeStamp = 0;

            m_result = commuterDataSource.persist(m_list, argDescriptionBean);

            if (m_result)
            {
                m_licenses.AddRange(argLicenseList);
                // EMPTY suppresses the status notification but not the cache update.
                if (argAction != FloatingLicenseStatusManager.LicenseAction.EMPTY)
                {
                    FloatingLicenseStatusManager.notifyAddLicense(argLicenseList, argAction);
                }
            }
            else
            {
                LOG.error("CommuterLicenseStore.addLicense()", MESSAGES.getMessage("info.commuter.unable.add"));
                throw new LicenseStoreException(MESSAGES.getMessage("info.commuter.unable.add"));
            }

            m_dirtyTimeStamp = commuterDataSource.getCurrentAccessTime();

            // Only ADD and CHECKOUT raise FEATURE_DETECTED events; licenses are grouped by feature
            // and every event in one call shares the same timestamp.
            if (argAction == FloatingLicenseStatusManager.LicenseAction.ADD || argAction == FloatingLicenseStatusManager.LicenseAction.CHECKOUT)
            {
                if (licenseList.Count > 0)
                {

                    IDictionary<Feature, List<License>> featureLicenseListMap = LicenseUtility.computeFeatureLicenseListMap(licenseList);

                    long timeStamp = AutopassNDate.currentTimeMillis();

                    foreach (KeyValuePair<Feature, List<License>> entry in featureLicenseListMap)
                    {
                        Feature feature = entry.Key;
                        List<License> featLicenseList = entry.Value;

                        // The event managers come from the configuration of this store's group,
                        // looked up by feature ID and version.
                        List<AutopassEventManager> autopassEventManagerList = m_Configuration.getAutopassEventManager(feature.FeatureID, feature.FeatureVersion);

                        foreach (AutopassEventManager autopassEventManager in autopassEventManagerList)
                        {
                            if (autopassEventManager.isListeningTo(EventType.FEATURE_DETECTED))
                            {
                                LicenseUtility.generateLicenseEvent(autopassEventManager, EventType.FEATURE_DETECTED, feature,
                                    featLicenseList, timeStamp, m_autopassGroup);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works on a copy because removeLicenses removes entries from m_licenses while it iterates
        /// its argument, which would fail if it were iterating the cache itself.
        /// </summary>
        public List<License> removeAll(FloatingLicenseStatusManager.LicenseAction argAction)
        {
            List<License> m_list = new List<License>();
            m_list.AddRange(m_licenses);
            removeLicenses(m_list, argAction);
            m_licenses.Clear();
            return m_list;
        }

        /// <summary>
        /// getLicense returns a new list, so removeLicenses can edit the cache while it iterates
        /// the matches.
        /// </summary>
        public override List<License> removeLicense(com.hp.autopassn.core.Feature argFeature, FloatingLicenseStatusManager.LicenseAction argAction)
        {
            List<License> m_list = getLicense(argFeature);
            List<License> lRemoveLicenses = removeLicenses(m_list, argAction);

            return lRemoveLicenses;
        }

        public List<License> getAllLicenses()
        {

            return getLicense(null);
        }

        /// <summary>
        /// Returns the licenses matching the feature, or all cached licenses when the feature is
        /// null, reloading the cache first if the data source changed or the timestamp is zero.
        /// </summary>
        public override List<License> getLicense(com.hp.autopassn.core.Feature argFeature)
        {
            List<License> m_list = new List<License>();

            License m_license = null;

            Boolean m_isMatch = true;
            Boolean m_skip = true;
            String m_hash = null;
            String m_optTime = null;

            // This local list of raw strings hides the field of the same name; the cache is
            // reached through this.m_licenses.
            List<String> m_licenses = new List<String>();
            if (commuterDataSource.isDirty(m_dirtyTimeStamp) || m_dirtyTimeStamp == 0)
            {
                // A reload discards the old cache entirely, so licenses removed in the data source
                // drop out here.
                this.m_licenses = new List<License>();

                m_licenses = commuterDataSource.getLicenses();

                foreach (String m_licenseText in m_licenses)
                {
                    m_skip = false;
                    try
                    {
                        m_license = new FloatingLicense(m_licenseText);
                    }
                    catch (Exception ex)
                    {
                        LOG.error("CommuterLicenseStore.getLicense()",
                                ex.ToString());
                        // Text that cannot be parsed as a FloatingLicense is logged and left out
                        // of the cache.
                        continue;
                    }
                    if (m_license.PasswordType == m_onlineCommuterliceneType
                            || m_license.PasswordType == m_offlineCommuterliceneType)
                    {
                        try
                        {
                            m_hash = com.hp.autopassn.common.util.SignatureCalculator.signature(m_licenseText);
                        }
                        catch (ObjectDisposedException ode)
                        {
                            LOG.error("CommuterLicenseStore.getLicense()", ode.ToString());
                        }
                        // A tracking entry means the license was checked in earlier, so it is
                        // logged and kept out of the cache even though its text is still stored.
                        m_optTime = tracking.get(m_hash);
                        if (m_optTime != null)
                        {
                            LOG.error("CommuterLicenseStore.getLicense()",
                                MESSAGES.getFormattedMessage("error"
                                        + ".license.already.checked.in",
                                    m_license.RawLicense));
                            m_skip = true;
                        }
                        else
                        {
                            // Duplicate text in the data source is detected with the License
                            // type's equality and added once.
                            if (this.m_licenses.Contains(m_license))
                            {
                                LOG.debug("CommuterLicenseStore.getLicense()",
                                    MESSAGES.getFormattedMessage("error"
                                        + ".license.duplication",
                                            m_license.RawLicense));
                                m_skip = true;
                            }
                            else
                            {
                                m_skip = false;
                            }
                        }
                        if (!m_skip)
                        {
                            this.m_licenses.Add(m_license);
                        }
                    }
                }
                if (argFeature != null)
                {
                    foreach (License tmp in this.m_licenses)
                    {
                        m_license = tmp;
                        // The feature matches only if both the ID and the version are equal; for
                        // example, ID 10 version "1.0" does not match a license for ID 10 version
                        // "2.0".
                        m_isMatch = (argFeature.FeatureID == m_license.FeatureID)
                                && argFeature.FeatureVersion.Equals(m_license
                                        .FeatureVersion);

                        if (m_isMatch)
                        {
                            m_list.Add(m_license);
                        }
                    }
                }
                else
                {
                    m_list.AddRange(this.m_licenses);
                }
            }
            else
            {

                // On the cached path, a feature lookup also requires a commuter PasswordType, and
                // a tracked license is logged but still returned.
                if (argFeature != null)
                {
                    foreach (License tmp in this.m_licenses)
                    {
                        m_license = tmp;
                        m_isMatch = argFeature.FeatureID == m_license.FeatureID
                                && argFeature.FeatureVersion.Equals(m_license
                                        .FeatureVersion);
                        if (m_isMatch
                                && (m_license.PasswordType == m_onlineCommuterliceneType || m_license.PasswordType == m_offlineCommuterliceneType))
                        {
                            m_hash = LicenseUtility.getLicenseSignature(m_license);
                            m_optTime = tracking.get(m_hash);
                            if (m_optTime != null)
                            {
                                LOG.error("CommuterLicenseStore.getLicense()",
                                        MESSAGES.getFormattedMessage("error"
                                                + ".license.already.checked.in",
                                                m_license.RawLicense));
                            }
                            m_list.Add(m_license);
                        }
                    }
                }
                else
                {
                    m_list.AddRange(this.m_licenses);
                }
            }

            // Records the access time so later calls skip the reload until the data source changes
            // again.
            m_dirtyTimeStamp = commuterDataSource.getCurrentAccessTime();

            ClockTamper m_CT = ConfigurationManager.getConfiguration(m_autopassGroup).getClockTampering();

            // On a tampered clock, addClockTamperLicense is applied to the result only once the
            // grace period is exceeded; otherwise the last access time is updated, but only when
            // tampering is tracked.
            if (m_CT.checkIfMachineIsClockTampered())
            {
                if (m_CT.checkIfExceedsGracePeriod(true))
                {
                    m_CT.addClockTamperLicense(m_list);
                }
            }
            else
                if (ClockTamper.isClockTamperingTracked)
                m_CT.updateLicenseStoreLastAccessTime(false);
            return m_list;
        }



        /// <summary>
        /// Runs a full getLicense lookup, so it can reload the cache; a LicenseStoreException
        /// counts as no license found.
        /// </summary>
        public override bool checkIfLicenseExists(com.hp.autopassn.core.Feature argFeature)
        {
            List<License> licenseList = new List<License>();
            try
            {
                licenseList = getLicense(argFeature);
            }
            catch (LicenseStoreException ex1)
            {
            }

            return licenseList.Count == 0 ? false : true;
        }

        /// <summary>
        /// Returns false when removeLicenses gives back an empty list, and true when it removes the
        /// single license, since on success it returns the list it was given.
        /// </summary>
        public override Boolean removeLicense(License argLicense, FloatingLicenseStatusManager.LicenseAction argAction)
        {

            List<License> m_list = new List<License>();
            List<License> m_missing_license = new List<License>();
            m_list.Add(argLicense);

            m_missing_license = removeLicenses(m_list, argAction);

            if (m_missing_license.Count == 0)
            {
                return false;
            }
            m_list = null;

            // Removes each returned license from the cache and unlocks the returned licenses, then
            // refreshes the timestamp.
            for (int i = m_missing_license.Count, j = 0; j < i; j++)
            {
                m_licenses.Remove(m_missing_license[j]);
            }
            unlockLicenses(m_missing_license);
            m_dirtyTimeStamp = commuterDataSource.getCurrentAccessTime();
            return true;
        }

        /// <summary>
        /// Deletes the raw text of the commuter-type licenses from the data source as one set; on
        /// success every given license is unlocked, tracked, dropped from the cache and reported,
        /// and the same list is returned.
        /// </summary>
        public List<License> removeLicenses(List<License> argLicenseList, FloatingLicenseStatusManager.LicenseAction argAction)
        {
            List<String> m_list = new List<String>();
            License m_license;
            String m_hash;

            foreach (License tmp in argLicenseList)
            {
                m_license = tmp;
                // Licenses of other PasswordTypes are not sent to the data source, but the loop
                // below still tracks, uncaches and reports them.
                if (m_license.PasswordType == m_onlineCommuterliceneType
                        || m_license.PasswordType == m_offlineCommuterliceneType)
                {
                    m_list.Add(m_license.RawLicense);
                }
            }

            // Left at zero if removeLicenseSet fails, so the next read rebuilds the cache from
            // whatever the data source still holds.
            m_dirtyTimeStamp = 0;

            m_result = commuterDataSource.removeLicenseSet(m_list);

            if (m_result)
            {
                m_hash = null;

                unlockLicenses(argLicenseList);

                foreach (License tmp in argLicenseList)
                {
                    m_license = tmp;
                    try
                    {
                        m_hash = com.hp.autopassn.common.util.SignatureCalculator.signature(m_license
                                .RawLicense);

                        // The current local time is stored under the license's signature, which
                        // makes later reloads skip this license text.
                        tracking.put(m_hash, DateTime.Now.ToString());
                    }
                    catch (ObjectDisposedException ode)
                    {
                        LOG.error("CommuterLicenseStore.getLicense()", ode.ToString());
                    }

                    m_licenses.Remove(m_license);
                    FloatingLicenseStatusManager.notifyRemoveLicense(m_license, argAction);
                }
                m_dirtyTimeStamp = commuterDataSource.getCurrentAccessTime();
                return argLicenseList;
            }
            else
            {
                // Nothing is unlocked, tracked or removed from the cache when the data source
                // reports failure.
                throw new LicenseStoreException(
                    MESSAGES.getMessage("info.Unable.Remove.All.licenses.file"));
            }
        }

        /// <summary>
        /// Queries the data source directly by a description flag and value, bypassing the cache
        /// and leaving the dirty timestamp unchanged.
        /// </summary>
        public List<License> getLicense(bool argIsDescription, String argValue)
        {
            List<License> m_licenseList = new List<License>();
            FloatingLicense m_license = null;
            String m_licenseSignature = null;
            String m_optTime = null;

            List<String> m_licenses = commuterDataSource.getLicenses(argIsDescription,argValue);

            foreach (String tmp in m_licenses)
            {
                try
                {
                    m_license = new FloatingLicense(tmp);
                    if (m_license.PasswordType == m_onlineCommuterliceneType ||
                        m_license.PasswordType == m_offlineCommuterliceneType)
                    {
                        m_licenseSignature = com.hp.autopassn.common.util.SignatureCalculator.signature(m_license.RawLicense);
                        m_optTime = tracking.get(m_licenseSignature);

                        // A missing tracking entry or the value "NA" in any letter case counts as
                        // not checked in; any other value excludes the license.
                        if (m_optTime == null || m_optTime.Equals("NA", StringComparison.InvariantCultureIgnoreCase))
                        {
                            m_licenseList.Add(m_license);
                        }
                        else
                        {
                            LOG.error("CommuterLicenseStore.getLicense()",
                                MESSAGES.getFormattedMessage("error"
                                    + ".license.already.checked.in",
                                        m_license.RawLicense));
                        }
                    }
                }
                catch (ObjectDisposedException ode)
                {
                    LOG.error("CommuterLicenseStore.getLicense()", ode.ToString(), ode);
                }
                catch (InvalidLicenseException ile)
                {
                    LOG.error("CommuterLicenseStore.getLicense()", ile.ToString(), ile);
                }
            }

            // Applies the same clock-tamper handling as getLicense(Feature) to this result.
            ClockTamper m_CT = ConfigurationManager.getConfiguration(m_autopassGroup).getClockTampering();

            if (m_CT.checkIfMachineIsClockTampered())
            {
                if (m_CT.checkIfExceedsGracePeriod(true))
                {
                    m_CT.addClockTamperLicense(m_licenseList);
                }
            }
            else
                if (ClockTamper.isClockTamperingTracked)
            {
                m_CT.updateLicenseStoreLastAccessTime(false);
            }

            return m_licenseList;
        }

        public override List<License> getAllLicenses(ProductDefinition argProductDefinition)
        {
            return null;
        }

        /// <summary>
        /// Compares raw license text against the current cache only, under a lock on this store,
        /// and never reloads from the data source.
        /// </summary>
        public override Boolean checkIfLicenseExists(License argLicense)
        {
            List<License> licenseList = new List<License>();
            Boolean isLicenseExists = false;
            lock (this)
            {
                try
                {
                    foreach (License license in m_licenses)
                    {
                        if (license.RawLicense.Equals(argLicense.RawLicense))
                        {
                            isLicenseExists = true;
                            break;
                        }
                    }
                }
                catch (LicenseStoreException ex1)
                {
                    isLicenseExists = false;
                }
            }
            return isLicenseExists;
        }

        /// <summary>
        /// An empty input list yields false, because removeLicenses returns its argument unchanged
        /// when it succeeds.
        /// </summary>
        public override Boolean removeLicense(List<License> argLicense, FloatingLicenseStatusManager.LicenseAction argAction)
        {
            List<License> m_missing_licenses = removeLicenses(argLicense, argAction);

            if (m_missing_licenses.Count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// After replacing the raw text, zeroing the timestamp forces getAllLicenses to reload, and
        /// the reloaded list becomes the cache.
        /// </summary>
        public override Boolean replace(License argOldLicense, License argNewLicense)
        {
            m_result = commuterDataSource.replace(argOldLicense.RawLicense, argNewLicense.RawLicense);
            m_dirtyTimeStamp = 0;
            m_licenses = getAllLicenses();

            return m_result;
        }

        /// <summary>
        /// This function creats a FEATURE_DETECTED event which includes the full
        /// List of cached commuter licenses for the ProductContext. This function
        /// is to be called after intial startup when all events with registered
        /// AutopassEvent objects have been instantiated.
        /// </summary>
        public void generateFeatureDetectedEvents(String productContext)
        {
            // Uses the configuration of this store's group to find the event managers for each
            // feature.
            ConfigurationBean configuration = ConfigurationManager.getConfiguration(m_autopassGroup);

            if (m_licenses != null && m_licenses.Count > 0)
            {

                LOG.debug("generateFeatureDetectedEvents", "Commuter licenses is not empty");
                IDictionary<Feature, List<License>> featureLicenseListMap =
                        LicenseUtility.computeFeatureLicenseListMap(m_licenses);

                long timeStamp = AutopassNDate.currentTimeMillis();

                // All events raised in one call share a single timestamp taken before the loop.
                foreach (KeyValuePair<Feature, List<License>> entry in featureLicenseListMap)
                {
                    Feature feature = entry.Key;
                    LOG.debug("generateFeatureDetectedEvents", "Generate feature detected event for " + feature);
                    List<License> featLicenseList = entry.Value;
                    List<AutopassEventManager> autopassEventManagerList =
                            configuration.getAutopassEventManager(feature.FeatureID, feature.FeatureVersion);

                    foreach (AutopassEventManager autopassEventManager in autopassEventManagerList)
                    {
                        // Only event managers whose product context equals the argument, ignoring
                        // case, receive events, and only if they listen for FEATURE_DETECTED.
                        if (autopassEventManager.getProductContext().Equals(productContext, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (autopassEventManager.isListeningTo(EventType.FEATURE_DETECTED))
                            {
                                LOG.debug("generateFeatureDetectedEvents", "Generated feature detected event for " + feature);
                                LicenseUtility.generateLicenseEvent(autopassEventManager, EventType.FEATURE_DETECTED,
                                        feature, featLicenseList, timeStamp, m_autopassGroup);
                            }
                        }
                    }
                }
            }
        }

    }
}
