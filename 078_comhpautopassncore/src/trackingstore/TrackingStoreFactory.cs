using System;
using com.hp.autopassn.services.crypto;

namespace com.hp.autopassn.core.trackingstore
{
    /// <summary>
    /// The interface needed for the license servers to get the tracking store - GLR licenses or VUD licenses.
    /// </summary>
    public interface TrackingStoreFactory
    {

        /// <summary>
        /// Method to create Tracker store with the provided storage locations.
        /// </summary>
        /// <param name="primaryStoragePath"></param>
        /// <param name="secondaryStoragePath"></param>
        /// <param name="ID"></param>
        /// <param name="waitInSeconds"></param>
        /// <param name="name"></param>
        /// <param name="encryptionMode"></param>
        /// <returns>the new instace of tracking store with the primary and secondary storage locations.</returns>
        TrackingStore createTrackingStore(String primaryStoragePath, String secondaryStoragePath, String ID, int waitInSeconds, String name, HPCrypto.EncryptionMode encryptionMode);
    }
}
