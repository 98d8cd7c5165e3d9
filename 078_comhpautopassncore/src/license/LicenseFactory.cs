/*
 * Turns encrypted license strings from a data source or global store into License objects and, for
 * data sources, passes them through registered listeners. Each entry point reads the crypto
 * settings for the given Autopass group, picks a decryptLicense overload based on which key
 * material is configured, and decrypts each string. Strings that fail decryption or validation are
 * collected in static lists that companion getters return later, so those getters report only the
 * outcome of the most recent matching getLicenses call. Listener registration and the
 * notAddedLicense list are static, so every instance and every call shares them.
 */
namespace com.hp.autopassn.core.license
{
    using System;
    using System.Collections.Generic;
    using com.hp.autopassn.common.message;
    using com.hp.autopassn.services.logger;
    using System.Reflection;
    using com.hp.autopassn.services.crypto;
    using com.hp.autopassn.exception.license;
    using com.hp.autopassn.exception.crypto;
    using com.hp.autopassn.exception;
    using com.hp.autopassn.core.config;
    using System.IO;
    using System.Linq;
    /**
     * This class will be used for all kinds of operations related to licenses like validate,post-process,get-count,set-expiryDate,..,etc
     */
    public class LicenseFactory : com.hp.autopassn.core.license.LicenseNotification
    {
        private static readonly Assembly PACKAGE = typeof(LicenseFactory).Assembly;

        /// <summary>
        /// Message source used both for log text and for the text of thrown
        /// LicenseConstructException instances.
        /// </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        /**
         * Declaring and Setting CLASS Name for use with Logging 
         */
        private static readonly string CLASS = typeof(LicenseFactory).FullName;

        private static Logger LOG = Logger.getLogger(CLASS);

        /// <summary>
        /// Handed by reference to every listener's update call and returned by validate; this class
        /// never clears or replaces it, so whatever listeners put in it persists across calls.
        /// </summary>
        private static List<string> notAddedLicense = new List<string>();
        /// <summary>
        /// Static and public, so a listener registered through any instance is notified by every
        /// notifyListeners call, in registration order.
        /// </summary>
        public static List<LicenseListener> observers = new List<LicenseListener>();

        /// <summary>
        /// Holds strings rejected by the last getLicenses(LicenseDataSource) call; that method
        /// replaces the list at its start, so getNonLicenseEntry is meaningful only after
        /// getLicenses has run.
        /// </summary>
        private static List<string> nonLicString = new List<string>();
        /// <summary>
        /// Same role as nonLicString, but filled by the LicenseGlobalStore overload of getLicenses
        /// and read through getGlobalNonLicenseEntry.
        /// </summary>
        private static List<string> globalNonLicString = new List<string>();

        /**
     * 
     * @param licDS
     * @param argAutopassGroup
     * @return List<String> Unsuccessful Licenses
     * */
        public static List<string> validate(LicenseDataSource licDS, string argAutopassGroup)
        {
            // An instance exists only to reach notifyListeners; the listener list itself is
            // static.
            LicenseFactory obj = new LicenseFactory();
            License lObj = null;
            List<License> lObjList = new List<License>();
            foreach (string licenseString in licDS.getLicenses())
            {
                try {
                    // Configuration is looked up for each string. A non-blank symmetric key or a
                    // configured certificate selects the overload that also takes the key and
                    // common name; otherwise only the crypto type is passed.
                    int nEnableAutoPassCryptoType = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().getEnableAutoPassCryptoType();
                    string nSymmetricKey = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().SymmetricKey;
                    Stream nPublicCertificate = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().PublicCertificate;
                    string nCommonName = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().CommonName;
                    if (!com.hp.autopassn.common.util.StringUtils.isNullOrWhitespace(nSymmetricKey) || nPublicCertificate != null) {
                        lObj = HPCrypto.decryptLicense(licenseString, nEnableAutoPassCryptoType, nSymmetricKey, nCommonName);
                    } else {
                        lObj = HPCrypto.decryptLicense(licenseString, nEnableAutoPassCryptoType);
                    }
                } catch (AutopassNException) {
                    // A string that fails to decrypt is skipped and never reaches the listeners.
                    continue;
                }
                lObjList.Add(lObj);
            }
            // The listeners' filtered result is discarded here; only their side effects, such as
            // any entries they add to notAddedLicense, reach the caller.
            obj.notifyListeners(lObjList);
            return notAddedLicense;
        }

        /**
         * @return will return List of successful(Non/Perm/Transient) License.
         * @param licDS
         *
         * This method will return all license from the passed LicenseDataSource
         *
         */
        public static List<License> getLicenses(LicenseDataSource licDS, string argAutopassGroup)
        {
            List<License> options = new List<License>();
            // Resetting here means getNonLicenseEntry reports only this call's failures.
            nonLicString = new List<string>();
            LicenseFactory obj = new LicenseFactory();

            // The strings are copied while the data source is locked, so the rest of the method
            // works on a snapshot and the lock covers only the copy.
            licDS.lockDataSource(true);
            List<string> result = new List<string>(licDS.getLicenses());
            licDS.releaseDataSource();

            string[] s1 = result.ToArray();
            List<string> listWithoutDuplicate = new List<string>();
            // This pass keeps only strings that doesLicenseContainsSpecialChar does not flag;
            // duplicate detection happens later, on decrypted licenses.
            foreach (string e in s1) {
                string str = e;
                if (!LicenseUtility.doesLicenseContainsSpecialChar(str))
                {
                    listWithoutDuplicate.Add(str);
                }
            }
            bool bDoesLicenseExist = false;
            string strSw = null;
            List<string> strLicListDup = new List<string>();
            foreach (string strAlias in listWithoutDuplicate) {
                string str = strAlias;
                LOG.debug("getLicenses", "String from License Data Source :" + str.ToString());
                try {
                    int nEnableAutoPassCryptoType = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().getEnableAutoPassCryptoType();
                    string nSymmetricKey = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().SymmetricKey;
                    Stream nPublicCertificate = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().PublicCertificate;
                    string nCommonName = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().CommonName;
                    License licObj = null;
                    if (!com.hp.autopassn.common.util.StringUtils.isNullOrWhitespace(nSymmetricKey) || nPublicCertificate != null) {
                        licObj = HPCrypto.decryptLicense(str, nEnableAutoPassCryptoType, nSymmetricKey, nCommonName);
                    } else {
                        licObj = HPCrypto.decryptLicense(str, nEnableAutoPassCryptoType);
                    }
                    // Duplicates are checked against licenses already accepted into options, so of
                    // two strings that decrypt to the same license only the first is kept. A
                    // rejected APSC-generated license never enters options, so an identical later
                    // string is checked and logged again.
                    bDoesLicenseExist = LicenseUtility.doesLicenseListContainsLicense(options, licObj);
                    strSw = LicenseUtility.getStringWithSpecialCharRemovedAndAnnotationRemoved(licObj.getRawLicense());
                    if (!bDoesLicenseExist)
                    {
                        // APSC-generated licenses are accepted only when the group's configuration
                        // allows them; otherwise they are logged and dropped without being
                        // recorded as non-license entries.
                        if (!licObj.IsApscGenerated || ConfigurationManager.getConfiguration(argAutopassGroup).getConfigurationManager().allowAPSCLickeys()) {
                            options.Add(licObj);
                        } else {
                            LOG.debug("LicenseFactory.getLicenses", MESSAGES.getMessage("info.license.invalid.usage") + str.ToString());
                        }
                        strLicListDup.Add(strSw);
                    }
                }
                catch (CryptoException)
                {
                    // Strings that fail decryption or license validation are recorded for
                    // getNonLicenseEntry; other exception types propagate to the caller.
                    nonLicString.Add(str);
                }
                catch (InvalidLicenseException)
                {
                    nonLicString.Add(str);
                }
            }

            LOG.debug("getLicenses", MESSAGES.getFormattedMessage("info.license.total", options.Count));
            // The list returned to the caller is whatever the listener chain produces, which may
            // differ from the licenses decoded here.
            options = obj.notifyListeners(options);
            return options;
        }


        /// <summary>
        /// Both parameters are ignored; the result is the list built by the most recent
        /// getLicenses(LicenseDataSource) call, handed out as the same list object rather than a
        /// copy.
        /// </summary>
        public static List<string> getNonLicenseEntry(LicenseDataSource licDS, string argAutopassGroup)
        {
            return nonLicString;
        }

        /**
         * @param encryptedLicString - Encrypted String Object of License
         * @return License object after constructing it
         *
         * This method will return the license object from the encrypted string - should be used to construct any type of license
         *
         */
        public static License constructLicFromString(string encryptedLicString)
        {
            License obj = null;

            // Crypto type 0 is passed with no key material, so this overload always uses the
            // two-argument decryptLicense.
            try
            {
                // Call HPcrypt and decrypt the license encrypted string here
                // Assigning 0 now for the purpose of validation
                obj = HPCrypto.decryptLicense(encryptedLicString, 0);
            }
            catch (AutopassNException)
            {
                // Any AutopassNException from decryption is replaced by LicenseConstructException
                // with code 1012; the original exception is not attached.
                throw new LicenseConstructException(1012, MESSAGES.getFormattedMessage("exception.invalid.password", MESSAGES.getMessage("info.password.non.decryptable")));
            }

            return obj;
        }

        public static License constructLicFromString(string encryptedLicString, int enableCryptoType, string secretKey, System.IO.Stream publicKey)
        {
            License obj = null;

            try
            {
                // Call HPcrypt and decrypt the license encrypted string here 
                if (!com.hp.autopassn.common.util.StringUtils.isNullOrWhitespace(secretKey) || publicKey != null) {
                    // Unlike the configuration-driven paths, this one hands the public key stream
                    // itself to decryptLicense when a secret key or key stream is supplied.
                    obj = HPCrypto.decryptLicense(encryptedLicString, enableCryptoType, secretKey, publicKey);
                } else {
                    obj = HPCrypto.decryptLicense(encryptedLicString, enableCryptoType);
                }
            }
            catch (AutopassNException)
            {
                // Same error code 1012 as the single-argument overload, but with a different inner
                // message key.
                throw new LicenseConstructException(1012, MESSAGES.getFormattedMessage("exception.invalid.password", MESSAGES.getMessage("password.value.is.not.decryptable")));
            }

            return obj;
        }

        #region LicenseFactory Subject Interface Implementation
        public virtual void registerListener(LicenseListener o)
        {
            // No duplicate check: registering the same listener twice makes it run twice in each
            // chain.
            observers.Add(o);
        }

        public virtual void removeListener(LicenseListener o)
        {
            // Only the first occurrence is removed, so a listener registered twice stays
            // registered once.
            int i = observers.IndexOf(o);
            if (i >= 0)
            {
                observers.RemoveAt(i);
            }
        }
        /// <summary>
        /// Chains listeners: the first receives the original list and each later one receives the
        /// previous listener's result. For listeners A then B, A.update(license) gives r1 and
        /// B.update(r1) gives r2, which is returned. With no listeners the input list is returned
        /// unchanged.
        /// </summary>
        public List<License> notifyListeners(List<License> license)
        {
            List<License> lObj = license;
            List<License> newLObj = null;
            List<License> lObjFromPreviousOp = null;
            int count = 0;
            foreach (LicenseListener o in observers) {
                if (count == 0) {
                    newLObj = o.update(license, notAddedLicense);
                    count++;
                } else {
                    lObjFromPreviousOp = o.update(newLObj, notAddedLicense);
                    newLObj = lObjFromPreviousOp;
                }
                lObj = newLObj;
            }
            return lObj;
        }
        #endregion

        /**
         * @return will return LicenseForGlobalStore
         * @param licDS
         *
         * This method will return all license from the passed LicenseGlobalStore
         *
         */
        public static List<License> getLicenses(LicenseGlobalStore licDS, string argAutopassGroup)
        {
            List<License> options = new List<License>();
            globalNonLicString = new List<string>();
            LicenseFactory obj = new LicenseFactory();
            // Exact duplicate strings are removed up front here, in addition to the later check on
            // decrypted licenses.
            List<string> result = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Distinct(licDS.getLicenses()));
            List<string> listWithoutDuplicate = new List<string>();
            foreach (string e in result) {
                string str = e;
                if (!LicenseUtility.doesLicenseContainsSpecialChar(str)) {
                    listWithoutDuplicate.Add(str);
                }
            }
            bool bDoesLicenseExist = false;
            string strSw = null;
            List<string> strLicListDup = new List<string>();
            foreach (string strAlias in listWithoutDuplicate) {
                string str = strAlias;
                LOG.debug("getLicenses", MESSAGES.getFormattedMessage("String.from.License.GlobalStore.Source", str.ToString()));
                try {
                    int nEnableAutoPassCryptoType = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().getEnableAutoPassCryptoType();
                    string nSymmetricKey = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().SymmetricKey;
                    Stream nPublicCertificate = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().PublicCertificate;
                    string nCommonName = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().CommonName;
                    License licObj = null;
                    // Here a non-null common name, rather than a certificate, joins the symmetric
                    // key in selecting the four-argument decryptLicense.
                    if (!com.hp.autopassn.common.util.StringUtils.isNullOrWhitespace(nSymmetricKey) || nCommonName != null) {
                        licObj = HPCrypto.decryptLicense(str.ToString(), nEnableAutoPassCryptoType, nSymmetricKey, nCommonName);
                    } else {
                        licObj = HPCrypto.decryptLicense(str.ToString(), nEnableAutoPassCryptoType);
                    }
                    bDoesLicenseExist = LicenseUtility.doesLicenseListContainsLicense(options, licObj);
                    strSw = LicenseUtility.getStringWithSpecialCharRemovedAndAnnotationRemoved(licObj.getRawLicense());
                    if (!bDoesLicenseExist) {
                        if (!licObj.IsApscGenerated || ConfigurationManager.getConfiguration(argAutopassGroup).getConfigurationManager().allowAPSCLickeys()) {
                            options.Add(licObj);
                        } else {
                            LOG.debug("LicenseFactory.GlobalStore.getLicenses", MESSAGES.getMessage("info.license.invalid.usage") + str.ToString());
                        }
                        strLicListDup.Add(strSw);
                    }
                }
                catch (CryptoException)
                {
                    globalNonLicString.Add(str);
                }
                catch (InvalidLicenseException)
                {
                    globalNonLicString.Add(str);
                }
            }
            // Unlike the data-source overload, this result does not pass through the listeners,
            // and the store is not locked while its strings are read.
            return options;
        }

        /// <summary>
        /// Returns the failures of the most recent global-store getLicenses call, as the same list
        /// object rather than a copy.
        /// </summary>
        public static List<string> getGlobalNonLicenseEntry()
        {
            return globalNonLicString;
        }
    }
}
