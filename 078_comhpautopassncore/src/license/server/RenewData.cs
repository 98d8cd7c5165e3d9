/*
 * Holds the data one renewal needs: the feature details, the licences involved, the explicit and
 * implicit features, and whether the renewal is a simple one.
 */
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf.helper;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license.server
{

    // Load the Bean class with all the necessary data needed at time of renew.
    // The data will be put in renewDataList.
    public class RenewData
    {
        public FeatureDetails getFeatureDetails()
        {
            return m_featureDetails;
        }

        public void setFeatureDetails(FeatureDetails argFeatureDetails)
        {
            m_featureDetails = argFeatureDetails;
        }

        public List<License> getLicenseList()
        {
            return m_licenseList;
        }

        public void setLicenseList(List<License> argLicenseList)
        {
            m_licenseList = argLicenseList;
        }

        public Feature getExplicitFeature()
        {
            return m_explicitFeature;
        }

        public void setExplicitFeature(Feature argExplicitFeature)
        {
            m_explicitFeature = argExplicitFeature;
        }


        public void setImplicitFeature(Feature implicitFeature)
        {
            m_implicitFeature = implicitFeature;
        }

        public Feature getImplicitFeature()
        {
            return m_implicitFeature;
        }

        public void setSimpleRenew(bool isSimpleRenew) 
        {
            m_isSimpleRenew = isSimpleRenew;
        }
          
        public bool isSimpleRenew() 
        {
            return m_isSimpleRenew;
        }

        /// <summary>
        /// Every field is null or false until its setter runs, and setters store the reference they
        /// are given, so a caller that later changes the passed list or feature also changes what
        /// the getters return.
        /// </summary>
        private FeatureDetails m_featureDetails = null;

        private List<License> m_licenseList = null;

        private Feature m_explicitFeature = null;

        private Feature m_implicitFeature = null;

        /// <summary>
        /// isSimpleRenew reports this unchanged; nothing in this class derives it from the other
        /// fields.
        /// </summary>
        private bool m_isSimpleRenew = false;




    }
}
