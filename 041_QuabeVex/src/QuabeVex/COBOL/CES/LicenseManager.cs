using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using QuabeVex.COBOL.CES.Interfaces;
using QuabeVex.COBOL.CES.Properties;

namespace QuabeVex.COBOL.CES
{
    /// <summary>
    /// A license manager which can be used to obtain licenses for a specified product.
    /// </summary>
    public sealed class LicenseManager : ILicenseManager, IDisposable, ILicenseManager2, ILicenseManager3, ILicenseAuthenticator
    {
        # region Consts and Fields

        private const string _licenseDaemonName = @"mfcesd";
        private const double _licenseDaemonStartTimeLimit = 30.0;//seconds

        private const string _cesWrapperDllName = @"ceswrapper.dll";
        private const string _cesWrapper64DllName = @"ceswrapper64.dll";
        private const string _cesDllName = @"ces.dll";
        private const string _ces64DllName = @"ces64.dll";

        private readonly object _locker = new object();

        private bool _licenseDaemonStartAttempted = false;
        private volatile bool _isInitialized = false;
        private volatile bool _isCESWrapperInitialized = false;
        private bool _isTestMode = false;

        private string _preferredCESPath = null;
        private const string _productNameDefault = "QuabeVex CES";

        private List<IssuedLicense> _issuedLicenses = null;
        private LicenseResult _lastResult = LicenseResult.MFCES_ERROR_SUCCESS;

        private bool _disposed = false;

        #endregion

        # region Constructors

        /// <summary>
        /// Constructor that initializes the LicenseManager instance.
        /// </summary>
        internal LicenseManager()
        {
            CESModuleFinder = DefaultModuleFinder;
        }

        # endregion

        # region Events

        /// <summary>
        /// This event is raised whenever one or more licenses have been installed on this machine.
        /// </summary>
        public event EventHandler LicensesInstalled;

        # endregion

        # region Interface 'ILicenseManager' Members

        /// <summary>
        /// The name of the product in relation to which licenses are requested.
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// User-defined method to find "ces.dll" if the dll does not exist in PATH.
        /// </summary>
        public Func<string, string> CESModuleFinder
        {
            // This reads and writes a static finder on CESNetInterface, so setting it affects
            // every LicenseManager in the process, not just this instance.
            get
            {
                return CESNetInterface.ModuleFinder;
            }
            set
            {
                CESNetInterface.ModuleFinder = value;
            }
        }

        /// <summary>
        /// The interface key of the real manager. The product's key is not part of these sources and
        /// none is made here, so the real manager reports an empty key.
        /// </summary>
        public string InterfaceKey
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Initialize the license manager.
        /// </summary>
        ///
        /// <param name="productName">
        /// The target product name. This value will be used as the
        /// <see cref="ProductName"/> where necessary. If the productName is null or empty
        /// this instance will use a default value.
        /// </param>
        ///
        /// <param name="cesPath">The user-defined path to find ces.dll</param>
        ///
        /// <returns>A detailed <see cref="LicenseResult"/> code.</returns>
        public LicenseResult Initialize(string productName, string cesPath)
        {
            // After disposal this reports "already initialized" and does nothing. A disposed
            // instance cannot be initialized again.
            if (_disposed)
            {
                _lastResult = LicenseResult.MFCES_ERROR_ALREADY_INITIALIZED;
                return LicenseResult.MFCES_ERROR_ALREADY_INITIALIZED;
            }

            ProductName = productName;
            _preferredCESPath = cesPath;
            var result = InitializeLicensing();
            _lastResult = result;
            return result;
        }

        /// <summary>
        /// The default method to find CES.dll.
        /// </summary>
        /// <param name="moduleName">CES.dll</param>
        /// <returns>The full path to CES.dll</returns>
        public string DefaultModuleFinder(string moduleName)
        {
            // The path given to Initialize is tried first, and only if the file actually exists
            // there. Otherwise the lookup falls back to the shared default finder.
            if (!string.IsNullOrEmpty(_preferredCESPath))
            {
                var path = Path.Combine(_preferredCESPath, moduleName);
                if (File.Exists(path))
                {
                    return path;
                }
            }

            return CESNetInterface.DefaultModuleFinder(moduleName);
        }

        /// <summary>
        /// Attempts to obtain the requested license and, if successful, creates a <see cref="ILicenseToken"/>
        /// representing the current owner of the license.
        /// </summary>
        /// <param name="auth">
        /// An <see cref="ILicenseAuthenticator"/> which may embed vendor-specific logic in the control
        /// of the license management logic.
        /// </param>
        /// <param name="feature">The requested license feature.</param>
        /// <param name="version">The requested version of the license feature.</param>
        /// <param name="salt">An array of bytes representing a salt. For future use; can be null.</param>
        /// <param name="useSharedLicense">Share a license between callers in this process.</param>
        /// <returns>
        /// A license to use the support feature as requested.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// A required value has not been supplied.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// The <see cref="LicenseManager"/> instance was disposed.
        /// </exception>
        /// <exception cref="LicenseManagerException">
        /// An unexpected error in the <see cref="LicenseManager"/>.
        /// </exception>
        public ILicenseToken GetLicense(ILicenseAuthenticator auth, string feature, string version, byte[] salt, bool useSharedLicense)
        {
            if (_disposed)
            {
                _lastResult = LicenseResult.MFCES_ERROR_NOT_INITIALIZED;
                throw new InvalidOperationException(Resources.LicenseManager_GetLicense_Unable_to_get_a_license_after_the_license_manager_has_been_disposed_);
            }

            ILicenseToken token = null;
            LicenseResult result = InternalGetLicense(auth, feature, version, salt, useSharedLicense, out token);
            _lastResult = result;

            // An invalid-parameter result is rethrown as ArgumentException. Every other failure
            // becomes a LicenseManagerException that carries the result code.
            if (result == LicenseResult.MFCES_ERROR_INVALID_PARAMETER)
            {
                throw new ArgumentException(Resources.LicenseManager_GetLicense_You_must_specify_the_complete_signature_for_the_required_license_);
            }

            if (result != LicenseResult.MFCES_ERROR_SUCCESS)
            {
                throw new LicenseManagerException(result, feature, version, Resources.LicenseManager_GetLicense_Unable_to_obtain_the_requested_license);
            }

            return token;
        }

        /// <summary>
        /// Attempts to obtain the requested license and, if successful, returns an <see cref="ILicenseToken"/>
        /// representing the current owner of the license.
        /// </summary>
        /// <param name="auth">
        /// An <see cref="ILicenseAuthenticator"/> which may embed vendor-specific logic in the control
        /// of the license management logic.
        /// </param>
        /// <param name="feature">The requested license feature.</param>
        /// <param name="version">The requested version of the license feature.</param>
        /// <param name="salt">An array of bytes representing a salt. For future use; can be null.</param>
        /// <param name="useSharedLicense">Share a license between callers in this process.</param>
        /// <param name="token">
        /// Upon a successful result a valid <see cref="ILicenseToken"/> representing the requested license.
        /// </param>
        /// <returns>
        /// True upon success or false upon failure.
        /// </returns>
        public bool TryGetLicense(ILicenseAuthenticator auth, string feature, string version, byte[] salt,
                                  bool useSharedLicense, out ILicenseToken token)
        {
            token = null;

            // Unlike GetLicense, this does not check for disposal first. A disposed instance
            // yields not-initialized through InternalGetLicense instead of throwing.
            LicenseResult result = InternalGetLicense(auth, feature, version, salt, useSharedLicense, out token);
            _lastResult = result;

            return (result == LicenseResult.MFCES_ERROR_SUCCESS);
        }

        /// <summary>
        /// Attempts to determine the number of licenses to the supplied feature+version which are available (currently free to be issued).
        /// </summary>
        /// <param name="feature">The requested license feature.</param>
        /// <param name="version">The requested version of the license feature.</param>
        /// <returns>
        /// The total (maximum possible) number of license tokens for the supplied feature and version.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// A required value has not been supplied.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// The <see cref="LicenseManager"/> instance was disposed.
        /// </exception>
        /// <exception cref="LicenseManagerException">
        /// An unexpected error in the <see cref="LicenseManager"/>
        /// </exception>
        public int GetTotalLicenses(string feature, string version)
        {
            if (_disposed)
            {
                _lastResult = LicenseResult.MFCES_ERROR_NOT_INITIALIZED;
                throw new InvalidOperationException(Resources.LicenseManager_GetTotalLicenses_Unable_to_get_feature_availability_after_the_license_manager_has_been_disposed_);
            }

            int totalLicenses, availableLicenses;
            LicenseResult result = InternalGetFeatureAvailability(feature, version, out totalLicenses, out availableLicenses);
            _lastResult = result;

            if (result == LicenseResult.MFCES_ERROR_INVALID_PARAMETER)
            {
                throw new ArgumentException(Resources.LicenseManager_GetTotalLicenses_License_feature_and_version_must_be_specified);
            }

            if (result != LicenseResult.MFCES_ERROR_SUCCESS)
            {
                throw new LicenseManagerException(result, feature, version,
                        Resources.LicenseManager_GetTotalLicenses_Unable_to_obtain_license_availability);
            }

            return totalLicenses;
        }

        /// <summary>
        /// Attempts to determine the number of licenses to the supplied feature+version which are available (currently free to be issued).
        /// </summary>
        /// <param name="feature">The requested license feature.</param>
        /// <param name="version">The requested version of the license feature.</param>
        /// <returns>
        /// The number of of available license tokens for the supplied feature and version.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// A required value has not been supplied.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// The <see cref="LicenseManager"/> instance was disposed.
        /// </exception>
        /// <exception cref="LicenseManagerException">
        /// An unexpected error in the <see cref="LicenseManager"/>
        /// </exception>
        public int GetAvailableLicenses(string feature, string version)
        {
            if (_disposed)
            {
                _lastResult = LicenseResult.MFCES_ERROR_NOT_INITIALIZED;
                throw new InvalidOperationException(Resources.LicenseManager_GetTotalLicenses_Unable_to_get_feature_availability_after_the_license_manager_has_been_disposed_);
            }

            int totalLicenses, availableLicenses;
            LicenseResult result = InternalGetFeatureAvailability(feature, version, out totalLicenses, out availableLicenses);
            _lastResult = result;

            if (result == LicenseResult.MFCES_ERROR_INVALID_PARAMETER)
            {
                throw new ArgumentException(Resources.LicenseManager_GetAvailableLicenses_License_feature_and_version_must_be_specified);
            }

            if (result != LicenseResult.MFCES_ERROR_SUCCESS)
            {
                throw new LicenseManagerException(result, feature, version,
                        Resources.LicenseManager_GetAvailableLicenses_Unable_to_obtain_license_availability);
            }

            return availableLicenses;
        }

        /// <summary>
        /// Attempts to determine the number of licenses to the supplied feature+version which are available (currently free to be issued).
        /// </summary>
        /// <param name="feature">The requested license feature.</param>
        /// <param name="version">The requested version of the license feature.</param>
        /// <param name="totalLicenses">
        /// Upon a successful result this value represents the maximum possible number of license
        /// tokens for the supplied feature and version.
        /// </param>
        /// <param name="availableLicenses">
        /// Upon a successful result this value represents the number of available (currently free to be issued) license tokens
        /// for the supplied feature and version.
        /// </param>
        /// <returns>
        /// True upon success or false upon failure.
        /// </returns>
        public bool TryGetFeatureAvailability(string feature, string version, out int totalLicenses, out int availableLicenses)
        {
            LicenseResult result = InternalGetFeatureAvailability(feature, version, out totalLicenses, out availableLicenses);
            _lastResult = result;

            return (result == LicenseResult.MFCES_ERROR_SUCCESS);
        }

        /// <summary>
        /// Attempts to obtain the license serial number for the requested feature+version combination.
        /// </summary>
        /// <param name="feature">The requested license feature.</param>
        /// <param name="version">The requested version of the license feature.</param>
        /// <returns>
        /// The license serial number for the specified feature+version combination.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// A required value has not been supplied.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// The <see cref="LicenseManager"/> instance was disposed.
        /// </exception>
        /// <exception cref="LicenseManagerException">
        /// An unexpected error in the <see cref="LicenseManager"/>.
        /// </exception>
        public string GetLicenseSerialNum(string feature, string version)
        {
            if (_disposed)
            {
                _lastResult = LicenseResult.MFCES_ERROR_NOT_INITIALIZED;
                throw new InvalidOperationException(Resources.LicenseManager_GetLicenseSerialNum_Unable_to_get_a_serial_number_after_the_license_manager_has_been_disposed_);
            }

            string serialNum;
            LicenseResult result = InternalGetLicenseSerialNum(feature, version, out serialNum);
            _lastResult = result;

            if (result == LicenseResult.MFCES_ERROR_INVALID_PARAMETER)
            {
                throw new ArgumentException(Resources.LicenseManager_GetLicenseSerialNum_License_feature_and_version_must_be_specified);
            }

            if (result != LicenseResult.MFCES_ERROR_SUCCESS)
            {
                throw new LicenseManagerException(result, feature, version, Resources.LicenseManager_GetLicenseSerialNum_Unable_to_obtain_license_serial_number);
            }

            return serialNum;
        }

        /// <summary>
        /// Attempts to obtain the license serial number for the requested feature+version combination.
        /// </summary>
        /// <param name="feature">The requested license feature.</param>
        /// <param name="version">The requested version of the license feature.</param>
        /// <param name="serialNum">Upon a successful result, the license serial number for the specified feature+version combination.</param>
        /// <returns>
        /// True upon success or false upon failure.
        /// </returns>
        public bool TryGetLicenseSerialNum(string feature, string version, out string serialNum)
        {
            LicenseResult result = InternalGetLicenseSerialNum(feature, version, out serialNum);
            _lastResult = result;

            return (result == LicenseResult.MFCES_ERROR_SUCCESS);
        }

        /// <summary>
        /// Attempts to obtain the machine ID using the license key calculation algorith"CESmidtk.dll".
        /// </summary>
        /// <param name="lockSelector">The Lock type for getting the machine ID</param>
        /// <returns>the target machine ID</returns>
        /// <exception cref="LicenseManagerException">If failed to get the Machin ID</exception>
        public string GetMachineID(LockSelector lockSelector = LockSelector.Default)
        {
            if (_disposed)
            {
                _lastResult = LicenseResult.MFCES_ERROR_NOT_INITIALIZED;
                throw new InvalidOperationException(Resources.LicenseManager_GetMachineIDDisposed);
            }

            // At least one bit of LockSelector.All must be set. A selector with no lock bits is
            // rejected before the wrapper is loaded.
            if ((lockSelector & LockSelector.All) == 0)
            {
                _lastResult = LicenseResult.MFCES_ERROR_INVALID_PARAMETER;
                throw new ArgumentException(Resources.LicenseManager_GetMachineIDSelectorRequired);
            }

            string id;
            LicenseResult result;
            try
            {
                result = InternalGetMachineID(out id, lockSelector);
                _lastResult = result;
            }
            catch (Exception ex)
            {
                _lastResult = LicenseResult.MFCES_ERROR_UNKNOWN;
                throw new LicenseManagerException(_lastResult, Resources.strMIDerror, ex);
            }

            if (result == LicenseResult.MFCES_ERROR_INVALID_PARAMETER)
            {
                throw new ArgumentException(Resources.strMIDselector);
            }

            if (result != LicenseResult.MFCES_ERROR_SUCCESS)
            {
                throw new LicenseManagerException(result, Resources.strMIDunable);
            }

            return id;
        }

        /// <summary>
        /// Attempts to obtain the machine ID using the license key calculation algorith"CESmidtk.dll".
        /// </summary>
        /// <param name="machineID">The target machine ID</param>
        /// <param name="lockSelector">The lock type for getting the machine ID</param>
        /// <returns>ture if succeed</returns>
        public bool TryGetMachineID(out string machineID, LockSelector lockSelector = LockSelector.Default)
        {
            machineID = null;
            LicenseResult result;
            try
            {
                result = InternalGetMachineID(out machineID, lockSelector);
            }
            catch (Exception)
            {
                result = LicenseResult.MFCES_ERROR_UNKNOWN;
            }

            _lastResult = result;

            return (result == LicenseResult.MFCES_ERROR_SUCCESS);
        }

        /// <summary>
        /// Attempts to install the supplied license keys.
        /// </summary>
        /// <param name="licenses">
        /// An array of one or more license keys.
        /// </param>
        /// <exception cref="ArgumentException">
        /// A required value has not been supplied.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// The <see cref="LicenseManager"/> instance was disposed.
        /// </exception>
        /// <exception cref="LicenseManagerException">
        /// An unexpected error in the <see cref="LicenseManager"/>.
        /// </exception>
        public void InstallLicenses(params string[] licenses)
        {
            if (_disposed)
            {
                throw new InvalidOperationException(Resources.LMAuthDisposed);
            }

            if (licenses == null || licenses.Length == 0)
            {
                throw new ArgumentException(Resources.LicenseManager_InstallLicenses_At_least_one_license_key_is_required_);
            }

            LicenseResult result;
            try
            {
                int numInstalled;
                result = InternalInstallLicenses(licenses, out numInstalled);
                _lastResult = result;
            }
            catch (AdminTool.LicenseException olEx)
            {
                _lastResult = LicenseResult.MFCES_ERROR_INSTALLING_LICENSES;
                throw new LicenseManagerException(_lastResult, Resources.LicenseManager_InstallLicenses_Unable_to_install_one_or_more_of_the_requested_license_keys, olEx);
            }
            catch (Exception ex)
            {
                _lastResult = LicenseResult.MFCES_ERROR_INSTALLING_LICENSES;
                throw new LicenseManagerException(_lastResult, Resources.LicenseManager_InstallLicenses_Unexpected_error_while_installing_license_keys, ex);
            }

            if (result == LicenseResult.MFCES_ERROR_INVALID_PARAMETER)
            {
                throw new ArgumentException(Resources.LicenseManager_InstallLicenses_One_or_more_license_strings_must_be_specified);
            }

            if (result != LicenseResult.MFCES_ERROR_SUCCESS)
            {
                throw new LicenseManagerException(result, Resources.LicenseManager_InstallLicenses_Unable_to_install_the_supplied_license_s_);
            }
        }

        /// <summary>
        /// Attempts to install the supplied license keys.
        /// </summary>
        /// <param name="licenses">An array of one or more license keys.</param>
        /// <returns>True upon success or false upon failure.</returns>
        public bool TryInstallLicenses(string[] licenses)
        {
            LicenseResult result;
            try
            {
                int numInstalled;
                result = InternalInstallLicenses(licenses, out numInstalled);
            }
            catch (Exception)
            {
                result = LicenseResult.MFCES_ERROR_UNKNOWN;
            }

            _lastResult = result;

            return (result == LicenseResult.MFCES_ERROR_SUCCESS);
        }

        /// <summary>
        /// Attempt to determine whether the CES daemon is running on this machine.
        /// </summary>
        /// <param name="canStartDaemon">
        /// Optional: Set this value to true to attempt to start the daemon if it is not already running.  Default is false...
        /// </param>
        /// <returns>
        /// True if the CES service is running on this machine or false if the service is not running.
        /// </returns>
        public bool IsDaemonRunning(bool canStartDaemon = false)
        {
            try
            {
                var serviceController = new ServiceController(_licenseDaemonName);

                // The service is started at most once for each instance. A start is tried only if
                // the service is fully Stopped, and the flag is checked again inside the lock so
                // that concurrent callers do not both start it.
                if (
                    (canStartDaemon &&
                     (!_licenseDaemonStartAttempted) &&
                     (ServiceControllerStatus.Stopped == serviceController.Status)
                    )
                   )
                {
                    // Use a critical section to prevent LicenseManager callers from trying to start the daemon concurrently.
                    lock (_locker)
                    {
                        if (!_licenseDaemonStartAttempted)
                        {
                            _licenseDaemonStartAttempted = true;
                            StartService(serviceController);
                        }
                    }
                }

                bool isRunning = ServiceControllerStatus.Running == serviceController.Status;
                if (isRunning)
                {
                    // Once the service is seen running, later calls skip the start attempt
                    // altogether.
                    _licenseDaemonStartAttempted = true;
                }

                return isRunning;
            }
            catch(Exception)
            {
                // Any failure to query or start the service, such as the service not being
                // installed, disables further start attempts and reports the service as not
                // running.
                _licenseDaemonStartAttempted = true;
            }

            return false;
        }

        /// <summary>
        /// Attempts to determine whether the local machine is acting as the license server.
        /// </summary>
        /// <returns>True if this machine is acting as the configured license server.</returns>
        public bool IsLocalLicenseServer()
        {
            try
            {
                return InternalIsLocalLicenseServer();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Provides access to the last license manager result.
        /// </summary>
        /// <returns>The last encountered <see cref="LicenseResult"/>.</returns>
        /// <remarks>
        /// This API may be used to obtain the result of an attempted license because
        /// it does not throw exceptions.
        /// </remarks>
        public LicenseResult GetLastLicenseResult()
        {
            return _lastResult;
        }

        /// <summary>
        /// Tests whether the supplied license authenticator is valid (has not been tampered with).
        /// </summary>
        /// <param name="auth">An instance of <see cref="ILicenseAuthenticator"/> to be authenticated.</param>
        /// <param name="feature">The requested license feature.</param>
        /// <param name="enable">The enablement controls provided by the requestor for this feature.</param>
        /// <returns>The result of the authentication.</returns>
        public LicenseResult TestAuthenticator(ILicenseAuthenticator auth, string feature, string enable)
        {
            // The enable string must hash to this one fixed token. Only then is the authenticator
            // itself checked.
            if (CESNetInterface.MFCESNet_MakeAuthTokenV2(enable, null) == 5824827593471888787L)
            {
                var state = new AuthenticatorState(auth, feature);
                if (!state.IsAuthentic())
                {
                    return LicenseResult.MFCES_ERROR_SECURITY_UNCONFIRMED;
                }

                return LicenseResult.MFCES_ERROR_SUCCESS;
            }

            //just to prevent chosen plaintext brute force method
            Thread.Sleep(TimeSpan.FromSeconds(0.1));
            return LicenseResult.MFCES_ERROR_SECURITY_UNCONFIRMED;
        }

        /// <summary>
        /// Ask the license manager to release all previously issued license tokens.
        /// </summary>
        /// <returns>The total number of license tokens which were issued.</returns>
        /// <remarks>
        /// This API is intended for use in a Dispose method (unmanaged / native resource cleanup).  You should be careful to call
        /// this if you cannot guarantee that '*Dispose() / IDispose->Release() / etc.' will be called consistently on a given
        /// object's lifecycle.  For example, native COM objects might not always have their Release method called correctly.
        /// </remarks>
        public int DumpLicenses()
        {
            long total = 0;

            lock (_locker)
            {
                // Count is summed as long so that the total cannot overflow during the sum. It is
                // cast to int when returned.
                total = _issuedLicenses == null ? 0 : _issuedLicenses.Sum(license => license.Count);

                if (total > 0)
                {
                    Trace.TraceInformation(@"Found {0} issued license tokens:", total);

                    foreach (IssuedLicense license in _issuedLicenses)
                    {
                        Trace.TraceInformation(@"  {0} license tokens for {1} {2}", license.Count, license.Feature, license.Version);
                    }
                }
            }

            return (int)total;
        }

        # endregion

        # region Interface 'ILicenseManager2' Members

        /// <summary>
        /// Attempts to install one or more licenses to this machine using the specified authorization code.
        /// </summary>
        ///
        /// <param name="authorizationCode">
        /// An authorization code which uniquely identifies one or more licenses.
        /// </param>
        ///
        /// <exception cref="ArgumentException">
        /// A required value has not been supplied.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// The <see cref="LicenseManager"/> instance was disposed.
        /// </exception>
        /// <exception cref="LicenseManagerException">
        /// An unexpected error in the <see cref="LicenseManager"/>.
        /// </exception>
        public void Authorize(string authorizationCode)
        {
            if (_disposed)
            {
                throw new InvalidOperationException(Resources.LMAuthDisposed);
            }

            if (string.IsNullOrEmpty(authorizationCode))
            {
                throw new ArgumentException(Resources.LMAuthCode_must_be_supplied);
            }

            LicenseResult result;
            try
            {
                result = InternalAuthorize(authorizationCode);
                _lastResult = result;
            }
            catch (AdminTool.LicenseException olEx)
            {
                _lastResult = LicenseResult.MFCES_ERROR_INSTALLING_LICENSES;
                throw new LicenseManagerException(_lastResult, Resources.LicenseManager_Authorize_Unable, olEx);
            }
            catch (Exception ex)
            {
                _lastResult = LicenseResult.MFCES_ERROR_INSTALLING_LICENSES;
                throw new LicenseManagerException(_lastResult, Resources.LicenseManager_Authorize_Unexpected_error, ex);
            }

            if (result == LicenseResult.MFCES_ERROR_INVALID_PARAMETER)
            {
                throw new ArgumentException(Resources.LicenseManager_Authorize_An_authorization_code_must_be_supplied);
            }

            if (result != LicenseResult.MFCES_ERROR_SUCCESS)
            {
                throw new LicenseManagerException(result, Resources.LicenseManager_Authorize_Unable);
            }
        }

        /// <summary>
        /// Attempts to install one or more licenses to this machine using the specified authorization code.
        /// </summary>
        ///
        /// <param name="authorizationCode">
        /// An authorization code which uniquely identifies one or more licenses.
        /// </param>
        ///
        /// <returns>True upon success or false upon failure.</returns>
        public bool TryAuthorize(string authorizationCode)
        {
            LicenseResult result;
            try
            {
                result = InternalAuthorize(authorizationCode);
            }
            catch (Exception)
            {
                result = LicenseResult.MFCES_ERROR_UNKNOWN;
            }

            _lastResult = result;

            return (result == LicenseResult.MFCES_ERROR_SUCCESS);
        }

        # endregion

        # region Interface 'ILicenseManager3' Members

        /// <summary>
        /// Attempts to install one or more licenses to this machine using the license keys stored in supplied file.
        /// </summary>
        ///
        /// <param name="filename">
        /// A filename which is including one or more license strings.
        /// </param>
        ///
        /// <exception cref="ArgumentException">
        /// A required value has not been supplied.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// The <see cref="LicenseManager"/> instance was disposed.
        /// </exception>
        /// <exception cref="LicenseManagerException">
        /// An unexpected error in the <see cref="LicenseManager"/>.
        /// </exception>
        public void InstallLicensesFromFile(string filename)
        {
            if (_disposed)
            {
                throw new InvalidOperationException(Resources.LMAuthDisposed);
            }

            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentException(Resources.LMAuthCode_must_be_supplied);
            }

            LicenseResult result;
            try
            {
                result = InternalInstallLicensesFromFile(filename);
                _lastResult = result;
            }
            catch (AdminTool.LicenseException olEx)
            {
                _lastResult = LicenseResult.MFCES_ERROR_INSTALLING_LICENSES;
                throw new LicenseManagerException(_lastResult, Resources.LicenseManager_InstallLicenses_Unable_to_install_one_or_more_of_the_requested_license_keys, olEx);
            }
            catch (Exception ex)
            {
                _lastResult = LicenseResult.MFCES_ERROR_INSTALLING_LICENSES;
                throw new LicenseManagerException(_lastResult, Resources.LicenseManager_InstallLicenses_Unable_to_install_one_or_more_of_the_requested_license_keys, ex);
            }

            // Unlike InstallLicenses, an invalid-parameter result here is reported as a
            // LicenseManagerException, not an ArgumentException.
            if (result != LicenseResult.MFCES_ERROR_SUCCESS)
            {
                throw new LicenseManagerException(result, Resources.LicenseManager_InstallLicenses_Unable_to_install_one_or_more_of_the_requested_license_keys);
            }
        }

        # endregion

        /// <summary>
        /// Prepare the system for testing the fail-to-initialize scenario by effectively disabling licensing.
        /// </summary>
        /// <returns>Operation result, from PSLMErrCode.h</returns>
        /// <remarks>
        /// This functionality is intended for internal testing usage only.
        /// </remarks>
        public LicenseResult PrepareForInitFailTest()
        {
            lock (_locker)
            {
                LicenseResult result = CESNetInterface.MFCESNet_InitializeForInitTest(@"InitFailTest");
                _isTestMode = true;
                return result;
            }
        }

        /// <summary>
        /// Prepare the system for testing the fail-to-obtain-license scenario.
        /// </summary>
        /// <returns>Operation result, from PSLMErrCode.h</returns>
        /// <remarks>
        /// This functionality is intended for internal testing usage only.
        /// </remarks>
        public LicenseResult PrepareForLicenseFailTest()
        {
            lock (_locker)
            {
                LicenseResult result = CESNetInterface.MFCESNet_InitializeForGetTest(@"LicenseFailTest");
                _isTestMode = true;
                return result;
            }
        }

        # region Private Helpers

        private LicenseResult InternalGetLicense(ILicenseAuthenticator auth, string feature, string version, byte[] salt, bool useSharedLicense, out ILicenseToken token)
        {
            token = null;

            if (_disposed)
            {
                return LicenseResult.MFCES_ERROR_NOT_INITIALIZED;
            }

            // A null salt counts as a missing parameter, so callers must pass an array, even an
            // empty one.
            if (string.IsNullOrEmpty(feature) || string.IsNullOrEmpty(version) || salt == null)
            {
                return LicenseResult.MFCES_ERROR_INVALID_PARAMETER;
            }

            lock (_locker)
            {
                // A null authenticator falls back to this manager, which is version 1 and accepts
                // any tokens.
                AuthenticatorState authState = new AuthenticatorState(auth ?? this, feature);

                if (!_isInitialized)
                {
                    LicenseResult result = InitializeLicensing();
                    if (result != LicenseResult.MFCES_ERROR_SUCCESS)
                    {
                        return result;
                    }
                }

                int issueIndex = -1;

                //check license is already issued
                if (useSharedLicense)
                {
                    // Only shared entries are reused. Feature is compared ignoring case, but
                    // version must match exactly, so "x"/"1.0" and "X"/"1.0" share one entry while
                    // "x"/"1.0" and "x"/"1.00" do not.
                    issueIndex = _issuedLicenses.FindIndex(license =>
                            license.IsShared &&
                            0 == string.Compare(feature, license.Feature, StringComparison.OrdinalIgnoreCase) &&
                            version == license.Version
                        );
                }

                // A shared entry whose count has dropped to zero holds no tokens, so it is dropped
                // and a fresh licence is requested below rather than reusing it.
                if (issueIndex >= 0 && _issuedLicenses[issueIndex].Count < 1)
                {
                    _issuedLicenses.RemoveAt(issueIndex);
                    issueIndex = -1;
                }

                if (issueIndex == -1)
                {
                    CESLicenseHandle licenseHandle;
                    LicenseResult result = CESNetInterface.MFCESNet_GetLicense(feature, version, 1, salt, out licenseHandle);
                    if (result != LicenseResult.MFCES_ERROR_SUCCESS)
                    {
                        // In test mode, a failed licence request still runs the authenticator
                        // check so that its tamper handling fires.
                        if (_isTestMode)
                        {
                            // Fire the tamper event if tamper was detected
                            authState.IsAuthentic();
                        }

                        return result;
                    }

                    //issue new license and add to issued list
                    issueIndex = _issuedLicenses.Count;
                    _issuedLicenses.Add(new IssuedLicense(feature, version, useSharedLicense, licenseHandle));
                }

                //issue new token
                LicenseToken licenseToken = IssueNewToken(authState, feature, version, useSharedLicense, issueIndex);
                // A null token means the authenticator refused, or the issued list was never set
                // up.
                if (licenseToken == null)
                {
                    return LicenseResult.MFCES_ERROR_SECURITY_UNCONFIRMED;
                }

                token = licenseToken;
                return LicenseResult.MFCES_ERROR_SUCCESS;
            }
        }

        private LicenseResult InternalGetFeatureAvailability(string feature, string version, out int totalLicenses, out int availableLicenses)
        {
            totalLicenses = 0;
            availableLicenses = 0;

            if (_disposed)
            {
                return LicenseResult.MFCES_ERROR_NOT_INITIALIZED;
            }

            if (string.IsNullOrEmpty(feature) || string.IsNullOrEmpty(version))
            {
                return LicenseResult.MFCES_ERROR_INVALID_PARAMETER;
            }

            lock (_locker)
            {
                if (!_isInitialized)
                {
                    LicenseResult result = InitializeLicensing();
                    if (result != LicenseResult.MFCES_ERROR_SUCCESS)
                    {
                        totalLicenses = 0;
                        availableLicenses = 0;
                        return result;
                    }
                }

                LicenseResult res = CESNetInterface.MFCESNet_GetFeatureAvailability(feature, version, out totalLicenses, out availableLicenses);

                // Floating license support
                if (LicenseResult.MFCES_ERROR_SUCCESS == res && availableLicenses == -1)
                {
                    availableLicenses = totalLicenses;
                }

                // If the service reports none free, or fails, but this process already holds a
                // live token for the feature+version, one extra licence is reported and the result
                // becomes success. This is because a shared licence in this process can still be
                // handed out. For example, available 0 becomes 1.
                if (availableLicenses == 0 || res != LicenseResult.MFCES_ERROR_SUCCESS)
                {
                    // Unlike the lookup in InternalGetLicense, this match also counts unshared
                    // entries.
                    int issueIndex = _issuedLicenses.FindIndex(license => 0 == string.Compare(feature, license.Feature, StringComparison.OrdinalIgnoreCase) && version == license.Version && license.Count > 0);
                    if (issueIndex >= 0)
                    {
                        res = LicenseResult.MFCES_ERROR_SUCCESS;
                        availableLicenses += 1;
                    }
                }

                return res;
            }
        }

        private LicenseResult InternalGetLicenseSerialNum(string feature, string version, out string serialNum)
        {
            serialNum = null;

            if (_disposed)
            {
                return LicenseResult.MFCES_ERROR_NOT_INITIALIZED;
            }

            if (string.IsNullOrEmpty(feature) || string.IsNullOrEmpty(version))
            {
                return LicenseResult.MFCES_ERROR_INVALID_PARAMETER;
            }

            lock (_locker)
            {
                if (!_isInitialized)
                {
                    LicenseResult result = InitializeLicensing();
                    if (result != LicenseResult.MFCES_ERROR_SUCCESS)
                    {
                        return result;
                    }
                }

                LicenseResult res = CESNetInterface.MFCESNet_GetLicenseSN(feature, version, out serialNum);
                return res;
            }
        }

        private LicenseResult InternalGetMachineID(out string machineID, LockSelector lockSelector = LockSelector.Default)
        {
            machineID = null;

            if (_disposed)
            {
                return LicenseResult.MFCES_ERROR_NOT_INITIALIZED;
            }

            // We must specify at least one lock in the 'all' field
            if ((lockSelector & LockSelector.All) == 0)
            {
                return LicenseResult.MFCES_ERROR_INVALID_PARAMETER;
            }

            int result;

            try
            {
                lock (_locker)
                {
                    result = InitializeCESWrapper();
                    // The wrapper result is only checked for "no port". Any other init error still
                    // lets the lookup run, and that error becomes the returned result if no lock
                    // code is found.
                    if (result != (int)LicenseResult.MFCES_WARN_LICENSESERVER_NO_PORT)
                    {
                        try
                        {
                            string lockCode = AdminTool.CESWrapper.getOldLockCode((UInt32)lockSelector);
                            if (!string.IsNullOrEmpty(lockCode))
                            {
                                // The ID is the selector in upper-case hex, a dash, then the lock
                                // code. For example, selector 0x1A with code "ABC" gives "1A-ABC".
                                machineID = string.Format(@"{0:X}-{1}", (UInt32)lockSelector, lockCode);
                                result = (int)LicenseResult.MFCES_ERROR_SUCCESS;
                            }
                        }
                        catch (DllNotFoundException)
                        {
                            result = (int)LicenseResult.MFCES_WARN_LICENSESERVER_NO_PORT;
                        }
                    }
                }
            }
            finally
            {
                // The wrapper is shut down after every call, even on failure, so each admin
                // operation starts from a fresh Once() call.
                ShutdownCESWrapper();
            }

            return (LicenseResult)result;
        }

        private LicenseResult InternalInstallLicenses(string[] licenses, out int numInstalled)
        {
            numInstalled = 0;

            if (_disposed)
            {
                return LicenseResult.MFCES_ERROR_NOT_INITIALIZED;
            }

            if (licenses == null || licenses.Length == 0)
            {
                return LicenseResult.MFCES_ERROR_INVALID_PARAMETER;
            }

            int result;
            lock (_locker)
            {
                try
                {
                    result = InitializeCESWrapper();
                    if (result != (int)LicenseResult.MFCES_WARN_LICENSESERVER_NO_PORT)
                    {
                        try
                        {
                            // Keys are installed only when this machine is the licence server. On
                            // any other machine the call returns the fulfil-on-server result
                            // without trying.
                            if (!AdminTool.CESWrapper.isLocalHost(""))
                            {
                                result = (int)LicenseResult.MFCES_ERROR_FULFILL_AUTHORIZATION_ON_SERVER;
                            }
                            else
                            {
                                // Standalone licences are refreshed only if the install reports
                                // success and at least one key was installed. The result
                                // out-parameter carries the wrapper's own code.
                                if (AdminTool.CESWrapper.InstallLicenses(licenses, out numInstalled, out result) &&
                                    numInstalled > 0)
                                {
                                    AdminTool.CESWrapper.NewStandaloneLics();
                                }
                            }
                        }
                        catch (DllNotFoundException)
                        {
                            result = (int)LicenseResult.MFCES_WARN_LICENSESERVER_NO_PORT;
                        }

                    }
                }
                finally
                {
                    ShutdownCESWrapper();
                }
            }

            // The event is raised after the lock is released, so handlers can call back into this
            // manager without blocking on _locker.
            if (numInstalled > 0)
            {
                RaiseLicensesInstalled();
            }

            return (LicenseResult)result;
        }

        private LicenseResult InternalAuthorize(string authorizationCode)
        {
            int result = 0;
            int numInstalled = 0;

            if (_disposed)
            {
                return LicenseResult.MFCES_ERROR_NOT_INITIALIZED;
            }

            if (string.IsNullOrEmpty(authorizationCode))
            {
                return LicenseResult.MFCES_ERROR_INVALID_PARAMETER;
            }

            lock (_locker)
            {
                try
                {
                    result = InitializeCESWrapper();
                    if (result != (int)LicenseResult.MFCES_WARN_LICENSESERVER_NO_PORT)
                    {
                        try
                        {
                            if (!AdminTool.CESWrapper.isLocalHost(""))
                            {
                                result = (int)LicenseResult.MFCES_ERROR_FULFILL_AUTHORIZATION_ON_SERVER;
                            }
                            else
                            {
                                if (AdminTool.CESWrapper.Activate(authorizationCode) == 0)
                                {
                                    numInstalled++;
                                }
                                else
                                {
                                    result = (int)LicenseResult.MFCES_ERROR_FULFILL_AUTH_FAIL;
                                }

                                //in case there's no license, 
                                //admintool got an empty licensestore, add the keys after service activation
                                if (AdminTool.CESWrapper.isStandalone && numInstalled > 0)
                                {
                                    AdminTool.CESWrapper.NewStandaloneLics();
                                }
                            }
                        }
                        catch(DllNotFoundException)
                        {
                            result = (int)LicenseResult.MFCES_WARN_LICENSESERVER_NO_PORT;
                        }
                    }
                }
                finally
                {
                    ShutdownCESWrapper();
                }
            }

            if (numInstalled > 0)
            {
                RaiseLicensesInstalled();
            }

            return (LicenseResult)result;
        }

        private LicenseResult InternalInstallLicensesFromFile(string filename)
        {
            int result = 0;
            int numInstalled = 0;

            if (_disposed)
            {
                return LicenseResult.MFCES_ERROR_NOT_INITIALIZED;
            }

            if (string.IsNullOrEmpty(filename))
            {
                return LicenseResult.MFCES_ERROR_INVALID_PARAMETER;
            }

            lock (_locker)
            {
                try
                {
                    result = InitializeCESWrapper();
                    if (result != (int)LicenseResult.MFCES_WARN_LICENSESERVER_NO_PORT)
                    {
                        try
                        {
                            if (!AdminTool.CESWrapper.isLocalHost(""))
                            {
                                result = (int)LicenseResult.MFCES_ERROR_FULFILL_AUTHORIZATION_ON_SERVER;
                            }
                            else
                            {
                                if (AdminTool.CESWrapper.InstallLicensesFromFile(filename) == 0)
                                {
                                    numInstalled++;
                                }
                                else
                                {
                                    result = (int)LicenseResult.MFCES_ERROR_FULFILL_AUTH_FAIL;
                                }
                            }
                        }
                        catch (DllNotFoundException)
                        {
                            result = (int)LicenseResult.MFCES_WARN_LICENSESERVER_NO_PORT;
                        }
                    }
                }
                finally
                {
                    ShutdownCESWrapper();
                }
            }

            if (numInstalled > 0)
            {
                RaiseLicensesInstalled();
            }

            return (LicenseResult)result;
        }

        private bool InternalIsLocalLicenseServer()
        {
            if (_disposed)
            {
                return false;
            }

            bool isLocalServer = false;

            lock (_locker)
            {
                try
                {
                    var result = InitializeCESWrapper();
                    if (result != (int)LicenseResult.MFCES_WARN_LICENSESERVER_NO_PORT)
                    {
                        try
                        {
                            isLocalServer = AdminTool.CESWrapper.isLocalHost(string.Empty);
                        }
                        catch (DllNotFoundException)
                        {
                        }
                    }
                }
                finally
                {
                    ShutdownCESWrapper();
                }
            }

            return isLocalServer;
        }

        /// <summary>
        /// Returns -1 after disposal or when the service call fails, so -1 cannot be told apart
        /// from a real count of -1.
        /// </summary>
        internal int GetTrialDaysLeft(LicenseToken licenseToken)
        {
            lock (_locker)
            {
                if (_disposed)
                {
                    return -1;
                }

                int days;
                if (LicenseResult.MFCES_ERROR_SUCCESS == CESNetInterface.MFCESNet_TrialDaysLeft(licenseToken.Handle, out days))
                {
                    return days;
                }

                return -1;
            }
        }

        internal void ReleaseLicense(LicenseToken licenseToken)
        {
            lock (_locker)
            {
                if (_disposed)
                {
                    return;
                }

                if (_issuedLicenses != null)
                {
                    // Entries are matched by handle, so a token only finds the entry it was issued
                    // from. A token whose entry is already gone, for example after Dispose, does
                    // nothing here.
                    var index = _issuedLicenses.FindIndex(license => license.Handle == licenseToken.Handle);
                    if (index >= 0)
                    {
                        var license = _issuedLicenses[index];
                        // Count is decremented before the test, so the licence goes back to the
                        // pool only when the last token for this entry is released. For example, a
                        // shared licence held by three tokens is released on the third call.
                        if (0 == --license.Count)
                        {
                            CESNetInterface.MFCESNet_ReleaseLicense(licenseToken.Handle, 1);
                            _issuedLicenses.RemoveAt(index);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The 64- or 32-bit DLLs are chosen by pointer size, to match the bitness of the current
        /// process.
        /// </summary>
        internal void LoadCESWrapperDLLs()
        {
            if (!_isCESWrapperInitialized)
            {
                var isX64 = (IntPtr.Size == 8);
                CESNetInterface.MFCESNet_TryLoad(isX64 ? _cesWrapper64DllName : _cesWrapperDllName);
                CESNetInterface.MFCESNet_TryLoad(isX64 ? _ces64DllName : _cesDllName);
            }
        }

        private int InitializeCESWrapper()
        {
            if (_isCESWrapperInitialized)
            {
                return (int)LicenseResult.MFCES_ERROR_SUCCESS;
            }

            LoadCESWrapperDLLs();

            int result;
            try
            {
                AdminTool.CESWrapper.Once();
                result = AdminTool.CESWrapper.initErr;

                // Init error 1156 is treated as success here, so that admin operations such as
                // installing the first licence can run on a machine that holds no local licence
                // yet.
                if (result == 1156) //ignore no local license error
                {
                    result = (int)LicenseResult.MFCES_ERROR_SUCCESS;
                }

                // This is set only when Once() returns without a missing-DLL exception. If the DLL
                // is missing the flag stays false, and ShutdownCESWrapper then skips Shutdown.
                _isCESWrapperInitialized = true;
            }
            catch (DllNotFoundException)
            {
                result = (int)LicenseResult.MFCES_WARN_LICENSESERVER_NO_PORT;
            }

            return result;
        }

        private void ShutdownCESWrapper()
        {
            if (_isCESWrapperInitialized)
            {
                try
                {
                    AdminTool.CESWrapper.Shutdown();
                }
                catch
                {
                    // Ignore shutdown warnings if any...
                }

                _isCESWrapperInitialized = false;
            }
        }

        /// <summary>
        /// Initialization needs the licence service, so it is started here if possible. If the
        /// native layer is already initialized in this process it is reused, not initialized again.
        /// On success the issued list starts empty. Before this succeeds, _issuedLicenses is null.
        /// </summary>
        private LicenseResult InitializeLicensing()
        {
            if (_isInitialized)
            {
                return LicenseResult.MFCES_ERROR_SUCCESS;
            }

            // The service check runs outside _locker because IsDaemonRunning takes the lock itself
            // only around the one start attempt.
            if (!IsDaemonRunning(true))
            {
                return LicenseResult.MFCES_ERROR_DAEMON_NOT_RUNNING;
            }

            lock (_locker)
            {
                LicenseResult initResult;
                if (CESNetInterface.MFCESNet_IsInitialized())
                {
                    initResult = LicenseResult.MFCES_ERROR_SUCCESS;
                }
                else
                {
                    // A null or empty ProductName falls back to the default name.
                    initResult = CESNetInterface.MFCESNet_Initialize(string.IsNullOrEmpty(ProductName) ? _productNameDefault : ProductName);
                }

                if (initResult == LicenseResult.MFCES_ERROR_SUCCESS)
                {
                    _issuedLicenses = new List<IssuedLicense>();
                    _isInitialized = true;
                }

                return initResult;
            }
        }

        /// <summary>
        /// Adds one token to the issued licence at issueIndex. The count is raised only when the
        /// authenticator passes. If it fails and nothing else holds that licence (Count 0), the
        /// licence just obtained is handed back and its entry removed, so a refused caller leaves
        /// nothing reserved.
        /// </summary>
        private LicenseToken IssueNewToken(AuthenticatorState authState, string feature, string version, bool useSharedLicense, int issueIndex)
        {
            if (_issuedLicenses == null)
            {
                return null;
            }

            LicenseToken licenseToken = null;

            if (authState.IsAuthentic())
            {
                licenseToken = new LicenseToken(this, feature, version, useSharedLicense, _issuedLicenses[issueIndex].Handle);
            }

            if (licenseToken != null)
            {
                _issuedLicenses[issueIndex].Count++;
            }
            else
            {
                //no token issued
                if (_issuedLicenses[issueIndex].Count == 0)
                {
                    CESNetInterface.MFCESNet_ReleaseLicense(_issuedLicenses[issueIndex].Handle, 1);
                    _issuedLicenses.RemoveAt(issueIndex);
                }
            }

            return licenseToken;
        }

        private class AuthenticatorState
        {
            private readonly ILicenseAuthenticator _auth;
            private readonly long _authV2Code;
            private readonly long _featureV2Code;

            internal AuthenticatorState(ILicenseAuthenticator auth, string feature)
            {
                _auth = auth;

                // Only authenticator versions 1 and 2 get tokens. Version 2 also ties the
                // authenticator token to the feature. Any other version leaves both codes at 0 and
                // is never treated as authentic.
                switch (_auth.AuthenticatorVersion)
                {
                    case 1:
                        _featureV2Code = CESNetInterface.MFCESNet_MakeAuthTokenV2(null, feature);
                        _authV2Code = CESNetInterface.MFCESNet_MakeAuthTokenV2(_auth.Authenticator, null);
                        break;

                    case 2:
                        _featureV2Code = CESNetInterface.MFCESNet_MakeAuthTokenV2(null, feature);
                        _authV2Code = CESNetInterface.MFCESNet_MakeAuthTokenV2(_auth.Authenticator, feature);
                        break;

                    default:
                        break;
                }
            }

            internal bool IsAuthentic()
            {
                switch (_auth.AuthenticatorVersion)
                {
                    case 1:
                    case 2:
                        return _auth.IsAuthentic(_featureV2Code, _authV2Code);

                    default:
                        break;
                }

                return false;
            }
        }

        private class IssuedLicense
        {
            internal string Feature { get; private set; }
            internal string Version { get; private set; }
            /// <summary>
            /// Count is the number of tokens handed out from this one native licence handle.
            /// </summary>
            internal uint Count { get; set; }   // Thread safety is handled by the LicenseManager critical sections
            internal CESLicenseHandle Handle { get; private set; }
            internal bool IsShared { get; private set; }

            internal IssuedLicense(string feature, string version, bool useSharedLicense, CESLicenseHandle handle)
            {
                Feature = feature;
                Version = version;
                Handle = handle;
                IsShared = useSharedLicense;
            }
        }

        private void StartService(ServiceController serviceController)
        {
            if (ServiceControllerStatus.Stopped != serviceController.Status)
                return;

            serviceController.Start();

            // The 30-second limit is split into 15 waits of 2 seconds each. Waiting stops early
            // once the status is no longer StartPending, and a timeout in any one wait is ignored.
            int trys = 15;
            TimeSpan chunk = TimeSpan.FromSeconds(_licenseDaemonStartTimeLimit/trys);
            do
            {
              try { serviceController.WaitForStatus(ServiceControllerStatus.Running, chunk); }
              catch (System.ServiceProcess.TimeoutException) { }
            } while (--trys > 0 && ServiceControllerStatus.StartPending == serviceController.Status);

            // A short pause after the start gives the service a moment before the first licence
            // call.
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(0.1));
        }

        internal void RaiseLicensesInstalled()
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot cause a null invoke.
            EventHandler handler = LicensesInstalled;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion

        # region Interface 'ILicenseAuthenticator' Members

        /// <summary>
        /// The version of the license checking API which this class implements.
        /// </summary>
        /// <returns>Authenticator version</returns>
        public int AuthenticatorVersion
        {
            get { return 1; }
        }

        /// <summary>
        /// Returns the authenticator token unconditionally.
        /// </summary>
          public string Authenticator
        {
            get { return "<AUTHENTICATOR_TOKEN>"; }
        }

        /// <summary>
        /// Tests whether the supplied license authenticator is valid (has not been tampered with).
        /// </summary>
        /// <param name="featureToken">The feature string to be used for the check.</param>
        /// <param name="authenticatorToken">The authenticator to be used for the check.</param>
        /// <returns>Whether the license authenticator is authentic.
        /// This implementation always returns true unconditionally.
        /// </returns>
          public bool IsAuthentic(Int64 featureToken, Int64 authenticatorToken)
        {
            return true;
        }

        # endregion

        # region Interface 'IDisposable' Members

        /// <summary>
        /// Releases the unmanaged resources used by the License Manager.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the License Manager and
        /// optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// True to release both managed and unmanaged resources;
        /// False to release only unmanaged resources.
        /// </param>
        private void Dispose(bool disposing)
        {
            lock (_locker)
            {
                if (!_disposed)
                {
                    if (disposing)
                    {
                        // Release any remaining issued license tokens
                        if (_issuedLicenses != null)
                        {
                            // Each entry holds one native licence however many tokens it issued,
                            // so exactly one licence is returned per entry.
                            foreach (IssuedLicense license in _issuedLicenses)
                            {
                                Trace.TraceWarning(@"Forcing return of {0} license tokens for {1} to the license pool.", license.Count, license.Feature);
                                CESNetInterface.MFCESNet_ReleaseLicense(license.Handle, 1);
                            }

                            _issuedLicenses.Clear();
                        }

                        // Shutdown the license management API
                        if (_isInitialized)
                        {
                            CESNetInterface.MFCESNet_CleanUp();
                        }
                    }

                    _disposed = true;
                }
            }
        }

        # endregion
         
   }
}
