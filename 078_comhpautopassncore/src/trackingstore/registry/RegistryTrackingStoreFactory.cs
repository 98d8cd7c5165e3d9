/*
 * Creates TrackingStore instances by reflection. The class name is built from this factory's
 * namespace, the TrackingStoreSourceType configured for the factory's group and the suffix
 * TrackingStore, and the type is then instantiated with the primary path, secondary path and
 * encryption mode. Any failure along that path is logged and rethrown as a
 * TrackingStoreAccessException with code 8062. The same per-factory ErrorDetails object is reused
 * on each failure.
 */
using System;
using Microsoft.Win32;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.exception;
using com.hp.autopassn.core.config;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.services.crypto;


namespace com.hp.autopassn.core.trackingstore.registry
{
	public class RegistryTrackingStoreFactory : TrackingStoreFactory
	{
		private static MessageImpl MESSAGES = null;
		
		private static String CLASS = typeof(RegistryTrackingStoreFactory).FullName;
		
		private static Logger LOG = Logger.getLogger(CLASS);
		
		private readonly String NAMESPACE = null;
		
		private String str_ID = string.Empty;
		
		private ErrorDetails errorDetails = null;

		private string m_autopassGroup;

		static RegistryTrackingStoreFactory()
		{
			MESSAGES = MessageFactory.getMessageSource();
		}

		public RegistryTrackingStoreFactory(string argAutopassGroup)
		{
			try
			{
			    errorDetails = new ErrorDetails();
			    str_ID = "VUDStore";
			    NAMESPACE = this.GetType().Namespace;
				m_autopassGroup = argAutopassGroup;
			}
			catch (Exception exception)
			{
				LOG.error("RegistryTrackingStoreFactory =>> RegistryTrackingStoreFactory()", MESSAGES.getMessage("exeption.occured.while.initializing.factory.constructor"), exception);
				errorDetails.ErrorCode = 8062;
				errorDetails.ExceptionSource = "RegistryTrackingStore =>> RegistryTrackingStore(String,String,String,int) =>> Exception =>> Unique ID-" + str_ID;
				throw new TrackingStoreAccessException(errorDetails);
			}
		}
		
		public TrackingStore createTrackingStore(String primaryStoragePath, String secondaryStoragePath, String ID, int waitInSeconds, String name, HPCrypto.EncryptionMode encryptionMode)
		{
			try
			{
                // For example, a source type of Registry yields this namespace followed by
                // .RegistryTrackingStore. Type.GetType with a name that has no assembly part
                // searches only the calling assembly and mscorlib, so the class must live in this
                // assembly.
                String str_TrackingStoreObjectName = NAMESPACE + "." + ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().TrackingStoreSourceType + "TrackingStore";
				// ID, waitInSeconds and name are not passed on; only the two paths and the mode
				// reach the constructor, which must therefore accept exactly (String, String,
				// EncryptionMode).
				TrackingStore TSObject = (TrackingStore) Activator.CreateInstance(Type.GetType(str_TrackingStoreObjectName), new object[] {primaryStoragePath, secondaryStoragePath, encryptionMode});
				return TSObject;
			}
			catch (Exception exception)
			{
				// A null type from Type.GetType makes CreateInstance throw, and that exception
				// also arrives here and becomes the same 8062 error.
				LOG.debug("RegistryTrackingStoreFactory =>> createTrackingStore", MESSAGES.getMessage("error.occured.while.creating.tracking.store"), exception);
				errorDetails.ErrorCode = 8062;
				errorDetails.ExceptionSource = "RegistryTrackingStore =>> RegistryTrackingStore(String,String,String,int) =>> Exception =>> Unique ID-" + str_ID;
				throw new TrackingStoreAccessException(errorDetails);
			}
		}
    }
}
