using System;

namespace com.hp.autopassn.core.trackingstore
{
    /// <summary>
    /// The VUD tracking store with extended VUD methods.
    /// </summary>
    public interface VUDTrackingStore : TrackingStore
    {

        /// <summary>
        /// Reads the VUD cycle start minute saved under a key. The value is kept as a string, just
        /// as TrackingStore stores every value.
        /// </summary>
        String getVUDStartMinute(String key);

        /// <summary>
        /// Call this only inside a WRITE transaction. In READ mode a write may throw an exception
        /// or do nothing.
        /// </summary>
        void setVUDStartMinute(String key, String value);
    }
}
