using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core.notify
{
    /// <summary>
    ///  LicenseStatusListener will get notified when implementing class register itself with 
    /// </summary>
    public interface LicenseServerStatusListener
    {

        /// <summary>
        /// Method to notify the implementing class about the current status of the license server <c>argLicenseServerEvent</c> 
        /// </summary>
        /// <param name="argLicenseServerEvent">Parameter contains the status information of the licenses</param>
        void statusChange(LicenseServerEvent argLicenseServerEvent);
    }
}
