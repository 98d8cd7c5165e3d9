using com.hp.autopassn.common.interfaces;

using System;

using System.Collections.Generic;

namespace com.hp.autopassn.common.caching
{

	/// <summary>
	/// Abstract view of the Cache. This indirection will be useful incase if we need
	/// to replace our custom Cache with some other implementation.
	/// </summary>
	public interface Cache
	{

		/// <summary>
		/// Gets the cacheName.
		/// </summary>
		/// <returns> {@link String} </returns>
		string getCacheName();

		/// <summary>
		/// One overload takes a raw value and the other takes an already wrapped CacheObject.
		/// </summary>
		void put(object argKey, object argValue);

        void put(object argKey, CacheObject argValue);

		/// <summary>
		/// Returns the wrapper, with its timing data, rather than the value.
		/// </summary>
		CacheObject getCachedObject(object argKey);

	  object get(object argKey);

		long getExpiryPeriod(object argKey);

		int getMaxCacheSize();


        void init(com.hp.autopassn.common.interfaces.Properties argProperties);
	  

		Dictionary<object, CacheObject> getCachedObjects();

		  object remove(object argObject);

		  bool removeAll();

		/// <summary>
		/// Reads an entry without counting it as a use, unlike getCachedObject.
		/// </summary>
		CacheObject peekCachedObject(object argKey);


		long getCachedTime(object argKey);

		/// <summary>
		/// Returns how many expired entries were removed.
		/// </summary>
		int reapExpiredObjects();

	}

}
