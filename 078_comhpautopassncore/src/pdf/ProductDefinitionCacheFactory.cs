using System.Collections.Generic;
using com.hp.autopassn.core.pdf.helper;

namespace com.hp.autopassn.core.pdf
{

	public class ProductDefinitionCacheFactory
	{
		/// <summary>
		/// Keys use reference equality, so two separate objects for the same definition get
		/// separate caches.
		/// </summary>
		private IDictionary<ProductDefinition, ProductDefinitionCache> m_cacheMap = new Dictionary<ProductDefinition, ProductDefinitionCache>();

		/// <summary>
		/// Gets the product definition cache based on the product definition context. We are storing the product 
		/// definition context as a string so that we can store everything in a DB.
		/// </summary>
		/// <param name="argProductDefinitionContext"> String </param>
		/// <returns> ProductDefinitionCache </returns>
		public ProductDefinitionCache getProductDefinitionCache(string argProductDefinitionContext)
		{
			ProductDefinitionStore pds = ProductDefinitionStore.Instance;
			ProductDefinition pd = pds.getProductDefinition(argProductDefinitionContext);
			return getProductDefinitionCache(pd);
		}

		/// <summary>
		/// Get the Product Definition from the Product Definition Cache corresponding 
		/// to the passed Product Definition.
		/// </summary>
		/// <param name="argProductDefinition"> ProductDefinition </param>
		/// <returns> ProductDefinitionCache </returns>
		public ProductDefinitionCache getProductDefinitionCache(ProductDefinition argProductDefinition)
		{
			ProductDefinitionCache pdCache = null;
			lock (m_cacheMap)
			{
				// try from in memory cache.
				m_cacheMap.TryGetValue(argProductDefinition, out pdCache);
				// The lookup and insert run under a lock on the dictionary, so parallel callers
				// share one cache per definition.
				if (pdCache == null)
				{
					// if not in memory create one
					pdCache = new ProductDefinitionCache(argProductDefinition);
					// store in in memory cache.
					m_cacheMap.Add(argProductDefinition, pdCache);
				}
			}
			return pdCache;
		}

		/// <summary>
		/// This is useful for cases like LF Generator in cs, where we want to update the cache from
		/// time to time. We are separating this to another method, to not confuse any other code that
		/// will be modified in future. If this is useful for others, we will remove the current code and
		/// move it to the parent method.
		/// </summary>
		/// <param name="argProductDefinition"> ProductDefinition </param>
		/// <param name="argRefresh"> boolean </param>
		/// <returns> ProductDefinitionCache </returns>
		protected ProductDefinitionCache getProductDefinitionCache(ProductDefinition argProductDefinition, bool argRefresh)
		{
			ProductDefinitionCache pdCache = null;
			if (argRefresh)
			{
				pdCache = new ProductDefinitionCache(argProductDefinition);
				// The indexer replaces any existing entry, unlike Add, so a refresh never throws
				// on a cached definition.
				m_cacheMap[argProductDefinition] = pdCache;
			}
			else
			{
				pdCache = getProductDefinitionCache(argProductDefinition);
			}
			return pdCache;
		}

		/// <summary>
		/// Get the Product Definition from the Product Definition Cache corresponding 
		/// to the PD ID and Product Version.
		/// </summary>
		/// <param name="argUniqueKey"> unique key of product definition. </param>
		/// <returns> ProductDefinition </returns>
		public static ProductDefinition getProductDefinition(string argUniqueKey)
		{
			// The lookup and insert run under a lock on the map, so parallel callers cannot add
			// the same key twice.
			lock (s_productDefinitionMap)
			{
			//try from in memory cache.
			if (s_productDefinitionMap.ContainsKey(argUniqueKey))
			{
				// Once found, a definition stays mapped under its key even if the store later
				// changes.
				return s_productDefinitionMap[argUniqueKey];
			}
			else
			{
				// if not in memory create one
				List<ProductDefinition> pdList = ProductDefinitionStore.Instance.getAllProductDefinitions();
				string uniqueKey;
				foreach (ProductDefinition pd in pdList)
				{
					uniqueKey = pd.getUniqueProductDefinitionKey();
					if (uniqueKey.Equals(argUniqueKey))
					{
						// Found definitions are memoized; a key that matches nothing is searched
						// again on every call.
						s_productDefinitionMap.Add(argUniqueKey, pd);
						return pd;
					}
				}
			}
			}

			return null;
		}

		/// <summary>
		/// Initialized before the static maps below; neither is used during construction, so the
		/// order does not matter here.
		/// </summary>
		protected static ProductDefinitionCacheFactory s_pdCache = new ProductDefinitionCacheFactory();

		/*
		 * Singleton Pattern
		 */
		public static ProductDefinitionCacheFactory getInstance()
		{
			return s_pdCache;
		}

		/// <summary>
		/// Given a feature Id and version, get the list of Product Definitions that contain this feature.
		/// This is used by OSL to check if a particular product definition can validate a license file.
		/// </summary>
		/// <param name="argFeatureId"> Integer </param>
		/// <param name="argFeatureVersion"> String </param>
		/// <returns> List of ProductDefinitions </returns>
		public List<ProductDefinition> getProductDefinitionByFeature(int argFeatureId, string argFeatureVersion)
		{
			List<ProductDefinition> retList = new List<ProductDefinition>();
			List<ProductDefinition> pdList = ProductDefinitionStore.Instance.getAllProductDefinitions();
			ProductDefinitionCache pdCache = null;
			Feature returnFeature = null;
			foreach (ProductDefinition pd in pdList)
			{
				// Builds and keeps a cache for every stored definition the first time a feature is
				// searched.
				pdCache = getProductDefinitionCache(pd);
				returnFeature = pdCache.getCoreFeature(argFeatureId, argFeatureVersion);
				if (returnFeature != null)
				{
					retList.Add(pd);
				}
			}
			return retList;
		}

		private static IDictionary<string, ProductDefinition> s_productDefinitionMap = new Dictionary<string, ProductDefinition>();

		private static IDictionary<string, ProductDefinition> s_productDefinitionToIDMap = new Dictionary<string, ProductDefinition>();

		public ProductDefinition getProductDefinitionByProductInfo(string argproductCode, string argProductVersion)
		{
			// Lookup key is code and version joined by a colon, e.g. ABC:11.6.
			string str = argproductCode;
			str += ':';
			str += argProductVersion;
			if (s_productDefinitionToIDMap.ContainsKey(str))
			{
				return s_productDefinitionToIDMap[str];
			}
			else
			{
				// if not in memory create one
				List<ProductDefinition> pdList = ProductDefinitionStore.Instance.getAllProductDefinitions();
				foreach (ProductDefinition pd in pdList)
				{
					// A definition with a null ProductCode or ProductCurrentVersionStr throws
					// here; the first match wins.
					if (pd.ProductCode.Equals(argproductCode) && pd.ProductCurrentVersionStr.Equals(argProductVersion))
					{
						if (s_productDefinitionToIDMap.ContainsKey(str))
						{
							s_productDefinitionToIDMap[str] = pd;
						}
						else
						{
							s_productDefinitionToIDMap.Add(str, pd);
						}
						return pd;
					}
				}
			}

			return null;
		}
	}
}
