/*
 * Makes sure a registry key exists under HKEY_LOCAL_MACHINE at the given path before a tracking
 * store uses it. The constructor creates or opens the subkey with read-write access to its
 * subtree, then closes it again in the finally block. It keeps only the path, which StoragePath
 * exposes. Any failure ends in a TrackingStoreAccessException with code 8062.
 */
using System;
using System.IO;
using Microsoft.Win32;
using com.hp.autopassn.common.message;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.trackingstore.registry
{
	[Serializable()]
	public class RegistryTrackingStoreModel
	{
        private static string CLASS = string.Empty;

        private static MessageImpl MESSAGES = null;

        private static Logger LOG = null;

        public string StoragePath
        {
            get
            {
                return str_StoragePath;
            }
        }

        private string str_StoragePath = string.Empty;

        private ErrorDetails errorDetails = null;

        static RegistryTrackingStoreModel()
        {
            CLASS = typeof(RegistryTrackingStore).FullName;
            MESSAGES = MessageFactory.getMessageSource();
            LOG = Logger.getLogger(CLASS);
        }

		public RegistryTrackingStoreModel(String storagePath, int location)
		{
			RegistryKey rk = null;
			try
			{
			    errorDetails = new ErrorDetails();

				str_StoragePath = storagePath;
				// An empty path leaves rk null and so triggers the 8052 error below; a null path
				// throws on Equals and lands in the catch.
				if (!storagePath.Equals(string.Empty))
				{
					rk = Registry.LocalMachine.CreateSubKey(str_StoragePath, RegistryKeyPermissionCheck.ReadWriteSubTree);
				}
				if (rk == null)
				{
					ErrorDetails errorDetails = new ErrorDetails();
					errorDetails.ErrorCode = 8052;
					errorDetails.ErrorMessage = MESSAGES.getMessage("error.unable.to.create.tracking.store");
					this.errorDetails.ExceptionSource = "RegistryTrackingStoreModel =>> RegistryTrackingStoreModel(String) =>> IOException";
					// This exception is raised inside the try, so the catch below also receives it
					// and replaces it with an 8062 exception whose message names
					// TrackingStoreAccessException.
					throw new TrackingStoreAccessException(errorDetails);
				}
			}
			catch (Exception exception)
			{
                LOG.error("RegistryTrackingStoreModel =>> RegistryTrackingStoreModel(String) =>>", MESSAGES.getFormattedMessage("exception.occured.while.creating.tracking.store", exception.GetType().Name), exception);
                errorDetails.ErrorCode = 8062;
                errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("exception.occured.while.creating.tracking.store", exception.GetType().Name);
				errorDetails.ExceptionSource = "RegistryTrackingStoreModel =>> RegistryTrackingStoreModel(String) =>> Exception ";
				throw new TrackingStoreAccessException(errorDetails);
			}
			finally
			{
				// Closing in finally releases the key handle on success and on every failure path.
				if (rk != null)
				{
					rk.Close();
				}
			}
		}
    }
}
