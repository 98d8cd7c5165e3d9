using System;
using System.Collections.Generic;
using com.hp.autopassn.bean;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;

namespace com.hp.autopassn.core.license.server
{

    /// <summary>
    /// LicenseStore - storing the Licenses in memomry or in persistent store. It should synchronise
    /// with the persistent store and all the updating the content of the licenses.
    /// Note: Implementation of LicenseStore and Licenses are dependent on each other, should be carefully changed.
    /// </summary>
    public interface LicenseStore
    {

        /// <summary>
        /// Adds a license to the store
        /// </summary>
        /// <param name="license">license to be added</param>
        void addLicense(List<License> argLicenseList, FloatingLicenseStatusManager.LicenseAction argAction);

        /// <summary>
        /// Removes a license from the store
        /// </summary>
        /// <param name="license">license to be removed</param>
        List<License> removeLicense(Feature argFeature, FloatingLicenseStatusManager.LicenseAction argAction);

        /// <summary>
        /// Removes all licenses of added by the passed action type. Some store may not support action specific removal.
        /// </summary>
        /// <param name="argAction"></param>
        /// <returns></returns>
        List<License> removeAll(String argAction);

        /// <summary>
        /// Gets all the licenses from the store
        /// </summary>
        /// <returns>all the licenses from the store</returns>
        List<License> getAllLicenses();

        /// <summary>
        /// Gets all the licenses of a feature from the store
        /// </summary>
        /// <param name="feature">feature whose licenses needs to be retrived</param>
        /// <returns>license correspoding to the feature</returns>
        List<License> getLicense(Feature argFeature);

        /// <summary>
        /// Check for the existence of licenses for the given featue.
        /// </summary>
        /// <param name="feature">license to be removed</param>
        Boolean checkIfLicenseExists(Feature argFeature);

        /// <summary>
        /// Check for the existence of licenses for the given featue.
        /// </summary>
        /// <param name="argLicense">license to be checked</param>
        Boolean checkIfLicenseExists(License argLicense);

        /// <summary>
        /// Note: Not applicable for OEM.
        /// Removes the license if the passed license exists in the store. Feature and hostidtype along with compatible value is used for
        /// matching. The action type is ignored for the matching.
        /// </summary>
        /// <param name="argLicense">License to be removed from the AutoPass store</param>
        /// <param name="argAction">Any LicenseAction defined can be used, used only for event service.</param>
        /// <returns>True if license is removed and event VUD_RELEASE is triggered. false if license is not removed.</returns>
        Boolean removeLicense(License argLicense, FloatingLicenseStatusManager.LicenseAction argAction);

        /// <summary>
        ///  Note: Not applicable for OEM.
        /// Removes the licenses if the passed license exists in the store. Feature, hostidtype along with compatible value is used for
        /// matching. The action type is ignored for the matching. 
        /// </summary>
        /// <param name="argLicense">list of license to be removed from the AutoPass store</param>
        /// <param name="argAction">Any LicenseAction defined can be used, used only for event service.</param>
        /// <returns>True if all the license are removed and event VUD_RELEASE is triggered. false if don't have enough licenses to remove the licenses or the feature is unavailable.</returns>
        Boolean removeLicense(List<License> argLicense, FloatingLicenseStatusManager.LicenseAction argAction);

        /// <summary>
        /// Gets the list of all License server info 
        /// </summary>
        /// <returns></returns>
        List<LicenseServer> getAllLicenseServer();
        /// <summary>
        /// Get the list of all the licenses supporting a license server
        /// </summary>
        /// <returns></returns>
        List<License> getAllLicenses(LicenseServer argLicenseServer);


        /// <summary>
        /// Get the list of all the licenses supporting a product definition
        /// </summary>
        /// <returns></returns>
        List<License> getAllLicenses(ProductDefinition argProductDefinition);

        /// <summary>
        /// Locks a license in the store before performing any operations on it. This method is called in the store, when a license has to be allocated.
        /// </summary>
        /// <param name="license">License to be locked</param>
        void lockLicense(License license);


        /// <summary>
        /// Reports whether lockLicense has been called for this license without a matching
        /// unlockLicense.
        /// </summary>
        bool isLicenseLocked(License argLicense);

        /// <summary>
        /// Unlocks a license in the store. This method by the license store when a license is deallocated.
        /// </summary>
        /// <param name="license">License to be unlocked</param>
        void unlockLicense(License license);

        /// <summary>
        /// this method replaces the old license with new one. and also removes the usage of old license.
        /// </summary>
        /// <param name="argOldLicense"></param>
        /// <param name="argNewLicense"></param>
        /// <returns></returns>
        bool replace(License argOldLicense, License argNewLicense);
    }
}
