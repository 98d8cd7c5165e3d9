/*
 * Wraps one RegistryCRUD bound to a single storage path and encryption mode, and forwards each
 * item read, write and transaction call to it. Callers bracket get and put with beginTransaction
 * and endTransaction. Only those two calls check for a missing RegistryCRUD; get and put use it
 * directly.
 */
using System;
using Microsoft.Win32;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.services.crypto;

namespace com.hp.autopassn.core.trackingstore.registry
{
    public class RegistryItemAccessor : ItemAccessor
    {

        private static string CLASS = string.Empty;
		
        private static MessageImpl MESSAGES = null;
		
        private static Logger LOG = null;
		
        public static bool writerFlag = false;
        private static string strPrimaryStoragePath = "SOFTWARE\\MellaDor\\HPOvLIC\\f769af97f94ecafcf10b3edf3cc569f5e3f42023";

        private static string ID = "VUDStore";

        private static int waitTimeInSecs = 2;

        static RegistryItemAccessor()
		{
			// The logger and message source are keyed by RegistryTrackingStore's full name, so
			// this class's log entries appear under that name.
			CLASS = typeof(RegistryTrackingStore).FullName;
			MESSAGES = MessageFactory.getMessageSource();
			LOG = Logger.getLogger(CLASS);
		}

        private RegistryCRUD registryCRUD = null;

        /// <summary>
        /// The storage path and mode are fixed for the life of the accessor, and there is no
        /// secondary path.
        /// </summary>
        public RegistryItemAccessor(string StoragePath, HPCrypto.EncryptionMode encryptionMode)
        {
            registryCRUD = new RegistryCRUD(StoragePath, encryptionMode);
        }

        public void beginTransaction(MODE mode)
        {
            if (registryCRUD != null)
            {
                registryCRUD.beginTransaction(mode);
            }
        }

        public void endTransaction()
        {
            if (registryCRUD != null)
            {
                registryCRUD.endTransaction();
            }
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
        /// The cleanUp32 flag is passed through unchanged, and its effect is decided inside
        /// RegistryCRUD.
        /// </summary>
        public void put(String key, String value, bool cleanUp32)
        {
            registryCRUD.put(key, value, cleanUp32);
        }
    }
}
