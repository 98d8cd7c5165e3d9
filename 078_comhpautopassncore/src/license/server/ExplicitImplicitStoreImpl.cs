/*
 * Answers questions about explicit-to-implicit feature mappings by passing each feature's ID and
 * version to the tracking manager of one configuration group. init must run first, because it
 * records the group and fetches that group's tracking manager. Every other method except
 * getAllExplicitFeatures dereferences that manager. getAllExplicitFeatures instead evaluates the
 * feature through an Enforcer and rebuilds features from the enabling license strings it reports.
 */
using System.Collections.Generic;
using com.hp.autopassn.core.autopassntracker;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.license.server.checkin;
using com.hp.autopassn.core.enforce;
using com.hp.autopassn.core.license;
using com.hp.autopassn.exception;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.config;
using com.hp.autopassn.services.logger;
using System;
using System.Threading;

namespace com.hp.autopassn.core.license.server
{
    using Feature = com.hp.autopassn.core.Feature;

    public class ExplicitImplicitStoreImpl : ExplicitImplicitStore
    {
        public ExplicitImplicitStoreImpl()
        {
        }

        private Dictionary<Feature, HashSet<Feature>> m_explicitImplicitMap =
            new Dictionary<Feature, HashSet<Feature>>();
        private ReaderWriterLockSlim m_reentrantReadWriteLock = new ReaderWriterLockSlim();

        private TrackerManager m_trackerManager = null;
        private String m_autopassGroup;
        static readonly String CLASS = typeof(ExplicitImplicitStoreImpl).FullName;
        static Logger LOG = Logger.getLogger(CLASS);

        public void init(String argAutopassGroup)
        {
            this.m_autopassGroup = argAutopassGroup;
            // Looks the group up through ConfigurationManager. Calling init again with another
            // group switches both the group name and the manager.
            this.m_trackerManager = ConfigurationManager.getConfiguration(this.m_autopassGroup).getTrackingManager();
        }

        public void removeMapping(Feature argExplicitFeature, Feature argImplicitFeature, String argProductContext)
        {
            m_trackerManager.removeMapping(argExplicitFeature.FeatureID,
                    argExplicitFeature.FeatureVersion, argImplicitFeature.FeatureID,
                    argImplicitFeature.FeatureVersion, argProductContext);
        }

        public virtual Boolean checkIfMappingExists(Feature argExplicitFeature, Feature argImplicitFeature)
        {
            return m_trackerManager.checkIfMappingExists(argExplicitFeature.FeatureID,
                argExplicitFeature.FeatureVersion, argImplicitFeature.FeatureID,
                argImplicitFeature.FeatureVersion);
        }

        public void removeExplicitFeature(Feature argExplicitFeature)
        {
            // Only AutopassNException is caught and logged here, so any other exception from
            // clearFeature reaches the caller.
            try
            {
                m_trackerManager.clearFeature(argExplicitFeature.FeatureID,
                    argExplicitFeature.FeatureVersion);
            }
            catch (AutopassNException e)
            {
                LOG.error("removeExplicitFeature", e.Message);
            }
        }

        public void removeExplicitFeature(License argLicense)
        {
            try
            {
                string sig = argLicense.Signature;
                // Feature details are cleared first, using the license's actual capacity and
                // signature. If that call throws, the catch below logs it and clearSignature is
                // skipped.
                m_trackerManager.clearFeatureDetails(new com.hp.autopassn.core.Feature(argLicense.FeatureID, argLicense.FeatureVersion),
                        argLicense.ActualCapacityLong, sig);

                m_trackerManager.clearSignature(argLicense.Signature);
            }
            catch (Exception e)
            {
                LOG.error("removeExplicitFeature", e.Message);
            }
        }

        public HashSet<Feature> getExplicitImplicitMappingSet(Feature argExplicitFeature)
        {
            return m_trackerManager.getExplicitImplicitMappingSet(argExplicitFeature.FeatureID,
                argExplicitFeature.FeatureVersion);
        }

        public List<Feature> getAllExplicitFeatures(Feature argFeatureDetails, String argProductContext, Lock argLock)
        {
            List<Feature> resultList = new List<Feature>();
            List<string> enablerList = new List<string>();
            ProductFeature productFeature = null;
            // This runs before the try block, so an error here reaches the caller. Any error from
            // the Enforcer below is swallowed and yields an empty list.
            ProductDefinition prodDef = ConfigurationManager.ProductDefinitionStore.getProductDefinition(argProductContext);
            try
            {
                // Evaluates at the current UTC time. The date is passed by reference, so the
                // Enforcer may change it.
                DateTime evaluationDate = System.DateTime.Now.ToUniversalTime();
                productFeature = new Enforcer(m_autopassGroup).getProductFeature(
                    LicenseUtility.getProductDefinitionContext(prodDef, m_autopassGroup), argFeatureDetails.FeatureID, argFeatureDetails.FeatureVersion,
                    argLock, ref evaluationDate);
            }
            catch (Exception)
            {
            }

            if (productFeature == null)
                return resultList;
            // This is ProductFeature's own list, not a copy, and it is null when no enabling
            // licenses were set.
            enablerList = productFeature.getEnablingLicenseListForInternaUse();
            if (enablerList == null)
                return resultList;
            int fID;
            string fVersion;
            Feature feature;
            foreach (String str in enablerList)
            {
                  // The ID is the text between the first character and the first colon, and the
                  // version is the single character after that colon. For a string like a12:3b,
                  // IndexOf(':') is 3, giving ID 12 and version 3. A string with no colon or a
                  // non-numeric ID throws here, and nothing in this method catches it.
                  fID=int.Parse(str.Substring(1,(str.IndexOf(':')-1)));
                  fVersion=str.Substring(((str.IndexOf(':'))+1),1);
                  //need to add the explicit which are not execute locked as well.
                  feature=new Feature();
                  feature.FeatureID=fID;
                  feature.FeatureVersion=fVersion;
                      
                  // Duplicates are dropped through List.Contains, which relies on Feature's
                  // equality, so order of first appearance is kept.
                  if(!resultList.Contains(feature))
                  {
                     resultList.Add(feature);
                  }
             }		
             return resultList;
        }

        public Dictionary<Feature, HashSet<Feature>> getAllMapppings()
        {
            return m_trackerManager.getAllMapppings();
        }
    }
}
