using System;

namespace com.hp.autopassn.core.license
{
    /// <summary>A floating licence to renew as a commuter licence, and for how many days.</summary>
    public class LicenseDetails
    {
        private FloatingLicense m_floatingLicense = null;
        private int m_commuterNoOfDays = 0;

        public FloatingLicense getFloatingLicense() { return m_floatingLicense; }

        public void setFloatingLicense(FloatingLicense argFloatingLicense) { m_floatingLicense = argFloatingLicense; }

        public int getCommuterNoOfDays() { return m_commuterNoOfDays; }

        public void setCommuterNoOfDays(int argDays) { m_commuterNoOfDays = argDays; }
    }
}
