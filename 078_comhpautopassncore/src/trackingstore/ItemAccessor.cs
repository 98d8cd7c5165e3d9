using System;

namespace com.hp.autopassn.core.trackingstore
{
    /// <summary>
    /// ItemAccessor provides an interface to access a simple WORM kind of store (write once
    /// and no further update).
    /// </summary>
    public interface ItemAccessor
    {

        /// <summary>
        /// Begins a transaction that lets to chain after the last set of operations.
        /// </summary>
        /// <param name="mode">mode of the transaction.</param>
        void beginTransaction(MODE mode);

        /// <summary>
        /// Gets the value corresponding to the key. This needs auto read from the persistent store
        /// if the this first time from this client.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        String get(String key);

        /// <summary>
        /// Updates the store with the specified key.
        /// Note: If the key already exists, this updates gets rejected in this revision
        /// of the store. If this is required, can add one more bool argument to indicate the update reject or not.
        /// </summary>
        /// <param name="key">key.</param>
        /// <param name="value">value.</param>
        void put(String key, String value);

        /// <summary>
        /// Updates the store under the condition, that the put occurs only during the first write.
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="value">value</param>
        /// <param name="conditionFlag">flag to be one for first write, valid value 1.</param>
        void put(String key, String value, bool conditionFlag);

        /// <summary>
        /// Ends the fetch transaction. Resources such as locks are released.
        /// </summary>
        void endTransaction();
    }
}
