/*
 * Provides the VUH tracking store in the registry: the TrackingStore operations plus a
 * start-minute value read and written by key. The constructor ignores its path arguments and opens
 * two RegistryCRUD objects on fixed paths under SOFTWARE, both with ENCRYPT_DEFAULT_HEX. The first
 * pairs a primary and a secondary key for the tracked data; the second uses the same primary key
 * alone for start-minute values. Transactions begin and end only on the first object.
 */
using System;
using System.Collections.Generic;
using com.hp.autopassn.common.message;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.exception.core;
using System.Collections;
using Microsoft.Win32;
using com.hp.autopassn.services.crypto;


namespace com.hp.autopassn.core.trackingstore.registry
{
    class RegistryVUHTrackingStore : IVUHTrackingStore, TrackingStore
    {
        private static string CLASS = string.Empty;

        private static MessageImpl MESSAGES = null;
		
        private static Logger LOG = null;
		
        public static bool writerFlag = false;

        private static int waitTimeInSecs = 2;

        private readonly String VUHStartMinute = string.Empty;

        static RegistryVUHTrackingStore()
		{
            CLASS = typeof(RegistryVUHTrackingStore).FullName;
            MESSAGES = MessageFactory.getMessageSource();
			LOG = Logger.getLogger(CLASS);
		}

        RegistryCRUD registryVUH_CRUD = null;
        RegistryCRUD registryVUHStartMinuteCRUD = null;

        /// <summary>
        /// The (String, String) signature must stay, since RegistryVUHTrackingStoreFactory calls it
        /// by reflection with two arguments.
        /// </summary>
        public RegistryVUHTrackingStore(String primaryStoragePath, String secondaryStoragePath)
        {
            // The primary key here is the same one given to registryVUHStartMinuteCRUD on the next
            // line, so both objects work under one registry key.
            registryVUH_CRUD = new RegistryCRUD("SOFTWARE" + "\\" + "MellaDor" + "\\" + "HPOvLIC" + "\\" + "dc7904d9782b86a969e95790e96783fefb4477e6", "SOFTWARE" + "\\" + "MellaDor" + "\\" + "HPOvLIC" + "\\" + "f63686665f019caa9f0812a891c135f67618c908", HPCrypto.EncryptionMode.ENCRYPT_DEFAULT_HEX);
            registryVUHStartMinuteCRUD = new RegistryCRUD("SOFTWARE" + "\\" + "MellaDor" + "\\" + "HPOvLIC" + "\\" + "dc7904d9782b86a969e95790e96783fefb4477e6", HPCrypto.EncryptionMode.ENCRYPT_DEFAULT_HEX);
        }

		public void beginTransaction(MODE mode)
		{
			registryVUH_CRUD.beginTransaction(mode);
		}
		
		public void endTransaction()
		{
			registryVUH_CRUD.endTransaction();
		}
		
		public String get(String key)
		{
			return registryVUH_CRUD.get(key);
		}
		
		/// <summary>
		/// Empty body: the key, value and flag are dropped.
		/// </summary>
		public void put(String key, String value, Boolean flag)
		{
		}

		public void put(String key, String value)
		{
			registryVUH_CRUD.put(key, value);
		}

		public String refreshAndGet(String key)
		{
			return registryVUH_CRUD.refreshAndGet(key);
		}
		
		public void putLastModifiedTime(long value)
		{
			registryVUH_CRUD.putLastModifiedTime(value);
		}
		
		public IDictionary<String, String> get(HashSet<String> keySet)
		{
			return registryVUH_CRUD.get(keySet);
		}
		
		public void put(IDictionary<String, String> keyValueCollection)
		{
			registryVUH_CRUD.put(keyValueCollection);
		}
		
		public IDictionary<String, String> refreshAndGet(HashSet<String> keySet)
		{
			return registryVUH_CRUD.refreshAndGet(keySet);
		}
		
		public String getId()
		{
			return registryVUH_CRUD.getId();
		}
		
		public long getLastModifiedTime()
		{
			return registryVUH_CRUD.getLastModifiedTime();
		}
		
		public void clear()
		{
			registryVUH_CRUD.clear();
		}


        public String getVUHStartMinute(String key)
        {
            return registryVUHStartMinuteCRUD.get(key);
        }

        /// <summary>
        /// Writes through the single-path CRUD, outside any transaction begun with
        /// beginTransaction.
        /// </summary>
        public void setVUHStartMinute(String key, String value)
        {
            registryVUHStartMinuteCRUD.put(key, value);
        }


    }
	
}
