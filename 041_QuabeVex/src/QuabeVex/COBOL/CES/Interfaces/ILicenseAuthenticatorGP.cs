namespace QuabeVex.COBOL.CES.Interfaces
{
    /// <summary>
    /// The interface key-protected authenticator.
    /// </summary>
    internal interface ILicenseAuthenticatorGP : ILicenseAuthenticator
    {
        /// <summary>
        /// Sets the authenticator's underlying authenticator to its internal key or that specified in the appropriate environment variable.
        /// </summary>
        /// <param name="key">A key to use as the authenticator's encryption key (NULL for default).</param>
        void SetAuthenticator(string key);

        /// <summary>
        /// Adds a feature string to this authenticator.
        /// </summary>
        /// <param name="feature">The feature string to add.</param>
        void AddFeatureString(string feature);

        /// <summary>
        /// Adds a feature token to this authenticator.
        /// </summary>
        /// <param name="featureToken">The feature token to add.</param>
        void AddFeatureToken(long featureToken);
    }
}
