namespace com.hp.autopassn.common.caching
{
    /// <summary>
    /// Refreshable interface defines a contract for Cache & its Objects to be refreshed if the object is auto refreshable
    /// </summary>
    public interface AutoRefreshable
    {
        /// <summary>
        /// The strategy decides whether a refresh happens before or after a fetch.
        /// </summary>
        CacheStratergy getCacheStratergy();
        /// <summary>
        /// Returns the refreshed instance, which may be a different object.
        /// </summary>
        AutoRefreshable Refresh();

    }


    /// <summary>
    /// Has the base attributes that a cached object should have.
    /// </summary>
    public interface CacheObject
    {

        object getCachedValue();

        long getLastCachedTime();

        bool isExpired();

        long getLastUsageTime();

        long getExpiryPeriod();

        bool isAutoRefreshable();

        void refresh();

        CacheStratergy getCacheStratergy();

        /// <summary>
        /// Returns the value without updating the last usage time.
        /// </summary>
        object peekCachedValue();
    }

}
