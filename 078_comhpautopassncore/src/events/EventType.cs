/*
 * Enumerates license, usage, floating, commuter, feature and instance lifecycle event kinds, each
 * pinned to an explicit integer from 0 to 41.
 */
namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// defines event type
    /// </summary>
    public enum EventType
    { 
        /// <summary>
        /// Every number is written out, so reordering or inserting names leaves existing values
        /// unchanged; the next free value is 42.
        /// </summary>
        LICENSE_ADDED = 0, 
        LICENSE_DELETED=1, 
        LICENSE_ABOUT_TO_EXPIRE=2, 
        LICENSE_EXPIRY=3, 
        LICENSE_JUST_EXPIRED=4, 
        VUD_CONSUMPTION=5, 
        VUD_PEAK_CONSUMPTION=6, 
        VUD_RELEASE=7, 
        VUD_CYCLE_END=8, 
        CONSUMABLE_CONSUMPTION=9, 
        CONSUMABLE_RELEASE=10, 
        TRACKER_CONSUMPTION=11, 
        TRACKER_RELEASE=12, 
        FLOATING_CHECKIN=13, 
        FLOATING_CHECKOUT=14, 
        FLOATING_RENEW=15, 
        FLOATING_REVOKE=16, 
        COMMUTER_CHECKIN=17, 
        COMMUTER_CHECKOUT=18, 
        COMMUTER_RENEW=19, 
        REMOTE_COMMUTER_CHECKIN=20, 
        REMOTE_COMMUTER_CHECKOUT=21, 
        REMOTE_COMMUTER_LICENSE_ADDED=22, 
        IMPLICIT_FEATURE_EXPIRY=23, 
        EXPLICIT_FEATURE_EXPIRY=24, 
        FEATURE_CAPACITY_CHANGED=25, 
        IMPLICIT_FEATURE_ACTIVATION=26,
        EXPLICIT_FEATURE_ACTIVATION=27, 
        CUSTOM=28, 
        INSUFFICIENT_CAPACITY=29, 
        OVERAGE_EVENT=30, 
        USAGE_EVENT=31, 
        PRODUCT_DETECTED=32, 
        FEATURE_DETECTED=33, 
        LOCK_DETECTED=34, 
        AUTOPASS_INST_INIT=35, 
        AUTOPASS_INST_EXIT=36, 
        AUTOPASS_EXIT=37, 
        /// <summary>
        /// The four VUH members repeat the VUD pattern at 5 to 8: consumption, peak consumption,
        /// release and cycle end.
        /// </summary>
        VUH_CONSUMPTION=38, 
        VUH_PEAK_CONSUMPTION=39, 
        VUH_RELEASE=40, 
        VUH_CYCLE_END=41
    }
}
