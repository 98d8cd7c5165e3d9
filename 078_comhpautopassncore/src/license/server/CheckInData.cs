/*
 * Holds the inputs for a check-in: feature details, the licenses involved, an explicit and an
 * implicit feature, a removal code and a simple check-in flag. Callers fill it through the setters
 * and read it back through the getters, and each setter keeps the passed reference without copying
 * it.
 */
using System.Collections.Generic;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf.helper;

namespace com.hp.autopassn.core.license.server
{
    using Feature = com.hp.autopassn.core.Feature;

    public class CheckInData
    {
        /// <summary>
        /// Removal codes meant for setRemove. m_remove starts at 0, which matches none of them,
        /// until a caller sets it.
        /// </summary>
        public const int REMOVE_MAPPING = 1;
        public const int REMOVE_EXPLICIT_FEATURE = 2;
        public const int REMOVE_LICENSE = 3;
        private FeatureDetails m_featureDetails = null;
        private List<License> m_licenseList = null;
        private Feature m_explicitFeature = null;
        private Feature m_implicitFeature = null;
        private int m_remove = 0;
        private bool isSimpleCheckInField = false;

        public CheckInData()
        {
            // InitBlock has no body, so after construction every field holds its initializer:
            // nulls, code 0 and a false simple check-in flag.
            InitBlock();
        }

        private void InitBlock()
        {
        }

        public void setFeatureDetails(FeatureDetails argFeatureDetails)
        {
            this.m_featureDetails = argFeatureDetails;
        }

        public FeatureDetails getFeatureDetails()
        {
            return this.m_featureDetails;
        }

        public void setLicenseList(List<License> argLicenseList)
        {
            this.m_licenseList = argLicenseList;
        }

        public List<License> getLicenseList()
        {
            return this.m_licenseList;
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

        /// <summary>
        /// Stores any int, and nothing checks it against the three removal constants.
        /// </summary>
        public void setRemove(int remove)
        {
            m_remove = remove;
        }

        public int getRemove()
        {
            return m_remove;
        }

        public void setSimpleCheckIn(bool isSimpleCheckIn)
        {
            this.isSimpleCheckInField = isSimpleCheckIn;
        }

        public bool isSimpleCheckIn()
        {
            return isSimpleCheckInField;
        }
    }
}
