using System;
using src.com.hp.autopassn.core.events;

namespace src.com.hp.autopassn.core.events
{
    /// <summary>
    /// this is the interface for purge and dispose operations.
    /// </summary>
    public interface PurgeOperations
    {
        /// <summary>
        /// this method trims the records in the store to count provided.
        /// </summary>
        /// <param name="argNumberOfRecords"></param>
        void purge(int argNumberOfRecords);

        /// <summary>
        /// this methods purges the records older than the date provided.
        /// </summary>
        /// <param name="argDate"></param>
        void purge(DateTime argDate);
    }
}
