/*
 * Keeps tracking-store key/value strings in a per-instance dictionary and provides the
 * TrackingStore operations without persistence. Transactions do nothing, refreshAndGet simply
 * reads the dictionary, and the id and last-modified-time members throw NotSupportedException. The
 * single-key get and put reject a null or empty key with TrackingStoreAccessException 5813. The
 * batch forms loop over those single-key calls, so a bad key stops a batch part-way through.
 */
using System;
using System.Collections.Generic;
using com.hp.autopassn.core.trackingstore;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.message;
using com.hp.autopassn.exception.core;

namespace com.hp.autopassn.core.autopassntracker.inmemory
{
	public class InMemoryTrackingStore : TrackingStore
	{
		private static Logger LOG = null;
		private static string CLASS = string.Empty;

		private static MessageImpl MESSAGES = null;

		static InMemoryTrackingStore()
		{
			CLASS = typeof(InMemoryTrackingStore).FullName;
			MESSAGES = MessageFactory.getMessageSource();
			LOG = Logger.getLogger(CLASS);
		}

		private Dictionary<string, string> memoryCollection = null;

		private const string lastModifiedTime = "LastModifiedTime";
		private readonly string lastModifiedTimeKey = string.Empty;
		private readonly string lastModifiedTimeKeySHA = string.Empty;

		public InMemoryTrackingStore()
		{
			memoryCollection = new Dictionary<string, string>();
			lastModifiedTimeKey = lastModifiedTime;
		}

		/// <summary>
		/// The paths and encryption mode are ignored. This signature matches the three-argument
		/// Activator.CreateInstance call made by the factory.
		/// </summary>
		public InMemoryTrackingStore(string pStore, string sStore, com.hp.autopassn.services.crypto.HPCrypto.EncryptionMode encryptionMode)
		{
			memoryCollection = new Dictionary<string, string>();
			lastModifiedTimeKey = lastModifiedTime;
		}

		public void beginTransaction(com.hp.autopassn.core.trackingstore.MODE mode)
		{
		}

		public void endTransaction()
		{
		}

		public string get(string key)
		{
			// A key that is absent yields null, not the empty string, because TryGetValue sets
			// result to null when the lookup fails.
			string result = string.Empty;
			if (key != null && !key.Equals(""))
			{
				memoryCollection.TryGetValue(key, out result);
			}
			else
			{
				string message = MESSAGES.getMessage("error.specified.key.is.null");
				LOG.error("InMemoryTrackingStore.get(String Key)", message);
				throw new TrackingStoreAccessException(5813, message);
			}
			return result;
		}

		public void put(string key, string value)
		{
			if (key != null && !key.Equals(""))
			{
				// An existing key is overwritten here, where Add alone would throw on a duplicate.
				if (memoryCollection.ContainsKey(key))
					memoryCollection[key] = value;
				else
					memoryCollection.Add(key, value);
			}
			else
			{
				string message = MESSAGES.getMessage("error.specified.key.is.null");
				LOG.error("InMemoryTrackingStore.get(String Key)", message);
				throw new TrackingStoreAccessException(5813, message);
			}
		}

		public string refreshAndGet(string key)
		{
			return get(key);
		}

		/// <exception cref="System.NotSupportedException">unsupported operation</exception>
		public void putLastModifiedTime(long value)
		{
			throw new System.NotSupportedException();
		}

		public IDictionary<string, string> get(HashSet<string> keySet)
		{
			IDictionary<string, string> result = new Dictionary<string, string>();
			// Add cannot clash because the set holds distinct keys. A null or empty key throws and
			// abandons the partly built result.
			foreach (string key in keySet)
				result.Add(key, get(key));
			return result;
		}

		public void put(IDictionary<string, string> keyValueCollection)
		{
			// Pairs are written one at a time with no rollback, so an invalid key leaves the
			// earlier pairs stored.
			foreach (KeyValuePair<string, string> pair in keyValueCollection)
				put(pair.Key, pair.Value);
		}

		public IDictionary<string, string> refreshAndGet(HashSet<string> keySet)
		{
			IDictionary<string, string> result = get(keySet);
			return result;
		}

		/// <exception cref="System.NotSupportedException">unsupported operation</exception>
		public string getId()
		{
			throw new System.NotSupportedException();
		}

		/// <exception cref="System.NotSupportedException">unsupported operation</exception>
		public long getLastModifiedTime()
		{
			throw new System.NotSupportedException();
		}

		public void clear()
		{
			memoryCollection.Clear();
		}
	}
}
