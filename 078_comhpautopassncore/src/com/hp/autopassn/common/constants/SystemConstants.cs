using System;

namespace com.hp.autopassn.common.constants
{
    /// <summary>Names shared across AutopassN.</summary>
    public static class SystemConstants
    {
        /// <summary>Name of the message bundle (the assembly whose message resources MessageFactory loads).</summary>
        public const string BUNDLE_NAME = "AutopassNCommon";
    }
}
