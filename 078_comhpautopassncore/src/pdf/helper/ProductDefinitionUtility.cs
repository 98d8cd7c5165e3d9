/*
 * Answers queries against a ProductDefinition: it looks up features by ID and version, groups
 * explicit and implicit features, sorts licenses by the license model of their feature, and reads
 * rule tables, IO feature lists and product identifiers. Every method is static and reads the
 * definition's Features list, Rules map or identifier properties without modifying them. Some
 * methods return the definition's own Feature objects rather than new ones. Many set-, list- and
 * map-returning methods return null instead of an empty collection when nothing matches, so
 * callers need a null check. A static constructor sets up the shared logger and message source
 * used for debug logging and exception text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.util;
using System.Reflection;
using com.hp.autopassn.exception;
using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core.pdf.helper
{
    public class ProductDefinitionUtility
    {
        private static readonly Assembly PACKAGE;
        private static MessageImpl MESSAGES;
        private static String CLASSNAME;

        private static Logger LOG;
        /// <summary>
        /// Runs once, before the class is first used; every method that logs or builds exception
        /// text shares the LOG and MESSAGES set here, and the cast requires the message source to
        /// be a MessageImpl.
        /// </summary>
        static ProductDefinitionUtility()
        {
            PACKAGE = typeof(ProductDefinitionUtility).Assembly;
            CLASSNAME = typeof(ProductDefinitionUtility).FullName;
            LOG = Logger.getLogger(CLASSNAME);
            MESSAGES = (MessageImpl)MessageFactory.getMessageSource();
        }

        /// <summary>
        /// Looks the table up with the Rules indexer, so a table number that is not a key throws
        /// KeyNotFoundException; only a key mapped to a null list yields 0. The ref parameter is
        /// read but never reassigned.
        /// </summary>
        public static int getRulesCount(ProductDefinition argProductDefinition, ref int ruleTableNumber)
        {
            List<Rule> list = argProductDefinition.Rules[ruleTableNumber];
            return list != null ? list.Count : 0;
        }

        /// <summary>
        /// Maps each rule's RuleCount to its FeatureRule for one rule table, with SortedList
        /// keeping entries ordered by RuleCount; for example, rules added with counts 3, 1 and 2
        /// come back keyed 1, 2, 3. A null or empty Rules map or a missing table gives an empty
        /// list, not null.
        /// </summary>
        public static SortedList<int, String> getFeatureRules(ProductDefinition argProductDefinition, int ruleTableNumber)
        {
            SortedList<int, String> list = new SortedList<int, String>();
            Dictionary<int, List<Rule>> map = argProductDefinition.Rules;
            if (map != null && map.Count > 0
                && map.ContainsKey(ruleTableNumber))
            {
                foreach (Rule ruleObj in map[ruleTableNumber])
                {
                    // SortedList.Add throws ArgumentException if two rules in the same table share
                    // a RuleCount.
                    list.Add(ruleObj.RuleCount, ruleObj.FeatureRule);
                }
            }
            return list;
        }

        /// <summary>
        /// Same walk as getFeatureRules, except that each RuleCount maps to the rule's
        /// CapacityRule; the same duplicate-RuleCount and missing-table behaviour applies.
        /// </summary>
        public static SortedList<int, String> getCapacityRules(ProductDefinition argProductDefinition, int ruleTableNumber)
        {
            SortedList<int, String> list = new SortedList<int, String>();
            Dictionary<int, List<Rule>> map = argProductDefinition.Rules;
            if (map != null && map.Count > 0
                && map.ContainsKey(ruleTableNumber))
            {
                foreach (Rule ruleObj in map[ruleTableNumber])
                {
                    list.Add(ruleObj.RuleCount, ruleObj.CapacityRule);
                }
            }
            return list;
        }

        /// <summary>
        /// True only when getFeature finds a feature with both the same ID and the same version
        /// string; a null definition yields false.
        /// </summary>
        public static bool isLicenseBelongs(ProductDefinition argProductDefinition, int argTheFeatureID,
            String argFeatureVersion)
        {
            Feature feature = getFeature(argProductDefinition, argTheFeatureID, argFeatureVersion);
            return NullUtils.isNull(feature) ? false : true;
        }

        /// <summary>
        /// Returns the first feature in list order whose ID matches, ignoring version, so when one
        /// ID is listed with several versions the earliest one wins. Returns null when the
        /// definition is null or nothing matches.
        /// </summary>
        public static Feature getFeature(ProductDefinition argProductDefinition, int argTheFeatureID)
        {
            Feature theFeature = null;
            if (null != argProductDefinition)
            {
                List<Feature> featureList = argProductDefinition.Features;
                foreach (Feature featureObj in featureList)
                {
                    if (featureObj.FeatureID == argTheFeatureID)
                    {
                        theFeature = featureObj;
                        break;
                    }
                }
            }
            return theFeature;
        }

        public static Feature getFeature(ProductDefinition argProductDefinition, int argTheFeatureID, 
            String argFeatureVersion)
        {
            Feature theFeature = null;
            if (null != argProductDefinition)
            {
                List<Feature> featureList = argProductDefinition.Features;
                foreach (Feature featureObj in featureList)
                {
                    if (featureObj.FeatureID == argTheFeatureID)
                    {
                        // String.Equals is an ordinal, case-sensitive comparison, so "1.0" and
                        // "1.00" count as different versions.
                        if (featureObj.FeatureVersion.Equals(argFeatureVersion))
                        {
                            theFeature = new Feature();
                            // The result is the definition's own Feature instance, so changes the
                            // caller makes to it show up in the definition.
                            theFeature = featureObj;
                            break;
                        }
                    }
                }
            }
            return theFeature;
        }

        /// <summary>
        /// Reports whether a feature ID is an IO feature of the product. Nothing is checked unless
        /// IOAllowed is set; after that, the explicit IOFeatures entries and the single
        /// IOImplicitFeature are compared by ID only, because the version part after ':' is
        /// dropped.
        /// </summary>
        public static bool isIOFeature(ProductDefinition argProductDefinition, int argTheFeatureID)
        {
            bool isIOLicense = false;
            String METHOD_NAME = "isIOFeature";
            if (argProductDefinition.IOAllowed)
            {
                List<String> IOFeatures = argProductDefinition.IOFeatures;
                if ((IOFeatures != null) && (IOFeatures.Count != 0))
                {
                    foreach (String queryFeature in argProductDefinition.IOFeatures)
                    {
                        // Returns at the first match; for example, the entry "1001:2.0" matches
                        // argTheFeatureID 1001 whatever version the caller has in mind.
                        if (getFeatureID(queryFeature) == argTheFeatureID)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.no.IO.explicit.features.present.in.PDF",
                        argProductDefinition.ProductDescription));
                }
                // Reached when no explicit entry matched, or when the explicit list was null or
                // empty, so the implicit feature is checked in both cases.
                String IOImplicitFeature = argProductDefinition.IOImplicitFeature;
                if (IOImplicitFeature != null)
                {
                    if (getFeatureID(IOImplicitFeature) == argTheFeatureID)
                    {
                        return true;
                    }
                }
                else
                {
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.no.IO.explicit.features.present.in.PDF",
                        argProductDefinition.ProductDescription));
                }
            }
            // isIOLicense is never set to true, so every match leaves through an early return and
            // reaching this line always means false.
            return isIOLicense;
        }

        /// <summary>
        /// Takes the text before the first ':' in an "id:version" string and converts it with
        /// StringUtils.getIntegerValue.
        /// </summary>
        private static int getFeatureID(String argFeatureVersion)
        {
            List<String> tokens = StringUtils.getTokens(argFeatureVersion, ":");
            return StringUtils.getIntegerValue(tokens[0]);
        }

        /// <summary>
        /// Collects explicit features with the CONSUMABLE model as new core.Feature values built
        /// from ID and version. The set is created on the first match, so the method returns null
        /// rather than an empty set when nothing qualifies. Pairs that core.Feature treats as equal
        /// end up as one entry.
        /// </summary>
        public static HashSet<com.hp.autopassn.core.Feature> getExplicitConsumableFeature(ProductDefinition argProductDefinition)
        {
            List<Feature> features = argProductDefinition.Features;
            HashSet<com.hp.autopassn.core.Feature> consumableFeatureVersions = null;

            com.hp.autopassn.core.Feature queryFeature;

            foreach (Feature featureObj in features)
            {
                if (featureObj.Explicit)
                {
                    Model model = featureObj.LicenseModel;
                    if ((Model.CONSUMABLE == model))
                    {
                        if (consumableFeatureVersions == null)
                        {
                            consumableFeatureVersions = new HashSet<com.hp.autopassn.core.Feature>();
                        }
                        queryFeature = new com.hp.autopassn.core.Feature(featureObj.FeatureID, featureObj.FeatureVersion);
                        consumableFeatureVersions.Add(queryFeature);
                    }
                }
            }
            return consumableFeatureVersions;
        }

        /// <summary>
        /// Same pattern as getExplicitConsumableFeature, applied to the VUD model; returns null
        /// when the definition has no explicit VUD feature.
        /// </summary>
        public static HashSet<com.hp.autopassn.core.Feature> getExplicitVUDFeature(ProductDefinition argProductDefinition)
        {
            List<Feature> explicitFeatures = argProductDefinition.Features;
            HashSet<com.hp.autopassn.core.Feature> vudFeatureVersions = null;

            com.hp.autopassn.core.Feature queryFeature;

            foreach (Feature featureObj in explicitFeatures)
            {
                if (featureObj.Explicit)
                {
                    Model model = featureObj.LicenseModel;
                    if ((Model.VUD == model))
                    {
                        if (vudFeatureVersions == null)
                        {
                            vudFeatureVersions = new HashSet<com.hp.autopassn.core.Feature>();
                        }
                        queryFeature = new com.hp.autopassn.core.Feature(featureObj.FeatureID, featureObj.FeatureVersion);
                        vudFeatureVersions.Add(queryFeature);
                    }
                }
            }
            return vudFeatureVersions;
        }

        /// <summary>
        /// Same pattern applied to the VUH model; returns null when nothing matches.
        /// </summary>
        public static HashSet<com.hp.autopassn.core.Feature> getExplicitVUHFeature(ProductDefinition argProductDefinition)
        {
            List<Feature> explicitFeatures = argProductDefinition.Features;
            HashSet<com.hp.autopassn.core.Feature> vuhFeatureVersions = null;

            com.hp.autopassn.core.Feature queryFeature;

            foreach (Feature featureObj in explicitFeatures)
            {
                if (featureObj.Explicit)
                {
                    Model model = featureObj.LicenseModel;
                    if ((Model.VUH == model))
                    {
                        if (vuhFeatureVersions == null)
                        {
                            vuhFeatureVersions = new HashSet<com.hp.autopassn.core.Feature>();
                        }
                        queryFeature = new com.hp.autopassn.core.Feature(featureObj.FeatureID, featureObj.FeatureVersion);
                        vuhFeatureVersions.Add(queryFeature);                        
                    }
                }
            }
            return vuhFeatureVersions;
        }

        /// <summary>
        /// Puts explicit features of four models, LCTOKEN, FLOATING, LOCKED and INSIGHT_REMOTE,
        /// into one set; returns null when none match.
        /// </summary>
        public static HashSet<com.hp.autopassn.core.Feature> getExplicitLCFeature(ProductDefinition argProductDefinition)
        {
            List<Feature> explicitFeatures = argProductDefinition.Features;
            HashSet<com.hp.autopassn.core.Feature> lcFeatureVersions = null;

            com.hp.autopassn.core.Feature queryFeature;

            foreach (Feature featureObj in explicitFeatures)
            {
                if (featureObj.Explicit)
                {
                    Model model = featureObj.LicenseModel;
                    if ((Model.LCTOKEN == model) || (Model.FLOATING == model) || (Model.LOCKED == model) || (Model.INSIGHT_REMOTE == model))
                    {
                        if (lcFeatureVersions == null)
                        {
                            lcFeatureVersions = new HashSet<com.hp.autopassn.core.Feature>();
                        }
                        queryFeature = new com.hp.autopassn.core.Feature(featureObj.FeatureID, featureObj.FeatureVersion);
                        lcFeatureVersions.Add(queryFeature);
                    }
                }
            }
            return lcFeatureVersions;
        }

        /// <summary>
        /// Buckets licenses by the license model of every feature in Features whose ID equals the
        /// license's FeatureID; version is not compared and Explicit is not checked. A license that
        /// matches two features, for example ID 7 listed as versions 1.0 and 2.0, is added once per
        /// match. A license with no matching feature lands in no bucket. A key appears only once
        /// its first license is added, so an empty input gives an empty dictionary.
        /// </summary>
        public static Dictionary<String, List<License>> getLicenseType(ProductDefinition argProductDefinition, List<License> argLicenses)
        {
            List<Feature> explicitFeatures = argProductDefinition.Features;
            List<License> listVUDLic = new List<License>();
            List<License> listVUHLic = new List<License>();
            List<License> listConsumableLic = new List<License>();
            List<License> listOtherLic = new List<License>();
            Dictionary<String, List<License>> myDict = new Dictionary<String, List<License>>();
            foreach (License license in argLicenses)
            {
                foreach (Feature featureObj in explicitFeatures)
                {
                    if (license.FeatureID == featureObj.FeatureID)
                    {
                        Model model = featureObj.LicenseModel;
                        if ((Model.VUD == model))
                        {
                            listVUDLic.Add(license);
                            if (myDict.ContainsKey("VUD_LICENSE"))
                            {
                                // Storing the same list object again under an existing key leaves
                                // the dictionary unchanged; the list itself already holds the new
                                // license.
                                myDict["VUD_LICENSE"] = listVUDLic;
                            }
                            else
                            {
                                myDict.Add("VUD_LICENSE", listVUDLic);
                            }
                        }
                        else if ((Model.VUH == model))
                        {
                            listVUHLic.Add(license);
                            if (myDict.ContainsKey("VUH_LICENSE"))
                            {
                                myDict["VUH_LICENSE"] = listVUHLic;
                            }
                            else
                            {
                                myDict.Add("VUH_LICENSE", listVUHLic);
                            }
                        }
                        else if ((Model.CONSUMABLE == model))
                        {
                            // CONSUMABLE_LICENSE, LC_LICENSE and FLOATING_LICENSE are all bound to
                            // the single listConsumableLic instance, so any of those keys that
                            // exist return the combined list of all three kinds.
                            listConsumableLic.Add(license);
                            if (myDict.ContainsKey("CONSUMABLE_LICENSE"))
                            {
                                myDict["CONSUMABLE_LICENSE"] = listConsumableLic;
                            }
                            else
                            {
                                myDict.Add("CONSUMABLE_LICENSE", listConsumableLic);
                            }
                        }
                        else if ((Model.LCTOKEN == model))
                        {
                            listConsumableLic.Add(license);
                            if (myDict.ContainsKey("LC_LICENSE"))
                            {
                                myDict["LC_LICENSE"] = listConsumableLic;
                            }
                            else
                            {
                                myDict.Add("LC_LICENSE", listConsumableLic);
                            }
                        }
                        else if ((Model.FLOATING == model) || (Model.LOCKED == model) || (Model.INSIGHT_REMOTE == model))
                        {
                            // GetType() equality matches only the exact FloatingLicense or
                            // TrackerLicense class, not subclasses. Any other license type on a
                            // FLOATING, LOCKED or INSIGHT_REMOTE feature goes to OTHER_LICENSES.
                            if (license.GetType() == typeof(com.hp.autopassn.core.license.FloatingLicense) || license.GetType() == typeof(TrackerLicense))
                            {
                                listConsumableLic.Add(license);
                                if (myDict.ContainsKey("FLOATING_LICENSE"))
                                {
                                    myDict["FLOATING_LICENSE"] = listConsumableLic;
                                }
                                else
                                {
                                    myDict.Add("FLOATING_LICENSE", listConsumableLic);
                                }
                            }
                            else
                            {
                                listOtherLic.Add(license);
                                if (myDict.ContainsKey("OTHER_LICENSES"))
                                {
                                    myDict["OTHER_LICENSES"] = listOtherLic;
                                }
                                else
                                {
                                    myDict.Add("OTHER_LICENSES", listOtherLic);
                                }
                            }
                        }
                        else
                        {
                            // Models not listed above fall through to OTHER_LICENSES, which shares
                            // listOtherLic with the case of a floating-model feature that has a
                            // non-floating license class.
                            listOtherLic.Add(license);
                            if (myDict.ContainsKey("OTHER_LICENSES"))
                            {
                                myDict["OTHER_LICENSES"] = listOtherLic;
                            }
                            else
                            {
                                myDict.Add("OTHER_LICENSES", listOtherLic);
                            }
                        }
                    }
                }
            }
            return myDict;
        }

        /// <summary>
        /// Checks every feature with the license's ID and does not stop at a match, so the last
        /// matching feature in list order decides; for example, ID 5 as VUD followed by ID 5 as VUH
        /// gives false. No matching feature also gives false.
        /// </summary>
        public static bool isVUDLicense(ProductDefinition argProductDefinition, License argLicenses)
        {
            List<Feature> explicitFeatures = argProductDefinition.Features;
            bool isVUDLic = false;
            foreach (Feature featureObj in explicitFeatures)
            {
                if (argLicenses.FeatureID == featureObj.FeatureID)
                {
                    Model model = featureObj.LicenseModel;
                    if ((Model.VUD == model))
                    {
                        isVUDLic = true;
                    }
                    else
                    {
                        isVUDLic = false;
                    }
                }
            }
            return isVUDLic;
        }

        /// <summary>
        /// Same last-match-wins scan as isVUDLicense; true only when the last feature with the
        /// license's ID is VUH.
        /// </summary>
        public static bool isVUHLicense(ProductDefinition argProductDefinition, License argLicenses)
        {
            List<Feature> explicitFeatures = argProductDefinition.Features;
            bool isVUHLic = false;
            foreach (Feature featureObj in explicitFeatures)
            {
                if (argLicenses.FeatureID == featureObj.FeatureID)
                {
                    Model model = featureObj.LicenseModel;
                    if ((Model.VUH == model))
                    {
                        isVUHLic = true;
                    }
                    else
                    {
                        isVUHLic = false;
                    }
                }
            }
            return isVUHLic;
        }

        /// <summary>
        /// Same last-match-wins scan; true when the last feature with the license's ID has the
        /// CONSUMABLE model.
        /// </summary>
        public static bool isConsumableLicense(ProductDefinition argProductDefinition, License argLicenses)
        {
            List<Feature> explicitFeatures = argProductDefinition.Features;
            bool isConsumableLic = false;
            foreach (Feature featureObj in explicitFeatures)
            {
                if (argLicenses.FeatureID == featureObj.FeatureID)
                {
                    Model model = featureObj.LicenseModel;
                    if ((Model.CONSUMABLE == model))
                    {
                        isConsumableLic = true;
                    }
                    else
                    {
                        isConsumableLic = false;
                    }
                }
            }
            return isConsumableLic;
        }

        /// <summary>
        /// Treats LCTOKEN, FLOATING, LOCKED and INSIGHT_REMOTE as LC. The last feature with the
        /// license's ID decides, and no match gives false.
        /// </summary>
        public static bool isLCLicense(ProductDefinition argProductDefinition, License argLicenses)
        {
            List<Feature> explicitFeatures = argProductDefinition.Features;
            bool isLicense = false;
            foreach (Feature featureObj in explicitFeatures)
            {
                if (argLicenses.FeatureID == featureObj.FeatureID)
                {
                    Model model = featureObj.LicenseModel;
                    if ((Model.LCTOKEN == model))
                    {
                        isLicense = true;
                    }
                    else if ((Model.FLOATING == model) || (Model.LOCKED == model) || (Model.INSIGHT_REMOTE == model))
                    {
                        isLicense = true;
                    }
                    else
                    {
                        isLicense = false;
                    }
                }
            }
            return isLicense;
        }

        /// <summary>
        /// Narrower than isLCLicense: only LCTOKEN and FLOATING return true, so LOCKED and
        /// INSIGHT_REMOTE features give false here. The last match wins.
        /// </summary>
        public static bool isTrackerLicense(ProductDefinition argProductDefinition, License argLicenses)
        {
            List<Feature> explicitFeatures = argProductDefinition.Features;
            bool isLicense = false;
            foreach (Feature featureObj in explicitFeatures)
            {
                if (argLicenses.FeatureID == featureObj.FeatureID)
                {
                    Model model = featureObj.LicenseModel;
                    if ((Model.LCTOKEN == model))
                    {
                        isLicense = true;
                    }
                    else if ((Model.FLOATING == model))
                    {
                        isLicense = true;
                    }
                    else
                    {
                        isLicense = false;
                    }
                }
            }
            return isLicense;
        }

        /// <summary>
        /// True for FLOATING, LOCKED and INSIGHT_REMOTE under the same last-match-wins rule;
        /// LCTOKEN gives false.
        /// </summary>
        public static bool isFloatingLicense(ProductDefinition argProductDefinition, License argLicenses)
        {
            List<Feature> explicitFeatures = argProductDefinition.Features;
            bool isLicense= false;
            foreach (Feature featureObj in explicitFeatures)
            {
                if (argLicenses.FeatureID == featureObj.FeatureID)
                {
                    Model model = featureObj.LicenseModel;
                    if ((Model.FLOATING == model) || (Model.LOCKED == model) || (Model.INSIGHT_REMOTE == model))
                    {
                        isLicense = true;
                    }
                    else
                    {
                        isLicense = false;
                    }
                }
            }
            return isLicense;
        }

        /// <returns>A map of (FeatureID -> List of versions)</returns>
        public static Dictionary<int, List<String>> getExplicitFeaturesList(ProductDefinition argProductDefinition)
        {
            // Returns null only when the Features list is null or holds no explicit feature. For
            // example, explicit (10, "1.0"), explicit (10, "2.0") and implicit (11, "1.0") give
            // {10: ["1.0", "2.0"]}. Versions keep list order and duplicates are not removed.
            Dictionary<int, List<String>> activeFeaturesList = null;
            List<Feature> productDefinitionFeatures = argProductDefinition.Features;
            if (!NullUtils.isNull(productDefinitionFeatures))
            {
                activeFeaturesList = new Dictionary<int, List<String>>();
                String METHOD_NAME = "getExplicitFeaturesList";
                int featureID;
                String featureVersion;
                List<String> versions;
                foreach (Feature feature in productDefinitionFeatures)
                {
                    if (feature.Explicit == true)
                    {
                        featureID = feature.FeatureID;
                        featureVersion = feature.FeatureVersion;
                        versions = null;
                        // If the ID is not yet a key, TryGetValue sets versions to null and a
                        // fresh list is created; otherwise the existing list is extended in place.
                        activeFeaturesList.TryGetValue(featureID, out versions);
                        if (NullUtils.isNull(versions))
                        {
                            versions = new List<String>();                            
                        }
                        LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.adding.featireid.version", 
                            featureID, featureVersion));
                        versions.Add(featureVersion);
                        if (activeFeaturesList.ContainsKey(featureID))
                        {
                            activeFeaturesList[featureID] = versions;
                        }
                        else
                        {
                            activeFeaturesList.Add(featureID, versions);
                        }
                    }
                }
            }
            // Turns an empty result into null, so callers never receive an empty map.
            if (NullUtils.isNull(activeFeaturesList) || 0 == activeFeaturesList.Count)
                return null;
            return activeFeaturesList;
        }

        /// <summary>
        /// Mirrors getExplicitFeaturesList for features whose Explicit flag is false, grouping
        /// their versions by ID and returning null when there are none. Its debug log is tagged
        /// with the explicit method's name.
        /// </summary>
        public static Dictionary<int, List<String>> getImplicitFeaturesList(ProductDefinition argProductDefinition)
        {
            Dictionary<int, List<String>> implicitFeaturesList = null;
            List<Feature> productDefinitionFeatures = argProductDefinition.Features;
            if (!NullUtils.isNull(productDefinitionFeatures))
            {
                implicitFeaturesList = new Dictionary<int, List<String>>();
                String METHOD_NAME = "getExplicitFeaturesList";
                int featureID;
                String featureVersion;
                List<String> versions;
                foreach (Feature feature in productDefinitionFeatures)
                {
                    if (!feature.Explicit)
                    {
                        featureID = feature.FeatureID;
                        featureVersion = feature.FeatureVersion;
                        versions = null;
                        implicitFeaturesList.TryGetValue(featureID, out versions);
                        if (NullUtils.isNull(versions))
                        {
                            versions = new List<String>();
                        }
                        LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.adding.featireid.version", 
                            featureID, featureVersion));
                        versions.Add(featureVersion);
                        // The indexer assignment adds a new key or stores again the list already
                        // held under it.
                        implicitFeaturesList[featureID] = versions;
                    }
                }
            }
            if (NullUtils.isNull(implicitFeaturesList) || 0 == implicitFeaturesList.Count)
                return null;
            return implicitFeaturesList;
        }

        /// <summary>
        /// Returns the definition's own non-explicit Feature objects in list order, tested through
        /// IsExplicit rather than Explicit. When argIncludeDummyFeature is true every such feature
        /// is kept; when it is false only Reportable ones are, so a non-reportable implicit feature
        /// is dropped. Returns null instead of an empty list when none qualify.
        /// </summary>
        public static List<Feature> getImplicitFeaturesList(ProductDefinition argProductDefinition,
            bool argIncludeDummyFeature)
        {
            List<Feature> implicitFeaturesList = null;
            List<Feature> productDefinitionFeatures = argProductDefinition.Features;
            if (!NullUtils.isNull(productDefinitionFeatures))
            {
                implicitFeaturesList = new List<Feature>();
                foreach (Feature feature in productDefinitionFeatures)
                {
                    if (!feature.IsExplicit)
                    {
                        if (argIncludeDummyFeature)
                        {
                            implicitFeaturesList.Add(feature);
                        }
                        else if (feature.Reportable)
                        {
                            implicitFeaturesList.Add(feature);
                        }
                    }
                }
            }
            if (NullUtils.isNull(implicitFeaturesList) || !implicitFeaturesList.Any())
                return null;
            return implicitFeaturesList;
        }

        /// <summary>
        /// Maps each feature with a non-zero FeatureOveragePercentage to that percentage; negative
        /// values also count as enabled. When two features are equal keys under Feature's equality,
        /// the first one in list order is kept. Returns null when Features is null or nothing
        /// qualifies.
        /// </summary>
        public static Dictionary<Feature, int> getOveragePercentageEnabledFeaturesMap(ProductDefinition argProductDefinition)
        {
            Dictionary<Feature, int> list = null;
            List<Feature> productDefinitionFeatures = argProductDefinition.Features;
            if (!NullUtils.isNull(productDefinitionFeatures))
            {
                list = new Dictionary<Feature, int>();
                foreach (Feature feature in productDefinitionFeatures)
                {
                    if(feature.FeatureOveragePercentage != 0)
                    {
                        // The ContainsKey guard stops Dictionary.Add from throwing on a repeated
                        // key.
                        if (!list.ContainsKey(feature))
                        {
                            list.Add(feature, feature.FeatureOveragePercentage);
                        }
                    }
                }
            }
            if (NullUtils.isNull(list) || !list.Any())
                return null;
            return list;
        }


        /// <summary>
        /// Builds core.Feature ID/version values for explicit FLOATING, LOCKED and INSIGHT_REMOTE
        /// features. It reads getFeatures() and IsExplicit, not the Features list and Explicit flag
        /// used by the other getExplicit methods. Returns null when none match.
        /// </summary>
        public static HashSet<com.hp.autopassn.core.Feature> getExplicitFloatingFeature(ProductDefinition argProductDefinition)
        {
            ReadOnlyCollection<Feature> explicitFeatures = argProductDefinition.getFeatures();
            HashSet<com.hp.autopassn.core.Feature> floatingFeatureVersions = null;

            com.hp.autopassn.core.Feature queryFeature;
            foreach (Feature featureObj in explicitFeatures)
            {
                if (featureObj.IsExplicit)
                {
                    Model model = featureObj.LicenseModel;
                    if ((Model.FLOATING == model) || (Model.LOCKED == model) || (Model.INSIGHT_REMOTE == model))
                    {
                        if (floatingFeatureVersions == null)
                        {
                            floatingFeatureVersions = new HashSet<com.hp.autopassn.core.Feature>();
                        }
                        queryFeature = new com.hp.autopassn.core.Feature(featureObj.FeatureID, featureObj.FeatureVersion);
                        floatingFeatureVersions.Add(queryFeature);
                    }
                }
            }
            return floatingFeatureVersions;
        }

        /// <summary>
        /// Joins ProductCode, after StringUtils.removeSpace, then "_", ProductCurrentVersionStr and
        /// ".pd"; for example, code "ABC" and version "1.0" give "ABC_1.0.pd".
        /// </summary>
        public static String constructProductDefinitionFileName ( ProductDefinition argProductDefinition ) {

            StringBuilder productDefintionFileName = new StringBuilder();

            String pdfFileName = productDefintionFileName
                    .Append( StringUtils.removeSpace( argProductDefinition.ProductCode ) )
                    .Append( "_" )
                    .Append( argProductDefinition.ProductCurrentVersionStr )
                    .Append( ".pd" ).ToString();
            return pdfFileName;
        }

        /// <summary>
        /// Uses UniqueProductIdentifier when set. Only a null value falls back to ProductCode + "_"
        /// + ProductVersion, so an empty string is returned as it is. In the fallback a null part
        /// joins as empty; for example, code "ABC" with a null version gives "ABC_".
        /// </summary>
        public static String getUniqueProductIdentifier(ProductDefinition argProductDefinition)
        {
            String uniqueProuctId = argProductDefinition.UniqueProductIdentifier;
            if (null == uniqueProuctId)
            {
                String code = argProductDefinition.ProductCode;
                String version = argProductDefinition.ProductVersion;
                uniqueProuctId = code + "_" + version;
            }
            return uniqueProuctId;
        }

        /// <summary>
        /// Passes the identifier through a UTF-8 encode and decode, which returns the same text for
        /// well-formed strings, so characters such as spaces or '/' are not escaped; unpaired
        /// surrogates come back as U+FFFD. A null identifier makes GetBytes throw; the exception is
        /// logged at debug level and null is returned.
        /// </summary>
        public static String getURLEncodedUniqueProductIdentifier(ProductDefinition argProductDefinition)
        {
            String uniqueProuctId = getUniqueProductIdentifier(argProductDefinition);
            try
            {
                uniqueProuctId = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(uniqueProuctId));
            }
            catch (Exception e)
            {
                LOG.debug("getURLEncodedUniqueProductIdentifier", e.Message);
            }
            return uniqueProuctId;
        }

        /// <summary>
        /// Throws AutopassNException 7064, naming the pair as "id:version", when no feature matches
        /// both ID and version, including when the definition is null; otherwise returns that
        /// feature's FeatureGroup.
        /// </summary>
        public static String getFeatureGroup(ProductDefinition argProductDefinition, int featureID, String featureVersion)
        {
            Feature feature = ProductDefinitionUtility.getFeature(argProductDefinition, featureID, featureVersion);
            if (feature == null)
            {
                throw new AutopassNException(7064,
                    MESSAGES.getFormattedMessage("exception.invalid.feature", featureID
                    + ":" + featureVersion));
            }
            return feature.FeatureGroup;
        }
    }
}
