using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.trackingstore
{
    /// <summary>
    /// The mode indicators to indicated READ or WRITE transaction.
    /// In read mode only read operations have to be performed, else the result might be exceptions or no operations.
    /// </summary>
    public enum MODE { READ, WRITE }

    /// <summary>
    /// TrackingStore interface stands for the contract to access the tracking store. The tracking store has ids and tracked data.
    /// ids are unique to tracked data. ids are more constant and tracked data are transient.
    /// Tracking store supports simple GET by Id, UPDATE and some user defined GET operations.
    /// </summary>
    public interface TrackingStore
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
        /// </summary>
        /// <param name="key">key.</param>
        /// <param name="value">value.</param>
        void put(String key, String value);

        /// <summary>
        /// Gets the value corresponding to the key after refreshed with the persistent store.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        String refreshAndGet(String key);

        /// <summary>
        /// Gets the values corresponding to the keys. This needs auto read from the persistent store
        /// if the this first time from this client.
        /// </summary>
        /// <param name="keySet">set of keys.</param>
        /// <returns>keys and values in a dictionary.</returns>
        IDictionary<String, String> get(HashSet<String> keySet);

        /// <summary>
        /// Updates the store with the specified keys and values in the dictionary.
        /// </summary>
        /// <param name="keyValueCollection">items to be updated in the store.</param>
        void put(IDictionary<String, String> keyValueCollection);

        /// <summary>
        /// Gets the values corresponding to the keys after refreshed with the persistent store.
        /// </summary>
        /// <param name="keySet">set of keys.</param>
        /// <returns></returns>
        IDictionary<String, String> refreshAndGet(HashSet<String> keySet);

        /// <summary>
        /// Gets the id of the trackingstore. This depends on the id generator during the
        /// creation of the tracking store.
        /// </summary>
        /// <returns></returns>
        String getId();

        /// <summary>
        /// Gets the last modified time in ticks.
        /// </summary>
        /// <returns></returns>
        Int64 getLastModifiedTime();

        /// <summary>
        /// Gets the last modified time in ticks. This time will be stored in the trackingstore with a fixed key.
        /// This is just to avoid some pollution in the dictionary of the tracking store - so that client regard this as
        /// a seperate metadata or administration metadata of the tracking store.
        /// </summary>
        /// <param name="value"></param>
        void putLastModifiedTime(Int64 value);

        /// <summary>
        /// Clears the contents of the Tracking Store.
        /// </summary>
        void clear();

        /// <summary>
        /// Ends the fetch transaction. Resources such as locks are released.
        /// </summary>
        void endTransaction();
    }
}
