using System;

namespace com.hp.autopassn.core.trackingstore
{
    /// <summary>
    ///  The interface needed for the license servers to get the VUH tracking store.
    /// </summary>
    public interface IVUHTrackingStoreFactory
    {

        /// <summary>
        /// Method to create VUH tracking store with the provided storage locations.
        /// </summary>
        /// <param name="primaryStoragePath"></param>
        /// <param name="secondaryStoragePath"></param>
        /// <returns>the new instace of VUH tracking store with the primary and secondary storage locations.</returns>
        IVUHTrackingStore createVUHTrackingStore(String primaryStoragePath, String secondaryStoragePath);
    }
}
