using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// A licence metered by daily usage (VUD): the licence with its peak consumption and the capacity at the start of the current minute.
    /// </summary>
    [Serializable]
    public class VUDLicense : License
    {
        public VUDLicense()
        {
        }

        public VUDLicense(License argLicense) : base(argLicense)
        {
        }

        /// <summary>Time of the last consumption against this licence, in milliseconds.</summary>
        public virtual long TimeOfLastConsumption { get; set; }

        public virtual long PeakConsumptionLong { get; set; }

        public virtual int PeakConsumption
        {
            get { return (int)PeakConsumptionLong; }
            set { PeakConsumptionLong = value; }
        }

        public virtual long StartMinuteCapacityLong { get; set; }
    }
}
