using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// A consumable licence: capacity that is used up by consumption.
    /// </summary>
    [Serializable]
    public class ConsumableLicense : License
    {
        public ConsumableLicense()
        {
        }

        public ConsumableLicense(License argLicense) : base(argLicense)
        {
        }

        /// <summary>Time of the last consumption against this licence, in milliseconds.</summary>
        public virtual long TimeOfLastConsumption { get; set; }

    }
}
