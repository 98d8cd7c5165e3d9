using System;
using System.Collections.Generic;
using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core.notify
{
    /// <summary>
    /// The floating licences that were added or removed, and the operation that did it.
    /// </summary>
    public class LicenseStatusEvent
    {
        private readonly List<License> m_licenses;
        private readonly FloatingLicenseStatusManager.LicenseAction m_action;

        public LicenseStatusEvent(List<License> argLicenses, FloatingLicenseStatusManager.LicenseAction argAction)
        {
            m_licenses = argLicenses ?? new List<License>();
            m_action = argAction;
        }

        public List<License> getLicenses()
        {
            return m_licenses;
        }

        public FloatingLicenseStatusManager.LicenseAction getAction()
        {
            return m_action;
        }
    }
}
