/*
 * Holds the enabler licences a parent licence collects, in one list that callers fill through
 * LicenseList and that the copy constructor duplicates.
 */
using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// The enabler licences (license:enabler) kept inside a licence that carries the licence model.
    /// </summary>
    [Serializable]
    public class EnablerLicense
    {
        private List<License> m_licenseList = new List<License>();

        public EnablerLicense()
        {
        }

        public EnablerLicense(EnablerLicense argEnablerLicense)
        {
            if (argEnablerLicense != null)
            {
                // A new list holding the same License objects, so clearing a copy leaves the
                // source's list intact, while changes to a shared licence show in both.
                m_licenseList = new List<License>(argEnablerLicense.m_licenseList);
            }
        }

        public List<License> LicenseList
        {
            // Returns the live list, so adding to it changes this holder.
            get { return m_licenseList; }
        }

        public void clear()
        {
            m_licenseList.Clear();
        }
    }
}
