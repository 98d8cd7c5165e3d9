/*
 * Creates the VUD tracking store for a configuration group by reflection. The class name is built
 * from this namespace, the group name, the group's configured VUDTrackingStoreSourceType and the
 * suffix VUDTrackingStore. The class is then built through its (String, String) constructor from
 * the two paths. A failure whose AutopassNException message equals the registry-permission message
 * yields null, so callers must handle a null store. Every other failure is logged and thrown as a
 * TrackingStoreAccessException with code 8062.
 */
using System;
using Microsoft.Win32;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.services.filesystems;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.core.config;

namespace com.hp.autopassn.core.trackingstore.registry
{
	internal class RegistryVUDTrackingStoreFactory : VUDTrackingStoreFactory
	{
		
		private static string CLASS = typeof(RegistryVUDTrackingStoreFactory).FullName;
		
		private static Logger LOG = Logger.getLogger(CLASS);
		
		private static string NAMESPACE = null;
		
		private static MessageImpl MESSAGES = null;

        static RegistryVUDTrackingStoreFactory()
		{
            MESSAGES = MessageFactory.getMessageSource();
        }

        private string str_ID = string.Empty;

        private ErrorDetails errorDetails = new ErrorDetails();

        private string m_groupName;

        public RegistryVUDTrackingStoreFactory(String argGroupName)
        {
			m_groupName=argGroupName;
        }

		public VUDTrackingStore createVUDTrackingStore(String primaryStoragePath, String secondaryStoragePath)
		{
			VUDTrackingStore vudStoreObject = null;
			// NAMESPACE is static and is reassigned on every call, each time to the same value.
			NAMESPACE=this.GetType().Namespace;
			try
			{
				// Example: group g1 with source type Registry gives this namespace plus
				// .g1.RegistryVUDTrackingStore, so the class must sit in a sub-namespace named
				// after the group.
				String str_TrackingStoreObjectName = NAMESPACE + "." + m_groupName + "." + ConfigurationManager.getConfiguration(m_groupName).getConfigurationManager().VUDTrackingStoreSourceType + "VUDTrackingStore";
                vudStoreObject = (VUDTrackingStore )Activator.CreateInstance(Type.GetType(str_TrackingStoreObjectName), new object[] { primaryStoragePath, secondaryStoragePath });
			}
            catch (Exception exception)
            {
                LOG.error("RegistryVUDTrackingStoreFactory =>> createRegistryVUDTrackingStoreFactory", MESSAGES.getMessage("error.occured.while.creating.tracking.store"), exception);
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
