/*
 * A process-wide singleton that owns an auto-refreshing in-memory cache, used to hand out one
 * shared NetworkInterface. While network caching is enabled, getNetworkInterface returns the value
 * of the cached entry, creating and storing that entry on first use with an expiry period of
 * 21600000. While it is disabled, each call builds a new NetworkInterface and leaves the cache
 * alone. The expiry and refresh methods also create the entry if it is not already cached.
 */
using System;
using com.hp.autopassn.common.caching;
using com.hp.autopassn.common.net;

namespace com.hp.autopassn.common.autopasscache
{
    public class AutopassCacheManager
    {
        /// <summary>
        /// Created once when the type initializes, and returned by every getAutopassCacheManager
        /// call.
        /// </summary>
        protected static AutopassCacheManager s_autopassCacheManager = new AutopassCacheManager();

        private static String NETWORK_INTERFACE_CACHE_KEY = "netoworkInterface";

        private static long DEFAULT_NETWORK_INTERFACE_CACHE_TIME = 21600000L;

        protected AutoRefreshingInMemoryCache m_autoRefreshingInMemoryCache = new AutoRefreshingInMemoryCache();

        /// <summary>
        /// Defaults to true, so getNetworkInterface uses the cache until this is switched off.
        /// </summary>
        private bool m_networkCacheEnabled = true;

        protected AutopassCacheManager()
        {
        }

        public static AutopassCacheManager getAutopassCacheManager()
        {
            return s_autopassCacheManager;
        }

        public bool isNetworkInterfaceCacheEnabled()
        {
            return m_networkCacheEnabled;
        }

        public NetworkInterface getNetworkInterface()
        {
            NetworkInterface networkInterface = null;

            if (m_networkCacheEnabled)
            {
                DefaultCacheObject cachedObject = getNetworkInterfaceCachedObject();

                // The cache object's current value is returned, so callers see whatever the last
                // refresh produced.
                networkInterface = (NetworkInterface)cachedObject.getCachedValue();
            }
            else
            {
                networkInterface = new NetworkInterface();
            }
            return networkInterface;
        }

        public void setNetworkInterfaceCacheEnabled(bool argNetworkCacheEnabled)
        {
            m_networkCacheEnabled = argNetworkCacheEnabled;
        }

        /// <summary>
        /// Looks the entry up by key and, when it is missing, stores a new one with the default
        /// expiry. Later calls then find and reuse that same entry.
        /// </summary>
        private DefaultCacheObject getNetworkInterfaceCachedObject()
        {
            NetworkInterface networkInterface = null;

            DefaultCacheObject cachedObject = (DefaultCacheObject)
                    m_autoRefreshingInMemoryCache.getCachedObject(NETWORK_INTERFACE_CACHE_KEY);
            if (cachedObject == null)
            {
                networkInterface = new NetworkInterface();

                cachedObject = new DefaultCacheObject(networkInterface);
                cachedObject.setExpiryPeriod(DEFAULT_NETWORK_INTERFACE_CACHE_TIME);

                m_autoRefreshingInMemoryCache.put(NETWORK_INTERFACE_CACHE_KEY, cachedObject);


            }
            return cachedObject;
        }

        /// <summary>
        /// Changes only the entry currently cached. An entry created later by
        /// getNetworkInterfaceCachedObject starts again with the default expiry.
        /// </summary>
        public void setNetorkInterfaceExpiry(long argExpiry)
        {
            DefaultCacheObject cachedObject = getNetworkInterfaceCachedObject();

            cachedObject.setExpiryPeriod(argExpiry);
        }

        public void refreshNetworkInterface()
        {
            DefaultCacheObject cachedObject = getNetworkInterfaceCachedObject();

            cachedObject.refresh();
        }

        /// <summary>
        /// Only the network interface entry is refreshed.
        /// </summary>
        public void refreshAll()
        {
            refreshNetworkInterface();
        }

    }
}
