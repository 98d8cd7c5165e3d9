/*
 * Pairs a licence with the licence that replaces it in a renewal; both are null until their
 * setters run, and the getters return the same references that were set.
 */
using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core.license.server
{
    public class RenewLicenseBean
    {
        public License getOldLicense()
        {
            return m_oldLicense;
        }
        public void setOldLicense(License argOldLicense)
        {
            m_oldLicense = argOldLicense;
        }

        public License getNewLicense()
        {
            return m_newLicense;
        }
        public void setNewLicense(License argNewLicense)
        {
            m_newLicense = argNewLicense;
        }
        private License m_oldLicense = null;
        private License m_newLicense = null;

    }

}
