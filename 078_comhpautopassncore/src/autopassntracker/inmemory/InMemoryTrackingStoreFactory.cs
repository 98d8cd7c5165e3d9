/*
 * Builds a TrackingStore by reflection for one autopass group. The type name is this class's
 * namespace, then the group's TrackerTrackingStoreSourceType, then "TrackingStore". That type is
 * constructed with the primary path, secondary path and encryption mode.
 */
using System;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.trackingstore;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.message;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.services.crypto;

namespace com.hp.autopassn.core.autopassntracker.inmemory
{
	public class InMemoryTrackingStoreFactory : TrackingStoreFactory
	{
		private static string CLASS;
		private static Logger LOG;

		private string m_autopassGroup;

		static InMemoryTrackingStoreFactory()
		{
			CLASS = typeof(InMemoryTrackingStoreFactory).FullName;
			LOG = Logger.getLogger(CLASS);

		}

		public InMemoryTrackingStoreFactory(string argAutopassGroup)
		{
			m_autopassGroup = argAutopassGroup;
		}

		/// <exception cref="com.hp.autopassn.exception.AutopassNException">com.hp.autopassn.exception.AutopassNException</exception>
		public TrackingStore createTrackingStore(string primaryStoragePath, string secondaryStoragePath, string ID,
			int waitInSeconds, string name, HPCrypto.EncryptionMode encryptionMode)
		{
			TrackingStore trackingStore = null;
			// For example, the source type InMemory gives
			// com.hp.autopassn.core.autopassntracker.inmemory.InMemoryTrackingStore, so the target
			// type must sit in this namespace.
			string inMemoryTrackingStoreFullyQName = this.GetType().Namespace + "." +
				ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().TrackerTrackingStoreSourceType + "TrackingStore";
			try
			{
				trackingStore = (TrackingStore)Activator.CreateInstance(
					Type.GetType(inMemoryTrackingStoreFullyQName),
					new object[] { primaryStoragePath, secondaryStoragePath, encryptionMode });
			}
			catch (Exception cnfe)
			{
				// Any failure, including a null type for an unknown name or a missing matching
				// constructor, is logged and rethrown as error 8062 without the original as inner
				// exception.
				LOG.error("InMemoryTrackingStoreFactory =>>", "Unhandled Exception occured while creating tracking store.", cnfe);
				throw new TrackingStoreAccessException(8062, "Unhandled Exception occured while creating tracking store.");
			}
			return trackingStore;
		}
	}
}
