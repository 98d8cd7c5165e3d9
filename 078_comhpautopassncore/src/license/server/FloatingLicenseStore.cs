using com.hp.autopassn.core.config;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.exception.license;
using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license.server {

/// <summary>
/// In-memory store for Floating licensing
/// </summary>
public class FloatingLicenseStore : AbstractLicenseStore {
    /// <summary>
    /// Constructor
    /// 
    /// @param AutopassGroup the AutoPass group to be used
    /// </summary>
    public FloatingLicenseStore(string argAutopassGroup) : base(argAutopassGroup) {
        
    }
    
    /// <summary>
    /// Add a collection of floating licenses to the in-memory license store
    /// </summary>
    /// <param name="argLicenseList"> the collection of <seealso cref="License"/> objects to add </param>
    /// <exception cref="LicenseStoreException"> if the Floating license store is not operational
    /// </exception>
    public override void addLicense(List<License> argLicenseList, FloatingLicenseStatusManager.LicenseAction argAction) {
        // Every mutation of m_licenses takes the lock on this store instance, so adds are
        // serialized with removes, replace and lookups.
        lock (this) {
            base.addLicense(argLicenseList, argAction);
        }
    }

    /// <summary>
    /// Remove all the licenses in the floating license store that match the specified
    /// <seealso cref="Feature"/>
    /// </summary>
    /// <param name="argFeature"> the <seealso cref="Feature"/> for which the licenses are to be
    ///            removed </param>
    /// <exception cref="LicenseStoreException"> is thrown when removing the license fails
    /// </exception>
    public override List<License> removeLicense(Feature argFeature, FloatingLicenseStatusManager.LicenseAction argAction) {
        List<License> returnList = new List<License>();
        lock (this) {
            // getLicense re-enters the same lock, which is allowed because .NET monitors are
            // reentrant on the owning thread.
            returnList = getLicense(argFeature);
            // Iterates the snapshot returned by getLicense, not m_licenses itself, so removing
            // from the store inside the loop does not invalidate the enumerator.
            foreach (License license in returnList) {
                m_licenses.Remove(license);
                unlockLicense(license);
                
                // The notification sits inside the loop and passes the whole list, so listeners
                // receive it once per matching license; EMPTY suppresses it entirely.
                if (argAction != FloatingLicenseStatusManager.LicenseAction.EMPTY) {
                    FloatingLicenseStatusManager.notifyRemoveLicense(returnList, argAction);
                }
            }
        }

        return returnList;
    }

    /// <summary>
    /// Get all the licenses for the specified Feature
    /// </summary>
    /// <param name="argFeature"> the feature for which you want the list of licenses </param>
    /// <exception cref="LicenseStoreException"> if the Floating License Store cannot get the required
    ///            list of licenses
    /// </exception>
    /// <returns> the list of licenses in the in-memory license store </returns>
    public override List<License> getLicense(Feature argFeature) {
        List<License> licenseList = new List<License>();
        lock (this) {
            foreach (License license in m_licenses) {
                // A license matches only when both the feature ID and the version string are
                // equal; the version comparison is an exact string equality.
                if (argFeature.FeatureID == license.FeatureID && argFeature.FeatureVersion.Equals(license.FeatureVersion)) {
                    licenseList.Add(license);
                }
            }
        }

        return licenseList;
    }

    /// <summary>
    /// check if there is a license for the specified feature present in the license
    /// store
    /// </summary>
    /// <param name="argFeature"> the feature for which the license needs to be checked </param>
    /// <exception cref="LicenseStoreException"> if the Floating License Store cannot get the required
    ///            list of licenses
    /// </exception>
    /// <returns> true if there is a license for the specified feature in the license store
    /// else false </returns>
    public override bool checkIfLicenseExists(Feature argFeature) {
        List<License> licenseList = new List<License>();
        // A LicenseStoreException is treated as "no license", so this overload returns false
        // rather than propagating the failure.
        try {
            licenseList = getLicense(argFeature);
        }
        catch (LicenseStoreException) {
            /* Nothing to be done */
        }

        return licenseList.Count != 0 ? true : false;
    }

    /// <summary>
    /// check if a floating license exists in the licenseStore
    /// </summary>
    /// <param name="argLicense"> the <seealso cref="License"/> object to be checked for existence </param>
    /// <exception cref="LicenseStoreException"> if the Floating License Store cannot get the required
    ///            list of licenses
    /// </exception>
    /// <returns> true if there is a license that matches the argLicense else false </returns>
    public override bool checkIfLicenseExists(License argLicense) {
        List<License> licenseList = new List<License>();
        bool retValue = false;
        lock (this) {
            try {
                foreach (License license in m_licenses) {
                    // Existence is decided by comparing the raw license strings, not by object
                    // identity.
                    if (license.RawLicense.Equals(argLicense.RawLicense)) {
                        retValue = true;
                        break;
                    }
                }
            }
            catch (LicenseStoreException) {
                retValue = false;
            }
        }

        return retValue;
    }

    /// <summary>
    /// Remove the specified license from the floating license store
    /// </summary>
    /// <param name="argLicense"> the <seealso cref="License"/> object to be removed </param>
    /// <exception cref="LicenseStoreException"> if the license removal from the license store fails
    /// </exception>
    public override bool removeLicense(License argLicense, FloatingLicenseStatusManager.LicenseAction argAction) {

        lock (this) {
            // result is false when the license was not in the list, but notification and unlocking
            // below still run in that case.
            bool result = m_licenses.Remove(argLicense);
                        
            if (argAction != FloatingLicenseStatusManager.LicenseAction.EMPTY) {
                FloatingLicenseStatusManager.notifyRemoveLicense(argLicense, argAction);
            }

            unlockLicense(argLicense);

            // If the license that we are removing has a a status of REVOKE, then send a queueFloatingEvent
            if (argAction != FloatingLicenseStatusManager.LicenseAction.EMPTY && argAction.Equals(FloatingLicenseStatusManager.LicenseAction.REVOKE)) {
                List<License> revokedLic = new List<License>();
                revokedLic.Add(argLicense);
                queueFloatingEvent(EventType.FLOATING_REVOKE, revokedLic);
            }


            return result;
        }
    }

    /// <summary>
    /// Get all the current licenses in the license store
    /// </summary>
    /// <exception cref="LicenseStoreException"> if the in-memory license store is not
    ///            operational
    /// </exception>
    /// <returns> the list of licenses in the store </returns>
    public override List<License> getAllLicenses(ProductDefinition argProductDefinition) {
        // Only licenses whose feature ID and version appear among the product definition's
        // explicit features are returned. For example, with a map {10: ["1.0","2.0"]}, a license
        // for feature 10 version 2.0 is included and one for 10 version 3.0 is not.
        Dictionary<int, List<string>> autoPassJFeatureMap = ProductDefinitionUtility.getExplicitFeaturesList(argProductDefinition);
        ICollection<int> autoPassJFeatureIDs = autoPassJFeatureMap.Keys;
        List<License> retLicList = new List<License>();
        List<string> featureVersions = new List<string>();

        // This loop reads m_licenses without taking the lock that the other members use.
        foreach (License lic in m_licenses) {
            foreach (int id in autoPassJFeatureIDs) {
                if (id == lic.FeatureID) {

                    featureVersions = autoPassJFeatureMap[id];
                    foreach (string featureVersion in featureVersions) {
                        if (lic.FeatureVersion.Equals(featureVersion)) {
                            retLicList.Add(lic);
                            // Stops after the first matching version so a license is added at most
                            // once per matching ID.
                            break;
                        }
                    }
                }
            }
        }

        return retLicList;
    }

    public override bool removeLicense(List<License> argLicense, FloatingLicenseStatusManager.LicenseAction argAction)
    {
        lock (this)
        {
            bool removeResult = false;
            removeResult = false;
            try
            {
                // Licenses not present in the store are skipped silently by List.Remove.
                foreach (License license in argLicense)
                {
                    m_licenses.Remove(license);
                }
                if (argAction != FloatingLicenseStatusManager.LicenseAction.EMPTY)
                {
                    FloatingLicenseStatusManager.notifyRemoveLicense(argLicense, argAction);
                }
                // The result is set to true before unlocking, but an exception thrown by
                // unlockLicenses is caught and turns the result back to false after the licenses
                // have already been removed.
                removeResult = true;
                unlockLicenses(argLicense);
            }
            catch (Exception)
            {
                removeResult = false;
            }
            finally
            {

            }
            return removeResult;
        }
    }

    public override bool replace(License argOldLicense, License argNewLicense)
    {
        lock (this)
        {
            try
            {
                // If the old license is absent, the new one is still added, so the store grows by
                // one.
                if (m_licenses.Contains(argOldLicense))
                {
                    m_licenses.Remove(argOldLicense);
                }

                m_licenses.Add(argNewLicense);
            }
            finally
            {

            }
            // Always returns true; any exception from the list propagates to the caller instead.
            return true;
        }

    }

    private void queueFloatingEvent(EventType argEventType, List<License> licenseList) {
        if (licenseList != null && licenseList.Count > 0) {
            int j = 0;
            foreach (License lic in licenseList) {
                // Events go to every event manager registered for the license's feature ID and
                // version that listens to this event type.
                List<AutopassEventManager> afeList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(lic.FeatureID, lic.FeatureVersion);

                foreach (AutopassEventManager afem in afeList) {
                    if (afem.isListeningTo(argEventType)) {
                        string productCode = afem.getProductCode();
                        string productVersion = afem.getProductVersion();
                        string productDesc = afem.getProductDescription();
                        // A new Lock instance is created for every event.
                        AutopassEvent fe = new FloatingEvent(argEventType, m_autopassGroup, productCode, productVersion, productDesc, lic, lic.FeatureID, lic.FeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, new Lock());
                        afem.queueEvent(fe);
                    }
                }

                j++;
            }
        }
    }
}
}
