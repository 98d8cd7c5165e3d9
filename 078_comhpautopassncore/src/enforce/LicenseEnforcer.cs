/*
 * Enforces floating (concurrent) licenses for one product definition and forwards product-level
 * web-service calls to a license server. Each instance is bound at construction to a definition
 * path, the parsed definition, an optional lock, a feature list and a configuration group. Most
 * check-out, check-in, renew and key methods first require a loaded definition and run
 * validateLock. They then confirm that the features are all explicit or all implicit before
 * handing the work to ConcurrentLicense or FloatingLicenseHandler. Implicit features are resolved
 * through the base class into product features and enabler lists, and check-out results are
 * rebuilt from the licenses held after the call. The later methods build request objects and query
 * strings from the definition's identity fields and pass them to ClientRequestResponseHandler,
 * which talks to the given server or to its default one when none is given.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using com.hp.autopassn.bean;
using com.hp.autopassn.common;
using com.hp.autopassn.common.cf;
using com.hp.autopassn.common.cf.common;
using com.hp.autopassn.common.cf.net;
using com.hp.autopassn.common.impl;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.ls.web.service.bean;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.usage;
using com.hp.autopassn.cp;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.ls.ws;
using com.hp.autopassn.remoteCommuter;
using com.hp.autopassn.services.logger;
using com.draroro.autopass.pas.core.client.beans;
using com.hp.autopassn.core.license.client;
using com.hp.autopassn.core.license.host;
using com.hp.autopassn.core.license.concurrent;
using com.hp.autopassn.core.license.server;
using com.hp.autopassn.core.license.commuter;
using com.hp.autopassn.core.license;
using ProductFeature = com.hp.autopassn.core.license.ProductFeature;

namespace com.hp.autopassn.core.enforce
{
    /// <summary>
    /// Extends Enforcer, whose lookups (getProductDefinition, getProductFeature,
    /// getAllAggregatedLicenses, getAggregatedLicenses, applyRuleEngine) supply the definition and
    /// license data used throughout; the group name given to each constructor is passed on to the
    /// base.
    /// </summary>
    public class LicenseEnforcer : Enforcer
    {
        /// <summary>
        /// Constructor for LicenseEnforcer class
        /// </summary>
        /// <param name="argLock"> the Lock object</param>
        /// <param name="argProductDefinitionPath">A String containing the
        /// product definition context </param>
        /// <param name="argFeatureDetailsList">List containig the FeatureDetails
        /// objects</param>
        /// <param name="argDescription"> A string describing check out</param>
        public LicenseEnforcer(com.hp.autopassn.core.license.Lock argLock, string argProductDefinitionPath, List<FeatureDetails> argFeatureDetailsList, string argDescription, String argAutopassGroup)
            :base( argAutopassGroup )
        {
            // The definition is loaded from the path before init runs, because init reads its
            // concurrent expiry time; the feature list must also be in place by then so its expiry
            // values can be capped.
            m_lock = argLock;
            m_productDefinitionPath = argProductDefinitionPath;
            m_featureDetails = argFeatureDetailsList;
            m_productDefinition = getProductDefinition(m_productDefinitionPath);
            m_checkOutDescription = argDescription;
            m_autopassGroup = argAutopassGroup;
            init();
        }

        /// <summary>
        /// Constructor for LicenseEnforcer class
        /// </summary>
        /// <param name="argLock"> the Lock object</param>
        /// <param name="argProductDefinitionPath">A String containing the
        /// product definition context </param>
        public LicenseEnforcer(com.hp.autopassn.core.license.Lock argLock, string argProductDefinitionPath, string argAutopassGroup)
            : base( argAutopassGroup )
        {
            // Leaves the feature list and check-out description null; init then only reads the
            // definition, because it skips a null list, but any method here that iterates
            // m_featureDetails needs a list supplied through another constructor.
            m_lock = argLock;
            m_productDefinitionPath = argProductDefinitionPath;
            m_productDefinition = getProductDefinition(m_productDefinitionPath);
            m_autopassGroup = argAutopassGroup;
            init();
        }

        /// <summary>
        /// Constructor for LicenseEnforcer class
        /// </summary>
        /// <param name="argLock"> the Lock object</param>
        /// <param name="argProductDefinitionPath">A String containing the
        /// product definition context </param>
        /// <param name="argFeatureDetailsList">List containig the FeatureDetails
        /// objects</param>
        public LicenseEnforcer(com.hp.autopassn.core.license.Lock argLock, string argProductDefinitionPath, List<FeatureDetails> argFeatureDetailsList, String argAutopassGroup)
            : base( argAutopassGroup )
        {
            // Same as the first form without a check-out description, which stays null and is
            // later passed as null to ConcurrentLicense.
            m_lock = argLock;
            m_productDefinitionPath = argProductDefinitionPath;
            m_productDefinition = getProductDefinition(m_productDefinitionPath);
            m_featureDetails = argFeatureDetailsList;
            m_autopassGroup = argAutopassGroup;
            init();
        }

        /// <summary>
        /// Constructor for LicenseEnforcer class
        /// </summary>       
        /// <param name="argProductDefinitionPath">A String containing the 
        /// product definition context </param>
        public LicenseEnforcer(String argAutopassGroup, string argProductDefinitionPath)
            : base( argAutopassGroup )
        {
            // Sets only the path and the parsed definition; the lock, feature list and description
            // stay null, init is not run, and no feature expiry capping takes place.
            m_productDefinitionPath = argProductDefinitionPath;
            m_productDefinition = getProductDefinition(m_productDefinitionPath);
        }

        /// <summary>
        /// This method is used to override the concurrent expiry time setting of the given lock if it exceeds 
        /// the expiry time mentioned in the product definition
        /// </summary>
        private void init()
        {
            // Rebuilds the feature list in its original order, capping each concurrent expiry at
            // the definition's limit. With a limit of 60 minutes, a feature asking 0 or 90 is set
            // to 60 and a warning is logged, while one asking 30 keeps 30. FeatureDetails is
            // changed in place, so the caller's own objects carry the new value too.
            List<FeatureDetails> featureDetails = new List<FeatureDetails>();

            int prodDefinitionExpiryTime = m_productDefinition.ConcurrentExpiryTime;

            if (m_featureDetails != null && m_featureDetails.Count > 0)
            {
                int featureExpiryTime;
                foreach (FeatureDetails fd in m_featureDetails)
                {
                    featureExpiryTime = fd.ExpiryInMinutes;
                    // Zero or negative values count as unset and take the limit, the same as
                    // values above it; a value equal to the limit is kept as is.
                    if (featureExpiryTime <= 0 || featureExpiryTime > prodDefinitionExpiryTime)
                    {
                        fd.ExpiryInMinutes = prodDefinitionExpiryTime;
                        featureDetails.Add(fd);
                        LOG.info("LicenseEnforcer.init()", MESSAGES.getFormattedMessage("warning.concurrent.expiry.not.valid", fd.ToString(), featureExpiryTime, prodDefinitionExpiryTime));
                    }
                    else
                    {
                        featureDetails.Add(fd);
                    }
                }
                // Only replaced when the input was non-empty, so a null or empty list is left
                // exactly as it was.
                m_featureDetails = featureDetails;
            }
        }

        /// <summary>
        /// Method which allows to initiate a concurrent license check-out
        /// in the peek mode.
        /// </summary>
        /// <param name="argCustomProperties">The set of custom properties
        /// to be used if the feature is enabled with suppression attribute</param>
        /// <param name="argLicenseServer">licenseServer bean for the Server on which operateion should be performed</param>
        public Result peekCheckOut(Properties argCustomProperties, LicenseServer argLicenseServer)
        {
            // A new handler is built on each call; only the first entry of the feature list is
            // peeked, so the list must hold at least one feature and any further entries are
            // ignored.
            FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition, m_lock, m_autopassGroup);

            return floatingLicenseHandler.peekCheckOut(m_featureDetails[0], argCustomProperties, argLicenseServer);
        }

        /// <summary>
        /// This method is used to check-out the concurrent licenses.
        /// <br>
        /// This method is applicable for checking-out all implicit or
        /// explicit features.
        /// </br>
        /// 
        /// <br>
        /// All implicit(Or explicit) features will be checked-out
        /// successfully only OR all checkouts will fail.
        /// </br>
        /// </summary>
        /// <param name="isExplicit">A flag indicating whether the
        /// check-out is explicit </param>
        /// <param name="argLicenseServer">The LicenseServer object 
        /// identifying the license server from which  the licenses
        /// should be check-out</param>
        /// <param name="customProperties">Custom properties</param>
        /// return List containing the check-out Id. <br>.</br>
        private List<Result> checkOut(bool isExplicit, bool isSimpleCheckOut, LicenseServer argLicenseServer, bool lockForImlpicit, Properties customProperties)
        {
            // Shared body of checkOut and checkOutCommuter. It validates the lock and asks
            // ConcurrentLicense for licenses: explicit features are sent as given, implicit ones
            // are first mapped to product features. It then walks the results. Valid licenses are
            // cloned into a map keyed by their trimmed raw text and, when asked, tied to this lock
            // through the tracking manager, while invalid results are set aside. The map becomes
            // the returned results through getResultList, and the failures, with the caller's
            // details restored, are appended after them.
            List<Result> out_ResultList = new List<Result>();
            if (m_productDefinition != null)
            {
                // Runs before any server request, so a lock that does not fit the definition's
                // server lock type stops the check-out before any license is taken.
                validateLock();

                Dictionary<string, com.hp.autopassn.core.license.License> implicitLicenseMap = new Dictionary<string, com.hp.autopassn.core.license.License>();
                List<Result> rl = new List<Result>();

                
                // Built on each call with the description given at construction, which may be
                // null.
                var concurrentLicense = new ConcurrentLicense(m_productDefinitionPath, m_checkOutDescription, m_lock,m_autopassGroup);

                if (isExplicit)
                {
                    // checkIfAllExplicit also throws 7064 for unknown or non-floating features, so
                    // this branch can fail before code 7071 is reached.
                    if (checkIfAllExplicit())
                    {
                        try
                        {
                            // For explicit features the requested list itself is sent, and the
                            // same list is passed again as the feature details argument.
                            rl = concurrentLicense.getLicenses( isSimpleCheckOut, m_featureDetails, argLicenseServer, isExplicit, m_featureDetails, m_lock, customProperties);
                        }
                        catch (com.hp.autopassn.exception.AutopassNException ae)
                        {
                            throw ae;
                        }
                    }
                    else
                        throw new AutopassNException(7071, MESSAGES.getMessage("all.features.not.explicit"));
                }
                else
                {
                    if (checkIfAllImplicit())
                    {
                        // Implicit features are mapped to product features valid at the current
                        // UTC time; features the map cannot resolve are left out of the request.
                        Dictionary<FeatureDetails,ProductFeature> map = getProductFeatureMap(m_featureDetails,DateTime.UtcNow);
                        try
                        {
                            rl = concurrentLicense.getLicenses( isSimpleCheckOut, map, argLicenseServer, isExplicit, m_featureDetails, m_lock, customProperties);
                        }
                        catch (com.hp.autopassn.exception.AutopassNException ae)
                        {
                            throw ae;
                        }
                    }
                    else
                        throw new AutopassNException(7070, MESSAGES.getMessage("all.features.not.implicit"));
                }
                // Keeps the check-out ID of the first valid result only; every result built later
                // by getResultList carries this single ID.
                String strCheckOutId = null;

                List<Result> failedResults = new List<Result>();

                // Pairs the i-th result with the i-th requested feature, so the loop relies on
                // getLicenses returning results in request order and no more results than features
                // were requested.
                for (int i = 0; i < rl.Count; i++)
                {
                    FeatureDetails fd = m_featureDetails[i];
                    Result result = rl[i];

                    if (result.isValid())
                    {
                        com.hp.autopassn.core.license.License license = null;
                        try
                        {
                            // The license is cloned before it is stored, so the capacity changes
                            // made in getResultList act on the copy and not on the object still
                            // held by the Result.
                            license = (com.hp.autopassn.core.license.License)result.getLicense().Clone();
                            // Dictionary.Add throws on a duplicate key, so a second result with
                            // the same trimmed raw license is caught below, logged and dropped
                            // from the map; it is not added to the failures either.
                            implicitLicenseMap.Add(license.getRawLicense().Trim(), license);
                            if (lockForImlpicit && !isExplicit)
                            {
                                // Tying to the lock happens only for implicit check-outs when the
                                // caller asks for it, and the configured license model then
                                // decides. Simple check-outs qualify under models 2, 4, 5 or 7 and
                                // commuter check-outs under 3, 4, 6 or 7, so models 4 and 7
                                // qualify for both and model 1, for example, for neither.
                                int licensemodel = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseModel;


                                bool isUnlimitedConcurrentCheckOut = false;

                                if (isSimpleCheckOut && ( licensemodel == 2 || licensemodel == 4 || licensemodel == 5 || licensemodel == 7) || (!isSimpleCheckOut && ( licensemodel == 3 || licensemodel == 4 || licensemodel == 6 || licensemodel == 7) ))
                                {
                                    isUnlimitedConcurrentCheckOut = true;
                                }

                                //Step: Register/update that you are using the license                            
                                if (isUnlimitedConcurrentCheckOut)
                                {
                                    try
                                    {
                                        //Create a feature object
                                        Feature checkOutFeature = new Feature(license.FeatureID, license.FeatureVersion);
                                        // Records this lock against the license with the caller's
                                        // requested capacity; a failure is only logged, and the
                                        // license still counts as checked out in the results.
                                        com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getTrackingManager().lockToLicense(license, fd, checkOutFeature, fd.CapacityLong, m_lock);
                                    }
                                    catch (Exception e)
                                    {
                                        LOG.error("checkOut()", "License Lock failed for " + fd.FeatureID + ":" + fd.FeatureVersion);
                                    }
                                }
                            }
                            if (strCheckOutId == null)
                            {
                                strCheckOutId = result.getCheckOutId();
                            }
                        }
                        catch (Exception e)
                        {
                            // Any error while cloning, mapping or reading configuration removes
                            // that result from both outputs, leaving only this log line behind.
                            LOG.error("checkOut", e.ToString());
                        }
                    }
                    else
                    {
                        failedResults.Add(result);
                    }
                }

                // With no valid license the list stays empty here, so the return holds only
                // failures, or nothing at all if getLicenses returned no results.
                if (implicitLicenseMap.Count != 0)
                {
                    out_ResultList = getResultList(isExplicit, m_productDefinition, implicitLicenseMap, strCheckOutId,lockForImlpicit);
                }

                if (failedResults.Count > 0)
                {
                    //Update the feature details in Result.
                    failedResults = getFailedResults(failedResults);

                    // Failures are placed after all successes, in the order they were met.
                    for (int i = 0; i < failedResults.Count; i++)
                        out_ResultList.Add(failedResults[i]);

                }

            }
            else
            {
                // A definition that did not load is reported as code 7004.
                throw new LicenseEnforceException(7004, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("info.enforce.pd.object.empty")));
            }
            return out_ResultList;
        }

        /// <summary>
        /// Checks that the caller's lock carries a value for the first server lock type the
        /// definition names, unless this process runs as a license server instance, in which case
        /// no check is made. It reloads the group's configuration into m_autopassJConfigData on
        /// every call.
        /// </summary>
        private void validateLock()
        {
            try
            {
                m_autopassJConfigData = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData();

                int isServerMode = -1;

                // Server mode is on only when the configured server-instance value is exactly Y; a
                // missing value or any other text, including a lower-case y, means client mode and
                // the lock is checked.
                if (m_autopassJConfigData.getValue("autopassn.server.instance") == null || !m_autopassJConfigData.getValue("autopassn.server.instance").Equals("Y"))
                    isServerMode = 0;
                else
                    isServerMode = 1;

                if (isServerMode != 1)
                {
                    //Make sure that we have validated IP address for the 
                    //type listed in the Product Definition (PD).
                    int productDefinitionServerLockType;
                    List<String> lockValue;
                    try
                    {
                        // Any failure reading the first listed type, or the lock's value for that
                        // type, is turned into code 13003 here, which the outer handler then
                        // rethrows as 9506.
                        productDefinitionServerLockType = Convert.ToInt32(m_productDefinition.ServerLockType[0]);
                        lockValue = m_lock.getValue(productDefinitionServerLockType);
                    }
                    catch (Exception e)
                    {
                        throw new AutopassNException(13003, MESSAGES.getMessage("exception.floating.license.feature.not.supported"));
                    }

                    // An empty value passes only when the lock also has a global value, read with
                    // type -1; otherwise the mismatch is reported with the definition's first lock
                    // type.
                    if (lockValue == null || lockValue.Equals(""))
                    {
                        //If Global Lock is Provided where Lock type is not set Then there is no exception .
                        if (m_lock.getValue(-1) == null)
                            throw new AutopassNException(9506, MESSAGES.getFormattedMessage("exception.mismatch.in.server.lock.type", m_productDefinition.ServerLockType[0]));
                    }
                    else
                    {
                        // Type 1 must parse as an address whose family is 4 or 6, type 2 needs
                        // nothing further, and type 4 needs a non-empty first value when exactly
                        // one is given; any other type is rejected.
                        switch (productDefinitionServerLockType)
                        {
                            case 1:

                                //Validate given IP address is IPv4 or IPv6.
                                IPRange host = new IPRange(lockValue[0]);

                                if (host.AddressFamily != 4 && host.AddressFamily != 6)
                                {
                                    throw new IPAddressException(7000, MESSAGES.getFormattedMessage("exception.invalid.IPAddress", MESSAGES.getFormattedMessage("info.IPRange.IPv6.address", lockValue)));
                                }
                                break;
                            case 2:
                                break;
                            case 4:
                                if (lockValue.Count == 1)
                                {
                                    if (lockValue[0].Length == 0)
                                    {
                                        throw new LicenseValidationException(7041, MESSAGES.getMessage("exception.license.deviceID.lock.value.not.passed"));
                                    }
                                }
                                else
                                {
                                    if (lockValue.Equals("") || lockValue.Count == 0)
                                    {
                                        throw new LicenseValidationException(7041, MESSAGES.getMessage("exception.license.deviceID.lock.value.not.passed"));
                                    }
                                }
                                break;

                            default:
                                throw new AutopassNException(9506, MESSAGES.getMessage("exception.unable.to.get.lock"));

                        }
                    }
                }

            }
            catch (ArgumentOutOfRangeException e)
            {
                // An index error that escapes the inner handling, such as an empty value list
                // under type 1, is reported as a missing server lock type.
                throw new AutopassNException(9506, MESSAGES.getMessage("exception.server.lock.type.does.not.exist"));
            }
            catch (Exception e)
            {
                // Every other exception from the block, including the specific ones raised above,
                // leaves as code 9506 with the general lock-type message, so callers see one code
                // for all lock problems except the index case.
                throw new AutopassNException(9506, MESSAGES.getMessage("exception.server.lock.type"));
            }
        }

        /// <summary>
        /// Swaps the bare FeatureDetails in each failed result for the caller's own object with the
        /// same feature ID, so a failure reports the requested version, capacity and expiry.
        /// Matching is by ID only, so if two requested features share an ID the later one in the
        /// request wins. The list is changed in place and returned.
        /// </summary>
        private List<Result> getFailedResults(List<Result> argTemp)
        {

            foreach (FeatureDetails fd in m_featureDetails)
            {
                foreach (Result result in argTemp)
                {
                    if (result.getFeatureDetails() != null)
                        if (result.getFeatureDetails().FeatureID == fd.FeatureID)
                        {
                            result.setFeatureDetails(fd);
                        }
                }
            }
                      
            return argTemp;
        }

        /// <summary>
        /// Implicit check-out that first counts licenses already held for each feature and checks
        /// out only the shortfall live, optionally locking capacity per feature through the license
        /// handler. After the live call it rebuilds results from all licenses now held for the
        /// definition, then overlays lock failures and live failures onto them. Capacity locked in
        /// the first pass is released when the live part for that feature fails.
        /// </summary>
        public List<Result> checkOutWithValidation(DateTime argExpiryDate, bool lockToLicenseFlag, Properties customProperties)
        {
            List<Result> resultList = new List<Result>();

            List<FeatureDetails> extraFeatures = new List<FeatureDetails>();
            List<Result> implicitfailedResults = new List<Result>();
            List<Result> rl = new List<Result>();
            Dictionary<FeatureDetails, Result> lockToLicenseFailures = new Dictionary<FeatureDetails, Result>();

            if (m_productDefinition != null)
            {
                validateLock();
                if (checkIfAllImplicit())
                {
                    Dictionary<Feature, long> tempLockUnitCapacities = new Dictionary<Feature, long>();
                    int licenseModel;
                    List<String> enablingFeaturesForLic;
                    ProductFeature enabledProductfeature;
                    List<Feature> enablingFeatures;
                    ProductDefinition pd;

                    // First pass: a feature joins extraFeatures, the live check-out list, when no
                    // held license matches it; otherwise its held capacity is summed and compared
                    // with the request.
                    foreach (FeatureDetails feature in m_featureDetails)
                    {
                        FeatureDetails featureToCheckout = feature;
                        
                        List<com.hp.autopassn.core.license.License> licenses = new List<com.hp.autopassn.core.license.License>();
                        String version = "X";
                        int id = featureToCheckout.FeatureID;
                        String featureVersion = featureToCheckout.FeatureVersion;
                        long capacity = featureToCheckout.CapacityLong;
                        List<com.hp.autopassn.core.license.License> aggregatedLicenses = new List<com.hp.autopassn.core.license.License>();
                        try
                        {
                            // Licenses are aggregated as of argExpiryDate. Code 5997 sends the
                            // feature straight to the live list, and any other error of this type
                            // leaves the list empty, which has the same effect below.
                            aggregatedLicenses = getAllAggregatedLicenses(id, featureVersion, m_productDefinitionPath, false, m_lock, argExpiryDate);
                        }
                        catch (com.hp.autopassn.exception.AutopassNException e)
                        {
                            if (e.AutopassNErrorDetails.ErrorCode == 5997)
                            {
                                extraFeatures.Add(featureToCheckout);
                                continue;
                            }
                        }
                        int liceSize = aggregatedLicenses.Count;
                        if (liceSize == 0)
                        {
                            extraFeatures.Add(featureToCheckout);
                            
                        }
                        else
                        {
                            for (int j = 0; j < liceSize; j++)
                            {
                                com.hp.autopassn.core.license.License license = aggregatedLicenses[j];
                                // Only licenses for this feature ID count, and the version must
                                // match unless either side is X in any case, which matches every
                                // version. A request for 3:X takes licenses 3:1.0 and 3:2.0, and a
                                // request for 3:1.0 takes 3:1.0 and 3:X.
                                if (license.FeatureID == id)
                                {
                                    String tempVersion = license.FeatureVersion;
                                    if (tempVersion.Equals(version, StringComparison.InvariantCultureIgnoreCase) ||
                                        featureVersion.Equals(version, StringComparison.InvariantCultureIgnoreCase) ||
                                        tempVersion.Equals(featureVersion))
                                    {
                                        licenses.Add(license);
                                    }
                                }
                            }

                            if (licenses.Count == 0)
                            {
                                LOG.debug("getLicenseDetail", MESSAGES.getMessage("info.no.license.found"));
                                extraFeatures.Add(featureToCheckout);
                            }
                            else
                            {
                                long usedCapacity = 0;
                                foreach (com.hp.autopassn.core.license.License license in licenses)
                                {
                                    // usedCapacity is the total held for the feature; two licenses
                                    // of 4 and 2 give 6.
                                    usedCapacity += license.CapacityLong;
                                }

                                enablingFeaturesForLic = new List<String>();

                                enabledProductfeature=null;

                                enablingFeatures = new List<Feature>();
                                pd = com.hp.autopassn.core.config.ConfigurationManager.ProductDefinitionStore.getProductDefinition(m_productDefinitionPath);
                                {
                                    try
                                    {
                                        DateTime expiryDate = DateTime.UtcNow;
                                        // The base lookup resolves the product feature so that its
                                        // enabler list can be read for the lock unit.
                                        enabledProductfeature = new Enforcer(m_autopassGroup).getProductFeature (LicenseUtility.getProductDefinitionContext(pd, m_autopassGroup), featureToCheckout.FeatureID, featureToCheckout.FeatureVersion, m_lock, ref expiryDate);
                                    }
                                    catch (Exception e)
                                    {
                                    }
                                }
                                enablingFeaturesForLic = enabledProductfeature.getEnablingLicenseListForInternaUse();

                                foreach (String s in enablingFeaturesForLic)
                                {
                                    String enablerString = s;
                                    // Each enabler entry is read as one leading character, a
                                    // number up to the colon, and a single version character after
                                    // it: A12:3 gives feature 12 version 3, and A12:34 also gives
                                    // version 3. Duplicates are skipped, keeping first-seen order.
                                    int enablerNumber = int.Parse(enablerString.Substring(1, enablerString.IndexOf(':') - 1));
                                    string enablerVersion = enablerString.Substring(enablerString.IndexOf(':')+1, 1);
                                    Feature f = new Feature(enablerNumber, enablerVersion);
                                    if (!enablingFeatures.Contains(f))
                                    {
                                        enablingFeatures.Add(f);
                                    }
                                }
                                

                                // A request for 10 with 6 held puts a new entry for the remaining
                                // 4 on the live list, copying expiry and commuter days, and locks
                                // the 6 held now. A request for 5 with 8 held locks 5 and adds
                                // nothing to the live list.
                                if (capacity > usedCapacity)
                                {
                                    long newCapacity = capacity - usedCapacity;

                                    FeatureDetails fd = new FeatureDetails();
                                    fd.CapacityLong = newCapacity;
                                    fd.ExpiryInMinutes = feature.ExpiryInMinutes;
                                    fd.FeatureID = id;
                                    fd.FeatureVersion = featureVersion;
                                    fd.NoOfCommuterDays = feature.NoOfCommuterDays;
                                    extraFeatures.Add(fd);
                                    // In the shortfall case the held part is locked only under
                                    // models 2, 4, 5 or 7; under other models nothing is locked
                                    // here, and the live step below fails the feature with a model
                                    // error.
                                    licenseModel = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseModel;
                                  
                                    if (licenseModel == 2 || licenseModel == 4 ||
                                      licenseModel == 5 || licenseModel == 7)
                                    {
                                        if (lockToLicenseFlag)
                                        {
                                            try
                                            {
                                                //Get specific lock unit for this call
                                                LockUnit fd1 = new LockUnit(feature.FeatureID, feature.FeatureVersion, enablingFeatures, m_lock, usedCapacity);
                                                LockedUnit lu = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler().acquireCapacity(m_productDefinitionPath, fd1);

                                                // Records the amount locked for this feature ID and
                                                // version so that a later live failure can release
                                                // it again.
                                                tempLockUnitCapacities.Add(new Feature(feature.FeatureID, feature.FeatureVersion), usedCapacity);

                                            }
                                            catch (com.hp.autopassn.exception.AutopassNException ae)
                                            {
                                                //already in use
                                                Result result = new Result();
                                                // A refused lock becomes an invalid result carrying
                                                // only this feature's ID, version and the handler's
                                                // error details; it later replaces the matching
                                                // entry in the rebuilt result list.
                                                result.setValid(false);
                                                FeatureDetails temp = new FeatureDetails();
                                                temp.FeatureID = feature.FeatureID;
                                                temp.FeatureVersion = feature.FeatureVersion;
                                                result.setFeatureDetails(temp);
                                                result.setErrorDetails(ae.AutopassNErrorDetails);
                                                lockToLicenseFailures.Add(temp, result);
                                                LOG.error("checkOutWithValidation()", MESSAGES.getFormattedMessage("error.lock.operation.failed", feature.FeatureID, feature.FeatureVersion));
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // When held licenses cover the request, the full requested
                                    // capacity is locked here and nothing goes to the live list.
                                    if (lockToLicenseFlag)
                                    {
                                        try
                                        {
                                            //Get specific lock unit for this call
                                            LockUnit fd1 = new LockUnit(feature.FeatureID, feature.FeatureVersion, enablingFeatures, m_lock, capacity);
                                            LockedUnit lu = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler().acquireCapacity(m_productDefinitionPath, fd1);

                                            tempLockUnitCapacities.Add(new Feature(feature.FeatureID, feature.FeatureVersion), capacity);
                                        }
                                        catch (com.hp.autopassn.exception.AutopassNException ae)
                                        {

                                            LOG.error("checkOutWithValidation()", "Lock failed for " + feature.FeatureID + ":" + feature.FeatureVersion);
                                            //already in use
                                            Result result = new Result();
                                            result.setValid(false);
                                            FeatureDetails temp = new FeatureDetails();
                                            temp.FeatureID = feature.FeatureID;
                                            temp.FeatureVersion = feature.FeatureVersion;
                                            result.setFeatureDetails(temp);
                                            result.setErrorDetails(ae.AutopassNErrorDetails);
                                            lockToLicenseFailures.Add(temp, result);

                                        }
                                    }
                                }
                                
                            }
                        }
                    }

                    int size = extraFeatures.Count;
                    String strCheckOutId = null;
                    // The model is read again because the first pass may not have read it at all,
                    // for example when every feature went to the live list in full.
                    licenseModel = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseModel;
                    if (size != 0)
                    {
                        if (licenseModel == 2 || licenseModel == 5 ||
                          licenseModel == 4 || licenseModel == 7)
                        {
                            // One live implicit check-out covers all shortfalls, as a simple
                            // check-out against the default server with the fixed description Live
                            // checkout.
                            var concurrentLicense = new ConcurrentLicense(m_productDefinitionPath, "Live checkout", m_lock, m_autopassGroup);
                            
                             resultList = concurrentLicense.getLicenses( true, getProductFeatureMap(extraFeatures, argExpiryDate), null, false, extraFeatures, m_lock, customProperties);
                            
                            
                            // Results are paired with extraFeatures by position, as in checkOut.
                            for (int j = 0; j < resultList.Count; j++)
                            {
                                FeatureDetails fd = extraFeatures[j];
                                Result result = resultList[j];

                                if (result.isValid())
                                {

                                    enablingFeatures = new List<Feature>();
                                    enablingFeaturesForLic= new List<String>();
                                    enabledProductfeature=null;
                                    pd = com.hp.autopassn.core.config.ConfigurationManager.ProductDefinitionStore.getProductDefinition(m_productDefinitionPath);
                                    {
                                        try
                                        {
                                            DateTime expiry = System.DateTime.Now.ToUniversalTime();
                                            enabledProductfeature = new Enforcer(m_autopassGroup).getProductFeature (LicenseUtility.getProductDefinitionContext(pd,m_autopassGroup), fd.FeatureID, fd.FeatureVersion, m_lock, ref expiry);
                                        }
                                        catch (Exception e)
                                        {
                                        }
                                    }
                                    enablingFeaturesForLic = enabledProductfeature.getEnablingLicenseListForInternaUse();

                                    foreach (String s in enablingFeaturesForLic)
                                    {
                                        String enablerString = s;
                                        int enablerNumber = int.Parse(enablerString.Substring(1, enablerString.IndexOf(':') - 1));
                                        string enablerVersion = enablerString.Substring(enablerString.IndexOf(':')+1, 1);
                                        Feature f = new Feature(enablerNumber, enablerVersion);
                                        if (!enablingFeatures.Contains(f))
                                        {
                                            enablingFeatures.Add(f);
                                        }
                                    }

                                    // A successful live feature is locked for its shortfall
                                    // capacity. If that lock fails, the amount locked for it in
                                    // the first pass is released, with the entry's capacity
                                    // overwritten to that amount for the release call, and an
                                    // invalid result is recorded.
                                    if (lockToLicenseFlag)
                                    {
                                        try
                                        {
                                            //Get specific lock unit for this call
                                            LockUnit fd1 = new LockUnit(fd.FeatureID, fd.FeatureVersion, enablingFeatures, m_lock, fd.CapacityLong);
                                            LockedUnit lu = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler().acquireCapacity(m_productDefinitionPath, fd1);
                                        }
                                        catch (com.hp.autopassn.exception.AutopassNException ae)
                                        {
                                            if (tempLockUnitCapacities.ContainsKey(fd.Feature))
                                            {
                                                long tempCapacity = tempLockUnitCapacities[fd.Feature];
                                                if (tempCapacity > 0)
                                                {
                                                    List<FeatureDetails> fdlist = new List<FeatureDetails>();
                                                    fd.CapacityLong = tempCapacity;
                                                    fdlist.Add(fd);
                                                    try
                                                    {
                                                        com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler().releaseCapacity(m_lock, fdlist, m_productDefinitionPath);
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        LOG.error("checkOutWithValidation()", MESSAGES.getFormattedMessage("error.release.capacity.failed", fd.FeatureID, fd.FeatureVersion));
                                                    }
                                                }
                                            }

                                            Result implicitresult = new Result();
                                            implicitresult.setValid(false);
                                            FeatureDetails temp = new FeatureDetails();
                                            temp.FeatureID = fd.FeatureID;
                                            temp.FeatureVersion = fd.FeatureVersion;
                                            implicitresult.setFeatureDetails(temp);
                                            implicitresult.setErrorDetails(ae.AutopassNErrorDetails);
                                            lockToLicenseFailures.Add(temp, implicitresult);
                                            LOG.error("checkOutWithValidation()", MESSAGES.getFormattedMessage("error.lock.operation.failed", fd.FeatureID, fd.FeatureVersion));
                                        }
                                    }
                                    // The first valid live result's check-out ID becomes the ID on
                                    // every rebuilt result.
                                    if (strCheckOutId == null)
                                    {
                                        strCheckOutId = result.getCheckOutId();
                                    }
                                }
                                else
                                {
                                    // A failed live check-out keeps its result and releases
                                    // whatever the first pass locked for that feature; unlike the
                                    // branch above, an error from this release is not caught here.
                                    implicitfailedResults.Add(result);

                                    if (tempLockUnitCapacities.ContainsKey(fd.Feature))
                                    {
                                        long tempCapacity = tempLockUnitCapacities[fd.Feature];

                                        List<FeatureDetails> fdlist = new List<FeatureDetails>();
                                        fd.CapacityLong = tempCapacity;
                                        fdlist.Add(fd);
                                        com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler().releaseCapacity(m_lock, fdlist, m_productDefinitionPath);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Under any other license model every live-list feature fails with
                            // error 585, and first-pass locks are released when locking was
                            // requested.
                            LOG.error("checkOutWithValidation", MESSAGES.getFormattedMessage("license.model.incorrect", licenseModel));

                            foreach (FeatureDetails fd in extraFeatures)
                            {
                                FeatureDetails featureToCheckout = fd;
                                Result result = new Result();
                                result.setValid(false);
                                FeatureDetails temp = new FeatureDetails();
                                temp.FeatureID = featureToCheckout.FeatureID;
                                temp.FeatureVersion = featureToCheckout.FeatureVersion;
                                result.setFeatureDetails(temp);
                                com.hp.autopassn.exception.ErrorDetails err = new com.hp.autopassn.exception.ErrorDetails();
                                err.CustomMessage = MESSAGES.getFormattedMessage("license.model.incorrect", licenseModel);
                                err.ErrorCode = 585;                 
                                err.ErrorMessage = MESSAGES.getFormattedMessage("license.model.incorrect", licenseModel);
                                result.setErrorDetails(err);
                                implicitfailedResults.Add(result);

                                if (tempLockUnitCapacities.ContainsKey(featureToCheckout.Feature))
                                {
                                    long tempCapacity = tempLockUnitCapacities[featureToCheckout.Feature];
                                    List<FeatureDetails> fdlist = new List<FeatureDetails>();
                                    featureToCheckout.CapacityLong = tempCapacity;
                                    fdlist.Add(featureToCheckout);
                                    if (lockToLicenseFlag)
                                    {
                                        com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler().releaseCapacity(m_lock, fdlist, m_productDefinitionPath);
                                    }
                                }
                            }
                        }
                    }


                    // Fetch all the license on pd as per existing set-up
                    Dictionary<string, com.hp.autopassn.core.license.License> licenseMap = LicenseUtility.getLicenses(m_productDefinitionPath, (ProductFeature)null,m_autopassGroup);
                    // Results come from every license now held for the definition and are matched
                    // to the requested features inside getResultList; with no licenses held, rl
                    // keeps its empty initial value.
                    if (licenseMap.Count != 0)
                    {
                        rl = getResultList(false, m_productDefinition, licenseMap, strCheckOutId, lockToLicenseFlag);

                    }
                  
                    // A copy is scanned while rl is updated; any result whose feature details key
                    // a lock failure is replaced by that failure result at the same position.
                    List<Result> islidt = new List<Result>();
                    islidt.AddRange(rl);
                    for (int i = 0; i < islidt.Count; i++)
                    {
                        if (lockToLicenseFailures.ContainsKey(islidt[i].getFeatureDetails()))
                        {
                            rl[i] = lockToLicenseFailures[islidt[i].getFeatureDetails()];
                        }
                    }


                    // Live failures are first given the caller's feature details, then placed over
                    // the rebuilt result at the same position when their details are equal, and
                    // finally appended if no rebuilt result carries equal details.
                    if (implicitfailedResults.Count != 0)
                    {
                        implicitfailedResults = getFailedResults(implicitfailedResults);

                        islidt = new List<Result>();
                        islidt.AddRange(rl);

                        for (int j = 0; j < islidt.Count && j < implicitfailedResults.Count; j++)
                        {
                            if (implicitfailedResults[j] != null)
                            {
                                if (implicitfailedResults[j].getFeatureDetails().Equals(islidt[j].getFeatureDetails()))
                                {
                                    rl[j] = implicitfailedResults[j];
                                }
                            }
                        }
                        islidt = new List<Result>();
                        islidt.AddRange(rl);
                        for (int j = 0; j < implicitfailedResults.Count; j++)
                        {
                            bool foundFailureInResults = false;
                            for (int i = 0; i < islidt.Count; i++)
                            {
                                // Check if any result is available with failureReason
                                //  suppose pd had 1:0, 2:0 and 3:0
                                //  1:0 & 2:0 checkout fine and 3:0 checkout failed
                                //  use checkout 3:0 and check for checkout Result
                                if (implicitfailedResults[j] != null)
                                {
                                    if (implicitfailedResults[j].getFeatureDetails().Equals(islidt[i].getFeatureDetails()))
                                    {
                                        foundFailureInResults = true;
                                    }
                                }
                            }
                            if (foundFailureInResults == false)
                            {
                                rl.Add(implicitfailedResults[j]);
                            }
                        }
                    }
                }
                else
                {
                    throw new AutopassNException(7070, MESSAGES.getMessage("all.features.not.implicit"));
                }
            }
            else
            {
                // Same code 7004 as the other methods, but with a fixed English message text.
                throw new LicenseEnforceException(7004, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", "PDF Object is empty"));
            }


            return rl;
        }

        /// <summary>
        /// This method is used to check-out the concurrent licenses.
        /// <br>
        /// This method is applicable for checking-out all implicit or
        /// explicit features.
        /// </br>
        /// 
        /// <br>
        /// All implicit(Or explicit) features will be checked-out
        /// successfully only OR all checkouts will fail.
        /// </br>
        /// </summary>
        /// <param name="isExplicit">A flag indicating whether the</param>
        /// <param name="argLicenseServer">The LicenseServer object 
        /// identifying the license server from which  the licenses
        /// should be check-out</param>
        /// <param name="customProperties">Custom properties</param>
        /// return List containing the check-out Id. <br>.</br>
        public List<Result> checkOut(bool isExplicit, LicenseServer argLicenseServer, bool lockForImlpicit, Properties customProperties)
        {
            // Simple form: runs the shared body with isSimpleCheckOut true.
            return checkOut(isExplicit, true, argLicenseServer, lockForImlpicit, customProperties);

        }

        /// <summary>
        /// This method is used to check-out the commuter licenses.
        /// <br>
        /// This method is applicable for checking-out all implicit or
        /// explicit features.
        /// </br>
        /// 
        /// <br>
        /// All implicit(Or explicit) features will be checked-out
        /// successfully only OR all checkouts will fail.
        /// </br>
        /// </summary>
        /// <param name="isExplicit">A flag indicating whether the</param>
        /// <param name="argLicenseServer">The LicenseServer object 
        /// identifying the license server from which  the licenses
        /// should be check-out</param>
        /// <param name="customProperties">Custom properties</param>
        /// return List containing the check-out Id. <br>.</br>
        public List<Result> checkOutCommuter(bool isExplicit, LicenseServer argLicenseServer, bool lockForImlpicit, Properties customProperties)
        {
            // Commuter form: the same body with isSimpleCheckOut false, which changes the license
            // models that allow tying a license to the lock.
            return checkOut(isExplicit, false, argLicenseServer, lockForImlpicit, customProperties);
        }

        /// <summary>
        /// This method is used to check if a feature list contains 
        /// any explicit features .
        /// <P>      
        /// @return TRUE if all features are implicit, FALSE if even
        /// one is not.
        /// </P>
        /// </summary>
        private bool checkIfAllImplicit()
        {
            // Every feature reached must exist in the definition or code 7064 is thrown; the scan
            // stops at the first explicit feature, so later features are not checked. An empty
            // list counts as all implicit.
            bool isImplicit = true;
            com.hp.autopassn.core.Feature f = null;
            foreach (FeatureDetails fd in m_featureDetails)
            {
                f = ProductDefinitionUtility.getFeature(m_productDefinition, fd.FeatureID, fd.FeatureVersion);
                if (f == null)
                {
                    throw new AutopassNException(7064, MESSAGES.getFormattedMessage("exception.invalid.feature", fd.FeatureID.ToString() + ":" + fd.FeatureVersion));
                }
                if (f.Explicit)
                {
                    isImplicit = false;
                    break;
                }
            }
            return isImplicit;
        }

        /// <summary>
        /// This method is used to check if a feature list contains 
        /// any explicit features .
        /// <P>            
        /// @return TRUE if all are explicit, FALSE if even one is not.
        /// </P>
        /// </summary>
        private bool checkIfAllExplicit()
        {
            bool isExplicit = true;
            com.hp.autopassn.core.Feature f = null;
            foreach (FeatureDetails fd in m_featureDetails)
            {
                f = ProductDefinitionUtility.getFeature(m_productDefinition, fd.FeatureID, fd.FeatureVersion);
                if (f == null)
                {
                    throw new AutopassNException(7064, MESSAGES.getFormattedMessage("exception.invalid.feature", fd.FeatureID.ToString() + ":" + fd.FeatureVersion));
                }

                // Each feature reached must use model 1, 6 or 7 or code 7064 is thrown, and this
                // test runs before its explicit flag is read; features after the first implicit
                // one are not examined. An empty list counts as all explicit.
                if (f.LicenseModel != 1 &&
                        f.LicenseModel != 6 &&
                        f.LicenseModel != 7)
                {
                    throw new AutopassNException(7064, MESSAGES.getFormattedMessage("exception.feature.not.floating", f.FeatureID + ":" + f.FeatureVersion));
                }

                if (!f.Explicit)
                {
                    isExplicit = false;
                    break;
                }

            }
            return isExplicit;
        }

        /// <summary>
        /// This method is used to check that all features in the list
        /// are floating features; it throws if one is not.
        /// </summary>
        private void checkIfAllFloatingFeature()
        {
            // Stricter than the model test in checkIfAllExplicit: every feature must have exactly
            // the FLOATING_LICENSE model, and the scan never stops early.
            com.hp.autopassn.core.Feature f = null;
            foreach (FeatureDetails fd in m_featureDetails)
            {
                f = ProductDefinitionUtility.getFeature(m_productDefinition, fd.FeatureID, fd.FeatureVersion);
                if (f == null)
                {
                    throw new AutopassNException(7064, MESSAGES.getFormattedMessage("exception.invalid.feature", fd.FeatureID.ToString() + ":" + fd.FeatureVersion));
                }
                if (f.LicenseModel != Feature.FLOATING_LICENSE)
                {
                    throw new AutopassNException(7064, MESSAGES.getFormattedMessage("exception.feature.not.floating", f.FeatureID + ":" + f.FeatureVersion));
                }
            }
        }

        /// <summary>
        /// Maps each requested feature to its product feature through the base lookup; features
        /// that throw or resolve to null are left out, so the map can be smaller than the list.
        /// argExpDate is passed by ref, so any change the lookup makes to it carries into the
        /// lookup for the next feature.
        /// </summary>
        private Dictionary<FeatureDetails, ProductFeature> getProductFeatureMap(List<FeatureDetails> argFeatureDetails, DateTime argExpDate)
        {
            Dictionary<FeatureDetails, ProductFeature> productfeatures = new Dictionary<FeatureDetails, ProductFeature>();
            ProductFeature pf;
            foreach (FeatureDetails fd in argFeatureDetails)
            {
                pf = null;
                try
                {
                    pf = getProductFeature( m_productDefinitionPath , fd.FeatureID, fd.FeatureVersion, m_lock, ref argExpDate);
                    if (pf != null)
                    {
                        productfeatures.Add(fd, pf);
                    }
                }
                catch (AutopassNException ae)
                {

                }
            }

            return productfeatures;
        }

        /// <summary>
        /// This method is used to get the key that is used for
        /// remote concurrent license check-out.
        /// </summary>
        /// <param name="argIsExplict">Flag indicating whether the features
        /// to be checked-out are explicit or implicit. </param>       
        ///<param name="customProperties">Custom properties in case if 
        ///required to checkout a suppressed settings</param>
        public virtual string getKeyToRemoteCheckOut(bool argIsExplict, Properties customProperties)
        {

            // Reloads the definition from the path instead of using m_productDefinition, and
            // returns null rather than throwing when it is missing.
            ProductDefinition prodDef = getProductDefinition(m_productDefinitionPath);
            String out_key = null;
            ConcurrentLicense concurrentLicense = new ConcurrentLicense(m_productDefinitionPath, null, m_lock,m_autopassGroup);

            if (prodDef != null)
            {
                LOG.debug(CLASS, MESSAGES.getMessage("info.enforce.PD.notnull"));
                validateLock();

                if (argIsExplict)
                {
                    if (checkIfAllExplicit())
                    {
                        // The explicit path also demands the plain floating model for every
                        // feature before the key is built.
                        checkIfAllFloatingFeature();
                        out_key = concurrentLicense.getKeyToRemoteCheckOut( m_featureDetails, m_checkOutDescription,customProperties);
                    }
                    else
                        throw new AutopassNException(7071, MESSAGES.getMessage("all.features.not.explicit"));
                }
                else
                {
                    if (checkIfAllImplicit())
                    {
                        Dictionary<FeatureDetails, ProductFeature> map = getProductFeatureMap(m_featureDetails, DateTime.UtcNow);
                        out_key = concurrentLicense.getKeyToRemoteCheckOut( map, m_checkOutDescription, customProperties);
                    }
                    else
                        throw new AutopassNException(7070, MESSAGES.getMessage("all.features.not.implicit"));
                }

            }
            return out_key;
        }

        /// <summary>
        /// Utility method for parsing information into result list
        /// </summary>
        private List<Result> getResultList(bool isExplicit, ProductDefinition argProductDefinition, Dictionary<string, com.hp.autopassn.core.license.License> argLicenses, string argCheckOutId, bool lockForImlpicit)
        {
            // Turns a set of licenses into valid results for the requested features, all stamped
            // with one check-out ID. Explicit results match licenses to features by ID alone;
            // implicit results go through the base class's aggregation, and each requested feature
            // is matched to the aggregated licenses by ID and version.
            List<Result> l_ResultList = new List<Result>();
            List<com.hp.autopassn.core.license.License> explicitList = new List<com.hp.autopassn.core.license.License>();
            List<com.hp.autopassn.core.license.License> expLicenses = new List<com.hp.autopassn.core.license.License>();

            com.hp.autopassn.core.license.License license = null;
            Result result = null;

            if (isExplicit)
            {
                foreach (com.hp.autopassn.core.license.License lic in argLicenses.Values)
                {
                    foreach (FeatureDetails fs in m_featureDetails)
                    {
                        FeatureDetails fd1 = fs;
                        license = lic;
                        result = new Result();
                        // Each license yields at most one result, for the first requested feature
                        // with its ID, and its actual capacity is set to 0 on the object the
                        // result points to.
                        if (license.FeatureID == fd1.FeatureID)
                        {
                            result.setValid(true);
                            license.ActualCapacityLong = 0;
                            result.setLicense(license);
                            result.setFeatureDetails(fd1);
                            result.setCheckOutId(argCheckOutId);
                            l_ResultList.Add(result);
                            break;
                        }
                    }
                }
            }
            else
            {
                try
                {
                    // Explicit licenses are aggregated from the given map as of now and filtered
                    // by the rule engine; if either step throws LicenseEnforceException, an empty
                    // list goes on to the final aggregation.
                    explicitList = getAllExplicitAggregatedLicenses( argProductDefinition, getTempLicensesMap(argLicenses), m_lock ,DateTime.UtcNow);

                    expLicenses = applyRuleEngine( argProductDefinition, explicitList );

                }
                catch (LicenseEnforceException le)
                {
                }
                //This function gets all the aggregated feature list
                List<com.hp.autopassn.core.license.License> licenses = getAggregatedLicenses(argProductDefinition, expLicenses, false, m_lock, m_productDefinitionPath);

                String version = "X";
                int size1 = licenses.Count;
                String tempVersion = null;

                foreach (FeatureDetails fd in m_featureDetails)
                {
                    FeatureDetails feature = fd;
                    for (int j = 0; j < size1; j++)
                    {
                        result = new Result();
                        license = licenses[j];
                        tempVersion = license.FeatureVersion;
                        // Same ID and X-wildcard version match as in checkOutWithValidation; a
                        // license matching several requested features yields one result per match,
                        // all sharing the same license object.
                        if (license.FeatureID == feature.FeatureID)
                        {
                            if (tempVersion.ToUpper().Equals(version) ||
                                feature.FeatureVersion.ToUpper().Equals(version) ||
                                tempVersion.Equals(feature.FeatureVersion))
                            {
                                result.setValid(true);
                                if( lockForImlpicit ){
                                    license.CapacityLong = 0;
                                }
                                result.setLicense(license);
                                result.setFeatureDetails(feature);
                                result.setCheckOutId(argCheckOutId);
                                l_ResultList.Add(result);
                            }
                        }
                    }
                }
            }
            return l_ResultList;
        }

        /// <summary>
        /// This method is used to check back in the 
        /// concurrent license
        /// </summary>      
        /// <param name=argLock> Lock to identify where the license should be check-in </param>
        /// <param name=isExplicit>Flagg indicating whether the
        /// check-in is explicit </param>
        /// <param name="isSimpleCheckIn">A flag indicating
        /// whether this check-in is simple </param>
        /// <param name="isForceCheckIn">A flag indicating
        /// whether this check-in is forceful check-in</param>
        public List<Result> checkIn(bool isSimpleCheckIn, bool isExplicit, bool isForceCheckIn, com.hp.autopassn.core.license.Lock argLock)
        {

            // Explicit check-ins and implicit simple check-ins pass the feature list straight
            // through. Implicit non-simple ones are expanded to every valid enabler of each
            // product feature and checked in as explicit, and features whose product feature
            // cannot be resolved drop out of that expansion.
            List<Result> l_ResultList = new List<Result>();
            if (m_productDefinition != null)
            {
                LOG.debug(CLASS, MESSAGES.getMessage("info.enforce.PD.notnull"));
                validateLock();
                FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition, m_lock,m_autopassGroup);

                if (isExplicit)
                {
                    if (checkIfAllExplicit())
                    {
                        l_ResultList = floatingLicenseHandler.checkIn(isSimpleCheckIn, isExplicit, isForceCheckIn, m_featureDetails, argLock);
                    }
                    else
                        throw new AutopassNException(7071, MESSAGES.getMessage("all.features.not.explicit"));
                }
                else
                {
                    if (checkIfAllImplicit())
                    {
                        if (isSimpleCheckIn)
                        {
                            l_ResultList = floatingLicenseHandler.checkIn(isSimpleCheckIn, isExplicit, isForceCheckIn, m_featureDetails, argLock);
                        }
                        else
                        {
                            List<com.hp.autopassn.core.Feature> featuresList = new List<com.hp.autopassn.core.Feature>();
                            Dictionary<FeatureDetails, ProductFeature> prodFeatureMap = getProductFeatureMap(m_featureDetails, DateTime.UtcNow);

                            foreach (ProductFeature pf in prodFeatureMap.Values)
                            {
                                featuresList.AddRange(ConcurrentLicenseUtility.getAllValidEnablers(m_productDefinition, pf));
                            }
                            // The flag is switched so the handler treats the enabler list as
                            // explicit features.
                            isExplicit = true;
                            l_ResultList = floatingLicenseHandler.checkIn(isSimpleCheckIn, isExplicit, isForceCheckIn, getFeatureDetails(featuresList), argLock);
                        }
                    }
                    else
                        throw new AutopassNException(7070, MESSAGES.getMessage("all.features.not.implicit"));
                }
            }
            else
            {
                throw new LicenseEnforceException(7004, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("info.enforce.pd.object.empty")));
            }
            return l_ResultList;
        }

        /// <summary>
        /// Copies ID, version and commuter days from each Feature; capacity and expiry keep their
        /// defaults, and duplicates are kept.
        /// </summary>
        private List<FeatureDetails> getFeatureDetails(List<com.hp.autopassn.core.Feature> argFeaturesList)
        {
            List<FeatureDetails> fd = new List<FeatureDetails>();
            FeatureDetails temp = null;
            foreach (com.hp.autopassn.core.Feature f in argFeaturesList)
            {
                temp = new FeatureDetails();
                temp.FeatureID = f.FeatureID;
                temp.FeatureVersion = f.FeatureVersion;
                temp.NoOfCommuterDays = f.CommuterNoOfDays;
                fd.Add(temp);
            }
            return fd;
        }

        /// <summary>
        /// This method is used to release the concurrent license
        /// if the key stored  in local file can be parsed.
        /// </summary>        
        /// <param name=argLock> Lock to identify where the license should be check-in </param>
        public List<String> remoteCommuterCheckIn(bool argIsCheckInOnDescription, String argValue, com.hp.autopassn.core.license.Lock argLock)
        {
            // Returns whatever the handler returns; a missing definition throws 7004 before the
            // handler is built.
            List<String> l_ResultList = null;
            if (m_productDefinition != null)
            {
                LOG.debug(CLASS, MESSAGES.getMessage("info.enforce.PD.notnull"));
                validateLock();
                FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition, m_lock, m_autopassGroup);
                l_ResultList = floatingLicenseHandler.remoteCommutercheckIn( argIsCheckInOnDescription, argValue, argLock);
            }
            else
            {
                throw new LicenseEnforceException(7004, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("info.enforce.pd.object.empty")));
            }
            return l_ResultList;
        }

        /// <summary>
        /// This method is used to check-in a list of logical licenses. 
        /// <p> This is applicable for local as well as remote check-in.</p>
        /// </summary>
        public List<Result> checkIn(List<FloatingLicense> argFloatingLicenseList)
        {

            List<Result> l_ResultList = new List<Result>();

            if (m_productDefinition != null)
            {
                LOG.debug(CLASS, MESSAGES.getMessage("info.enforce.PD.notnull"));
                validateLock();
                FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition, m_lock,m_autopassGroup);
                // A null or empty list is rejected with 7026, after the lock has already been
                // validated.
                if (argFloatingLicenseList != null && argFloatingLicenseList.Count != 0)
                {
                    l_ResultList = floatingLicenseHandler.checkIn(argFloatingLicenseList);
                }
                else
                {
                    throw new AutopassNException(7026, MESSAGES.getFormattedMessage("exception.license.list.is.null", argFloatingLicenseList));
                }
            }
            else
            {
                throw new LicenseEnforceException(7004, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("info.enforce.pd.object.empty")));
            }
            return l_ResultList;
        }

        /// <summary>
        /// This method is used to renew the concurrent license (instead of check-in)
        /// if the key is provided by the user.
        /// </summary>        
        public List<Result> renew(bool isSimpleCheckIn, bool isExplicit, com.hp.autopassn.core.license.Lock argLock)
        {
            // Follows the check-in method with the same flags, using the same validation and the
            // same explicit, simple and non-simple paths, but the handler renews instead of
            // checking in and no force flag is passed.
            List<Result> l_ResultList = new List<Result>();
            if (m_productDefinition != null)
            {
                LOG.debug(CLASS, MESSAGES.getMessage("info.enforce.PD.notnull"));
                validateLock();
                FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition, m_lock,m_autopassGroup);

                if (isExplicit)
                {
                    if (checkIfAllExplicit())
                    {
                        l_ResultList = floatingLicenseHandler.renew(isSimpleCheckIn, isExplicit, m_featureDetails, argLock);
                    }
                    else
                        throw new AutopassNException(7071, MESSAGES.getMessage("all.features.not.explicit"));
                }
                else
                {
                    if (checkIfAllImplicit())
                    {
                        if (isSimpleCheckIn)
                        {
                            l_ResultList = floatingLicenseHandler.renew(isSimpleCheckIn, isExplicit, m_featureDetails, argLock);
                        }
                        else
                        {
                            // Non-simple implicit renewal expands each product feature to its
                            // valid enablers as in checkIn, but clones each enabler and sets its
                            // commuter days to those of the requesting feature, so the
                            // definition's own enabler objects stay unchanged. An enabler shared
                            // by two requested features appears twice, once per requester.
                            Dictionary<FeatureDetails, ProductFeature> prodFeatureMap = getProductFeatureMap(m_featureDetails, DateTime.UtcNow);
                            List<com.hp.autopassn.core.Feature> features = new List<com.hp.autopassn.core.Feature>();

                            // The map's entries are copied into a set before the loop; entries
                            // from one dictionary have distinct keys, so every entry survives the
                            // copy.
                            HashSet<KeyValuePair<FeatureDetails, ProductFeature>> prodDefCollection = new HashSet<KeyValuePair<FeatureDetails, ProductFeature>>();

                            Dictionary<FeatureDetails, ProductFeature>.Enumerator prodFeatureMapIterator = prodFeatureMap.GetEnumerator();

                            while (prodFeatureMapIterator.MoveNext())
                                prodDefCollection.Add(prodFeatureMapIterator.Current);

                            foreach (KeyValuePair<FeatureDetails, ProductFeature> fProduct in prodDefCollection)
                            {
                                List<com.hp.autopassn.core.Feature> validEnablersForExplicitFeature = new List<com.hp.autopassn.core.Feature>();
                                validEnablersForExplicitFeature.AddRange(ConcurrentLicenseUtility.getAllValidEnablers(m_productDefinition, fProduct.Value));
                                {

                                    foreach (com.hp.autopassn.core.Feature f in validEnablersForExplicitFeature)
                                    {
                                        com.hp.autopassn.core.Feature tempFeature = (com.hp.autopassn.core.Feature)f.Clone();
                                        tempFeature.CommuterNoOfDays = fProduct.Key.NoOfCommuterDays;
                                        features.Add(tempFeature);
                                    }
                                }
                            }
                            List<FeatureDetails> explicitFeatures = getFeatureDetails(features);
                            l_ResultList = floatingLicenseHandler.renew(isSimpleCheckIn, isExplicit, explicitFeatures, argLock);
                        }
                    }
                    else
                        throw new AutopassNException(7070, MESSAGES.getMessage("all.features.not.implicit"));
                }
            }
            else
            {
                throw new LicenseEnforceException(7004, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("info.enforce.pd.object.empty")));
            }

            return l_ResultList;

        }

        /// <summary>
        /// This method is used to renew a list of logical licenses. 
        /// <p> This is applicable for local as well as remote renewal.</p>
        /// </summary>
        public List<Result> renew(bool argIsSimpleCheckIn, List<FloatingLicense> argFloatingLicenseList)
        {

            List<Result> l_ResultList = new List<Result>();

            if (m_productDefinition != null)
            {
                LOG.debug(CLASS, MESSAGES.getMessage("info.enforce.PD.notnull"));
                validateLock();
                FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition, m_lock,m_autopassGroup);
                // The caller's list is passed through unchecked; unlike the list form of checkIn,
                // a null or empty list is not rejected here.
                l_ResultList = floatingLicenseHandler.renew(argIsSimpleCheckIn, argFloatingLicenseList);

            }
            else
            {
                throw new LicenseEnforceException(7004, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("info.enforce.pd.object.empty")));
            }

            return l_ResultList;

        }

        /// <summary>
        /// This method is used to renew a list of logical licenses
        /// that are yet not checked in. 
        /// <p> This is applicable for local server checkout only </p>
        /// </summary>
        public List<Result> renew(List<LicenseDetails> argLicenseDetailsList)
        {

            List<Result> l_ResultList = new List<Result>();

            if (m_productDefinition != null)
            {
                LOG.debug(CLASS, MESSAGES.getMessage("info.enforce.PD.notnull"));
                validateLock();
                FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition, m_lock,m_autopassGroup);
                // The details list is handed to the handler as given, after the usual definition
                // and lock checks.
                l_ResultList = floatingLicenseHandler.renew(argLicenseDetailsList);

            }
            else
            {
                throw new LicenseEnforceException(7004, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("info.enforce.pd.object.empty")));
            }

            return l_ResultList;

        }

        /// <summary>
        /// This method is used to check-in a logical commuter licenses 
        /// using the Id.
        /// </summary>   
        /// <param name="argLock"> Lock to identify where the license should be check-in </param>
        /// <param name="argIsCheckInOnDescription">flag used to specify if its on description or checkoutId</param>
        public List<Result> commuterCheckIn(bool argIsCheckInOnDescription, String argValue, com.hp.autopassn.core.license.Lock argLock)
        {
            if (m_productDefinition != null)
            {
                validateLock();
                LOG.debug(CLASS, MESSAGES.getMessage("info.enforce.PD.notnull"));
                FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition,  m_lock, m_autopassGroup);
                // The flag chooses whether argValue is matched as a description or as a check-out
                // ID; the value is passed on unchanged.
                return floatingLicenseHandler.checkIn( argIsCheckInOnDescription, argValue , argLock);
            }
            else
            {
                throw new LicenseEnforceException(7004, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("info.enforce.pd.object.empty")));
            }
        }

          /// <summary>
        /// This method is used to check-out logical commuter licenses at remote
        /// side for other client. 
        /// </summary>   
        public virtual RemoteCommuterCheckOutBean remoteCommuterCheckOutForOtherClient(string argFileName, string argOutputFile, LicenseServer argLicenseServer)
        {
            // Checks out commuter licenses on behalf of another client from a request file, writes
            // the valid ones to an output file, and returns that file with the failed results. The
            // output file is created before the check-out, so an unwritable path fails with 1008
            // before any license is taken.
            RemoteCommuterCheckOutBean result = new RemoteCommuterCheckOutBean();
            FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition, m_lock,m_autopassGroup);
            FileStream f = null;
            StreamWriter w = null;
            try
            {
                f = new FileStream(argOutputFile, FileMode.Create, FileAccess.Write);
            }
            catch (IOException e)
            {
                LOG.debug(CLASS, MESSAGES.getFormattedMessage("exception.unable.to.write.key.into.file", argOutputFile + e.ToString()));
                throw new AutopassNException(1008, MESSAGES.getFormattedMessage("exception.unable.to.create.file", argOutputFile));
            }

            // Valid and invalid results are split while keeping their order; invalid ones are
            // returned in the bean and are not written.
            List<Result> allResults = floatingLicenseHandler.remoteCommuterCheckOutForOtherClient(argFileName, argLicenseServer);
            List<Result> validResults = getResults(allResults, true);
            List<Result> errorResults = getResults(allResults, false);

            FileInfo fileToOpen = new FileInfo(argOutputFile);

            try
            {
                w = new StreamWriter(f);


                String checkOutId = string.Empty;
                String description = string.Empty;
                foreach (Result res in validResults)
                {
                    
                    StringBuilder sb = new StringBuilder();
                    checkOutId = res.getCheckOutId();
                    description = checkOutId.Split(':')[0];
                    // Each record is a newline followed by the check-out ID, the pipe separator
                    // and the raw license, so the file begins with an empty line and has no
                    // trailing newline.
                    sb.Append(res.getCheckOutId()).Append(RemoteCommuterConstants.PIPE).Append(res.getLicense().RawLicense);
                    w.Write("\n");
                    w.Write(sb.ToString());
                    // The first written result sets the returned ID and a description made of the
                    // ID up to its last colon. Later results overwrite both with their ID and the
                    // text before its first colon, so the bean ends up describing the last record.
                    if (result.getRemoteCheckOutDescription() == null)
                    {
                        result.setRemoteCheckOutId(res.getCheckOutId());
                        result.setRemoteCheckOutDescription(res.getCheckOutId().Substring(0, res.getCheckOutId().LastIndexOf(':')));
                    }
                    else
                    {
                        result.setRemoteCheckOutId(checkOutId);
                        result.setRemoteCheckOutDescription(description);
                    }

                    //Send REMOTE_COMMUTER_CHECKOUT AE event manually because the remoteCheckout will happen at Client side.
                    com.hp.autopassn.core.license.License lastLicense = res.getLicense();
                    // Queues one event for each manager registered for the license's feature that
                    // listens for remote commuter check-outs, built with a fresh empty Lock rather
                    // than this instance's lock.
                    List<com.hp.autopassn.core.events.AutopassEventManager> tm = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(lastLicense.FeatureID, lastLicense.FeatureVersion);
                    foreach (com.hp.autopassn.core.events.AutopassEventManager each in tm)
                    {
                        if (each.isListeningTo(com.hp.autopassn.core.events.EventType.REMOTE_COMMUTER_CHECKOUT))
                        {
                            string productCode = each.getProductCode();
                            string productVersion = each.getProductVersion();
                            string productDescription = each.getProductDescription();
                            com.hp.autopassn.core.events.AutopassEvent e = new com.hp.autopassn.core.events.FloatingEvent(com.hp.autopassn.core.events.EventType.REMOTE_COMMUTER_CHECKOUT, m_autopassGroup,
                                productCode, productVersion, productDescription, lastLicense,
                                lastLicense.FeatureID, lastLicense.FeatureVersion, com.hp.autopassn.core.events.FEATURE_TYPE.EXPLICIT_FEATURE, new com.hp.autopassn.core.license.Lock());
                            each.queueEvent(e);
                        }
                    }
                }
                result.setCheckOutfile(fileToOpen);
                result.setErrorResults(errorResults);
                }
                catch (IOException e)
                {
                    LOG.debug(CLASS, MESSAGES.getFormattedMessage("exception.unable.to.write.key.into.file", argOutputFile) + e);
                    throw new AutopassNException(1008, MESSAGES.getFormattedMessage("exception.unable.to.write.key.into.file", argOutputFile));
                }
            finally
            {
                // The writer is closed before the stream it wraps, and the stream is still closed
                // when the writer was never created.
                if (w != null)
                    w.Close();
                if (f != null)
                    f.Close();
            }
            return result;
        }

        /// <summary>
        /// Keeps results whose validity equals the flag, in input order.
        /// </summary>
        private List<Result> getResults(List<Result> argAllResults, Boolean argResultTye)
        {
            List<Result> temp = new List<Result>();
            foreach (Result r in argAllResults)
            {
                if (r.isValid() == argResultTye)
                {
                    temp.Add(r);
                }
            }
            return temp;
        }

        /// <summary>
        /// This method is used to re-issue the tokens tied to the host which has 
        /// previously checkedout as per local number of personal license setting in form.
        /// <br>
        /// The above check out process would happen for all checkedout features under this LS.
        /// <br>
        /// The above check out process would not happen if there is already all token issued as per
        /// local number of personal license.
        /// <br>   
        /// This process would be done asynchronously. A local client server should make sure that all the 
        /// tokens are issued Post LS restart.
        /// <p> This method is applicable applicable for concurrent with token
        /// licenses. It works only with respect to a host that used AutopassN SDK
        /// to check-out the licenses.</p>
        /// </summary>
        /// <param name="argLicenseServer">The License Server object 
        /// identifying the license server on which the licenses
        /// should be checked-out. This argument can be null in which case the license 
        /// will be checked-out from the default license server</param>
        public List<Result> reIssueLicenses(LicenseServer argLicenseServer)
        {
            // Unlike most calls here, no missing-definition test runs before the lock is
            // validated.
            validateLock();
            FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition, m_lock,m_autopassGroup);
            return floatingLicenseHandler.reIssueTokens(argLicenseServer);

        }

        /// <summary>
        /// This method is used to check in the commuter licenses which are checked out 
        /// through remote checkout at remote side.
        /// </summary> 
        public List<Result> remoteCommuterCheckInForOtherClient(string argFileName)
        {
            // Reads a file in which every line is encrypted: the first decrypted line is a header
            // and each later line becomes a FloatingLicense. The header supplies the client
            // properties and the simple check-in results that go, together with the licenses, to
            // the handler for a remote commuter check-in.
            RemoteCommuterHandler remoteCommuterHandle = new RemoteCommuterHandler(m_autopassGroup);
            string s = null;
            List<FloatingLicense> floatinglicenselist = new List<FloatingLicense>();
            int flag = 0;
            string header = null;

            FileStream keyfile_filestream = null;
            StreamReader keyfile_streamReader = null;
            try
            {
                keyfile_filestream = new FileStream(argFileName, FileMode.Open);
                keyfile_streamReader = new StreamReader(keyfile_filestream);
                string line = null;
                FloatingLicense floatlic = new FloatingLicense();
                try
                {
                    while ((line = keyfile_streamReader.ReadLine()) != null)
                    {
                        s = CommProtocolHelper.decrpytToString(line.ToString());
                        // flag only tells the first line from the rest, and it stays 1 once the
                        // header has been read.
                        if (flag == 0)
                        {
                            flag++;
                            header = s;
                        }
                        else
                        {
                            floatlic = new FloatingLicense(s);
                            floatinglicenselist.Add(floatlic);
                        }
                    }
                }
                catch (IOException)
                {
                    throw new RemoteCommuterException(7074, MESSAGES.getFormattedMessage("info.file.currupted", argFileName));
                }
            }
            catch (FileNotFoundException)
            {
                throw new RemoteCommuterException(7074, MESSAGES.getFormattedMessage("info.file.currupted", argFileName));
            }
            catch (Exception)
            {
                // A missing file, an unreadable or undecryptable line, or bad license text all end
                // as code 7074 with the same corrupt-file message.
                throw new RemoteCommuterException(7074, MESSAGES.getFormattedMessage("info.file.currupted", argFileName));
            }
            finally
            {
                // The stream is closed first and the reader after it; an IOException from closing
                // the reader is only logged.
                if (keyfile_filestream != null) keyfile_filestream.Close();
                if (keyfile_streamReader != null)
                {
                    try
                    {
                        keyfile_streamReader.Close();
                    }
                    catch (IOException ex)
                    {
                        LOG.debug("remoteCommuterCheckInForOtherClient", ex.Message);
                    }
                }
            }
                        
            string[] allResults = null;
            string rResult = null;
            Properties commuterRequestProperties = null;
            Properties standardProperties = null;
            string[] arrayResults = null;

            // HEADER IS->STRING <REQUEST_ID> + "::" + <SIMPLECHECKIN_RESULT_STRING> + "::" + <STANDARD_<CLIENTID>_PROPSTRING>
            try
            {
                // Element 0 is not used; element 2 is read twice, once for the client ID
                // properties and once for the standard properties, and element 1 is split into the
                // individual results. An empty file leaves header null and a header with fewer
                // than three parts fails the indexing, and both end in 7074.
                allResults = Regex.Split(header, RemoteCommuterConstants.DOUBLE_COLON);
                commuterRequestProperties = remoteCommuterHandle.getClientId(allResults[2]);
                standardProperties = remoteCommuterHandle.getProperties(allResults[2]);
                arrayResults = Regex.Split(allResults[1],RemoteCommuterConstants.SEPERATOR);
            }
            catch (Exception)
            {
                throw new RemoteCommuterException(7074, MESSAGES.getFormattedMessage("info.file.currupted", argFileName));
            }
            FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition, m_lock,m_autopassGroup);
            return floatingLicenseHandler.checkIn(floatinglicenselist, true, standardProperties, commuterRequestProperties, arrayResults);
        }

        /// <summary>
        /// This method is used to check if particular features are supported on License Server.
        /// <br>
        /// This method is applicable for checking-out all implicit or
        /// explicit features.
        /// </br>
        /// <p> This method is applicable for
        /// concurrent licenses. It works only with respect to a host (or suite) that used
        /// AutopassN SDK to check-out the licenses. The activation-ID of the host (suite) is used.
        /// </p>
        /// <br>
        /// All implicit(Or explicit) features will be checked-out
        /// successfully only OR all checkouts will fail.
        /// </br>
        /// </summary>
        /// <param name="isExplicit">A flag indicating whether the
        /// check-out is explicit </param>
        /// <param name="argLicenseServer">The LicenseServer object 
        /// identifying the license server from which  the licenses
        /// should be check-out. If the LicenseServer object is null
        /// and the check-out is for implicit feature then the license will
        /// be checked-out from the license server identified in CoreReqData.cfg.
        /// If the LicenseServer object is null and the check-out is for explicit feature
        /// then the license will be checked-out from the license server identified in form.</param>
        /// <returns>True if feature is supported on given License Server and False if not.</returns>
        public bool isFeatureSupported(bool isExplicit, LicenseServer argLicenseServer)
        {
            // Explicit requests are decided on the first feature alone, implicit ones on the map
            // of all resolvable features. If the features are not all explicit or all implicit as
            // asked, code 5985 is thrown naming the first feature.
            if (m_productDefinition != null)
            {
                LOG.debug(CLASS, MESSAGES.getMessage("info.enforce.PD.notnull"));
            }
            else
            {
                throw new LicenseEnforceException(7004, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("info.enforce.pd.object.empty")));
            }

            validateLock();
            ConcurrentLicense concurrentLicense = new ConcurrentLicense(m_productDefinitionPath, m_checkOutDescription, m_lock,m_autopassGroup);
            if (isExplicit)
            {
                if (checkIfAllExplicit())
                {
                    return concurrentLicense.isFeaturedSupported( argLicenseServer, m_featureDetails[0]);
                }

            }
            else
            {
                if (checkIfAllImplicit())
                {
                    Dictionary<FeatureDetails, ProductFeature> map = getProductFeatureMap(m_featureDetails, DateTime.UtcNow);
                    return concurrentLicense.isFeaturedSupported( argLicenseServer, map);
                }
            }

            throw new AutopassNException(5985, MESSAGES.getFormattedMessage("exception.invalid.feature", m_featureDetails[0].FeatureID, m_featureDetails[0].FeatureVersion));
        }



        /// <summary>
        /// This method is used to release all the logical floating licenses locked on this host for the productDefinition
        /// </summary>       
        public List<Result> releaseAll()
        {
            List<Result> l_ResultList = new List<Result>();
            // The handler is built with a null lock instead of m_lock, and no definition or lock
            // check runs first.
            FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition, null,m_autopassGroup);
            l_ResultList = floatingLicenseHandler.releaseAll();
            return l_ResultList;
        }

        /// <summary>
        /// This method is used to release logical floating licenses locked on this host for the productDefinition
        /// <br>
        /// based on the event type and capabilities attribute of the event element under
        /// events collection element of custom PD
        /// </br>
        /// </summary>
        /// <param name="properties">Custom Properties used for the action.</param>
        /// <param name="action">Action invoking the method.</param>
        public List<Result> releaseAllByProperties(Properties properties, Request.Actions action)
        {
            List<Result> releaseResults = new List<Result>();
            // Same null-lock handler as releaseAll; the handler decides from the properties and
            // the action which licenses are released.
            FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition, null,m_autopassGroup);
            releaseResults = floatingLicenseHandler.releaseAllByProperties(properties, action);
            return releaseResults;
        }

        private static readonly Assembly PACKAGE = typeof(LicenseEnforcer).Assembly;
        /// <summary>
        /// Full type name, used as the log source by many methods here.
        /// </summary>
        private static readonly String CLASS = typeof(LicenseEnforcer).FullName;

        /// <summary>
        /// Shared by all instances; message keys used in logs and exceptions are resolved through
        /// MESSAGES.
        /// </summary>
        private static com.hp.autopassn.services.logger.Logger LOG = com.hp.autopassn.services.logger.Logger.getLogger(CLASS);
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        /// <summary>
        /// Filled by validateLock on each call and read only there.
        /// </summary>
        private com.hp.autopassn.core.config.AutopassNConfigData m_autopassJConfigData;

        private com.hp.autopassn.core.license.Lock m_lock = null;
        private String m_productDefinitionPath = null;
        private List<FeatureDetails> m_featureDetails = null;
        private com.hp.autopassn.core.pdf.ProductDefinition m_productDefinition = null;
        private string m_checkOutDescription = null;
        /// <summary>
        /// Value kept when a constructor does not assign the field itself.
        /// </summary>
        private string m_autopassGroup = "AUTOPASS_DEFAULT_GROUP";

        /// <summary>
        /// This method is used to get the product feature
        /// from the server.
        /// </summary>    
        /// <returns>
        /// Product Feature Object.
        /// </returns>  
        public com.hp.autopassn.ls.ws.ProductFeature getProductFeatureDetails(LicenseServer argLicenseServer)
        {
            // Plain pass-through to getProductFeature, so a failed server call with a library
            // exception returns null here too.
            return getProductFeature(argLicenseServer);
        }

        private Request getRequestForWS()
        {

            // Builds a full request for web-service calls from the definition's identity, the
            // configured client-server time difference, the user locale and the group's client
            // properties; getDummyRequest leaves out the last three.
            com.hp.autopassn.core.config.AutopassNConfigData configData = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData();
            Dictionary<int, List<String>> appDefPropsMap = new Dictionary<int, List<string>>();
            List<String> lockValue = m_productDefinition.ServerLockType;
            Request request = new RequestImpl();
            request.Version = "10.0";
            request.Version = "AutopassN Client";
            request.ClientServerTimeDifference = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientServerTimeDifference();

            ClientRequest clientRequest = new ClientRequestImpl();

            request.PdfID = m_productDefinition.PdfId;
            request.PdfCurrentVersion = m_productDefinition.PdfCurrentVersion.ToString();
            request.ProductCode = m_productDefinition.ProductCode;
            request.ProductVersion = m_productDefinition.ProductCurrentVersionStr;
            request.LocaleLanguage = configData.getUserDefinedLocale().ToString();
            // Client properties are fetched with no application definition map and wrapped as the
            // single custom property set.
            request.CustomProperties = new Properties[] { com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties( (Dictionary<int, List<String>>)null )};
            request.ClientRequest = clientRequest;

            return request;
        }

        /// <summary>
        /// This method is used to get the product feature
        /// from the server.
        /// </summary>    
        /// <returns>
        /// Product Feature Object.
        /// </returns>  
        public com.hp.autopassn.ls.ws.ProductFeature getProductFeature(LicenseServer argLicenseServer)
        {
            // Fetches the product feature from the server with a GET whose query names the
            // definition and the product; a library exception is logged and yields null, while
            // other exceptions reach the caller.
            string prodCode = m_productDefinition.ProductCode;
            string prodVersion = m_productDefinition.ProductCurrentVersionStr;

            //To send special characters in webservice
            try
            {
                byte[] byteProdCode = Encoding.UTF8.GetBytes(prodCode);
                prodCode = Encoding.UTF8.GetString(byteProdCode);
                byte[] byteProdVersion = Encoding.UTF8.GetBytes(prodVersion);
                prodVersion = Encoding.UTF8.GetString(byteProdVersion);
            }
            catch (Exception exc)
            {
                LOG.error("getProductFeature", exc.Message);

            }
            // pdfVersion is written with one decimal, so 2 becomes 2.0; the code and version are
            // appended without URL encoding.
            string context = "?pdfId=" + m_productDefinition.PdfId + "&pdfVersion=" + m_productDefinition.PdfCurrentVersion.ToString("0.0") +
                "&productId=" + prodCode +
                "&productVersion=" + prodVersion;

            Request request = getRequestForWS();
            try
            {
                ClientRequestResponseHandler clientReqRespHandler = new ClientRequestResponseHandler(request,m_autopassGroup);
                if (argLicenseServer != null)
                {
                    clientReqRespHandler.setLicenseServer(argLicenseServer);
                }

                com.hp.autopassn.ls.ws.ProductFeature productFeature = new com.hp.autopassn.ls.ws.ProductFeature();

                productFeature = clientReqRespHandler.processWSRequest(context, HttpMethod.GET, productFeature);
                return productFeature;

            }
            catch (AutopassNException ae)
            {
                LOG.error("getProductFeature", ae.AutopassNErrorDetails.ErrorMessage);
            }
            return null;
        }

        /// <summary>
        /// This method is used to get the product properties
        /// from the server.
        /// </summary>    
        /// <returns>
        /// Product Properties Object.
        /// </returns> 
        internal ProductProperties getProductProperties(LicenseServer argLicenseServer)
        {
            // Asks the server for product properties by the definition's unique key. Library
            // exceptions are logged by both the inner and the outer handler and rethrown
            // unchanged; any other exception becomes code -105635 carrying its message.
            try
            {
                byte[] byteProdCode = Encoding.UTF8.GetBytes(m_productDefinition.getUniqueProductDefinitionKey());
                String uniqueProdDefKey = Encoding.UTF8.GetString(byteProdCode);

                Request request = getRequestForWS();

                try
                {
                    ClientRequestResponseHandler clientReqRespHandler = new ClientRequestResponseHandler(request, m_autopassGroup);
                    if (argLicenseServer != null)
                    {
                        clientReqRespHandler.setLicenseServer(argLicenseServer);
                    }

                    ProductProperties productProp = clientReqRespHandler.getProductProperties(uniqueProdDefKey);
                    return productProp;

                }
                catch (AutopassNException ae)
                {
                    LOG.error("getProductProperties", ae.AutopassNErrorDetails.ErrorMessage);
                    throw ae;
                }
            }

            catch (Exception e)
            {
                LOG.error("getProductProperties", e.Message);


                if (e is AutopassNException)
                {

                    throw (AutopassNException)e;
                }
                else
                {
                    throw new AutopassNException(-105635, e.Message);
                }


            }


        }

        /// <summary>
        /// This method is used to get the features in
        /// the product properties from the server.    
        /// </summary> 
        /// <returns>
        /// Updated features Object.
        /// </returns> 
        internal List<com.hp.autopassn.core.Feature> getProductFeatures(LicenseServer argLicenseServer)
        {
            // Returns the definition features that the server also lists under model 1, 6 or 7, as
            // clones updated with the server's commuter flag, commuter days, secondary commuter
            // days and minimum capacity. Nothing is added unless the server's product code and
            // version equal the definition's, and a null configuration gives an empty list.
            List<com.hp.autopassn.core.Feature> features = new List<com.hp.autopassn.core.Feature>();
            try
            {
                byte[] byteProdCode = Encoding.UTF8.GetBytes(m_productDefinition.getUniqueProductDefinitionKey());
                String uniqueProdDefKey = Encoding.UTF8.GetString(byteProdCode);

                Request request = getRequestForWS();

                try
                {
                    ClientRequestResponseHandler clientReqRespHandler = new ClientRequestResponseHandler(request,m_autopassGroup);
                    if (argLicenseServer != null)
                    {
                        clientReqRespHandler.setLicenseServer(argLicenseServer);
                    }

                    com.hp.autopassn.core.ls.web.service.bean.ProductConfiguration configProd = clientReqRespHandler.getProductConfiguration(uniqueProdDefKey);
                    if (configProd != null)
                    {
                        if (m_productDefinition.ProductCode.Equals(configProd.productCode) && m_productDefinition.ProductCurrentVersionStr.Equals(configProd.productVersion))
                        {
                            if (configProd.features != null && configProd.features != null)
                            {
                                if (configProd.features.Count > 0)
                                {
                                    foreach (com.hp.autopassn.core.ls.web.service.bean.Feature featureServer in configProd.features)
                                    {
                                        //To check if license model supported is only floating
                                        if (featureServer.licenseModel == 1 || featureServer.licenseModel == 6 || featureServer.licenseModel == 7)
                                        {
                                            if (m_productDefinition.getFeatures() != null)
                                            {
                                                if (m_productDefinition.getFeatures().Count > 0)
                                                {

                                                    foreach (com.hp.autopassn.core.Feature featurePD in m_productDefinition.getFeatures())
                                                    {
                                                        com.hp.autopassn.core.Feature feature = (com.hp.autopassn.core.Feature)featurePD.Clone();
                                                        // Matches by ID and exact version; only the clone is
                                                        // edited, so the definition's own feature objects
                                                        // stay unchanged.
                                                        if (featurePD.FeatureID == featureServer.id && featurePD.FeatureVersion.Equals(featureServer.version))
                                                        {
                                                            feature.CommuterFlag = featureServer.commuterEnabled;
                                                            feature.CommuterNoOfDays = featureServer.commuterDays;
                                                            feature.setCommuterNoOfDaysSecondary(featureServer.commuterDaysSecondary);
                                                            feature.MinCapacity = featureServer.minmumCapacity;
                                                            if (!features.Contains(feature)) features.Add(feature);
                                                        }
                                                    }
                                                }

                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }

                }
                catch (AutopassNException ae)
                {
                    LOG.error("getProductProperties", ae.AutopassNErrorDetails.ErrorMessage);
                    throw ae;
                }

            }

            catch (Exception e)
            {
                LOG.error("getProductProperties", e.Message);


                if (e is AutopassNException)
                {

                    throw (AutopassNException)e;
                }
                else
                {
                    throw new AutopassNException(-105635, e.Message);
                }


            }

            return features;
        }

        /// <summary>
        /// This method is used to get the license for the token ID.
        /// </summary>   
        /// <returns>
        /// List of token license
        /// </returns>
        public List< 
        
        com.hp.autopassn.core.license.License> getTokenLicenses(LicenseServer argLicenseServer, string argTokenID)
        {
            // Fetches the licenses issued for a token ID. Each non-blank raw license arrives as
            // Base64 and is decoded to UTF-8 text in place, and the definition's feature
            // description is attached when the feature is known. Text that is not valid Base64
            // raises FormatException, which the outer handler turns into code -105635.
            List<com.hp.autopassn.core.license.License> tokenLicenses = new List<com.hp.autopassn.core.license.License>();

            try
            {
                Request request = getRequestForWS();

                try
                {
                    ClientRequestResponseHandler clientReqRespHandler = new ClientRequestResponseHandler(request, m_autopassGroup);
                    if (argLicenseServer != null)
                    {
                        clientReqRespHandler.setLicenseServer(argLicenseServer);
                    }

                    tokenLicenses = clientReqRespHandler.getLicenseForToken(argTokenID);
                    foreach (com.hp.autopassn.core.license.License license in tokenLicenses)
                    {
                        if (!string.IsNullOrWhiteSpace(license.getRawLicense()))
                        {
                            string base64StringLicense = license.getRawLicense();
                            //convert base64  string to UTF8 string
                            String licenseString = Encoding.UTF8.GetString(Convert.FromBase64String(base64StringLicense));
                            license.setRawLicense(licenseString);
                            com.hp.autopassn.core.Feature licpdFeature = com.hp.autopassn.core.pdf.helper.ProductDefinitionUtility.getFeature(m_productDefinition, license.FeatureID, license.FeatureVersion);
                            if (licpdFeature != null) license.FeatureDescription = licpdFeature.FeatureDescription;
                        }
                    }

                }
                catch (AutopassNException ae)
                {
                    LOG.error("getProductFeatures", ae.AutopassNErrorDetails.ErrorMessage);
                    throw ae;
                }

            }

            catch (Exception e)
            {
                LOG.error("getProductFeatures", e.Message);

                AutopassNException ane;
                if (e is AutopassNException)
                    ane = (AutopassNException)e;
                else
                    ane = new AutopassNException(-105635, e.Message);

                throw ane;

            }

            return tokenLicenses;
        }

        private Request getDummyRequest()
        {
            // Minimal request carrying only the definition ID and version, product code and
            // version, and an empty client request; used by the server calls that send no locale,
            // time difference or client properties.
            Request request = new RequestImpl();
            request.Version = "10.0";
            request.Version = "AutopassN Client";

            ClientRequest clientRequest = new ClientRequestImpl();
            request.PdfID = m_productDefinition.PdfId;
            request.PdfCurrentVersion = m_productDefinition.PdfCurrentVersion.ToString();
            request.ProductCode = m_productDefinition.ProductCode;
            request.ProductVersion = m_productDefinition.ProductCurrentVersionStr;
            request.ClientRequest = clientRequest;

            return request;
        }

        /// <summary>
        /// This method is used to get the product activation codes
        /// registered on License Server for a product .
        /// </summary>    
        /// <returns>
        /// List of product activation codes
        /// </returns>
        public List<String> getLicenseServerProductActivationCodes(LicenseServer argLicenseServer)
        {
            // Lists the activation codes registered on the server for this product through a query
            // built like getProductFeature's; apart from the encoding step, no exception here is
            // caught.
            string prodCode = m_productDefinition.ProductCode;
            string prodVersion = m_productDefinition.ProductCurrentVersionStr;

            //To send special characters in webservice
            try
            {
                prodCode = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(m_productDefinition.ProductCode));
                prodVersion = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(m_productDefinition.ProductCurrentVersionStr));
            }

            catch (Exception exc)
            {

            }

            string context = "?pdfId=" + m_productDefinition.PdfId + "&pdfVersion=" + m_productDefinition.PdfCurrentVersion +
                "&productId=" + prodCode +
                "&productVersion=" + prodVersion;

            Request request = getDummyRequest();
            ClientRequestResponseHandler clientReqRespHandler = new ClientRequestResponseHandler(request, m_autopassGroup);
            if (argLicenseServer != null)
            {
                clientReqRespHandler.setLicenseServer(argLicenseServer);
            }

            List<String> productActivationCodeList = clientReqRespHandler.processProductActivationCodes(context);
            return productActivationCodeList;
        }

        /// <summary>
        /// This method is used to request to send the usage to usage server
        /// from the server.
        /// </summary>    
        public void sendUsage(string argAplsURL, string argXmlStringUsageRequest, string argAplsUserAuth)
        {

            // Posts a usage document to the given URL and logs the outcome without ever throwing.
            // Statuses 401 and 200 are only logged, and any other status has its body parsed as a
            // usage response. Error code 12012 in that body triggers one upload of the product
            // definition and, if the upload returns 200, a single retry of the same post whose
            // failure is only logged.
            string className = "LicenseEnforcer:sendUsage() ";

            try
            {
                Request request = getDummyRequest();
                ClientRequestResponseHandler clientReqRespHandler = new ClientRequestResponseHandler(request,m_autopassGroup);

                HttpResponse response = clientReqRespHandler.processSendUsage(argAplsURL, argXmlStringUsageRequest, argAplsUserAuth);

                if (response != null)
                {
                    int result = response.StatusCode;

                    switch (result)
                    {
                        case 401:
                            LOG.info(className, "Usage sent failed due to UnAuthorized access");
                            break;
                        case 200:
                            LOG.debug(className, "Usage sent sucessfully");
                            break;
                        default:
                            // The body stream is rewound so it is parsed from its start; parse
                            // errors of the three listed kinds are logged and leave the response
                            // null, which skips the error handling below.
                            response.InputStream.Position = 0;
                            Stream test = response.InputStream;
                            if (test != null)
                            {
                                responseFeatureUsage r = null;

                                try
                                {
                                    r = FeatureUsageUtility.getUsageResponseFromStream(test);
                                }
                                catch (Exception ex) when (ex is System.Runtime.Serialization.SerializationException || ex is InvalidOperationException || ex is System.Xml.XmlException)
                                {
                                    LOG.debug(className, "SerializationException occured while parsing the usage response with error message: " + ex.Message);
                                }

                                if (r != null && r.errorDetail != null)
                                {

                                    if (r.errorDetail.errorCode == 12012)
                                    {
                                        //Send PD to server
                                        com.hp.autopassn.common.interfaces.Response sendPDResponse = sendProductDefinitionToServer(argAplsURL, m_productDefinitionPath, false);
                                        // The upload is called with throwException false, so a
                                        // failed upload returns null and the retry is skipped
                                        // without a log line.
                                        if (sendPDResponse != null)
                                        {
                                            if (sendPDResponse.ResponseCode == 200)
                                            {
                                                LOG.debug(className, "Product definition file sent sucessfully");
                                                HttpResponse resp = clientReqRespHandler.processSendUsage(argAplsURL, argXmlStringUsageRequest, argAplsUserAuth);
                                                if (resp != null)
                                                {
                                                    if (resp.StatusCode == 200)
                                                    {
                                                        LOG.debug(className, "Usage sent sucessfully");
                                                    }
                                                    else
                                                    {
                                                        resp.InputStream.Position = 0;
                                                        Stream test1 = resp.InputStream ;
                                                        if (test1 != null)
                                                        {
                                                            responseFeatureUsage s = null;

                                                            try
                                                            {
                                                                s = FeatureUsageUtility.getUsageResponseFromStream(test1);
                                                            }
                                                            catch (Exception ex) when (ex is System.Runtime.Serialization.SerializationException || ex is InvalidOperationException || ex is System.Xml.XmlException)
                                                            {
                                                                LOG.debug(className, "SerializationException occured while parsing the usage response with error message: " + ex.Message);
                                                            }

                                                            if (s != null && s.errorDetail != null)
                                                            {

                                                                LOG.debug(className, "Usage sent failed with error code : " + s.errorDetail.errorCode + " and error message : " + s.errorDetail.customMessage);
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                LOG.debug(className, "Product definition file sent failed with error code : " + sendPDResponse.ResponseCode + " and response " + sendPDResponse.ResponseMessage);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        LOG.debug(className, "Usage sent failed with error code : " + r.errorDetail.errorCode + " and error message : " + r.errorDetail.customMessage);
                                    }
                                }
                            }
                            break;

                    }

                }

            }
            catch (Exception ex)
            {
                // Any other exception, including ones from the retry path, ends here and is logged
                // at info level.
                LOG.info(className, "Usage sent failed due to : " + ex.Message);
            }
        }


        /// <summary>
        /// This method is used sent the product definition to server.
        /// </summary>    
        public Response sendProductDefinitionToServer(string argAplsURL, string argProductDefinitionContext, bool throwException)
        {

            // Uploads the product definition named by argProductDefinitionContext through a full
            // web-service request. Every failure is logged, and with throwException false the
            // method returns null. With it true, IO and unclassified errors become code 6002, a
            // communication error is replaced by a new one with code 6002 and a fixed message, and
            // library exceptions are rethrown as they are.
            string className = "LicenseEnforcer:sendProductDefinitionToServer()";
            Response response = null;
            try
            {
                Request request = getRequestForWS();
                ClientRequestResponseHandler clientReqRespHandler = new ClientRequestResponseHandler(request, m_autopassGroup);
                response = clientReqRespHandler.processProductDefinitionToServer(argAplsURL, argProductDefinitionContext);
            }
            catch (IOException io)
            {
                LOG.debug(className, "Product definition file sent failed due to" + io.Message);
                if (throwException)
                {
                    AutopassNException ae = new AutopassNException(6002, io.Message);
                    throw ae;

                }
            }
            catch (com.hp.autopassn.common.cf.CommunicationException ce)
            {
                LOG.debug(className, "Product definition file sent failed due to" + ce.Message);
                if (throwException)
                {
                    throw new com.hp.autopassn.common.cf.CommunicationException(6002, MESSAGES.getMessage("info.Could.not.process.Request.response.null"));
                }
            }
            catch (AutopassNException ae)
            {
                LOG.debug(className, "Product definition file sent failed due to" + ae.AutopassNErrorDetails.ErrorMessage);
                if (throwException)
                {

                    throw ae;
                }

            }
            catch (Exception e)
            {
                LOG.debug(className, "Product definition file sent failed due to" +  e.Message);
                if (throwException)
                {
                    AutopassNException ae = new AutopassNException(6002, e.Message);
                    throw ae;

                }

            }
           return response;
        }

        /// <summary>
        /// This method is used to get the License Server version.
        /// </summary>    
        /// <returns>
        /// License Server version
        /// </returns>  
        public string getAutopassLicenseServerVersion(LicenseServer argLicenseServer)
        {

            Request request = getDummyRequest();
            ClientRequestResponseHandler clientReqRespHandler = new ClientRequestResponseHandler(request, m_autopassGroup);
            if (argLicenseServer != null)
            {
                clientReqRespHandler.setLicenseServer(argLicenseServer);
            }
           // A null server leaves the handler pointed at its default server, as in every server
           // call here.
           return clientReqRespHandler.processGetAutopassLicenseServerVersion();
        }

        /// <summary>
        /// This method is used to add reservation pool
        /// </summary>    
        public ReservationPoolResponse addReservationPool(ReservationPoolRequest argRequest, LicenseServer argLicenseServer)
        {
            Request request = getDummyRequest();

            // The caller's pool request is sent as is; add, remove and search do not stamp the
            // product key, unlike the get, associate and disassociate calls.
            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(argLicenseServer, request);

            return clientReqRespHandler.addReservationPool(argRequest);

        }

        /// <summary>
        /// This method is used to remove reservation pool
        /// </summary>  
        public ReservationPoolResponse removeReservationPool(ReservationPoolRequest argRequest, LicenseServer argLicenseServer)
        {
            Request request = getDummyRequest();

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(argLicenseServer, request);

            return clientReqRespHandler.removeReservationPool(argRequest);
        }

        /// <summary>
        /// This method is used to get pool list 
        /// </summary>  
        public ResponsePoolFeatureReservation getPoolList(RequestPoolsForMap argRequest, LicenseServer argLicenseServer)
        {
            Request request = getDummyRequest();

            // The product key is written into the caller's request object, overwriting any value
            // it held.
            argRequest.uniqueProductDefinitionKey = buildUniqueProductDefinitionKey();

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(argLicenseServer, request);

            return clientReqRespHandler.getPoolList(argRequest);
        }

        /// <summary>
        /// This method is used to search pool 
        /// </summary>  
        public ReservationPoolList searchPool(RequestPoolSearch argRequest, LicenseServer argLicenseServer)
        {
            Request request = getDummyRequest();

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(argLicenseServer, request);

            return clientReqRespHandler.searchPool(argRequest);
        }

        /// <summary>
        /// This method is used to disassociate pool to feature
        /// </summary> 
        public ResponsePoolFeatureReservation disassociatePoolToFeature(PoolFeatureReservation argRequest, LicenseServer argLicenseServer)
        {
            Request request = getDummyRequest();

            argRequest.uniqueProductDefinitionKey = buildUniqueProductDefinitionKey();

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(argLicenseServer, request);

            return clientReqRespHandler.disassociatePoolToFeature(argRequest);
        }

        /// <summary>
        /// This method is used to associate pool to feature 
        /// </summary> 
        public ResponsePoolFeatureReservation associatePoolToFeature(PoolFeatureReservation argRequest, LicenseServer argLicenseServer)
        {
            Request request = getDummyRequest();

            argRequest.uniqueProductDefinitionKey = buildUniqueProductDefinitionKey();

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(argLicenseServer, request);

            return clientReqRespHandler.associatePoolToFeature(argRequest);
        }

        /// <summary>
        /// This method is used to get reservation pool details 
        /// </summary> 
        public ResponsePoolFeatureReservation getReservationPoolDetails(string poolName, string featureId, string featureVersion, LicenseServer argLicenseServer)
        {
            Request request = getDummyRequest();

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(argLicenseServer, request);

            return clientReqRespHandler.getReservationPoolDetails(poolName, featureId, featureVersion, buildUniqueProductDefinitionKey());
        }

        // To get products licensed active features
        public EnabledFeatureListResponse getProductLicenseDetails(LicenseServer argLicenseServer)
        {
            Request request = getDummyRequest();

            string uniqueProductKey = buildUniqueProductDefinitionKey();

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(argLicenseServer, request);

            return clientReqRespHandler.getProductLicenseDetails(uniqueProductKey);

        }

        /// <summary>
        /// Shared factory for the server calls: a new handler is made on each call and pointed at
        /// the given server when one is supplied, otherwise it keeps its default.
        /// </summary>
        private ClientRequestResponseHandler getClientRequestResponseHandlerInstance(LicenseServer argLicenseServer, Request request)
        {
            ClientRequestResponseHandler clientReqRespHandler = new ClientRequestResponseHandler(request, m_autopassGroup);
            if (argLicenseServer != null)
            {
                clientReqRespHandler.setLicenseServer(argLicenseServer);
            }
            return clientReqRespHandler;
        }

        public licenseSummaryResponse getLicenseSummary(LicenseServer argLicenseServer)
        {
            Request request = getDummyRequest();
            // The query uses the definition ID, the one-decimal definition version and the
            // URL-encoded product code and ProductVersion, which is a different field from the
            // ProductCurrentVersionStr used by getProductFeature.
            string context="/autopass/services/v10.9.2/license/usage" + "?pdfId="+m_productDefinition.PdfId+"&pdfVersion="+m_productDefinition.PdfCurrentVersion.ToString("0.0")+"&productId="+getUrlEncodedString (m_productDefinition.ProductCode, UTF8Encoding.UTF8)+"&productVersion="+getUrlEncodedString (m_productDefinition.ProductVersion, UTF8Encoding.UTF8);
            return getClientRequestResponseHandlerInstance(argLicenseServer, request).getLicenseSummary(context);
        }

        public static string getUrlEncodedString(string argStringToConvert, Encoding argEncoding)
        {
          // Encodes by UrlEncode rules in the given encoding: spaces become + and characters such
          // as & become percent escapes, so My App&Co turns into My+App%26Co.
          return System.Web.HttpUtility.UrlEncode(argStringToConvert, argEncoding);
        }

        public string buildUniqueProductDefinitionKey()
        {
            // Joins definition ID, one-decimal definition version, product code and product
            // version with underscores: ID P1, version 2, code ABC and version 1.0 give
            // P1_2.0_ABC_1.0. Code and version are not encoded.
            return m_productDefinition.PdfId + "_" +
                  m_productDefinition.PdfCurrentVersion.ToString("0.0") + "_" +
                 m_productDefinition.ProductCode + "_" + m_productDefinition.ProductVersion;
        }

        public string buildUrlEncodedUniqueProductDefinitionKey()
        {
          // Same key with code and version URL-encoded for use inside paths and query strings, so
          // a code of A B appears as A+B.
          return  m_productDefinition.PdfId + "_" +
                m_productDefinition.PdfCurrentVersion.ToString("0.0") + "_" +
                getUrlEncodedString (m_productDefinition.ProductCode, UTF8Encoding.UTF8) + "_" + 
                getUrlEncodedString (m_productDefinition.ProductVersion, UTF8Encoding.UTF8);
        }

        /// <summary>
        /// This method is used to get the explicit 
        /// feature details from the server.
        /// This API is used to obtain the information for all explicit features
        /// </summary>    
        public FeatureListResponse getExplicitFeatureDetails(int featureId, string featureVersion, LicenseServer argLicenseServer, bool isFeatureEndPoint)
        {
            // By default the query names the whole product by its encoded unique key. With
            // isFeatureEndPoint the feature ID must be positive (7066), the version non-empty
            // (7067) and the pair defined in the definition (7064), tested in that order, and the
            // query then names only the feature, without the product key.
            string context = "/autopass/services/v1/product/features?productUniqueId=" + m_productDefinition.PdfId + "_" + m_productDefinition.PdfCurrentVersion.ToString("0.0") + "_"
                + getUrlEncodedString (m_productDefinition.ProductCode, UTF8Encoding.UTF8) + "_" + getUrlEncodedString (m_productDefinition.ProductVersion, UTF8Encoding.UTF8);

            if (isFeatureEndPoint)
            {
                if (featureId <= 0)
                {
                    throw new AutopassNException(7066, MESSAGES.getFormattedMessage("info.featureid.invalid", featureId));

                }
                if (string.IsNullOrEmpty (featureVersion))
                {
                    throw new AutopassNException(7067, MESSAGES.getFormattedMessage("info.featureversion.invalid.featureid", featureId));

                }
                if (ProductDefinitionUtility.getFeature(m_productDefinition, featureId, featureVersion) == null)
                {
                    throw new AutopassNException(7064, MESSAGES.getFormattedMessage("exception.invalid.feature.details", featureId + ":" + featureVersion));

                }
                context = "/autopass/services/v1/product/features?featureId=" + featureId + "&featureVersion=" + featureVersion;
            }
            LOG.debug ("LicenseEnforcer.getExplicitFeatureDetails()", " service url is : "+context);

            return getClientRequestResponseHandlerInstance(argLicenseServer, getDummyRequest()).getExplicitFeatureDetails(context, isFeatureEndPoint);

        }

        /// <summary>
        /// This API is used to obtain the information for all enabled features.
        /// </summary>
        public EnabledFeatureListResponse getEnabledFeatureList(LicenseServer argLicenseServer)
        {
            string context = "/autopass/services/v10.8/product/features?pdUniqueIdentifer=" + m_productDefinition.PdfId + "_" + m_productDefinition.PdfCurrentVersion.ToString("0.0") + "_"
            + getUrlEncodedString (m_productDefinition.ProductCode, UTF8Encoding.UTF8) + "_" + getUrlEncodedString (m_productDefinition.ProductVersion, UTF8Encoding.UTF8);

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(argLicenseServer, getDummyRequest());

            // The query names the product by its encoded unique key only, so all enabled features
            // of the product come back in one call.
            return clientReqRespHandler.getEnabledFeatureList(context);
        }

        /// <summary>
        /// Gets the list of active user contexts
        /// </summary>
        public FeaturesResponse getActiveUserContexts(long usageTimeInSecs, LicenseServer argLicenseServer)
        {
            string invalidArgument;
            // Zero is accepted and only negative durations fail, with code -20013 and the same
            // text as both message and custom message.
            if (usageTimeInSecs < 0)
            {
                invalidArgument = MESSAGES.getFormattedMessage("exception.invalid.argument.provided", usageTimeInSecs, "usageTimeInSecs");
                throw new AutopassNException(-20013, invalidArgument, invalidArgument);
            }

            string context = "/autopass/services/v10.9.2/features/active/userContext?uniqueProductDefinitionKey="
                + m_productDefinition.PdfId + "_" + m_productDefinition.PdfCurrentVersion.ToString("0.0") + "_"
                 + getUrlEncodedString (m_productDefinition.ProductCode, UTF8Encoding.UTF8) + "_" + getUrlEncodedString (m_productDefinition.ProductVersion, UTF8Encoding.UTF8) +
                 "&usageTimeInSec=" + usageTimeInSecs;

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(argLicenseServer, getDummyRequest());

            return clientReqRespHandler.getActiveUserContexts(context);
        }

        /// <summary>
        ///Installs the instant on license to the head node.  
        /// </summary>
        public LmsInstallInstantOnLicensesResponse installInstantOnLicense(int argFeatureID, string argFeatureVersion, string apiVersion, string uniqueInstanceId, LicenseServer argLicenseServer)
        {
            string context;
            string uniqueProdDefKey = buildUrlEncodedUniqueProductDefinitionKey();
            // apiVersion is placed into the path as given. Feature filters are added only when the
            // ID is positive and the version non-blank, and the instance ID then joins with & or
            // ?. ID 5, version 1.0 and instance abc give a path ending in
            // installInstantOn?featureId=5&featureVersion=1.0&uniqueInstanceId=abc, while the
            // instance alone gives ?uniqueInstanceId=abc.
            context = string.Format("/autopass/services/v{0}/products/{1}/license/installInstantOn", apiVersion, uniqueProdDefKey);
            if (argFeatureID > 0 && !string.IsNullOrWhiteSpace(argFeatureVersion))
            {
                context += "?featureId=" + argFeatureID +
                    "&featureVersion=" + argFeatureVersion;
            }
            if (!string.IsNullOrWhiteSpace(uniqueInstanceId))
            {
                context += (context.Contains("?") ? "&" : "?") + "uniqueInstanceId=" + uniqueInstanceId;
            }
            LOG.debug("LicenseEnforcer.installInstantOnLicense()", " service url is : "+context);

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(argLicenseServer, getDummyRequest());

            return clientReqRespHandler.installInstantOnLicense(context);
        }

        /// <summary>
        /// This method has is used to get the list of feature usages.
        /// </summary>
        public FeatureUsageListResponse getFeatureUsageDetails(string uniqueInstanceId, string apiVersion, LicenseServer argLicenseServer)
        {
            string context;
            context = string.Format("/autopass/services/v{0}/product/features", apiVersion);
            string uniqueProdDefKey = buildUrlEncodedUniqueProductDefinitionKey();
            // The query always starts with the product key, so an instance filter is always joined
            // with &.
            context += "?pdUniqueIdentifer=" + uniqueProdDefKey;
            if (!string.IsNullOrWhiteSpace(uniqueInstanceId))
            {
                context += "&uniqueInstanceId=" + uniqueInstanceId;
            }
            LOG.debug("LicenseEnforcer.getFeatureUsageDetails()", " service url is : "+ context);

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(argLicenseServer, getDummyRequest());

            return clientReqRespHandler.getFeatureUsageDetails(context);
        }

        /// <summary>
        /// This method is used to disable the instant on license.
        /// </summary>
        public LmsInstallInstantOnLicensesResponse disableInstantOnLicensePerInstance(int featureId, string featureVersion, string uniqueInstanceId, LicenseServer licenseServer, string apiVersion)
        {
            string prodKey = buildUrlEncodedUniqueProductDefinitionKey();
            // Disabling sends its parameters in a request object, with the encoded product key as
            // identifier, instead of in the query string.
            instantDetailRequest instantDetailReq = new instantDetailRequest();
            instantDetailReq.productIdentifier = prodKey;
            instantDetailReq.featureId = featureId;
            instantDetailReq.featureVersion = featureVersion;
            instantDetailReq.instanceId = uniqueInstanceId;
            string context = string.Format("/autopass/services/v{0}/products/license/instantOn/disable", apiVersion);
            LOG.debug("LicenseEnforcer.disableInstantOnLicensePerInstance()", " service url is : "+ context);

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(licenseServer, getDummyRequest());

            return clientReqRespHandler.disableInstantOnLicensePerInstance(instantDetailReq, context);
        }

        /// <summary>
        /// This method is used to change the state of named user licenses based on the implementation of the Named User Strategy plug-in
        /// </summary>
        public responseNamedUser performNamedUserOperations(List<NamedUserLicense> namedUserLicense, LicenseServer licenseServer, string action, string apiVersion)
        {
            // The caller's list is copied into the wrapper, and the wrapper's inner list is what
            // the request carries; a null argument makes AddRange throw ArgumentNullException.
            NamedUserLicenseList namedUserLicenseList = new NamedUserLicenseList();
            namedUserLicenseList.namedUserLicense.AddRange(namedUserLicense);
            requestNamedUser requestNamedUser = new requestNamedUser();
            requestNamedUser.namedUserLicenseList = namedUserLicenseList.namedUserLicense;
            string context = String.Format("/autopass/services/v{0}/nameduser", apiVersion);
            LOG.debug("LicenseEnforcer.performNamedUserOperations()", " service url is : "+context);

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(licenseServer, getDummyRequest());

            return clientReqRespHandler.performNamedUserOperations(requestNamedUser, context, action);
        }

        /// <summary>
        /// This method is used to get the licenses mapped to named users.
        /// </summary>
        public responseNamedUserDetail getMappedNamedUsers(string licenseId, int featureId, string featureVersion, LicenseServer licenseServer, string apiVersion)
        {
            // Each filter is optional and added only when set (licence ID non-blank, feature ID
            // positive, version non-blank), while the product key is always present.
            string context = string.Format("/autopass/services/v{0}/nameduser", apiVersion);
            string uniqueProdDefKey = buildUrlEncodedUniqueProductDefinitionKey();
            context += "?productIdentifier=" + uniqueProdDefKey;
            if (!string.IsNullOrWhiteSpace(licenseId))
            {
                context += "&licenseID=" + licenseId;
            }
            if (featureId > 0)
            {
                 context += "&featureId=" +  featureId;
            }
            if (!string.IsNullOrWhiteSpace(featureVersion))
            {
                context += "&featureVersion=" + featureVersion;
            }
            LOG.debug("LicenseEnforcer.getMappedNamedUsers()", " service url is : " + context);

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(licenseServer, getDummyRequest());

            return clientReqRespHandler.getMappedNamedUsers(context);
        }

        /// <summary>
        /// This method is used to request for user context(s).
        /// </summary>
        public customClientResponse requestUserContext(string userContext, int featureId, string featureVersion, int capacity, ConcurrentLicenseOperation concurrentLicenseOperation, List<CustomAttribute> customAttribute, LicenseServer licenseServer, string apiVersion)
        {
            // Builds the request body from the caller's values plus the definition's identity;
            // attributes are attached only when the list is non-empty, otherwise the field keeps
            // its default.
            customRequestContext customRequestCtx = new customRequestContext();
            customRequestCtx.userContext = userContext;
            customRequestCtx.featureID = featureId;
            customRequestCtx.featureVersion = featureVersion;
            customRequestCtx.capacity = capacity;
            customRequestCtx.licenseOperation = concurrentLicenseOperation;
            if (customAttribute != null && customAttribute.Count != 0)
            {
                customRequestCtx.attributeList = customAttribute;
            }
            customRequestCtx.pdfID = m_productDefinition.PdfId;
            customRequestCtx.pdfCurrentVersion = m_productDefinition.PdfCurrentVersion.ToString("0.0");
            customRequestCtx.productCode = m_productDefinition.ProductCode;
            customRequestCtx.productVersion = m_productDefinition.ProductVersion;

            string context = string.Format("/autopass/services/v{0}/license/requestcontext", apiVersion);
            LOG.debug("LicenseEnforcer.requestUserContext()", " service url is : "+context);

            ClientRequestResponseHandler clientReqRespHandler = getClientRequestResponseHandlerInstance(licenseServer, getDummyRequest());
            customClientResponse clientResponse = new customClientResponse();
            // Posted through the generic handler method; the object returned by the handler
            // replaces the one passed in and is what the caller receives.
            clientResponse = clientReqRespHandler.processPostRequest<customRequestContext, customClientResponse>(customRequestCtx, clientResponse, context, "requestUserContext");

            return clientResponse;
        }
    }
}
