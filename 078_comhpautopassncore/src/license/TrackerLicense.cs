using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// A licence whose capacity is tracked by the tracker (acquired and released capacity).
    /// </summary>
    [Serializable]
    public class TrackerLicense : License
    {
        public TrackerLicense()
        {
        }

        public TrackerLicense(License argLicense) : base(argLicense)
        {
        }

        public TrackerLicense(string argRawLicense) : base(argRawLicense)
        {
        }

        /// <summary>Time of the last consumption against this licence, in milliseconds.</summary>
        public virtual long TimeOfLastConsumption { get; set; }

    }
}
