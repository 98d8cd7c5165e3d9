namespace QuabeVex.COBOL.CES.Interfaces
{
    /// <summary>
    /// Access the underlying ILicenseManager interface.
    /// ILicenseManagerFactory provides a factory-like implementation
    /// by which callers enter a developer-specific password which serves as
    /// the interface key from which all the processing arises.
    /// Without the correct interface key, no managed objects are supplied, and all
    /// calls into the ILicenseManager will throw exceptions and fail.
    /// If possible, callers should attempt to use the ILicenseManager2 and
    /// ILicenseManager3 interfaces for additional functionality.
    /// </summary>
    public interface ILicenseManagerFactory
    {
        /// <summary>
        /// Returns the ILicenseManager interface (or null) for the caller based on the
        /// specified developer password.  The implementation of this interface maintains
        /// state so that the caller can initialize the ILicenseManager one time and proceed
        /// to call API methods on ILicenseManager.
        /// </summary>
        /// <returns>Returns an initial ILicenseManager instance.</returns>
        ILicenseManager GetLicenseManager();

        /// <summary>
        /// Returns the ILicenseManager2 interface (or null) for the caller based on the
        /// specified developer password.  The implementation of this interface maintains
        /// state so that the caller can initialize the ILicenseManager2 one time and proceed
        /// to call API methods on ILicenseManager2.
        /// </summary>
        /// <returns>Returns an initial instance of ILicenseManager2</returns>
        ILicenseManager2 GetLicenseManager2();

        /// <summary>
        /// This method should be called after the ILicenseManager is no longer used. If not called, the
        /// open license token will remain on the server and be unavailable for other clients on the network.
        /// </summary>
        void ShutdownLicenseManager();
    }
}
