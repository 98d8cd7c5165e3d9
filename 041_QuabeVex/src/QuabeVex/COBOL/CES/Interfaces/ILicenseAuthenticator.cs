using System;

namespace QuabeVex.COBOL.CES.Interfaces
{
    /// <summary>
    /// A license authenticator used to validate licenses against the interface key during license installation.
    /// </summary>
    public interface ILicenseAuthenticator
    {
        /// <summary>
        /// Returns the version of this authenticator.
        /// </summary>
        Int32 AuthenticatorVersion { get; }

        /// <summary>
        /// Returns the authenticator string.
        /// </summary>
        String Authenticator { get; }

        /// <summary>
        /// Tests if the feature token and authenticator token are compatible with this authenticator.
        /// </summary>
        /// <param name="featureToken">A feature token.</param>
        /// <param name="authenticatorToken">An authenticator token.</param>
        /// <returns>True if the feature and authenticator token are compatible with regard to this algorithm, otherwise false.</returns>
        Boolean IsAuthentic(Int64 featureToken, Int64 authenticatorToken);
    }
}
