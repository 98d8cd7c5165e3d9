/*
 * Turns the enabling-license rules of requested product features into groups of Feature objects
 * for concurrent check-out. getFeaturesToCheckOut walks each request/product-feature pair and asks
 * getAllValidEnablers for that feature's enablers; getAllValidEnablers resolves each rule string
 * through getFeature and the product definition lookup. getFeaturesToCheckOut then copies
 * capacity, expiry and commuter days from the request onto a clone of each enabler. Each pair
 * yields one inner list, so the outer list follows the map's enumeration order. A pair that yields
 * no usable enabler aborts the whole call with an AutopassNException.
 */
namespace com.hp.autopassn.core.license.concurrent
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using com.hp.autopassn.common.message;
    using com.hp.autopassn.core.config;
    using com.hp.autopassn.core.pdf;
    using com.hp.autopassn.core.pdf.helper;
    using com.hp.autopassn.exception;
    using com.hp.autopassn.services.logger;
    using com.hp.autopassn.common.util;

    /// <summary>
    /// Utility class which contains fetch license functionalities.
    /// </summary>
    public class ConcurrentLicenseUtility
    {
        /// <summary>Package level static property to fetch messages</summary>
        private static Assembly PACKAGE = typeof(ConcurrentLicenseUtility).Assembly;

        /// <summary>Class that refers to this class, used in logging.</summary>
        private static String CLASS = typeof(ConcurrentLicenseUtility).FullName;

        /// <summary>Logger instance for logging</summary>
        private static Logger LOG = Logger.getLogger(CLASS);

        /// <summary> Message source for AutopassNCommon static property. </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        /// <summary>
        /// Group ID of customer
        /// </summary>
        private string m_autopassGroup;

        /// <summary>
        /// Creates the utility for the given group.
        /// </summary>
        /// <param name="argAutopassGroup"></param>
        public ConcurrentLicenseUtility(string argAutopassGroup)
        {
            // Kept so getFeaturesToCheckOut can read this group's configuration for the
            // server-instance setting.
            m_autopassGroup = argAutopassGroup;
        }

        /// <summary>
        /// Method to get all features to be checkedout
        /// </summary>
        /// <param name="argProductDefinition"></param>
        /// <param name="argFeatureProductFeatureMap"></param>
        /// <returns></returns>
        /// <exception cref="AutopassNException"></exception>
        public List<List<Feature>> getFeaturesToCheckOut(ProductDefinition argProductDefinition, IDictionary<FeatureDetails, ProductFeature> argFeatureProductFeatureMap)
        {
            List<List<Feature>> argFeatureList = new List<List<Feature>>();
            // Set when an examined enabler has license model 1, 6 or 7. If it is still false after
            // a pair's enablers are processed, the call throws 7024.
            bool hasFloatingEnabler = false;

            foreach (KeyValuePair<FeatureDetails, ProductFeature> pair in argFeatureProductFeatureMap)
            {
                ProductFeature productFeature = pair.Value;
                // Rule strings are resolved to Features of the product definition. The capacity,
                // expiry and commuter changes below are made on clones of them.
                List<Feature> enablers = getAllValidEnablers(argProductDefinition, productFeature);

                if (enablers == null)
                {
                    throw new AutopassNException(7024,
                        MESSAGES.getMessage("exception.enablers.not.found"));
                }

                LOG.debug("LicenseUtility.getFloatingLicenses()", MESSAGES.getMessage("info.commuter.checkOut"));
                List<Feature> inner_list = new List<Feature>();

                FeatureDetails featureDetails = pair.Key;
                Feature clonedFeature = null;
                // Largest CommuterNoOfDays among this pair's enablers, starting at 0. It is used
                // only to word the error when no enabler qualifies.
                int noOfCommuterDays = 0;

                // True only when the group's configuration holds autopassn.server.instance equal
                // to "Y". Here it only decides which error is thrown for an empty inner list.
                bool isServerProperty = ((ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getValue("autopassn.server.instance") != null) && ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getValue("autopassn.server.instance").Equals("Y")) ? true : false;
                foreach (Feature enabler in enablers)
                {
                    // A null entry in the enabler list stops the whole call with 9507, naming the
                    // requested feature details.
                    if (enabler == null)
                    {
                        throw new AutopassNException(9507,
                            MESSAGES.getFormattedMessage("exception.invalid.rule.for.feature", featureDetails));
                    }

                    try
                    {
                        clonedFeature = (Feature)enabler.Clone();
                    }
                    catch (Exception e)
                    {
                        LOG.error("getFeaturesToCheckOut", e.ToString());
                    }

                    if (clonedFeature.LicenseModel == 1
                            || clonedFeature.LicenseModel == 6
                            || clonedFeature.LicenseModel == 7)
                        hasFloatingEnabler = true;

                    // Keeps the maximum, e.g. enablers with 3 and 7 days leave 7.
                    if (noOfCommuterDays < clonedFeature.CommuterNoOfDays)
                        noOfCommuterDays = clonedFeature.CommuterNoOfDays;

                    // A positive requested capacity wins, e.g. 3 gives RequiredCapacity 3. Zero or
                    // less falls back to the enabler's MinCapacity.
                    if (featureDetails.Capacity > 0)
                        clonedFeature.RequiredCapacity = featureDetails.Capacity;
                    else
                        clonedFeature.RequiredCapacity = enabler.MinCapacity;

                    // Expiry is copied from the request unchanged, including zero or negative
                    // values.
                    clonedFeature.ConcurrentExpiryMinutes = featureDetails.ExpiryInMinutes;

                    // Three cases admit an enabler. With flag 2 and 0 days, it is kept as is. With
                    // a flag other than 2 and a positive requested day count, the clone takes that
                    // count, e.g. 5. With a flag other than 2 and no positive requested count, it
                    // is kept as is. An enabler with flag 2 and a positive day count matches no
                    // branch and is skipped.
                    if (clonedFeature.CommuterNoOfDays == 0 && clonedFeature.CommuterFlag == 2)
                    {
                        inner_list.Add(clonedFeature);
                    }
                    else if (featureDetails.NoOfCommuterDays > 0 && clonedFeature.CommuterFlag != 2)
                    {
                        clonedFeature.CommuterNoOfDays = featureDetails.NoOfCommuterDays;
                        inner_list.Add(clonedFeature);
                    }
                    else if (featureDetails.NoOfCommuterDays <= 0 && clonedFeature.CommuterFlag != 2)
                    { inner_list.Add(clonedFeature); }

                }

                if (!hasFloatingEnabler)
                {
                    throw new AutopassNException(7024,
                        MESSAGES.getMessage("exception.unable.to.get.explict.featureDetails"));
                }

                // Example: a single enabler with CommuterFlag 2 and CommuterNoOfDays 7 is skipped,
                // so the list is empty. With the server setting off, noOfCommuterDays is 7 and the
                // message gets "7 days "; a value of 1 gives "1 day ".
                if (inner_list.Count == 0)
                {
                    if (isServerProperty)
                    {
                        throw new AutopassNException(7024,
                           MESSAGES.getMessage("exception.unable.to.get.explict.featureDetails"));
                    }

                    if (noOfCommuterDays == 0)
                    {
                        throw new AutopassNException(7024,
                                MESSAGES.getFormattedMessage("exception.commuter..not.supported", productFeature.FeatureID + " : " + productFeature.FeatureVersion));
                    }
                    else
                    {
                        throw new AutopassNException(7024,
                               MESSAGES.getFormattedMessage("exception.commuter.number.of.days.not.supported", productFeature.FeatureID + " : " + productFeature.FeatureVersion, (noOfCommuterDays > 1 ? noOfCommuterDays + " days " : noOfCommuterDays + " day ")));
                    }
                }
                // One inner list per map entry, holding every admitted enabler of that product
                // feature.
                argFeatureList.Add(inner_list);

                if (argFeatureList.Count == 0)
                {
                    throw new AutopassNException(7024,
                            MESSAGES.getFormattedMessage("exception.commuter.number.of.days.not.supported", productFeature.FeatureID + " : " + productFeature.FeatureVersion));
                }

            }

            return argFeatureList;
        }

        /// <summary>
        /// 
        /// Method to get all enablers associated with the given product feature</summary>
        /// <param name="argProductDefinition"></param>
        /// <param name="argProductFeature"></param>
        /// <returns></returns>
        /// <exception cref="AutopassNException"></exception>
        public static List<Feature> getAllValidEnablers(ProductDefinition argProductDefinition,
            ProductFeature argProductFeature)
        {
            List<Feature> enablerList = new List<Feature>();

            // A null product feature yields an empty list rather than an exception.
            if (argProductFeature == null)
                return enablerList;

            List<String> enablers = argProductFeature.getEnablingLicenseListForInternaUse();
            int length;

            foreach (String enabler in enablers)
            {
                // A rule containing a comma splits into more than one part and is rejected with
                // 9507, so each rule string must name exactly one feature.
                length = enabler.Split(',').Length;
                if (length > 1)
                {
                    throw new AutopassNException(9507,
                            MESSAGES.getFormattedMessage("exception.invalid.rule.for.feature", argProductFeature.FeatureID + ":" + argProductFeature.FeatureVersion));
                }
                // Lookup order follows the rule list, so enablers come back in the order the
                // product feature lists them.
                enablerList.Add(getFeature(argProductDefinition, enabler));
            }
            return enablerList;
        }

        /// <summary>
        /// Method to get the feature object corresponding to the given feature id and 
        /// version from the pdf
        /// </summary>
        /// <param name="argProductDefinition"></param>
        /// <param name="argEnablerID"></param>
        /// <returns></returns>
        /// <exception cref="AutopassNException"></exception>
        public static Feature getFeature(ProductDefinition argProductDefinition, String argEnablerID)
        {
            /* Example FID Object rule: 8101:2.0 */
            String fullFIDEntry = argEnablerID.Substring(1, argEnablerID.Length - 2);
            // The substring before this drops the first and last character of the rule. The rest
            // is split on ':', e.g. "8101:2.0" gives id "8101" and version "2.0".
            String[] fidArray = fullFIDEntry.Split(':');
            List<String> FIDs = new List<string>();
            int length = fidArray.Length;
            for (int x = 0; x < length; x++)
            {
                FIDs.Add(fidArray[x]);
            }

            // Only the first two parts are used. A rule without ':' leaves a single entry, and
            // reading FIDs[1] then throws an index exception.
            int fid = StringUtils.getIntegerValue(FIDs[0]);
            String fidVersion = FIDs[1];
            return ProductDefinitionUtility.getFeature(argProductDefinition, fid, fidVersion);
        }
    }
}
