using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.common.caching
{
    public abstract class CacheField
	{
        protected CacheField()
        {
        }
		public static System.String CACHE_EXPIRY_PERIOD = "cache.expiryTime";
		public static System.String CACHE_MAX_CACHE_SIZE = "cache.maxCacheSize";
		/// <summary>
		/// The expiry period is in milliseconds.
		/// </summary>
		public static long DEFAULT_EXPIRY_PERIOD = 300000L; // 300 seconds
        public static int DEFAULT_MAX_CACHE_SIZE = 5;
    }
	
	public class AutoRefreshingInMemoryCache:CacheField, Cache
	{
		/// <summary> Variables </summary>
		private static com.hp.autopassn.common.message.MessageImpl MESSAGES = com.hp.autopassn.common.message.MessageFactory.getMessageSource(typeof(AutoRefreshingInMemoryCache).Assembly);
		public static com.hp.autopassn.services.logger.Logger LOG = com.hp.autopassn.services.logger.Logger.getLogger(typeof(AutoRefreshingInMemoryCache).FullName);
		private string m_cacheName = "AutoRefreshingInMemoryCache";
		private int m_maxCacheSize = DEFAULT_MAX_CACHE_SIZE;
		/// <summary>
		/// Dictionary iteration order follows insertion only as long as no key has been removed,
		/// and trimToSize relies on that order to pick the oldest entries.
		/// </summary>
		private Dictionary<object, CacheObject> m_cachedObject = new Dictionary<object, CacheObject>();
		/// <summary>
		/// Keys that are currently being refreshed; an entry here blocks a second refresh of the
		/// same key.
		/// </summary>
		private Dictionary<object, bool> m_refreshMap = new Dictionary<object, bool>();

		/// <summary>Reader/writer lock guarding the cached objects.</summary>
		private ReaderWriterLockSlim m_reentrantReadWriteLock = new ReaderWriterLockSlim();
		
		/// <summary>Constructor</summary>
		public AutoRefreshingInMemoryCache()
		{
		}

        /// <summary>Constructor</summary>
		public AutoRefreshingInMemoryCache(string argCacheName)
		{
			m_cacheName = argCacheName;
		}

		/// <summary>Constructor</summary>
		public AutoRefreshingInMemoryCache(string argCacheName, int argCacheSize)
		{
            m_cacheName = argCacheName;
            m_maxCacheSize = argCacheSize;
        }

		/// <summary>Constructor</summary>
		public AutoRefreshingInMemoryCache(int argCacheSize)
		{
			m_maxCacheSize = argCacheSize;
		}

        /// <summary>
        /// Method returns expiry period for an cached object.
        /// </summary>
        /// <param name="argKey"></param>
        public long getExpiryPeriod(Object argKey)
        {
            CacheObject co = peekCachedObject(argKey);
            return co.getExpiryPeriod();
        }

        /// <summary>
        ///    Method returns maximum cache size.
        /// </summary>
        public int getMaxCacheSize()
        {
            return m_maxCacheSize;
        }
		
		/// <summary>
		///  Initialisation hook; the specified properties are not used.
		/// </summary>
		/// <param name="argProperties">The cache properties.</param>
        public void init(com.hp.autopassn.common.interfaces.Properties argProperties) { }

        /// <summary>
        /// This method returns objects in cache.
        /// </summary>
        public Dictionary<object, CacheObject> getCachedObjects()
        {
            try
            {
                m_reentrantReadWriteLock.EnterReadLock();
                // The live dictionary is returned, so callers read and write it after the lock has
                // been released.
                return m_cachedObject;
            }
            finally
            {
                m_reentrantReadWriteLock.ExitReadLock();
            }
        }

        /// <summary>
        ///  This method empty the complete cache.
        /// </summary>
        public bool removeAll()
        {
            try
            {
                m_reentrantReadWriteLock.EnterWriteLock();
                m_cachedObject.Clear();
            }
            finally
            {
                m_reentrantReadWriteLock.ExitWriteLock();
            }
            return true;
        }

        /// <summary>
        /// This method peeks an object from cache.
        /// </summary>
        /// <param name="argKey"></param>
        public CacheObject peekCachedObject(Object argKey)
        {
            try
            {
                m_reentrantReadWriteLock.EnterReadLock();
                // The indexer throws KeyNotFoundException for a missing key rather than returning
                // null.
                return m_cachedObject[argKey];
            }
            finally
            {
                m_reentrantReadWriteLock.ExitReadLock();
            }
        }


        // Mark object for refresh if it's expired, not in progress, an action possibility
        private bool markRefresh(Object argKey, CacheObject argCachedObject)
        {
            CacheStratergy cs = argCachedObject.getCacheStratergy();
            bool res = false;
            // An entry with strategy NONE is never marked for refresh, even when it has expired.
            if (((int)cs) != ((int)CacheStratergy.NONE))
            {
                lock (m_refreshMap)
                {
                if (argCachedObject.isExpired() && !m_refreshMap.ContainsKey(argKey))
                {
                    // Callers hold only the read lock, so several readers can reach this
                    // Dictionary at the same time; access is serialized on the map itself.
                    m_refreshMap.Add(argKey,true);
                    res = true;
                }
                }
            }
            return res;
        }

        //unmark an object after refresh
        private bool unMarkRefresh(Object argKey)
        {
            lock (m_refreshMap)
            {
                return m_refreshMap.Remove(argKey);
            }
        }
		

		
        /// <summary>
        /// This method gets a CachedObject from cache. The CachedObject will
        /// contain key, value and last cached time.
        /// The caller can use this last cached time to find the current age of cached 
        /// object.
        /// </summary>
        public CacheObject getCachedObject(object argKey)
        {
            CacheStratergy cs;

            try
            {
                ThreadStart ts = null;
                m_reentrantReadWriteLock.EnterReadLock(); 
                   CacheObject co = null;
                    // A missing key returns null here instead of throwing as peekCachedObject
                    // does.
                    if (m_cachedObject.Count > 0 && m_cachedObject.Keys.Contains(argKey))
                    {
                        co = m_cachedObject[argKey];
                    }
                    else
                    {
                        return null;
                    }
                    if (co != null)
                    {
                        cs = co.getCacheStratergy();
                        if (markRefresh(argKey, co)) //see whether someone else is updating the cache
                        {
                            if (cs == CacheStratergy.PREFETCH) //we need this object now
                            {
                                // PREFETCH refreshes on the calling thread while the read lock is
                                // held, so the caller gets the refreshed entry.
                                try
                                {
                                    co.refresh();
                                }
                                finally
                                {
                                    unMarkRefresh(argKey);
                                }
                            }
                            else if (cs == CacheStratergy.POSTFETCH) //defer the object update till someone asks for same object in future
                            {
                                if (ts == null)
                                    ts = new ThreadStart(delegate() { co.refresh();
                                    unMarkRefresh(argKey);
                                    });
                                Thread refreshThread = new Thread(ts);
                                refreshThread.Start();
                            }//PREFETCH option
                        }//isExpired
                    }//cachedObject= null
                return co;
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                m_reentrantReadWriteLock.ExitReadLock();
            }
        } // getCachedObject



        /// <summary>
        /// This method gets cached time of an object from cache.
        /// </summary>
        /// <param name="argKey"></param>
        public long getCachedTime(Object argKey)
        {
            CacheObject co = peekCachedObject(argKey);
            return co.getLastCachedTime();
        }

        /// <summary>
        /// Expired objects are not reaped; always returns 0.
        /// </summary>
        public int reapExpiredObjects()
        {
            return 0;
        }

        /// <summary>
        /// This method caches an object in memory with default stratergy and default cache settings.  
        /// This method can also work with CacheObject.
        /// </summary>
        /// <param name="argKey"></param>
        /// <param name="argValue"></param>
        public void put(Object argKey, Object argValue)
        {
            CacheObject co = null;
            if (argValue is CacheObject) 
            {
                co = (CacheObject)argValue;
            } 
            else 
            {
                co = new DefaultCacheObject(argValue);
            }
            put(argKey, co);
        }

        /// <summary>
        /// This method caches an CacheObject in memory.  
        /// </summary>
        public void put(Object argKey, CacheObject argValue) 
        {
            LOG.debug("AutoRefreshingInMemoryCache.put() - {0} <", Convert.ToString(argKey));
            putValue(argKey, argValue);
        } // put


        // This function removes the oldest values from cache
        private void trimToSize() 
        {
            // This runs after the key being replaced has been removed, so reaching the limit drops
            // enough entries to leave room for the new one.
            if (m_cachedObject.Count >= m_maxCacheSize) 
            {
                reapExpiredObjects();
                LOG.debug(">!<" + AutoRefreshingInMemoryCache.MESSAGES.getMessage("LruInMemoryCache.trimToSize.cache.size.is.more.than.maximum.cache.size") + "{0}<", Convert.ToString(m_maxCacheSize));
                // For example, with a maximum of 5 and 5 entries, 1 entry is removed, leaving 4
                // before the insert makes 5 again.
                int nRemove = (m_cachedObject.Count - m_maxCacheSize) + 1;
                //loop through the keys removing the oldest entries
                foreach (Object curKey in m_cachedObject.Keys.Take(nRemove).ToList()) 
                {
                    m_cachedObject.Remove(curKey);
                } // foreach
            }
        } // trimToSize

        // remove and add a key/value to hashtable
        private void putValue(Object argKey, CacheObject argValue) 
        {
            try 
            {
                m_reentrantReadWriteLock.EnterWriteLock(); 
                // Removing first turns put into a replace, so Add never throws for a key that
                // already exists.
                m_cachedObject.Remove(argKey);
                trimToSize(); 
                m_cachedObject.Add(argKey, argValue);
            } 
            finally 
            {
                m_reentrantReadWriteLock.ExitWriteLock();
            }
        }// putValue
		
        /// <summary>
        /// This method gets a object with key.
        /// </summary>
        /// <param name="argKey"></param>
        public Object get(Object argKey) 
        {
            Object cachedValue = null;

            CacheStratergy cs;
            try
            {
                MethodInvoker mi = null;
                m_reentrantReadWriteLock.EnterReadLock();
                // A missing key throws, and the catch below then returns null.
                CacheObject co = m_cachedObject[argKey];
                if (co != null)
                {
                    cachedValue = co.getCachedValue();
                    cs = co.getCacheStratergy();
                    if (markRefresh(argKey, co)) //see whether someone else is updating the cache
                    {
                        if (cs == CacheStratergy.PREFETCH)//we need this object now
                        {
                            try
                            {
                                co.refresh();
                            }
                            finally
                            {
                                unMarkRefresh(argKey);
                            }
                        }
                        else if (cs == CacheStratergy.POSTFETCH)//defer the object update till someone asks for same object in future
                        {
                            if (mi == null)
                                mi = new MethodInvoker(delegate() 
                                {
                                    co.refresh();
                                    unMarkRefresh(argKey);
                                });
                            mi.BeginInvoke(null, null);
                        }//NONE option
                    }//isExpired

                }//cachedObject = null
            }
            catch (System.Exception)
            {
                return cachedValue;
            }
            finally
            {
                m_reentrantReadWriteLock.ExitReadLock();
            }
            return cachedValue;
        } // get

        /// <summary>
        /// This method removes a object from cache.
        /// </summary>
        public Object remove(Object argObject) 
        {
            try 
            {
                m_reentrantReadWriteLock.EnterWriteLock(); 
                // The bool result of Dictionary.Remove is boxed and returned, not the removed
                // value.
                return m_cachedObject.Remove(argObject);
            } 
            finally 
            {
                m_reentrantReadWriteLock.ExitWriteLock(); 
            }
        }

        /// <summary>
        /// This method gets cache name
        /// </summary>
        public String getCacheName() {
            return m_cacheName;
        }
    } // AutoRefreshingInMemoryCache
} // end of namespace
