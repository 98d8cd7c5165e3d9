/*
 * Collects a product's installed licenses from the seat, floating and commuter stores that the
 * configured license model selects. Each license is wrapped as a VUD, VUH, consumable or tracker
 * license using its tracking store, and the results are keyed by license ID. A separate path
 * decides whether one license may run on this machine: validate checks node locks, expiry, start
 * date and InstantOn in that order, and validateNode fans out through validateLicense to the IP,
 * host, device and cloud checks. The remaining helpers cover signatures, duplicate detection,
 * OvKey4 key extraction and XML wrapping, lock comparison and event queuing. Errors raised while
 * wrapping licenses collect in a static list until logLicenseException logs and clears it.
 */
using System;
using com.hp.autopassn.core.license.server;
using com.hp.autopassn.core.license.commuter;
using com.hp.autopassn.core.license.host;
using com.hp.autopassn.common.util;
using System.Net;
using System.Runtime.Serialization;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.xml;
using com.hp.autopassn.core.util;
using com.hp.autopassn.services.crypto;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.exception.crypto;
using System.IO;
using System.Reflection;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.exception;
using com.hp.autopassn.common.cloud;
using System.Collections.Generic;
using com.hp.autopassn.core.vuh;
using com.hp.autopassn.core.license.lms;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.vud;
using com.hp.autopassn.core.secretkey;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.autopassntracker;
using System.Text;
using com.hp.autopassn.core.consumable;
using com.hp.autopassn.core.events;

namespace com.hp.autopassn.core.license
{

    public class LicenseUtility
    {
        /// <summary>
        /// Wildcard for the license's HostID and DeviceID(s) and for device lock values, where it
        /// is compared case-insensitively. validateHost compares it case-sensitively against host
        /// lock values.
        /// </summary>
        private const string WILD_CARD_HOSTID = "any";
        /// <summary>
        /// Cloud wildcard. It is compared case-insensitively with MACAdd and the lock value, but
        /// CloudIDs.Contains matches it exactly.
        /// </summary>
        private const string WILD_CARD_CLOUD_ID = "any";
        /// <summary>
        /// IP wildcard. It is matched exactly after Trim in validateIP and doesLocksIPMatch, and it
        /// is appended to the lock values when the configuration marks this as a server instance.
        /// </summary>
        private const string WILD_CARD_IP_ADDRESS = "*.*.*.*";
        /// <summary>
        /// Passed as the lock value to validateLicense(..., string, ...) so that validateIP or
        /// validateHost compares the license against the local machine instead of a supplied value.
        /// </summary>
        private const string STR_NULL = null;
        /// <summary>
        /// validateHost cuts names at the first '.' so that short host names can match fully
        /// qualified ones.
        /// </summary>
        private const char HOST_NAME_SEPTR = '.';
        /// <summary>
        /// Operator strings from the product definition are compared case-insensitively with these
        /// two. validateLicense treats only "or" as OR; any other string makes every node type in
        /// the group required.
        /// </summary>
        private static string AND_LOCK_VALIDATION = "and";
        private static string OR_LOCK_VALIDATION = "or";
        private static readonly Assembly PACKAGE = typeof(LicenseUtility).Assembly;
        private static readonly String CLASS = typeof(LicenseUtility).FullName;
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static Logger LOG = Logger.getLogger(CLASS);
        /// <summary>
        /// Selectors for validateLicense(..., string lockCheck, ...). Any value other than IP is
        /// routed to host validation.
        /// </summary>
        private static String HOST = "Host";
        private static String IP = "IP";
        /// <summary>
        /// Holds AutopassNExceptions caught in getLicensesMap. It is shared by all calls, grows
        /// until logLicenseException clears it, and is returned as this same list by
        /// getAllLicenseExceptions.
        /// </summary>
        private static List<AutopassNException> licenseException = new List<AutopassNException>();
        private static readonly List<string> hostIpAddressList = new List<string>();
        private static string hostName = null;
        /// <summary>
        /// Cache from license ID to the OvKey4 key extracted from its RawLicense XML, used by
        /// fetchOvKey4LicenseFromRawLicense. Entries are only added, never removed, in this class.
        /// </summary>
        private static Dictionary<string, string> licenseIdToLicenseKeyMap = new Dictionary<string, string>();

        

        /// <summary>
        /// Dispatches on the group's configured LicenseModel to the matching loader. Models that
        /// combine stores merge their dictionaries so that a later store overwrites an earlier one
        /// on the same license ID.
        /// </summary>
        public static Dictionary<string, License> getLicenses(ProductDefinition argProductDefinition, String argAutopassGroup)
        {
            Dictionary<string, License> allLicenses = new Dictionary<string, License>();
            // Values 1 to 7 each select one loader. Any other value falls through the switch and
            // returns the empty dictionary created above.
            int licenseModel = ConfigurationManager.getConfiguration(argAutopassGroup).getConfigurationManager().LicenseModel;
            switch (licenseModel)
            {
                case 1:
                    allLicenses = getAllSeatLicenses(argProductDefinition, argAutopassGroup);
                    break;

                case 2:
                    allLicenses = getAllNomalConcurrentLicenses(argProductDefinition, argAutopassGroup);
                    break;

                case 3:
                    allLicenses = getAllCommuterLicenses(argProductDefinition, argAutopassGroup);
                    break;

                case 4:
                    allLicenses = getAllConcurrentLicenses(argProductDefinition, argAutopassGroup);
                    break;

                case 5:
                    allLicenses = getAllSeatAndNormalConcurrentLicenses(argProductDefinition, argAutopassGroup);
                    break;

                case 6:
                    allLicenses = getAllSeatAndCommuterLicenses(argProductDefinition, argAutopassGroup);
                    break;

                case 7:
                    allLicenses = getAllSeatAndConncurrentLicenses(argProductDefinition, argAutopassGroup);
                    break;

            }

            return allLicenses;
        }

        public static Dictionary<string, License> getAllSeatLicenses(ProductDefinition argProductDefinition, String argAutopassGroup)
        {
            // Seat licenses come from the group's plain license store; getLicensesMap filters them
            // to this product and wraps them.
            List<License> licensesFromStore = ConfigurationManager.getConfiguration(argAutopassGroup).getLicenseStore().getLicenses();
            Dictionary<string, License> allLicenses = getLicensesMap(licensesFromStore, argProductDefinition, 1, argAutopassGroup);
            return allLicenses;
        }
        
        public static Dictionary<string, License> getAllNomalConcurrentLicenses(ProductDefinition argProductDefinition, String argAutopassGroup)
        {

            // Normal concurrent licenses come from the server-side floating license store of the
            // group.
            server.LicenseStore licenseStore = ConfigurationManager.getConfiguration(argAutopassGroup).getFloatingLicenseStore();
            List<License> licensesFromStore = licenseStore.getAllLicenses();
            Dictionary<string, License> allLicenses = getLicensesMap(licensesFromStore, argProductDefinition, 2, argAutopassGroup);
            return allLicenses;
        }

        public static Dictionary<string, License> getAllCommuterLicenses(ProductDefinition argProductDefinition, String argAutopassGroup)
        {
            // Commuter licenses come from the group's commuter store. The overload further down
            // filters that store by a value instead of taking all licenses.
            CommuterLicenseStore commuterLicenseStore = ConfigurationManager.getConfiguration(argAutopassGroup).getCommuterLicenseStore();
            List<License> licensesFromStore = commuterLicenseStore.getAllLicenses();
            Dictionary<string, License> allLicenses = getLicensesMap(licensesFromStore, argProductDefinition, 3, argAutopassGroup);
            return allLicenses;
        }

        public static Dictionary<string, License> getAllConcurrentLicenses(ProductDefinition argProductDefinition, String argAutopassGroup)
        {
            // Merges floating and commuter licenses. A commuter entry replaces a floating one with
            // the same key; for example, if both contain "L1", the commuter license is kept.
            Dictionary<string, License> concurrentLicenses = getAllNomalConcurrentLicenses(argProductDefinition, argAutopassGroup);
            Dictionary<string, License> commuterLicenses = getAllCommuterLicenses(argProductDefinition, argAutopassGroup);
            
            // The ContainsKey branch and the Add branch together act as an insert-or-overwrite,
            // equivalent to assigning through the indexer.
            foreach(KeyValuePair<string, License> entry in commuterLicenses)
            {
                if(concurrentLicenses.ContainsKey(entry.Key))
                {
                    concurrentLicenses[entry.Key] = entry.Value;
                }
                else
                {
                    concurrentLicenses.Add(entry.Key, entry.Value);
                }
            }

            return concurrentLicenses;
        }

        public static Dictionary<string, License> getAllSeatAndCommuterLicenses(ProductDefinition argProductDefinition, String argAutopassGroup)
        {

            // Starts from the commuter licenses and lets seat licenses overwrite any entry with
            // the same key.
            Dictionary<string, License> concurrentLicenses = getAllCommuterLicenses(argProductDefinition, argAutopassGroup);
            Dictionary<string, License> seatLicenses = getAllSeatLicenses(argProductDefinition, argAutopassGroup);
            
            foreach (KeyValuePair<string, License> entry in seatLicenses)
            {
                if (concurrentLicenses.ContainsKey(entry.Key))
                {
                    concurrentLicenses[entry.Key] = entry.Value;
                }
                else
                {
                    concurrentLicenses.Add(entry.Key, entry.Value);
                }
            }
            return concurrentLicenses;
        }

        public static Dictionary<string, License> getAllSeatAndNormalConcurrentLicenses(ProductDefinition argProductDefinition, String argAutopassGroup)
        {

            // Starts from the floating licenses and lets seat licenses overwrite any entry with
            // the same key.
            Dictionary<string, License> concurrentLicenses = getAllNomalConcurrentLicenses(argProductDefinition, argAutopassGroup);
            Dictionary<string, License> seatLicenses = getAllSeatLicenses(argProductDefinition, argAutopassGroup);

            foreach (KeyValuePair<string, License> entry in seatLicenses)
            {
                if (concurrentLicenses.ContainsKey(entry.Key))
                {
                    concurrentLicenses[entry.Key] = entry.Value;
                }
                else
                {
                    concurrentLicenses.Add(entry.Key, entry.Value);
                }
            }
            return concurrentLicenses;
        }
        
        public static Dictionary<string,License> getAllSeatAndConncurrentLicenses(ProductDefinition argProductDefinition, String argAutopassGroup)
        {

            // Precedence is seat over commuter over floating. getAllConcurrentLicenses already
            // applied commuter over floating, and the loop below applies seat over both. With "L1"
            // in all three stores, the seat license wins.
            Dictionary<string,License> concurrentLicenses = getAllConcurrentLicenses(argProductDefinition, argAutopassGroup);
            Dictionary<string, License> seatLicenses = getAllSeatLicenses(argProductDefinition, argAutopassGroup);

            foreach (KeyValuePair<string, License> entry in seatLicenses)
            {
                if (concurrentLicenses.ContainsKey(entry.Key))
                {
                    concurrentLicenses[entry.Key] = entry.Value;
                }
                else
                {
                    concurrentLicenses.Add(entry.Key, entry.Value);
                }
            }
            return concurrentLicenses;
        }

        public static Dictionary<string,License> getAllCommuterLicenses(ProductDefinition argProductDefinition, String argValue, bool argIsDescription, String argAutopassGroup)
        {
            // Asks the commuter store for licenses matching argValue, read as a description or not
            // according to argIsDescription, then filters and wraps them like the other loaders.
            CommuterLicenseStore commuterLicenseStore = ConfigurationManager.getConfiguration(argAutopassGroup).getCommuterLicenseStore();
            List<License> licensesFromStore = commuterLicenseStore.getLicense(argIsDescription, argValue);
            return getLicensesMap(licensesFromStore, argProductDefinition, 3, argAutopassGroup);
        }

        private static Dictionary<string,License> getLicensesMap(List<License> licensesFromStore, ProductDefinition argProductDefinition, int argLicenseModel, String argAutopassGroup)
        {
            // An instance is created because the create* wrappers are virtual instance methods,
            // while everything else here is static.
            LicenseUtility licenseUtility = new LicenseUtility();
            Dictionary<string,License> allLicenses = new Dictionary<string,License>();
            int licenseCount = licensesFromStore.Count;
            for (int i = 0; i < licenseCount; i++)
            {
                License currentLicense = licensesFromStore[i];
                String rawLicense = currentLicense.RawLicense;

                // When the product definition defines the license's feature, its description is
                // copied onto the License object from the list. That object is modified in place.
                com.hp.autopassn.core.Feature tmpFeature = ProductDefinitionUtility.getFeature(argProductDefinition, currentLicense.FeatureID);
                if (!NullUtils.isNull(tmpFeature))
                {
                    currentLicense.FeatureDescription = tmpFeature.FeatureDescription;
                }

                if (StringUtils.isNull(rawLicense) && rawLicense.Length == 0)
                {
                    continue;
                }
                
                // LockedTypeList is rebuilt from the product definition. License model 1 uses the
                // server lock types and every other model uses the node types; each entry is
                // converted to an int with StringUtils.getIntegerValue.
                if (currentLicense.getLicenseModel() == 1)
                {
                    List<int> currentLockedTypeList = new List<int>();
                    List<String> serverLockTypeList = argProductDefinition.ServerLockType;
                    foreach (String currentLockStr in serverLockTypeList)
                    {
                        currentLockedTypeList.Add(StringUtils.getIntegerValue(currentLockStr));
                    }
                    currentLicense.LockedTypeList = currentLockedTypeList;
                }

                else
                {
                    List<int> currentLockedTypeList = new List<int>();
                    List<string> nodeLockTypeList = argProductDefinition.getNodeType();
                    foreach (String currentLockStr in nodeLockTypeList)
                    {
                        currentLockedTypeList.Add(StringUtils.getIntegerValue(currentLockStr));
                    }
                    currentLicense.LockedTypeList = currentLockedTypeList;

                }

                // The map key is the trimmed LicenseID. A FloatingLicense uses its LicenseID
                // untrimmed, so any surrounding spaces stay in its key, and merged maps only
                // collide on exactly equal strings.
                string key = (StringUtils.trimText(currentLicense.LicenseID));

                if (currentLicense is FloatingLicense)
                {
                    key = ((FloatingLicense)currentLicense).LicenseID;
                }
                

                // Licenses whose feature ID and version do not belong to this product definition
                // are dropped without any log entry or recorded exception.
                if (ProductDefinitionUtility.isLicenseBelongs(argProductDefinition, currentLicense.FeatureID, currentLicense.FeatureVersion))
                {
                    try
                    {
                        // The type checks run in a fixed order and the first match decides the
                        // wrapper. A license that qualifies as both VUD and VUH becomes a
                        // VUDLicense, and floating and tracker licenses both become
                        // TrackerLicense.
                        if (ProductDefinitionUtility.isVUDLicense(argProductDefinition, currentLicense))
                        {
                            VUDLicense vudLicense = licenseUtility.createVUDLicense(currentLicense, argAutopassGroup);
                            // Indexer assignment means a later license with the same key in the
                            // store list replaces an earlier one.
                            allLicenses[(key)] = vudLicense;
                        }
                        else
                            if (ProductDefinitionUtility.isVUHLicense(argProductDefinition, currentLicense))
                            {
                                VUHLicense vuhLicense = licenseUtility.createVUHLicense(currentLicense, argAutopassGroup);
                                allLicenses[(key)] = vuhLicense;
                            }

                            else
                                if (ProductDefinitionUtility.isConsumableLicense(argProductDefinition, currentLicense))
                                {
                                    ConsumableLicense consumableLicense = licenseUtility.createConsumableLicense(currentLicense, argAutopassGroup);
                                    allLicenses[(key)] = consumableLicense;
                                }
                                else
                                    if (ProductDefinitionUtility.isFloatingLicense(argProductDefinition, currentLicense))
                                    {
                                        TrackerLicense trackerLicense = licenseUtility.createTrackerLicense(currentLicense, argAutopassGroup);
                                        allLicenses[(key)] = (trackerLicense);
                                    }
                                    else if (ProductDefinitionUtility.isTrackerLicense(argProductDefinition, currentLicense))
                                    {
                                        TrackerLicense trackerLicense = licenseUtility.createTrackerLicense(currentLicense, argAutopassGroup);
                                        allLicenses[(key)] = trackerLicense;
                                    }
                                    else
                                    {
                                        allLicenses[(key)] = currentLicense;
                                    }


                    }
                    catch (AutopassNException exception)
                    {
                        // A failure in a create* wrapper omits that license, stores the exception
                        // in the shared static list, and lets the loop continue with the next
                        // license.
                        licenseException.Add(exception);
                    }
                }

        }
            return allLicenses;
        }

        
        /**
         * 
         * Provides a Map of licenses corresponding to the feature 
         * and productcontext provided.
         * 
         * @param argProductContext - Product Context
         * @param argProdFeature - Product Feature
         * @param argGroup - Product Environment Name
         * @return Dictionary<string,License> - Returns the Licenses corresponding to 
         * the Feature and the Product Context. Returns empty collection if not found.
         * 
         */
        public static Dictionary<string,License> getLicenses(string argProductContext, ProductFeature argProductFeature, string argGroup)
        {
            // Resolves the product definition from the product context and returns every license
            // of that product through the model dispatch in getLicenses.
            ProductDefinition productDefinition = getProductDefinition(argProductContext, argGroup);
            return getLicenses(productDefinition, argGroup);
            
        }

        private static ProductDefinition getProductDefinition(string argProductContext, string argGroup)
        {
            // The lookup goes through the static ProductDefinitionStore by context alone.
            return ConfigurationManager.ProductDefinitionStore.getProductDefinition(argProductContext);
        }

        public static string getProductDefinitionContext(ProductDefinition argProductDefinition, string argGroup)
        {
            // Returns the key under which the store holds this product definition, which is the
            // reverse of getProductDefinition.
            return ConfigurationManager.ProductDefinitionStore.getProductDefinitionKey(argProductDefinition);
        }

        public static string getKey(License lic)
        {
            string key;
            // Splits the raw license on double quotes and uses the first token. A raw license with
            // no token, for example an empty one, falls back to the trimmed raw text.
            SupportClass.Tokenizer tk = new SupportClass.Tokenizer(lic.RawLicense, "\"", false);
            if (tk.HasMoreTokens())
            {
                key = tk.NextToken();
            }
            else
            {
                key = lic.RawLicense.Trim();
            }
            LOG.debug("getKey", MESSAGES.getMessage("info.Key.for.this.license.is") + key);
            return key;
        }

        /// <summary>
        /// Passes when the current UTC time is strictly before the expiry. An ExtExpiryDate of
        /// exactly 900703 passes without any date comparison.
        /// </summary>
        public static bool validateExpDate(License lic)
        {
            long expDate = lic.ExtExpiryDate;
            if (expDate == 900703L)
            {
                return true;
            }

            DateTime currDate = DateTime.UtcNow;
            // Multiplying by 1000 and then 10000 turns seconds into 100-nanosecond ticks counted
            // from DateTime.MinValue. For example, 1 becomes 10,000,000 ticks, one second after
            // midnight on 1 January of year 1. A value so large that the tick count exceeds
            // DateTime.MaxValue throws ArgumentOutOfRangeException.
            DateTime expDt = new DateTime(expDate * 1000 * 10000, System.DateTimeKind.Utc);
            return (currDate < expDt);
        }

        /// <summary>
        /// Same rule as above, but tested against the caller's date instead of now, so it answers
        /// whether the license is still unexpired at argExpDate.
        /// </summary>
        public static bool validateExpDate(License lic, ref DateTime argExpDate)
        {
            long expDate = lic.ExtExpiryDate;
            if (expDate == 900703L)
            {
                return true;
            }

            // No DateTimeKind is given here. DateTime comparison looks at ticks only, so the Kind
            // of argExpDate does not change the result.
            DateTime expDt = new DateTime(expDate * 1000 * 10000);
            return (argExpDate < expDt);
        }

        public static bool validate(ProductDefinition objPDFile, License license, Lock strLockValue, String argGroup, bool isLicenseInstallationFlow, bool throwException)
        {

            // validateNode can throw LicenseValidationException itself (codes 7041, 8041, 5992 and
            // others from the checks it calls) even when throwException is false.
            if (validateNode(objPDFile, strLockValue, license, argGroup) == false)
            {
                LOG.debug("validate", MESSAGES.getFormattedMessage("info.node.validation.failed", license.RawLicense));
                if (throwException)
                {
                    throw new LicenseValidationException(7082, MESSAGES.getFormattedMessage("info.node.validation.failed", license.getRawLicense()));
                }
                return false;
            }

            // Expiry is checked before the start date, so a license that is both expired and not
            // yet started reports the expiry code 7084.
            if (validateExpDate(license) == false)
            {
                LOG.debug("validate", MESSAGES.getFormattedMessage("info.expiry.validation.failed", license.RawLicense));
                if (throwException)
                {
                    throw new LicenseValidationException(7084, MESSAGES.getFormattedMessage("info.expiry.validation.failed", license.getRawLicense()));
                }
                return false;
            }

            bool isStartDateValid;
            // The start date is skipped only during installation and only when the group's
            // configuration sets AllowFutureDatedLicenseInstallation; otherwise a future start
            // date fails with code 7083.
            if (isLicenseInstallationFlow == true && ConfigurationManager.getConfiguration(argGroup).getAutopassJConfigData().AllowFutureDatedLicenseInstallation == true)
            {
                isStartDateValid = true;
            }
            else 
            {
                isStartDateValid = validateStartDate(license);
            }

            if (isStartDateValid == false)
            {
                LOG.debug("validate", MESSAGES.getFormattedMessage("info.startdate.validation.failed", license.RawLicense));
                if (throwException)
                {
                    throw new LicenseValidationException(7083, MESSAGES.getFormattedMessage("info.startdate.validation.failed", license.getRawLicense()));
                }
                return false;
            }

            // Only PasswordType 0 triggers the InstantOn check below; licenses of any other
            // password type pass once the earlier checks pass.
            if (license.PasswordType == 0)
            {
                LOG.debug("validate", "License is InstantOn");

                if (isInstantOnValid(objPDFile, license, argGroup) == false)
                {
                    LOG.debug("validate", MESSAGES.getFormattedMessage("info.InstantOn.validation.failed", license.RawLicense));
                    if (throwException)
                    {
                        throw new LicenseValidationException(7086, MESSAGES.getFormattedMessage("info.InstantOn.validation.failed", license.getRawLicense()));
                    }
                    return false;
                }
            }

            return true;

        }

        public static bool validate(ProductDefinition objPDFile, License license, Lock strLockValue, ref DateTime ExpDate, String argGroup)
        {
            // Validates as of the caller's date. Expiry and start date are both compared with
            // ExpDate, and InstantOn days are projected forward to it. Failures are only logged
            // and returned as false, although validateNode can still throw.
            if (validateNode(objPDFile, strLockValue, license, argGroup) == false)
            {
                LOG.debug("validate", MESSAGES.getFormattedMessage("info.node.validation.failed", license.RawLicense));
                return false;
            }

            if (validateExpDate(license, ref ExpDate) == false)
            {
                LOG.debug("validate", MESSAGES.getFormattedMessage("info.expiry.validation.failed", license.RawLicense));
                return false;
            }

            // The start-date check passes when ExpDate is on or after the start, so a license
            // starting exactly at ExpDate is accepted.
            if (validateStartDate(license, ref ExpDate) == false)
            {
                LOG.debug("validate", MESSAGES.getFormattedMessage("info.startdate.validation.failed", license.RawLicense));
                return false;
            }

            if (license.PasswordType == 0)
            {
                LOG.debug("validate", "License is InstantOn");

                if (isInstantOnValid(objPDFile, license, ref ExpDate, argGroup) == false)
                {
                    LOG.debug("validate", MESSAGES.getFormattedMessage("info.InstantOn.validation.failed", license.RawLicense));
                    return false;
                }
            }

            return true;
        }
        
        /**
         * @param license
         * @return true if instant on version of the feature is allowed as per the PDF file, false otherwise
         */
        public static bool isInstantOnValid(ProductDefinition refProdDefn, License license, String argGroup)
        {
            // Allows an InstantOn license only when the product definition sets IOAllowed and the
            // feature's migrated secret key shows fewer used days than the license's IODuration.
            // For example, 29 used days against a duration of 30 passes, while 30 fails.
            SecretKeyStore secretKeyStore = ConfigurationManager.getConfiguration(argGroup).getSecretKeyStore();
            SecretKey secretKey = null;

            // InstantOn is not allowed
            if (!refProdDefn.IOAllowed)
            {
                LOG.debug("isInstantOnValid", MESSAGES.getMessage("info.instanton.not.allowed.PDF"));
                return false;
            }

            
            
                try
                {

                    secretKey = secretKeyStore.getSecretKey(license.FeatureID, license.FeatureVersion);

                    // An unmigrated key throws SecretKeyNotValidException(7014). The catch clauses
                    // below return false only for CryptoException and SecretKeyException.
                    if (!secretKey.BIsMigrated)
                    {
                        throw new SecretKeyNotValidException(7014,
                                MESSAGES.getFormattedMessage("exception.invalid.secretkey", license.FeatureID + ":" + license.FeatureVersion));
                    }

                    if (secretKey.UsedDayCount < license.IODuration)
                        return true;
                    LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("info.secretkey.present.lic.invalid"));
                }
                catch (CryptoException)
                {
                    LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("info.crypto.failed"));
                    return false;
                }
                catch (SecretKeyException)
                {
                    LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("info.secretekey.missing"));
                    return false;
                }
            


            

            return false;
        }

        
        public static bool isInstantOnValid(ProductDefinition refProdDefn, License license, ref DateTime ExpDate, String argGroup)
        {
            // Like the overload above, but it adds the whole days from today (UTC, midnight) to
            // ExpDate (midnight) to the used-day count before comparing it with IODuration,
            // answering whether InstantOn would still be valid on that date.
            SecretKeyStore secretKeyStore = ConfigurationManager.getConfiguration(argGroup).getSecretKeyStore();
            SecretKey secretKey = null;

            // InstantOn is not allowed
            if (!refProdDefn.IOAllowed)
            {
                LOG.debug("isInstantOnValid", MESSAGES.getMessage("info.instanton.not.allowed.PDF"));
                return false;
            }

            
                try
                {

                    secretKey = secretKeyStore.getSecretKey(license.FeatureID, license.FeatureVersion);

                    if (!secretKey.BIsMigrated)
                    {
                        throw new SecretKeyNotValidException(7014,
                                MESSAGES.getFormattedMessage("exception.invalid.secretkey", license.FeatureID + ":" + license.FeatureVersion));
                    }

                    int useddays = secretKey.UsedDayCount;
                    DateTime curt=DateTime.UtcNow;
                    // Both dates are cut to midnight so that only whole calendar days count. curt
                    // is built without a Kind, so it is Unspecified.
                    curt = new DateTime(curt.Year, curt.Month, curt.Day, 0, 0, 0,0); 
                    DateTime expDate=new DateTime(ExpDate.Year, ExpDate.Month, ExpDate.Day, 0, 0, 0,0,ExpDate.Kind);
                    
                    long currt1 = AutopassNDate.GetUtcSecondsFromEpoch(curt);
                    long expDate1 = AutopassNDate.GetUtcSecondsFromEpoch(expDate);

                    
                    // The integer division truncates. For example, 10 used days, today on the 1st
                    // and ExpDate on the 21st give a difference of 20, so usedays becomes 30, and
                    // an IODuration of 30 fails because 30 is not below 30. If ExpDate is before
                    // today the difference is negative and lowers the count.
                    int dayCntDiff = (int)((expDate1 - currt1) / (3600 * 24));

                    useddays = useddays + dayCntDiff;
                    
                    if (useddays < license.IODuration)
                        return true;
                    LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("info.secretkey.present.lic.invalid"));
                    return false;
                
                }
                catch (CryptoException)
                {
                    LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("info.crypto.failed"));
                    return false;
                }
                catch (SecretKeyException)
                {
                    LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("info.secretekey.missing"));
                    return false;
                }
        }

        /// <summary>
        /// Decides whether the license's node locks match this machine's Lock. It merges in values
        /// from the LMS client's lock, returns true at once for unlocked OvKey3 or perpetual
        /// licenses, then checks the node types from the product definition, combining them with
        /// the definition's and/or operators.
        /// </summary>
        public static bool validateNode(
                                                         ProductDefinition objPDFile, Lock objLock,
                                                         License license, string argAutopassGroup)
        {
            
            List<string> lockValueList = new List<string>();
            bool isLicenseValid = false;
            List<string> nodeTypeList = new List<string>();
            List<string> nodeTypeValidation = new List<string>();
            bool flag = true;
            int count = 0;

            // When an LMS client manager exists, every value its Lock holds for a lock type that
            // objLock also has is appended to objLock's list for that type. A failure to read the
            // LMS lock is logged and validation continues with objLock unchanged.
            LMSClientManager lmsClientManager = ConfigurationManager.getConfiguration(argAutopassGroup).LmsClientManager;
            if (lmsClientManager != null)
            {
                try
                {
                    Lock objLms = lmsClientManager.getLock();
                    Dictionary<int, List<string>> clientLock = objLock.getLockParamListMap();
                    // Lock type 4 is added to the client map if missing, so that LMS values of
                    // that type are still merged when objLock had none.
                    if (!clientLock.ContainsKey(4))
                    {
                        clientLock.Add(4, new List<string>());
                    }
                    foreach (KeyValuePair<int, List<string>> lockParamList in clientLock)
                    {
                        List<string> lockValList;

                        // TryGetValue leaves lockValList null when the LMS lock lacks the type,
                        // and the null check below then skips the merge.
                        objLms.getLockParamListMap().TryGetValue(lockParamList.Key, out lockValList);
                        if (lockValList != null && lockValList.Count > 0)
                        {
                            lockParamList.Value.AddRange(lockValList);
                        }
                    }
                }
                catch (AutopassNException exception)
                {
                    LOG.error("LicenseUtility.validateNode() - An exception occurred while retrieving Lock from LMSClientManager", exception.StackTrace.ToString());
                }
            }

            // An OvKey3 password or perpetual license with no IP, host, device, MAC or cloud
            // value, in neither its single nor its list fields, is treated as not node-locked and
            // passes.
            if( (license.licenseFormat == License.LicenseFormat.licenseFormat_OvKey3Password ||  license.licenseFormat == License.LicenseFormat.licenseFormat_perpetual) && ( 
                                                StringUtils.isNullOrWhitespace(license.IPAddress) 
                                                && StringUtils.isNullOrWhitespace(license.HostID) 
                                                && StringUtils.isNullOrWhitespace(license.DeviceID) 
                                                && StringUtils.isNullOrWhitespace(license.MACAdd) 
                                                && StringUtils.isNullOrWhitespace(license.CloudID)
                                                && license.IPAddresses.Count <= 0
                                                && license.HostIDs.Count <= 0
                                                && license.DeviceIDs.Count <= 0
                                                && license.CloudIDs.Count <= 0
                                                ))
            {
                return true;
            }
            
            
            // License model 1 validates against the server lock types and their operators; every
            // other model uses the node types.
            if (license.getLicenseModel() == 1)
            {
                nodeTypeList = objPDFile.ServerLockType;
                nodeTypeValidation = objPDFile.ServerLockTypeValidation;
            }
            else
            {
                nodeTypeList = objPDFile.getNodeType();
                nodeTypeValidation = objPDFile.NodeTypeValidation;
            }

            // Values under lock type 128 are used as custom lock values. When present,
            // validateLicense checks them in place of each node type's own values.
            lockValueList = objLock.getValue(128);

            bool bServerInstance = false;
            // In server-instance mode, the IP wildcard is added here, which also keeps the
            // no-value branch below from running.
            if (ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().getValue("autopassn.server.instance") != null && ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().getValue("autopassn.server.instance").Equals("Y"))
                bServerInstance = true;
            if (bServerInstance)
            {
                if (lockValueList == null)
                {
                    lockValueList = new List<string>();
                }
                lockValueList.Add(WILD_CARD_IP_ADDRESS);
            }


            // With no custom values, each node type's own values are inspected. A type whose
            // values are missing, or all null or the literal "null", is marked for a system lookup
            // instead.
            if (lockValueList == null || lockValueList.Count == 0)
            {
                LOG.debug("validateNode", MESSAGES.getMessage("info.lock.value.not.set"));
                foreach (string nodeType in nodeTypeList)
                {
                    // Node type strings are parsed with Convert.ToInt32, so a non-numeric entry in
                    // the product definition throws FormatException.
                    count = Convert.ToInt32(nodeType);
                    lockValueList = objLock.getValue(count);
                    bool isevaluatorValid = true;
                    if (lockValueList != null)
                    {

                        foreach (string lockValue in lockValueList)
                        {


                            if (lockValue == null || lockValue.Equals("null",StringComparison.InvariantCultureIgnoreCase))
                            {
                                isevaluatorValid = true;

                            }
                            else
                            {

                                isevaluatorValid = false;
                                break;

                            }
                        }
                    }
                    // Types 4 and 8 cannot be looked up from the system and throw 7041 and 8041
                    // when no value was passed. Other types only log that the system value will be
                    // used.
                    if (isevaluatorValid == true)
                    {
                        if (count == 4)
                        {
                            throw new LicenseValidationException(7041, MESSAGES.getMessage("exception.license.deviceID.lock.value.not.passed"));
                        }
                        if (count == 8)
                        {
                            throw new LicenseValidationException(8041, MESSAGES.getMessage("exception.license.mac.address.lock.value.not.passed"));
                        }
                        LOG.debug("validateNode", MESSAGES.getMessage("info.use.system.validate") + " for" + nodeType);
                    }
                    else
                    {
                        // flag stays true only when no node type had an explicit value.
                        flag = false;
                    }

                }

                // When no node type had an explicit value, the lock must still return a non-null
                // list for type -1; otherwise validation fails with a wrong-lock-type log entry.
                if (flag)
                {
                    lockValueList = objLock.getValue(-1);
                    if (lockValueList == null)
                    {
                        LOG.debug("validateNode", MESSAGES.getMessage("info.Wrong.Lock.Type"));
                        return false;
                    }

                }
            }



            // Without operators in the product definition, all node types are checked with OR, so
            // any one matching lock type is enough.
            if (nodeTypeValidation.Count <= 0)
            {
                isLicenseValid = validateLicense(objPDFile, license, nodeTypeList, OR_LOCK_VALIDATION,
                                                objLock, argAutopassGroup);
            }
            else
            {
                // Operators apply left to right. The first one joins node types 0 and 1, and each
                // later one joins the running result with the next single type. For example, types
                // [1,2,4] with operators ["and","or"] evaluate as (1 AND 2) OR 4, and
                // ["and","and"] stops with false as soon as the left side is false.
                List<string> toBeValidated = new List<string>();
                int j = 0;
                int i = 0;
                Boolean flagGo = false;
                while (j < nodeTypeValidation.Count)
                {
                    if (!flagGo)
                    {

                        for (; i < nodeTypeList.Count; i++)
                        {
                            // Index 1 is read unconditionally on the first step, so this branch
                            // needs at least two node types.
                            if (j == 0 && i == 0)
                            {
                                toBeValidated.Add(nodeTypeList[(i)]);
                                toBeValidated.Add(nodeTypeList[(i + 1)]);
                                i++;
                            }
                            else
                            {
                                toBeValidated = new List<string>();
                                toBeValidated.Add(nodeTypeList[(i)]);
                            }


                            // If an OR step meets an already valid result, it consumes its
                            // operator without checking its node type.
                            if ((nodeTypeValidation[j].Equals(OR_LOCK_VALIDATION,StringComparison.InvariantCultureIgnoreCase)) && isLicenseValid)
                            {
                                j++;
                            }
                            else
                            {
                                if (j != 0)
                                {
                                    // If an AND step meets an already failed result, it returns
                                    // false at once without checking its node type.
                                    if ((nodeTypeValidation[j].Equals(AND_LOCK_VALIDATION,StringComparison.InvariantCultureIgnoreCase)) && isLicenseValid == false)
                                        return false;
                                }
                                // The step's own result replaces isLicenseValid, so after an OR
                                // step with an invalid left side the right-hand type alone
                                // decides.
                                isLicenseValid = validateLicense(objPDFile, license,
                                        toBeValidated, nodeTypeValidation[j],
                                        objLock, argAutopassGroup);
                                j++;
                            }
                        }
                    }
                    else
                    {
                        break;
                    }

                }
            }

            if (!isLicenseValid)
            {
                LOG.debug("validateNode", "License validation failed");
                return false;
            }

            return isLicenseValid;
        }

        /// <summary>
        /// Checks a group of node types against the lock with a single operator. In OR mode it
        /// returns true before checking the next type once one passes; in AND mode it returns false
        /// at the first failure. Otherwise it returns the result of the last type checked.
        /// </summary>
        public static bool validateLicense(ProductDefinition objPDFile,
                                                         License license,
                                                         List<string> nodeTypeList,
                                                         string nodeTypeValidate, Lock objLock, string argAutopassGroup)
        {
            int count = 0;
            bool isLicenseValid = false;
            bool validateOR = false;
            bool isCustLock = false;
            List<string> lockValueList = new List<string>();
            List<string> customLockValue = new List<string>();
            if (nodeTypeValidate.Equals(OR_LOCK_VALIDATION,StringComparison.InvariantCultureIgnoreCase))
            {
                validateOR = true;
            }
            // If custom values exist under type 128, the same list is handed to every node type's
            // check below.
            customLockValue = objLock.getValue(128);
            if(customLockValue!=null)
            {
                isCustLock =true;
                lockValueList = customLockValue;
            }

            foreach (string nodeType in nodeTypeList)
            {
                // The OR exit is tested at the top of the loop, so a pass on the last type is
                // returned by the final return statement instead.
                if (validateOR && isLicenseValid)
                {
                    return true;
                }

                count = Convert.ToInt32(nodeType);
                if(!isCustLock)
                lockValueList = objLock.getValue(count);
                // In server-instance mode every node type is checked as an IP lock (count = 1),
                // and the IP wildcard is appended to the values, which lets validateIP accept it.
                bool bServerInstance = false;
                if (ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().getValue("autopassn.server.instance") != null && ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().getValue("autopassn.server.instance").Equals("Y"))
                    bServerInstance = true;
                if (bServerInstance)
                {
                    count = 1;
                    if (lockValueList == null)
                    {
                        lockValueList = new List<string>();
                    }
                    lockValueList.Add(WILD_CARD_IP_ADDRESS);
                }

                switch (count)
                {
                    case 1:
                        {
                            isLicenseValid = validateIP(objPDFile, license, validateOR, lockValueList, argAutopassGroup);
                            if (!validateOR && !isLicenseValid)
                            {
                                return false;
                            }
                        }
                        break;
                    case 2:
                        {
                            isLicenseValid = validateHost(objPDFile, license, validateOR, lockValueList, argAutopassGroup);
                            if (!validateOR && !isLicenseValid)
                            {
                                return false;
                            }
                        }
                        break;
                    case 4:
                        {
                            // Types 4 and 8 both go to validateDevice, which compares the lock
                            // values with the license's DeviceID and DeviceIDs.
                            isLicenseValid = validateDevice(objPDFile, license, lockValueList);

                            if (!validateOR && !isLicenseValid)
                            {
                                return false;
                            }
                        }
                        break;
                    case 8:
                        {
                            isLicenseValid = validateDevice(objPDFile, license, lockValueList);

                            if (!validateOR && !isLicenseValid)
                            {
                                return false;
                            }
                        }
                        break;
                    case 16:
                        {
                            isLicenseValid = validateCloud(objPDFile, license, lockValueList);

                            if (!validateOR && !isLicenseValid)
                            {
                                return false;
                            }
                        }
                        break;
                    // Any lock type other than 1, 2, 4, 8 or 16 throws 5992 instead of returning
                    // false.
                    default:
                        LOG.debug("validateNode", MESSAGES.getMessage("info.lock.value.set.inpdf.notsupported"));
                        throw new LicenseValidationException(5992, MESSAGES.getMessage("info.lock.value.set.inpdf.notsupported"));
                }
            }
            return isLicenseValid;
        }

        /// <summary>
        /// Matches the license's MACAdd and CloudIDs against the first lock value. When no lock
        /// value is given, it matches them against the metadata of a private cloud instead. A
        /// wildcard on the license sets the result early, but later branches can still overwrite
        /// it.
        /// </summary>
        public static bool validateCloud(ProductDefinition objPDFile, License license, List<string> lockValueList)
        {
            string macAdd = license.MACAdd;
            List<string> cloudIdList = license.CloudIDs;
            string lockValue = null;
            // Only the first lock value is used; any further values are ignored.
            if (lockValueList != null && lockValueList.Count > 0)
                lockValue = lockValueList[0];
            
            bool isLicenseValid = false;
            
            if (macAdd != null)
                macAdd = macAdd.Trim();
            if(lockValue != null)
                lockValue = lockValue.Trim();
            // A blank MACAdd gives false, and a MACAdd of "any" in any case gives true. A CloudIDs
            // entry of exactly "any" also gives true.
            if(StringUtils.isNullOrWhitespace(macAdd))
            {
                isLicenseValid = false;
            }
            else if (macAdd.Trim().Equals(WILD_CARD_CLOUD_ID, StringComparison.InvariantCultureIgnoreCase))
            {
                isLicenseValid = true;
            }
            if (cloudIdList != null && cloudIdList.Count > 0)
            {
                if( cloudIdList.Contains(WILD_CARD_CLOUD_ID))
                {
                    isLicenseValid = true;
                }
            }
            // If the cloud lookup fails, the CloudException is logged and aCloud stays null, which
            // matters only in the empty-lock-value branch.
            Cloud aCloud = null;
            try
            {
                aCloud = CloudFactory.getCloud();
            }
            catch (CloudException ce)
            {
                LOG.debug("validateNode", ce.ToString());
            }



            // A lock value of "any" in any case accepts the license whatever the license holds.
            if (lockValue != null && lockValue.Equals(WILD_CARD_CLOUD_ID,StringComparison.InvariantCultureIgnoreCase))
            {
                isLicenseValid = true;
            }
            else
            {
                if (StringUtils.isNullOrWhitespace(lockValue))
                {
                    // With no lock value, a null cloud sets the result to false, even if a license
                    // wildcard set it to true above. A non-private cloud leaves the earlier result
                    // unchanged.
                    if (aCloud != null)
                    {
                        if (aCloud.getCloudType() == CloudType.Private)
                        {
                            // The metadata keys come from the product definition's CLOUD_ID sub
                            // node types. Each trimmed metadata value is compared
                            // case-insensitively with MACAdd and with every cloud ID.
                            List<string> ids = objPDFile.getSubNodeType(ProductLock.LockType.CLOUD_ID);
                            List<string> metaDataValues;
                            foreach (string id in ids)
                            {
                                metaDataValues = aCloud.getMetaData(id);
                                if (metaDataValues != null && metaDataValues.Count != 0)
                                {
                                    foreach (string value in metaDataValues)
                                    {
                                        if (value.Trim().Equals(macAdd, StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            isLicenseValid = true;
                                            // These breaks leave only the innermost loop, so
                                            // scanning goes on, but the result stays true once it
                                            // is set.
                                            break;
                                        }
                                        if (cloudIdList != null && cloudIdList.Count > 0)
                                        {
                                            foreach (string tempCloudId in cloudIdList)
                                            {
                                                string cloudId = tempCloudId;
                                                if (value.Trim().Equals(cloudId, StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    isLicenseValid = true;
                                                    break;
                                                }
                                                
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        isLicenseValid = false;
                    }

                }
                else
                {
                    // With an explicit lock value, it must equal MACAdd or one of the non-null
                    // cloud IDs, ignoring case. Otherwise the earlier wildcard result stands.
                    if (macAdd != null && macAdd.Equals(lockValue, StringComparison.InvariantCultureIgnoreCase))
                    {
                        isLicenseValid = true;
                    }
                    else
                    {
                        if (cloudIdList != null && cloudIdList.Count > 0)
                        {
                            foreach (string tempCloudId in cloudIdList)
                            {
                                string cloudId = tempCloudId;
                                if (cloudId != null)
                                    if (cloudId.Equals(lockValue, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        isLicenseValid = true;
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            return isLicenseValid;
        }

        public static bool validateIP(ProductDefinition objPDFile, License license,
                                                     bool isORValidation, List<string> lockValueList, string argAutopassGroup)
        {
            // Wildcard IPs on the license pass at once. Otherwise, when every lock value is null
            // or "null", the license is compared with the local addresses; when real values exist,
            // they are tried in order until one passes.
            bool isLicenseValid = false;

            // The IP wildcard is compared exactly after trimming the license's single IPAddress,
            // and by exact list membership for IPAddresses.
            if(license.IPAddress!=null && license.IPAddress.Trim().Equals(WILD_CARD_IP_ADDRESS))
            {
                return true;
            }
            else if (license.IPAddresses != null && license.IPAddresses.Count > 0 && license.IPAddresses.Contains(WILD_CARD_IP_ADDRESS))
            {
                return true;
            }
            if (lockValueList != null && lockValueList.Count != 0)
            {

                bool isEvaluatorValid = false;
                string lockParam;

                // This scan stops at the first real value, so isEvaluatorValid is true only if
                // every entry is null or "null".
                foreach (string tempLockParam in lockValueList)
                {
                    lockParam = tempLockParam;

                    if (lockParam == null || lockParam.Equals("null", StringComparison.InvariantCultureIgnoreCase))
                    {
                        isEvaluatorValid = true;
                    }
                    else
                    {
                        isEvaluatorValid = false;
                        break;
                    }
                }
                if (isEvaluatorValid == true)
                {
                    isLicenseValid = validateLicense(objPDFile, license, IP,
                                                    isORValidation, STR_NULL, argAutopassGroup);
                }
                // Each value is tried while nothing has matched. A wildcard value returns true, a
                // real value is compared directly, and a null entry triggers a local-address
                // comparison.
                foreach (string tempLockParam in lockValueList)
                {
                    lockParam = tempLockParam;
                    if (isLicenseValid == false)
                    {

                        if (lockParam != null && !lockParam.Equals("null",StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (lockParam.Trim().Equals(WILD_CARD_IP_ADDRESS))
                            {
                                return true;
                            }
                            isLicenseValid = validateLicense(objPDFile, license, IP,
                                                            isORValidation, lockParam, argAutopassGroup);
                        }
                        else
                        {
                            isLicenseValid = validateLicense(objPDFile, license, IP,
                                    isORValidation, null, argAutopassGroup);

                        }
                    }
                    else
                    {
                        return isLicenseValid;
                    }
                }

                return isLicenseValid;
            }
            else
            {
                // No lock values at all means the license is compared with the local machine's
                // addresses.
                isLicenseValid = validateLicense(objPDFile, license, IP,
                                                isORValidation, STR_NULL, argAutopassGroup);
                return isLicenseValid;
            }
        }

        public static bool validateHost(ProductDefinition objPDFile, License license, bool isORValidation, List<string> lockValueList, string argAutopassGroup)
        {
            // Same scheme as validateIP, applied to host names. The license wildcard is "any" in
            // any case, and lock values are compared with "any" exactly. When all values are null,
            // only one local comparison runs instead of the per-value loop.
            bool isLicenseValid = false;
            if(license.HostID!=null)
            {
                if (license.HostID.Trim().Equals(WILD_CARD_HOSTID,StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            

            if (lockValueList != null && lockValueList.Count != 0)
            {

                bool isEvaluatorValid = false;
                string lockParam;

                foreach (string tempLockParam in lockValueList)
                {
                    lockParam = tempLockParam;

                    if (lockParam == null || lockParam.Equals("null",StringComparison.InvariantCultureIgnoreCase))
                    {
                        isEvaluatorValid = true;
                    }
                    else
                    {
                        isEvaluatorValid = false;
                        break;
                    }
                }

                if (isEvaluatorValid == true)
                {
                    isLicenseValid = validateLicense(objPDFile, license,
                            HOST, isORValidation, STR_NULL, argAutopassGroup);
                }
                else
                {
                    foreach (string tempLockParam in lockValueList)
                    {
                        lockParam = tempLockParam;
                        if (isLicenseValid == false)
                        {
                            if (lockParam != null && !lockParam.Equals("null",StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (lockParam.Trim().Equals(WILD_CARD_HOSTID))
                                {
                                    return true;
                                }
                                isLicenseValid = validateLicense(objPDFile, license, HOST,
                                                                isORValidation, lockParam, argAutopassGroup);
                            }
                            else
                            {
                                isLicenseValid = validateLicense(objPDFile, license, HOST,
                                        isORValidation, null, argAutopassGroup);
                            }
                        }
                        else
                        {
                            return isLicenseValid;
                        }
                    }
                    return isLicenseValid;
                }
            }
            else
            {
                isLicenseValid = validateLicense(objPDFile, license,
                        HOST, isORValidation, STR_NULL, argAutopassGroup);
            }
            return isLicenseValid;
        }

        public static bool validateDevice(ProductDefinition objPDFile, License license, List<string> lockValueList)
        {
            bool isLicenseValid = false;
            if(license.DeviceID!=null)
            {
                // A DeviceID of "any" passes, unless the product definition has
                // SubscriptionEnabled, in which case the license is rejected.
                if (license.DeviceID.Trim().Equals(WILD_CARD_HOSTID, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (objPDFile.SubscriptionEnabled) return false;
                    return true;
                }
                else if (license.DeviceID.Trim().Equals("", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (objPDFile.SubscriptionEnabled) return false;
                }
            }
            if (license.DeviceIDs != null && license.DeviceIDs.Count > 0)
            {
                // Entries in DeviceIDs follow the same wildcard and blank rules as the single
                // DeviceID, and the first wildcard or blank entry under subscription decides.
                foreach (string deviceId in license.DeviceIDs)
                {
                    if (deviceId.Trim().Equals(WILD_CARD_HOSTID, StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (objPDFile.SubscriptionEnabled) return false;
                        return true;
                    }
                    else if (deviceId.Trim().Equals("", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (objPDFile.SubscriptionEnabled) return false;
                    }
                }
            }
            if (lockValueList != null && lockValueList.Count > 0)
            {
                foreach (string tempDeviceId in lockValueList)
                {
                    string deviceId = tempDeviceId;
                    if (isLicenseValid == false)
                    {
                        // A null lock value or "any" in any case passes; any other value must
                        // match the license's DeviceID or DeviceIDs.
                        if (deviceId == null || deviceId.Equals(WILD_CARD_HOSTID, StringComparison.InvariantCultureIgnoreCase))
                            return true;
                        
                        isLicenseValid = validateDeviceID(license, deviceId);
                    }
                    else
                    {
                        return isLicenseValid;
                    }
                }
            }
            // With no lock values and no license wildcard, the result is false.
            return isLicenseValid;
        }

        public static bool validateLicense(ProductDefinition objPDFile, License license,
                                                         string lockCheck, bool isORValidation, string strValue, string argAutopassGroup)
        {
            // Routes one value to the single-value IP or host check. A LicenseValidationException
            // from those checks (1012 for IP, 5990 for host) is logged and turned into false, so
            // the list-level checks never see it.
            bool isLicenseValid = false;
            try
            {
                if (lockCheck.Equals(IP,StringComparison.InvariantCultureIgnoreCase))
                {
                    isLicenseValid = validateIP(objPDFile,license, strValue, argAutopassGroup);
                }
                else
                {
                    isLicenseValid = validateHost(license,strValue);
                }

            }
            catch (LicenseValidationException)
            {
                if (lockCheck.Equals(IP, StringComparison.InvariantCultureIgnoreCase))
                {
                    LOG.debug("validateLicense", MESSAGES.getFormattedMessage("info.ipValidation.failed", license.ToString()));
                }
                else
                {
                    LOG.debug("validateLicense", MESSAGES.getFormattedMessage("info.unknown.host.exception", license.ToString()));
                }

                isLicenseValid = false;
            }
            return isLicenseValid;
        }

        
        public static bool validateIP(ProductDefinition objPDFile, License license, string strIPParam, String argAutopassGroup)
        {
            
            try
            {
                // A new Host is built for each call from the product definition and group, and it
                // performs the address comparisons.
                Host Host = new Host(objPDFile, argAutopassGroup);

                // With no value to compare, Host loads the machine's local addresses first and
                // then checks the license's single IPAddress against them.
                if (strIPParam == null)
                {
                    Host.initialiseLocalHostIPaddresses();
                    if (license.IPAddresses != null && license.IPAddresses.Count > 0)
                    {
                        return Host.isValidIP(license.IPAddress);
                    }
                    else
                    {
                        return Host.isValidIP(license.IPAddress);
                    }
                    

                }
                LOG.debug("validateIP", MESSAGES.getFormattedMessage("info.comparing.with.ip", strIPParam));
                // A given value is checked against the IPAddresses list when it has entries, and
                // against the single IPAddress otherwise.
                if (license.IPAddresses != null && license.IPAddresses.Count > 0)
                {
                    return Host.isValidIP(license.IPAddresses, strIPParam);
                }
                else
                {
                    return Host.isValidIP(license.IPAddress, strIPParam);
                }
            }
            catch (IPAddressException)
            {
                // Address parse failures become LicenseValidationException 1012, which
                // validateLicense converts into false.
                throw new LicenseValidationException(1012,
                        MESSAGES.getMessage("info.ipValidation.failed"));
            }
        }

        public static bool validateHost(License license, string strHostParam)
        {
            // Compares the license's HostID and HostIDs with a given host name, or with the local
            // name when none is given: first as full names, then as short names cut at the first
            // '.'. All comparisons ignore case.
            string strHostName;
            string licHost = license.HostID;
            List<string> licHostIds = license.HostIDs;
            try
            {
                if (strHostParam == null)
                {
                    // The local name is resolved by DNS from the machine name to its first address
                    // and then back to a name.
                    strHostName = Dns.GetHostByAddress(Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString()).HostName;
                }
                else
                {
                    strHostName = strHostParam;
                }
                // The full HostID is compared first. A null HostID throws inside the try and is
                // reported as 5990.
                if (licHost.ToUpper().Equals(strHostName.ToUpper()))
                    return true;
                string hostName;
                if(licHostIds != null && licHostIds.Count>0)
                {
                    foreach(string tempHostName in licHostIds)
                    {
                        hostName = tempHostName;
                        if(hostName.Trim().ToUpper().Equals(strHostName.Trim().ToUpper()))
                        {
                            return true;
                        }
                    }
                }
                // Cutting happens only when the '.' is not the first character. For example, the
                // local name "node7.lab.local" becomes "node7", which matches a license HostID
                // "NODE7".
                int indexOfComma = strHostName.IndexOf(HOST_NAME_SEPTR); 
                if (indexOfComma > 0)
                {
                    strHostName = strHostName.Substring(0, indexOfComma);
                }

                int hostNameIndexOfComma = licHost.IndexOf(HOST_NAME_SEPTR);
                if (hostNameIndexOfComma > 0)
                {
                    licHost = licHost.Substring(0, hostNameIndexOfComma);
                }

                if (licHost.ToUpper().Equals(strHostName.ToUpper()))
                {
                    return true;
                }
				
                if(licHostIds != null && licHostIds.Count > 0)
                {
                    // Each HostIDs entry is shortened the same way before a case-insensitive
                    // comparison with the already shortened local name.
                    foreach(string tmpHostName in licHostIds)
                    {
                        hostName = tmpHostName;
                        string host = hostName;

                        hostNameIndexOfComma = hostName.IndexOf(HOST_NAME_SEPTR);
                        if (hostNameIndexOfComma > 0)
                        {
                            host = hostName.Substring(0, hostNameIndexOfComma);
                        }

                        if (host.Trim().Equals(strHostName,StringComparison.InvariantCultureIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw new LicenseValidationException(5990, MESSAGES.getMessage("info.unknown.host.exception"));
            }
            
            return false;
        }

        public static bool validateDeviceID(License license, string strDeviceParam)
        {
            // Compares the trimmed parameter case-insensitively with the license's DeviceID and
            // each non-null DeviceIDs entry. strDeviceParam must not be null; validateDevice
            // returns before calling this for null values.
            string licDevice = license.DeviceID;
            List<string> licDeviceIds = license.DeviceIDs;
            if (licDevice != null && strDeviceParam.Trim().ToUpper().Equals(licDevice.Trim().ToUpper()))
                return true;
            if(licDeviceIds != null && licDeviceIds.Count > 0)
            {
                foreach(string tempDevice in licDeviceIds)
                {
                    string device = tempDevice;
                    if(device!=null && strDeviceParam.Trim().ToUpper().Equals(device.Trim().ToUpper()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static bool validateStartDate(License license)
        {
            // A start date of zero or less means no start restriction, so the check passes.
            long startDate = license.ExtStartDate;
            if (!(startDate > 0))
            {
                return true;
            }

            DateTime currDate = DateTime.UtcNow;
            // ExtStartDate is read as seconds from DateTime.MinValue, like the expiry. The test is
            // strict, so a license starting exactly now fails.
            DateTime startDt = new DateTime(startDate * 1000 * 10000 , System.DateTimeKind.Utc);
            return (currDate > startDt);
        }

        public static bool validateStartDate(License license, ref DateTime argDate)
        {
            long startDate = license.ExtStartDate;
            if (!(startDate > 0))
            {
                return true;
            }

            // Here the boundary is inclusive: argDate equal to the start passes.
            DateTime startDt = new DateTime(startDate * 1000 * 10000);
            return (!(argDate < startDt));
        }

        public static void setExpiryDateToMidnight(License license)
        {
            // Unless the expiry is 900703, it subtracts one second from ExtExpiryDate when the
            // local time of the expiry differs from 23, 59 and 59 in hour, minute and second
            // alike. It then applies the same rule to every capacity and enabler sub-license.
            if (license.ExtExpiryDate != 900703L)
            {
                DateTime expDate = new DateTime(license.ExtExpiryDate * 10000000L, System.DateTimeKind.Utc);

                // All three parts must differ. For example, a local expiry of 10:15:30 qualifies,
                // but 23:00:00 does not (its hour is 23), and then neither the license nor its
                // sub-licenses are touched.
                if (expDate.ToLocalTime().Hour != 23 && expDate.ToLocalTime().Minute != 59 && expDate.ToLocalTime().Second != 59)
                {
                    // Password types 101, 201, 301, 401 and 501 keep their expiry, but their
                    // sub-licenses are still processed below.
                    if (license.PasswordType != 201 && license.PasswordType != 101 && license.PasswordType != 401
                        && license.PasswordType != 501 && license.PasswordType != 301)
                    {
                        license.ExtExpiryDate = license.ExtExpiryDate - 1;
                    }
                    
                    foreach (License capacity in license.CapacityLicense.LicenseList)
                    {
                        setExpiryDateToMidnight(capacity);
                    }
                    foreach (License enabler in license.EnablerLicense.LicenseList)
                    {
                        setExpiryDateToMidnight(enabler);
                    }

                }
            }
        }

        public static void vistaFileVirtualizationCheck(string strLicFilePath)
        {
            // For a license file path, fails if the file is not writable, or if a same-named copy
            // exists under the user's VirtualStore folder, which it deletes before failing. It
            // does nothing when the OS version is below 6.0.
            if (strLicFilePath == null)
            {
                LOG.error("VistaFileVirtualizationCheck", MESSAGES.getMessage("info.vista.check.lic.param.null"));
                throw new DataSourcePersistException(3, MESSAGES.getFormattedMessage("exception.invalid.licensefile.path", strLicFilePath));
            }
            string osVersion = PlatformUtils.OSVersion;
            if (!StringUtils.isNull(osVersion))
            {
                // The OS version string is parsed as a float. For example, "6.1" runs the checks
                // and "5.1" skips them; a null or empty version throws code 2 instead.
                float osVer = StringUtils.getFloatValue(osVersion);
                if (osVer >= 6.0)
                {
                    FileInfo vsCheck = new FileInfo(strLicFilePath);
                    if (!SupportClass.FileCanWrite(vsCheck))
                    {
                        throw new DataSourcePersistException(6, MESSAGES.getMessage("exception.licfile.not.writable"));
                    }
                    vsCheck = null;
                    string userHome = PlatformUtils.UserHome;
                    // The first three characters of the path are dropped. For example,
                    // "C:\ProgramData\app\lic.dat" becomes "ProgramData\app\lic.dat", which is
                    // appended to <user home>\AppData\Local\VirtualStore\.
                    string virtualisationFile = strLicFilePath.Substring(3);
                    if (userHome.Length != 0)
                    {
                        StringBuilder sb = new StringBuilder(userHome);                        
                        sb.Append(Path.DirectorySeparatorChar);
                        sb.Append("AppData");
                        sb.Append(Path.DirectorySeparatorChar);
                        sb.Append("Local");
                        sb.Append(Path.DirectorySeparatorChar);
                        sb.Append("VirtualStore");
                        sb.Append(Path.DirectorySeparatorChar);
                        sb.Append(virtualisationFile);
                        FileInfo virtualisatonData = new FileInfo(sb.ToString());
                        // Finding a virtual copy always ends in an exception. A file or directory
                        // at that path is deleted and then code 1 is thrown.
                        if (File.Exists(virtualisatonData.FullName) || Directory.Exists(virtualisatonData.FullName))
                        {
                            bool isDeleted = false;
                            if (File.Exists(virtualisatonData.FullName))
                            {
                                File.Delete(virtualisatonData.FullName);
                                isDeleted = true;
                            }
                            else if (Directory.Exists(virtualisatonData.FullName))
                            {
                                // Directory.Delete without the recursive flag throws IOException
                                // for a non-empty directory, and that exception propagates instead
                                // of code 1.
                                Directory.Delete(virtualisatonData.FullName);
                                isDeleted = true;
                            }
                            if (isDeleted)
                            {
                                LOG.error("VistaFileVirtualizationCheck", MESSAGES.getMessage("info.vista.check.lic.deneid"));
                                throw new DataSourcePersistException(1, MESSAGES.getFormattedMessage("exception.licensefile.write", strLicFilePath));
                            }
                            LOG.error("VistaFileVirtualizationCheck", MESSAGES.getMessage("info.vista.check.license.file.delete"));
                            throw new DataSourcePersistException(5, MESSAGES.getFormattedMessage("exception.virtual.licfile.delete", strLicFilePath));
                        }
                    }
                    else
                    {
                        // An empty user home throws code 4 before any VirtualStore lookup.
                        LOG.error("VistaFileVirtualizationCheck", MESSAGES.getMessage("info.vista.check.local.application.data.directory"));
                        throw new DataSourcePersistException(4, MESSAGES.getMessage("exception.local.app.data"));
                    }
                }
            }
            else
            {
                throw new DataSourcePersistException(2, MESSAGES.getMessage("exception.os.version"));
            }

        }

        public static bool validateExpDateForIO(License license, string argGroup)
        {
            // Same used-days rule as isInstantOnValid, but without consulting the product
            // definition's IOAllowed. It passes when the migrated secret key's UsedDayCount is
            // below IODuration.
            SecretKeyStore secretKeyStore = ConfigurationManager.getConfiguration(argGroup).getSecretKeyStore();
            SecretKey secretKey = null;
            try
            {
                secretKey = secretKeyStore.getSecretKey(license.FeatureID, license.FeatureVersion);

                if (!secretKey.BIsMigrated)
                {
                    throw new SecretKeyNotValidException(7014,
                            MESSAGES.getFormattedMessage("exception.invalid.secretkey", license.FeatureID + ":" + license.FeatureVersion));
                }
                if (secretKey.UsedDayCount < license.IODuration)
                    return true;
                LOG.debug("validateExpDateForIO", MESSAGES.getMessage("info.secretkey.present.lic.invalid"));
                return false;
            }
            catch (CryptoException)
            {
                LOG.debug("validateExpDateForIO", MESSAGES.getMessage("info.crypto.failed"));
                return false;
            }
            catch (SecretKeyException)
            {
                LOG.debug("validateExpDateForIO", MESSAGES.getMessage("info.secretekey.missing"));
                return false;
            }
        }

        public static bool validateStartDateForIO(License license, ref DateTime ExpDate, String argGroup)
        {
            // Passes when the date part of ExpDate is on or after the date part of the secret
            // key's DateOfFirstUse. Crypto or secret-key failures give false.
            SecretKeyStore secretKeyStore = ConfigurationManager.getConfiguration(argGroup).getSecretKeyStore();
            SecretKey secretKey = null;
            try
            {
                secretKey = secretKeyStore.getSecretKey(license.FeatureID, license.FeatureVersion);
                DateTime secStartTime = new DateTime(secretKey.DateOfFirstUse.Year, secretKey.DateOfFirstUse.Month, secretKey.DateOfFirstUse.Day, 0, 0, 0, 0);
                DateTime expDateTime = new DateTime(ExpDate.Year, ExpDate.Month, ExpDate.Day, 0, 0, 0,0);
                return (!(expDateTime < secStartTime));
            }
            catch (CryptoException)
            {
                LOG.debug("validateStartDateForIO", MESSAGES.getMessage("info.crypto.failed"));
                return false;
            }
            catch (SecretKeyException)
            {
                LOG.debug("validateStartDateForIO", MESSAGES.getMessage("info.secretekey.missing"));
                return false;
            }
        }

        /**
         * This method returns the license servers for which licenses are installed for a particular product. The returned servers may or may not be live at this point in time.
         * This method will go through all the installed licenses for a particular product and get the hosts and their consecutive port number (if any) to constitute license servers.
         * 
         * @param argProductDefinition
         * @param argGroup
         */
        public static HashSet<string> getUsedLicenseServers(ProductDefinition argProductDefinition, String argGroup)
        {
            // Lists the servers of all installed floating and commuter licenses, without checking
            // whether those servers are reachable.
            HashSet<string> licenseServers = new HashSet<string>();
            Dictionary<string,License> licenses = getAllConcurrentLicenses(argProductDefinition, argGroup);
            FloatingLicense concurrentLicense;
            
            foreach(License license in licenses.Values)
            {
                // Every merged license is cast to FloatingLicense, so a license of another type in
                // these stores throws InvalidCastException.
                concurrentLicense = (FloatingLicense)license;
                if (concurrentLicense.ServerPort > 0)
                {
                    // Host and port are joined with no separator. For example, host "lic01" with
                    // port 27000 becomes "lic0127000", while a port of 0 gives just "lic01".
                    licenseServers.Add(concurrentLicense.ServerHostName + concurrentLicense.ServerPort);
                }
                else
                {
                    licenseServers.Add(concurrentLicense.ServerHostName);
                }
                
            }
            return licenseServers;
        }
        

        public static string getLicenseSignature(License argLicense)
        {
            // The signature is computed from the LicenseID, not from the raw license text. A null
            // ID, or an ObjectDisposedException from the calculator, yields null.
            string signature = null;
            
            try
            {
                string licToCalcSignature = argLicense.LicenseID;
                if(licToCalcSignature != null)
                {
                    signature = SignatureCalculator.signature(licToCalcSignature);
                }
                else
                {
                    signature = null;
                }
                
            }
            catch(System.ObjectDisposedException)
            {}

            return signature;
        }
        
        public static List<string> getLicenseSignature(List<License> argLicenseList)
        {
            // Produces one entry per license in input order, including nulls where no signature
            // could be computed.
            List<string> licenseSignatureList = new List<string>();
            String licenseSignature = null;
            foreach(License license in argLicenseList)
            {
                licenseSignature = getLicenseSignature(license);
                licenseSignatureList.Add(licenseSignature);
            }
            return licenseSignatureList;
        }
        
        public static IDictionary<string, License> getLicenseSignatureAsMap(List<License> argLicenseList)
        {
            // Dictionary.Add throws ArgumentException when two licenses share a signature, and
            // ArgumentNullException for a null signature.
            IDictionary<string, License> licenseSignatureMap = new Dictionary<string, License>();
            String licenseSignature = null;
            foreach (License license in argLicenseList)
            {
                licenseSignature = getLicenseSignature(license);
                licenseSignatureMap.Add(licenseSignature, license);
            }
            return licenseSignatureMap;
        }

        public static List<string> getStringSignature(List<string> argStringList)
        {
            // Signs each string with SignatureCalculator and keeps input order, one entry per
            // string; an ObjectDisposedException from the calculator is swallowed.
            List<string> stringSignatureList = new List<string>();
            String stringSignature = null;
            foreach (string str in argStringList)
            {
                try
                {
                    stringSignature = SignatureCalculator.signature(str);
                }
                catch (System.ObjectDisposedException) 
                {}
                stringSignatureList.Add(stringSignature);
            }
            return stringSignatureList;
        }

        private static VUDManager getVUDStoreManagerInstance(String argAutopassGroup)
        {
            // These three accessors re-read the group's configuration on every call, so the
            // create* methods fetch the manager again each time they use it.
            return ConfigurationManager.getConfiguration(argAutopassGroup).getVUDManager();
            
        }

        private static VUHManager getVUHStoreManagerInstance(String argAutopassGroup)
        {
            return ConfigurationManager.getConfiguration(argAutopassGroup).VUHManager;
            
        }

        private static TrackerManager getLCStoreManagerInstance(String argAutopassGroup)
        {
            return ConfigurationManager.getConfiguration(argAutopassGroup).getTrackingManager();
        }
            
        /**
         * Create Metered license that has information from both license and 
         * VUD datastore.
         * 
         * @param license
         * @param argAutopassGroup
         * @return
         */
        public virtual VUDLicense createVUDLicense(License license, String argAutopassGroup)
        {
             // Wraps the license and fills in usage from the VUD tracking store. Within the
             // current cycle, the start-minute capacity is the stored peak plus the available
             // capacity; otherwise the peak resets to 0 and the start capacity is the available
             // capacity alone.
             VUDLicense aMeteredLicense = new VUDLicense(license);
             if (getVUDStoreManagerInstance(argAutopassGroup) != null)
             {
                 VUDTrackingInfo aVUDTrackingInfo = getVUDStoreManagerInstance(argAutopassGroup).getVUDTrackingInfo(license);
                 if (aVUDTrackingInfo != null)
                 {
                     bool isCurrentCycle = getVUDStoreManagerInstance(argAutopassGroup).isConsumedDuringCurrentCycle(aVUDTrackingInfo.TimeOfLastConsumption);
                     if (isCurrentCycle == true)
                     {
                         aMeteredLicense.PeakConsumptionLong=aVUDTrackingInfo.PeakConsumptionLong;
                         // For example, a peak of 40 with 60 available gives a start-minute
                         // capacity of 100 and a current capacity of 60.
                         aMeteredLicense.StartMinuteCapacityLong = aVUDTrackingInfo.PeakConsumptionLong + aVUDTrackingInfo.AvailableCapacityLong;
                     }
                     else
                     {
                         aMeteredLicense.PeakConsumption = 0;
                         aMeteredLicense.StartMinuteCapacityLong = aVUDTrackingInfo.AvailableCapacityLong;
                     }
                     aMeteredLicense.CapacityLong = aVUDTrackingInfo.AvailableCapacityLong;
                     aMeteredLicense.TimeOfLastConsumption = aVUDTrackingInfo.TimeOfLastConsumption;
                 }
                 else
                 {
                     // With no tracking entry yet, the start-minute capacity is the license's own
                     // capacity. With no VUD manager, the wrapper keeps only what its constructor
                     // copied.
                     aMeteredLicense.StartMinuteCapacityLong = license.CapacityLong;
                 }
             }
            return aMeteredLicense;
        }

        public virtual VUHLicense createVUHLicense(License license, String argAutopassGroup)
        {
             // Same derivation as createVUDLicense, using the VUH tracking store and VUHLicense's
             // StartMinuteCapacity and PeakConsumption.
             VUHLicense aVUHLicense = new VUHLicense(license);

             if (getVUHStoreManagerInstance(argAutopassGroup) != null)
             {
                 VUHTrackingInfo aVUHTrackingInfo = getVUHStoreManagerInstance(argAutopassGroup).getVUHTrackingInfo(license);
                 if (aVUHTrackingInfo != null)
                 {
                     bool isCurrentCycle = getVUHStoreManagerInstance(argAutopassGroup).isConsumedDuringCurrentCycle(aVUHTrackingInfo.TimeOfLastConsumption);
                     if(isCurrentCycle == true)
                     {
                         
                         aVUHLicense.PeakConsumption = aVUHTrackingInfo.PeakConsumptionLong;
                         aVUHLicense.StartMinuteCapacity = aVUHTrackingInfo.PeakConsumptionLong + aVUHTrackingInfo.AvailableCapacityLong;
                     }
                     else
                     {
                         aVUHLicense.PeakConsumption = 0;
                         aVUHLicense.StartMinuteCapacity = aVUHTrackingInfo.AvailableCapacityLong;
                     }
                     aVUHLicense.CapacityLong = aVUHTrackingInfo.AvailableCapacityLong;
                     aVUHLicense.TimeOfLastConsumption = aVUHTrackingInfo.TimeOfLastConsumption;
                 }
                 else
                 {
                     aVUHLicense.StartMinuteCapacity = license.CapacityLong;
                 }
             }
            return aVUHLicense;
        }

        public static VUDTrackingInfo getVUDInfoByFeatureID(String argProductContext,
                int argFeatureID, string featureVersion, Lock argLock, String argAtuopassGroup)
        {
            // Looks up VUD tracking by product context, feature and lock instead of by license;
            // the VUD manager must exist, since its result is not null-checked.
            return getVUDStoreManagerInstance(argAtuopassGroup).getVUDTrackingInfoByFeatureID(argProductContext, argFeatureID, featureVersion, argLock);
        }

        public static VUHTrackingInfo getVUHInfoByFeatureID(String argProductContext,
                int argFeatureID, string featureVersion, Lock argLock, String argAtuopassGroup)
        {
            return getVUHStoreManagerInstance(argAtuopassGroup).getVUHTrackingInfoByFeatureID(argProductContext, argFeatureID, featureVersion, argLock);
        }

        public static ConsumptionInfo getConsumableInfoByFeatureID(string argProductContext,
            int argFeatureID, string featureVersion, Lock argLock, String argAutopassGroup)
        {
            // The consumable manager is fetched from the configuration and queried by product
            // context, feature and lock.
            return ConfigurationManager.getConfiguration(argAutopassGroup).getConsumableManager().getConsumptionInfoByFeatureID(argProductContext, argFeatureID, featureVersion, argLock);
        }

        public static TrackerTrackingInfo getLCInfoByFeatureID(String argProductContext,
                int argFeatureID, string featureVersion, Lock argLock, String argAutopassGroup)
        {
            return getLCStoreManagerInstance(argAutopassGroup).getTrackerTrackingInfoByFeatureID(argProductContext, argFeatureID, featureVersion, argLock);
            
        }

        /**
         * Create ConsumableLicense from the datastore.
         * 
         * @param license
         * @param argAutopassGroup
         * @return ConsumableLicense
         */
        public virtual ConsumableLicense createConsumableLicense(License license, String argAutopassGroup)
        {
            // Copies the available capacity and the last consumption time from the consumable
            // store when an entry exists; otherwise the wrapper keeps what its constructor copied.
            ConsumableLicense consumableLicense = new ConsumableLicense(license);
            ConsumptionInfo aConsumptionInfo = ConfigurationManager.getConfiguration(argAutopassGroup).getConsumableManager().getConsumptionTrackingInfo(license);
            if (aConsumptionInfo != null)
            {
                consumableLicense.CapacityLong = (aConsumptionInfo.AvailableCapacity);
                consumableLicense.TimeOfLastConsumption=aConsumptionInfo.TimeOfLastConsumption;
            }
            return consumableLicense;
        }

        /**
         * Create tracker license that has information from both license and 
         * tracker datastore.
         * 
         * @param license
         * @param argAutopassGroup
         * @return
         */
        public virtual TrackerLicense createTrackerLicense(License license, String argAutopassGroup)
        {

             TrackerLicense trackerLicense;
             
             // Floating and tracker licenses are reused as the same object, so the capacity
             // updates below modify the caller's license. Other licenses are wrapped in a new
             // TrackerLicense.
             if(license is FloatingLicense)
             {
                 trackerLicense=(FloatingLicense)license;
             }
             else if(license is TrackerLicense)
             {
                 trackerLicense=(TrackerLicense)(license);
             }
             else
             {
                trackerLicense = new TrackerLicense(license);
             }

             if (getLCStoreManagerInstance(argAutopassGroup) != null)
             {
                 // Tracking data is looked up by the license's Signature.
                 TrackerTrackingInfo aTrackerTrackingInfo = getLCStoreManagerInstance(argAutopassGroup).getTrackerTrackingInfo(trackerLicense.Signature);
                 if (aTrackerTrackingInfo != null)
                 {
                     
                     trackerLicense.CapacityLong = (aTrackerTrackingInfo.AvailableCapacity);
                     trackerLicense.TimeOfLastConsumption = (aTrackerTrackingInfo.TimeOfLastConsumption);
                     // The locked capacity is the actual capacity minus what is still available.
                     // For example, an actual capacity of 10 with 7 available locks 3.
                     trackerLicense.LockedCapacityLong = (trackerLicense.ActualCapacityLong - (aTrackerTrackingInfo.AvailableCapacity));

                 }
             }
            return trackerLicense;
        }


        /**
         * Removes all the spaces in the string.
         * argSourceString
         * @return void
         */
        private static string removeSpace(string argSourceString)
        {
            // Only the space character is removed; tabs and other whitespace stay.
            StringBuilder sb = new StringBuilder();
            char currentChar;
            int sourceStrLen = argSourceString.Length;

            for (int i = 0; i < sourceStrLen; i++)
            {
                currentChar = argSourceString[(i)];
                if (currentChar != ' ')
                {
                    sb.Append(currentChar);
                }
            }
            return sb.ToString();
        }

        
        /**
        * Compares Two licenses based on their license IDs.
        * 
        * @param lic1
        * @param lic2
        * @return
        */
        public static bool isDuplicateLicense(License lic1, License lic2)
        {
            // Compares the trimmed LicenseIDs with ordinal, case-sensitive equality. A null
            // LicenseID on either license throws NullReferenceException.
            bool isDuplicate = false;
            if (lic1.LicenseID.Trim().Equals(lic2.LicenseID.Trim()))
            {
                isDuplicate = true;
            }
            return isDuplicate;
        }


        /**
         * Checks whether a license with the same license ID as the 
         * given license object is in the list.
         * 
         * @param argLicenseStringList
         * @param argLicense
         * @return
         */
        public static bool doesListContainsLicense(List<License> argLicenseStringList,
                License argLicense)
        {
            // Stops at the first license whose trimmed ID equals the given license's ID.
            bool isContains = false;
            foreach (License aLicense in argLicenseStringList)
            {
                isContains = isDuplicateLicense(aLicense, argLicense);
                if (isContains)
                {
                    break;
                }
            }
            return isContains;
        }


        public static bool doesStringListContainsLicense(List<string> argLicenseStringList,
            License argLicense, string argAutopassGroup)
        {
            // Decrypts each raw string with the group's crypto settings and compares the result's
            // ID with the given license.
            bool isContains = false;
            int encryptionType;
            string strSymmetricKey;
            Stream publicCertificate;
            string pcaName;
            foreach (string strLicense in argLicenseStringList)
            {
                try
                {
                    encryptionType = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().getEnableAutoPassCryptoType();
                    strSymmetricKey = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().SymmetricKey;
                    publicCertificate = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().PublicCertificate;
                    pcaName = ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().CommonName;
                    License license = null;
                    // The four-argument decrypt is used when a symmetric key or a certificate
                    // common name is configured; otherwise only the encryption type is passed.
                    if (!StringUtils.isNullOrWhitespace(strSymmetricKey) || pcaName != null)
                    {
                        license = HPCrypto.decryptLicense(strLicense, encryptionType, strSymmetricKey, pcaName);
                    }
                    else
                    {
                        license = HPCrypto.decryptLicense(strLicense, encryptionType);
                    }
                    // Any failure while decrypting or comparing an entry is swallowed and that
                    // entry is skipped.
                    isContains = isDuplicateLicense(license, argLicense);
                    if (isContains)
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }
            return isContains;
        }

        public static bool isAnnotationRemovedLicListEqual(List<string> argLicenseStringList,
        string argLicense)
        {
            // Compares whole strings with ordinal, case-insensitive equality and stops at the
            // first match.
            bool isEqual = false;
            foreach (string aLicenceString in argLicenseStringList)
            {
                isEqual = aLicenceString.Equals(argLicense, StringComparison.OrdinalIgnoreCase);
                if (isEqual)
                {
                    break;
                }
            }

            return isEqual;
        }
        
        
        
        public static string getStringWithSpecialCharRemovedAndAnnotationRemoved(string argStr1)
        {
            // Trims, removes spaces and then cuts at the first double quote. For example, ' AB CD
            // "note" ' becomes "ABCD".
            string split1=argStr1;
            split1 = removeSpace(argStr1.Trim());
            int ch = split1.IndexOf('"');
            string str3 = split1;
            if (ch != -1)
            {
                str3 = split1.Substring(0, ch);
            }
            return str3;
        }
        
        
        /**
         * Compares the license list against the license passed as parameter
         * and returns all the licenses that matches or empty collection if 
         * none is found.
         * 
         * @param argLicenseStringList
         * @param argLicense
         * @return
         */
        public static List<License> getAllMatchingLicenseFromList(
                        List<License> argLicenseStringList,
                        License argLicense)
        {
            // Returns every license whose trimmed ID equals the given one, in list order; the
            // result is empty when none match.
            List<License> licenseList = new List<License>();
            bool isContains = false;
            foreach (License aLicense in argLicenseStringList)
            {
                isContains = isDuplicateLicense(aLicense, argLicense);
                if (isContains)
                {
                    licenseList.Add(aLicense);
                }
            }
            return licenseList;
        }
        public static bool doesLicenseListContainsLicense(List<License> argLicenseStringList,
        License argLicense)
        {
            // Same test as doesListContainsLicense: stops at the first license with the same
            // trimmed ID.
            bool isContains = false;
            foreach (License aLicense in argLicenseStringList)
            {
                isContains = isDuplicateLicense(aLicense, argLicense);
                if (isContains)
                {
                    break;
                }
            }
            return isContains;
        }
        
        public static bool doesLicenseContainsSpecialChar(string argLicense)
        {
            bool bSpecialCharPresent = false;
            // Only the part before the first double quote is searched, so a tab inside the
            // annotation does not count. For example, "AB\tCD" is true, while "ABCD\"x\ty\"" is
            // false.
            int index = argLicense.IndexOf('\"');
            string str3 = argLicense;
            if (index != -1)
            {
                str3 = argLicense.Substring(0, index);
            }
            if (str3.IndexOf('\t') != -1)
                bSpecialCharPresent = true;
            return bSpecialCharPresent;
        }


       public static bool validateImplicit(ProductDefinition objPDFile, License license, Lock strLockValue, ref DateTime ExpDate, String argGroup)
       {
           // Runs the node, expiry and InstantOn checks as of ExpDate, without the start-date
           // check.
           if (validateNode(objPDFile, strLockValue, license, argGroup) == false)
           {
               LOG.debug("validate", MESSAGES.getFormattedMessage("info.node.validation.failed", license.RawLicense));
               return false;
           }

           if (validateExpDate(license, ref ExpDate) == false)
           {
               LOG.debug("validate", MESSAGES.getFormattedMessage("info.expiry.validation.failed", license.RawLicense));
               return false;
           }

           if (license.PasswordType == 0)
           {
               LOG.debug("validate", MESSAGES.getMessage("info.lic.io"));

               if (isInstantOnValid(objPDFile, license, ref ExpDate, argGroup) == false)
               {
                   LOG.debug("validate", MESSAGES.getFormattedMessage("info.InstantOn.validation.failed", license.RawLicense));
                   return false;
               }
           }

           return true;
       }
        
        
        public static IDictionary<Feature, List<License>> computeFeatureLicenseListMap(List<License> argLicenseList)
        {
            // Groups licenses by a Feature built from feature ID and version. Licenses share a
            // list when their Feature keys compare equal. A null input returns null instead of an
            // empty map.
            IDictionary<Feature, List<License>> featureLicListMap = null;
            if(argLicenseList != null)
            {
                featureLicListMap = new Dictionary<Feature, List<License>>(argLicenseList.Count);
                Feature feature = null;
                List<License> licList = null;
                foreach (License license in argLicenseList)
                {
                    feature = new Feature(license.FeatureID, license.FeatureVersion, true);
                    licList = null;
                    featureLicListMap.TryGetValue(feature, out licList);
                    if(licList == null)
                    {
                        licList = new List<License>();
                        featureLicListMap.Add(feature, licList);
                    }
                    licList.Add(license);
                }
            }
            return featureLicListMap;
        }

        /**
         * Groups the VUD license cycle usage informations by the feature 
         * of their license.
         * 
         * @param argVUDLicenseCycleUsageInfoList - List of VUD license cycle usage informations.
         * @return Map of feature against its usage informations, null if the list is null.
         */
        public static IDictionary<Feature, List<VUDLicenseCycleUsageInfo>> computeFeatureVUDLicenseCycleUsageInfoMap(List<VUDLicenseCycleUsageInfo> argVUDLicenseCycleUsageInfoList)
        {
            // Same grouping for VUD cycle usage entries, keyed by each entry's VUD license
            // feature; a null list returns null.
            IDictionary<Feature, List<VUDLicenseCycleUsageInfo>> featureVUDLicCycleUsgMap = null;
            if (argVUDLicenseCycleUsageInfoList != null)
            {
                featureVUDLicCycleUsgMap = new Dictionary<Feature, List<VUDLicenseCycleUsageInfo>>(argVUDLicenseCycleUsageInfoList.Count);
                Feature feature = null;
                List<VUDLicenseCycleUsageInfo> licCycleUsgList = null;
                License license = null;
                foreach (VUDLicenseCycleUsageInfo licUsgInfo in argVUDLicenseCycleUsageInfoList)
                {
                    license = licUsgInfo.getVUDLicense();
                    feature = new Feature(license.FeatureID, license.FeatureVersion, true);
                    licCycleUsgList = null;
                    featureVUDLicCycleUsgMap.TryGetValue(feature, out licCycleUsgList);
                    if (licCycleUsgList == null)
                    {
                        licCycleUsgList = new List<VUDLicenseCycleUsageInfo>();
                        featureVUDLicCycleUsgMap.Add(feature, licCycleUsgList);
                    }
                    licCycleUsgList.Add(licUsgInfo);
                }
            }
            return featureVUDLicCycleUsgMap;
        }

        
        public static List<License> getMatchedLicenseList(List<License> argLicenseList, List<License> reportLicenseList)
        {
            // A null filter list returns reportLicenseList itself. Otherwise it keeps the licenses
            // of argLicenseList whose RawLicense occurs in the report list, in argLicenseList
            // order and including duplicates.
            if(argLicenseList == null)
            {
                return reportLicenseList;
            }
            List<License> matchedLicenseList = new List<License>();
            HashSet<string> filterLicenseHashSet = new HashSet<string>();
            License filterLicense = null;
            foreach(License aLicense in reportLicenseList)
            {
                filterLicense = aLicense;
                filterLicenseHashSet.Add(filterLicense.RawLicense);
            }
            
            foreach (License aLicense in argLicenseList)
            {
                filterLicense = aLicense;
                if(filterLicenseHashSet.Contains(filterLicense.RawLicense))
                {
                    matchedLicenseList.Add(filterLicense);
                }
            }
            
            return matchedLicenseList;
        }

        public static List<AutopassNException> getAllLicenseExceptions()
        {
            // Returns the shared static list itself, so clearing it elsewhere, as
            // logLicenseException does, empties what callers hold.
            return licenseException;
        }


        public static bool logLicenseException(string methodName)
        {
            // Logs code, message and custom message for each collected exception, then clears the
            // list; the result tells whether anything was logged.
            if (licenseException != null && licenseException.Count > 0)
            {

                foreach (AutopassNException aex in licenseException)
                {
                    LOG.error(methodName, "Error code  : " + aex.AutopassNErrorDetails.ErrorCode +
                        ", Error message   : " + aex.AutopassNErrorDetails.ErrorMessage +
                        ", Custom message    :" + aex.AutopassNErrorDetails.CustomMessage);
                }
                licenseException.Clear();
                return true;
            }
            return false;
        }

        public static List<string> getConsumableLicenseList(string inputLicense)
        {
            // Splits license input into individual license strings according to the XML root. Text
            // that fails to load as XML becomes a one-element list holding the input.
            XMLParser xmlParser = new XMLParser();
            List<string> licenseList = null;
            try
            {
                xmlParser.loadXML(inputLicense);
            }
            catch (Exception )
            {
                licenseList = new List<string>();
                licenseList.Add(inputLicense);
            }

            // Invalid XML returns whatever is set so far: the single-element list after a load
            // failure, or null if the load succeeded.
            if (!xmlParser.isValidXML())
            {
                return licenseList;
            }

            // A LicenseList root yields its children, and a parse failure there throws 6000.
            if (xmlParser.isRootName("LicenseList"))
            {
                if (xmlParser.isRootName(typeof(hplicense.LicenseList).Name))
                {
                    try
                    {
                        licenseList = xmlParser.getRootChildren();
                    }
                    catch (Exception)
                    {
                        throw new AutopassNException(6000, "Cannot parse the license file.");
                    }
                }
            }
            
            else if (xmlParser.isRootName("APLicense"))
            {
                // APLicense and HPLicense roots each hold one license, so the whole input is
                // returned as one element.
                licenseList = new List<string>();
                licenseList.Add(inputLicense);
            }
            else if (xmlParser.isRootName("HPLicense"))
            {
                licenseList = new List<string>();
                licenseList.Add(inputLicense);
            }

            else if (xmlParser.isRootName("RawLicense"))
            {
                // A RawLicense root yields its children, and a failure throws 6000. Any other
                // valid root returns null.
                try
                {
                    licenseList = xmlParser.getRootChildren();
                }
                catch (Exception)
                {
                    throw new AutopassNException(6000, "Not a valid OvKey4 license format.");
                }
            }
            return licenseList;
        }


        public static string buildFeatureString(int featureId, string featureVersion)
        {
            // For example, feature 101 with version "1.0" becomes "101:1.0".
            return featureId + ":" + featureVersion;
        }


        public static string buildFeatureString(Feature feature)
        {
            return feature.FeatureID + ":" + feature.FeatureVersion;
        }

        public static bool doesLocksIPMatch(Lock srcLock, Lock trgtLock)
        {
            bool doesMatch = false;
            // Compares the IP values (lock type 1) of both locks. Either side missing gives false,
            // and a wildcard on either side gives true.
            List<string> srcIPs = srcLock.getValue(1);
            List<string> tgtIPs = trgtLock.getValue(1);
            if (srcIPs != null && tgtIPs != null)
            {
                HashSet<string> srcIpSet = new HashSet<string>(srcIPs);
                HashSet<string> tgtIpSet = new HashSet<string>(tgtIPs);
                if (srcIpSet.Contains(WILD_CARD_IP_ADDRESS) || tgtIpSet.Contains(WILD_CARD_IP_ADDRESS)) doesMatch = true;
                else
                {
                    IPRange srcRange, tgtRange;
                    IPAddressException ipAddrEx;
                    // Each target entry is parsed as an IPRange and tested with isMember against
                    // each source entry's range; entries that fail to parse are skipped. The break
                    // leaves only the inner loop.
                    foreach (string srcIP in tgtIpSet)
                    {
                        try
                        {
                            srcRange = new IPRange(srcIP);
                            foreach (string tgtIP in srcIpSet)
                            {
                                try
                                {
                                    tgtRange = new IPRange(tgtIP);
                                    if (srcRange.isMember(tgtRange))
                                    {
                                        doesMatch = true;
                                        break;
                                    }
                                }
                                catch (IPAddressException ex)
                                {
                                    //ignore this in formatted IPS
                                    ipAddrEx = ex;
                                }
                            }
                        }
                        catch (IPAddressException ex)
                        {
                            //ignore this in formatted IPS
                            ipAddrEx = ex;
                        }
                    }
                }
            }
            return doesMatch;
        }

        
        public static void unionLockValues(int lockType, Lock srcLock, Lock trgtLock)
        {
            // If both locks have values for the type, the target's list is replaced with the
            // de-duplicated union, whose order follows HashSet enumeration. If either side lacks
            // values, the target is unchanged.
            List<string> srcIPs = srcLock.getValue(lockType);
            List<string> tgtIPs = trgtLock.getValue(lockType);
            if (srcIPs != null && tgtIPs != null)
            {
                HashSet<string> srcIpSet = new HashSet<string>(srcIPs);
                HashSet<string> tgtIpSet = new HashSet<string>(tgtIPs);
                tgtIpSet.UnionWith(srcIpSet);
                List<string> lockValues = new List<string>(tgtIpSet);
                trgtLock.putValue(lockType, lockValues);
            }
        }

        public static bool doesLocksNonIPMatch(int lockType, Lock srcLock, Lock trgtLock)
        {
            // Lock type 1 always gives false here, since IPs go through doesLocksIPMatch. For
            // other types, "any" on either side, or at least one value in common, is a match.
            bool doesMatch = false;
            if(lockType != 1)
            {
                List<string> srcVals = srcLock.getValue(lockType);
                List<string> tgtVals = trgtLock.getValue(lockType);
                if(srcVals != null && tgtVals != null)
                {
                    HashSet<string> srcIpSet = new HashSet<string>(srcVals);
                    HashSet<string> tgtIpSet = new HashSet<string>(tgtVals);
                    if (srcIpSet.Contains("any") || tgtIpSet.Contains("any")) doesMatch = true;
                    else
                    {
                        srcIpSet.IntersectWith(tgtIpSet);
                        doesMatch = srcIpSet.Count > 0;
                    }
                }
            }
            return doesMatch;
        }

        public static void generateLicenseEvent(AutopassEventManager anAutopassEventManager,
                EventType eventType, Feature aFeature, List<License> licenseList, long currentTimeInMillis,
            String argAutopassGroup)
        {
            // Builds a license event from the event manager's product data and the feature,
            // enriches it with the feature's license model and description from the product
            // definition, then timestamps it and queues it.
            String productCode = anAutopassEventManager.getProductCode();
            String productVersion = anAutopassEventManager.getProductVersion();
            String productDesc = anAutopassEventManager.getProductDescription();
            LicenseEvent licenseEvent = new LicenseEvent(eventType, argAutopassGroup, productCode, productVersion, productDesc, aFeature.FeatureID, aFeature.FeatureVersion,
                                                                        licenseList, null);
            
            ProductDefinition pd = ConfigurationManager.getProductDefinitionStore().getProductDefinition(anAutopassEventManager.getProductContext());
		    // If no product definition exists for the manager's product context, no event is
		    // queued.
		    if(pd != null)
            {
                List<com.hp.autopassn.core.Feature> productFeatures = pd.Features;

                foreach (com.hp.autopassn.core.Feature productFeature in productFeatures)
                {
                    // The first feature with the same ID and an equal version string supplies the
                    // license model and description; without a match, those fields stay as the
                    // constructor set them.
                    if (productFeature.FeatureID == aFeature.FeatureID && productFeature.FeatureVersion.Equals(aFeature.FeatureVersion))
                    {
                        licenseEvent.LicenseModel = (productFeature.LicenseModel);
                        licenseEvent.FeatureDescription = productFeature.FeatureDescription;
                        break;
                    }
                }
                licenseEvent.setEventTimeMillis(currentTimeInMillis);
                anAutopassEventManager.queueEvent(licenseEvent);
            }
        }

        /**
         * Function to extract actual OvKey4 Password from the RawLicenses. The following optimisation has taken.
         * At any point of time, AP will have only 1-5 unique licenses. Instead of unmarshalling entire license. 
         * We will maintain license ID to License Key map. If the license ID corresponding to the input license
         * exist then we will get the license key and replace the input license key, else we will unmarshall
         * the license to get the license key.
         * 
         * 
         * @param licenses
         * @return
         * 
         * @see LicenseUtility#fetchOvKey4LicenseFromRawLicense(License)
         */
        public static List<License> fetchOvKey4LicensesFromRawLicenses(List<License> licenses)
        {
            // Applies fetchOvKey4LicenseFromRawLicense to each license in order; licenses are
            // modified in place and returned in the same list positions.
            List<License> actualLicenses = new List<License>();
            License license = null;
            foreach (License lic in licenses)
            {
                license= fetchOvKey4LicenseFromRawLicense(lic);
                actualLicenses.Add(license);
            }
            return actualLicenses;
        }

        /**
         * Function to extract actual OvKey4 Password from the RawLicense. Here the RawLicense is 
         * updated with actual OvKey4 Password.
         * 
         * The following optimisation has taken.
         * At any point of time, AP will have only 1-5 unique licenses. Instead of unmarshalling entire license. 
         * We will maintain license ID to License Key map. If the license ID corresponding to the input license
         * exist then we will get the license key and replace the input license key, else we will unmarshall
         * the license to get the license key.
         * 
         * @param license
         * @return
         */
        public static License fetchOvKey4LicenseFromRawLicense(License license)
        {
            // Non-OvKey4 licenses are returned untouched.
            if(license.licenseFormat == License.LicenseFormat.licenseFormat_OvKey4)
            {
                // A cache hit replaces RawLicense with the key stored for that license ID, without
                // parsing the XML again.
                if(licenseIdToLicenseKeyMap.ContainsKey(license.LicenseID))
                {
                    LOG.trace("fetchActualOvKey4LicensesFromRawLicenses() - Found license ID in the cache. License ID = ", license.LicenseID);
                    string key = licenseIdToLicenseKeyMap[license.LicenseID];
                    license.RawLicense = key;
                }
                else
                {
                    LOG.trace("fetchActualOvKey4LicensesFromRawLicenses() - Cannot find license ID in the cache. License ID =", license.LicenseID);

                    StreamReader reader = null;
                    try
                    {
                        // On a miss, the RawLicense XML is deserialized, its value is cached under
                        // the license ID, and it replaces RawLicense.
                        reader = new StreamReader(new MemoryStream(UTF8Encoding.UTF8.GetBytes(license.RawLicense.ToString())));
                        hplicense.RawLicenseType rawLicenseType = (hplicense.RawLicenseType)UnMarshallerFactory.getRawLicenseUnMarshaller().Deserialize(reader);
                        licenseIdToLicenseKeyMap.Add(license.LicenseID, rawLicenseType.Value);
                        license.RawLicense = rawLicenseType.Value;
                    }
                    catch (SerializationException ex)
                    {
                        LOG.error(@"fetchActualOvKey4LicensesFromRawLicenses() - Failed to unmarshall the RawLicense. Error = ", ex.StackTrace.ToString());
                    }
                    catch (EncoderFallbackException ex)
                    {
                        LOG.error(@"fetchActualOvKey4LicensesFromRawLicenses() - Failed to encode the RawLicense. Error = ", ex.StackTrace.ToString());
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            try
                            {
                                reader.Close();
                            }
                            catch (IOException ex)
                            {
                                LOG.error(@"fetchActualOvKey4LicensesFromRawLicenses() - Failed to close the input stream. Error = ", ex.StackTrace.ToString());
                            }
                        }
                    }
                }
            }
            return license;
        }

        public static Dictionary<string, string> getLicenseMapFromRawkeys(List<string> rawLicenseList)
        {
            // Maps each raw key's signature to the key. The first key wins when two share a
            // signature, and keys whose signature cannot be computed are skipped.
            Dictionary<string, string> licenseMap = new Dictionary<string, string>();
            string signature;
            foreach (string licenseKey in rawLicenseList)
            {
                signature = null;
                try
                {
                    signature = SignatureCalculator.signature(licenseKey);
                    if (!licenseMap.ContainsKey(signature))
                    {
                        licenseMap.Add(signature, licenseKey);
                    }
                }
                catch (Exception ) { }
            }
            return licenseMap;
        }
        
        /// <summary>
        /// This function extract the core OvKey4 license from chunk box format.
        /// </summary>
        /// <param name="argLicense"></param>
        /// <returns></returns>
        public static string coreLicenseExtractor(string argLicense)
        {
            // Drops everything up to the first '>', such as an XML declaration, then takes the
            // text between the next '>' and the last '<' when a RawLicense element follows. For
            // example, '<?xml version="1.0"?><RawLicense type="OvKey4">KEY</RawLicense>' becomes
            // "KEY", and a plain "KEY" comes back unchanged. A RawLicense element with no tag
            // before it loses its opening tag in the first cut.
            string licenseKey = argLicense;
            if (!string.IsNullOrEmpty(licenseKey))
            {
                licenseKey = licenseKey.Substring(licenseKey.IndexOf('>') + 1).Trim();
                if (licenseKey.StartsWith("<RawLicense"))
                {
                    int startIdx = licenseKey.IndexOf('>') + 1;
                    int endIdx = licenseKey.LastIndexOf('<');
                    int length = endIdx - startIdx;
                    licenseKey = licenseKey.Substring(startIdx, length).Trim();
                }
            }
            return licenseKey;
        }

        /// <summary>
        /// This function extract the core OvKey4 license from chunk box format.
        /// </summary>
        /// <param name="argLicenseList"></param>
        /// <returns></returns>
        public static List<string> coreLicenseExtractor(List<string> argLicenseList)
        {
            // Applies the same extraction to each entry; a null list gives an empty list.
            List<string> licKeys = new List<string>();
            if(argLicenseList != null)
            {
                string licenseKey;
                int startIdx;
                int endIdx;
                int length;
                foreach (string license in argLicenseList)
                {
                    licenseKey = license.Substring(license.IndexOf('>') + 1).Trim();
                    if (licenseKey.StartsWith("<RawLicense"))
                    {
                        startIdx = licenseKey.IndexOf('>') + 1;
                        endIdx = licenseKey.LastIndexOf('<');
                        length = endIdx - startIdx;
                        licenseKey = licenseKey.Substring(startIdx, length).Trim();
                    }
                    licKeys.Add(licenseKey);
                }
            }
            return licKeys;
        }

        public static List<string> xmlLicenseList(List<string> argLicenseList)
        {
            // Prefixes each license with an XML declaration. Bare keys (not starting with '<'
            // after trimming) are wrapped in an OvKey4 RawLicense element, and XML input is
            // appended as is. For example, "KEY" becomes the form that coreLicenseExtractor turns
            // back into "KEY".
            string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>";
            string tarStart = "<RawLicense type=\"OvKey4\">";
            string tagEnd = "</RawLicense>";
            List<string> xmlLicenseList = new List<string>();
            if (argLicenseList != null)
            {
                StringBuilder sb;
                foreach (string license in argLicenseList)
                {
                    sb = new StringBuilder(xml);
                    if (!license.Trim().StartsWith("<"))
                    {
                        sb.Append(tarStart);
                        sb.Append(license);
                        sb.Append(tagEnd);
                    }
                    else
                    {
                        sb.Append(license);
                    }
                    xmlLicenseList.Add(sb.ToString());
                }
            }
            return xmlLicenseList;
        }
        

        public static List<string> coreLicenseIdsExtractor(List<string> argLicenseList)
        {
            // Decrypts each string with encryption type 0 and collects its LicenseID. Strings
            // rejected as invalid or failing decryption are logged and skipped, so the result can
            // be shorter than the input.
            List<string> licIds = new List<string>();
            if (argLicenseList != null)
            {
                License license;
                foreach (string strLicense in argLicenseList)
                {
                    try
                    {
                        license = HPCrypto.decryptLicense(strLicense, 0);
                        licIds.Add(license.LicenseID);
                    }
                    catch (InvalidLicenseException exp)
                    {
                        LOG.error("coreLicenseIdsExtractor() - Failed to get licese id = ", exp.StackTrace.ToString());
                    }
                    catch (CryptoException exp)
                    {
                        LOG.error("coreLicenseIdsExtractor() - Failed to get licese id = ", exp.StackTrace.ToString());
                    }
                }
            }
            return licIds;
        }
    }
}
