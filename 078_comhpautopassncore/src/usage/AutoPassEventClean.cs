using System;

namespace com.hp.autopassn.core.usage
{
    /// <summary>
    /// AutoPassEventClean interface allows removal or purging of events
    /// </summary>
    public interface AutoPassEventClean
    {

        /// <summary>
        /// Method to remove certain number of records.
        /// </summary>
        /// <param name="argNumberOfRecords"></param>
        void purgeOthers(int argNumberOfRecords);

        /// <summary>
        /// Method to purge all the records before certain date
        /// </summary>
        /// <param name="argDate"></param>
        void purgeBefore(DateTime argDate);
    }
}
