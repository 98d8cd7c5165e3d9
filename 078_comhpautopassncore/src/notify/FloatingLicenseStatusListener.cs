using System;
using com.hp.autopassn.core.license;
using System.Collections.Generic;

namespace com.hp.autopassn.core.notify
{
    /// <summary>
    /// FloatingLicenseStatusListener has the abilities to get notified about any addition and deletion of the license.
    /// </summary>
    public interface FloatingLicenseStatusListener
    {

        /// <summary>
        /// initializer of the listener.
        /// </summary>
        /// <param name="argAutopassGroupName"></param>
        void init(String argAutopassGroupName);

        /// <summary>
        /// notifies the removal of the license.
        /// </summary>
        /// <param name="argLicenseStatusEvent"></param>
        void notifyRemoveLicense(LicenseStatusEvent argLicenseStatusEvent);

        /// <summary>
        /// notities the addition of the license.
        /// </summary>
        /// <param name="argLicenseStatusEvent"></param>
        void notifyAddLicense(LicenseStatusEvent argLicenseStatusEvent);

        /// <summary>
        /// notifies the syncronization of a license
        /// </summary>
        /// <param name="argOldLicense"></param>
        /// <param name="argNewLicense"></param>
        void notifyAutoRenew(List<License> argOldLicense, List<License> argNewLicense);

        /// <summary>
        /// notifies the syncronization of the license
        /// </summary>
        /// <param name="argOldLicense"></param>
        /// <param name="argNewLicense"></param>
        void notifyRenew(List<License> argOldLicense, List<License> argNewLicense);
    }
}
