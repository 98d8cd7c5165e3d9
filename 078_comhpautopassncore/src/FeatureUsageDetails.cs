/*
 * Bundles a feature with its per-lock usage counts and a total. The total is stored exactly as
 * given and is not computed from the per-lock counts.
 */
using System;
using System.Collections.Generic;
using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core
{
    /// <summary>
    /// The recorded usage of a feature: the usage of each lock (node) and the total.
    /// </summary>
    [Serializable]
    public class FeatureUsageDetails
    {
        private Feature m_feature;
        private Dictionary<Lock, long> m_usageByLock;
        private long m_totalUsage;

        public FeatureUsageDetails() : this(null, null, 0)
        {
        }

        public FeatureUsageDetails(Feature argFeature, Dictionary<Lock, long> argUsageByLock, long argTotalUsage)
        {
            m_feature = argFeature;
            // A null map becomes an empty dictionary, so getUsageByLock never returns null. It
            // returns this same instance, so any changes a caller makes to it are kept.
            m_usageByLock = argUsageByLock ?? new Dictionary<Lock, long>();
            m_totalUsage = argTotalUsage;
        }

        public Feature getFeature() { return m_feature; }

        public Dictionary<Lock, long> getUsageByLock() { return m_usageByLock; }

        public long getTotalUsage() { return m_totalUsage; }
    }
}
