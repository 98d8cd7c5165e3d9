/*
 * Creates the VUH tracking store by reflection. The class name comes from this namespace, the
 * VUHTrackingStoreSourceType configured for the factory's group and the suffix VUHTrackingStore,
 * and both storage paths are passed to a (String, String) constructor. The result is cast to
 * IVUHTrackingStore, so the class found must implement it. Failures are logged; an
 * AutopassNException with the registry-permission message gives a null return, and any other
 * becomes a TrackingStoreAccessException with code 8062.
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
    class RegistryVUHTrackingStoreFactory : IVUHTrackingStoreFactory
    {
		private static string CLASS = typeof(RegistryVUHTrackingStoreFactory).FullName;

        private static Logger LOG = Logger.getLogger(CLASS);
		
        private static string NAMESPACE = null;

        private static MessageImpl MESSAGES = null;

        private string str_ID = string.Empty;
		
        private ErrorDetails errorDetails = new ErrorDetails();

		private string m_groupName;

        static RegistryVUHTrackingStoreFactory()
		{
            MESSAGES = MessageFactory.getMessageSource();
		}

        public RegistryVUHTrackingStoreFactory(String argGroupName)
        {
            m_groupName = argGroupName;
        }

		public IVUHTrackingStore createVUHTrackingStore(String primaryStoragePath, String secondaryStoragePath)
		{
			IVUHTrackingStore vuhStoreObject = null;
            NAMESPACE = this.GetType().Namespace;
			try
			{
                // Example: source type Registry resolves to this namespace followed by
                // .RegistryVUHTrackingStore.
                String str_TrackingStoreObjectName = NAMESPACE + "." + ConfigurationManager.getConfiguration(m_groupName).getConfigurationManager().VUHTrackingStoreSourceType + "VUHTrackingStore";
                vuhStoreObject = (IVUHTrackingStore)Activator.CreateInstance(Type.GetType(str_TrackingStoreObjectName), new object[] { primaryStoragePath, secondaryStoragePath });
			}
            catch (Exception exception)
            {
                LOG.error("RegistryVUHTrackingStoreFactory =>> createRegistryVUHTrackingStoreFactory", MESSAGES.getMessage("error.occured.while.creating.tracking.store"), exception);
                // The as cast yields null for any other exception type, which sends it to the
                // throwing branch.
                AutopassNException autopassException = exception as AutopassNException;
                if (autopassException != null && autopassException.AutopassNErrorDetails.ErrorMessage.Equals(MESSAGES.getMessage("Permission.denied.or.Accessing.registry.failed")))
                {
                    vuhStoreObject = null;
                }
                else
                {
                    vuhStoreObject = null;
                    // errorDetails is one instance per factory, so its code and source are
                    // overwritten on each failure.
                    errorDetails.ErrorCode = 8062;
                    errorDetails.ExceptionSource = "RegistryVUHTrackingStoreFactory =>> RegistryVUHTrackingStoreFactory() =>> Exception =>> Unique ID-" + str_ID;
                    throw new TrackingStoreAccessException(errorDetails);
                }
            }
			return vuhStoreObject;
		}
    }
}
