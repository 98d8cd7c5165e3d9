using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license.commuter
{
    /// <summary>
    /// This interface handles all the commuter licenses and provides method to fetch it, persist them, so that all commuter 
    /// licenses can be refreshed.
    /// </summary>
    public interface CommuterDataSource
    {

        /// <summary>
        /// Method to fetch all the commuter licenses from the datasource
        /// </summary>
        /// <returns></returns>
        List<String> getLicenses();

        /// <summary>
        /// Method to check all the checkouts from the datasource, argDescription can get commuter licenses with specific description or empty description.
        /// </summary>
        /// <returns></returns>
        List<String> getAllCheckedOutDetails(bool isDescription , String argDescription);

        /// <summary>
        /// Method to prist a single license into the datasource
        /// </summary>
        /// <param name="licString"></param>
        /// <returns></returns>
        bool persist(String licString, DescriptionBean argDescriptionBean);

        /// <summary>
        /// Method to prist multiple license into the datasource
        /// </summary>
        /// <param name="arlStrLics"></param>
        /// <param name="argDescriptionBean"></param>
        /// <returns></returns>
        bool persist(List<string> arlStrLics, DescriptionBean argDescriptionBean);

        /// <summary>
        /// Method to remove a single license from the datasource using its string representation
        /// </summary>
        /// <param name="licString"></param>
        /// <returns></returns>
        bool remove(String licString);

        /// <summary>
        /// this method tells whether the datasource is modified or not in specific time period.
        /// </summary>
        /// <param name="lastSyncTime"></param>
        /// <returns></returns>
        bool isDirty(long lastSyncTime);

        /// <summary>
        /// this method gives the last access time.
        /// </summary>
        /// <returns></returns>
        long getCurrentAccessTime();

        /// <summary>
        /// this method locks the datasource.
        /// </summary>
        /// <param name="readOnly"></param>
        void lockDataSource(bool readOnly);

        /// <summary>
        /// this method revert backs the datasource lock make below written changes to reflect in the datasource.
        /// </summary>
        void releaseDataSource();

        /// <summary>
        /// this method removes the multiple licenses from the datasource.
        /// </summary>
        /// <param name="licStrings"></param>
        /// <returns></returns>
        bool removeLicenseSet(List<String> licStrings);

        /// <summary>
        ///  Gets all the license from the datasource with the description filter. If the filter
        /// is null, all the commuter license will be retrieved
        /// </summary>
        /// <param name="argIsDescription"></param>
        /// <param name="argValue"></param>
        /// <returns></returns>
        List<String> getLicenses(bool argIsDescription, String argValue);


        /// <summary>
        /// Swaps one raw license string for another in the datasource. Returns false if the
        /// replacement did not happen.
        /// </summary>
        bool replace(String argOldLicenseRawString, String argNewLicenseRawString);
    }
}
