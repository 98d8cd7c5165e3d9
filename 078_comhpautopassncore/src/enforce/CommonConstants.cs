using System;

namespace com.hp.autopassn.core.enforce
{
    /// <summary>
    /// Values shared by the enforcers.
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>Expiry date a licence is given once it has expired.</summary>
        public const long EXPIRED_DATE = -2;
    }
}
