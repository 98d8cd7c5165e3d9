namespace QuabeVex.COBOL.CES.Interfaces
{
    public static class ExtensionToILicenseManager
    {
        /// <summary>
        /// Initialize the license manager with no license authenticator
        /// </summary>
        public static LicenseResult Initialize(this ILicenseManager that)
        {
            // Both the authenticator and the second argument are passed as null.
            return that.Initialize(null, null);
        }

        /// <summary>
        /// Get a license using the default authenticator.
        /// </summary>
        public static ILicenseToken GetLicense(this ILicenseManager that, ILicenseAuthenticator auth, string feature, string version, byte[] salt)
        {
            // These overloads always request a shared license.
            return that.GetLicense(auth, feature, version, salt, useSharedLicense: true);
        }

        /// <summary>
        /// Try to get a license using the default authenticator.
        /// </summary>
        public static bool TryGetLicense(this ILicenseManager that, ILicenseAuthenticator auth, string feature, string version, byte[] salt, out ILicenseToken token)
        {
            return that.TryGetLicense(auth, feature, version, salt, useSharedLicense: true, token: out token);
        }

        /// <summary>
        /// Get a descriptive error message for the license manager exception
        /// </summary>
        public static string GetErrorMessageForResult(this ILicenseManager that, string context, LicenseResult result)
        {
            string message;
            // A null context becomes an empty string before the native call. The returned text is
            // whatever that call writes out.
            CESNetInterface.MFCESNet_GetErrorMsg((context ?? string.Empty), result, out message);
            return message;
        }
    }
}
