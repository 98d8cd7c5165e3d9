/*
 * Holds the usage figures of one licence, together with its raw licence text, as plain get/set
 * pairs. Nothing links the fields: each must be set on its own, and no relation is checked between
 * used and available capacity or between the two overage figures. The four counts are longs that
 * start at zero.
 */
using System;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// The usage of one licence: its capacity, the capacity used, the overage allowed beyond it and
    /// the overage used.
    /// </summary>
    public class LicenseUsageDetails
    {
        /// <summary>
        /// Null until setRawLicense is called.
        /// </summary>
        private string m_rawLicense = null;
        private long m_availableCapacity = 0;
        private long m_usedCapacity = 0;
        private long m_overageAllowedCapacity = 0;
        private long m_overageCapacity = 0;

        public string getRawLicense() { return m_rawLicense; }

        public void setRawLicense(string argRawLicense) { m_rawLicense = argRawLicense; }

        public long getAvailableCapacity() { return m_availableCapacity; }

        public void setAvailableCapacity(long argCapacity) { m_availableCapacity = argCapacity; }

        public long getUsedCapacity() { return m_usedCapacity; }

        public void setUsedCapacity(long argCapacity) { m_usedCapacity = argCapacity; }

        public long getOverageAllowedCapacity() { return m_overageAllowedCapacity; }

        public void setOverageAllowedCapacity(long argCapacity) { m_overageAllowedCapacity = argCapacity; }

        public long getOverageCapacity() { return m_overageCapacity; }

        public void setOverageCapacity(long argCapacity) { m_overageCapacity = argCapacity; }
    }
}
