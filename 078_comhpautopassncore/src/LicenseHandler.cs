using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using com.hp.autopassn.bean;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.autopassntracker;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.consumable;
using com.hp.autopassn.core.enforce;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.install;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.license.host;
using com.hp.autopassn.core.license.server;
using LicenseStore = com.hp.autopassn.core.license.LicenseStore;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.report;
using com.hp.autopassn.core.secretkey;
using com.hp.autopassn.core.usage;
using com.hp.autopassn.core.usage.providers;
using com.hp.autopassn.core.vud;
using com.hp.autopassn.core.vuh;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.util;
using com.hp.autopassn.services.crypto;
using com.hp.autopassj.common.core;
using com.hp.autopassn.cp;
using com.hp.autopassn.core.autoDiscover;
using com.hp.autopassn.core.license.concurrent;
using com.hp.autopassn.core.ls.web.service.bean;

namespace com.hp.autopassn.core
{
    /// <summary>
    /// Holds per-instance state: the group name, a ConfigurationManager, the shared Enforcer and
    /// Reporter, and the clock-tampering listeners. The message source and the overage cache are
    /// static, so they are shared across all instances.
    /// </summary>
    public sealed class LicenseHandler
    {
        private static readonly System.Reflection.Assembly PACKAGE = typeof(com.hp.autopassn.core.LicenseHandler).Assembly;
        private static readonly string CLASS = typeof(LicenseHandler).FullName;
        private static readonly Logger LOG = Logger.getLogger(CLASS);
        /// <summary>
        /// Static, so every init call replaces the message source for all handlers in the process,
        /// not only for this one.
        /// </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        /// <summary>
        /// Created on the first registration. Until then it stays null, and both notification and
        /// removal treat the null list as having no listeners.
        /// </summary>
        private List<ClockTamperingListener> clockTamperingListenerList = null;

        /// <summary>
        /// Both are built by init with the group name. Methods that use these fields directly,
        /// rather than building a new Enforcer, fail until init has run. Examples are
        /// reportLicense, the remove methods, getLicenseType and the date-based detail sets.
        /// </summary>
        internal Enforcer enforcer = null;
        internal Reporter reporter = null;

        /// <summary>
        /// Static and created lazily by setMaxOverageAllowed or by the usage methods, so overage
        /// percentages set through one handler are seen by all of them.
        /// </summary>
        private static OverageCacheFactory theOverageCache = null;

        /// <summary>
        /// Holds the handler that is registered for this group: either this instance or one adopted
        /// from an earlier registration. The guarded methods throw error 6000 while it is null,
        /// which is the case before init and after exit.
        /// </summary>
        private LicenseHandler s_licenseHandler = null;
        /// <summary>
        /// Owned by this instance. init configures it, and exit reads its scheduler flags and
        /// stores before calling setAutoPassExitProperties.
        /// </summary>
        private ConfigurationManager m_configurationManager = new ConfigurationManager();

        /// <summary>
        /// Key into the static ConfigurationManager group table. It is passed to every Enforcer,
        /// Installer and LicenseEnforcer this class builds, so all their work lands in the same
        /// group's stores.
        /// </summary>
        private String m_autopassGroup = null;

        public LicenseHandler()
        {
        }

        /// <summary>
        /// Convenience overload that takes the product definition path from the
        /// "autopassn.pd.file.path" property.
        /// </summary>
        public void init(com.hp.autopassn.common.util.Properties argAutopassJProperties, LicenseDataSource argCallback,
                        LicenseDataSourceScheduler argDatasourceScheduler, SecretKeyScheduler argSecretKeyScheduler,
                        SecretKeyDataSource argsekKeyDataSource)
        {
            init(argAutopassJProperties, argCallback, argDatasourceScheduler, argSecretKeyScheduler, argsekKeyDataSource, argAutopassJProperties.getProperty("autopassn.pd.file.path"));
            // Runs after the full init, which sets the default message source on its last line, so
            // callers of this overload end up with the core message source instead.
            MESSAGES = MessageFactory.getMessageSource("AutopassNCommon.Messages-Core");
        }

        /// <summary>
        /// Ordering matters. The group must be resolved before configureAutopassJ and before the
        /// Enforcer and Reporter are built, because all of them are constructed with
        /// m_autopassGroup.
        /// </summary>
        public void init(com.hp.autopassn.common.util.Properties argAutopassJProperties, LicenseDataSource argCallback, LicenseDataSourceScheduler argDatasourceScheduler, SecretKeyScheduler argSecretKeyScheduler, SecretKeyDataSource argsekKeyDataSource, string productDefinitionPath)
        {
            LOG.debug("LicenseHandler", "Inside init");
            // Sets m_autopassGroup and s_licenseHandler, and may register this instance in the
            // shared group table.
            initGroup(argAutopassJProperties);

            m_configurationManager.configureAutopassJ(argAutopassJProperties, argCallback, argDatasourceScheduler, argSecretKeyScheduler, argsekKeyDataSource, productDefinitionPath);

          // create the enforcer and reporter objects

            enforcer = new Enforcer(m_autopassGroup);
            reporter = new Reporter(m_autopassGroup);

            // Resets the static message source to the default. The five-argument overload
            // overrides this right after the call returns.
            MESSAGES = MessageFactory.getMessageSource();

        }

        // to get the PD configuration mode used
        public string getProductDefinitionMode(com.hp.autopassn.common.util.Properties argAutopassJProperties)
        {
            // Returns the property value exactly as stored, with no default or validation applied.
            string value = argAutopassJProperties.getProperty("autopassn.pd.datasource.type");
            return value;
        }

        /// <summary>
        /// Works out which handler owns the group and records it in s_licenseHandler.
        /// </summary>
        private void initGroup(com.hp.autopassn.common.util.Properties argAutopassJProperties)
        {
            m_autopassGroup = argAutopassJProperties.getProperty("autopassn.group");
            bool overwriteGroup = false;
            // The overwrite flag is parsed only when present and non-empty. Convert.ToBoolean
            // accepts "true" or "false" in any case and throws FormatException for any other text.
            if (argAutopassJProperties.getProperty("autopassn.overwrite.group") != null && !argAutopassJProperties.getProperty("autopassn.overwrite.group").Equals(""))
            {
                overwriteGroup = Convert.ToBoolean(argAutopassJProperties.getProperty("autopassn.overwrite.group"));
            }
            // A missing or empty group name falls back to the fixed default group, so handlers
            // initialised without a group share one configuration.
            if (m_autopassGroup == null || m_autopassGroup.Equals(""))
            {
                // reset to default values
                m_autopassGroup = "AUTOPASS_DEFAULT_GROUP";
            }

            // Registers a new ConfigurationBean pointing at this handler when overwrite is
            // requested or the group is not yet known. Otherwise the existing registration is
            // kept.
            if ((overwriteGroup) || (!ConfigurationManager.getGroupInformation().ContainsKey(m_autopassGroup)))
            {
                ConfigurationBean cfg = new ConfigurationBean();
                cfg.setLicenseHandler(this);
                s_licenseHandler = this;
                ConfigurationManager.setConfiguration(m_autopassGroup, cfg);
            }
            else
            {
                // Adopts the handler that was registered first for the group. This instance's
                // guarded calls then succeed as long as that handler exists.
                s_licenseHandler = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler();
            }

        }

        /// <summary>
        /// Tears down group resources: it resets the product definition store singleton, stops any
        /// running schedulers, applies the exit properties and then clears s_licenseHandler.
        /// </summary>
        public void exit()
        {
            // reset the singleton product definition and license stores
            ProductDefinitionStore.Instance.resetProductDefinitionStore();

            // If du admin is not set the scheduler will be null for clean up for handling ACDU scenario
            if (m_configurationManager.SecretKeySchedulerEnabled)
            {
                SecretKeyStore m_secretKeyStore = ConfigurationManager.getConfiguration(m_autopassGroup).getSecretKeyStore();
                if (null != m_secretKeyStore)
                {
                    if (m_secretKeyStore.stateTimer != null)
                    {
                        m_secretKeyStore.stopSecKeyStoreScheduler();
                    }
                }
            }

            // Unlike the secret key store, the license store is read from this instance's own
            // ConfigurationManager.
            if (m_configurationManager.LicenseStoreSchedulerEnabled)
            {
                LicenseStore m_licenseStore = m_configurationManager.LicenseStore;
                if (null != m_licenseStore)
                {
                    m_licenseStore.stopLicStoreScheduler();
                }
            }
            m_configurationManager.setAutoPassExitProperties();
            // After this, every method guarded on s_licenseHandler throws until init runs again.
            s_licenseHandler = null;
        }

        /// <summary>
        /// Returns one aggregated license for the product context, converted through
        /// LicenseUtility.
        /// </summary>
        public License getLicenseStatus(String argProductContext, Lock argLock)
        {
            License license = null;
            bool argExplicit = false;
            // Error 6000 here means init has not run or exit has already been called.
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            Enforcer enforcer = new Enforcer(m_autopassGroup);
            LOG.debug("getLicenseStatus", MESSAGES.getMessage ("info.get.license.status"));
            // Explicit is fixed to false for this query. An empty result throws 5997 instead of
            // returning null.
            List<License> licenses = enforcer.getAllAggregatedLicenses(argProductContext, argExplicit, getLock(argLock));
            if (licenses.Count == 0)
            {
                throw new AutopassNException(5997, MESSAGES.getMessage ("exception.no.license.found"));
            }
            int size = licenses.Count;
            int mode = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseModel;
            FeatureDetails concurrentFeatureDetails;
            if (mode == 2)
            {
                for (int index = 0; index < size; index++)
                {
                    License tempLicense = licenses[index];
                    if ((tempLicense.PasswordType == 101) || (tempLicense.PasswordType == 401) || (tempLicense.PasswordType == 501))
                    {
                        concurrentFeatureDetails = new FeatureDetails();
                        concurrentFeatureDetails.FeatureID = tempLicense.FeatureID;
                        concurrentFeatureDetails.FeatureVersion = tempLicense.FeatureVersion;
                    }
                }
            }

            // Stops at the first license whose PasswordType is 0. If there is none, the last
            // license in the list is kept. For example, types [101, 0, 0] select index 1, and
            // types [101, 401] select index 1, the last one.
            for (int i = 0; i < size; i++)
            {
                license = licenses[i];
                if (license.PasswordType == 0)
                {
                    break;
                }
            }
            LOG.debug("getLicenseStatus", MESSAGES.getMessage ("info.get.license.status.done"));
            // Only the selected license is converted and returned. The rest of the aggregated list
            // is dropped.
            return LicenseUtility.fetchOvKey4LicenseFromRawLicense(license);

        }

        /// <summary>
        /// Returns every aggregated license for one feature, filtered by feature ID and version.
        /// </summary>
        public List<License> getLicenseDetail(String argProductContext, Lock argLock, int argFeatureID, String argFeatureVersion)
        {
            List<License> licenses = new List<License>();
            bool argExplicit = false;
            string validString = "X";
            // Passed by reference to the enforcer. Any value it writes back is not used by this
            // overload.
            DateTime minDateValue = DateTime.Now;
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            Enforcer enforcer = new Enforcer(m_autopassGroup);
            LOG.debug("getLicenseDetail", MESSAGES.getMessage ("info.get.license.status.detail"));

            List<License> aggregratedLicensesList = enforcer.getAllAggregatedLicenses(argProductContext, argExplicit, getLock(argLock), ref minDateValue);
            if (aggregratedLicensesList.Count == 0)
            {
                throw new AutopassNException(5997, MESSAGES.getMessage ("exception.no.license.found"));
            }
            for (int index = aggregratedLicensesList.Count, i = 0; i < index; ++i)
            {
                License tempLicense = aggregratedLicensesList[i];
                if (tempLicense.FeatureID == argFeatureID)
                {
                    string tempFeatureVersion = tempLicense.FeatureVersion;
                    // A license matches when its version or the requested version is "X" in any
                    // case, or when the two versions are exactly equal. For example, a request for
                    // "x" matches versions "1.0" and "2.0", and a license marked "X" matches any
                    // request.
                    if (tempFeatureVersion.Equals(validString, StringComparison.InvariantCultureIgnoreCase) || argFeatureVersion.Equals(validString, StringComparison.InvariantCultureIgnoreCase) || tempFeatureVersion.Equals(argFeatureVersion))
                    {
                        if ((tempLicense.PasswordType == 101) || (tempLicense.PasswordType == 401) || (tempLicense.PasswordType == 501))
                        {
                            FeatureDetails concurrentFeatureDetails = new FeatureDetails();
                            concurrentFeatureDetails.FeatureID = tempLicense.FeatureID;
                            concurrentFeatureDetails.FeatureVersion = tempLicense.FeatureVersion;
                        }
                        licenses.Add(tempLicense);
                    }
                }
            }

            // Aggregation can return licenses for other features only. In that case the filtered
            // list is empty, and the error uses the info message rather than the exception
            // message.
            if (licenses.Count == 0)
            {
                LOG.debug("getLicenseDetail", MESSAGES.getMessage ("info.no.license.found"));
                throw new AutopassNException(5997, MESSAGES.getMessage ("info.no.license.found"));
            }
            LOG.debug("getLicenseDetail", MESSAGES.getMessage ("info.get.license.status.detail.done"));
            return LicenseUtility.fetchOvKey4LicensesFromRawLicenses(licenses);
        }

        // for Assumed Date calculation
        public List<License> getLicenseDetail(String argProductContext, Lock argLock, int argFeatureID, String argFeatureVersion, ref DateTime ExpDate)
        {
            // Same filter as the previous overload. The caller's ExpDate is passed by reference to
            // the enforcer, so whatever the enforcer writes into it reaches the caller.
            List<License> licenses = new List<License>();
            bool argExplicit = false;
            string validString = "X";

            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            if (NullUtils.isNull(ExpDate))
            {
                throw new AutopassNException(7025, MESSAGES.getMessage ("exception.date.is.null"));
            }
            Enforcer enforcer = new Enforcer(m_autopassGroup);
            LOG.debug("getLicenseDetail", MESSAGES.getMessage ("info.get.license.status.detail"));

            // The caller's date drives the aggregation here, instead of the current time used by
            // the previous overload.
            List<License> aggregratedLicensesList = enforcer.getAllAggregatedLicenses(argProductContext, argExplicit, getLock(argLock), ref ExpDate);
            if (aggregratedLicensesList.Count == 0)
            {
                throw new AutopassNException(5997, MESSAGES.getMessage ("exception.no.license.found"));
            }
            for (int index = aggregratedLicensesList.Count, i = 0; i < index; ++i)
            {
                License tempLicense = aggregratedLicensesList[i];
                if (tempLicense.FeatureID == argFeatureID)
                {
                    string tempFeatureVersion = tempLicense.FeatureVersion;
                    if (tempFeatureVersion.Equals(validString, StringComparison.InvariantCultureIgnoreCase) || argFeatureVersion.Equals(validString, StringComparison.InvariantCultureIgnoreCase) || tempFeatureVersion.Equals(argFeatureVersion))
                    {
                        if ((tempLicense.PasswordType == 101) || (tempLicense.PasswordType == 401) || (tempLicense.PasswordType == 501))
                        {
                            FeatureDetails concurrentFeatureDetails = new FeatureDetails();
                            concurrentFeatureDetails.FeatureID = tempLicense.FeatureID;
                            concurrentFeatureDetails.FeatureVersion = tempLicense.FeatureVersion;
                        }
                        licenses.Add(tempLicense);
                    }
                }
            }

            if (licenses.Count == 0)
            {
                LOG.debug("getLicenseDetail", MESSAGES.getMessage ("info.no.license.found"));
                throw new AutopassNException(5997, MESSAGES.getMessage ("info.no.license.found"));
            }
            LOG.debug("getLicenseDetail", MESSAGES.getMessage ("info.get.license.status.detail.done"));
            return LicenseUtility.fetchOvKey4LicensesFromRawLicenses(licenses);
        }

        // with validation of interDependentFeatures
        public List<Result> getLicenseDetail(String argProductContext, Lock argLock, DateTime argExpDate, List<FeatureDetails> argFeatureDetailsList, bool islockToLicenseFlag, com.hp.autopassn.common.interfaces.Properties customProperties)
        {
            // Checks out the requested features with validation against argExpDate. Requests with
            // a bad ID or version come back as invalid results instead of stopping the whole call.
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            if (NullUtils.isNull(argExpDate))
            {
                throw new AutopassNException(7025, MESSAGES.getMessage ("exception.date.is.null"));
            }

            List<Result> resultList = new List<Result>();

            LOG.debug("getLicenseDetail", MESSAGES.getMessage ("info.get.license.status.detail"));

            // Validation runs first. If no request is valid, the validation results themselves are
            // returned, and each of them carries its error details.
            List<Result> validationResultList = validateFeatures(argFeatureDetailsList, true, false);
            List<FeatureDetails> featureDetailsToProceesList = getValidFeaturesToProcess(validationResultList);
            if (featureDetailsToProceesList.Count == 0)
            {
                return validationResultList;
            }

            // The enforcer sees only the valid requests, so the invalid ones never reach checkout.
            LicenseEnforcer licEnforcer = new LicenseEnforcer(getLock(argLock), argProductContext, featureDetailsToProceesList, m_autopassGroup);

            resultList = licEnforcer.checkOutWithValidation(argExpDate, islockToLicenseFlag, customProperties);
            // Invalid requests are appended after the checkout results, so the output order is
            // checkout results first and then rejected requests in input order.
            List<Result> errorResultList = getInValidRequest(validationResultList);
            if (errorResultList.Count != 0)
            {
                resultList.AddRange(errorResultList);
            }

            LOG.debug("getLicenseDetail", MESSAGES.getMessage ("info.get.license.status.detail.done"));

            // Every result's license is converted in place, including invalid ones, so setLicense
            // receives whatever getLicense holds for them.
            foreach (Result result in resultList)
            {
                result.setLicense(LicenseUtility.fetchOvKey4LicenseFromRawLicense(result.getLicense()));
            }
            return resultList;
        }

        /// <summary>
        /// Aggregates licenses for one feature at a given date. It throws 5997 when nothing is
        /// found, so callers never get an empty list.
        /// </summary>
        private List<License> getAggregatedLicenses(int argFeatureID, String argFeatureVersion, String argProductContext, bool argExplicit, Lock argLock, DateTime argExpDate)
        {
            List<License> licenseDetailsSet = new List<License>();
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            if (NullUtils.isNull(argExpDate))
            {
                throw new AutopassNException(7025, MESSAGES.getMessage ("exception.date.is.null"));
            }
            Lock theLock = getLock(argLock);
            // Uses a new Enforcer rather than the shared field, so this path does not depend on
            // init having built one.
            licenseDetailsSet = (new Enforcer(m_autopassGroup)).getAllAggregatedLicenses(argFeatureID, argFeatureVersion, argProductContext, argExplicit, theLock, argExpDate);
            if (licenseDetailsSet.Count == 0)
            {
                throw new AutopassNException(5997, MESSAGES.getMessage ("exception.no.license.found"));
            }

            return licenseDetailsSet;
        }

        /// <summary>
        /// Looks up one feature's product data as of the current UTC time.
        /// </summary>
        public ProductFeature getProductFeature(String argProductContext, Lock argLock, int argFeatureID, String argFeatureVersion)
        {
            System.DateTime returnDate = System.DateTime.UtcNow;

            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            Enforcer enforcer = new Enforcer(m_autopassGroup);
            LOG.debug("getProductFeature", MESSAGES.getMessage ("info.get.license.status.detail"));

            // The current UTC time is passed by reference, and any update the enforcer makes to it
            // is not used here.
            ProductFeature productFeature = enforcer.getProductFeature(argProductContext, argFeatureID, argFeatureVersion, getLock(argLock), ref returnDate);

            LOG.debug("getProductFeature", MESSAGES.getMessage ("info.get.license.status.detail.done"));
            return productFeature;
        }

        /// <summary>
        /// Same lookup, but the caller's ExpDate is used and can be updated by reference.
        /// </summary>
        public ProductFeature getProductFeature(String argProductContext, Lock argLock, int argFeatureID, String argFeatureVersion, ref DateTime ExpDate)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            if (NullUtils.isNull(ExpDate))
            {
                throw new AutopassNException(7025, MESSAGES.getMessage ("exception.date.is.null"));
            }
            Enforcer enforcer = new Enforcer(m_autopassGroup);
            LOG.debug("getProductFeature", MESSAGES.getMessage ("info.get.license.status.detail"));

            ProductFeature productFeature = enforcer.getProductFeature(argProductContext, argFeatureID, argFeatureVersion, getLock(argLock), ref ExpDate);

            LOG.debug("getProductFeature", MESSAGES.getMessage ("info.get.license.status.detail.done"));
            return productFeature;
        }

        /// <summary>
        /// Returns aggregated licenses for the context as of the current UTC time, with the
        /// explicit flag chosen by the caller.
        /// </summary>
        public List<License> getLicenseDetailSet(String argProductContext, Lock argLock, bool argExplcit)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            LOG.debug("getLicenseDetailSet", MESSAGES.getMessage ("info.get.license.status.set"));
            // Passes -1 and a null version as the feature arguments. getAggregatedLicenses already
            // throws on an empty result, so the check below it is a second guard on the same
            // condition.
            List<License> licenses = getAggregatedLicenses(-1, null, argProductContext, argExplcit, getLock(argLock), System.DateTime.UtcNow);
            if (licenses.Count == 0)
            {
                throw new AutopassNException(5997, MESSAGES.getMessage ("exception.no.license.found"));
            }

            LOG.debug("getLicenseDetailSet", MESSAGES.getMessage ("info.get.license.status.set.done"));

            return LicenseUtility.fetchOvKey4LicensesFromRawLicenses(licenses);

        }

        /// <summary>
        /// Uses the license model currently set on the group configuration. reIssueLicenses changes
        /// that model for a short time.
        /// </summary>
        public List<License> reportLicense(String argProductContext, Lock argLock, bool argIncludeExpiredPasswords, int argFeatureID, String argFeatureVersion)
        {
            int licenseModel = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseModel;

            return reportLicense(licenseModel, argProductContext, argLock, argIncludeExpiredPasswords, argFeatureID, argFeatureVersion);
        }

        /// <summary>
        /// The second parameter is forwarded to the reporter as the product definition argument.
        /// The shorter overload fills it with the product context.
        /// </summary>
        public List<License> reportLicense(int argLicenseModel, String argProductDefinitionPath, Lock argLock, bool argIncludeExpiredPasswords, int argFeatureID, String argFeatureVersion)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }

            List<License> licenses = new List<License>();
            LOG.debug("reportLicense", MESSAGES.getMessage ("info.get.license.report"));

            Lock theLock = getLock(argLock);
            
            // Reads licenses through the shared Reporter, so init must have run.
            licenses = reporter.getAllLicensesPerMode(argLicenseModel, argIncludeExpiredPasswords, theLock, argFeatureID, argFeatureVersion, argProductDefinitionPath);

            // Tamper-marked licenses are removed from the report only when tampering is detected
            // and the grace period has been exceeded. Within the grace period they remain listed.
            ClockTamper clock = ConfigurationManager.getConfiguration(m_autopassGroup).getClockTampering();
            if (clock.checkIfMachineIsClockTampered())
            {
                if (clock.checkIfExceedsGracePeriod(false))
                {
                    ClockTamper.removeClockTamperLicense(licenses, m_autopassGroup);
                }
            }

            // The boolean returned by LicenseUtility decides which message is used when the report
            // is empty. When it is true, an empty report is reported as permission denied rather
            // than as no license found.
            bool hasPermission = LicenseUtility.logLicenseException("reportLicense(String argProductContext, Lock argLock, boolean argIncludeExpiredPasswords, int argFeatureID, String argFeatureVersion");

            if ((licenses == null) || (licenses.Count == 0))
            {
                if (hasPermission)
                {
                    throw new AutopassNException(5997, MESSAGES.getMessage ("exception.permission.denied.to.view.license.details"));
                }
                else
                {
                    throw new AutopassNException(5997, MESSAGES.getMessage ("exception.no.license.found"));
                }
            }
            LOG.debug("reportLicense", MESSAGES.getMessage ("info.get.license.report.done"));
            return LicenseUtility.fetchOvKey4LicensesFromRawLicenses(licenses);
        }

        /// <summary>
        /// Uses the group's current license model and reports across features by passing -1 and an
        /// empty version.
        /// </summary>
        public List<License> reportLicenseSet(String argProductContext, Lock argLock, bool argIncludeExpiredPasswords)
        {
            int licenseModel = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseModel;
            return reportLicenseSet(licenseModel, argProductContext, argLock, argIncludeExpiredPasswords);
        }

        /// <summary>
        /// Delegates to reportLicense with -1 and an empty version, so it shares that method's
        /// guard, clock-tamper filtering and empty-result exceptions.
        /// </summary>
        public List<License> reportLicenseSet(int argLicenseMode, String argProductContext, Lock argLock, bool argIncludeExpiredPasswords)
        {
            LOG.debug("reportLicenseSet", MESSAGES.getMessage ("info.get.license.report.set"));
            List<License> licenses = reportLicense(argLicenseMode, argProductContext, argLock, argIncludeExpiredPasswords, -1, "");
            LOG.debug("reportLicenseSet", MESSAGES.getMessage ("info.get.license.report.set.done"));
            return licenses;
        }

        /// <summary>
        /// Each install call builds a new Installer for the context and group. No Installer state
        /// carries over between calls.
        /// </summary>
        public void installInstantOnLicense(String argProductContext)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            Installer installer = new Installer(argProductContext, m_autopassGroup);
            LOG.debug("installInstantOnLicense", MESSAGES.getMessage ("info.install.instant.on"));
            installer.installInstantOn();
            LOG.debug("installInstantOnLicense", MESSAGES.getMessage ("info.install.instant.on.done"));
        }

        /// <summary>
        /// Installs the instant-on license for one feature ID and version.
        /// </summary>
        public void installInstantOnLicense(String argProductContext, int argFeatureID, String argFeatureVersion)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            Installer installer = new Installer(argProductContext, m_autopassGroup);
            LOG.debug("installInstantOnLicense", MESSAGES.getMessage ("info.install.instant.on"));
            installer.installInstantOn(argFeatureID, argFeatureVersion);
            LOG.debug("installInstantOnLicense", MESSAGES.getMessage ("info.install.instant.on.done"));
        }

        /// <summary>
        /// Returns the instant-on password details from a new Installer, converted through
        /// LicenseUtility.
        /// </summary>
        public List<License> getAllInstantOnPassword(String argProductContext)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            Installer installer = new Installer(argProductContext, m_autopassGroup);
            List<License> iOPasswordsDetails = installer.getIOPasswordsDetails();
            return LicenseUtility.fetchOvKey4LicensesFromRawLicenses(iOPasswordsDetails);
        }

        /// <summary>
        /// Installs license strings under the caller's normalised lock and returns the per-license
        /// details.
        /// </summary>
        public AddLicenseResult addLicenses(String argProductContext, List<string> licenseList, Lock argLock)
        {
            AddLicenseResult result = null;
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            // A null or empty list fails early with 7026, before any Installer is created.
            if ((NullUtils.isNull(licenseList)) || (licenseList.Count == 0))
            {
                throw new AutopassNException(7026, MESSAGES.getMessage ("exception.license.list.null"));
            }
            Installer installer = new Installer(argProductContext, m_autopassGroup);
            LOG.debug("addLicenses", MESSAGES.getFormattedMessage ("info.install.license.from.array", licenseList));
            result = installer.addLicensesAndGetDetails(licenseList, getLock(argLock));
            LOG.debug("addLicenses", MESSAGES.getFormattedMessage ("info.install.license.from.array.done", licenseList));
            return result;
        }

        /// <summary>
        /// Same as the lock overload, but the Installer is called without any lock argument.
        /// </summary>
        public AddLicenseResult addLicenses(String argProductContext, List<string> licenseList)
        {
            AddLicenseResult result = null;
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            if ((NullUtils.isNull(licenseList)) || (licenseList.Count == 0))
            {
                throw new AutopassNException(7026, MESSAGES.getMessage ("exception.license.list.null"));
            }
            Installer installer = new Installer(argProductContext, m_autopassGroup);
            LOG.debug("addLicenses", MESSAGES.getFormattedMessage ("info.install.license.from.array", licenseList));
            result = installer.addLicensesAndGetDetails(licenseList);
            LOG.debug("addLicenses", MESSAGES.getFormattedMessage ("info.install.license.from.array.done", licenseList));
            return result;
        }

        /// <summary>
        /// The validation flag is forwarded to the Installer.
        /// </summary>
        public AddLicenseResult addLicenses(String argProductContext, List<string> licenseList, bool argValidation)
        {
            AddLicenseResult result = null;
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            if ((NullUtils.isNull(licenseList)) || (licenseList.Count == 0))
            {
                throw new AutopassNException(7026, MESSAGES.getMessage ("exception.license.list.null"));
            }
            Installer installer = new Installer(argProductContext, m_autopassGroup);
            LOG.debug("addLicenses", MESSAGES.getFormattedMessage ("info.install.license.from.array", licenseList));

            // Uses a new Lock passed through getLock, which turns it into a lock holding an empty
            // value under key -1.
            result = installer.addLicensesAndGetDetails(licenseList, argValidation, getLock(new Lock()));
            LOG.debug("addLicenses", MESSAGES.getFormattedMessage ("info.install.license.from.array.done", licenseList));
            return result;
        }

        /// <summary>
        /// Installs licenses from a file and returns the count reported by the Installer.
        /// </summary>
        public int addLicenseFromFile(String argProductContext, String argNewLicenseFilePath, bool argValidation)
        {

            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            Installer installer = new Installer(argProductContext, m_autopassGroup);
            LOG.debug("addLicenseFromFile", MESSAGES.getFormattedMessage ("info.install.license.from.file", argNewLicenseFilePath));
            int result = installer.addLicensesFromFile(argNewLicenseFilePath, argValidation);
            LOG.debug("addLicenseFromFile", MESSAGES.getFormattedMessage ("info.install.license.from.file.done", argNewLicenseFilePath));
            // Per-license failures collected during the install are logged after the call and then
            // cleared from the Installer.
            logLicenseException(installer);
            return result;
        }

        /// <summary>
        /// Installs from a file and returns the detailed result. Per-license exceptions are not
        /// logged here.
        /// </summary>
        public AddLicenseResult addLicenses(String argProductContext, String argNewLicenseFilePath, bool argValidation)
        {

            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            Installer installer = new Installer(argProductContext, m_autopassGroup);
            LOG.debug("addLicenseFromFile", MESSAGES.getFormattedMessage ("info.install.license.from.file", argNewLicenseFilePath));
            AddLicenseResult result = installer.addLicenseFromFileAndGetDetails(argNewLicenseFilePath, argValidation);
            LOG.debug("addLicenseFromFile", MESSAGES.getFormattedMessage ("info.install.license.from.file.done", argNewLicenseFilePath));

            return result;
        }

        /// <summary>
        /// The overwrite flag is handed to the Installer, which decides whether an existing backup
        /// file is replaced.
        /// </summary>
        public void backUpLicenseFile(String argProductContext, String argBackUpFile, bool argOverWrite)
        {

            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            Installer installer = new Installer(argProductContext, m_autopassGroup);
            LOG.debug("backUpLicenseFile", MESSAGES.getFormattedMessage ("info.backup.license", argBackUpFile));
            installer.backUpLicenseFile(argBackUpFile, argOverWrite);
            LOG.debug("backUpLicenseFile", MESSAGES.getFormattedMessage ("info.backup.license.done", argBackUpFile));
        }

        /// <summary>
        /// Removes licenses matching the given license strings through the shared Reporter. It
        /// throws 5997 when nothing was removed.
        /// </summary>
        public List<License> removeLicenseList(String argProductContext, List<String> argLicenseStringList)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            List<License> removedLicenses = new List<License>();
            LOG.debug("removeLicense", MESSAGES.getMessage ("info.license.remove"));
            removedLicenses = reporter.removeLicensesList(argProductContext, argLicenseStringList);
            if (removedLicenses.Count == 0)
            {
                throw new AutopassNException(5997, MESSAGES.getMessage ("exception.no.license.found"));
            }
            LOG.debug("removeLicense", MESSAGES.getMessage ("info.license.remove.done"));
            return removedLicenses;
        }

        /// <summary>
        /// Removes licenses for one feature under the normalised lock. An empty removal result is
        /// reported as no license found.
        /// </summary>
        public List<License> removeLicense(String argProductContext, Lock argLock, int argFeatureID, String argFeatureVersion)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            List<License> removedLicenses = new List<License>();
            LOG.debug("removeLicense", MESSAGES.getMessage ("info.license.remove"));
            removedLicenses = reporter.removeLicenses(argProductContext, getLock(argLock), argFeatureID, argFeatureVersion);
            if (removedLicenses.Count == 0)
            {
                throw new AutopassNException(5997, MESSAGES.getMessage ("exception.no.license.found"));
            }
            LOG.debug("removeLicense", MESSAGES.getMessage ("info.license.remove.done"));
            return removedLicenses;
        }

        /// <summary>
        /// Calls removeLicense with -1 and an empty version, so it shares that method's guard and
        /// its exception on empty results.
        /// </summary>
        public List<License> removeLicenseSet(String argProductContext, Lock argLock)
        {
            LOG.debug("removeLicenseSet", MESSAGES.getMessage ("info.license.remove.set"));
            List<License> removedList = removeLicense(argProductContext, argLock, -1, "");
            LOG.debug("removeLicenseSet", MESSAGES.getMessage ("info.license.remove.set.done"));
            return removedList;
        }

        /// <summary>
        /// Delegates to this instance's ConfigurationManager after the s_licenseHandler check.
        /// </summary>
        public void setProductContext(String argProductDefinitionMode, String argProductDefinitionPath, String argProductDefinitionCryptoType)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            m_configurationManager.setProductContext(argProductDefinitionMode, argProductDefinitionPath, argProductDefinitionCryptoType);
        }

        /// <summary>
        /// Both feature-list queries go through the shared Reporter and return feature IDs mapped
        /// to version lists.
        /// </summary>
        public Dictionary<int, List<string>> getExplicitFeaturesList(String argProductDefinitionPath)
        {
            return reporter.getExplicitFeaturesList(argProductDefinitionPath);
        }

        public Dictionary<int, List<string>> getImplicitFeaturesList(String argProductDefinitionPath)
        {
            return reporter.getImplicitFeaturesList(argProductDefinitionPath);
        }

        /// <summary>
        /// Normalises a caller's lock in place and returns the same object. Callers pass the return
        /// value on, but the argument itself is also changed.
        /// </summary>
        private Lock getLock(Lock argLock)
        {
            // A lock with no values gets an empty string under key -1, so later lookups of key -1
            // find an entry.
            if (argLock.Null)
            {
                argLock.putValue(-1, "");
            }
            else
            {
                // Each non-empty value under key -1 is assigned to LockValue in turn, so the last
                // non-empty entry is the one that remains. For example, ["", "a", "b"] leaves
                // LockValue as "b".
                List<string> lcValue = argLock.getValue(-1);
                if (lcValue != null && lcValue.Count != 0)
                {
                    foreach (var lc in lcValue)
                    {
                        if (lc != null)
                        {
                            if (!lc.Equals(""))
                            {
                                argLock.LockValue = (lc);
                            }
                        }
                    }
                }
            }
            return argLock;
        }

        /// <summary>
        ///  It return valid status based on check out result.
        /// </summary>
        /// <returns> valid(valid status) </returns>
        public bool isFeatureSupported(bool isExplicit,int argFeatureId, String argFeatureVersion,com.hp.autopassn.bean.LicenseServer argLicenseServer ,  string argProductContext)
        {
            // Builds one request with capacity 1, no expiry and no commuter days, using a new
            // normalised lock, and asks LicenseEnforcer whether that feature is supported.
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            List<FeatureDetails> argFeatureDetailsList = new List<FeatureDetails>();
            FeatureDetails featureDetails = new FeatureDetails();
            featureDetails.Capacity = 1;
            featureDetails.ExpiryInMinutes = 0;
            featureDetails.FeatureID = argFeatureId;
            featureDetails.FeatureVersion = argFeatureVersion;
            featureDetails.NoOfCommuterDays = 0;
            argFeatureDetailsList.Add(featureDetails);
            LicenseEnforcer lcControlInstance = new LicenseEnforcer(getLock(new Lock()), argProductContext, argFeatureDetailsList, m_autopassGroup);
            return lcControlInstance.isFeatureSupported(isExplicit,argLicenseServer);
        }

        /// <summary>
        /// Previews a checkout for one feature without doing the full checkout path.
        /// </summary>
        public Result peekCheckOut(FeatureDetails argFeatureDetail, Lock argLock, com.hp.autopassn.common.interfaces.Properties argCustomProperties, LicenseServer argLicenseServer, string argProductContext)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            List<FeatureDetails> argFeatureDetailsList = new List<FeatureDetails>(1);
            argFeatureDetailsList.Add(argFeatureDetail);
            // An invalid request is returned as its validation result, and no enforcer is created
            // for it.
            List<Result> resultLst = validateFeatures(argFeatureDetailsList, true, false);
            Result tempResult;
            if (resultLst.Count > 0)
            {
                tempResult = resultLst[0];
                if (tempResult != null && !tempResult.isValid())
                {
                    return tempResult;
                }
            }

            // argLock is passed exactly as given here, without going through getLock like the
            // other checkout paths.
            LicenseEnforcer licEnforcer = new LicenseEnforcer(argLock, argProductContext, argFeatureDetailsList, m_autopassGroup);
            return licEnforcer.peekCheckOut(argCustomProperties, argLicenseServer);
        }

        /// <summary>
        ///  It contains check out multiple api and check out commuter api.
        /// </summary>
        /// <param name="argDescription">
        ///            argDescription(description value) </param>
        /// <param name="isSimpleCheckOut">
        ///            isSimpleCheckOut(isSimpleCheckOut value) </param>
        /// <param name="isExplicit">
        ///            isExplicit(isExplicit value) </param>
        /// <param name="argLock">
        ///            argLock(argLock value) </param>
        /// <param name="argFeatureDetailsList">
        ///            argFeatureDetailsList(argFeatureDetailsList value) </param>
        /// <returns> result(result status) </returns>
        private List<Result> checkOut(String argDescription, bool isSimpleCheckOut, bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList, String argProductContext, LicenseServer argLicenseServer, bool lockForImlpicit, com.hp.autopassn.common.interfaces.Properties customProperties)
        {
            // Shared body of the simple and commuter checkouts. Only the LicenseEnforcer method
            // called at the end differs.
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            // A null description is allowed. One longer than 64 characters fails with 7878, and
            // both messages show the text and the limit.
            if (argDescription != null && argDescription.Length > 64)
            {
                throw new AutopassNException(new ErrorDetails()
                {
                    ErrorCode = 7878,
                    ErrorMessage = MESSAGES.getFormattedMessage ("exception.checkout.description.is.too.long", argDescription, 64),
                    CustomMessage = MESSAGES.getFormattedMessage ("exception.checkout.description.is.too.long", argDescription, 64)
                });
            }

            LOG.debug("checkOut", MESSAGES.getMessage ("info.checkout.multiple"));
            LicenseEnforcer licEnforcer = null;

            // Only requests that pass validation go to the enforcer. If none pass, the caller gets
            // back only the rejections.
            List<Result> validationResultList = validateFeatures(argFeatureDetailsList, isSimpleCheckOut, false);
            List<FeatureDetails> featureDetailsToProceesList = getValidFeaturesToProcess(validationResultList);
            if (featureDetailsToProceesList.Count == 0)
            {
                return validationResultList;
            }
            // The description is passed to the enforcer together with the valid request list.
            licEnforcer = new LicenseEnforcer(getLock(argLock), argProductContext, featureDetailsToProceesList, argDescription, m_autopassGroup);

            List<Result> resultList = new List<Result>();
            // The simple checkout and the commuter checkout take the same arguments. Only the
            // enforcer method called differs.
            if (isSimpleCheckOut)
            {
                resultList = licEnforcer.checkOut(isExplicit, argLicenseServer,lockForImlpicit, customProperties);
            }
            else
            {
                resultList = licEnforcer.checkOutCommuter(isExplicit, argLicenseServer,lockForImlpicit, customProperties);
            }

            // Rejected requests are appended after the enforcer's results, so callers can pair
            // them with inputs through each Result's feature details.
            List<Result> errorResultList = getInValidRequest(validationResultList);
            if (errorResultList.Count > 0)
            {
                resultList.AddRange(errorResultList);
            }

            return resultList;
        }

        /// <summary>
        /// Plain checkout with no description.
        /// </summary>
        public List<Result> checkOut(bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList, string argProductContext, LicenseServer argLicenseServer, bool lockForImlpicit, com.hp.autopassn.common.interfaces.Properties customProperties)
        {
            LOG.debug("checkOut", MESSAGES.getMessage ("info.checkout.multiple"));
            return checkOut(null, true, isExplicit, argLock, argFeatureDetailsList, argProductContext, argLicenseServer, lockForImlpicit, customProperties);
        }

        /// <summary>
        /// Commuter checkout. The description is checked against the 64-character limit in the
        /// shared body.
        /// </summary>
        public List<Result> checkOutCommuter(String argDescription, bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList, string argProductContext, LicenseServer argLicenseServer, bool lockForImlpicit, com.hp.autopassn.common.interfaces.Properties customProperties)
        {
            LOG.debug("checkOut", MESSAGES.getMessage ("info.checkout.commuter"));
            return checkOut(argDescription, false, isExplicit, argLock, argFeatureDetailsList, argProductContext, argLicenseServer, lockForImlpicit, customProperties);
        }

        /// <summary>
        /// Keeps the Results that failed validation, in their original order.
        /// </summary>
        private List<Result> getInValidRequest(List<Result> argResultList)
        {
            List<Result> validationReuslt = new List<Result>();
            foreach (Result tempResult in argResultList)
            {
                if (!tempResult.isValid())
                {
                    validationReuslt.Add(tempResult);
                }
            }
            return validationReuslt;
        }

        /// <summary>
        /// Gets each valid Result's feature details, in their original order. This list is what
        /// gets passed to LicenseEnforcer.
        /// </summary>
        private List<FeatureDetails> getValidFeaturesToProcess(List<Result> argResultList)
        {
            List<FeatureDetails> validFeatureDetailsList = new List<FeatureDetails>();
            foreach (Result tempResult in argResultList)
            {
                if (tempResult.isValid())
                {
                    validFeatureDetailsList.Add(tempResult.getFeatureDetails());
                }
            }
            return validFeatureDetailsList;
        }

        /// <summary>
        ///  It validates input arguments.
        ///  </summary>
        /// <param name="argFeatureDetailsList"> argFeatureDetailsList(argFeatureDetailsList value) </param>
        /// <param name="isSimpleCheckOut"> isSimpleCheckOut(isSimpleCheckOut value) </param>
        /// <param name="isCheckIn"> isCheckIn(isCheckIn value) </param>
        /// <returns> List of result(List of result) </returns>
        public List<Result> validateFeatures(List<FeatureDetails> argFeatureDetailsList, bool isSimpleCheckOut, bool isCheckIn)
        {
            // A null list raises 7063 and an empty list raises 7062, so every caller gets at least
            // one Result per input otherwise.
            if (argFeatureDetailsList == null)
            {
                throw new AutopassNException(7063, MESSAGES.getMessage ("exception.invalid.input"));
            }
            if (argFeatureDetailsList != null && argFeatureDetailsList.Count == 0)
            {
                throw new AutopassNException(7062, MESSAGES.getMessage ("exception.invalid.input"));
            }

            List<Result> resultList = new List<Result>();
            foreach (FeatureDetails argFeatureDetails in argFeatureDetailsList)
            {

                bool isvalid = true;
                int featId = argFeatureDetails.FeatureID;
                ErrorDetails errorDetails = new ErrorDetails();
                Result errorResult = new Result();

                // The ID check comes first. A request with ID 0 and a blank version is reported as
                // 7066 only. For [{0,"1.0"}, {5,""}, {5,"1.0"}] the results are invalid 7066,
                // invalid 7067 and valid.
                if (featId <= 0)
                {
                    errorDetails.ErrorCode = 7066;
                    isvalid = false;
                    errorDetails.ErrorMessage = "Feature ID is not valid : " + featId;
                    errorDetails.CustomMessage = MESSAGES.getMessage ("exception.invalid.input");
                }
                else if (StringUtils.isNullOrWhitespace(argFeatureDetails.FeatureVersion))
                {
                    errorDetails.ErrorCode = 7067;
                    isvalid = false;
                    errorDetails.ErrorMessage = "Feature version is not valid for feature ID : " + featId;
                    errorDetails.CustomMessage = MESSAGES.getMessage ("exception.invalid.input");
                }
                // Valid results carry null error details. Every result keeps its original request,
                // so getValidFeaturesToProcess can recover it.
                if (!isvalid)
                {
                    errorResult.setErrorDetails(errorDetails);
                }
                else
                {
                    errorResult.setErrorDetails(null);
                }
                errorResult.setValid(isvalid);
                errorResult.setFeatureDetails(argFeatureDetails);
                resultList.Add(errorResult);
            }
            return resultList;
        }

        /// <summary>
        /// Installs commuter licenses. The flag chooses whether the source is read from a file or
        /// used directly.
        /// </summary>
        public AddLicenseResult installCommuterLicense(string argLicenseSource, bool argValidation, bool argIsFromFile, string argProductContext)
        {
            Installer installer = new Installer(argProductContext, m_autopassGroup);
            LOG.debug("addLicenseFromFile", MESSAGES.getFormattedMessage ("info.install.license.from.file", argLicenseSource));
            AddLicenseResult result = installer.addCommuterLicenses(argLicenseSource, argValidation, argIsFromFile);
            LOG.debug("addLicenseFromFile", MESSAGES.getFormattedMessage ("info.install.license.from.file.done", argLicenseSource));
            return result;
        }

        /// <summary>
        /// Gets a remote checkout key from LicenseEnforcer, writes it to the given file and returns
        /// that file.
        /// </summary>
        public FileInfo getKeyToCheckOutRemoteCommuter(bool argIsExplict, string argCheckOutDescription, Lock argLock,
                            List<FeatureDetails> argFeatureList, string argProductDefinitionPath,
                            string argFileName, com.hp.autopassn.common.interfaces.Properties customProperties)
        {
            // The enforcer is built with the normalised lock, the feature list and the description
            // before the key is requested.
            LicenseEnforcer licEnforcer = new LicenseEnforcer(getLock(argLock), argProductDefinitionPath, argFeatureList, argCheckOutDescription, m_autopassGroup);
            string key = licEnforcer.getKeyToRemoteCheckOut(argIsExplict, customProperties);

            // create the new remote key file
            LOG.debug("License Handler.getKeyToRemoteCheckOut()", MESSAGES.getMessage ("info.remote.commuter.generating.key.success"));

            FileInfo file = null;
            FileStream writer = null;
            StreamWriter sw = null;

            // write the serial number into new remote key file
            try
            {
                // An existing non-empty file is emptied first, because FileMode.OpenOrCreate does
                // not truncate. A shorter key written over longer content would otherwise leave
                // old bytes at the end.
                file = new FileInfo(argFileName);
                if (file != null && file.Exists)
                {
                    if (file.Length > 0)
                    {
                        try
                        {
                            File.WriteAllText(argFileName, string.Empty);
                        }
                        catch (Exception)
                        { }
                    }
                }
                // FileShare.None keeps other handles from opening the file while the key is being
                // written.
                writer = new FileStream(argFileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
                sw = new StreamWriter(writer);
                try
                {
                    sw.Write(key);
                }
                catch (System.IO.IOException ioe)
                {
                    throw new AutopassNException(1008, MESSAGES.getFormattedMessage ("exception.unable.to.write.key.into.file", file.FullName, ioe.ToString()));
                }
            }
            catch (System.IO.FileNotFoundException fe)
            {
                throw new AutopassNException(1008, MESSAGES.getFormattedMessage ("exception.unable.to.write.key.into.file", file.FullName, fe.ToString()));
            }
            catch (Exception e)
            {
                throw new AutopassNException(1008, MESSAGES.getFormattedMessage ("exception.unable.to.write.key.into.file", file.FullName, e.ToString()));
            }
            finally
            {
                // The writer is closed before the stream it wraps. A failure while closing is also
                // reported as error 1008.
                try
                {
                    if (sw != null)
                        sw.Close();
                    if (writer != null) writer.Close();
                }
                catch (System.IO.IOException ioe)
                {
                    throw new AutopassNException(1008, MESSAGES.getFormattedMessage ("exception.unable.to.write.key.into.file", file.FullName, ioe.ToString()));
                }
            }

            return file;
        }

        /// <summary>
        ///  This method contains checkIn for implicit and explicit features.
        /// </summary>
        /// <param name="isSimpleCheckIn">
        ///            isSimpleCheckIn value </param>
        /// <param name="isExplicit">
        ///            isExplicit value </param>
        /// <param name="argLock">
        ///            arglLock value </param>
        /// <param name="argFeatureList">
        ///            argFeatureList value </param>
        /// <returns> result value </returns>
        public List<Result> checkIn(bool isSimpleCheckIn, bool isExplicit, Lock argLock,
                List<Feature> argFeatureList, bool isForceCheckIn, String argProductContext)
        {
            // Checks in features given as Feature objects. They are converted to FeatureDetails so
            // they can be validated like checkout requests.
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            LOG.debug("checkIn", "In Multiple checkIn");

            LicenseEnforcer licEnforcer = null;
            // Validated the same way as checkout, and rejected features come back as Results
            // instead of exceptions.
            List<Result> validationResultList = validateFeatures(getFeatureDetailsList(argFeatureList), true, true);
            List<FeatureDetails> featureDetailsToProceesList = getValidFeaturesToProcess(validationResultList);
            if (featureDetailsToProceesList.Count == 0)
            {
                return validationResultList;
            }
            licEnforcer = new LicenseEnforcer(getLock(argLock), argProductContext, featureDetailsToProceesList, null, m_autopassGroup);

            // An explicit check-in is always forced, whatever the caller passed in isForceCheckIn.
            if (isExplicit)
            {
                isForceCheckIn = true;
            }
            // The original argLock is passed again alongside the normalised copy. getLock changes
            // the lock in place, so both refer to the same normalised object.
            List<Result> resultList = licEnforcer.checkIn(isSimpleCheckIn, isExplicit, isForceCheckIn, argLock);
            List<Result> errorResultList = getInValidRequest(validationResultList);
            if (errorResultList.Count > 0)
            {
                resultList.AddRange(errorResultList);
            }

            return resultList;
        }

        /// <summary>
        /// Checks in floating licenses directly. There is no feature validation, and the enforcer
        /// gets no feature list.
        /// </summary>
        public List<Result> checkIn(Lock argLock, List<FloatingLicense> argFloatingLicenseList, String argProductContext)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }

            LicenseEnforcer licEnforcer = null;

            LOG.debug("checkIn", MESSAGES.getMessage ("info.checkin.multiple.floating"));
            licEnforcer = new LicenseEnforcer(getLock(argLock), argProductContext, null, null, m_autopassGroup);

            return licEnforcer.checkIn(argFloatingLicenseList);
        }

        /// <summary>
        /// Renews valid feature requests and appends rejected ones after the enforcer's results.
        /// </summary>
        public List<Result> renew(String argProductContext, bool isSimpleCheckIn, bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList)
        {

            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            LOG.debug("renew", MESSAGES.getMessage ("info.renew.multiple"));
            LicenseEnforcer licEnforcer = null;

            List<Result> validationResultList = validateFeatures(argFeatureDetailsList, true, true);
            List<FeatureDetails> featureDetailsToProceesList = getValidFeaturesToProcess(validationResultList);
            if (featureDetailsToProceesList.Count == 0)
            {
                return validationResultList;
            }
            licEnforcer = new LicenseEnforcer(getLock(argLock), argProductContext, featureDetailsToProceesList, null, m_autopassGroup);

            // getLock runs twice on the same lock. Normalising is repeatable: a second pass sees
            // the entry the first pass added and only assigns non-empty values again.
            List<Result> resultList = licEnforcer.renew(isSimpleCheckIn, isExplicit, getLock(argLock));

            List<Result> errorResultList = getInValidRequest(validationResultList);
            // The loop appends rejected requests one by one, which gives the same order as
            // AddRange.
            if (errorResultList.Count != 0)
            {
                //putting this code because we need to add  error list in result list
                for (int index = errorResultList.Count, i = 0; i < index; i++)
                {
                    resultList.Add(errorResultList[i]);
                }
            }
            return resultList;
        }

        /// <summary>
        /// Converts Feature objects to FeatureDetails and forwards them to the main renew overload.
        /// </summary>
        public List<Result> renew(bool isSimpleCheckIn, bool isExplicit, Lock argLock, List<Feature> argFeatureList, string argProductContext)
        {
            return renew(argProductContext, isSimpleCheckIn, isExplicit, argLock, getFeatureDetailsList(argFeatureList));
        }

        /// <summary>
        /// Renews floating licenses. A null or empty list fails with 5997 before any enforcer is
        /// created.
        /// </summary>
        public List<Result> renew(bool isSimpleCheckIn, Lock argLock, List<FloatingLicense> argFloatingLicenseList, String argProductContext)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }

            LicenseEnforcer licEnforcer = null;

            LOG.debug("renew", MESSAGES.getMessage ("info.renew.multiple.floating"));
            // The empty check comes before the enforcer, so nothing is contacted for an empty
            // renewal.
            if (argFloatingLicenseList == null || argFloatingLicenseList.Count == 0)
            {
                throw new AutopassNException(5997, MESSAGES.getMessage ("info.nolic.to.renew"));
            }
            licEnforcer = new LicenseEnforcer(getLock(argLock), argProductContext, null, null, m_autopassGroup);

            return licEnforcer.renew(isSimpleCheckIn, argFloatingLicenseList);
        }

        /// <summary>
        /// Renews by license details using the same empty-list rule. The debug entry is logged
        /// under the "checkIn" name.
        /// </summary>
        public List<Result> renew(Lock argLock, List<LicenseDetails> argLicenseDetailsList, String argProductContext)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }

            LicenseEnforcer licEnforcer = null;

            LOG.debug("checkIn", MESSAGES.getMessage ("info.renew.multiple.floating"));
            if (argLicenseDetailsList == null || argLicenseDetailsList.Count == 0)
            {
                throw new AutopassNException(5997, MESSAGES.getMessage ("info.nolic.to.renew"));
            }
            licEnforcer = new LicenseEnforcer(getLock(argLock), argProductContext, null, null, m_autopassGroup);

            return licEnforcer.renew(argLicenseDetailsList);
        }


        /// <summary>
        /// Copies only the feature ID and version. Every other FeatureDetails field keeps its
        /// default value.
        /// </summary>
        private List<FeatureDetails> getFeatureDetailsList(List<Feature> argFeatureList)
        {
            List<FeatureDetails> argFeatureDetailsList = new List<FeatureDetails>();
            foreach (Feature feature in argFeatureList)
            {
                FeatureDetails featureDetailsList = new FeatureDetails();
                featureDetailsList.FeatureID = feature.FeatureID;
                featureDetailsList.FeatureVersion = feature.FeatureVersion;
                argFeatureDetailsList.Add(featureDetailsList);
            }
            return argFeatureDetailsList;
        }

        /// <summary>
        /// This method I evaluates the enabled explicit license and returns them to the user.
        /// </summary>
        /// <param name="argFeatureID">
        ///            EC token embedded feature id </param>
        /// <param name="argFeatureVersion">
        ///            feature version </param>
        /// <param name="argLock">
        ///            Lock object </param>
        /// <returns> List<Feature> </returns>
        /// <exception cref="AutopassNException">
        ///             if no license exits </exception>
        public List<Feature> getEnabledExplicitLicenses(String argProductContext, Lock argLock, int argFeatureID, String argFeatureVersion)
        {

            // Finds the product feature data and then collects the features its enablers cover
            // among the currently valid licenses.
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }

            LOG.debug("getEnabledExplicitLicenses", MESSAGES.getMessage ("info.enabled.explicit.licenses.status"));
            // The lock is normalised before the product feature lookup. The original reference,
            // changed in place, is then handed to getEnablingLicense.
            ProductFeature productFeatureData = getProductFeature(argProductContext, getLock(argLock), argFeatureID, argFeatureVersion);
            List<Feature> featuresDetailList = getEnablingLicense(argProductContext, argFeatureID, argFeatureVersion, argLock, productFeatureData);

            LOG.debug("getEnabledExplicitLicenses", MESSAGES.getMessage ("info.enabled.explicit.licenses.done"));
            return featuresDetailList;
        }

        /// <summary>
        /// this method returns all explicit licenses enabled by the implicit license identified by the argFeatureID and argFeatureVersion.
        /// </summary>
        /// <param name="argFeatureID">
        ///            embedded id  </param>
        /// <param name="argFeatureVersion">
        ///            feature version </param>
        /// <param name="argLock">
        ///            Lock object </param>
        /// <returns> List List
        /// </returns>
        /// <exception cref="AutopassNException">
        ///             if nolicense exists. </exception>
        public List<Feature> getAllExplicitFeature(String argProductContext, Lock argLock, int argFeatureID, String argFeatureVersion)
        {
            // Lists the explicit features named in the product feature's internal enabling list,
            // looked up by ID in the product definition.
            List<string> lockValueList = new List<string>();
            List<Feature> features = new List<Feature>();
            ProductDefinition precomputedData = ConfigurationManager.ProductDefinitionStore.getProductDefinition(argProductContext);

            // A lock with no values gets an empty entry under key -1, the same rule getLock
            // applies.
            if (argLock.Null)
            {
                argLock.putValue(-1, "");
            }
            List<string> providedLocks = argLock.getValue(-1);
            List<string> list = precomputedData.NodeType;
            // Only the first node type listed in the product definition is used. It is parsed as
            // an integer, so a non-numeric value throws.
            int argNodeType = int.Parse(list[0]);
            // For node type 4, a lock with no values under key -1, or with an empty value among
            // them, has LockValue set to "any" before the lookup.
            if ((providedLocks == null) || (providedLocks.Count == 0))
            {
                if (argNodeType == 4)
                {
                    argLock.LockValue = ("any");
                }
            }
            else
            {
                foreach (string tempLock in providedLocks)
                {
                    if (tempLock.Equals("") && argNodeType == 4)
                    {
                        argLock.LockValue = ("any");
                    }
                }
            }

            ProductFeature productFeatureData = getProductFeature(argProductContext, argLock, argFeatureID, argFeatureVersion);
            LOG.debug("getAllExplicitFeature", MESSAGES.getMessage ("info.all.explicit.licenses.status"));

            List<com.hp.autopassn.core.Feature> allFeatures = productFeatureData.getProductDefinition().Features;
            lockValueList = productFeatureData.getEnablingLicenseListForInternaUse();
            // Each enabling entry is parsed for its feature ID. Every product definition feature
            // with that ID is added, so an ID with several versions adds one Feature per version.
            foreach (string tempFeature in lockValueList)
            {
                int firstIndex = tempFeature.IndexOf(":");
                // The ID is read from after the first character up to the first colon. For
                // example, "[12:1.0]" gives the ID "12".
                string featureid = tempFeature.Substring(1, firstIndex - 1);
                int tempId = int.Parse(featureid);

                foreach (com.hp.autopassn.core.Feature feature in allFeatures)
                {
                    if (tempId == feature.FeatureID)
                    {
                        Feature explicitFeature = new Feature(feature.FeatureID, feature.FeatureVersion);
                        features.Add(explicitFeature);
                    }
                }
            }
            LOG.debug("getAllExplicitFeature", MESSAGES.getMessage ("info.all.explicit.licenses.done"));
            return features;
        } // End -- getAllExplicitFeature

        /// <summary>
        /// Returns enabling groups for one feature. Compound enabling entries become one inner list
        /// each, and each simple entry becomes its own single-feature list after de-duplication.
        /// </summary>
        public List<List<Feature>> getAllExplicitFeature(String argProductContext, Feature argFeature)
        {
            List<string> lockValueList = new List<string>();
            // A new Lock is always used here, so the "any" default below depends only on the node
            // type.
            Lock argLock = new Lock();
            List<List<Feature>> features = new List<List<Feature>>();
            ProductDefinition precomputedData = ConfigurationManager.ProductDefinitionStore.getProductDefinition(argProductContext);

            if (argLock.Null)
            {
                argLock.putValue(-1, "");
            }
            List<string> providedLocks = argLock.getValue(-1);
            List<string> nodeTypeList = precomputedData.getNodeType();
            int argNodeType = Convert.ToInt32(nodeTypeList[0]);
            // Here only the case with no lock values gets "any". The lock was just created and
            // given an empty entry under key -1.
            if ((providedLocks == null) || (providedLocks.Count == 0))
            {
                if (argNodeType == 4)
                {
                    argLock.LockValue = ("any");
                }
            }

            ProductFeature productFeatureData = getProductFeature(argProductContext, argLock, argFeature.FeatureID, argFeature.FeatureVersion);
            LOG.debug("getAllExplicitFeature", MESSAGES.getMessage ("info.all.explicit.licenses.status"));

            List<Feature> locallist = new List<Feature>();
            lockValueList = productFeatureData.getEnablingLicenseListForInternaUse();
             // Entries containing "][" or "," are treated as compound. All others are parsed as a
             // single bracketed ID and version pair.
             foreach (var tempFeature in lockValueList)
             {
                // Each compound entry produces its own inner list in the result, in entry order.
                if (tempFeature.Contains("][") || tempFeature.Contains(","))
                {
                    List<Feature> temp = new List<Feature>();
                    List<string> enableLicence = new List<string>();
                    string licenceString = tempFeature;
                    string findTemp = tempFeature;
                    // Peels off bracketed pairs from the left. For "[12:1.0][13:2.0]" the first
                    // pass takes "12:1.0" and leaves "[13:2.0]". The second pass takes "13:2.0"
                    // and leaves an empty string, which ends the loop.
                    while (licenceString.Length != 0)
                    {

                        enableLicence.Add(findTemp.Substring(findTemp.IndexOf("[") + 1, (findTemp.IndexOf("]") - 1) - findTemp.IndexOf("[")));
                        findTemp = findTemp.Substring(findTemp.IndexOf("]") + 1, findTemp.LastIndexOf("]") - findTemp.IndexOf("]"));
                        licenceString = findTemp;
                    }
                    foreach (var featureData in enableLicence)
                    {
                        // Each pair is split on the colon. A missing version stays empty, and a
                        // non-numeric ID makes Convert.ToInt32 throw.
                        SupportClass.Tokenizer entireFeatureInfo = new SupportClass.Tokenizer(featureData, ":");
                        string featureId = string.Empty;
                        if (entireFeatureInfo.HasMoreTokens())
                            featureId = entireFeatureInfo.NextToken();
                        int tempId = Convert.ToInt32(featureId);
                        string version = string.Empty;
                        if (entireFeatureInfo.HasMoreTokens())
                            version = entireFeatureInfo.NextToken();
                        Feature feature = null;
                        // Inside one compound entry, a pair already present with the same ID and
                        // the same version, ignoring case, is skipped.
                        if (temp.Count != 0)
                        {
                            bool booleanTemp = true;
                            foreach (var itr in temp)
                            {
                                var itrFeature = itr;
                                if (itrFeature.FeatureID == tempId)
                                {
                                    if (itrFeature.FeatureVersion.Equals(version, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        booleanTemp = false;
                                    }
                                }
                            }
                            if (booleanTemp)
                            {
                                feature = new Feature(tempId, version);
                                temp.Add(feature);
                            }
                        }
                        else{
                                feature = new Feature(tempId, version);
                                temp.Add(feature);
                        }
                    }
                    features.Add(temp);
                }
                else
                {
                    // For "[12:1.0]", the ID is taken between the bracket and the colon ("12"),
                    // and the version between the colon and the first "]" ("1.0").
                    int firstIndex = tempFeature.IndexOf(":");
                    string featureid = tempFeature.Substring(1, firstIndex- 1);

                    int SecondIndex = tempFeature.IndexOf("]");
                    string version = tempFeature.Substring(firstIndex+1,(SecondIndex - (firstIndex+ 1)));

                    int tempId = Convert.ToInt32(featureid);

                    Feature feature = null;
                    // Simple entries are de-duplicated across all entries by ID and
                    // case-insensitive version before they are wrapped one per list.
                    if (locallist.Count != 0)
                    {
                        bool booleanTemp = true;
                        foreach (var itr in locallist)
                        {
                            var itrFeature = itr;
                            if (itrFeature.FeatureID == tempId)
                            {
                                if (itrFeature.FeatureVersion.Equals(version, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    booleanTemp = false;
                                }
                            }
                        }
                        if (booleanTemp)
                        {
                            feature = new Feature(tempId,version);
                            locallist.Add(feature);
                        }
                    }
                    else
                    {
                        feature = new Feature(tempId, version);
                        locallist.Add(feature);
                    }
                   
                }
            }
            // Simple features are added after all compound groups, each as a single-element list,
            // so compound groups always come first in the result.
            foreach (var feature in locallist)
            {
                Feature feature1 = feature;
                List<Feature> tempFeature = new List<Feature>();
                tempFeature.Add(feature1);
                features.Add(tempFeature);
            }
            LOG.debug("getAllExplicitFeature", MESSAGES.getMessage ("info.all.explicit.licenses.done"));
            return features;
        } // End -- getAllExplicitFeature

        /// <summary>
        /// Collects the features of currently valid licenses whose feature ID appears as a value in
        /// any enabler's license map under a non-empty key.
        /// </summary>
        private List<Feature> getEnablingLicense(String argProductContext, int argFeatureID, String argFeatureVersion, Lock argLock, ProductFeature argProductFeatureData)
        {
            Dictionary<string, License> enablers = new Dictionary<string, License>();
            List<Feature> enableExplicitLicenseList = new List<Feature>();

            ProductFeature productFeatureData = argProductFeatureData;
            List<License> licenseList = productFeatureData.getCurrentValidLicense();
            List<Enabler> enablerList = productFeatureData.getEnablerList();
            if (licenseList != null)
            {

                // A null license list gives an empty result. The enabler list is not checked for
                // null.
                foreach (License license in licenseList)
                {
                    foreach (Enabler enabler in enablerList)
                    {
                        enablers = enabler.getLicenseMap();
                        foreach (KeyValuePair<string, License> entry in enablers) {
                            if (entry.Key != null && !entry.Key.Equals(""))
                            {
                                if (license.FeatureID == entry.Value.FeatureID)
                                {
                                    Feature explicitFeature = new Feature(license.FeatureID, license.FeatureVersion);
                                    // Skips features already added. Duplicate detection depends on
                                    // how Feature compares for equality.
                                    if (!enableExplicitLicenseList.Contains(explicitFeature))
                                    {
                                        enableExplicitLicenseList.Add(explicitFeature);
                                    }
                                }
                            }

                        }
                    }
                }
            }
            return enableExplicitLicenseList;
        }

        /// <summary>
        /// Returns the feature list held by the stored product definition for the context.
        /// </summary>
        public List<com.hp.autopassn.core.Feature> getAllFeatures(String argPDContext)
        {

            ProductDefinition precomputedData = ConfigurationManager.ProductDefinitionStore.getProductDefinition(argPDContext);
            return precomputedData.Features;

        }

        /// <summary>
        ///  It contains methods to validate and checks in remote key and providing serial number response file.
        /// </summary>
        /// <param name="argFileName">
        ///            argFileName Value </param>
        /// <returns> FileInfo value </returns>
        public FileInfo remoteCheckin(Lock argLock, String argProductContext, bool argIsCheckInOnDescription,
            String argValue, String argFileName)
        {

            // Checks in remote commuter licenses and writes the updated serial numbers, encrypted,
            // one per line, to the given file.
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            LOG.debug("checkIn", "In Multiple checkIn");

            LicenseEnforcer licEnforcer = null;
            licEnforcer = new LicenseEnforcer(getLock(argLock), argProductContext, m_autopassGroup);
            // The enforcer returns the serial numbers to write. The check-in is selected either by
            // description or by another value, depending on the flag.
            List<string> updatedSerialNumberList = licEnforcer.remoteCommuterCheckIn(argIsCheckInOnDescription, argValue, argLock);

            // create the new remote key file
            FileInfo file = new FileInfo(argFileName);
            StreamWriter sw = null;

            // write the serial number into new remote key file
            try
            {
                // false means overwrite, so any earlier content of the response file is replaced.
                sw = new StreamWriter(argFileName, false);
                System.Collections.ObjectModel.ReadOnlyCollection<string> preferredProtocols = CommunicationProtocolFactory.getPreferredCommunicationProtocolsNames();
                foreach (string serial in updatedSerialNumberList)
                {
                    // Each serial is encrypted with the preferred communication protocols that
                    // were read once before the loop.
                    sw.WriteLine(CommProtocolHelper.encrypt(serial, preferredProtocols));
                }
            }
            catch (System.IO.FileNotFoundException fe)
            {
                throw new AutopassNException(1008, MESSAGES.getFormattedMessage ("exception.unable.to.write.key.into.file", file.FullName, fe.ToString()));
            }
            finally
            {
                try
                {
                    sw.Close();
                }
                catch (Exception e)
                {
                    throw new AutopassNException(1008, MESSAGES.getFormattedMessage ("exception.unable.to.write.key.into.file", file.FullName, e.ToString()));
                }
            }
            LOG.debug("License Handler.remoteCheckin()", MESSAGES.getMessage ("info.remote.commuter.generating.key.success"));
            return file;
        }

        /// <summary>
        ///  It provides commuter checkin.
        /// </summary>
        /// <param name="argIsCheckInOnDescription">
        ///            argIsCheckInOnDescription value </param>
        /// <param name="argValue">
        ///            argValue value </param>
        /// <returns> List status </returns>
        public List<Result> commuterCheckIn(Lock argLock, String argProductContext, bool argIsCheckInOnDescription, String argValue)
        {
            // Local commuter check-in, selected by description or by another value depending on
            // the flag. There is no s_licenseHandler check on this path.
            LicenseEnforcer licEnforcer = null;
            licEnforcer = new LicenseEnforcer(getLock(argLock), argProductContext, m_autopassGroup);

            List<Result> resultList = licEnforcer.commuterCheckIn(argIsCheckInOnDescription, argValue, argLock);
            return resultList;
        }

        /// <summary>
        /// Reports commuter licenses through the shared Reporter, filtered by the value and the
        /// description flag.
        /// </summary>
        public List<License> reportCommuterLicense(String argProductContext, bool argIncludeExpiredLicenes, Lock argLock, string argArgValue, bool argIsDescription)
        {
            return reporter.reportCommuterLicenses(argProductContext, argIncludeExpiredLicenes, getLock(argLock), argArgValue, argIsDescription);
        }

        /// <summary>
        /// Performs a remote commuter checkout on behalf of another client, reading its request
        /// file and writing the output file.
        /// </summary>
        public RemoteCommuterCheckOutBean remoteCommuterCheckOutForOtherClient(string argProductDefinitionPath,
                                                                        string argFileName, string argOutputFile, LicenseServer argLicenseServer)
        {

            LicenseEnforcer licEnforcer = new LicenseEnforcer(getLock(new Lock()), argProductDefinitionPath, m_autopassGroup);
            return licEnforcer.remoteCommuterCheckOutForOtherClient(argFileName, argOutputFile, argLicenseServer);
        }

        /// <summary>
        /// Reissues licenses from the server and then refreshes the aggregated license view under
        /// license model 2.
        /// </summary>
        public List<Result> reIssueLicenses(string argProductDefinitionPath, Lock argLock, LicenseServer argLicenseServer)
        {
            LicenseEnforcer licEnforcer = new LicenseEnforcer(getLock(argLock), argProductDefinitionPath, m_autopassGroup);
            List<Result> resultList = licEnforcer.reIssueLicenses(argLicenseServer);
 
            // get Licenses 
            int prevModel = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseModel;

            // The refresh is run only for its side effects. Its result is discarded, and any
            // exception is only logged, so a failed refresh does not hide the reissue results.
            try
            {
                // The model is changed on the shared group configuration. Other callers using the
                // same group see model 2 until the finally block restores it.
                ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseModel = 2;
                this.getLicenseStatus(argProductDefinitionPath, argLock);
            }
            catch (Exception ex)
            {
                LOG.debug("LicenseHandler.reIssueLicenses", MESSAGES.getFormattedMessage ("exc.reissue.getlic", ex.GetBaseException()));
            }
            finally
            {
                // Restores the previous model whether or not the refresh succeeded.
                ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseModel = prevModel;
            }
            return resultList;
        }

        /// <summary>
        /// Validation is delegated to the group's license server manager. The product definition
        /// path is not used.
        /// </summary>
        public List<LicenseServer> validateLicenseServers(string argProductDefinitionPath, List<LicenseServer> argLicenseServerList)
        {
            return ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseServerManager().validateLicenseServers(argLicenseServerList);
        }

        /// <summary>
        /// Processes a remote commuter check-in file produced by another client.
        /// </summary>
        public List<Result> remoteCommuterCheckInForOtherClient(String argProductDefinitionPath, String argFileName)
        {
            LicenseEnforcer licEnforcer = new LicenseEnforcer(getLock(new Lock()), argProductDefinitionPath, m_autopassGroup);
            return licEnforcer.remoteCommuterCheckInForOtherClient(argFileName);
        }

        /// <summary>
        /// This method classifies a list of licenses into Explicit or Implicit category.
        /// </summary>
        /// <param name="argProductContext"> product definition path</param>
        /// <param name="argLicenses"> list of licenses</param>
        /// <returns> classified licenses map with LicenseType as the key.</returns>
        public Dictionary<string, List<License>> getLicenseType(string argProductContext, List<License> argLicenses)
        {
            // Uses the Enforcer field built in init to split licenses into lists keyed by license
            // type.
            Dictionary<string, List<License>> licenseMap = enforcer.getLicenseType(argProductContext, argLicenses);

            return licenseMap;
        }

        //+++++++++++++++++++++++++++++++++++++VUD_IMPLEMENTATION-START++++++++++++++++++++++++++++++++++++++++++++++++

        private VUDManager VUDStoreManagerInstance
        {
            // Looked up from the group configuration on every access, so a manager created or
            // replaced later is picked up.
            get
            {
                return ConfigurationManager.getConfiguration(m_autopassGroup).getVUDManager();
            }
        }
        //VUD calls

        public System.DateTime VUDStartMinute
        {
            get
            {
                if (NullUtils.isNull(VUDStoreManagerInstance))
                {
                    throw new AutopassNException(6000, "m_vudManager instance is null");
                }
                // The manager's cycle start value is used as a tick count for a UTC DateTime.
                DateTime utcDateTime = new DateTime(VUDStoreManagerInstance.getVUDCycleStartTime(), System.DateTimeKind.Utc);

                return utcDateTime;
            }
            set
            {
                if (NullUtils.isNull(VUDStoreManagerInstance))
                {
                    throw new AutopassNException(6000, "m_vudManager instance is null");
                }

                // Stores minutes past UTC midnight. For example, a local time that converts to
                // 14:30 UTC stores 14 * 60 + 30 = 870.
                DateTime convertedDate = value.ToUniversalTime();
                int value1 = (convertedDate.Hour * 60 + convertedDate.Minute);
                VUDStoreManagerInstance.VUDStartMinute = (value1);
            }
        }
        /// <summary>
        /// Releases one consumed unit through the group's VUD manager. It throws 6000 when no
        /// manager is configured.
        /// </summary>
        public void release(ConsumedUnit argConsumedUnit)
        {
            if (NullUtils.isNull(VUDStoreManagerInstance))
            {
                throw new AutopassNException(6000, "m_vudManager instance is null");
            }
            VUDStoreManagerInstance.release(argConsumedUnit);

        }

        /// <summary>
        /// Consumes against the VUD store for the given context. A missing manager gives 6000 with
        /// the store-not-available message.
        /// </summary>
        public ConsumedUnit consume(string argProductContext, ConsumptionUnit argConsumptionUnit)
        {
            if (NullUtils.isNull(VUDStoreManagerInstance))
            {
                throw new AutopassNException(6000, MESSAGES.getMessage("error.vud.store.not.available"));
            }
            return VUDStoreManagerInstance.consume(argProductContext, argConsumptionUnit);
        }
        //+++++++++++++++++++++++++++++++++++++VUD_IMPLEMENTATION-END++++++++++++++++++++++++++++++++++++++++++++++++



        //+++++++++++++++++++++++++++++++++++++VUH_IMPLEMENTATION-START++++++++++++++++++++++++++++++++++++++++++++++++

        private VUHManager VUHStoreManagerInstance
        {
            get
            {
                // Read from the group configuration on each access, the same way as the VUD
                // manager.
                return ConfigurationManager.getConfiguration(m_autopassGroup).VUHManager;
            }
        }
        //VUH handling calls

        public System.DateTime VUHStartMinute
        {
            get
            {
                if (NullUtils.isNull(VUHStoreManagerInstance))
                {
                    throw new AutopassNException(6000, "m_vuhManager instance is null");
                }

                // The manager's cycle start value is used as a UTC tick count.
                DateTime utcDateTime = new DateTime(VUHStoreManagerInstance.getVUHCycleStartTime(), System.DateTimeKind.Utc);

                return utcDateTime;
            }
            set
            {

                if (NullUtils.isNull(VUHStoreManagerInstance))
                {
                    throw new AutopassNException(6000, "m_vuhManager instance is null");
                }
                // Only the minute field of the UTC time is stored. For example, 14:30 UTC stores
                // 30.
                DateTime convertedDate = value.ToUniversalTime();
                VUHStoreManagerInstance.VUHStartMinute = convertedDate.Minute;
            }
        }

        /// <summary>
        /// Releases one consumed unit through the VUH manager. It throws 6000 when none is
        /// configured.
        /// </summary>
        public void releaseVUH(ConsumedUnit argConsumedUnit)
        {
            if (NullUtils.isNull(VUHStoreManagerInstance))
            {
                throw new AutopassNException(6000, "m_vudManager instance is null");
            }
            VUHStoreManagerInstance.release(argConsumedUnit);

        }

        /// <summary>
        /// Consumes against the VUH store. A missing manager gives 6000 with the VUH
        /// store-not-available message.
        /// </summary>
        public ConsumedUnit consumeVUH(string argProductContext, ConsumptionUnit argConsumptionUnit)
        {
            if (NullUtils.isNull(VUHStoreManagerInstance))
            {
                throw new AutopassNException(6000, MESSAGES.getMessage("error.vuh.store.not.available"));
            }
            return VUHStoreManagerInstance.consume(argProductContext, argConsumptionUnit);
        }
        //+++++++++++++++++++++++++++++++++++++VUH_IMPLEMENTATION-END++++++++++++++++++++++++++++++++++++++++++++++++

        //+++++++++++++++++++++++++++++++++++++CONSUMABLE_STORE_START++++++++++++++++++++++++++++++++++++++++++++++++

        private ConsumableManager getConsumableStoreManagerInstance()
        {
            // Fetched from the group configuration each time it is needed, rather than being
            // cached on this instance.
            return ConfigurationManager.getConfiguration(m_autopassGroup).getConsumableManager();
        }

        //+++++++++++++++++++++++++++++++++++++CONSUMABLE_STORE_END++++++++++++++++++++++++++++++++++++++++++++++++

        //+++++++++++++++++++++++++++++++++++++FEATURE_USAGE_STORE_START++++++++++++++++++++++++++++++++++++++++++++++++
        private FeatureUsageManager getFeatureUsageStoreManagerInstance()
        {
            // Shared with the usage methods below, which treat a null manager as an unavailable
            // store.
            return ConfigurationManager.getConfiguration(m_autopassGroup).FeatureUsageManager;
        }
        //+++++++++++++++++++++++++++++++++++++FEATURE_USAGE_STORE_END++++++++++++++++++++++++++++++++++++++++++++++++


        private TrackerManager TrackerStoreManagerInstance
        {
            // Both accessors return the group's tracking manager. The capacity calls below use the
            // property.
            get
            {
                return ConfigurationManager.getConfiguration(m_autopassGroup).getTrackingManager();
            }
        }

        private TrackerManager getLCStoreManagerInstance()
        {
            return ConfigurationManager.getConfiguration(m_autopassGroup).getTrackingManager();
        }


        /// <summary>
        ///  This method is a plain consume mode specific consume operation.plainConsume will provide details the plainConsume attributes. 
        /// </summary>
        /// <param name="argProductContext"> productContext </param>
        /// <param name="argConsumptionUnit"> consumption details </param>
        /// <exception cref="AutopassNException"> thrown when consumption initialization fails </exception>
        /// <returns>object</returns>
        public ConsumedUnit plainConsume(string argProductContext, ConsumptionUnit argConsumptionUnit)
        {
            // The consumable manager is looked up twice, once for the null check and once for the
            // call.
            if (NullUtils.isNull(getConsumableStoreManagerInstance()))
            {
                throw new AutopassNException(6000, MESSAGES.getMessage("error.vud.store.not.available"));
            }
            // The lock inside the consumption unit is normalised and written back before
            // consumption, so the store sees the empty-key default when the lock had no values.
            Lock theLock = getLock(argConsumptionUnit.Lock);
            argConsumptionUnit.Lock = theLock;
            return getConsumableStoreManagerInstance().consume(argProductContext, argConsumptionUnit);

        }

        ///LC call handling
        /// <summary>
        /// To Release the consumption.
        /// </summary>
        /// <param name="argConsumedUnit"> Object of LockedUnit </param>
        /// <returns> Object of ReleasedUnit </returns>

        public ReleasedUnit releaseCapacity(LockedUnit argConsumedUnit)
        {
            // Releasing capacity goes straight to the tracking manager, with no s_licenseHandler
            // check.
            return TrackerStoreManagerInstance.releaseCapacity(argConsumedUnit);
        }

        public LockedUnit acquireCapacity(string argProductContext, LockUnit argConsumptionUnit)
        {

            // A single acquisition always uses the EXPLICIT lock mode.
            return TrackerStoreManagerInstance.acquireCapacity(argProductContext, argConsumptionUnit, TrackerManager.Lock_On.EXPLICIT);
        }

        /// <summary>
        /// Acquires capacity for several features under the caller's lock, which is not passed
        /// through getLock.
        /// </summary>
        public List<LockedUnit> acquireCapacity(Lock argLock, List<FeatureDetails> argFeatureDetails, string argProductContext)
        {
            return TrackerStoreManagerInstance.acquireCapacity(argLock, argFeatureDetails, argProductContext);
        }
        public List<ReleasedUnit> releaseCapacity(Lock argLock, List<FeatureDetails> argFeatureDetails, string argProducContext)
        {
            return TrackerStoreManagerInstance.releaseCapacity(argLock, argFeatureDetails, argProducContext);
        }

        public void registerListener(LicenseListener argLicenseListener)
        {

            // Registration goes through a new LicenseFactory each time. Whether listeners persist
            // across factories depends on that class.
            LicenseFactory licenseFactory = new LicenseFactory();
            licenseFactory.registerListener(argLicenseListener);
        }

        public void removeListener(LicenseListener argLicenseListener)
        {

            LicenseFactory licenseFactory = new LicenseFactory();
            licenseFactory.removeListener(argLicenseListener);
        }

        /// <summary>
        /// Listeners are kept in registration order, and the same listener can be added more than
        /// once.
        /// </summary>
        public void registerClockTamperingListener(ClockTamperingListener argClockTamperingListener)
        {
            if (clockTamperingListenerList == null)
            {
                clockTamperingListenerList = new List<ClockTamperingListener>();
            }
            clockTamperingListenerList.Add(argClockTamperingListener);
        }

        /// <summary>
        /// Removes the first matching entry only. With a null list, nothing happens.
        /// </summary>
        public void removeClockTamperingListener(ClockTamperingListener argClockTamperingListener)
        {
            if (clockTamperingListenerList != null)
            {
                clockTamperingListenerList.Remove(argClockTamperingListener);
            }
        }

        /// <summary>
        /// Notifies listeners in registration order, and each one receives both access times.
        /// </summary>
        public void clockTamperingNotification(System.DateTime lastAccessTime, System.DateTime currentAccessTime)
        {
            if (clockTamperingListenerList != null)
            {
                foreach (ClockTamperingListener clockTamperingListener in clockTamperingListenerList)
                {
                    clockTamperingListener.clockTamperingNotification(lastAccessTime, currentAccessTime);
                }
            }
        }

        /// <summary>
        /// Performs cleanup.
        /// </summary>
        /// <param name="argLicenseKey"> Cleanup License Key </param>
        /// <returns> String message </returns>
        /// <exception cref="AutopassNException"> Thrown when Invalid cleanup license is supplied or when exception occurs while getting Enable Crypto Type </exception>
        public String performCleanup(String argLicenseKey)
        {
            // Cleanup all = 0
            // Secret Key = 1
            // VUD Store cleanup = 2
            // ClockTampering Cleanup = 3
            // ConsumableStore cleanup = 4
            // TrackerStore cleanup = 5
            // FeatureUsage Store Cleanup = 6
            // VUH Store cleanup = 7

            int argCleanupType = 100;

            // Applies a cleanup key. The first consumable license in the key is decrypted and
            // validated, its cleanup codes are read, and the matching stores are cleared in code
            // order.
            List<string> argProductBundles = new List<string>();
            // Only the first license string extracted from the key is used. Any others are
            // ignored.
            string cleanupLicenseKey = (LicenseUtility.getConsumableLicenseList(argLicenseKey))[0];
            License argLicense = validateCleanupLicenseKey(cleanupLicenseKey);

            // To check version 1
            int tempCryptoType = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getEnableAutoPassCryptoType();
            // Under crypto type 2, a version one license is rejected with 8025 before any cleanup
            // runs.
            if (tempCryptoType == 2 && argLicense.licenseFormat == License.LicenseFormat.VERSION_ONE)
            {
                LOG.error("performCleanup", MESSAGES.getFormattedMessage ("exception.invalid.license.type", License.LicenseFormat.VERSION_ONE.ToString(), argLicenseKey));
                throw new AutopassNException(8025, MESSAGES.getFormattedMessage ("exception.invalid.license.type", License.LicenseFormat.VERSION_ONE.ToString(), argLicenseKey));
            }

            //To check versionTwo or versionThree Type
            if (tempCryptoType == 2 && (argLicense.licenseFormat == License.LicenseFormat.VERSION_TWO || argLicense.licenseFormat == License.LicenseFormat.VERSION_THREE))
            {
                // The cleanup codes come from the attribute whose key equals the cleanup attribute
                // name. If several entries match, the last match wins.
                Dictionary<string, List<string>> attributeDict = argLicense.AttibuteList;
                foreach (var item in attributeDict)
                {
                    var temp = item;
                    KeyValuePair<string, List<string>> keyValuePair = temp;
                    if (keyValuePair.Key.CompareTo(HPLicenseCleanupModelTypeHelper.getAttributeName()) == 0)
                    {
                        argProductBundles = keyValuePair.Value;
                    }
                }
            }
            //To check version one
            else if (tempCryptoType == 0)
            {
                // Under crypto type 0, a version one license carries a single code in
                // ProductBundle, and later formats use the attribute list. Under other crypto
                // types no codes are read, so the method returns null.
                if (argLicense.licenseFormat == License.LicenseFormat.VERSION_ONE)
                {
                    string temp = argLicense.ProductBundle;
                    argProductBundles.Add(temp);
                }
                else
                {
                    Dictionary<string, List<string>> attributeDict = argLicense.AttibuteList;
                    foreach (var item in attributeDict)
                    {
                        var temp = item;
                        KeyValuePair<string, List<string>> keyValuePair = temp;
                        if (keyValuePair.Key.CompareTo(HPLicenseCleanupModelTypeHelper.getAttributeName()) == 0)
                        {
                            argProductBundles = keyValuePair.Value;
                        }
                    }
                }
            }

            // to get the ordinal
            string resultMessage = null;
            // Codes are applied in order, and each must parse as an integer. For the codes ["1",
            // "3"], secret keys are deleted first, then clock tampering is cleared, and the
            // clock-tampering message is returned.
            foreach (string value in argProductBundles)
            {
                argCleanupType = Int32.Parse(value);
                switch (argCleanupType)
                {
                    // Code 0 runs every cleanup through performAllCleanup. Listing 0 together with
                    // other codes repeats those cleanups.
                    case 0:
                        performAllCleanup();
                        resultMessage = MESSAGES.getMessage ("info.all.cleanup.successful");
                        break;
                    case 1:
                        performSecretKeyCleanup();
                        resultMessage = MESSAGES.getMessage ("info.secret.key.cleanup.successful");
                        break;
                    case 2:
                        performVUDStoreCleanup();
                        resultMessage = MESSAGES.getMessage ("info.vud.store.cleanup.successful");
                        break;
                    case 3:
                        peformClockTamperingCleanup();
                        resultMessage = MESSAGES.getMessage ("info.clock.tampered.licenses.released");
                        break;
                    case 4:
                        peformConsumableStoreCleanup();
                        resultMessage = MESSAGES.getMessage ("info.consumable.store.licenses.successful");
                        break;
                    case 5:
                        performTrackerStoreCleanup();
                        resultMessage = MESSAGES.getMessage ("info.tracker.store.licenses.successful");
                        break;
                    case 6:
                        performFeatureUsageStoreCleanup();
                        resultMessage = MESSAGES.getMessage ("info.feature.usage.store.licenses.successful");
                        break;
                    case 7:
                        performVUHStoreCleanup();
                        resultMessage = MESSAGES.getMessage ("info.vuh.store.cleanup.successful");
                        break;
                    // An unknown code throws 8202 after any earlier codes in the list have already
                    // been applied, so a partial cleanup is not undone.
                    default:
                        LOG.error("performCleanup", MESSAGES.getFormattedMessage ("exception.invalid.cleanup.type.license", argCleanupType, argLicenseKey));
                        throw new AutopassNException(8202, MESSAGES.getFormattedMessage ("exception.invalid.cleanup.type", argCleanupType));
                }
            }
            // Only the message for the last code handled is returned. If there are no codes, the
            // result is null.
            return resultMessage;
        }

       /// <summary>
       /// Validates the cleanup license key.
       /// </summary>
       /// <param name="argLicenseKey"> License key </param>
       /// <returns> object </returns>
       /// <exception cref="AutopassNException"> Thrown when Invalid cleanup license is supplied or unable to decrypt license </exception>
        private License validateCleanupLicenseKey(String argLicenseKey)
        {
            // Decrypts a cleanup key and checks its feature ID, its start and expiry dates, and
            // its IP binding. It throws with a distinct code for each failure.
            License license = null;
            int cryptoType;
            try
            {
                // The crypto type comes from the group configuration. A decryption failure is
                // logged and rethrown without being wrapped.
                cryptoType = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getEnableAutoPassCryptoType();
                license = HPCrypto.decryptLicense(argLicenseKey, cryptoType);
            }
            catch (AutopassNException aex)
            {
                LOG.error("validateLicenseKey", MESSAGES.getFormattedMessage ("exception.invalid.cleanup.license", argLicenseKey));
                throw aex;
            }
            int featureId = license.FeatureID;
            // Only licenses with feature ID 22222 are accepted as cleanup keys. Any other ID
            // throws 8203.
            if (featureId != 22222)
            {
                LOG.error("validateLicenseKey", MESSAGES.getFormattedMessage ("exception.invalid.cleanup.feature.id.license", featureId, argLicenseKey));
                throw new AutopassNException(8203, MESSAGES.getFormattedMessage ("exception.invalid.cleanup.feature.id", featureId));
            }

            // The start date is checked before the expiry date, so a key that fails both reports
            // the start-date error 8205.
            if (!LicenseUtility.validateStartDate(license))
            {
                LOG.error("validateLicenseKey", MESSAGES.getFormattedMessage ("exception.invalid.cleanup.start.date.license", argLicenseKey));
                throw new AutopassNException(8205, MESSAGES.getMessage ("exception.invalid.cleanup.start.date"));
            }

            if (!LicenseUtility.validateExpDate(license))
            {
                LOG.error("validateLicenseKey", MESSAGES.getFormattedMessage ("exception.invalid.cleanup.expiry.date.license", argLicenseKey));
                throw new AutopassNException(8206, MESSAGES.getMessage ("exception.invalid.cleanup.expiry.date"));
            }

            string licenseIPAddress = license.IPAddress;
            List<string> licenseIPAddressList = license.IPAddresses;
            Host host = new Host();
            host.initialiseLocalHostIPaddresses();
            // Passes if the license's primary IP belongs to this host. Otherwise a non-empty
            // primary IP lets any listed address on this host pass, and an empty primary IP always
            // fails with 8204.
            if (!host.isIPBelongsToHost(licenseIPAddress))
            {
                //multiple node validation check
                if (licenseIPAddress != null && !licenseIPAddress.Equals(""))
                {
                    //atleast one matches return true
                    bool booleanValue = false;
                    // Stops at the first listed address that belongs to this host.
                    foreach (string multipleIP in licenseIPAddressList)
                    {
                        if (host.isIPBelongsToHost(multipleIP))
                        {
                            booleanValue = true;
                            break;
                        }
                    }
                    if (!booleanValue)
                    {
                        LOG.error("validateLicenseKey", MESSAGES.getFormattedMessage ("exception.invalid.cleanup.ip.address.license", licenseIPAddress, argLicenseKey));
                        throw new AutopassNException(8204, MESSAGES.getFormattedMessage ("exception.invalid.cleanup.ip.address", licenseIPAddress));
                    }
                }
                else
                {
                    LOG.error("validateLicenseKey", MESSAGES.getFormattedMessage ("exception.invalid.cleanup.ip.address.license", licenseIPAddress, argLicenseKey));
                    throw new AutopassNException(8204, MESSAGES.getFormattedMessage ("exception.invalid.cleanup.ip.address", licenseIPAddress));
                }
            }

            return license;
        }

        ///To Handle Cleanup 
        private void performAllCleanup()
        {
            // The order is secret keys, VUD, VUH, clock tampering, consumable, tracker and then
            // feature usage. The first failure stops the remaining steps.
            performSecretKeyCleanup();
            performVUDStoreCleanup();
            performVUHStoreCleanup();
            peformClockTamperingCleanup();
            peformConsumableStoreCleanup();
            performTrackerStoreCleanup();
            performFeatureUsageStoreCleanup();
        }

        private void performSecretKeyCleanup()
        {
            // Unlike the other store cleanups, this one has no null check on the secret key store.
            ConfigurationManager.getConfiguration(m_autopassGroup).getSecretKeyStore().deleteSecretKeys();
        }

        private void performVUDStoreCleanup()
        {
            // Each store cleanup is skipped when the group has no manager for that store.
            if (VUDStoreManagerInstance != null)
                VUDStoreManagerInstance.clearVUDTrackingStore();
        }

        private void performVUHStoreCleanup()
        {
            if (VUHStoreManagerInstance != null)
                VUHStoreManagerInstance.clearVUHTrackingStore();
        }

        private void peformClockTamperingCleanup()
        {
            // Passing true to updateLicenseStoreLastAccessTime is how the clock-tampering cleanup
            // is carried out.
            ConfigurationManager.getConfiguration(m_autopassGroup).getClockTampering().updateLicenseStoreLastAccessTime(true);
        }
      
        private void peformConsumableStoreCleanup()
        {
            // The group configuration is looked up again for each access. The same applies to the
            // feature usage and tracker cleanups below.
            if (ConfigurationManager.getConfiguration(m_autopassGroup).getConsumableManager() != null)
                ConfigurationManager.getConfiguration(m_autopassGroup).getConsumableManager().clearConsumableStore();
        }

        private void performFeatureUsageStoreCleanup()
        {
            if (ConfigurationManager.getConfiguration(m_autopassGroup).FeatureUsageManager != null)
                ConfigurationManager.getConfiguration(m_autopassGroup).FeatureUsageManager.clearFeatureUsageStore();
        }

        private void performTrackerStoreCleanup()
        {
            if (ConfigurationManager.getConfiguration(m_autopassGroup).getTrackingManager() != null)
                ConfigurationManager.getConfiguration(m_autopassGroup).getTrackingManager().clearTrackerTrackingStore();
        }

        public List<License> getAllClockTamperedLicenseKeys(String argProductContext, Lock argLock)
        {
            // Lists tamper-marked licenses for the context under the normalised lock.
            return ConfigurationManager.getConfiguration(m_autopassGroup).getClockTampering().getClockTamperedLicenseKeys(argProductContext, getLock(argLock));
        }

        /// <summary>
        /// To release all the consumption.
        /// </summary>
        /// <exception cref="AutopassNException"> </exception>
        public void releaseAll()
        {
            // Clears the VUD consumption map through the manager, and throws 6000 when none
            // exists.
            if (NullUtils.isNull(VUDStoreManagerInstance))
            {
                throw new AutopassNException(6000, "m_vudManager instance is null");
            }
            VUDStoreManagerInstance.releaseAllConsumptionMap();

        }

        /// <summary>
        /// To release all the consumption.
        /// </summary>
        /// <exception cref="AutopassNException"> </exception>
        public void releaseAllVUH()
        {
            // The VUH counterpart of releaseAll. It throws 6000 when the VUH manager is missing.
            if (NullUtils.isNull(VUHStoreManagerInstance))
            {
                throw new AutopassNException(6000, "m_vuhManager instance is null");
            }
            VUHStoreManagerInstance.releaseAllConsumptionMap();

        }

        public List<ProductFeature> getProductFeatureList(String argProductContext, Lock argLock, List<Feature> argFeatureList)
        {
            // Gets product feature data for several features as of now, in UTC. It uses the
            // Enforcer field, so init must have run.
            System.DateTime returnDate = System.DateTime.UtcNow;
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }

            LOG.debug("getProductFeature", MESSAGES.getMessage ("info.get.license.status.detail"));

            // Uses the shared Enforcer rather than a new one like the single-feature
            // getProductFeature.
            List<ProductFeature> productFeatureList = enforcer.getProductFeatureList(argProductContext, argFeatureList, getLock(argLock),  ref returnDate);


            LOG.debug("getProductFeature", MESSAGES.getMessage ("info.get.license.status.detail.done"));
            return productFeatureList;
        }

        public List<ProductFeature> getProductFeatureList(String argProductContext, Lock argLock, List<Feature> argFeatureList, ref DateTime ExpDate)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            // Same as the previous overload, but the caller's date is used and passed by
            // reference.
            if (NullUtils.isNull(ExpDate))
            {
                throw new AutopassNException(7025, MESSAGES.getMessage ("exception.date.is.null"));
            }

            LOG.debug("getProductFeature", MESSAGES.getMessage ("info.get.license.status.detail"));

            List<ProductFeature> productFeatureList = enforcer.getProductFeatureList(argProductContext, argFeatureList, getLock(argLock), ref ExpDate);


            LOG.debug("getProductFeature", MESSAGES.getMessage ("info.get.license.status.detail.done"));
            return productFeatureList;
        }

        /// <summary>
        /// Installs licenses from a file under the caller's normalised lock, then logs and clears
        /// the per-license failures.
        /// </summary>
        public int addLicenseFromFile(String argProductContext, String argNewLicenseFilePath, Lock argLock)
        {

            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            Installer installer = new Installer(argProductContext, m_autopassGroup);
            LOG.debug("addLicenseFromFile", MESSAGES.getFormattedMessage ("info.install.license.from.file", argNewLicenseFilePath));
            int result = installer.addLicensesFromFile(argNewLicenseFilePath, getLock(argLock));
            LOG.debug("addLicenseFromFile", MESSAGES.getFormattedMessage ("info.install.license.from.file.done", argNewLicenseFilePath));

            logLicenseException(installer);
            return result;
        }

        /// <summary>
        /// Installs from a file with validation and the normalised lock, and returns the detailed
        /// result.
        /// </summary>
        public AddLicenseResult addLicenses(String argProductContext, String argNewLicenseFilePath, bool argValidation, Lock argLock)
        {

            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            Installer installer = new Installer(argProductContext, m_autopassGroup);
            LOG.debug("addLicenseFromFile", MESSAGES.getFormattedMessage ("info.install.license.from.file", argNewLicenseFilePath));
            AddLicenseResult result = installer.addLicenseFromFileAndGetDetails(argNewLicenseFilePath, argValidation, getLock(argLock));
            LOG.debug("addLicenseFromFile", MESSAGES.getFormattedMessage ("info.install.license.from.file.done", argNewLicenseFilePath));

            return result;
        }

        /// <summary>
        /// Aggregates licenses at the given date. getFeatureAvailableCapacity calls this with
        /// explicit set to true.
        /// </summary>
        public List<License> getLicenseDetailSet(String argProductContext, Lock argLock, bool argExplcit, DateTime argDate)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            LOG.debug("getLicenseDetailSet", MESSAGES.getMessage ("info.get.license.status.set"));
            // argDate is a by-value parameter, so any change the enforcer makes to it through ref
            // stays inside this method.
            List<License> licenses = enforcer.getAllAggregatedLicenses(argProductContext, argExplcit, getLock(argLock), ref argDate);
            if (licenses.Count == 0)
            {
                throw new AutopassNException(5997, MESSAGES.getMessage ("exception.no.license.found"));
            }
            LOG.debug("getLicenseDetailSet", MESSAGES.getMessage ("info.get.license.status.set.done"));

            int size = licenses.Count;
            int model = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseModel;
            License license = null;
            FeatureDetails concurrentFeatureDetails;
            if (model == 2)
            {
                for (int i = 0; i < size; i++)
                {
                    license = licenses[i];
                    if ((license.PasswordType == 101) || (license.PasswordType == 401) || (license.PasswordType == 501))
                    {
                        concurrentFeatureDetails = new FeatureDetails();
                        concurrentFeatureDetails.FeatureID = license.FeatureID;
                        concurrentFeatureDetails.FeatureVersion = license.FeatureVersion;
                    }
                }
            }
            LOG.debug("getLicenseDetailSet", MESSAGES.getMessage ("info.get.license.status.set.done"));

            return LicenseUtility.fetchOvKey4LicensesFromRawLicenses(licenses);

        }

        /// <summary>
        /// Like the date overload, but passes an extra flag string to the aggregation. The caller's
        /// date is passed by reference, so updates reach the caller.
        /// </summary>
        public List<License> getLicenseDetailSet(String argProductContext, Lock argLock, bool argExplcit, string flag, ref DateTime argDate)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            LOG.debug("getLicenseDetailSet", MESSAGES.getMessage ("info.get.license.status.set"));
            // Uses the shared Enforcer, so init must have run.
            List<License> licenses = enforcer.getAllAggregatedLicenses(argProductContext, argExplcit, getLock(argLock), flag, ref argDate);
            if (licenses.Count == 0)
            {
                throw new AutopassNException(5997, MESSAGES.getMessage ("exception.no.license.found"));
            }
            int mode = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseModel;
            License license = null;
            int featureLicensesCount = licenses.Count;
            if (mode == 2)
            {
                for (int index = 0; index < featureLicensesCount; index++)
                {
                    license = licenses[index];
                    if ((license.PasswordType == 101) || (license.PasswordType == 401) || (license.PasswordType == 501))
                    {
                        FeatureDetails concurrentFeatureDetails = new FeatureDetails();
                        concurrentFeatureDetails.FeatureID = license.FeatureID;
                        concurrentFeatureDetails.FeatureVersion = license.FeatureVersion;
                    }
                }
            }
            LOG.debug("getLicenseDetailSet", MESSAGES.getMessage ("info.get.license.status.set.done"));

            return LicenseUtility.fetchOvKey4LicensesFromRawLicenses(licenses);

        }

        /// <summary>
        /// To to clear vud cache.
        /// </summary>
        public void clearVUDCache()
        {
            // Clears only the in-memory consumption map. The tracking store is cleared by the VUD
            // cleanup instead.
            if (VUDStoreManagerInstance != null)
                VUDStoreManagerInstance.clearVUDConsumptionMap();
        }

        /// <summary>
        /// To to clear vuh cache.
        /// </summary>
        public void clearVUHCache()
        {
            // VUH counterpart of clearVUDCache. It is skipped when no manager exists.
            if (VUHStoreManagerInstance != null)
                VUHStoreManagerInstance.clearVUHConsumptionMap();
        }

        public void createProductDefinitionStore()
        {
            // Rebuilds the product definition store through the group configuration's manager, not
            // through this instance's own m_configurationManager.
            ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().createProductDefinitionStore();
        }

        /// <summary>
        /// Releases every floating license for the context. The enforcer is built without a lock
        /// and without a feature list.
        /// </summary>
        public List<Result> releaseAll(String argProductContext)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }

            LicenseEnforcer licEnforcer = null;

            LOG.debug("checkIn", MESSAGES.getMessage ("info.checkin.multiple.floating"));
            // A null lock is passed as-is, with no getLock normalisation on this path.
            licEnforcer = new LicenseEnforcer(null, argProductContext, null, null, m_autopassGroup);
            return licEnforcer.releaseAll();
        }

        /// <summary>
        /// Like releaseAll, but the enforcer limits the release by the given properties and action.
        /// </summary>
        public List<Result> releaseAllByProperties(String argProductContext, com.hp.autopassn.common.interfaces.Properties properties, Request.Actions action)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }

            LicenseEnforcer licEnforcer = null;

            LOG.debug("checkIn - releaseAllByProperties", MESSAGES.getMessage ("info.checkin.multiple.floating"));
            licEnforcer = new LicenseEnforcer(null, argProductContext, null, null, m_autopassGroup);
            return licEnforcer.releaseAllByProperties(properties, action);
        }

        public com.hp.autopassn.core.pa.Result activate(String argLicenseKey, int argCapacity, string argProductContext)
        {
            return new com.hp.autopassn.core.pa.Result();
        }

        /// <summary>
        /// Stores a per-feature overage percentage in the static cache. useFeature checks this
        /// cache before the product definition's percentage.
        /// </summary>
        public void setMaxOverageAllowed(string argProductContext,Feature argFeature,int argOverageCapacityInPercentage)
        {
            if (theOverageCache == null)
            {
                theOverageCache = OverageCacheFactory.getInstance();
            }
            theOverageCache.putOverageCache(argProductContext, argFeature, argOverageCapacityInPercentage);
        }

        /// <summary>
        /// Records usage with no capacity check after the s_licenseHandler guard. The call is
        /// routed through the registered handler.
        /// </summary>
        public void useFeatureUnlimited(String argProductContext, Feature argFeature,long argUsedCapacity, Lock argLock)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            // DateTime.MinValue tells queueUsageEvent not to set an explicit event time.
            DateTime minDate = DateTime.MinValue;
            s_licenseHandler.useFeatureUnlimited(argProductContext, argFeature, argUsedCapacity, argLock, minDate);
        }

        /// <summary>
        /// Narrows the int capacity to long and stamps the usage with the local current time before
        /// delegating to the registered handler.
        /// </summary>
        public void useFeature(String argProductContext, Feature argFeature, int argUsedCapacity, Lock argLock)
        {
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            DateTime currentDate = DateTime.Now;
            s_licenseHandler.useFeature(argProductContext, argFeature, (long)argUsedCapacity, argLock, currentDate);
        }

        // Implemented for Infinite Overage Changes
        private void useFeatureUnlimited(string argProductContext, Feature argFeature, long argUsedCapacity, Lock argLock, DateTime argArgDate)
        {

            // Records usage with no limit. The feature must exist in the product definition, and
            // its usage event reports long.MaxValue as the overage allowance.
            ProductDefinitionStore productDefinitionStore = ProductDefinitionStore.Instance;
            ProductDefinition m_ProductDefinition = productDefinitionStore.getProductDefinition(argProductContext);
            int nodeType = FeatureUsageUtility.determineNodeType(m_ProductDefinition);
            // The lock is processed according to the product definition's node type before
            // anything is stored.
            argLock = FeatureUsageUtility.checkAndProcessLock(nodeType, argLock, true);

            // An unavailable feature usage store throws 6000 before the feature is even looked up.
            FeatureUsageManager featureUsageManager = getFeatureUsageStoreManagerInstance();
            if (featureUsageManager == null)
            {
                throw new AutopassNException(6000, MESSAGES.getMessage ("error.feature.usage.store.not.available"));
            }

            com.hp.autopassn.core.Feature pdFeature = null;
            string bFeatureFound = null;
            if (argFeature != null)
            {
                pdFeature = ProductDefinitionUtility.getFeature(m_ProductDefinition, argFeature.FeatureID);
                if (!NullUtils.isNull(pdFeature))
                {
                    if (pdFeature.IsExplicit)
                        bFeatureFound = "true";
                    else
                        bFeatureFound = "false";
                }
            }
            // A null feature, or an ID missing from the product definition, throws 7037 before any
            // usage is stored.
            if ((argFeature == null) || (pdFeature == null))
            {
                LOG.error("LicenseHandler.useFeatureUnlimited", MESSAGES.getMessage ("exception.feature.not.found"));
                throw new AutopassNException(7037, MESSAGES.getMessage ("exception.feature.not.found"));
            }
            string rawLicense = null;
            featureUsageManager.updateFeatureUsage(argProductContext, argFeature, argLock, argUsedCapacity);
            // The used capacity is passed as used, available and requested all at once, so the
            // event shows no gap between them.
            queueUsageEvent(argLock, argFeature, argUsedCapacity, argUsedCapacity, argUsedCapacity, long.MaxValue, pdFeature.IsExplicit, argArgDate, rawLicense);
            LOG.debug("LicenseHandler.useFeatureUnlimited", MESSAGES.getMessage ("info.usefeature.unlimited.usage.event"));
        }
        
        /// <summary>
        /// Records usage for one feature. Postpaid products and implicit features are always
        /// recorded. Explicit features are checked against licensed capacity plus overage, and
        /// usage past the allowance throws 13000.
        /// </summary>
        public void useFeature(String argProductContext, Feature argFeature, long argUsedCapacity, Lock argLock, DateTime argDate)
        {
            ProductDefinitionStore productDefinitionStore = ProductDefinitionStore.Instance;
            ProductDefinition m_ProductDefinition = productDefinitionStore.getProductDefinition(argProductContext);
            int nodeType = FeatureUsageUtility.determineNodeType(m_ProductDefinition);
            // The processed lock is the one passed to the store and to every event below.
            argLock = FeatureUsageUtility.checkAndProcessLock(nodeType, argLock, true);

            FeatureUsageManager featureUsageManager = getFeatureUsageStoreManagerInstance();
            if (featureUsageManager == null)
            {
                throw new AutopassNException(6000, MESSAGES.getMessage ("error.feature.usage.store.not.available"));
            }

            com.hp.autopassn.core.Feature pdFeature = null;
            string bFeatureFound = null;
            if (argFeature != null)
            {
                pdFeature = ProductDefinitionUtility.getFeature(m_ProductDefinition, argFeature.FeatureID);
                if (!NullUtils.isNull(pdFeature))
                {
                    if (pdFeature.Explicit)
                        bFeatureFound = "true";
                    else
                        bFeatureFound = "false";
                }
            }
            if ((argFeature == null) || (pdFeature == null))
            {
                LOG.error("LicenseHandler.useFeature", MESSAGES.getMessage ("exception.feature.not.found.in.pdfile"));
                throw new AutopassNException(7037, MESSAGES.getMessage ("exception.feature.not.found.in.pdfile"));
            }
            string rawLicense = null;
            // Postpaid products skip every capacity check. Usage is recorded and reported against
            // an allowance of long.MaxValue.
            if (m_ProductDefinition.PostPaidModelAllowed)
            {
                featureUsageManager.updateFeatureUsage(argProductContext, argFeature, argLock, argUsedCapacity);
                queueUsageEvent(argLock, argFeature, argUsedCapacity, argUsedCapacity, argUsedCapacity, long.MaxValue, pdFeature.Explicit, argDate, rawLicense);
                LOG.debug("LicenseHandler.useFeature", MESSAGES.getMessage ("info.postpaidmodel.usage.event"));
            }
            else
            {
                // This string was set to "true" or "false" from the feature's Explicit flag once
                // the feature was found.
                if (bFeatureFound.Equals("true"))
                {
                    // For explicit features, the available capacity is the capacity of the first
                    // matching license. It is 0 when no matching license is found.
                    long featureAvailableCapacity = getFeatureAvailableCapacity(argProductContext, argFeature, argLock, pdFeature.Explicit, argDate);
                    long overageAllowedCapacity = 0;
                    int overageType = 0;

                    // Implemented for Infinite Overage Changes
                    if (theOverageCache == null)
                    {
                        theOverageCache = OverageCacheFactory.getInstance();
                    }
                    // A cached overage entry for this context and feature takes priority over the
                    // product definition's percentage.
                    OverageCache tempOverageCache = theOverageCache.getOverageCache(argProductContext, argFeature);
                    if (tempOverageCache != null)
                    {
                        if (tempOverageCache.getFeature().Equals(argFeature))
                        {
                            // A cached capacity of int.MaxValue means unlimited overage. Otherwise
                            // the allowance is the available capacity plus the cached percentage
                            // of it, rounded up.
                            if (tempOverageCache.getCapacity() == int.MaxValue)
                            {
                                overageAllowedCapacity = long.MaxValue;
                            }
                            else
                            {
                                double tempValue = 0;
                                // With 10 available and 25% cached, the allowance is 10 +
                                // ceil(2.5) = 13. overageType becomes 1 whenever the allowance is
                                // positive.
                                tempValue = Math.Ceiling((double)featureAvailableCapacity * tempOverageCache.getCapacity() / 100);
                                overageAllowedCapacity = featureAvailableCapacity + (long)tempValue;
                            }
                            if (overageAllowedCapacity > 0)
                            {
                                overageType = 1;
                            }
                        }
                    }
                    else
                    {
                        // With no cache entry, the product definition's percentage sets the type:
                        // any value from 1 up to just below int.MaxValue gives a percentage
                        // allowance, int.MaxValue means unlimited, and 0 or less means none.
                        if (m_ProductDefinition.OveragePercentage > 0 && m_ProductDefinition.OveragePercentage < int.MaxValue)
                        {
                            overageType = 1;
                        }
                        else if (m_ProductDefinition.OveragePercentage == int.MaxValue)
                        {
                            overageType = int.MaxValue;
                        }
                        else if (m_ProductDefinition.OveragePercentage <= 0)
                        {
                            overageType = 0;
                        }

                        // For type 1 the allowance is worked out as above. For 10 available and
                        // 20%, it is 10 + ceil(2) = 12.
                        switch (overageType)
                        {
                            case 0:
                                overageAllowedCapacity = 0;
                                break;
                            case 1:
                                long tempOveragePercent = 0;
                                double tempValue = 0;
                                tempValue = Math.Ceiling((double)featureAvailableCapacity * m_ProductDefinition.OveragePercentage / 100);
                                tempOveragePercent = featureAvailableCapacity + (long)tempValue;
                                overageAllowedCapacity = tempOveragePercent;
                                break;
                            case int.MaxValue:
                                overageAllowedCapacity = int.MaxValue;
                                break;
                        }
                    }
                    // Usage within licensed capacity is recorded with a usage event only, and no
                    // overage event is sent.
                    if (argUsedCapacity <= featureAvailableCapacity)
                    {
                        featureUsageManager.updateFeatureUsage(argProductContext, argFeature, argLock, argUsedCapacity);
                        queueUsageEvent(argLock, argFeature, argUsedCapacity, featureAvailableCapacity, argUsedCapacity, overageAllowedCapacity, pdFeature.Explicit, argDate, rawLicense);
                    }

                    // Implemented for Infinite Overage Changes
                    else
                    {
                        // Above licensed capacity, types 0 and 1 are checked against the computed
                        // allowance, and the unlimited type always records.
                        switch (overageType)
                        {
                            case 0:
                            case 1:
                                // With 10 available and an allowance of 13, using 12 records an
                                // overage of 2 and sends an overage event followed by a usage
                                // event. Using 14 fails.
                                if (argUsedCapacity <= overageAllowedCapacity)
                                {
                                    long overageCapacity = argUsedCapacity - featureAvailableCapacity;
                                    featureUsageManager.updateFeatureUsage(argProductContext, argFeature, argLock, argUsedCapacity);
                                    queueOverageEvent(argLock, argFeature, overageCapacity, overageAllowedCapacity, argUsedCapacity, pdFeature.Explicit, argDate, rawLicense);
                                    queueUsageEvent(argLock, argFeature, argUsedCapacity, featureAvailableCapacity, argUsedCapacity, overageAllowedCapacity, pdFeature.Explicit, argDate, rawLicense);

                                }
                                else
                                {
                                    LOG.error("LicenseHandler.useFeature", MESSAGES.getMessage ("exception.overage.event.insufficient.capacity"));
                                    // The insufficient-capacity event is queued before the
                                    // exception, so listeners hear about the rejected usage even
                                    // though nothing is stored.
                                    reportInsufficientCapacityEvent(argFeature, true, argLock, argUsedCapacity, overageAllowedCapacity);
                                    throw new com.hp.autopassn.exception.core.OverageUsageException(13000, MESSAGES.getMessage ("exception.overage.event.insufficient.capacity"));
                                }
                                break;
                            // Unlimited overage still reports the amount above licensed capacity
                            // as overage.
                            case int.MaxValue:
                                long overageCapacity1 = argUsedCapacity - featureAvailableCapacity;
                                featureUsageManager.updateFeatureUsage(argProductContext, argFeature, argLock, argUsedCapacity);
                                queueOverageEvent(argLock, argFeature, overageCapacity1, overageAllowedCapacity, argUsedCapacity, pdFeature.Explicit, argDate, rawLicense);
                                queueUsageEvent(argLock, argFeature, argUsedCapacity, featureAvailableCapacity, argUsedCapacity, overageAllowedCapacity, pdFeature.Explicit, argDate, rawLicense);
                                LOG.debug("LicenseHandler.useFeature", MESSAGES.getMessage ("info.inside.infinite.overage.allowed"));
                                break;
                        }
                    }
                }
                else if (bFeatureFound.Equals("false"))
                {
                    // Implicit features are recorded without a capacity check. Their usage event
                    // reports int.MaxValue as the overage allowance.
                    featureUsageManager.updateFeatureUsage(argProductContext, argFeature, argLock, argUsedCapacity);
                    queueUsageEvent(argLock, argFeature, argUsedCapacity, argUsedCapacity, argUsedCapacity, int.MaxValue, pdFeature.Explicit, argDate, rawLicense);
                }
            }
        }

        // Usage API Enhancement - To get the aggregated feature usage
        public FeatureUsageDetails getFeatureUsage(String argProductContext, Feature argFeature, Lock argLock)
        {

            // Returns aggregated usage for the feature and lock. A missing store throws 6000.
            FeatureUsageManager featureUsageManagerInstance = getFeatureUsageStoreManagerInstance();
            if (featureUsageManagerInstance == null)
            {
                throw new AutopassNException(6000, MESSAGES.getMessage ("error.feature.usage.store.not.available"));
            }
            return featureUsageManagerInstance.getFeatureUsage(argProductContext, argFeature, argLock);
        }

        /// <summary>
        /// Queues one usage event to each of the group's event managers for this feature that
        /// listens to USAGE_EVENT. Product code, version and description come from each manager.
        /// </summary>
        private void queueUsageEvent(Lock argLock, Feature argFeature, long argUsedCapacity, long argAvailableCapacity, long argRequestedCapacity, long argOverageAllowedCapacity, bool isExplicit, DateTime argDate, string argRawLicense)
        {
            // Event managers are looked up per feature ID and version in the group configuration.
            List<AutopassEventManager> autopassEventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argFeature.FeatureID, argFeature.FeatureVersion);
            foreach (AutopassEventManager eventManager in autopassEventManagerList) {
                if (eventManager.isListeningTo(com.hp.autopassn.core.events.EventType.USAGE_EVENT))
                {
                    string productCode = eventManager.getProductCode();
                    string productVersion = eventManager.getProductVersion();
                    string productDescription = eventManager.getProductDescription();
                    UsageEvent usageEvent = new UsageEvent(com.hp.autopassn.core.events.EventType.USAGE_EVENT, m_autopassGroup, productCode, productVersion, productDescription, argFeature.FeatureID, argFeature.FeatureVersion, (isExplicit == true ? FEATURE_TYPE.EXPLICIT_FEATURE : FEATURE_TYPE.IMPLICIT_FEATURE), argUsedCapacity, argAvailableCapacity, argRequestedCapacity, argOverageAllowedCapacity, argLock, argRawLicense);
                    // DateTime.MinValue leaves the event's own default time in place, and any
                    // other date is converted to epoch milliseconds.
                    if (argDate != DateTime.MinValue)
                    {
                        long eventTimeInMilli = AutopassNDate.dateTimeInEpocMillis(argDate);
                        usageEvent.setEventTimeMillis(eventTimeInMilli);
                    }
                    eventManager.queueEvent(usageEvent);
                }
            }
        }

        // Implemented for Infinite Overage Changes
        private void queueOverageEvent(Lock argLock, Feature argFeature, long argOverageCapacity, long argOverageAllowedCapacity, long argUsedCapacity, bool isExplicit, DateTime argDate, string argRawLicense)
        {
            // Queues overage events the same way, but always stamps them with argDate, including
            // MinValue.
            List<AutopassEventManager> autopassEventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argFeature.FeatureID, argFeature.FeatureVersion);
            foreach (AutopassEventManager eventManager in autopassEventManagerList) {
                if (eventManager.isListeningTo(com.hp.autopassn.core.events.EventType.OVERAGE_EVENT))
                {
                    string productCode = eventManager.getProductCode();
                    string productVersion = eventManager.getProductVersion();
                    string productDescription = eventManager.getProductDescription();
                    OverageEvent overEvent = new OverageEvent(com.hp.autopassn.core.events.EventType.OVERAGE_EVENT, m_autopassGroup, productCode, productVersion, productDescription, argFeature.FeatureID, argFeature.FeatureVersion, (isExplicit == true ? FEATURE_TYPE.EXPLICIT_FEATURE : FEATURE_TYPE.IMPLICIT_FEATURE), argOverageCapacity, argUsedCapacity, argOverageAllowedCapacity, argLock, argRawLicense);
                    // Unlike usage events, there is no MinValue check here.
                    long eventTimeInMilli = AutopassNDate.dateTimeInEpocMillis(argDate);
                    overEvent.setEventTimeMillis(eventTimeInMilli);
                    eventManager.queueEvent(overEvent);
                }
            }
        }

        /// <summary>
        /// Returns the licensed capacity for an explicit feature at argDate, or 0 for implicit
        /// features or when the lookup fails.
        /// </summary>
        private long getFeatureAvailableCapacity(string argProductContext, Feature argFeature, Lock argLock, bool isExplicit, DateTime argDate)
        {


            long featureAvailableCapacity = 0;
            List<License> licenses = null;
            if (isExplicit)
            {
                try
                {
                    // The explicit license set is aggregated at argDate, so licenses valid only at
                    // other times are not counted.
                    licenses = getLicenseDetailSet(argProductContext, argLock, true, argDate);
                    foreach (License license in licenses)
                    {
                        if (license.FeatureID == argFeature.FeatureID && license.FeatureVersion.Equals(argFeature.FeatureVersion))
                        {
                            featureAvailableCapacity += license.CapacityLong;
                            // Stops after the first license matching the ID and the exact version,
                            // so the result is that license's capacity and not a sum over all
                            // matches.
                            break;
                        }
                    }
                }
                catch (AutopassNException)
                {
                    // A lookup error such as no license found is only logged, and the capacity
                    // stays 0. Usage above 0 then counts entirely as overage.
                    string debugMessage = MESSAGES.getMessage ("info.not.able.to.find.feature.available.capacity");
                    LOG.debug("LicenseHandler.getFeatureAvailableCapacity(...)", debugMessage);
                }
            }
            return featureAvailableCapacity;
        }

        // for Assumed Date Calculation
        public void useFeature(String argProductContext, Feature argFeature, long argUsedCapacity, List<License> argLicenseList, Lock argLock)
        {
            // Records usage split across caller-chosen licenses, stamped with the local current
            // time, through the registered handler.
            if (NullUtils.isNull(s_licenseHandler))
            {
                throw new AutopassNException(6000, "s_licenseHandler is null");
            }
            DateTime currentDate = DateTime.Now;
            s_licenseHandler.useFeature(argProductContext, argFeature, argUsedCapacity, argLicenseList, argLock, currentDate);
        }

        /// <summary>
        /// Splits usage of an explicit feature across the supplied licenses that are currently
        /// valid. It enforces the overage limit against their combined capacity and sends one set
        /// of events per license.
        /// </summary>
        public void useFeature(String argProductContext, Feature argFeature, long argUsedCapacity, List<License> argLicenseList, Lock argLock, DateTime argDate)
        {
            ProductDefinitionStore productDefinitionStore = ProductDefinitionStore.Instance;
            ProductDefinition m_ProductDefinition = productDefinitionStore.getProductDefinition(argProductContext);
            int nodeType = FeatureUsageUtility.determineNodeType(m_ProductDefinition);
            argLock = FeatureUsageUtility.checkAndProcessLock(nodeType, argLock, true);

            FeatureUsageManager featureUsageManager = getFeatureUsageStoreManagerInstance();
            if (featureUsageManager == null)
            {
                throw new AutopassNException(6000, MESSAGES.getMessage ("error.feature.usage.store.not.available"));
            }

            // A null list skips these checks, but an empty list or a null entry throws 5999.
            if (argLicenseList != null)
            {
                if (!(argLicenseList.Count > 0))
                {
                    throw new AutopassNException(5999, MESSAGES.getMessage ("exception.license.list.empty"));
                }
                foreach (License license in argLicenseList)
                {
                    if (license == null)
                    {
                        throw new AutopassNException(5999, MESSAGES.getMessage ("exception.license.list.empty"));
                    }
                }
            }

            // The feature must be listed as explicit in the product definition with exactly this
            // version. Otherwise it fails with 7064.
            if (!isValidExplicitFeature(argFeature, m_ProductDefinition))
            {
                throw new com.hp.autopassn.exception.core.FeatureUsageException(7064, MESSAGES.getFormattedMessage ("exception.invalid.feature", argFeature.FeatureID + ":" + argFeature.FeatureVersion));
            }
            // Reads the reported licenses for this feature, including expired ones, through
            // reportLicense. That call throws when none exist.
            List<License> decryptedLicenseList = reportLicense(argProductContext, argLock, true, argFeature.FeatureID, argFeature.FeatureVersion);

            // Only the supplied licenses that also appear in the report are kept. If none are
            // left, the call fails with 5999.
            List<License> filteredLicenseList = LicenseUtility.getMatchedLicenseList(argLicenseList, decryptedLicenseList);
            List<License> filteredLicenseList1 = new List<License>();
            long totalLicenseCapacity = 0;
            if (!(filteredLicenseList.Count > 0))
            {
                throw new AutopassNException(5999, MESSAGES.getMessage ("exception.license.list.empty"));
            }
            // Keyed by each license's hash code, so Add throws if two valid licenses hash to the
            // same value.
            Dictionary<int, LicenseUsageDetails> licenseUsageMap = new Dictionary<int, LicenseUsageDetails>();
            foreach(License theLicense1 in filteredLicenseList){
                License theLicense = theLicense1;
                // A license that fails validation is left out of the total and the map, so it
                // takes no share of the usage.
                if (LicenseUtility.validate(m_ProductDefinition, theLicense, argLock, ref argDate, m_autopassGroup))
                {
                    filteredLicenseList1.Add(theLicense);
                    totalLicenseCapacity += theLicense.CapacityLong;
                    LicenseUsageDetails licenseUsageDetails = new LicenseUsageDetails();
                    licenseUsageDetails.setAvailableCapacity(theLicense.CapacityLong);
                    licenseUsageDetails.setRawLicense(theLicense.RawLicense);
                    // Each entry starts with its license's full capacity as available, and usage
                    // is filled in later.
                    licenseUsageMap.Add(theLicense.GetHashCode(), licenseUsageDetails);
                }
            }

            long overageAllowedCapacity = 0;

            if (theOverageCache == null)
            {
                theOverageCache = OverageCacheFactory.getInstance();
            }
            // A cached entry for this feature sets the overage allowance. Without one, the product
            // definition's percentage is used for the check only.
            OverageCache tempOverageCache = theOverageCache.getOverageCache(argProductContext, argFeature);
            if (tempOverageCache != null)
            {
                if (tempOverageCache.getFeature().Equals(argFeature))
                {
                    // A cached capacity equal to Int64.MaxValue means unlimited. Anything else is
                    // a percentage of the total capacity.
                    if (tempOverageCache.getCapacity() == Int64.MaxValue)
                        overageAllowedCapacity = long.MaxValue;
                    else
                    {
                        double tempValue1 = 0;
                        // With licenses of 10 and 5 and a cached 20%, the total is 15 and the
                        // allowance is 15 + ceil(3) = 18. Using 19 raises the
                        // insufficient-capacity event and then 13000.
                        tempValue1 = Math.Ceiling((double)totalLicenseCapacity * (double)tempOverageCache.getCapacity() / 100);
                        overageAllowedCapacity = totalLicenseCapacity + (long)tempValue1;
                    }
                    if (overageAllowedCapacity > 0)
                    {
                        if (argUsedCapacity > overageAllowedCapacity)
                        {
                            reportInsufficientCapacityEvent(argFeature, true, null, argUsedCapacity, overageAllowedCapacity);
                            throw new com.hp.autopassn.exception.core.OverageUsageException(13000, MESSAGES.getMessage ("exception.overage.event.insufficient.capacity"));
                        }
                    }
                }
            }
            else
            {
                // Without a cache entry, a percentage of 0 or more caps usage at the total plus
                // that percentage, rounded up. With 0%, usage cannot exceed the total.
                if (m_ProductDefinition.OveragePercentage >= 0 && m_ProductDefinition.OveragePercentage < Int64.MaxValue)
                {
                    double tempValue1 = 0;
                    // Only this check uses the allowance computed here. overageAllowedCapacity
                    // stays 0 on this path.
                    tempValue1 = Math.Ceiling((double)totalLicenseCapacity * m_ProductDefinition.OveragePercentage / 100);
                    long tempOverageAllowedCapacity = totalLicenseCapacity + (long)tempValue1;
                    if (argUsedCapacity > tempOverageAllowedCapacity)
                    {
                        reportInsufficientCapacityEvent(argFeature, true, null, argUsedCapacity, tempOverageAllowedCapacity);
                        throw new com.hp.autopassn.exception.core.OverageUsageException(13000, MESSAGES.getMessage ("exception.overage.event.insufficient.capacity"));
                    }
                }

            }

            // Above the total, each license is charged its full capacity plus a share of the
            // excess, in list order, capped by that license's own overage limit.
            if (argUsedCapacity > totalLicenseCapacity)
            {
                long remainingOverageAllowedCapacity = argUsedCapacity - totalLicenseCapacity;
                foreach (License license in filteredLicenseList1)
                {
                    LicenseUsageDetails licenseUsageDetails = licenseUsageMap[license.GetHashCode()];
                    long overageWhenInfiniteOrPostpaidAllowed = 0;
                    long tempOverageAllowedCapacity = 0;
                    
                    // The per-license overage limit comes from the cache percentage when a cache
                    // allowance was set, then from the product definition percentage. In either
                    // case it is unlimited when the percentage is the maximum value.
                    if (overageAllowedCapacity > 0 && overageAllowedCapacity < Int64.MaxValue)
                    {
                        double tempValue = 0;
                        tempValue = Math.Ceiling((double)licenseUsageDetails.getAvailableCapacity() * tempOverageCache.getCapacity() / 100);
                        overageWhenInfiniteOrPostpaidAllowed = (long)tempValue;
                        tempOverageAllowedCapacity = licenseUsageDetails.getAvailableCapacity() + overageWhenInfiniteOrPostpaidAllowed;
                    }
                    else if (overageAllowedCapacity == Int64.MaxValue)
                    {
                        overageWhenInfiniteOrPostpaidAllowed = Int64.MaxValue;
                        tempOverageAllowedCapacity = overageWhenInfiniteOrPostpaidAllowed;
                    }
                    else if (m_ProductDefinition.OveragePercentage > 0 && m_ProductDefinition.OveragePercentage < Int64.MaxValue)
                    {
                        double tempValue = 0;
                        tempValue = Math.Ceiling((double)licenseUsageDetails.getAvailableCapacity() * m_ProductDefinition.OveragePercentage / 100);
                        overageWhenInfiniteOrPostpaidAllowed = (long)tempValue;
                        tempOverageAllowedCapacity = licenseUsageDetails.getAvailableCapacity() + overageWhenInfiniteOrPostpaidAllowed;

                    }
                    else if (m_ProductDefinition.OveragePercentage == Int64.MaxValue)
                    {
                        overageWhenInfiniteOrPostpaidAllowed = Int64.MaxValue;
                        tempOverageAllowedCapacity = overageWhenInfiniteOrPostpaidAllowed;
                    }
                    // With a 20% percentage, licenses of 10 and 5, and usage of 18, the excess is
                    // 3. The first license takes ceil(2) = 2 and is used for 12. The second takes
                    // the remaining 1, with a cap of ceil(1) = 1, and is used for 6.
                    if (m_ProductDefinition.OveragePercentage > 0 || overageAllowedCapacity > 0)
                    {
                        licenseUsageDetails.setOverageAllowedCapacity(tempOverageAllowedCapacity);
                        // When the remaining excess is larger than this license's cap, the cap is
                        // charged and the rest is carried to the next license. Otherwise the rest
                        // is charged here and the remainder drops to zero.
                        if (remainingOverageAllowedCapacity > overageWhenInfiniteOrPostpaidAllowed)
                        {
                            licenseUsageDetails.setOverageCapacity(overageWhenInfiniteOrPostpaidAllowed);
                            remainingOverageAllowedCapacity -= overageWhenInfiniteOrPostpaidAllowed;
                        }
                        else if (remainingOverageAllowedCapacity > 0)
                        {
                            licenseUsageDetails.setOverageCapacity(remainingOverageAllowedCapacity);
                            remainingOverageAllowedCapacity = 0;
                        }
                        licenseUsageDetails.setUsedCapacity(licenseUsageDetails.getAvailableCapacity() + licenseUsageDetails.getOverageCapacity());
                    }
                    else
                    {
                        licenseUsageDetails.setUsedCapacity(licenseUsageDetails.getAvailableCapacity());
                        licenseUsageDetails.setOverageAllowedCapacity(licenseUsageDetails.getAvailableCapacity());
                    }
                }
            }
            else
            {
                // At or below the total, usage fills licenses in list order. For licenses of 10
                // and 5 and usage of 12, the first gets 10 and the second gets 2. A license that
                // receives nothing is left at its initial used value.
                long remainingCapacity = argUsedCapacity;
                foreach(License theLicense in filteredLicenseList1){
                    License license = theLicense;
                    LicenseUsageDetails licenseUsageDetails = licenseUsageMap[license.GetHashCode()];
                    if (remainingCapacity > licenseUsageDetails.getAvailableCapacity())
                    {
                        licenseUsageDetails.setUsedCapacity(licenseUsageDetails.getAvailableCapacity());
                        remainingCapacity -= licenseUsageDetails.getAvailableCapacity();
                    }
                    else if (remainingCapacity > 0)
                    {
                        licenseUsageDetails.setUsedCapacity(remainingCapacity);
                        remainingCapacity = 0;
                    }
                }
            }
            // The feature-wide total is stored once, and events are then raised per license from
            // the map.
            featureUsageManager.updateFeatureUsage(argProductContext, argFeature, argLock, argUsedCapacity);
            raiseEventsForLicenseUsage(m_ProductDefinition, argProductContext, argFeature, argUsedCapacity, argLock, argDate, licenseUsageMap);
        }


        /// <summary>
        /// Queues an insufficient-capacity event to each listening event manager. It carries the
        /// requested usage and the allowance that was exceeded.
        /// </summary>
        private void reportInsufficientCapacityEvent(Feature argFeature, bool argIsExplicit, Lock argLock, long argUsedCapacity, long argOverageAllowedCapacity)
        {
            List<AutopassEventManager> autopassEventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argFeature.FeatureID, argFeature.FeatureVersion);
            foreach (AutopassEventManager eventManager in autopassEventManagerList) {
                if (eventManager.isListeningTo(com.hp.autopassn.core.events.EventType.INSUFFICIENT_CAPACITY))
                {
                    string productCode = eventManager.getProductCode();
                    string productVersion = eventManager.getProductVersion();
                    string productDescription = eventManager.getProductDescription();
                    // The constructor argument for the raw license is always null here.
                    AutopassEvent autoPassEvent = new InsufficientCapacityEvent(com.hp.autopassn.core.events.EventType.INSUFFICIENT_CAPACITY, m_autopassGroup, productCode, productVersion, productDescription, argFeature.FeatureID, argFeature.FeatureVersion, (argIsExplicit == true ? FEATURE_TYPE.EXPLICIT_FEATURE : FEATURE_TYPE.IMPLICIT_FEATURE), argUsedCapacity, argOverageAllowedCapacity, null, argLock);
                    eventManager.queueEvent(autoPassEvent);
                }
            }
        }
        /// <summary>
        /// Raises events for each license entry in the map. Every event is marked explicit, because
        /// this path accepts only explicit features.
        /// </summary>
        private void raiseEventsForLicenseUsage(ProductDefinition m_ProductDefinition, string argProductContext, Feature argFeature, long argUsedCapacity, Lock argLock, DateTime argDate, Dictionary<int, LicenseUsageDetails> argLicenseUsageMap)
        {
            foreach (KeyValuePair<int, LicenseUsageDetails> entry in argLicenseUsageMap)
            {
                // Postpaid products send usage events only, even when a license's share includes
                // overage.
                if (m_ProductDefinition.PostPaidModelAllowed)
                {
                    queueUsageEvent(argLock, argFeature, entry.Value.getUsedCapacity(), entry.Value.getAvailableCapacity(), argUsedCapacity, entry.Value.getOverageAllowedCapacity(), true, argDate, entry.Value.getRawLicense());
                    LOG.debug("LicenseHandler.useFeature", MESSAGES.getMessage ("info.postpaidmodel.usage.event"));
                }
                else
                {
                    // A license with a positive overage share sends a usage event followed by an
                    // overage event. The others send usage only.
                    if (entry.Value.getOverageCapacity() > 0)
                    {
                        queueUsageEvent(argLock, argFeature, entry.Value.getUsedCapacity(), entry.Value.getAvailableCapacity(), argUsedCapacity, entry.Value.getOverageAllowedCapacity(), true, argDate, entry.Value.getRawLicense());
                        queueOverageEvent(argLock, argFeature, entry.Value.getOverageCapacity(), entry.Value.getOverageAllowedCapacity(), argUsedCapacity, true, argDate, entry.Value.getRawLicense());
                    }
                    else
                    {
                        queueUsageEvent(argLock, argFeature, entry.Value.getUsedCapacity(), entry.Value.getAvailableCapacity(), argUsedCapacity, entry.Value.getOverageAllowedCapacity(), true, argDate, entry.Value.getRawLicense());
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the explicit version list for the feature ID and requires an exact,
        /// case-sensitive version match.
        /// </summary>
        private bool isValidExplicitFeature(Feature argFeature, ProductDefinition m_ProductDefinition)
        {
            Dictionary<int, List<string>> explicitFeaturesList = ProductDefinitionUtility.getExplicitFeaturesList(m_ProductDefinition);
            if (explicitFeaturesList != null)
            {
                List<string> featureVersionsList;
                // TryGetValue leaves the list null for an unknown ID, which gives false.
                explicitFeaturesList.TryGetValue(argFeature.FeatureID, out featureVersionsList);
                if (featureVersionsList != null && featureVersionsList.Count > 0)
                {
                    foreach (string featureVersion in featureVersionsList)
                    {
                        if (argFeature.FeatureVersion.Equals(featureVersion))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;


        }

        /// <summary>
        /// Reverts a plain consumption. The lock inside the revert unit is normalised and written
        /// back before the store sees it.
        /// </summary>
        public IDictionary<string, long> plainRelease(string argProductDefinitionPath, ConsumableRevertUnit argConsumableRevertUnit)
        {
            if (NullUtils.isNull(getConsumableStoreManagerInstance()))
            {
                throw new AutopassNException(6000, MESSAGES.getMessage ("exception.consumable.license.manager.uninitialized"));
            }
            // This mirrors plainConsume, so both operations present their locks to the consumable
            // store in the same form.
            Lock theLock = getLock(argConsumableRevertUnit.TheLock);
            argConsumableRevertUnit.TheLock = theLock;
            return getConsumableStoreManagerInstance().release(argProductDefinitionPath, argConsumableRevertUnit);

        }

        /// <summary>
        /// Logs each collected per-license failure that has error details, then clears them so a
        /// later install does not report them again.
        /// </summary>
        private void logLicenseException(Installer autopassJLicenseInstaller)
        {
            if (autopassJLicenseInstaller.getLicenseExceptions() != null && autopassJLicenseInstaller.getLicenseExceptions().Count != 0)
            {

                foreach (KeyValuePair<License, AutopassNException> entry in autopassJLicenseInstaller.getLicenseExceptions())
                {
                    AutopassNException autopassNException = entry.Value;
                    if (autopassNException != null)
                    {
                        if (autopassNException.AutopassNErrorDetails != null)
                        {
                            LOG.error("addLicenseFromFile", "Error Code :" + autopassNException.AutopassNErrorDetails.ErrorCode + "Error Message :" + autopassNException.AutopassNErrorDetails.ErrorMessage + "Custom Message :" + autopassNException.AutopassNErrorDetails.CustomMessage);
                        }
                    }
                }

                // The collection is cleared only when it was non-empty. Entries without error
                // details are dropped without being logged.
                autopassJLicenseInstaller.clearLicenseException();
            }
        }

        /// <summary>
        /// Reports whether the machine counts as clock tampered. The product context is not used.
        /// </summary>
        public bool isClockTampered(string argProductContext)
        {
            ClockTamper clock = ConfigurationManager.getConfiguration(m_autopassGroup).getClockTampering();
            return clock.checkIfMachineIsClockTampered();
        }

        /// <summary>
        /// Runs the Installer's clock-tampering cleanup for the context and returns its count,
        /// which is separate from the cleanup-key path.
        /// </summary>
        public long peformClockTamperingCleanup(string argProductContext)
        {
            Installer installer = new Installer(argProductContext, m_autopassGroup);
            return installer.peformClockTamperingCleanup();
        }

        /// <summary>
        /// Returns the unreported licenses of the requested category, keyed by category. ALL fills
        /// all three entries.
        /// </summary>
        public Dictionary<UnReportedLicenseType, List<License>> getUnReportedLicenses(UnReportedLicenseType unReportedLicenseType)
        {
            Dictionary<UnReportedLicenseType, List<License>> unReportedLicenses = new Dictionary<UnReportedLicenseType, List<License>>();
            try
            {
                // Takes the store's reader lock with a 500 ms timeout, so readers can run at the
                // same time while writers are kept out during the copy.
                UnReportedLicenseStore.rwl.AcquireReaderLock(500);
                if (unReportedLicenseType.Equals(UnReportedLicenseType.DEPENDS_ON))
                {
                    unReportedLicenses.Add(UnReportedLicenseType.DEPENDS_ON, UnReportedLicenseStore.getDependsOnlicenses());
                }
                else if (unReportedLicenseType.Equals(UnReportedLicenseType.OVERRIDDEN))
                {
                    unReportedLicenses.Add(UnReportedLicenseType.OVERRIDDEN, UnReportedLicenseStore.getOverridenLicenses());
                }
                else if (unReportedLicenseType.Equals(UnReportedLicenseType.INVALID_LICENSE))
                {
                    unReportedLicenses.Add(UnReportedLicenseType.INVALID_LICENSE, UnReportedLicenseStore.getInvalidLicenses());
                }
                else if (unReportedLicenseType.Equals(UnReportedLicenseType.ALL))
                {
                    // ALL collects the three categories in a fixed order. Any other value not
                    // matched above gives an empty dictionary.
                    unReportedLicenses.Add(UnReportedLicenseType.DEPENDS_ON, UnReportedLicenseStore.getDependsOnlicenses());
                    unReportedLicenses.Add(UnReportedLicenseType.OVERRIDDEN, UnReportedLicenseStore.getOverridenLicenses());
                    unReportedLicenses.Add(UnReportedLicenseType.INVALID_LICENSE, UnReportedLicenseStore.getInvalidLicenses());
                }
            }
            finally
            {
                UnReportedLicenseStore.rwl.ReleaseLock();
            }
            return unReportedLicenses;
        }

        /// <summary>
        /// The server-side product queries below each build a new LicenseEnforcer for the group and
        /// context, and then delegate to it.
        /// </summary>
        public com.hp.autopassn.ls.ws.ProductFeature getProductFeatureDetails(string argProductContext, LicenseServer argLicenseServer)
        {
            LicenseEnforcer licEnforcer = new LicenseEnforcer(m_autopassGroup, argProductContext);
            return licEnforcer.getProductFeatureDetails(argLicenseServer);
        }

        /// <summary>
        /// Fetches product properties from the given license server.
        /// </summary>
        internal ProductProperties getProductProperties(string argProductContext, LicenseServer argLicenseServer)
        {
            LicenseEnforcer licEnforcer = new LicenseEnforcer(m_autopassGroup, argProductContext);
            return licEnforcer.getProductProperties(argLicenseServer);
        }

        internal List<com.hp.autopassn.core.Feature> getProductFeatures(string argProductContext, LicenseServer argLicenseServer)
        {
            LicenseEnforcer licEnforcer = new LicenseEnforcer(m_autopassGroup, argProductContext);
            return licEnforcer.getProductFeatures(argLicenseServer);
        }

        /// <summary> This API returns the licenses for floating license .
        /// </summary>
        public List<License> getLicenseDetailSet(string argProductContext, FloatingLicense floatingLicense)
        {
            // Gets the licenses behind a floating license from its server. The raw license and the
            // server host name must both be present.
            if ((floatingLicense == null) || (StringUtils.isNullOrWhitespace(floatingLicense.getRawLicense())))
            {
                throw new AutopassNException(8109, MESSAGES.getMessage ("exception.floating.license.is.null"));
            }

            if (StringUtils.isNullOrWhitespace(floatingLicense.ServerHostName))
            {
                throw new AutopassNException(10115, MESSAGES.getMessage ("exception.floating.license.server.is.null.or.empty"));
            }
            LicenseServer token = null;
            // A protocol and a positive port give a three-part server, a positive port alone gives
            // host and port, and otherwise only the host is used.
            if (!StringUtils.isNullOrWhitespace(floatingLicense.getServerProtocol()) && floatingLicense.ServerPort > 0)
            {
                token = new LicenseServer(floatingLicense.ServerHostName, floatingLicense.ServerPort, floatingLicense.getServerProtocol());
            }
            else if(floatingLicense.ServerPort > 0)
            {
                token = new LicenseServer(floatingLicense.ServerHostName, floatingLicense.ServerPort);
            }
            else {
                token= new LicenseServer(floatingLicense.ServerHostName);
            }
            List<LicenseServer> list = null;
            // A redundant host, when present, becomes the only entry in the server's secondary
            // list.
            if (!StringUtils.isNullOrWhitespace(floatingLicense.getRedundantServerHostName()))
            {
                list = new List<LicenseServer>();
                LicenseServer licenseServer = new LicenseServer(floatingLicense.getRedundantServerHostName());
                list.Add(licenseServer);
            }
            if(list != null && list.Count > 0)
                token.setSecondaryList(list);

            // The enforcer queries the built server entry with the floating license's raw string.
            LicenseEnforcer licEnforcer = new LicenseEnforcer(m_autopassGroup, argProductContext);
            return licEnforcer.getTokenLicenses(token, floatingLicense.getRawLicense());

        }

        // API to fetch all license activation
        public List<string> getLicenseServerProductActivationCodes(string argProductContext, LicenseServer argLicenseServer)
        {
            // Returns the activation codes the license server holds for this product.
            LicenseEnforcer licEnforcer = new LicenseEnforcer(m_autopassGroup, argProductContext);
            return licEnforcer.getLicenseServerProductActivationCodes(argLicenseServer);
        }

        /// <summary>
        /// Sends one metric reading through a new UsageProviderManager.
        /// </summary>
        public void use(int argFeatureID, String argFeatureVersion, String argMetricName, double argMetricValue, String argMetricUOM, long argUsageTime, String argTenant)
        {
            UsageProviderManager usageManager = new UsageProviderManager(m_autopassGroup, argFeatureID, argFeatureVersion, argMetricName, argMetricValue, argMetricUOM, argUsageTime, argTenant);
            // The new manager replaces the one stored on the group configuration before sending,
            // so the last use call's manager is the one that stays.
            ConfigurationManager.getConfiguration(m_autopassGroup).UsageProviderManager = usageManager;
            usageManager.sendUsage();
        }

        /// <summary>
        /// Queries the license server for its version string.
        /// </summary>
        public string getAutopassLicenseServerVersion(string argProductContext, LicenseServer argLicenseServer)
        {
            LicenseEnforcer licEnforcer = new LicenseEnforcer(m_autopassGroup, argProductContext);
            return licEnforcer.getAutopassLicenseServerVersion(argLicenseServer);
        }

        /// <summary>
        /// Each reservation pool call builds a new enforcer through getLicenseEnforcerInstance and
        /// forwards the request and server.
        /// </summary>
        public com.hp.autopassn.ls.ws.ReservationPoolResponse addReservationPool(string productContextPath, com.hp.autopassn.ls.ws.ReservationPoolRequest request, LicenseServer argLicenseServer)
        {
            LicenseEnforcer licEnforcer = getLicenseEnforcerInstance(productContextPath);
            return licEnforcer.addReservationPool(request, argLicenseServer);
        }

        public com.hp.autopassn.ls.ws.ReservationPoolResponse removeReservationPool(string productContextPath, com.hp.autopassn.ls.ws.ReservationPoolRequest request, LicenseServer argLicenseServer)
        {
            LicenseEnforcer licEnforcer = getLicenseEnforcerInstance(productContextPath);
            return licEnforcer.removeReservationPool(request, argLicenseServer);
        }

        public com.hp.autopassn.ls.ws.ResponsePoolFeatureReservation getPoolList(string productContextPath, com.hp.autopassn.ls.ws.RequestPoolsForMap request, LicenseServer argLicenseServer)
        {
            LicenseEnforcer licEnforcer = getLicenseEnforcerInstance(productContextPath);
            return licEnforcer.getPoolList(request, argLicenseServer);
        }

        public com.hp.autopassn.ls.ws.ReservationPoolList searchPool(string productContextPath, com.hp.autopassn.ls.ws.RequestPoolSearch request, LicenseServer argLicenseServer)
        {
            LicenseEnforcer licEnforcer = getLicenseEnforcerInstance(productContextPath);
            return licEnforcer.searchPool(request, argLicenseServer);
        }

        public com.hp.autopassn.ls.ws.ResponsePoolFeatureReservation disassociatePoolToFeature(string productContextPath, com.hp.autopassn.ls.ws.PoolFeatureReservation request, LicenseServer argLicenseServer)
        {
            LicenseEnforcer licEnforcer = getLicenseEnforcerInstance(productContextPath);
            return licEnforcer.disassociatePoolToFeature(request, argLicenseServer);
        }

        public com.hp.autopassn.ls.ws.ResponsePoolFeatureReservation associatePoolToFeature(string productContextPath, com.hp.autopassn.ls.ws.PoolFeatureReservation request, LicenseServer argLicenseServer)
        {
            LicenseEnforcer licEnforcer = getLicenseEnforcerInstance(productContextPath);
            return licEnforcer.associatePoolToFeature(request, argLicenseServer);
        }

        public com.hp.autopassn.ls.ws.ResponsePoolFeatureReservation getReservationPoolDetails(string poolName, string featureId, string featureVersion, LicenseServer argLicenseServer, string productContextPath)
        {
            LicenseEnforcer licEnforcer = getLicenseEnforcerInstance(productContextPath);
            return licEnforcer.getReservationPoolDetails(poolName, featureId, featureVersion, argLicenseServer);
        }

        public com.hp.autopassn.ls.ws.EnabledFeatureListResponse getProductLicenseDetails(LicenseServer argLicenseServer, string productContextPath)
        {
            LicenseEnforcer licEnforcer = getLicenseEnforcerInstance(productContextPath);
            return licEnforcer.getProductLicenseDetails(argLicenseServer);
        }

        /// <summary>
        /// Builds a new enforcer for the group and context on each call. No enforcer is cached
        /// between pool operations.
        /// </summary>
        private LicenseEnforcer getLicenseEnforcerInstance(string productContextPath)
        {
            LicenseEnforcer licEnforcer = new LicenseEnforcer(m_autopassGroup, productContextPath);
            return licEnforcer;
        }

        /// <summary>
        /// Sends the product definition file to a license server. It returns true only when the
        /// server answers with code 200.
        /// </summary>
        public bool sendPDFile(String argProductDefinitionPath)
        {
            string _CLASS = "LicenseHandler:sendPDFile(String) ";
            LicenseEnforcer licEnforcer = getLicenseEnforcerInstance(argProductDefinitionPath);

            // The APLMS_DOMAIN_NAME environment variable takes priority over any configured
            // license server.
            string serverurl = System.Environment.GetEnvironmentVariable("APLMS_DOMAIN_NAME");

            //If APLMS_DOMAIN_NAME is not set then
            // we will take the server url from FL list
            if (String.IsNullOrWhiteSpace(serverurl))
            {
                LOG.debug(_CLASS, "APLMS_DOMAIN_NAME is not configured");

                // Without that variable, the URL of the first configured license server is used.
                // Any others are ignored.
                LicenseServerManager instance = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseServerManager();
                List<LicenseServer> licenseServers = instance.getLicenseServers();
                if (licenseServers != null && licenseServers.Any())
                {
                    LicenseServer ls = licenseServers[0];
                    serverurl = LicenseServer.getServerurl(ls);
                    LOG.debug(_CLASS, "retrieved apls url is : " + serverurl);
                }
            }

            if (!string.IsNullOrWhiteSpace(serverurl))
            {
                // A null response or any code other than 200 gives false, with no exception.
                Response resp = licEnforcer.sendProductDefinitionToServer(serverurl, argProductDefinitionPath, true);
                if (resp != null)
                {
                    if (resp.ResponseCode == 200)
                    {
                        LOG.info(_CLASS, "Product definition file sent sucessfully");
                        return true;
                    }
                }
            }
            else {
                // When no URL can be found from either source, the call fails with 10115 instead
                // of returning false.
                AutopassNException invalidLicenseServerException = new AutopassNException(10115,MESSAGES.getMessage("Invalid.License.Server.errorMessage"));
                throw invalidLicenseServerException; 
            }

            return false;
        }

        /// <summary>
        /// Returns the license summary for this product from the given license server.
        /// </summary>
        public com.hp.autopassn.ls.ws.licenseSummaryResponse getLicenseSummary(string argProductContext, LicenseServer argLicenseServer)
        {
            LicenseEnforcer licEnforcer = new LicenseEnforcer(m_autopassGroup, argProductContext);
            return licEnforcer.getLicenseSummary(argLicenseServer);
        }

    }
}
