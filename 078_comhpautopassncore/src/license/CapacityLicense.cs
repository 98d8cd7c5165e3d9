using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// The capacity add-on licences (license:add-on:capacity) kept inside a licence that carries the locked capacity.
    /// </summary>
    [Serializable]
    public class CapacityLicense
    {
        private List<License> m_licenseList = new List<License>();

        public CapacityLicense()
        {
        }

        public CapacityLicense(CapacityLicense argCapacityLicense)
        {
            if (argCapacityLicense != null)
            {
                m_licenseList = new List<License>(argCapacityLicense.m_licenseList);
            }
        }

        public List<License> LicenseList
        {
            get { return m_licenseList; }
        }

        public void clear()
        {
            m_licenseList.Clear();
        }
    }
}
