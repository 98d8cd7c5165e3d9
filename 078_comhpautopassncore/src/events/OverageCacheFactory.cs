using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.util;
using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// This class refers to the OverageCacheFactory used for storing Overage information
    /// </summary>
    public class OverageCacheFactory
    {
        /// <summary>
        /// Retrieves the current package for resource bundle.
        /// </summary>
        private static readonly Assembly PACKAGE = typeof(OverageCacheFactory).Assembly;
        /// <summary>
        /// The qualifier name of the class
        /// </summary>
        private static String CLASS = typeof(OverageCacheFactory).FullName;

        /// <summary>
        /// All state is static. The map is shared by every instance and survives clear(), which
        /// empties it.
        /// </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static Object lockObject = new Object();
        /// <summary>
        /// Maps a product definition context string to the overage entries recorded for that
        /// context.
        /// </summary>
        private static Dictionary<String, HashSet<OverageCache>> m_cacheMap = new Dictionary<string, HashSet<OverageCache>>();

        /// <summary>
        /// volatile so that the double-checked read in getInstance sees a fully constructed
        /// instance.
        /// </summary>
        private static volatile OverageCacheFactory theInstance = null;
        private static Logger LOG = Logger.getLogger(CLASS);

       /// <summary>
        /// Creates an instance of OverageCacheFactory
        /// </summary>
        private OverageCacheFactory()
        {

        }

        /// <summary>
        /// This method is used to store Feature ,Capacity and overage information in the overageCacheFeature
        /// </summary>
        /// <param name="argProductDefinitContext"></param>
        /// <param name="argFeature"></param>
        /// <param name="argCapacity"></param>
        public void putOverageCache(String argProductDefinitContext, Feature argFeature, int argCapacity)
        {
            lock (lockObject)
            {
            // get the cache based on the unique key called Product Definition Context
            HashSet<OverageCache> anOverageCache = null;
            // A missing context leaves anOverageCache null, which the branch below uses to create
            // a new set.
            if (m_cacheMap.ContainsKey(argProductDefinitContext))
            {
                anOverageCache = m_cacheMap[argProductDefinitContext];
            }

            //create the overageCache cache object
            OverageCache obj = new OverageCache(argFeature, argCapacity);


            // create the overageCache for the first time or just add the product definition cache to the existing
            // context's cache
            if (anOverageCache == null)
            {
                anOverageCache = new HashSet<OverageCache>();
                anOverageCache.Add(obj);
            }
            else
            {
                // OverageCache compares by reference, so a freshly created object is never found.
                // Any entry for the same feature is replaced, so only the latest capacity is kept.
                anOverageCache.RemoveWhere(o => o.getFeature().Equals(argFeature));
                if (!anOverageCache.Contains(obj))
                    anOverageCache.Add(obj);
            }
            // A new set is stored only for a new context. An existing set was already changed in
            // place.
            if (!m_cacheMap.ContainsKey(argProductDefinitContext))
                m_cacheMap.Add(argProductDefinitContext, anOverageCache);
            }


        }


        /// <summary>
        /// This method returns the List of OverageCache  based on argProductDefinitionContext, argFeatureId, and argFeatureVersion
        /// </summary>
        /// <param name="argProductDefinitionContext"></param>
        /// <param name="argFeature"></param>
        /// <returns></returns>
        public OverageCache getOverageCache(String argProductDefinitionContext, Feature argFeature)
        {
            // This empty set is only a placeholder and is replaced if the context is found.
            HashSet<OverageCache> anOverageCacheSet = new HashSet<OverageCache>();
            
            OverageCache anOverageCache=null;
            // look further only if the product definition of the context contains the feature
            if (ProductDefinitionCacheFactory.getInstance().getProductDefinitionCache(argProductDefinitionContext)
                    .getFeature(argFeature.FeatureID, argFeature.FeatureVersion) != null)
            {
                // If the product definition cache has no entry for the context, the chained call
                // throws before this point is reached.
                lock (lockObject)
                {
                if (m_cacheMap != null)
                {
                    // check if the context is passed and then based on it retrieve the product definition context
                    // from the cache
                    if (m_cacheMap.ContainsKey(argProductDefinitionContext))
                    {
                        anOverageCacheSet = m_cacheMap[argProductDefinitionContext];

                        // In overage the feature case is dealt like in failover feature case.
                        // The feature is out of compliance and we are just looking for the latest product definition
                        // containing that feature and loking at its capacities. In overage case
                        // it is always base a3-market which contains the feature.
                        if (anOverageCacheSet != null && anOverageCacheSet.Count > 0)
                        {
                            // There is no break, so when several entries match, the one last in
                            // set iteration order wins. HashSet order is not guaranteed.
                            foreach (OverageCache anOverageCacheTmp in anOverageCacheSet)
                            {
                                // Logged once for each entry examined, not once per call.
                                LOG.debug("inside getOverageCache", MESSAGES.getMessage("info.inside.getOverageCache.overage"));                                
                                // Matches by Feature.Equals, not by reference, unlike the set
                                // membership check in putOverageCache.
                                if (anOverageCacheTmp.getFeature().Equals(argFeature))
                                {
                                    anOverageCache = anOverageCacheTmp;


                                }
                            }
                        }
                    }
                }
                }
            }

            // Returns null when the feature is not in the context's product definition, the
            // context has no entries, or nothing matches.
            return anOverageCache;

        }

        /// <summary>
        /// OverageCacheFactory is a Singleton class and return its object
        /// </summary>
        /// <returns>OverageCacheFactory object</returns>
        public static OverageCacheFactory getInstance()
        {
            // The first check skips the lock once the instance exists. The second check under the
            // lock stops two threads from both creating one.
            if (theInstance == null)
            {
                lock (lockObject)
                {
                    if (theInstance == null)
                    {
                        theInstance = new OverageCacheFactory();
                    }
                }
            }
            return theInstance;
        }


        /// <summary>
        /// This Method Clear the cache and remove all product definition associated with a product definition context.
        /// </summary>
        public void clearOverageCache()
        {
            // Removes the entries of every context, not only one.
            lock (lockObject)
            {
                if (m_cacheMap != null) m_cacheMap.Clear();
            }
        }

        /// <summary>
        /// This method is being used to clear the instance itself.
        /// </summary>

        public static void clear()
        {
            if (theInstance != null)
            {
                lock (lockObject)
                {
                    if (theInstance != null)
                    {
                        // The cache is emptied before the reference is dropped, because the map is
                        // static and a later getInstance would otherwise see the old entries.
                        theInstance.clearOverageCache();
                        theInstance = null;
                    }
                }
            }
        }
    }
}
