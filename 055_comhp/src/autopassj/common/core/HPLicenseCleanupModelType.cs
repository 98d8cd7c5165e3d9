/*
 * Names store kinds plus ALL and NONE. Only ALL is given a value (0), and the rest count up in
 * order, so NONE is 7 and VUH_STORE is 8.
 */
using com.hp.autopassn.common.caching;

namespace com.hp.autopassj.common.core
{
    public enum HPLicenseCleanupModelType
    {
        ALL = 0,
        SECRET_KEY_STORE,
        VUD_STORE,
        CLOCK_TAMPERING_STORE,
        CONSUMABLE_STORE,
        TRACKER_STORE,
        COMMUTER_STORE,
        NONE,
        VUH_STORE,
        LIVE_CONCURRENT_STORE,

    }
}
