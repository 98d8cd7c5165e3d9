using System;

namespace com.hp.autopassn.common.caching
{
    /// <summary>
    /// <P>Title: DefaultCacheObject.cs
    /// </P>
    /// <P>Description: This class is a caching Object which handles multiple
    /// basic Cache strategies. By default It works on Time-based expiration. 
    /// </P>
    /// </summary>
    public class DefaultCacheObject : CacheField, CacheObject
    {
        /// <summary>
        /// Cached Object
        /// </summary>
        protected Object m_cachedValue = null;

        /// <summary>
        /// last cached time on current instance
        /// </summary>
        protected long m_lastCachedTime = 0L;

        /// <summary>
        /// time frame denotes last usage of current instance
        /// </summary>
        protected long m_lastUsageTime = 0L;

        /// <summary>
        /// Cached expiry Period in milliseconds
        /// </summary>
        protected long m_expiryPeriod = 0L;

        /// <summary>
        /// Timeframe denotes cached time of current object
        /// </summary>
        protected long m_cachedStartTime = 0L;

        /// <summary>
        /// AutoRefreshableObject Object. This is for internal use only.
        /// On per run which is as well autoRefreshable object, original (most recent) autoRefreshable object is stored.
        /// This is to denote which Object has to be auto refreshed.
        /// </summary>
        protected AutoRefreshable m_autoRefreshableObject = null;


        /// <summary>
        /// Constructor.
        /// This constructor helps to initialize the cachedValue as well as
        /// time related parameters for construction
        /// </summary>
        /// <param name="argCacheValue"> Object which is to be stored for caching purpose</param>
        public DefaultCacheObject(Object argCacheValue)
        {
            init(argCacheValue);
        }
        
        /// <summary>
        /// Constructor.
        /// This constructor enables users to specify autoRefreshableObject , but not
        /// the default value specified as null.
        /// This comes into effect when we are fetching the object first time and no existing value has been cached.
        /// </summary>
        /// <param name="argAutoRefreshable"> AutoRefreshable Object which implements  AutoRefreshable </param>
        public DefaultCacheObject(AutoRefreshable argAutoRefreshable)
        {     
            init(argAutoRefreshable);
        }

        /// <summary>
        /// This method initializes various time related paranmeters required for
        /// adopting Caching strategy. is called from constructors.
        /// </summary>
        /// <param name="argCacheObject">Object which is to be cached</param>
        private void init(Object argCacheObject)
        {
            // An AutoRefreshable value is kept both as the cached value and as the object
            // refresh() works on. Any other value clears that link, so setting a plain value turns
            // auto-refresh off.
            if (argCacheObject is AutoRefreshable)
            {
                m_autoRefreshableObject = (AutoRefreshable)argCacheObject;
            }
            else
            {
                m_autoRefreshableObject = null;
            }
            m_cachedValue = argCacheObject;
            // TickCount is an int of milliseconds that wraps after about 24.9 days. Widened to
            // long here, so stored times can be negative after the wrap.
            m_lastCachedTime = Environment.TickCount;
			// Setting start time only if it is not set.
            // This situation occurs only while calling setCachedValue() while object is in expired state and
            // Object recreated. In ideal scenario this would be always 0L.  This allows
            // to have a consistent behavior regarding start time
            if (m_cachedStartTime == 0L)
            {
                m_cachedStartTime = m_lastCachedTime;
            }
            // Zero means unset, so the default applies only while no period is set. A period given
            // to setExpiryPeriod survives later setCachedValue calls. Setting it back to 0 lets
            // the next init restore the default.
            if (m_expiryPeriod == 0L)
            {
                setExpiryPeriod(CacheField.DEFAULT_EXPIRY_PERIOD);
            }
            // Usage time is seeded only once. After that only getCachedValue and setLastUsageTime
            // move it.
            if (m_lastUsageTime == 0L)
            {
                m_lastUsageTime = m_lastCachedTime;
            }
        }

        /// <summary>
        /// This method returns the cached Value and updates the object usage time.
        /// </summary>
        /// <returns>Object which is cached by calling instance of this class. Null will be returned if no object is present.</returns>
        public Object getCachedValue()
        {
            // Only this getter records use. Reads never touch the cached time, so they never
            // postpone expiry.
            m_lastUsageTime = Environment.TickCount;
            return m_cachedValue;
        }
        
        /// <summary>
        /// This method returns the cached Value without updating the object usage time.
        /// </summary>
        /// <returns>Object which is cached by calling instance of this class.Null will be returned if no object is present.</returns>
        public Object peekCachedValue()
        {
         return m_cachedValue;
        }
        
        /// <summary>
        /// This method is for setting the cachedValue object and updates the cache related time params.
        /// </summary>
        /// <param name="argObject">Object which is to be cached</param>
        public void setCachedValue(Object argObject)
        {
            // Goes through init: the cached time restarts the expiry window. Start time, expiry
            // period and usage time keep their earlier non-zero values.
            init (argObject);
        }
        
        /// <summary>
        /// This method returns the cached time of the object.
        /// </summary>
        /// <returns> long denoting last cached time information</returns>
        public long getLastCachedTime()
        {
            return m_lastCachedTime;
        }
        
        /// <summary>
        /// This method returns weather object is expired or not based on last cached time 
        /// and expiry period.
        /// </summary>
        /// <returns>true if  cached object has been expired. This denotes reload of the Objectn
        /// otherwise it returns false which denotes the object is valid.
        /// </returns>
        public bool isExpired()
        {
            // Subtracts in int, unchecked, so the result stays right across the TickCount wrap.
            // Example: cached at int.MaxValue - 100 and checked at int.MinValue + 100 gives 201 ms
            // elapsed. Elapsed time equal to the period is not yet expired. A value from
            // setLastCachedTime is cut to its low 32 bits here.
            return unchecked(Environment.TickCount - (int)m_lastCachedTime) > getExpiryPeriod();
        }
        
        /// <summary>
        /// This method returns the last usage time information of the cached object.
        /// </summary>
        /// <returns> long denoting the last cached usage time information</returns>
        public long getLastUsageTime()
        {
            return m_lastUsageTime;
        }
        
        /// <summary>
        /// This method returns the expiration period information.
        /// </summary>
        /// <returns> long denoting the expiration period information</returns>
        public long getExpiryPeriod()
        {
          return m_expiryPeriod;	
		}
						
		/// <summary>
		///Returns the expiryTime based on last cached time and expirty period information.
		/// </summary>
		/// <returns>long of Expiration time value</returns>
		public long getExpiryTime()
		{
            // Plain long sum with no wrap. A time cached near int.MaxValue gives an expiry above
            // any TickCount value, so only isExpired accounts for the wrap.
            return m_lastCachedTime + getExpiryPeriod();
			
		}
		
		/// <summary>
		/// This method sets the lastcached time explicitly. Usually this method should
		/// not be needed to be called. Use setCachedValue() rather to update this value.
		/// </summary>
		/// <param name="argLastCachedTime"> long denoting the startTime</param>
		public void setLastCachedTime(long argLastCachedTime)
		{
            // Must be in Environment.TickCount milliseconds, since isExpired subtracts it from
            // TickCount.
            m_lastCachedTime = argLastCachedTime;
		}
		
		/// <summary>
		/// This method sets the last usage time explicitly. Usually this method should
		/// not be needed to be called. Use getCachedValue() rather to update this value.
		/// </summary>
		/// <param name="argLastUsageTime">long denoting latest usage time information</param>
		public void setLastUsageTime(long argLastUsageTime)
		{
            m_lastUsageTime = argLastUsageTime;
		}
		
		/// <summary>
		/// This method sets the expiry time period for the cached object. 
		/// </summary>
		/// <param name="argExpiryPeriod">long denoting expiration time</param>
		public void setExpiryPeriod(long argExpiryPeriod)
		{
            // Milliseconds, compared with elapsed TickCount in isExpired. Zero counts as unset and
            // is replaced by the default on the next init. A negative period expires the object as
            // soon as elapsed time is zero or more.
            m_expiryPeriod = argExpiryPeriod;
		}
		
		/// <summary>
		/// This method returns weather this instance is Autorefreshable.
		/// It is done by checking the m_autoRefreshableObject attribute. if this value is null it is 
		/// not autorefreshable.
		/// </summary>
		/// <returns> true denotes AutoRefreshable instance otherwise it is not.
		/// </returns>

		public bool isAutoRefreshable()
		{
            return !(m_autoRefreshableObject == null);
		}
		
		/// <summary>
		/// This method refreshes the cached object (refer m_autoRefreshableObject attr). 
		/// It should be done by invoking Refresh() method and update the new object to 
		/// cache 
		/// </summary>
		public void refresh()
		{
			if (isAutoRefreshable())
			{
				// The object returned by Refresh() becomes both the refresh target and the cached
				// value. A null result caches null and ends auto-refresh, because init clears the
				// link for anything that is not AutoRefreshable.
				m_autoRefreshableObject = m_autoRefreshableObject.Refresh();
				setCachedValue(m_autoRefreshableObject);
			}	
		}
		
		/// <summary>
		/// This method returns the caching strategy implemented by this instance.
		/// If this instance implements AutoRefreshable() method then caching strategy would
		/// be looked from m_autoRefreshableObject instances.
		/// otherwise default would be NONE.
		/// </summary>
		/// <returns>CacheStrategy instance denoting cachingstrategy implemented by this instance</returns>
		public CacheStratergy getCacheStratergy()
		{
            // Plain values have no strategy of their own and always report NONE.
            if (isAutoRefreshable())
            {
                return  m_autoRefreshableObject.getCacheStratergy();
			}
			else
				return CacheStratergy.NONE;
			
		}		
    }
}
