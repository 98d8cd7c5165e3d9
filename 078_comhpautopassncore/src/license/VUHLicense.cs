using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// A licence metered by hourly usage (VUH): the licence with its peak consumption and the capacity at the start of the current minute.
    /// </summary>
    [Serializable]
    public class VUHLicense : License
    {
        public VUHLicense()
        {
        }

        public VUHLicense(License argLicense) : base(argLicense)
        {
        }

        /// <summary>Time of the last consumption against this licence, in milliseconds.</summary>
        public virtual long TimeOfLastConsumption { get; set; }

        public virtual long PeakConsumption { get; set; }

        public virtual long StartMinuteCapacity { get; set; }
    }
}
