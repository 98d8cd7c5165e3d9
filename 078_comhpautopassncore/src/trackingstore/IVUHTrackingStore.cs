using System;

namespace com.hp.autopassn.core.trackingstore
{
    /// <summary>
    /// The VUH tracking store with extended VUH methods.
    /// </summary>
    public interface IVUHTrackingStore : TrackingStore
    {

        /// <summary>
        /// Reads the VUH cycle start minute saved under a key. The value is kept as a string, just
        /// as TrackingStore stores every value.
        /// </summary>
        String getVUHStartMinute(String key);

        /// <summary>
        /// Call this only inside a WRITE transaction. In READ mode a write may throw an exception
        /// or do nothing.
        /// </summary>
        void setVUHStartMinute(String key, String value);
    }
}
