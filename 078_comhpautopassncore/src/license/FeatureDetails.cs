using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// A feature a caller asks for in a check-out, check-in or renewal: its ID and version, the
    /// capacity wanted, the expiry of a concurrent licence and the days of a commuter licence.
    /// </summary>
    [Serializable]
    public class FeatureDetails
    {
        private int m_featureID = -1;
        private string m_featureVersion = null;
        private long m_capacity = 0;
        private int m_expiryInMinutes = 0;
        private int m_noOfCommuterDays = 0;

        public virtual int FeatureID
        {
            get { return m_featureID; }
            set { m_featureID = value; }
        }

        public virtual string FeatureVersion
        {
            get { return m_featureVersion; }
            set { m_featureVersion = value; }
        }

        public virtual int Capacity
        {
            get { return (int)m_capacity; }
            set { m_capacity = value; }
        }

        public virtual long CapacityLong
        {
            get { return m_capacity; }
            set { m_capacity = value; }
        }

        public virtual int ExpiryInMinutes
        {
            get { return m_expiryInMinutes; }
            set { m_expiryInMinutes = value; }
        }

        public virtual int NoOfCommuterDays
        {
            get { return m_noOfCommuterDays; }
            set { m_noOfCommuterDays = value; }
        }

        /// <summary>The feature these details are for, as a lookup key.</summary>
        public virtual Feature Feature
        {
            get { return new Feature(m_featureID, m_featureVersion); }
        }
    }
}
