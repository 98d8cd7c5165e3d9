using System;
using QuabeVex.COBOL.CES.Interfaces;

namespace QuabeVex.COBOL.CES
{
    /// <summary>
    /// A LicenseToken represents ownership of a license by a running process.
    /// The Dispose method must be called on this object to release that ownership
    /// </summary>
    public sealed class LicenseToken : QuabeVex.COBOL.CES.Interfaces.ILicenseToken, IDisposable
    {
        /// <summary>
        /// Set before ReleaseLicense runs, so the license is released at most once even if that
        /// call throws and Dispose is called again.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// The currently allocated feature
        /// </summary>
        public string Feature { get; private set; }

        /// <summary>
        /// The currently allocated version
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// Is the current licence shared
        /// </summary>
        public bool IsShared { get; private set; }

        internal CESLicenseHandle Handle { get; private set; }

        internal LicenseManager Manager { get; private set; }

        /// <summary>
        /// The token does not acquire anything itself. It wraps a handle the manager already holds
        /// and hands release back to that manager.
        /// </summary>
        internal LicenseToken(LicenseManager manager, string feature, string version, bool useSharedLicense, CESLicenseHandle handle)
        {
            Feature = feature;
            Version = version;
            IsShared = useSharedLicense;
            Handle = handle;
            Manager = manager;
        }

        /// <summary>
        /// The serial umber of the installed license, or empty string
        /// </summary>
        public string SerialNum
        {
            get
            {
                // Queried from the manager on every read; not cached on the token.
                return Manager.GetLicenseSerialNum(Feature, Version);
            }
        }

        /// <summary>
        /// The remaining trial period days for the feature - DEPRECATED -  Check the user expiry time instead. Status's shareExpiry field of the token is a CESTimet.
        /// </summary>
        public int TrialDaysLeft
        {
            get
            {
                return Manager.GetTrialDaysLeft(this);
            }
        }

        /// <summary>
        /// If licence is a trial - DEPRECATED - Check the user expiry time instead. Status's shareExpiry field of the token is a CESTimet.
        /// </summary>
        public bool IsTrial
        {
            get
            {
                // A result of zero or less counts as not a trial.
                return Manager.GetTrialDaysLeft(this) > 0;
            }
        }

        /// <summary>
        /// Dispose (Release) the license token
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                Manager.ReleaseLicense(this);
            }
        }
    }
}
