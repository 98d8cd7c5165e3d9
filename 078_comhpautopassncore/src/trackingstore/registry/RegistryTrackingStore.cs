/*
 * Implements TrackingStore over a RegistryCRUD that holds a primary and a secondary storage path,
 * passing every single-key, multi-key, refresh, timestamp, id and clear call straight through. Its
 * public constructor takes (String, String, EncryptionMode), the argument list that
 * RegistryTrackingStoreFactory passes to Activator.CreateInstance, so changing it breaks that
 * reflective creation. Writes run between beginTransaction and endTransaction, whose mode is
 * handed to RegistryCRUD.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using com.hp.autopassn.common.message;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.services.crypto;


namespace com.hp.autopassn.core.trackingstore.registry
{
	public class RegistryTrackingStore : TrackingStore
	{
		private static string CLASS = string.Empty;

		private static MessageImpl MESSAGES = null;

		private static Logger LOG = null;

		public static bool writerFlag = false;

        private readonly string VUDStartMinute = string.Empty;

		static RegistryTrackingStore()
		{
            CLASS = typeof(RegistryTrackingStore).FullName;
            MESSAGES = MessageFactory.getMessageSource();
			LOG = Logger.getLogger(CLASS);
		}

        RegistryCRUD registryCRUD = null;

        public RegistryTrackingStore(String primaryStoragePath, String secondaryStoragePath, HPCrypto.EncryptionMode encryptionMode)
        {
            registryCRUD = new RegistryCRUD(primaryStoragePath, secondaryStoragePath, encryptionMode);
        }

        public void beginTransaction(MODE mode)
        {
            registryCRUD.beginTransaction(mode);
        }

        public void endTransaction()
        {
            registryCRUD.endTransaction();
        }

        public String get(String key)
        {
            return registryCRUD.get(key);
        }

        public void put(String key, String value)
        {
            registryCRUD.put(key, value);
        }

        /// <summary>
        /// This overload has an empty body: the key and value are discarded and nothing reaches the
        /// registry, unlike the two-argument put.
        /// </summary>
        public void put(String key, String value, Boolean flag)
        {
        }

        /// <summary>
        /// Both refreshAndGet overloads go to RegistryCRUD's refresh methods rather than its plain
        /// get, so any rereading of stored data happens there.
        /// </summary>
        public String refreshAndGet(String key)
        {
            return registryCRUD.refreshAndGet(key);
        }

        public void putLastModifiedTime(long value)
        {
            registryCRUD.putLastModifiedTime(value);
        }

        /// <summary>
        /// Reads every key in the set in one call and returns the results as a dictionary built by
        /// RegistryCRUD.
        /// </summary>
        public IDictionary<String, String> get(HashSet<String> keySet)
        {
            return registryCRUD.get(keySet);
        }

        public void put(IDictionary<String, String> keyValueCollection)
        {
            registryCRUD.put(keyValueCollection);
        }

        public IDictionary<String, String> refreshAndGet(HashSet<String> keySet)
        {
            return registryCRUD.refreshAndGet(keySet);
        }

        public String getId()
        {
            return registryCRUD.getId();
        }

        public long getLastModifiedTime()
        {
            return registryCRUD.getLastModifiedTime();
        }

        public void clear()
        {
            registryCRUD.clear();
        }
    }
}
