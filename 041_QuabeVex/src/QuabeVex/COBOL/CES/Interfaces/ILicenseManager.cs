using System;

using System.Diagnostics.CodeAnalysis;

using System.Xml.Serialization;

namespace QuabeVex.COBOL.CES.Interfaces
{
    /// <summary>
    /// Top-level interface that provides license management, detection, and installation.
    /// Callers should test for the existence of ILicenseManager2 and ILicenseManager3 interfaces
    /// upon successful cast to ILicenseManager for the expanded APIs.
    /// </summary>
    public interface ILicenseManager : IDisposable
    {
        /// <summary>
        /// Defines the product name of the license.
        /// </summary>
        [SuppressMessage( "Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Name" )]
        [SuppressMessage( "Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly" )]
        String ProductName
        {
            // The getter is part of the contract, so implementations must return the name that was
            // set. Initialize also takes a product name, where null selects the default.
            get;
            set;
        }

        /// <summary>
        /// Defines a method used to locate the specific manager's CES installation location.
        /// </summary>
        Func<string, string> CESModuleFinder { set; get; }

        /// <summary>
        /// Gets the interface key associated with the product whose name was supplied to the factory method.
        /// </summary>
        String InterfaceKey
        {
            // There is no setter. Callers read the key that goes with the chosen product but
            // cannot supply one through this interface.
            get;
        }

        /// <summary>
        /// Occurs when license files were installed.
        /// </summary>
        [SuppressMessage( "Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix" )]
        event EventHandler LicensesInstalled;

        /// <summary>
        /// Initializes the ILicenseManager and its underlying CoreLS libraries.
        /// With the exception of GetLastLicenseResult(), other methods throw exceptions if Initialize throws an exception.
        /// You should call Initialize first, and test its return value,
        /// to determine whether the underlying libraries are ready to use.
        /// </summary>
        /// <param name="productName">Explicitly specify the product name for your interface key
        ///     (or null for default product name).</param>
        /// <param name="cesPath">Specify the path containing the MF products</param>
        /// <returns>A LicenseResult value that indicates success or failure.</returns>
        LicenseResult Initialize(string productName, string cesPath);

        /// <summary>
        /// Attempt to acquire a license handle based on the specified authenticator, salt value,
        /// feature, and version of that feature.  Returns a ILicenseToken structure which tells
        /// the result of the license handle attempt.  The method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused.  Callers should consider
        /// calling GetLastLicenseResult() to determine
        /// extended information about why a license may not be available for the
        /// specified feature and version.
        /// </summary>
        /// <param name="auth">A license authenticator.</param>
        /// <param name="feature">The desired feature name.</param>
        /// <param name="version">The desired feature version.</param>
        /// <param name="salt">A salt value (or null if no salt value).</param>
        /// <param name="useSharedLicense">Whether to use a license from a shared pool or a user-owned license.</param>
        [SuppressMessage( "Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults",
            Justification = "Caller can learn the non-exceptional status through TryGetLicense()" )]
        ILicenseToken GetLicense( ILicenseAuthenticator auth, String feature,
            String version, byte[] salt, bool useSharedLicense );

        /// <summary>
        /// Attempt to acquire a license handle based on the specified authenticator,
        /// salt value, feature, and version of that feature.  Returns a bool.  If the bool
        /// is true, a valid license token will be returned in the token argument.  If the
        /// bool is false, no license token is returned;  the exact reason for failure may
        /// be found in the return value of GetLastLicenseResult().  The method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused.
        /// </summary>
        /// <param name="auth">A license authenticator.</param>
        /// <param name="feature">The desired feature name.</param>
        /// <param name="version">The desired feature version.</param>
        /// <param name="salt">A salt value (or null if no salt value).</param>
        /// <param name="useSharedLicense">Whether to use a license from a shared pool or a user-owned license.</param>
        /// <param name="token">Output - either a license token or null.</param>
        /// <returns>True if a license token was available.</returns>
        bool TryGetLicense( ILicenseAuthenticator auth, String feature,
            String version, byte[] salt, bool useSharedLicense, out ILicenseToken token );

        /// <summary>
        /// Returns the total number of licenses detected for the specified feature and version.
        /// The method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused.
        /// </summary>
        /// <param name="feature">The desired feature name.</param>
        /// <param name="version">The desired feature version.</param>
        /// <returns>The total number of concurrent licenses detected.</returns>
        int GetTotalLicenses( string feature, string version );

        /// <summary>
        /// Returns the number of concurrent licenses available for the specified feature and version
        /// that are not currently in use. The method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused.
        /// Note: This value cannot be guaranteed between the time of calling this
        /// method and acquiring a ILicenseToken by calling GetLicense()/TryGetLicense().
        /// </summary>
        /// <param name="feature">The desired feature name.</param>
        /// <param name="version">The desired feature version.</param>
        /// <returns>The total number of concurrently-available licenses.</returns>
        int GetAvailableLicenses( string feature, String version );

        /// <summary>
        /// Returns true if the specified feature and version are available and
        /// fills in the totalLicenses and availableLicences variables.
        /// The method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused.
        /// Note: This value cannot be guaranteed between the time of calling this
        /// method and acquiring a ILicenseToken by calling GetLicense()/TryGetLicense().
        /// In addition, any value assigned to the output argument is unstable.
        /// </summary>
        /// <param name="feature">The desired feature name.</param>
        /// <param name="version">The desired feature version.</param>
        /// <param name="totalLicenses">Output - the total number of licenses available.</param>
        /// <param name="availableLicenses">Output - the number of licenses not currently in use.</param>
        /// <returns>True if total and available licenses was given, false otherwise.</returns>
        bool TryGetFeatureAvailability( string feature, String version,
            out int totalLicenses, out int availableLicenses );

        /// <summary>
        /// This method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused.
        /// </summary>
        /// <param name="feature">The desired feature name.</param>
        /// <param name="version">The desired feature version.</param>
        /// <returns>The serial number (or null if no serial number available).</returns>
        string GetLicenseSerialNum( string feature, String version );

        /// <summary>
        /// Returns true and outputs the serial number (or null if no serial number available) if
        /// the operation completed successfully.  Returns false if there was trouble
        /// locating or otherwise obtaining the serial number for a feature and version.
        /// To get more information about why a license serial number isn't available,
        /// callers should call GetLastLicenseResult().  This method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused.
        /// </summary>
        /// <param name="feature">The desired feature name.</param>
        /// <param name="version">The desired feature version.</param>
        /// <param name="serialNum">Output - the serial number (or null if none available).</param>
        /// <returns>True if the serial number is available, false otherwise.</returns>
        bool TryGetLicenseSerialNum( string feature, String version, out string serialNum );

        /// <summary>
        /// This method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused.
        /// </summary>
        /// <returns>The Machine ID value.</returns>
        string GetMachineID( LockSelector lockSelector = LockSelector.Default );

        /// <summary>
        /// Returns true and returns the value of the Machine ID in the first parameter
        /// if the operation completed successfully.  Returns false if 
        /// there was trouble obtaining the Machine ID.  To get more information 
        /// about why a Machine ID value isn't available,
        /// callers should call GetLastLicenseResult().  This method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused.
        /// </summary>
        /// <param name="machineID">Output - the Machine ID value.</param>
        /// <param name="lockSelector">Chosen locking criteria. Computer will be uniquely identified by a combination of Disk ID, IP address, computer name and network card address.</param>
        /// <returns>True if the Machine ID is available, false otherwise.</returns>
        bool TryGetMachineID( out String machineID, LockSelector lockSelector = LockSelector.Default);

        /// <summary>
        /// Install a license to the local machine.  This method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused.
        /// </summary>
        /// <param name="licenses">The list of license key strings.</param>
        void InstallLicenses( params String[] licenses );

        /// <summary>
        /// Attempt to install the specified licenses to the local machine.
        /// Returns true if all specified license were successfully installed.
        /// Returns false if one or more licenses cannot be installed.  To obtain
        /// more information about why the license may not be available, callers
        /// should consult GetLastLicenseResult().
        /// Throws an exception if the underlying community software has not been properly
        /// initialized or the managed code is otherwise misused.
        /// </summary>
        /// <param name="licenses">The list of license key strings.</param>
        /// <returns>True if the specified licenses were installed, false otherwise.</returns>
        bool TryInstallLicenses( string[] licenses );

        /// <summary>
        /// Tries to determine whether the license daemon is running.  If
        /// the caller sets canStartDaemon to true, this method will attempt to start
        /// the license server daemon.  Returns true if the daemon is started successfully.
        /// If canStartDaemon is false and the daemon is not yet running, the method returns
        /// false.  Throws an exception if the underlying community software has not been properly
        /// initialized or the managed code is otherwise misused.
        /// </summary>
        /// <param name="canStartDaemon">The daemon can be started, otherwise it is considered a failure to already be running.</param>
        /// <returns>True if the daemon is already running or is started when asked, false otherwise.</returns>
        bool IsDaemonRunning( bool canStartDaemon = false );

        /// <summary>
        /// Returns true if the license server daemon is running on the current
        /// computer, otherwise it returns false.  This method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused.
        /// </summary>
        /// <returns>True if the daemon is running locally, false otherwise.</returns>
        bool IsLocalLicenseServer();

        /// <summary>
        /// Returns the status of the last license-related method called. This method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused.
        /// </summary>
        /// <returns>A MFCES_ERROR_* result from the last method called.</returns>
        LicenseResult GetLastLicenseResult();

        /// <summary>
        /// Test the validity of an authenticator.  These results do not change the
        /// result from the last method call to GetLastLicenseResult(), but do
        /// return the LicenseResult value.  This method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused.
        /// </summary>
        /// <param name="auth">The license authenticator.</param>
        /// <param name="feature">The desired feature name.</param>
        /// <param name="enable">An enable code (or FF2E if none available).</param>
        LicenseResult TestAuthenticator( ILicenseAuthenticator auth, string feature, string enable );

        /// <summary>
        /// Diagnostic method to dump the raw license request to any available I/O interface.
        /// This method throws an exception if the underlying community software has not been
        /// properly initialized or the managed code is otherwise misused.
        /// </summary>
        int DumpLicenses();
    }
}
