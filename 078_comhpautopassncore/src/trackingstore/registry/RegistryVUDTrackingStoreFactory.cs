/*
 * Creates the VUD tracking store by reflection. The class name is this namespace, a dot, the
 * VUDTrackingStoreSourceType configured for the factory's group and the suffix VUDTrackingStore.
 * The class is built through its (String, String) constructor from the two paths. If the failure
 * is an AutopassNException carrying the registry-permission message, null is returned instead of a
 * store; other failures are logged and surface as a TrackingStoreAccessException with code 8062.
 */
using System;
using Microsoft.Win32;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.core.config;

namespace com.hp.autopassn.core.trackingstore.registry
{
    class RegistryVUDTrackingStoreFactory : VUDTrackingStoreFactory
    {
		private static string CLASS = typeof(RegistryVUDTrackingStoreFactory).FullName;

        private static Logger LOG = Logger.getLogger(CLASS);
		
        private static string NAMESPACE = null;

        private static MessageImpl MESSAGES = null;

        private string str_ID = string.Empty;
		
        private ErrorDetails errorDetails = new ErrorDetails();

		private string m_groupName;

        static RegistryVUDTrackingStoreFactory()
		{
            MESSAGES = MessageFactory.getMessageSource();
		}

        public RegistryVUDTrackingStoreFactory(String argGroupName)
        {
            m_groupName = argGroupName;
        }

		public VUDTrackingStore createVUDTrackingStore(String primaryStoragePath, String secondaryStoragePath)
		{
			VUDTrackingStore vudStoreObject = null;
            NAMESPACE = this.GetType().Namespace;
			try
			{
                // Example: source type Registry gives this namespace followed by
                // .RegistryVUDTrackingStore, the class whose constructor takes two strings.
                String str_TrackingStoreObjectName = NAMESPACE + "." + ConfigurationManager.getConfiguration(m_groupName).getConfigurationManager().VUDTrackingStoreSourceType + "VUDTrackingStore";
                vudStoreObject = (VUDTrackingStore)Activator.CreateInstance(Type.GetType(str_TrackingStoreObjectName), new object[] { primaryStoragePath, secondaryStoragePath });
			}
            catch (Exception exception)
            {
                LOG.error("RegistryVUDTrackingStoreFactory =>> createRegistryVUDTrackingStoreFactory", MESSAGES.getMessage("error.occured.while.creating.tracking.store"), exception);
                // The message is compared by exact string equality with the text from the message
                // source, so rewording that message changes which failures return null.
                if (exception is AutopassNException && ((AutopassNException)(exception)).AutopassNErrorDetails.ErrorMessage.Equals(MESSAGES.getMessage("Permission.denied.or.Accessing.registry.failed")))
                {
                    vudStoreObject = null;
                }
                else
                {
                    vudStoreObject = null;
                    errorDetails.ErrorCode = 8062;
                    errorDetails.ExceptionSource = "RegistryVUDTrackingStoreFactory =>> RegistryVUDTrackingStoreFactory() =>> Exception =>> Unique ID-" + str_ID;
                    throw new TrackingStoreAccessException(errorDetails);
                }
            }
			return vudStoreObject;
		}
    }
}
