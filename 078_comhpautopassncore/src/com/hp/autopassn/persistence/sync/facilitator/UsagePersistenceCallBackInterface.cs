using System;

namespace com.hp.autopassn.persistence.sync.facilitator
{
    /// <summary>
    /// Represents the interface to handle the asynchronous message API response. A client has to implement the method with
    /// the owner of onUsageConfiguration
    /// </summary>
    public interface UsagePersistenceCallBackInterface
    {
        /// <summary>
        /// This is a callback method that is called on the completion of the asynchronous message API
        /// </summary>
        /// <param name="resultObject">object returned by asynchronous message APIs</param>
        /// <param name="exception">contains the information about the  exception occurred during the processing asynchronous message API
        /// if nothing occurs exception will be null</param>
        void onUsageConfiguration(Object resultObject , Exception exception);
    }
}
