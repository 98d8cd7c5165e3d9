using System;

namespace com.hp.autopassn.core.trackingstore
{
    /// <summary>
    ///  The interface needed for the license servers to get the VUD tracking store.
    /// </summary>
    public interface VUDTrackingStoreFactory
    {

        /// <summary>
        /// Method to create VUD tracking store with the provided storage locations.
        /// </summary>
        /// <param name="primaryStoragePath"></param>
        /// <param name="secondaryStoragePath"></param>
        /// <returns>the new instace of VUD tracking store with the primary and secondary storage locations.</returns>
        VUDTrackingStore createVUDTrackingStore(String primaryStoragePath, String secondaryStoragePath);
    }
}
