/*
 * Provides the VUD tracking store kept in the registry, combining the general TrackingStore
 * operations with getting and setting a start-minute value. The constructor ignores both path
 * arguments and builds two RegistryCRUD objects from the fixed paths in its static fields, both
 * with ENCRYPT_DEFAULT_HEX. One covers the primary and secondary paths for the tracked data; the
 * other covers the primary path alone for start-minute values. Only the first takes part in
 * beginTransaction and endTransaction, so start-minute reads and writes run outside those
 * transactions.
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
    class RegistryVUDTrackingStore : VUDTrackingStore, TrackingStore
    {

        private static string CLASS = string.Empty;

        private static MessageImpl MESSAGES = null;
		
        private static Logger LOG = null;
		
        public static bool writerFlag = false;
        private static string strPrimaryStoragePath = "SOFTWARE\\MellaDor\\HPOvLIC\\f769af97f94ecafcf10b3edf3cc569f5e3f42023";

        private static string ID = "VUDStore";

        private static int waitTimeInSecs = 2;

        private static string strPrimaryStorePath = "SOFTWARE\\MellaDor\\HPOvLIC\\f769af97f94ecafcf10b3edf3cc569f5e3f42023";
        private static string strSecondaryStorePath = "SOFTWARE\\MellaDor\\HPOvLIC\\j768b0d9825470f23f0974e742b014825b1f8330 ";

        private readonly String VUDStartMinute = string.Empty;

        static RegistryVUDTrackingStore()
		{
            CLASS = typeof(RegistryVUDTrackingStore).FullName;
            MESSAGES = MessageFactory.getMessageSource();
			LOG = Logger.getLogger(CLASS);
		}

        RegistryCRUD registryVUD_CRUD = null;
        RegistryCRUD registryVUDStartMinuteCRUD = null;

        public RegistryVUDTrackingStore(String primaryStoragePath, String secondaryStoragePath)
        {

            // The parameters must still be (String, String) because the VUD factories create this
            // class by reflection with exactly those two values.
            registryVUD_CRUD = new RegistryCRUD(strPrimaryStorePath, strSecondaryStorePath, HPCrypto.EncryptionMode.ENCRYPT_DEFAULT_HEX);
            registryVUDStartMinuteCRUD = new RegistryCRUD(strPrimaryStorePath, HPCrypto.EncryptionMode.ENCRYPT_DEFAULT_HEX);
        }

		public void beginTransaction(MODE mode)
		{
			registryVUD_CRUD.beginTransaction(mode);
		}
		
		public void endTransaction()
		{
			registryVUD_CRUD.endTransaction();
		}
		
		public String get(String key)
		{
			return registryVUD_CRUD.get(key);
		}
		
		/// <summary>
		/// Empty body: this overload stores nothing.
		/// </summary>
		public void put(String key, String value, Boolean flag)
		{
		}

		public void put(String key, String value)
		{
			registryVUD_CRUD.put(key, value);
		}

		public String refreshAndGet(String key)
		{
			return registryVUD_CRUD.refreshAndGet(key);
		}
		
		public void putLastModifiedTime(long value)
		{
			registryVUD_CRUD.putLastModifiedTime(value);
		}
		
		public IDictionary<String, String> get(HashSet<String> keySet)
		{
			return registryVUD_CRUD.get(keySet);
		}
		
		public void put(IDictionary<String, String> keyValueCollection)
		{
			registryVUD_CRUD.put(keyValueCollection);
		}
		
		public IDictionary<String, String> refreshAndGet(HashSet<String> keySet)
		{
			return registryVUD_CRUD.refreshAndGet(keySet);
		}
		
		public String getId()
		{
			return registryVUD_CRUD.getId();
		}
		
		public long getLastModifiedTime()
		{
			return registryVUD_CRUD.getLastModifiedTime();
		}
		
		public void clear()
		{
			registryVUD_CRUD.clear();
		}


        /// <summary>
        /// Reads go to the single-path CRUD, not registryVUD_CRUD, and are not wrapped in that
        /// object's transactions.
        /// </summary>
        public String getVUDStartMinute(String key)
        {
            return registryVUDStartMinuteCRUD.get(key);
        }

        public void setVUDStartMinute(String key, String value)
        {
            registryVUDStartMinuteCRUD.put(key, value);
        }

       
    }
	
}
