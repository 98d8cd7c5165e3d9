using System;
using System.Collections.Generic;


namespace com.hp.autopassn.core.registry
{
    /// <summary>
    /// This interface will be used only in SDM 7.1 implementation or older versions.
    /// This interface is not needed for PIE /LMS blade.
    /// </summary>
    public interface CommuterSecretKey
    {
        /// <summary>
        /// Records a check-in date against a license checksum. The map overload stores many pairs
        /// in one call.
        /// </summary>
        void put(String arglicenseCheckSum, String argCheckedInDate);
        void put(Dictionary<String, String> argCheckInInfoMap);
        /// <summary>
        /// Returns only the keys of keySet that are present in the store.
        /// </summary>
        Dictionary<String, String> get(HashSet<String> keySet);
        String get(String key);
    }
}
