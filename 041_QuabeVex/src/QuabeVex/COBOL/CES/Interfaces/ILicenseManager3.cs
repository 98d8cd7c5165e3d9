using System;

namespace QuabeVex.COBOL.CES.Interfaces
{
    /// <summary>
    /// Provides methods to install licenses from a file.
    /// </summary>
    public interface ILicenseManager3 : ILicenseManager, IDisposable
    {
        /// <summary>
        /// Installs the licenses stored in the specified file.
        /// </summary>
        /// <param name="filename">Name of the file containing license key strings.</param>
        void InstallLicensesFromFile( string filename );
    }
}
