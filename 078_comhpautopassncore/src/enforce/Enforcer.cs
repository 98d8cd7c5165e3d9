/*
 * Enforces licenses for one configuration group. It loads a product definition, reads the stored
 * licenses for it and validates each one. It then turns them into typed objects, merges those that
 * share a feature id and version, and filters the merged set through a RuleEngine into explicit or
 * implicit reportable lists. The product-feature methods build on those lists to report whether a
 * feature can run, which licenses back it and which enabler combinations are satisfied. Licenses
 * of the NON_IO password type also pass through a per-feature secret key, whose install date and
 * used-day count set their remaining days and expiry; the last key used is cached in instance
 * fields shared by setSecretKey and getSecretKey.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Reflection;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.autopassntracker;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.config.scheduler;
using com.hp.autopassn.core.consumable;
using com.hp.autopassn.core.enforce.engine;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.license.server;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.secretkey;
using com.hp.autopassn.core.util;
using com.hp.autopassn.core.vud;
using com.hp.autopassn.core.vuh;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.exception.crypto;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.services.logger;


namespace com.hp.autopassn.core.enforce
{
	using KeyValuePair = System.Collections.Generic.KeyValuePair<string, License>;

	public class Enforcer
	{
		#region Constants and Static variables
		
		private static readonly Assembly PACKAGE = typeof(Enforcer).Assembly;
		/// <summary>
		/// Full type name, handed to the logger factory and reused as the context argument of
		/// several debug calls.
		/// </summary>
		private static readonly string CLASS = typeof(Enforcer).FullName;
		/// <summary>
		/// Created once in the static constructor from CLASS, so every instance shares the same
		/// logger.
		/// </summary>
		private static Logger LOG;
		/// <summary>
		/// Message source: calls look up text by key, and getFormattedMessage also inserts the
		/// given arguments into it.
		/// </summary>
		private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

		/// <summary>
		/// Most recently loaded secret key; it belongs to the pair held in m_featureId and
		/// m_featureVersion, and getSecretKey returns it without a store lookup while both still
		/// match the request.
		/// </summary>
		private SecretKey m_secretKey;
        private int m_featureId;
        private string m_featureVersion;
        private string m_autopassGroup;

        #endregion
        /// <summary>
        /// Explicit/implicit store read from the group's configuration at construction; it is a
        /// public field, so callers can replace it.
        /// </summary>
        public ExplicitImplicitStore m_explicitImplicitStore;

		/// <summary>
		/// Runs once before the class is first used, so LOG is ready before any instance method
		/// logs.
		/// </summary>
		static Enforcer()
		{
			LOG = Logger.getLogger(CLASS);
		}
		/// <summary>
		/// this is the default constructor that sets the default values
		/// </summary>
        public Enforcer(string argAutopassGroup)
		{
            // The group name decides which configuration every later lookup uses, including the
            // secret key store and the licenses read through LicenseUtility; it stays fixed for
            // the life of the instance.
            this.m_autopassGroup = argAutopassGroup;
            m_explicitImplicitStore = ConfigurationManager.getConfiguration(m_autopassGroup).getExplicitImplicitStore();
		}

		/// <summary>
		/// put the parammeter values into appropritate memeber variables
		/// </summary>
		/// <param name="argSecretKey">secret key in the current form</param>
		/// <param name="argFeatureId">feature id</param>
		/// <param name="argFeatureVersion">feature version</param>

        private void setSecretKey(SecretKey argSecretKey, int argFeatureId, string argFeatureVersion)
		{
            // Records the key together with its feature identity, so a later getSecretKey call for
            // the same id and version returns this key from the cache instead of reading the
            // store.
            m_featureId = argFeatureId;
            m_featureVersion = argFeatureVersion;
            m_secretKey = argSecretKey;
		}

		/// <summary>
		/// get the secret key
		/// </summary>
		/// <param name="argFeatureId">feature id</param>
		/// <param name="argFeatureVersion">feature version</param>
		/// <returns> the authentic secret key</returns>


        private SecretKey getSecretKey(int argFeatureId, string argFeatureVersion)
		{
            // Cache check: the store is consulted only when no key is cached or the requested id
            // or version differs from the cached pair; a cached key for 5:1.0 is returned again
            // for 5:1.0, while a request for 5:2.0 triggers a reload.
            if (m_secretKey == null || m_featureId != argFeatureId || !argFeatureVersion.Equals(m_featureVersion))
			{
				try
				{
                    SecretKeyStore secretKeyStore = ConfigurationManager.getConfiguration(m_autopassGroup).getSecretKeyStore();
					SecretKey inSecretKey = null;
                    // The identity fields are updated before the lookup, while m_secretKey is
                    // replaced only after the migrated check below succeeds.
                    this.m_featureId = argFeatureId;
                    this.m_featureVersion = argFeatureVersion;

                    inSecretKey = secretKeyStore.getSecretKey(argFeatureId, argFeatureVersion);

					// A key whose BIsMigrated flag is false is refused; the message names the
					// feature as id:version.
					if(!inSecretKey.BIsMigrated)
					{
						Object[] params1 = {(m_featureId + ":" + m_featureVersion)};
                        throw new SecretKeyNotValidException(ErrorCodes.SecretKeyNotValidException, MESSAGES.getFormattedMessage("exception.invalid.secretkey", params1));
					}
                    this.m_secretKey = inSecretKey;
				}
                catch (AutopassNException ex)
				{
					// Errors of the base exception type raised in this block are rethrown as
					// LicenseEnforceException with the same error details, so callers handle a
					// single exception type.
					throw new LicenseEnforceException(ex.AutopassNErrorDetails);
				}
			}
			return m_secretKey;
		}

		/// <summary>
		/// this method returns the licenses of the product context provided as the input
		/// There can be explicit or normal (implicit) licenses. Use the boolean variable to understand the type of licenses that want to be be collected
		/// </summary>
		/// <param name="argProductContext">product context</param>
		/// <param name="argExplicit">boolean value indicating the type of license to be collected</param>
		/// <param name="argLock">set of lock parameters</param>
		/// <returns>list of licenses of the product context provided as the input</returns>
		/// <exception cref="LicenseEnforceException"></exception>
        public List<License> getAllAggregatedLicenses(String argProductContext, bool argExplicit, Lock argLock)
		{
            // Produces the licenses of one product context in four stages. First it reads all
            // licenses of the product definition. Then getTempLicensesMap drops overridden
            // licenses and clones the rest. Next getAllExplicitAggregatedLicenses validates and
            // merges them per feature id and version. Finally the rule engine runs and
            // getAggregatedLicenses keeps either the explicit or the implicit reportable licenses.
            // A missing product definition, an empty license set or a lookup failure all end in
            // LicenseEnforceException.
            List<License> explicitLicenses = new List<License>();
			// The current UTC time is the reference date for validation; it is passed by value, so
			// any change made during validation stays inside the aggregation call.
			DateTime curDate = DateTime.UtcNow;
			ProductDefinition productDefinition = this.getProductDefinition(argProductContext);
			if (productDefinition != null)
			{
				LOG.debug(CLASS, MESSAGES.getMessage("info.enforce.PD.notnull"));
				Dictionary<String, License> licenses;
				try
				{
					licenses = LicenseUtility.getLicenses(productDefinition, m_autopassGroup);

                    // The boolean result of logLicenseException only selects the message used when
                    // no licenses came back: true gives the permission-denied text, false the
                    // no-product-license text.
                    Boolean ExceptionFlag = LicenseUtility.logLicenseException("getAllAggregatedLicenses(String argProductContext, boolean argExplicit, Lock argLock)");
					// A null or empty license set is a failure here, never an empty result.
					if (NullUtils.isNull(licenses) || licenses.Count == 0)
					{
                        if (ExceptionFlag)
                            throw new LicenseEnforceException(ErrorCodes.EvaluateFailed, MESSAGES.getMessage("exception.permission.denied.to.view.license.details"));
                        else
                            throw new LicenseEnforceException(ErrorCodes.EvaluateFailed, MESSAGES.getMessage("info.enforce.product.specific.license"));   
					}
				}
				catch (LicenseNotFoundException lnfe)
				{
					// A missing-license error from the store is rewrapped with its details, so
					// this method throws only LicenseEnforceException.
					throw new LicenseEnforceException(lnfe.AutopassNErrorDetails);
				}


                // Order matters: overridden licenses are removed before merging, and merging
                // finishes before the rule engine runs, so the engine receives one merged license
                // per feature id and version.
                List<License> aggragatedExplictLicenses = getAllExplicitAggregatedLicenses(productDefinition, getTempLicensesMap(licenses), argLock, curDate);
                List<License> finalLicenses = applyRuleEngine(productDefinition, aggragatedExplictLicenses);
                explicitLicenses = getAggregatedLicenses(productDefinition, finalLicenses, argExplicit, argLock, argProductContext);
                
            }
			else
			{
                // A null product definition is reported with the PDF builder error code rather
                // than returned as an empty list.
                throw new LicenseEnforceException(ErrorCodes.PDFBuilderFailed, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("info.enforce.pd.object.empty")));
			}

			return explicitLicenses;
		}


        public List<License> getAllAggregatedLicenses(string argProductContext, bool argExplicit, Lock argLock,ref DateTime ExpDate)
        {
            // Same stages as the first overload, but the rule engine call and the
            // explicit/implicit filter are done inline. As a result, explicit licenses get no VUD,
            // VUH, consumable or tracker usage data, and implicit ones get no locked capacity.
            List<License> explicitLicenses = new List<License>();

            List<License> explicitAggregatedLicenses = new List<License>();
            ProductDefinition productDefinition = this.getProductDefinition(argProductContext);
            if (productDefinition != null)
            {
                LOG.debug(CLASS, MESSAGES.getMessage("info.enforce.PD.notnull"));
                Dictionary<String, License> licenses;
                try
                {
                    licenses = LicenseUtility.getLicenses(productDefinition, m_autopassGroup);

                    Boolean ExceptionFlag = LicenseUtility.logLicenseException("getAllAggregatedLicenses(String argProductContext, boolean argExplicit, Lock argLock, Date ExpDate)");
                    if (NullUtils.isNull(licenses) || licenses.Count == 0)
                    {
                        if (ExceptionFlag)
                            throw new LicenseEnforceException(ErrorCodes.EvaluateFailed, MESSAGES.getMessage("exception.permission.denied.to.view.license.details"));
                        else
                            throw new LicenseEnforceException(ErrorCodes.EvaluateFailed, MESSAGES.getMessage("info.enforce.product.specific.license"));	  
                    }
                }
                catch (LicenseNotFoundException lnfe)
                {
                    throw new LicenseEnforceException(lnfe.AutopassNErrorDetails);
                }


                 // ExpDate is a ref parameter of this method but is passed by value here, so
                 // changes made during validation inside the merge step do not reach the caller's
                 // variable.
                 explicitAggregatedLicenses = getAllExplicitAggregatedLicenses(productDefinition, getTempLicensesMap(licenses), argLock, ExpDate);

                 RuleEngine objRuleEngine = new RuleEngine();
				List<License> finalLicenses;
				try
				{
                    // Rule engine failures are rewrapped with their error details as
                    // LicenseEnforceException.
                    finalLicenses = objRuleEngine.getFinalLicenses(productDefinition, explicitAggregatedLicenses);
				}
				catch (RuleEngineException ex)
				{
					throw new LicenseEnforceException(ex.AutopassNErrorDetails);
				}

				int len = finalLicenses.Count;

				LOG.debug("getAllAggregatedLicenses", MESSAGES.getFormattedMessage("info.enforce.size.rule.engine", len));

				IList<string> nodeType = productDefinition.getNodeType();

				for (int count = 0; count < len; count++)
				{

					License tmpLicense = finalLicenses[count];

					LOG.debug("getAllAggregatedLicenses", MESSAGES.getFormattedMessage("info.enforce.processing.lic", tmpLicense.DecryptedLicense));

					// A license whose feature id is not found in the product definition is skipped
					// without a message, in both the explicit and the implicit branch.
					Feature featureObj = ProductDefinitionUtility.getFeature(productDefinition, tmpLicense.FeatureID);
					if (!NullUtils.isNull(featureObj))
					{
						// Explicit mode keeps only features flagged IsExplicit and copies the
						// feature description onto the license; implicit mode keeps features that
						// are not explicit and are also Reportable.
						if (argExplicit)//TO FETCH EXPLICIT ONLY LICENSES
						{
							if (featureObj.IsExplicit)
							{
								// A feature the product definition lists as an IO feature has the
								// license's PasswordType set to NON_IO before the license is
								// returned.
								if (ProductDefinitionUtility.isIOFeature(productDefinition,featureObj.FeatureID)) {
                                    tmpLicense.PasswordType = License.NON_IO;
								}
								tmpLicense.FeatureDescription = featureObj.FeatureDescription;
								LOG.debug("getAllAggregatedLicenses", MESSAGES.getFormattedMessage("info.enforce.adding.lic", tmpLicense.DecryptedLicense));

                                // Every returned license passes through setExpiryDateToMidnight
                                // just before it is added to the list.
                                LicenseUtility.setExpiryDateToMidnight(tmpLicense);

								explicitLicenses.Add(tmpLicense);
							}
						}
						else{
						//TO FETCH AGGREGATED IMPLICIT LICENSES (NORMAL REPORTABLE FEATURE LICENSES)   
							if (!featureObj.IsExplicit && featureObj.Reportable )
							{
								if (ProductDefinitionUtility.isIOFeature(productDefinition, featureObj.FeatureID)) {
                                    tmpLicense.PasswordType = License.NON_IO;
								}
                                LicenseUtility.setExpiryDateToMidnight(tmpLicense);
								explicitLicenses.Add(tmpLicense);
							}
						}
                    }
                }
            }
            else
            {
                throw new LicenseEnforceException(ErrorCodes.PDFBuilderFailed, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("info.enforce.pd.object.empty")));
            }

            return explicitLicenses;
        }

		/// <summary>
		/// this method returns list of licenses of a feature of which the details are provided as the input
		/// It can provide explicit as well as normal licesnes of a particular feature
		/// </summary>
		/// <param name="argFeatureID">featureId</param>
		/// <param name="argFeatureVersion">feature version</param>
		/// <param name="argProductContext">product context</param>
		/// <param name="argExplicit">boolean value indicating the type of license to be collected</param>
		/// <param name="argLock">list of Lock objects</param>
		/// <param name="argExpDate">expected expiry date</param>
		/// <returns></returns>
		/// <c>AutopassNException</c> 


        public List<License> getAllAggregatedLicenses(int argFeatureID, string argFeatureVersion, string argProductContext, bool argExplicit, Lock argLock, DateTime argExpDate)
		{
            // Feature-scoped variant. When a real feature id (not -1) and a non-null version are
            // given, getProductFeature first checks the feature and builds its ProductFeature,
            // which can change argExpDate through its ref parameter, and the licenses are then
            // fetched for that feature. Otherwise all licenses of the context are fetched. Both
            // paths then run the same cleanup, merge, rule engine and filter stages as the first
            // overload.
            List<License> explicitLicenses = new List<License>();
			ProductDefinition productDefinition = this.getProductDefinition(argProductContext);
			if (productDefinition != null)
			{
				LOG.debug(CLASS, "productDefinition is not null");
				Dictionary<String, License> licenses;
				// if user wants to validate with feature ID and version
                if (argFeatureID != -1 && argFeatureVersion != null)
				{
					// step 1. Validate feature ID and version
					ProductFeature productFeature = getProductFeature(argProductContext, argFeatureID, argFeatureVersion, argLock, ref argExpDate);
					// step 2. Get pre-set license by Feature ID and version
					licenses = getLicenses(argProductContext, productFeature);
				}
				else
				{
					// step 2. Get pre-set license by Feature ID and version
					licenses = getLicenses(argProductContext);
				}
                // The local argExpDate, possibly adjusted by getProductFeature above, becomes the
                // validation reference date; because this method takes it by value, the caller's
                // date is never changed.
                List<License> aggragatedExplictLicenses = getAllExplicitAggregatedLicenses(productDefinition, getTempLicensesMap(licenses), argLock, argExpDate);
                List<License> finalLicenses = applyRuleEngine(productDefinition, aggragatedExplictLicenses);
                explicitLicenses = getAggregatedLicenses(productDefinition, finalLicenses, argExplicit, argLock, argProductContext);
                
            }
			else
			{
                throw new LicenseEnforceException(ErrorCodes.PDFBuilderFailed, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("info.enforce.pd.object.empty")));
			}
			return explicitLicenses;
		}

        protected List<License> getAggregatedLicenses(ProductDefinition argProductDefinition, List<License> argFinalLicenses, bool argExplicit, Lock argLock, String argProductContext)
		{
            // Filters rule engine output into the returned list and, for explicit licenses, fills
            // in live usage figures. Each license object is modified in place and that same
            // instance is added, so anyone holding argFinalLicenses sees the changes.
            List<License> explicitLicenses = new List<License>();
			// Node types are parsed to integers up front; a non-numeric entry makes int parsing
			// throw FormatException before any license is processed.
			IList<int> nodeType = getNodeType(argProductDefinition);
			int len = argFinalLicenses.Count;
			LOG.debug("getAggregatedLicenses", MESSAGES.getFormattedMessage("info.enforce.size.rule.engine", len));
			for (int count = 0; count < len; count++)
			{
				License tmpLicense = argFinalLicenses[count];
                // Licenses for the clock tamper feature id are never returned by this method,
                // whatever the explicit flag.
                if (!(tmpLicense.FeatureID == ClockTamper.CLOCK_TAMPER_FEATURE_ID))
                {
                    LOG.debug("getAggregatedLicenses", MESSAGES.getFormattedMessage("info.enforce.processing.lic", tmpLicense.DecryptedLicense));
                    Feature featureObj = ProductDefinitionUtility.getFeature(argProductDefinition, tmpLicense.FeatureID);
                    if (!NullUtils.isNull(featureObj))
                    {
                        if (argExplicit)
                        {
                            if (featureObj.IsExplicit)
                            {
                                // For an explicit license, each usage-tracked feature set (VUD,
                                // VUH, consumable, tracker) is scanned for an entry with the same
                                // feature id. On a match, the tracking info for that id and
                                // version is read and copied onto the license.
                                HashSet<Feature> setVUDFeatures = ProductDefinitionUtility.getExplicitVUDFeature(argProductDefinition);
                                if (setVUDFeatures != null)
                                {
                                    foreach (Feature vudfeature in setVUDFeatures)
                                    {
                                        Feature fv = vudfeature;
                                        if (fv.FeatureID == featureObj.FeatureID)
                                        {
                                            VUDTrackingInfo objVUDTrackingInfo = LicenseUtility.getVUDInfoByFeatureID(argProductContext, fv.FeatureID, fv.FeatureVersion, argLock, m_autopassGroup);
                                            // The cast relies on the merge step having built a
                                            // VUDLicense for this feature; a license of any other
                                            // runtime type would throw InvalidCastException.
                                            VUDLicense vudLicense = (VUDLicense)tmpLicense;
                                            vudLicense.PeakConsumptionLong = objVUDTrackingInfo.PeakConsumptionLong;
                                            vudLicense.TimeOfLastConsumption = objVUDTrackingInfo.TimeOfLastConsumption;
                                            vudLicense.ActualCapacityLong = tmpLicense.ActualCapacityLong;
                                            // Capacity is available plus peak minus current
                                            // consumption, and start-minute capacity is available
                                            // plus peak; available 40, peak 70 and current 10 give
                                            // capacity 100 and start-minute capacity 110.
                                            vudLicense.CapacityLong = objVUDTrackingInfo.AvailableCapacityLong + objVUDTrackingInfo.PeakConsumptionLong - objVUDTrackingInfo.CurrentConsumption;
                                            vudLicense.StartMinuteCapacityLong = objVUDTrackingInfo.AvailableCapacityLong + objVUDTrackingInfo.PeakConsumptionLong;
                                        }
                                    }
                                }

                                HashSet<Feature> setVUHFeatures = ProductDefinitionUtility.getExplicitVUHFeature(argProductDefinition);
                                if (setVUHFeatures != null)
                                {
                                    foreach (Feature vuhFeature in setVUHFeatures)
                                    {
                                        Feature fv = vuhFeature;
                                        if (fv.FeatureID == featureObj.FeatureID)
                                        {
                                            VUHTrackingInfo objVUHTrackingInfo = LicenseUtility.getVUHInfoByFeatureID(argProductContext, fv.FeatureID, fv.FeatureVersion, argLock, m_autopassGroup);
                                            // Same cast precondition as for VUD, here on
                                            // VUHLicense.
                                            VUHLicense vuhLicense = (VUHLicense)tmpLicense;
                                            vuhLicense.PeakConsumption = objVUHTrackingInfo.PeakConsumptionLong;
                                            vuhLicense.TimeOfLastConsumption = objVUHTrackingInfo.TimeOfLastConsumption;
                                            vuhLicense.ActualCapacityLong = tmpLicense.ActualCapacityLong;
                                            // VUH figures follow the VUD formulas but use
                                            // CurrentConsumptionLong; available 20, peak 30 and
                                            // current 5 give capacity 45 and start-minute capacity
                                            // 50.
                                            vuhLicense.CapacityLong = objVUHTrackingInfo.AvailableCapacityLong + objVUHTrackingInfo.PeakConsumptionLong - objVUHTrackingInfo.CurrentConsumptionLong;
                                            vuhLicense.StartMinuteCapacity = objVUHTrackingInfo.AvailableCapacityLong + objVUHTrackingInfo.PeakConsumptionLong;
                                        }
                                    }
                                }

                                HashSet<Feature> setConsumableFeatures = ProductDefinitionUtility.getExplicitConsumableFeature(argProductDefinition);
                                if (setConsumableFeatures != null)
                                {
                                    foreach (Feature consumableFeature in setConsumableFeatures)
                                    {
                                        Feature fv = consumableFeature;
                                        if (fv.FeatureID == featureObj.FeatureID)
                                        {
                                            ConsumptionInfo consumptionInfo = LicenseUtility.getConsumableInfoByFeatureID(argProductContext, fv.FeatureID, fv.FeatureVersion, argLock, m_autopassGroup);
                                            // Consumable licenses take the available capacity from
                                            // the tracking info directly, with no peak or current
                                            // adjustment.
                                            ConsumableLicense consumableLicense = (ConsumableLicense)tmpLicense;
                                            consumableLicense.TimeOfLastConsumption = consumptionInfo.TimeOfLastConsumption;
                                            consumableLicense.ActualCapacityLong = tmpLicense.ActualCapacityLong;
                                            consumableLicense.CapacityLong = consumptionInfo.AvailableCapacity;
                                        }
                                    }
                                }

                                HashSet<Feature> setTrackerFeatures = ProductDefinitionUtility.getExplicitLCFeature(argProductDefinition);
                                if (setTrackerFeatures != null)
                                {
                                    // Expired licenses are removed before tracker info is read;
                                    // this runs once for each explicit license processed while the
                                    // tracker feature set is non-null, not once per call.
                                    LicenseRemovalAfterExpiry licRemove = new LicenseRemovalAfterExpiry(m_autopassGroup);
                                    licRemove.removeExpiredLicense();
                                    foreach (Feature lcFeature in setTrackerFeatures)
                                    {
                                        Feature fv = lcFeature;
                                        if (fv.FeatureID == featureObj.FeatureID)
                                        {
                                            TrackerTrackingInfo trackerTrackingInfo = LicenseUtility.getLCInfoByFeatureID(argProductContext, fv.FeatureID, fv.FeatureVersion,argLock, m_autopassGroup);
                                            TrackerLicense trackerLicense = (TrackerLicense)tmpLicense;
                                            trackerLicense.TimeOfLastConsumption = trackerTrackingInfo.TimeOfLastConsumption;                                 
                                            // Tracker capacity is the actual capacity minus
                                            // current consumption, and the consumed part is
                                            // reported as locked; actual 50 with 12 in use gives
                                            // capacity 38 and locked 12.
                                            trackerLicense.CapacityLong = tmpLicense.ActualCapacityLong - trackerTrackingInfo.CurrentConsumption;
                                            trackerLicense.ActualCapacityLong = trackerLicense.ActualCapacityLong;
                                            trackerLicense.LockedCapacityLong = trackerTrackingInfo.CurrentConsumption;
                                        }
                                    }
                                }                                

                                // The IO check runs after the usage data is filled in, so an
                                // explicit IO feature is returned with PasswordType NON_IO.
                                if (ProductDefinitionUtility.isIOFeature(argProductDefinition, featureObj.FeatureID))
                                {
                                    tmpLicense.PasswordType = License.NON_IO;
                                }

                                tmpLicense.FeatureDescription = featureObj.FeatureDescription;
                                LOG.debug("getAggregatedLicenses", MESSAGES.getFormattedMessage("info.enforce.adding.lic", tmpLicense.DecryptedLicense));

                                LicenseUtility.setExpiryDateToMidnight(tmpLicense);

                                explicitLicenses.Add(tmpLicense);
                            }
                        }
                        else
                        {
                            //TO FETCH AGGREGATED IMPLICIT LICENSES (NORMAL REPORTABLE FEATURE LICENSES)   
                            if (!featureObj.IsExplicit && featureObj.Reportable)
                            {
                                if (ProductDefinitionUtility.isIOFeature(argProductDefinition, featureObj.FeatureID))
                                {
                                    tmpLicense.PasswordType = License.NON_IO;
                                }
                                // Implicit licenses report the gap between actual and available
                                // capacity as locked: actual 100 and capacity 70 give locked 30.
                                // When capacity exceeds actual, LockedCapacityLong is left as it
                                // was.
                                if (!(tmpLicense.ActualCapacityLong < tmpLicense.CapacityLong))
                                {
                                    tmpLicense.LockedCapacityLong = tmpLicense.ActualCapacityLong - tmpLicense.CapacityLong;
                                }
                                LicenseUtility.setExpiryDateToMidnight(tmpLicense);
                                explicitLicenses.Add(tmpLicense);

                            }
                        }
                    }
                }
			}
			return explicitLicenses;
		}

        private List<int> getNodeType(ProductDefinition argProductDefinition)
		{
            // Converts each node type string of the product definition to an int; int parsing
            // throws FormatException on a non-numeric entry, which aborts the caller.
            List<int> retCollection = new List<int>();
            foreach (String i in argProductDefinition.getNodeType())
			{
                retCollection.Add(Int32.Parse(i));
			}

			return retCollection;
		}

		/// <summary>
		/// this method applies the rule engine logic on the licenses provided as the input
		/// </summary>
		/// <param name="argProductDefinition">productDefinition object</param>
		/// <param name="argAggregatedExplicitLicenses">list of valid explicit licenses after biding all the nodes</param>
		/// <returns></returns>
		/// <c>LicenseEnforceException</c>
        protected List<License> applyRuleEngine(ProductDefinition argProductDefinition, List<License> argAggregatedExplicitLicenses)
		{
            List<License> finalLicenses;
			try
			{
                // A new RuleEngine is created per call, and its failure is rewrapped with the same
                // error details as LicenseEnforceException.
                finalLicenses = new RuleEngine().getFinalLicenses(argProductDefinition, argAggregatedExplicitLicenses);
			}
			catch (RuleEngineException ex)
			{
				throw new LicenseEnforceException(ex.AutopassNErrorDetails);
			}
            return finalLicenses;
		}

		/// <summary>
		/// this method returns the licenses of a specific product context and product feature provided as the inputs
		/// </summary>
		/// <param name="argProductContext">product context</param>
		/// <param name="argProductFeature">product feature</param>
		/// <returns></returns>
		/// <c>LicenseEnforceException</c>
		private Dictionary<String, License> getLicenses(String argProductContext, ProductFeature argProductFeature)
		{
            Dictionary<String, License> licenses;
			try
			{
                // Reads licenses for the context and product feature through LicenseUtility; the
                // single-argument overload below passes null as the feature.
                licenses = LicenseUtility.getLicenses(argProductContext, argProductFeature, m_autopassGroup);

                Boolean ExceptionFlag = LicenseUtility.logLicenseException("getLicenses(String argProductContext, ProductFeature argProductFeature)");
				// As in the aggregation methods, an empty result raises LicenseEnforceException,
				// and the logLicenseException flag only picks the message.
				if (NullUtils.isNull(licenses) || licenses.Count == 0)
				{
                    if (ExceptionFlag)
						throw new LicenseEnforceException(ErrorCodes.EvaluateFailed, MESSAGES.getMessage("exception.permission.denied.to.view.license.details"));  
					else
						throw new LicenseEnforceException(ErrorCodes.EvaluateFailed, MESSAGES.getMessage("info.enforce.product.specific.license"));
				}
			}
			catch (LicenseNotFoundException ex)
			{
				throw new LicenseEnforceException(ex.AutopassNErrorDetails);
			}
			return licenses;

		}

		/// <summary>
		/// returning the licenses of a specific product context 
		/// </summary>
		/// <param name="argProductContext">product context</param>
		/// <returns>licenses of a product context</returns>
		/// <exception cref="LicenseEnforceException">if the licenses cannot be returned</exception>
		private Dictionary<String, License> getLicenses(String argProductContext)
		{
			return getLicenses(argProductContext, null);
		}

		/// <summary>
		/// returns the product defintion of a specific product context 
		/// </summary>
		/// <param name="argProductContext">product context</param>
		/// <returns>product definition of that product</returns>
		/// <exception cref="LicenseEnforceException"></exception>
        public ProductDefinition getProductDefinition(String argProductContext)
		{
            // The store is obtained without the group name, so m_autopassGroup plays no part in
            // which definition is found; callers test the result for null.
            return ConfigurationManager.getProductDefinitionStore().getProductDefinition(argProductContext);
		}

        /// <summary>
        /// Validates each license, settles IO trial days for NON_IO licenses, converts the license
        /// to its typed form and merges it into a map keyed id:version; the map values are
        /// returned. ExpDate is a value parameter but goes by ref into every validate call, so an
        /// adjustment made for one license carries into the checks and day counts of the licenses
        /// after it.
        /// </summary>
        protected List<License> getAllExplicitAggregatedLicenses(ProductDefinition argProductDefinition, Dictionary<String, License> argLicenses, Lock argLock, DateTime ExpDate)
		{
            List<License> retCollection = new List<License>();
			IDictionary<String, License> tmpReturnMap = new Dictionary<String, License>();
			bool boolHasValidationFailed = false;
			LicenseValidationException licenseValidationException = null;
			foreach (var tmpLicense in argLicenses.Values)
			{
				int featureID = tmpLicense.FeatureID;
				String featureVersion = tmpLicense.FeatureVersion;
				int passowrdType = tmpLicense.PasswordType;
				// The merge key joins id and version with a colon, so feature 7 version 2.0
				// becomes 7:2.0; licenses of the same feature but different versions are never
				// merged.
				String featureKey = featureID + ":" + featureVersion;

				try
				{
                    // A false validation result drops the license unless its PasswordType is
                    // NON_IO; a NON_IO license continues to the secret key path, where it is
                    // validated again.
                    if (!LicenseUtility.validate(argProductDefinition, tmpLicense, argLock, ref ExpDate, m_autopassGroup))
					{
						if (passowrdType != License.NON_IO)
						{
							continue;
						}
					}
				}
                catch (LicenseValidationException lve)
				{
					// Only the most recent validation exception is kept, and it is thrown at the
					// end only if no license ends up in the map.
					boolHasValidationFailed = true;
					licenseValidationException = lve;
					continue;
				}

				// NON_IO branch: a usable secret key must exist for this feature before the
				// license is accepted, and that key's install date and used-day count decide the
				// days left.
				if (passowrdType == License.NON_IO)
				{
                    SecretKeyStore secretKeyStore = ConfigurationManager.getConfiguration(m_autopassGroup).getSecretKeyStore();
					SecretKey secretKey = null;
					bool isSecretKeyInvalid = false;
					try
					{
						// tyring to get the New key
						secretKey = (SecretKey)secretKeyStore.getSecretKey(featureID, featureVersion);
						
						// A stored key not flagged as migrated is handled like a missing one:
						// isSecretKeyInvalid is set, and the SecretKeyException thrown here lands
						// in the catch below, which may create a new key.
						if(!secretKey.BIsMigrated)
						{
							isSecretKeyInvalid = true;
							throw new SecretKeyException(MESSAGES.getMessage("FirstUse.is.false.and.secret.keys.missing"));
						}

						// The fetched key becomes the cached key before revalidation, so later
						// getSecretKey calls for this feature reuse it.
						setSecretKey(secretKey, featureID, featureVersion);
						//validate again after generating the key from the secret key
						try
						{
                            // If the license still fails with the key in place, setLicenseDetails
                            // fills its IO fields but the license is left out of the result; a
                            // validation exception here also leaves it out, without being
                            // recorded.
                            if (!LicenseUtility.validate(argProductDefinition, tmpLicense, argLock, ref ExpDate, m_autopassGroup))
							{
                                setLicenseDetails(tmpLicense, secretKey, ref ExpDate);
								LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("info.enforce.Secret.Keys.present.license.invalid"));
								continue;
							}
						}
						catch (LicenseValidationException)
						{
							LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("info.enforce.Secret.Keys.present.license.invalid"));
							continue;
						}
					}
					catch (SecretKeyException)//new secret key not found
					{
						try
						{
							// A missing or refused key is recovered only on first use. That
							// requires BIOStartFlag to be set or the key to have been refused
							// above, and the reference date to fall on today's UTC date; a fresh
							// key is then created and cached. In every other case the license is
							// skipped, and key store or crypto errors while creating the key are
							// rethrown as LicenseEnforceException.
							if (tmpLicense.BIOStartFlag || isSecretKeyInvalid)
							{
								// Only the year, month and day of ExpDate and of the UTC clock are
								// compared, so any time of day on the same date counts as a match.
								DateTime LicenseExpiryDate = new DateTime(ExpDate.Year, ExpDate.Month, ExpDate.Day, 0, 0, 0, 0);
								DateTime currentDate = DateTime.UtcNow;
								currentDate = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, 0, 0, 0, 0);
								if (LicenseExpiryDate == currentDate)
								{
									LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("info.enforce.activated.during.first.use"));
									//Create the secretKey
									secretKeyStore.createSecretKey(featureID, featureVersion, new SecretKey());
									//Get the SecretKey and set it to the instance so that the validate can use it
									secretKey = secretKeyStore.getSecretKey(featureID, featureVersion);
									setSecretKey(secretKey, featureID, featureVersion);
								}
								else
								{
									LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("info.enforce.not.current.date"));
									continue;
								}
							}
							else
							{
								LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("info.enforce.FirstUse.false"));
								continue;
							}
						}
						catch (SecretKeyException ex)
						{
							throw new LicenseEnforceException(ex.AutopassNErrorDetails);
						}
						catch (CryptoException cex)
						{
							throw new LicenseEnforceException(getErrorDetailsFromCrypto(cex));
						}

					}
					catch (CryptoException cex)
					{
						// Crypto errors while reading the key are rethrown with their error
						// details.
						throw new LicenseEnforceException(getErrorDetailsFromCrypto(cex));
					}

					// Above code will execute only if the license failed with old key but old key exist. So we are using it to calculate the expiry date
					int usedDayCount = secretKey.UsedDayCount;
					// Used days are the stored count plus the whole days from today's UTC date to
					// the reference date, and the rest of IODuration is added to the reference
					// date to give the expiry. For example, 5 used days, a reference date 3 days
					// ahead and IODuration 30 give 8 used days, 22 remaining and an expiry 25 days
					// from today.
					DateTime licenseExpiryDate = new DateTime(ExpDate.Year, ExpDate.Month, ExpDate.Day, 0, 0, 0, 0);
					DateTime currentDate2 = DateTime.UtcNow;


					currentDate2 = new DateTime(currentDate2.Year, currentDate2.Month, currentDate2.Day, 0, 0, 0, 0);
					long seconds = AutopassNDate.GetSecondsFromEpoch(currentDate2);
					long referencingDaySeconds = AutopassNDate.GetSecondsFromEpoch(licenseExpiryDate);
					// The seconds difference is divided by 86400 and truncated toward zero, so a
					// reference date in the past gives a negative daysDiff that lowers the
					// used-day count.
					int daysDiff = (int)((referencingDaySeconds - seconds) / 86400);
					usedDayCount = usedDayCount + daysDiff;
					DateTime dateOfInstallation = new DateTime(secretKey.DateOfInstallation.Year, secretKey.DateOfInstallation.Month, secretKey.DateOfInstallation.Day, 0, 0, 0, 0);

					// A reference date earlier than both the key's install date and today drops
					// the license.
					if (licenseExpiryDate < dateOfInstallation && licenseExpiryDate < currentDate2)
					{
						LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("exception.passed.date.not.valid"));
						continue;
					}

					int io_duration = tmpLicense.IODuration;
					int daysRemaining = io_duration - usedDayCount;
					licenseExpiryDate = licenseExpiryDate.AddDays(daysRemaining);
					// The results are written onto the input license itself, so the object taken
					// from argLicenses changes as well as the typed copy built below.
					tmpLicense.ExtExpiryDate = AutopassNDate.GetSecondsFromEpoch(licenseExpiryDate);
					tmpLicense.IODaysRemaining = daysRemaining;
					tmpLicense.IOStartDate = AutopassNDate.GetUtcSecondsFromEpoch(secretKey.DateOfInstallation);
				}//End of IOStart=true

				License returnValue = null;
				// The typed copy depends on the product definition. VUD, VUH and consumable
				// licenses are wrapped in new objects. For tracker features, an existing
				// FloatingLicense or TrackerLicense is kept as the same object as the input, and
				// anything else is wrapped in a new TrackerLicense. Every other license is cloned.
				if (ProductDefinitionUtility.isVUDLicense(argProductDefinition, tmpLicense))
				{
					returnValue = new VUDLicense(tmpLicense);
				}
				else if (ProductDefinitionUtility.isVUHLicense(argProductDefinition, tmpLicense))
				{
					returnValue = new VUHLicense(tmpLicense);
				}
				else if (ProductDefinitionUtility.isConsumableLicense(argProductDefinition, tmpLicense))
				{
					returnValue = new ConsumableLicense(tmpLicense);
				}
				else if (ProductDefinitionUtility.isLCLicense(argProductDefinition, tmpLicense))
				{
                    if (tmpLicense is FloatingLicense)
                    {
                        returnValue = (FloatingLicense)tmpLicense;
                    }
                    else if (tmpLicense is TrackerLicense)
                    {
                        returnValue = (TrackerLicense)tmpLicense;
                    }
                    else
                    {
					    returnValue = new TrackerLicense(tmpLicense);
                    }
				}
                else
                {
                        returnValue = (License)tmpLicense.Clone();
                }


                // For features with Aggregation set, licenses that share the key are merged; for
                // other features a later license with the same key replaces the earlier entry, so
                // only the last one enumerated survives.
                Feature fObj = ProductDefinitionUtility.getFeature(argProductDefinition, featureID);
                if (fObj.Aggregation)
				{
					//if this returnValue is available in the hashmap, then aggregate else directly put the value to the hashmap
					if (tmpReturnMap.ContainsKey(featureKey))
					{
						License returnValueExist = tmpReturnMap[featureKey];

						// Capacities are summed from the incoming license and the existing merged
						// entry; capacities 10 and 15 leave the entry at 25, and actual capacity
						// is summed the same way.
						long capacity = tmpLicense.CapacityLong + returnValueExist.CapacityLong;
						long actualCapacity = tmpLicense.ActualCapacityLong + returnValueExist.ActualCapacityLong;
						// The incoming license is recorded as both a capacity contributor and an
						// enabler contributor of the merged entry.
						returnValueExist.addCapacityLicense(returnValue);
						returnValueExist.addEnablerLicense(returnValue);
						returnValueExist.ActualCapacityLong = actualCapacity;
						returnValueExist.CapacityLong = capacity;
						long EXPIRYFLAG = tmpLicense.ExtExpiryDate;
						long EXPIRYFLAG2 = returnValueExist.ExtExpiryDate;
						// Expiry merge: when neither date equals EXPIRED_DATE, the earlier expiry
						// wins and brings its start date along (existing 900, incoming 600 gives
						// 600). When only the existing date is EXPIRED_DATE, the incoming one
						// replaces it. When the incoming date is EXPIRED_DATE, the existing values
						// stay.
						if (EXPIRYFLAG != CommonConstants.EXPIRED_DATE && EXPIRYFLAG2 != CommonConstants.EXPIRED_DATE)
						{
							if (EXPIRYFLAG < EXPIRYFLAG2)
							{
								returnValueExist.ExtExpiryDate = EXPIRYFLAG;
                                returnValueExist.ExtStartDate = tmpLicense.ExtStartDate;

                                // The floating expiry period follows the winning expiry only when
                                // both objects are exactly FloatingLicense, since GetType equality
                                // does not match subclasses.
                                if (returnValueExist.GetType().Equals(typeof(FloatingLicense)) && tmpLicense.GetType().Equals(typeof(FloatingLicense)))
                                {
                                    FloatingLicense fl = (FloatingLicense)returnValueExist;
                                    FloatingLicense tl=(FloatingLicense)tmpLicense;
                                    fl.setExtExpiryPeriod(tl.getExtExpiryPeriod());
                                }
							}
						}
						else if (EXPIRYFLAG != CommonConstants.EXPIRED_DATE)
						{
							returnValueExist.ExtExpiryDate = EXPIRYFLAG;
                            returnValueExist.ExtStartDate = tmpLicense.ExtStartDate;

                            if (returnValueExist.GetType().Equals(typeof(FloatingLicense)) && tmpLicense.GetType().Equals(typeof(FloatingLicense)))
                            {
                                FloatingLicense fl = (FloatingLicense)returnValueExist;
                                FloatingLicense tl = (FloatingLicense)tmpLicense;
                                fl.setExtExpiryPeriod(tl.getExtExpiryPeriod());
                            }
						}
                        returnValue = returnValueExist;
                        IList<String> nodeList = argProductDefinition.getNodeType();


                        foreach (string node in nodeList)
                        {
                            
                            // When the product definition lists node type 1 and the two licenses
                            // carry different IPAddress values, the merged entry's IPAddress
                            // becomes the literal multiple; returnValue and returnValueExist are
                            // the same object at this point.
                            int nodeType = Convert.ToInt32(node);
                            if (nodeType == 1)
                                if (!tmpLicense.IPAddress.Equals(returnValueExist.IPAddress))
                                {
                                    returnValue.IPAddress = "multiple";
                                    break;
                                }
                         }

					}
					else
					{
						// The first license of a key gets a clone of itself registered as its own
						// capacity and enabler contributor, so the merged entry's contributor
						// lists already include it when later licenses are added.
						License clonedLicense = null;
						clonedLicense = (License)returnValue.Clone();
						returnValue.addCapacityLicense(clonedLicense);
						returnValue.addEnablerLicense(clonedLicense);
					}
				}

				//We need to remove the LkeyMap, since the return value is already
				//aggregated in the accepted namespace (eg. m of m:m+m)
				tmpReturnMap.Remove(featureKey);
				//and sets back again the accepted value into the returnMap
				if (tmpReturnMap.ContainsKey(featureKey))
				{
					tmpReturnMap[featureKey] = returnValue;
				}
				else
				{
					// The key was removed just above, so this Add always runs and the key ends
					// mapped to returnValue, in both the merged and the replaced case.
					tmpReturnMap.Add(featureKey, returnValue);
				}
			}


			// If there is no license created, then return an empty list.
			if (tmpReturnMap.Count == 0)
			{
				// An empty map with a recorded validation exception throws that exception's
				// details as LicenseEnforceException; an empty map without one yields an empty
				// list.
				if (boolHasValidationFailed)
				{
					throw new LicenseEnforceException(getErrorDetailsFromLicenseValidationException(licenseValidationException));
				}
			}
            else
            {
                // The result holds one license per id:version key, in the map's enumeration order.
                foreach (var lic in tmpReturnMap.Values)
                {
                    retCollection.Add(lic);
                }
            }
            return retCollection;
		}

		public ErrorDetails getErrorDetailsFromCrypto(CryptoException argCryptoExcption)
		{
			// Returns the exception's own ErrorDetails object rather than a new one, so changes
			// made by the receiver also show on the exception.
			ErrorDetails ed = argCryptoExcption.AutopassNErrorDetails;
			return ed;
		}

        public ErrorDetails getErrorDetailsFromLicenseValidationException(LicenseValidationException LicenseValidationException)
        {
            ErrorDetails ed = LicenseValidationException.AutopassNErrorDetails;
            // Builds a new ErrorDetails holding only the error code, error message and custom
            // message; any other property of the original details is left at its default.
            return new ErrorDetails(){ ErrorCode = ed.ErrorCode, ErrorMessage = ed.ErrorMessage,CustomMessage=ed.CustomMessage };
        }

        private List<Enabler> getAllExistingExplicitEnabler(IDictionary<String, License> tempLicenses, List<String> explicitLicenseEnablers, ref DateTime argDate)
		{
            // Builds an Enabler for each enabler string whose comma-separated rule keys can all be
            // matched to licenses in tempLicenses. For each token, the licenses are searched for
            // one whose RuleEngine rule key, built from its id and version, equals the token; the
            // first match is put into the enabler. If a token finds no license, the remaining
            // tokens of that string are skipped and the enabler is left out.
            RuleEngine objRuleEngine = new RuleEngine();
            SupportClass.Tokenizer stToken = null;
            String ruleKey = null;
            bool isEnablingLicenseValid = false;
            List<Enabler> retCollection = new List<Enabler>();
            foreach (String enablerString in explicitLicenseEnablers)
			{
				// Tokens are split on commas; an enabler string with two keys where only the first
				// has a matching license is discarded.
				stToken = new SupportClass.Tokenizer(enablerString, ",");
				Enabler enabler = new Enabler(enablerString, m_autopassGroup);

				while (stToken.HasMoreTokens())
				{
					ruleKey = stToken.NextToken();
					isEnablingLicenseValid = false;
					foreach (String key in tempLicenses.Keys)
					{
						License license = new License(tempLicenses[key]);
						int featureID = license.FeatureID;
						String featureVersion = license.FeatureVersion;
						if (ruleKey.Equals(objRuleEngine.getRuleKey(featureID.ToString(), featureVersion)))
						{
							isEnablingLicenseValid = true;
							// For an IO license, expiry, days remaining and start date are
							// recomputed from the secret key, and getSecretKey may replace the
							// cached key when this feature differs from the cached one. Any
							// exception from that lookup or calculation is ignored, and the
							// license is added with its fields as they were.
							if (license.IOLicense)
							{
								try
								{
                                    setLicenseDetails(license, getSecretKey(featureID, featureVersion), ref argDate);
								}
								catch (Exception)
								{ }//At this point, enablers are expected to be valid as binding is successful before
							}
							// The match is stored under its rule key, and the search for this
							// token ends at the first match.
							enabler.putLicense(ruleKey, license);
							break;
						}
					}
					if (!isEnablingLicenseValid)
						break;
				}
				if (isEnablingLicenseValid)
				{
					retCollection.Add(enabler);
				}
			}
			return retCollection;

		}

        /// <summary>
        /// Fills in default lock values before aggregation. When the lock has no value for type
        /// 128, each node type whose values are all null, empty or the text null (any case) gets
        /// the value any, but only for node types 4 and 2. License model 1 takes its node types
        /// from ServerLockType; any other model takes them from the node type list.
        /// </summary>
        private void setDeviceIdLockValue(ProductDefinition objPDFile, Lock objLock, int licenseModel)
        {
            List<string> lockValues = new List<string>();
            List<string> nodeTypes = new List<string>();
            int nodeType = 0;
            if (licenseModel == 1)
            {
                nodeTypes = objPDFile.ServerLockType;
            }
            else
            {
                nodeTypes = objPDFile.getNodeType();
            }
            lockValues = objLock.getValue(128);
            if (lockValues == null || lockValues.Count == 0)
            {
                LOG.debug("validateNode", MESSAGES.getMessage("info.lock.value.not.set"));
                foreach (string node in nodeTypes)
                {
                    // int parsing throws FormatException on a non-numeric node type entry.
                    nodeType = int.Parse(node);
                    lockValues = objLock.getValue(nodeType);
                    bool isValueEmpty = true;
                    // A type with a null or empty value list counts as empty; a single usable
                    // value anywhere in the list makes it non-empty, whatever the other entries
                    // hold.
                    if (lockValues != null)
                    {
                        foreach (string value in lockValues)
                        {
                            if (value == null || value.Equals("null", StringComparison.InvariantCultureIgnoreCase) || value.Length == 0)
                            {
                                isValueEmpty = true;
                            }
                            else
                            {
                                isValueEmpty = false;
                                break;
                            }
                        }
                    }
                    if (isValueEmpty)
                    {
                        // Only types 4 and 2 receive the placeholder any; empty values for other
                        // node types stay unset.
                        if (nodeType == 4)
                        {
                            objLock.putValue(4, "any");
                        }
                        else if (nodeType == 2)
                        {
                            objLock.putValue(2, "any");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the run status of one non-explicit feature. After checking that the feature
        /// belongs to the product and is not explicit, it gathers the feature's explicit enabler
        /// strings and reads the product's licenses. It then fills default lock values, aggregates
        /// the implicit licenses and picks those with the feature's id and a compatible version.
        /// With a match the feature can run and takes its figures from the first match plus the
        /// explicit licenses the rule engine ties to it; without one it cannot run and is judged by
        /// its enablers alone.
        /// </summary>
        public ProductFeature getProductFeature(String argProductContext, int argFeatureID, String argFeatureVersion, Lock argLock, ref DateTime argExpDate)
		{
			// Version X, in any case, acts as a wildcard on either side of the version comparison
			// below.
			String strWVer = "X";

            List<License> licensesCollection = new List<License>();
			ProductDefinition pd = getProductDefinition(argProductContext);

			// The ProductFeature is built before the null check on the product definition and
			// receives argExpDate by ref, so its constructor can change the caller's date.
			ProductFeature productFeature = new ProductFeature(argFeatureID, argFeatureVersion, pd, argLock, ref argExpDate);
			if (pd != null)
			{
				if (ProductDefinitionUtility.isLicenseBelongs(pd, argFeatureID, argFeatureVersion))
				{
					Feature feature = ProductDefinitionUtility.getFeature(pd, argFeatureID);
					// Explicit features are rejected with ProductFeatureNotValid; only implicit
					// features are reported through this method.
					if (!feature.Explicit)
					{
						LOG.debug(CLASS, MESSAGES.getMessage("info.enforce.PD.notnull"));
						productFeature.FeatureDescription = feature.FeatureDescription;
						productFeature.FeatureID = feature.FeatureID;
						productFeature.FeatureVersion = feature.FeatureVersion;
						RuleEngine objRuleEngine = new RuleEngine();
						List<String> explicitLicenseEnablers = null;
						try
						{
							explicitLicenseEnablers = objRuleEngine.getAllExplicitEnablerList(pd, argFeatureID, argFeatureVersion);
						}
						catch (RuleEngineException ex)
						{
							throw new LicenseEnforceException(ex.AutopassNErrorDetails);
						}
						productFeature.setEnablingLicenseList(explicitLicenseEnablers);
						Dictionary<String, License> licenses = null;

						try
						{
							licenses = LicenseUtility.getLicenses(pd, m_autopassGroup);

                            // The result of logLicenseException is not used here. A missing or
                            // empty license set returns the ProductFeature with only id, version,
                            // description and enabler strings set, instead of throwing.
                            LicenseUtility.logLicenseException("getProductFeature(String argProductContext, int argFeatureID, String argFeatureVersion, Lock argLock, Date argExpDate)");

							if (NullUtils.isNull(licenses) || licenses.Count == 0)
							{
								LOG.debug("getProductFeature(String argProductContext, int argFeatureID, String argFeatureVersion, Lock argLock, Date argExpDate)", MESSAGES.getMessage("info.enforce.product.specific.license"));
                                return productFeature;
							}
						}
						catch (LicenseNotFoundException)
						{
							LOG.debug("getProductFeature(String argProductContext, int argFeatureID, String argFeatureVersion, Lock argLock, Date argExpDate)", MESSAGES.getMessage("info.enforce.product.specific.license"));
                            return productFeature;
						}

                        IDictionary<String, License> dupLicenses = new Dictionary<String, License>();
						foreach (var kv in licenses)
						{
							if (dupLicenses.ContainsKey(kv.Key))
							{
								dupLicenses[kv.Key] = kv.Value;
							}
							else
							{
								dupLicenses.Add(kv.Key, kv.Value);
							}
						}

                        // The license model comes from the first license enumerated and decides
                        // whether setDeviceIdLockValue reads ServerLockType or the node type list;
                        // the lock is changed in place before aggregation validates against it.
                        int licenseModel = licenses.Select(kv => kv.Value.getLicenseModel()).FirstOrDefault();
                        setDeviceIdLockValue(pd, argLock, licenseModel);

						// Implicit aggregation reloads and revalidates every license of the
						// product, and the explicit aggregation further below does so again; both
						// receive argExpDate by ref but forward it by value into the merge step.
						List<License> aggragatedLicenses = getAllAggregatedLicenses(argProductContext, false, argLock, ref argExpDate);
						int licensesCount = aggragatedLicenses.Count;
						License tmpLicense = null;
						String tmpFeatureVersion = null;
						for (int count = 0; count < licensesCount; count++)
						{
							tmpLicense = aggragatedLicenses[count];
							if (tmpLicense.FeatureID == argFeatureID)
							{
								tmpFeatureVersion = tmpLicense.FeatureVersion;
								// A license matches when its id equals the requested id and either
								// version is X or the two versions are equal; a request for X
								// matches license version 2.0, and a request for 1.0 matches
								// license version x or 1.0.
								if (tmpFeatureVersion.Equals(strWVer, StringComparison.InvariantCultureIgnoreCase) || argFeatureVersion.Equals(strWVer, StringComparison.InvariantCultureIgnoreCase) || tmpFeatureVersion.Equals(argFeatureVersion))
								{
									licensesCollection.Add(tmpLicense);
								}
							}
						}
                        IDictionary<String, License> tempLicenses = getTempLicensesMap(licenses);

                        // With no matching license the feature cannot run, and whether it exists
                        // depends on whether any enabler string was fully satisfied; when none
                        // was, every status flag takes its failing value and the numeric fields
                        // are set to -1 before evaluate runs.
                        if (licensesCollection.Count == 0)
						{
							productFeature.CanRun = false;

                            List<Enabler> enablerList = getAllExistingExplicitEnabler(tempLicenses, explicitLicenseEnablers,ref argExpDate);
                            productFeature.setEnablerList(enablerList);
                            
							//if enablers are invalid
							if (enablerList.Count == 0)
							{
								productFeature.Exist = false;
								productFeature.Expired = true;
								productFeature.BeforeStartDate = true;
								productFeature.ValidNode = false;
								productFeature.Overidden = true;
								productFeature.CapacityLong = -1;
								productFeature.ExtExpiryDate = -1;
								productFeature.IODaysRemaining = -1;
								productFeature.IOStartDate = -1;
								productFeature.IODuration = -1;
								productFeature.ExtStartDate = -1;
							}
							else
							{
								productFeature.Exist = true;
							}

							productFeature.evaluate(ref argExpDate);
						}
						else
						{
							//set the enablers used by the license, if invalid then the product feature may not run

                            List<Enabler> enablerList = getAllExistingExplicitEnabler(tempLicenses, explicitLicenseEnablers, ref argExpDate);
                            productFeature.setEnablerList(enablerList);
                            
							//set productFeature to run=true
							productFeature.CanRun = true;

							// take the 1st license by default as there will be one and only one license in the licensesCollection object
							License tmpCollLicense = (License)licensesCollection[0];

							// Only the first matching license supplies capacity, dates and IO
							// figures; any further matches are ignored.
							productFeature.CapacityLong = tmpCollLicense.CapacityLong;
							productFeature.ExtExpiryDate = tmpCollLicense.ExtExpiryDate;
							productFeature.IODaysRemaining = tmpCollLicense.IODaysRemaining;
							productFeature.IOStartDate = tmpCollLicense.IOStartDate;
							productFeature.IODuration = tmpCollLicense.IODuration;
							productFeature.ExtStartDate = tmpCollLicense.ExtStartDate;
							productFeature.Exist = true;
							productFeature.Expired = false;
							productFeature.BeforeStartDate = false;
							productFeature.ValidNode = true;
							productFeature.Overidden = false;

                            // No need to aggregate full license list, as feature IDs are matched ahead by calling RuleEngine.getLicenses
                            List<License> aggragatedLicensesExplict = getAllAggregatedLicenses(argProductContext, true, argLock, ref argExpDate);
                            // Explicit licenses are aggregated separately, and the rule engine
                            // picks those tied to this feature id and version as the feature's
                            // current valid licenses.
                            List<License> licenseCollections = objRuleEngine.getLicenses(pd, aggragatedLicensesExplict, argFeatureID, argFeatureVersion);
							productFeature.setCurrentValidLicense(licenseCollections);
						}
					}
					else
					{
						throw new LicenseEnforceException(ErrorCodes.ProductFeatureNotValid, MESSAGES.getMessage("exception.product.feature.not.valid"));
					}
				}
				else
				{
					throw new LicenseEnforceException(ErrorCodes.FeatureNotFoundInPdfile, MESSAGES.getMessage("exception.feature.not.found.in.pdfile"));
				}
			}
			else
			{
                throw new LicenseEnforceException(ErrorCodes.PDFBuilderFailed, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("info.enforce.pd.object.empty")));
			}
			return productFeature;
		}


		/// <summary>
		/// Recomputes the IO trial fields from the secret key. Used days are the stored count plus
		/// the whole days from today to the reference date, and the rest of IODuration is added to
		/// the reference date to give the expiry. For example, 10 used days, a reference date of
		/// today and IODuration 30 give 20 remaining and an expiry 20 days after today.
		/// </summary>
		private static void setLicenseDetails(License license, SecretKey secretKey, ref DateTime argExpDate)
		{
			int usedDayCount = secretKey.UsedDayCount;
			// DateTime.Today is the local date, while the inline calculation in
			// getAllExplicitAggregatedLicenses uses the UTC date, so near midnight the two counts
			// can be a day apart.
			DateTime currentDate2 = DateTime.Today;
			DateTime licenseExpiryDate = new DateTime(argExpDate.Year, argExpDate.Month, argExpDate.Day, 0, 0, 0, 0);
			long seconds = AutopassNDate.GetSecondsFromEpoch(currentDate2);
			long referencingDaySeconds = AutopassNDate.GetSecondsFromEpoch(licenseExpiryDate);
			int daysDiff = (int)((referencingDaySeconds - seconds) / 86400);
			usedDayCount = usedDayCount + daysDiff;
			DateTime dateOfInstallation = new DateTime(secretKey.DateOfInstallation.Year, secretKey.DateOfInstallation.Month, secretKey.DateOfInstallation.Day, 0, 0, 0, 0);
			int io_duration = license.IODuration;
			int daysRemaining = io_duration - usedDayCount;

			licenseExpiryDate = licenseExpiryDate.AddDays(daysRemaining);

			// Expiry and install date are stored as seconds since the epoch; a negative remaining
			// count puts the expiry before the reference date.
			license.ExtExpiryDate = AutopassNDate.GetSecondsFromEpoch(licenseExpiryDate);
			license.IODaysRemaining = daysRemaining;
			license.IOStartDate = AutopassNDate.GetUtcSecondsFromEpoch(secretKey.DateOfInstallation);

		}

        
		/// <summary>
		/// returns a tepLicense object with key as enabler rule and value as License
		/// </summary>
		/// <param name="argLicenses">Dictionary with key as DEVICE_ID and value as valid(!expired,satisfiesProperties) license </param>
		/// <returns>Returns a tepLicense object with key as enabler rule and value as License</returns>
		protected Dictionary<String, License> getTempLicensesMap(Dictionary<String, License> argLicenses)
		{
			// Copies the licenses into a new map of clones while honouring overrides: before a
			// license is added, every key in its OverridesLicenseList is removed from the map
			// built so far. Removal only reaches entries already added, so a license listed as
			// overridden but enumerated after the license that overrides it stays in the result.
			Dictionary<String, License> tempLicenses = new Dictionary<String, License>();

			foreach (KeyValuePair tempLicense in argLicenses)
			{
				try
				{
					License tmpLicense = (License)tempLicense.Value.Clone();
					//AutopassN only - Removing the overriden licenses from the tempLicense map
					if (tmpLicense.OverridesLicenseList.Count > 0)
					{
						foreach (String str in tmpLicense.OverridesLicenseList)
						{
							tempLicenses.Remove(str);
						}
					}
					if (tempLicenses.ContainsKey(tempLicense.Key))
					{
						tempLicenses[tempLicense.Key] = tmpLicense;
					}
					else
					{
						tempLicenses.Add(tempLicense.Key, tmpLicense);
					}
				}
				catch (NotSupportedException e)
				{
					// A license whose Clone throws NotSupportedException is logged and left out of
					// the map, and the remaining licenses are still processed.
					LOG.error("getTempLicensesMap", e.Message);
				}
			}
			return tempLicenses;
		}

        public List<License> getAllAggregatedConsumableLicenses(string argProductContext, Lock argLock)
        {
            // Reads and merges all licenses of the context without override removal, cloning, the
            // rule engine or an explicit/implicit filter, so the result holds every license that
            // validated, whatever its type. Unlike the other aggregation entry points, a null
            // product definition yields an empty list instead of an exception.
            List<License> explicitLicenses = new List<License>();
            ProductDefinition pd = this.getProductDefinition(argProductContext);


            if (pd != null)
            {
                LOG.debug(CLASS, "productDefinition is not null");
                //try evaluation only for licenses belonging to the product
                Dictionary<String, License> licenses;
                try
                {
                    licenses = LicenseUtility.getLicenses(pd, m_autopassGroup);

                    Boolean ExceptionFlag = LicenseUtility.logLicenseException("getAllAggregatedConsumableLicenses(String argProductContext, Lock argLock)");



                    if (NullUtils.isNull(licenses) || licenses.Count == 0)
                    {
                        if (ExceptionFlag)
                            throw new LicenseEnforceException(ErrorCodes.EvaluateFailed, MESSAGES.getMessage("exception.permission.denied.to.view.license.details"));
                        else
                            throw new LicenseEnforceException(ErrorCodes.EvaluateFailed, MESSAGES.getMessage("No.product.specific.license.is.found.in.the.License.File"));
                    }
                }
                catch (LicenseNotFoundException lnfe)
                {
                    throw new LicenseEnforceException(lnfe.AutopassNErrorDetails);
                }
                // The plain copy keeps the same license objects, so changes made while merging,
                // such as NON_IO expiry figures, land on the objects returned by LicenseUtility.
                Dictionary<String, License> tmpLicenses = new Dictionary<String, License>();
                foreach (var kv in licenses)
                {
                    if (tmpLicenses.ContainsKey(kv.Key))
                    {
                        tmpLicenses[kv.Key] = kv.Value;
                    }
                    else
                    {
                        tmpLicenses.Add(kv.Key, kv.Value);
                    }
                }
                // The local clock time is the reference date here, where the first overload uses
                // the UTC clock.
                DateTime expDate = DateTime.Now;
                explicitLicenses = getAllExplicitAggregatedLicenses(pd, tmpLicenses, argLock, expDate);
            }
            return explicitLicenses;
        }

        public Dictionary<String, List<License>> getLicenseType(string argProductContext, List<License> argLicenses)
        {
            // Looks up the product definition for the context and lets ProductDefinitionUtility
            // split the given licenses into named groups; a null definition is passed on without a
            // check.
            ProductDefinition pd = getProductDefinition(argProductContext);
            Dictionary<String, List<License>> list = ProductDefinitionUtility.getLicenseType(pd, argLicenses);
            return list;
        }

        public List<ProductFeature> getProductFeatureList(String argProductContext, List<Feature> argFeatureList, Lock argLock, ref DateTime ExpDate)
        {
             // Fills three caches on the ProductDefinition object whenever they are null or empty:
             // the raw license map, the implicit aggregated licenses and the explicit aggregated
             // licenses. It then evaluates every requested feature against them. Nothing in this
             // class clears these caches, so later calls with the same definition object reuse the
             // stored results, including the reference date used when they were built.
             ProductDefinition pd = getProductDefinition(argProductContext);
            // Getting of tempLicenses and caching at product defintion level
            if (pd.TempLicenses == null || (pd.TempLicenses != null && pd.TempLicenses.Count == 0))
            {
                Dictionary<String, License> licenses = null;
                try
                {
                    licenses = LicenseUtility.getLicenses(pd, m_autopassGroup);

                    LicenseUtility.logLicenseException("getProductFeatureList(String argProductContext, List<com.hp.autopassj.core.Feature> argFeatureList, Lock argLock, Date ExpDate)");

                    if (NullUtils.isNull(licenses) || licenses.Count == 0)
                    {
                        LOG.debug("getProductFeatureList(String argProductContext, List<com.hp.autopassj.core.Feature> argFeatureList, Lock argLock, Date ExpDate)", MESSAGES.getMessage("No.product.specific.license.is.found.in.the.License.File"));  
                    }
                }
                catch (LicenseNotFoundException)
                {
                    LOG.debug("getProductFeatureList(String argProductContext, List<com.hp.autopassj.core.Feature> argFeatureList, Lock argLock, Date ExpDate)", MESSAGES.getMessage("No.product.specific.license.is.found.in.the.License.File"));  
                }
                Dictionary<String, License> tempLicenses = new Dictionary<String, License>();
                // The license map is a plain copy with no override removal or cloning, and it is
                // stored only when at least one license exists, because the assignment sits inside
                // the loop.
                if (licenses != null)
                {
                    foreach (var kv in licenses)
                    {
                        if (tempLicenses.ContainsKey(kv.Key))
                        {
                            tempLicenses[kv.Key] = kv.Value;
                        }
                        else
                        {
                            tempLicenses.Add(kv.Key, kv.Value);
                        }
                        //Cache the tempLicenses
                        pd.TempLicenses =tempLicenses;
                    }
                }
            }

            // Aggregregation of licenses taking product defintion level cached aggregatedLicenses

            if (pd.AggregatedLicenses == null || (pd.AggregatedLicenses != null && pd.AggregatedLicenses.Count == 0))
            {
                // getAllAggregatedLicenses throws when the product has no licenses, so an empty
                // license store ends here in LicenseEnforceException rather than in an empty
                // cache.
                List<License> aggregatedLicenses = getAllAggregatedLicenses(argProductContext, false, argLock, ref ExpDate);
                //Cache the aggregated licenses
                pd.AggregatedLicenses = aggregatedLicenses;
            }

            // Aggregregation of explict licenses taking product defintion level cached ExplicitAggregatedLicenses
            
            if (pd.ExplicitAggregatedLicenses == null || (pd.ExplicitAggregatedLicenses != null && pd.ExplicitAggregatedLicenses.Count == 0))
            {
                List<License> aggregatedExplcitLicenses = getAllAggregatedLicenses(argProductContext, true, argLock, ref ExpDate);
                //Cache the explicit aggregated licenses
                pd.ExplicitAggregatedLicenses = aggregatedExplcitLicenses;
            }

            // The cached lists feed the per-feature evaluation, so no license is read or
            // aggregated again there.
            return getProductFeature(argProductContext, argFeatureList, argLock, ref ExpDate, pd.AggregatedLicenses, pd.ExplicitAggregatedLicenses, pd.TempLicenses);
        }

        /// <summary>
        /// Evaluates each requested feature with the same rules as the single-feature
        /// getProductFeature. It reuses the aggregated lists and raw license map passed in instead
        /// of reading and aggregating again, and it does not fill default lock values. The first
        /// feature that is explicit or unknown, or a missing product definition, throws, and the
        /// results built for earlier features are lost.
        /// </summary>
        public List<ProductFeature> getProductFeature(String argProductContext, List<Feature> argFeatureList, Lock argLock, ref DateTime ExpDate, List<License> aggragatedLicenses, List<License> aggragatedExplictLicenses, Dictionary<String, License> tempLicenses)
        {

            String strWVer = "X";

            List<License> licensesCollection = new List<License>();
            ProductDefinition pd = getProductDefinition(argProductContext);

            List<ProductFeature> productFeatureCollection = new List<ProductFeature>();
            foreach (Feature feature in argFeatureList)
            {
                // A new match list is started for each feature, so matches of one feature never
                // spill into the next.
                licensesCollection = new List<License>();
                ProductFeature productFeatureRet = new ProductFeature(feature.FeatureID, feature.FeatureVersion, pd, argLock, ref ExpDate);
                
                if (pd != null)
                {
                    if (ProductDefinitionUtility.isLicenseBelongs(pd, feature.FeatureID, feature.FeatureVersion))
                    {
                        Feature featureObj = ProductDefinitionUtility.getFeature(pd, feature.FeatureID);
                        if (!featureObj.Explicit)
                        {
                            LOG.debug(CLASS, MESSAGES.getMessage("productDefinition.is.not.null"));
                            productFeatureRet.FeatureDescription = featureObj.FeatureDescription;
                            productFeatureRet.FeatureID = featureObj.FeatureID;
                            productFeatureRet.FeatureVersion = featureObj.FeatureVersion;
                            RuleEngine objRuleEngine = new RuleEngine();
                            List<String> explicitLicenseEnablers = null;
                            try
                            {
                                explicitLicenseEnablers = objRuleEngine.getAllExplicitEnablerList(pd, feature.FeatureID, feature.FeatureVersion);
                            }
                            catch (RuleEngineException ex)
                            {
                                throw new LicenseEnforceException(ex.AutopassNErrorDetails);
                            }
                            productFeatureRet.setEnablingLicenseList(explicitLicenseEnablers);
                           
                            int licensesCount = aggragatedLicenses.Count;
                            License tmpLicense = null;
                            String tmpFeatureVersion = null;
                            for (int count = 0; count < licensesCount; count++)
                            {
                                tmpLicense = aggragatedLicenses[count];
                                if (tmpLicense.FeatureID == feature.FeatureID)
                                {
                                    tmpFeatureVersion = tmpLicense.FeatureVersion;
                                    // Same match rule as the single-feature method: the ids must
                                    // be equal, and either version is X (any case) or the versions
                                    // are equal.
                                    if (tmpFeatureVersion.Equals(strWVer, StringComparison.InvariantCultureIgnoreCase) || feature.FeatureVersion.Equals(strWVer, StringComparison.InvariantCultureIgnoreCase) || tmpFeatureVersion.Equals(feature.FeatureVersion))
                                    {
                                        licensesCollection.Add(tmpLicense);
                                    }
                                }
                            }
                          
                                // Without a match, the feature's state comes from its enablers,
                                // with every figure set to -1 when no enabler string is fully
                                // satisfied.
                                if (licensesCollection.Count == 0)
                                {
                                    productFeatureRet.CanRun = false;

                                    List<Enabler> enablerList = getAllExistingExplicitEnabler(tempLicenses, explicitLicenseEnablers, ref ExpDate);
                                    productFeatureRet.setEnablerList(enablerList);
                                    
                                    //if enablers are invalid
                                    if (enablerList.Count == 0)
                                    {
                                        productFeatureRet.Exist = false;
                                        productFeatureRet.Expired = true;
                                        productFeatureRet.BeforeStartDate = true;
                                        productFeatureRet.ValidNode = false;
                                        productFeatureRet.Overidden = true;
                                        productFeatureRet.CapacityLong = -1;
                                        productFeatureRet.ExtExpiryDate = -1;
                                        productFeatureRet.IODaysRemaining = -1;
                                        productFeatureRet.IOStartDate = -1;
                                        productFeatureRet.IODuration = -1;
                                        productFeatureRet.ExtStartDate = -1;
                                    }
                                    else
                                    {
                                        productFeatureRet.Exist = true;
                                    }

                                    productFeatureRet.evaluate(ref ExpDate);
                                }
                                else
                                {
                                    //set the enablers used by the license, if invalid then the product feature may not run

                                    List<Enabler> enablerList = getAllExistingExplicitEnabler(tempLicenses, explicitLicenseEnablers, ref ExpDate);
                                    productFeatureRet.setEnablerList(enablerList);
                                    
                                    //set productFeature to run=true
                                    productFeatureRet.CanRun = true;

                                    // take the 1st license by default as there will be one and only one license in the licensesCollection object
                                    License tmpCollLicense = (License)licensesCollection[0];

                                    productFeatureRet.CapacityLong = tmpCollLicense.Capacity;
                                    productFeatureRet.ExtExpiryDate = tmpCollLicense.ExtExpiryDate;
                                    productFeatureRet.IODaysRemaining = tmpCollLicense.IODaysRemaining;
                                    productFeatureRet.IOStartDate = tmpCollLicense.IOStartDate;
                                    productFeatureRet.IODuration = tmpCollLicense.IODuration;
                                    productFeatureRet.ExtStartDate = tmpCollLicense.ExtStartDate;
                                    productFeatureRet.Exist = true;
                                    productFeatureRet.Expired = false;
                                    productFeatureRet.BeforeStartDate = false;
                                    productFeatureRet.ValidNode = true;
                                    productFeatureRet.Overidden = false;

                                    // No need to aggregate full license list, as feature IDs are matched ahead by calling RuleEngine.getLicenses
                                    List<License> licenseCollections = objRuleEngine.getLicenses(pd, aggragatedExplictLicenses, feature.FeatureID, feature.FeatureVersion);
                                    // The explicit licenses tied to the feature come from the
                                    // supplied explicit list through the rule engine.
                                    productFeatureRet.setCurrentValidLicense(licenseCollections);
                                }
                        }
                        else
                        {
                            throw new LicenseEnforceException(ErrorCodes.ProductFeatureNotValid, MESSAGES.getMessage("exception.product.feature.not.valid"));
                        }
                    }
                    else
                    {
                        throw new LicenseEnforceException(ErrorCodes.FeatureNotFoundInPdfile, MESSAGES.getMessage("exception.feature.not.found.in.pdfile"));
                    }
                }
                else
                {
                    throw new LicenseEnforceException(ErrorCodes.PDFBuilderFailed , MESSAGES.getFormattedMessage("exception.pdf.builder.failed","PDF Object is empty"));
                }
                // Results are added in the order of argFeatureList.
                productFeatureCollection.Add(productFeatureRet);
            }
            return productFeatureCollection;
        }


            public List<License> getAllAggregatedLicenses(string argProductContext, bool argExplicit, Lock argLock,ref DateTime ExpDate,String flag)
        {
            // Aggregates like the ref ExpDate overload, but the license map is a plain copy of the
            // stored licenses, so no overridden license is removed and the objects are not cloned
            // before merging.
            List<License> explicitLicenses = new List<License>();

            List<License> explicitAggregatedLicenses = new List<License>();


            ProductDefinition productDefinition = this.getProductDefinition(argProductContext);
            if (productDefinition != null)
            {
                LOG.debug(CLASS, MESSAGES.getMessage("productDefinition.is.not.null"));
                Dictionary<String, License> licenses;
                try
                {
                    licenses = LicenseUtility.getLicenses(productDefinition, m_autopassGroup);

                    Boolean ExceptionFlag = LicenseUtility.logLicenseException("getAllAggregatedLicenses(String argProductContext, boolean argExplicit, Lock argLock, Date ExpDate, String flag)");



                    if (NullUtils.isNull(licenses) || licenses.Count == 0)
                    {
                        if (ExceptionFlag)
                            throw new LicenseEnforceException(ErrorCodes.EvaluateFailed, MESSAGES.getMessage("exception.permission.denied.to.view.license.details"));
                        else
                            throw new LicenseEnforceException(ErrorCodes.EvaluateFailed, MESSAGES.getMessage("No.product.specific.license.is.found.in.the.License.File"));	 
                    }
                }
                catch (LicenseNotFoundException lnfe)
                {
                    throw new LicenseEnforceException(lnfe.AutopassNErrorDetails);
                }

                Dictionary<String, License> tmpLicenses = new Dictionary<String, License>();
                    if (licenses != null)
                    {
                        foreach (var kv in licenses)
                        {
                            if (tmpLicenses.ContainsKey(kv.Key))
                            {
                                tmpLicenses[kv.Key] = kv.Value;
                            }
                            else
                            {
                                tmpLicenses.Add(kv.Key, kv.Value);
                            }
                        }
                    }


                    // ExpDate reaches the merge step by value, so the caller's date is not changed
                    // there.
                    explicitAggregatedLicenses = getAllExplicitAggregatedLicenses(productDefinition, tmpLicenses, argLock, ExpDate);

                RuleEngine objRuleEngine = new RuleEngine();
                List<License> finalLicenses;
                try
                {
					finalLicenses = objRuleEngine.getFinalLicenses(productDefinition, explicitAggregatedLicenses);
                }
                catch (RuleEngineException ex)
                {
                    throw new LicenseEnforceException(ex.AutopassNErrorDetails);
                }

                int len = finalLicenses.Count;

                LOG.debug("getAllAggregatedLicenses", MESSAGES.getFormattedMessage("Size.of.Lics.from.Rule.Engine", len));

                for (int count = 0; count < len; count++)
                {

                    License tmpLicense = finalLicenses[count];

                    LOG.debug("getAllAggregatedLicenses", MESSAGES.getFormattedMessage("Processing.the.license", tmpLicense.DecryptedLicense));

                    Feature featureObj = ProductDefinitionUtility.getFeature(productDefinition, tmpLicense.FeatureID);
                    if (!NullUtils.isNull(featureObj))
                    {
                        if (argExplicit)//TO FETCH EXPLICIT ONLY LICENSES
                        {
                            if (featureObj.IsExplicit)
                            {
                                if (ProductDefinitionUtility.isIOFeature(productDefinition, featureObj.FeatureID))
                                {
                                    tmpLicense.PasswordType = License.NON_IO;
                                }
                                tmpLicense.FeatureDescription = featureObj.FeatureDescription;
                                LOG.debug("getAllAggregatedLicenses", MESSAGES.getFormattedMessage("Adding.the.license", tmpLicense.DecryptedLicense));

                                LicenseUtility.setExpiryDateToMidnight(tmpLicense);

                                explicitLicenses.Add(tmpLicense);

                            }
                        }
                        else
                        {
                            //TO FETCH AGGREGATED IMPLICIT LICENSES (NORMAL REPORTABLE FEATURE LICENSES)   
                            if (!featureObj.IsExplicit && featureObj.Reportable)
                            {
                                if (ProductDefinitionUtility.isIOFeature(productDefinition, featureObj.FeatureID))
                                {
                                    tmpLicense.PasswordType = License.NON_IO;
                                }
                                LicenseUtility.setExpiryDateToMidnight(tmpLicense);
                                explicitLicenses.Add(tmpLicense);

                            }
                        }
                    }
                }
            }
            else
            {
                throw new LicenseEnforceException(ErrorCodes.PDFBuilderFailed, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", "PDF Object is empty"));
            }

            return explicitLicenses;
        }

        public List<License> getAllAggregatedLicenses(string argProductContext, bool argExplicit, Lock argLock,String flag ,ref DateTime ExpDate)
        {
            // Like the overload above, but merging goes through
            // getAllExpiredAndValidAggregatedLicenses, which starts from validateImplicit, never
            // throws for failed validations and receives ExpDate by ref, so the caller's date can
            // change.
            List<License> explicitLicenses = new List<License>();

            List<License> explicitAggregatedLicenses = new List<License>();


            ProductDefinition productDefinition = this.getProductDefinition(argProductContext);
            if (productDefinition != null)
            {
                LOG.debug(CLASS, MESSAGES.getMessage("productDefinition.is.not.null"));
                Dictionary<String, License> licenses;
                try
                {
                    licenses = LicenseUtility.getLicenses(productDefinition, m_autopassGroup);

                    Boolean ExceptionFlag = LicenseUtility.logLicenseException("getAllAggregatedLicenses(String argProductContext, boolean argExplicit, Lock argLock, String flag, Date ExpDate)");

                    if (NullUtils.isNull(licenses) || licenses.Count == 0)
                    {
                        if (ExceptionFlag)
                            throw new LicenseEnforceException(ErrorCodes.EvaluateFailed, MESSAGES.getMessage("exception.permission.denied.to.view.license.details"));
                        else
                            throw new LicenseEnforceException(ErrorCodes.EvaluateFailed, MESSAGES.getMessage("No.product.specific.license.is.found.in.the.License.File"));	  
                    }
                }
                catch (LicenseNotFoundException lnfe)
                {
                    throw new LicenseEnforceException(lnfe.AutopassNErrorDetails);
                }

                Dictionary<String, License> tmpLicenses = new Dictionary<String, License>();
                    if (licenses != null)
                    {
                        foreach (var kv in licenses)
                        {
                            if (tmpLicenses.ContainsKey(kv.Key))
                            {
                                tmpLicenses[kv.Key] = kv.Value;
                            }
                            else
                            {
                                tmpLicenses.Add(kv.Key, kv.Value);
                            }
                        }
                    }


                    // The flag and ExpDate are handed on by ref; the result may be empty without
                    // any exception, and the rule engine still runs on it.
                    explicitAggregatedLicenses = getAllExpiredAndValidAggregatedLicenses(productDefinition, tmpLicenses, argLock, flag, ref ExpDate);

                RuleEngine objRuleEngine = new RuleEngine();
                List<License> finalLicenses;
                try
                {
                    finalLicenses = objRuleEngine.getFinalLicenses(productDefinition, explicitAggregatedLicenses);
                }
                catch (RuleEngineException ex)
                {
                    throw new LicenseEnforceException(ex.AutopassNErrorDetails);
                }

                int len = finalLicenses.Count;

                LOG.debug("getAllAggregatedLicenses", MESSAGES.getFormattedMessage("Size.of.Lics.from.Rule.Engine", len));

                for (int count = 0; count < len; count++)
                {

                    License tmpLicense = finalLicenses[count];

                    LOG.debug("getAllAggregatedLicenses", MESSAGES.getFormattedMessage("Processing.the.license", tmpLicense.DecryptedLicense));

                    Feature featureObj = ProductDefinitionUtility.getFeature(productDefinition, tmpLicense.FeatureID);
                    if (!NullUtils.isNull(featureObj))
                    {
                        if (argExplicit)//TO FETCH EXPLICIT ONLY LICENSES
                        {
                            if (featureObj.IsExplicit)
                            {
                                if (ProductDefinitionUtility.isIOFeature(productDefinition, featureObj.FeatureID))
                                {
                                    tmpLicense.PasswordType = License.NON_IO;
                                }
                                tmpLicense.FeatureDescription = featureObj.FeatureDescription;
                                LOG.debug("getAllAggregatedLicenses", MESSAGES.getFormattedMessage("Adding.the.license", tmpLicense.DecryptedLicense));

                                LicenseUtility.setExpiryDateToMidnight(tmpLicense);

                                explicitLicenses.Add(tmpLicense);

                            }
                        }
                        else
                        {
                            //TO FETCH AGGREGATED IMPLICIT LICENSES (NORMAL REPORTABLE FEATURE LICENSES)   
                            if (!featureObj.IsExplicit && featureObj.Reportable)
                            {
                                if (ProductDefinitionUtility.isIOFeature(productDefinition, featureObj.FeatureID))
                                {
                                    tmpLicense.PasswordType = License.NON_IO;
                                }
                                LicenseUtility.setExpiryDateToMidnight(tmpLicense);
                                explicitLicenses.Add(tmpLicense);

                            }
                        }
                    }
                }
            }
            else
            {
                throw new LicenseEnforceException(ErrorCodes.PDFBuilderFailed, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", MESSAGES.getMessage("PDF.Object.is.empty")));
            }

            return explicitLicenses;
        }

        private List<License> getAllExpiredAndValidAggregatedLicenses(ProductDefinition argProductDefinition, Dictionary<String, License> argLicenses,Lock argLock,String flag,ref DateTime ExpDate)
        {
            // Merge step for the flag variant: the first check uses validateImplicit, and a failed
            // or throwing check drops the license without recording anything, so an empty map just
            // returns an empty list. NON_IO licenses go through the same secret key recovery as in
            // getAllExplicitAggregatedLicenses, with the day count based on the local date and
            // without the install-date cutoff.
            List<License> retCollection = new List<License>();
            IDictionary<String, License> tmpReturnMap = new Dictionary<String, License>();
            foreach (var tmpLicense in argLicenses.Values)
            {
                int featureID = tmpLicense.FeatureID;
                String featureVersion = tmpLicense.FeatureVersion;
                int passowrdType = tmpLicense.PasswordType;
                String featureKey = featureID + ":" + featureVersion;

                try
                {
                    
                        // A false result drops the license unless it is NON_IO; a NON_IO license
                        // is validated again with validate once its secret key is in place.
                        if (!LicenseUtility.validateImplicit(argProductDefinition, tmpLicense, argLock, ref ExpDate, m_autopassGroup))
                        {
                            if (passowrdType != License.NON_IO)
                            {
								continue;
                            }
                        }
                    
                }
                catch (LicenseValidationException)
                {
                    continue;
                }

                if (passowrdType == License.NON_IO)
                {
                    SecretKeyStore secretKeyStore = ConfigurationManager.getConfiguration(m_autopassGroup).getSecretKeyStore();
                    SecretKey secretKey = null;
                    bool isSecretKeyInvalid = false;
                    try
                    {
                        // trying to get the New secret key

                        secretKey = (SecretKey)secretKeyStore.getSecretKey(featureID, featureVersion);
                        // An unmigrated key sets isSecretKeyInvalid and falls into the first-use
                        // recovery below, exactly as a missing key does.
                        if (!secretKey.BIsMigrated)
                        {
                            isSecretKeyInvalid = true;
                            throw new SecretKeyException(MESSAGES.getMessage("FirstUse.is.false.and.secret.keys.missing"));
                        }
                        setSecretKey(secretKey, featureID, featureVersion);
                        //validate again after generating the key from the secret key
                        try
                        {
                            // The second check uses validate, not validateImplicit; failure fills
                            // the IO fields through setLicenseDetails and drops the license.
                            if (!LicenseUtility.validate(argProductDefinition, tmpLicense, argLock, ref ExpDate, m_autopassGroup))
                            {
                                setLicenseDetails(tmpLicense, secretKey, ref ExpDate);
                                LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("Secret.Keys.present.and.license.invalid"));
                                continue;
                            }
                        }
                        catch (LicenseValidationException)
                        {
                            LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("Secret.Keys.present.and.license.invalid"));
                            continue;
                        }
                    }
                    catch (SecretKeyException)//new secret key not found
                    {
                        try
                        {
                            // Recovery happens only with BIOStartFlag set or a refused key, and
                            // only when the reference date is today's UTC date; otherwise the
                            // license is skipped.
                            if (tmpLicense.BIOStartFlag || isSecretKeyInvalid)
                            {
                                DateTime LicenseExpiryDate = new DateTime(ExpDate.Year, ExpDate.Month, ExpDate.Day, 0, 0, 0, 0);
                                DateTime currentDate = DateTime.UtcNow;
                                currentDate = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, 0, 0, 0, 0);
                                if (LicenseExpiryDate == currentDate)
                                {
                                    LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("info.enforce.activated.during.first.use"));
                                    //Create the secretKey
                                    secretKeyStore.createSecretKey(featureID, featureVersion, new SecretKey());
                                    //Get the SecretKey and set it to the instance so that the validate can use it
                                    secretKey = secretKeyStore.getSecretKey(featureID, featureVersion);
                                    setSecretKey(secretKey, featureID, featureVersion);
                                }
                                else
                                {
                                    LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("info.enforce.not.current.date"));
                                    continue;
                                }
                            }
                            else
                            {
                                LOG.debug("getAllExplicitAggregatedLicenses", MESSAGES.getMessage("FirstUse.is.false.and.secret.keys.missing"));
                                continue;
                            }
                        }
                        catch (SecretKeyException ex)
                        {
                            throw new LicenseEnforceException(ex.AutopassNErrorDetails);
                        }
                        catch (CryptoException cex)
                        {
                            throw new LicenseEnforceException(getErrorDetailsFromCrypto(cex));
                        }

                    }
                    catch (CryptoException cex)
                    {
                        throw new LicenseEnforceException(getErrorDetailsFromCrypto(cex));
                    }

                    // Above code will execute only if the license failed with old key but old key exist. So we are using it to calculate the expiry date
                    int usedDayCount = secretKey.UsedDayCount;
                    DateTime licenseExpiryDate = new DateTime(ExpDate.Year, ExpDate.Month, ExpDate.Day, 0, 0, 0, 0);
                    // This uses the local date, matching setLicenseDetails; 3 stored days, a
                    // reference date 2 days ahead and IODuration 14 give 5 used days, 9 remaining
                    // and an expiry 11 days from today.
                    DateTime currentDate2 = DateTime.Today;
                    long seconds = AutopassNDate.GetSecondsFromEpoch(currentDate2);
                    long referencingDaySeconds = AutopassNDate.GetSecondsFromEpoch(licenseExpiryDate);
                    int daysDiff = (int)((referencingDaySeconds - seconds) / 86400);
                    usedDayCount = usedDayCount + daysDiff;

                    DateTime dateOfInstallation = new DateTime(secretKey.DateOfInstallation.Year, secretKey.DateOfInstallation.Month, secretKey.DateOfInstallation.Day, 0, 0, 0, 0);
                    int io_duration = tmpLicense.IODuration;
                    int daysRemaining = io_duration - usedDayCount;

                    licenseExpiryDate = licenseExpiryDate.AddDays(daysRemaining);
                    tmpLicense.ExtExpiryDate = AutopassNDate.GetSecondsFromEpoch(licenseExpiryDate);
                    tmpLicense.IODaysRemaining = daysRemaining;
                    tmpLicense.IOStartDate = AutopassNDate.GetUtcSecondsFromEpoch(secretKey.DateOfInstallation);
                }//End of IOStart=true

                License returnValue = null;
                // Only VUD and VUH licenses get typed copies; every other license, consumable and
                // tracker ones included, becomes a plain License built from the original.
                if (ProductDefinitionUtility.isVUDLicense(argProductDefinition, tmpLicense))
                {
                    returnValue = new VUDLicense(tmpLicense);
                }
                else if (ProductDefinitionUtility.isVUHLicense(argProductDefinition, tmpLicense))
                {
                    returnValue = new VUHLicense(tmpLicense);
                }
                else
                {
                    returnValue = new License(tmpLicense);
                }


                Feature fObj = ProductDefinitionUtility.getFeature(argProductDefinition, featureID);
                if (fObj.Aggregation)
                {
                    //if this returnValue is available in the hashmap, then aggregate else directly put the value to the hashmap
                    if (tmpReturnMap.ContainsKey(featureKey))
                    {
                        License returnValueExist = tmpReturnMap[featureKey];

                        // Capacities add up and the earlier non-expired expiry wins as in the
                        // explicit merge, but no floating expiry period is copied.
                        long capacity = tmpLicense.CapacityLong + returnValueExist.CapacityLong;
                        long actualCapacity = tmpLicense.ActualCapacityLong + returnValueExist.ActualCapacityLong;
                        returnValueExist.addCapacityLicense(returnValue);
                        returnValueExist.addEnablerLicense(returnValue);
                        returnValueExist.ActualCapacityLong = actualCapacity;
                        returnValueExist.CapacityLong = capacity;
                        long EXPIRYFLAG = tmpLicense.ExtExpiryDate;
                        long EXPIRYFLAG2 = returnValueExist.ExtExpiryDate;
                        if (EXPIRYFLAG != CommonConstants.EXPIRED_DATE && EXPIRYFLAG2 != CommonConstants.EXPIRED_DATE)
                        {
                            if (EXPIRYFLAG < EXPIRYFLAG2)
                            {
                                returnValueExist.ExtExpiryDate = EXPIRYFLAG;
                                returnValueExist.ExtStartDate = tmpLicense.ExtStartDate;
                            }
                        }
                        else if (EXPIRYFLAG != CommonConstants.EXPIRED_DATE)
                        {
                            returnValueExist.ExtExpiryDate = EXPIRYFLAG;
                            returnValueExist.ExtStartDate = tmpLicense.ExtStartDate;
                        }
                        returnValue = returnValueExist;
                        IList<String> nodeList = argProductDefinition.getNodeType();


                        foreach (string node in nodeList)
                        {

                            int nodeType = int.Parse(node);
                            // When node type 1 is listed and the IP addresses differ, the merged
                            // entry is marked multiple; returnValue already refers to that same
                            // object.
                            if (nodeType == 1)
                                if (!tmpLicense.IPAddress.Equals(returnValueExist.IPAddress))
                                {
                                    returnValueExist.IPAddress = "multiple";
                                    returnValue.IPAddress = "multiple";
                                    break;
                                }
                        }
                    }
                    else
                    {
                        // The first license of a key is stored at once with a copy of itself as
                        // contributor; the removal and re-add below then leave the same object
                        // under the key.
                        License clonedLicense = null;
                        clonedLicense = new License(returnValue);
                        returnValue.addCapacityLicense(clonedLicense);
                        returnValue.addEnablerLicense(clonedLicense);
                        if (tmpReturnMap.ContainsKey(featureKey))
                        {
                            tmpReturnMap[featureKey] = returnValue;
                        }
                        else
                        {
                            tmpReturnMap.Add(featureKey,returnValue);
                        }

                    }
                }

                //We need to remove the LkeyMap, since the return value is already
                //aggregated in the accepted namespace (eg. m of m:m+m)
                tmpReturnMap.Remove(featureKey);
                //and sets back again the accepted value into the returnMap
                if (tmpReturnMap.ContainsKey(featureKey))
                {
                    tmpReturnMap[featureKey] = returnValue;
                }
                else
                {
                    tmpReturnMap.Add(featureKey, returnValue);
                }
            }

                // The result holds one entry per id:version key and can be empty without any
                // exception being thrown.
                foreach (var lic  in tmpReturnMap.Values)
                {
                    retCollection.Add(lic);
                }
            
            return retCollection;
        }
        
	}
}
