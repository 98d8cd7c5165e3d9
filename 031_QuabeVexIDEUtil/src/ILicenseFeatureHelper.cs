/*
 * Declares licensing operations: checking out and releasing licenses by handle, serial numbers,
 * availability, days left, error text, cache clearing and per-feature flags.
 */
namespace QuabeVex.IDE.Util
{
    public interface ILicenseFeatureHelper
    {
        /// <summary>
        /// Returns an integer status code and gives back, through handle, the value that
        /// ReleaseLicense takes.
        /// </summary>
        int GetLicense(string feature, string version, byte[] salt, out int handle);
        void ReleaseLicense(int handle);
        int GetLicenseSerialNum(string feature, string version, out string serialNum);
        bool IsFeatureAvailable(string name, string version);
        string GetErrorMessage(string context, int errorCode);
        /// <summary>
        /// Each flag reports one feature, and the matching DaysLeft property gives its remaining
        /// days as an integer.
        /// </summary>
        bool VisualStudio { get; }
        bool FullNativeChecker { get; }
        bool FullManagedChecker { get; }
        bool PEVisualStudio { get; }
        bool RestrictedChecker { get; }
        bool COBOLRunTime { get; }
        int GetFeatureDaysLeft(string name, string version, byte[] salt);
        int VisualStudioDaysLeft { get; }
        int FullNativeCheckerDaysLeft { get; }
        int FullManagedCheckerDaysLeft { get; }
        void ClearCaches();
    }
}
