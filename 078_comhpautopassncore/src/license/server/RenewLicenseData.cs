/*
 * Groups the server licences of one feature with that feature's details, and counts two instances
 * as equal when they describe the same feature.
 */
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.core.pdf.helper;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license.server
{

    public class RenewLicenseData
    {
        public List<com.hp.autopassn.common.interfaces.ServerLicense> getServerLicenseList()
        {
            return m_serverLicenseList;
        }

        public void setServerLicenseList(List<com.hp.autopassn.common.interfaces.ServerLicense> argServerLicenseList)
        {
            m_serverLicenseList = argServerLicenseList;
        }

        public FeatureDetails getFeatureDetails()
        {
            return m_featureDetails;
        }

        public void setFeatureDetails(FeatureDetails argFeatureDetails)
        {
            m_featureDetails = argFeatureDetails;
        }

        /// <summary>
        /// Equal only when the other object has exactly the same runtime type and its feature
        /// details have the same FeatureID and FeatureVersion. The server licence lists are not
        /// compared, so two instances with different lists but the same feature ID 5 and version
        /// "1.0" count as equal.
        /// </summary>
        public override bool Equals(object argObj)
        {

            if (argObj != null)
            {
                if (GetType().Equals(argObj.GetType()))
                {

                    RenewLicenseData renewLicData = (RenewLicenseData)argObj;

                    if (renewLicData.getFeatureDetails().FeatureID == m_featureDetails.FeatureID && renewLicData.getFeatureDetails().FeatureVersion.Equals(m_featureDetails.FeatureVersion))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private List<com.hp.autopassn.common.interfaces.ServerLicense> m_serverLicenseList = null;
        private FeatureDetails m_featureDetails = null;

    }

}
