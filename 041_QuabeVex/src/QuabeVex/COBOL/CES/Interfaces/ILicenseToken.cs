using System;

namespace QuabeVex.COBOL.CES.Interfaces
{
    /// <summary>
    /// The token that determines whether a feature is available and, if so, how many are available for use.
    /// </summary>
    public interface ILicenseToken : IDisposable
    {
        /// <summary>
        /// Returns the license's feature string.
        /// </summary>
        string Feature { get; }

        /// <summary>
        /// Returns the license's version (BASE, 30.0, etc.).
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Gets the serial number of this license.
        /// </summary>
        string SerialNum { get; }

        /// <summary>
        /// Returns the number of trial days remaining for this instance of the license.
        /// </summary>
        int TrialDaysLeft { get; }

        /// <summary>
        /// Gets whether this license is a trial license.
        /// </summary>
        bool IsTrial { get; }

        /// <summary>
        /// Gets whether this license is a shared license.
        /// </summary>
        bool IsShared { get; }

    }
}
