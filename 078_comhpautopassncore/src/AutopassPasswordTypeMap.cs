using System;
using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core
{
    /// <summary>Licence password types by name.</summary>
    public static class AutopassPasswordTypeMap
    {
        /// <summary>An instant-on (trial) licence.</summary>
        public const int InstantOn = License.IO_LICENSE;
    }
}
