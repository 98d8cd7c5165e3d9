using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.CES;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.IDE.Util
{
	/// <summary>
	/// Very simple utility class provide access to the CES Client functions
	/// </summary>
    [CLSCompliant(false)]
    public class LicenseFeatureHelper : ILicenseFeatureHelper, ILicenseServerErrorHandler
	{
		/// <summary>
		/// The name of the visual studio feature
		/// </summary>
		public const string IDEFeature = "SolarVisualStudio2010";

		/// <summary>
		/// The feature version of the visual studio feature.
		/// </summary>
		public const string IDEFeatureVersion = "1.0";

		/// <summary>
		/// Visual Studio Professional Edition
		/// </summary>
		public const string IDEPEFeature = "SolarVisualStudio2010PE";

		/// <summary>
		/// The feature version of the Visual Studio Professional Edition.
		/// </summary>
		public const string IDEPEFeatureVersion = "1.0";

		/// <summary>
		/// The name of the uplift server feature
		/// </summary>
        public const string SOAFeature = "SOADevelopment";

		/// <summary>
		/// The feature version of the uplift server feature
		/// </summary>
		public const string SOAFeatureVersion = "6.0";

		/// <summary>
		/// The name of the full native checker feature.
		/// </summary>
		public const string FullNativeCheckerFeature = "SolarNativeChecker";

		/// <summary>
		/// The full native checker feature version.
		/// </summary>
		public const string FullNativeCheckerFeatureVersion = "1.0";

		/// <summary>
		/// The name of the full managed checker feature.
		/// </summary>
		public const string FullManagedCheckerFeature = "SolarManagedChecker";

		/// <summary>
		/// The full managed checker feature version.
		/// </summary>
		public const string FullManagedCheckerFeatureVersion = "1.0";

		/// <summary>
		/// The name of the restricted checker feature.
		/// </summary>
		public const string RestrictedCheckerFeature = "RestrictedNativeChecker";

		/// <summary>
		/// The restricted checker feature version.
		/// </summary>
		public const string RestrictedCheckerFeatureVersion = "1.0";

		/// <summary>
		/// The name of the native runtime feature.
		/// </summary>
		public const string COBOLRunTimeFeature = "SolarNativeRuntime";

		/// <summary>
		/// The native runtime feature version.
		/// </summary>
		public const string COBOLRunTimeFeatureVersion = "1.0";

		/// <summary>
		/// Gets the salt for accessing the visual studio and VC++ IDE features
		/// </summary>
        public static readonly byte[] IDEFeatureSalt = new byte[20];

		/// <summary>
		/// Gets the salt for accessing the visual studio and VC++ IDE with PE features
		/// </summary>
		public static readonly byte[] IDEPEFeatureSalt = new byte[20];

		/// <summary>
		/// Gets the salt for accessing the uplift server feature
		/// </summary>
        public static readonly byte[] SOAFeatureSalt = new byte[20];

		/// <summary>
		/// Gets the salt for accessing the full native checker feature.
		/// </summary>
		public static readonly byte[] FullNativeCheckerFeatureSalt = new byte[20];

		/// <summary>
		/// Gets the salt for accessing the full managed checker feature.
		/// </summary>
		public static readonly byte[] FullManagedCheckerFeatureSalt = new byte[20];

		/// <summary>
		/// How long to wait after an error before giving the license server another chance.
		/// </summary>
		public static readonly TimeSpan ServerErrorExpiry = TimeSpan.FromSeconds(15.0);

        private const string CES_CLIENT_32 = @"cesclient.dll";
        private const string CES_CLIENT_64 = @"cesclient64.dll";

        /// <summary>
        /// LicenseAvailable is compared against raw codes, the other two after UntranslateResult.
        /// Available and unavailable both count as a valid answer from the server. Only
        /// CannotConnectToLicenseServer starts the error back-off.
        /// </summary>
        private const int LicenseAvailable = 0;
        private const int LicenseUnavailable = 37;
        private const int CannotConnectToLicenseServer = 5;
        private const int ReleaseDecrementCount = 1;

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string libname);

        /// <summary>
        /// Created on first access to Instance and then reused. ClearCaches empties its caches but
        /// does not replace it.
        /// </summary>
        private static LicenseFeatureHelper g_instance;
        
        /// <summary>
        /// Gets the singleton instance of this class
        /// </summary>
        public static ILicenseFeatureHelper Instance
        {
            get
            {
                if (g_instance == null)
                {
                    g_instance = new LicenseFeatureHelper();
                }
                return g_instance;
            }
        }

        /// <summary>
        /// Finds the client library that matches the bitness of the process and loads it from that
        /// path before CESClient.Initialise is called.
        /// </summary>
        private LicenseFeatureHelper()
        {
            string searchPath;
            if (Environment.Is64BitProcess)
            {
                searchPath = NativeMethods.FindModulePath64(CES_CLIENT_64);
            }
            else
            {
                searchPath = NativeMethods.FindModulePath(CES_CLIENT_32);
            }

            LoadLibrary(searchPath);
            // An initialisation failure is logged rather than thrown, so the instance is still
            // created. A CES error code goes to HandleError first, so a connection failure starts
            // the back-off window.
            try
            {
                CESClient.Initialise(NativeMethods.RegistryProductName);
            }
            catch (Exception ex)
            {
                var cesex = ex as CESException;
                if (cesex != null)
                {
                    HandleError(cesex.Code);
                }

                var logger = LogFactory.GetLogger(typeof(LicenseFeatureHelper));
                logger?.LogWarn(ex, ex.Message);
            }
        }

        /// <summary>
        /// See <see cref="ILicenseFeatureHelper.ClearCaches"/>.
        /// </summary>
        public void ClearCaches()
        {
            // Drops every cached answer, including false or -1 values cached while the server was
            // unreachable. Also clears the error timestamp, so the next query goes straight to the
            // server.
            _visualStudio = null;
            _peVisualStudio = null;
            _fullNativeChecker = null;
            _fullManagedChecker = null;
            _restrictedChecker = null;
            _cobolRunTime = null;

            _visualStudioDaysLeft = null;
            _fullNativeCheckerDaysLeft = null;
            _fullManagedCheckerDaysLeft = null;

            _lastLicenseServerError = DateTime.MinValue;
        }

        /// <summary>
		/// Queries the the license is available, requiring a license if possible. Using this API may raise threads, 
		/// located in <see cref="QuabeVex.COBOL.CES.CESClient"/>, to periodically check to see if the license will return
		/// available.
        /// Calls <see cref="CESClient.GetLicense2"/>.
		/// </summary>
		/// <param name="feature">The feature to request</param>
		/// <param name="version">The version of the feature to request</param>
		/// <param name="salt">The daily random number</param>
		/// <param name="handle">If the return is that of success (i.e. 0), this parameter will contain a handle that
		/// should be used on the API <see cref="QuabeVex.COBOL.CES.CESClient.ReleaseLicense"/> once the feature is no
		/// longer required.</param>
		/// <returns>Returns an APS/VLS style error.</returns>
        public int GetLicense(string feature, string version, byte[] salt, out int handle)
        {
            // Inside the back-off window the server is not contacted. The caller gets the
            // VLS-style cannot-connect code and a zero handle.
            if (HadRecentError())
            {
                handle = 0;
                return CESClient.MFCES_TRANSLATE_VLS_ERROR(CannotConnectToLicenseServer);
            }
            int result;
            try
            {
                result = CESClient.GetLicense2(feature, version, salt, 1, out handle);
                // A granted or an unavailable license is a normal answer. Any other code goes to
                // HandleError, which only records connection failures.
                if (result != LicenseAvailable &&
                    LicenseResultHelper.UntranslateResult(result) != LicenseUnavailable)
                {
                    HandleError(result);
                }
            }
            catch (Exception)
            {
                // Any exception is reported as -1 with a zero handle.
                handle = 0;
                result = -1;
            }
            return result;
		}

		/// <summary>
		/// Releases a license, but if no license is in use it does nothing. 
		/// </summary>
		/// <param name="handle">The handle to release</param>
		public void ReleaseLicense(int handle)
		{
            // All exceptions are swallowed, so this call never throws.
            try
            {
                CESClient.ReleaseLicense(handle, ReleaseDecrementCount);
            }
            catch
            {
            }
		}

		/// <summary>
		/// For a feature which may be held as any licence type, returns the serial number of the card
		/// that is providing the license
		/// </summary>
		/// <param name="feature">The feature</param>
		/// <param name="version">The version of the feature</param>
		/// <param name="serialNum">If the license is available, future requests for the serial number.</param>
		/// <remarks>
		/// This API does not require a license to be held and will return the serial number regardless. 
		/// </remarks>
		/// <returns>Returns an APS/VLS style error.</returns>
        public int GetLicenseSerialNum(string feature, string version, out string serialNum)
		{
            // Same back-off as GetLicense. The serial number is null in that case.
            if (HadRecentError())
            {
                serialNum = null;
                return CESClient.MFCES_TRANSLATE_VLS_ERROR(CannotConnectToLicenseServer);
            }

            int res;
            try
            {
                res = CESClient.GetLicenseSerial(feature, version, out serialNum);
                if (res != LicenseAvailable &&
                    LicenseResultHelper.UntranslateResult(res) != LicenseUnavailable)
                {
                    HandleError(res);
                }
            }
            catch
            {
                serialNum = null;
                res = -1;
            }
            return res;
		}
		
		/// <summary>
		/// A simple utility API to determine if a feature is available.
        /// 
        /// This function uses GetFeatureAvailability.
		/// </summary>
		/// <param name="name">The name of the feature</param>
		/// <param name="version">The version of the feature</param>
		/// <returns>It returns true if the feature is available, false if not. </returns>
		public bool IsFeatureAvailable(string name, string version)
		{
            // Inside the back-off window the answer is false without asking the server.
            if (HadRecentError())
            {
                return false;
            }

		    bool result;
            int numAvail = 0;
		    try
		    {
		        int licRes;
		        int dresult;
		        licRes = CESClient.GetFeatureAvailability(name, version, out numAvail, out dresult);
		        // An unavailable result still counts as a successful query. Availability then
		        // depends only on numAvail.
		        result = licRes == LicenseAvailable ||
		                           LicenseResultHelper.UntranslateResult(licRes) ==
		                           LicenseUnavailable;
                if (!result)
                {
                    HandleError(licRes);
                }
            }
		    catch (Exception)
		    {
		        result = false;
		    }
		    // True only when the query succeeded and numAvail is above zero. numAvail stays 0 if
		    // the call threw.
		    return result && numAvail > 0;
		}

		/// <summary>
		/// Accesses the error message holding APS/VLS messages
		/// </summary>
		/// <param name="context">Optional - holds the name of the feature or "LIB" to access non event message text</param>
        /// <param name="errorCode">The error code to request the error message</param>
		/// <returns>Returns an error message (possibly blank), might throw an exception</returns>
        public string GetErrorMessage(string context, int errorCode)
		{
		    string errMsg;
            CESClient.GetErrorMessage(context, errorCode, out errMsg);
			return errMsg;
		}

        /// <summary>
        /// Null means the feature has not been asked about yet. Each property queries once and
        /// keeps the result until ClearCaches, including a false returned during the back-off
        /// window.
        /// </summary>
        private bool? _visualStudio;
        private bool? _peVisualStudio;
        private bool? _fullNativeChecker;
        private bool? _fullManagedChecker;
        private bool? _restrictedChecker;
        private bool? _cobolRunTime;

        /// <summary>
        /// Gets whether the currently installed visual studio IDE license is available.
        /// </summary>
        public bool VisualStudio
        {
            get
            {
                if (!_visualStudio.HasValue)
                {
                    _visualStudio = IsFeatureAvailable(IDEFeature, IDEFeatureVersion);
                }
                return _visualStudio.Value;
            }
        }

        /// <summary>
        /// Gets whether the currently installed visual studio Professional Edition IDE license is available.
        /// </summary>
        public bool PEVisualStudio
        {
            get
            {
                if (!_peVisualStudio.HasValue)
                {
                    _peVisualStudio = IsFeatureAvailable(IDEPEFeature, IDEPEFeatureVersion);
                }
                return _peVisualStudio.Value;
            }
        }

		/// <summary>
		/// Gets whether the full native checker license is available, e.g. can be used on a COBOL program.
		/// </summary>
		public bool FullNativeChecker
		{
			get
			{
				if (!_fullNativeChecker.HasValue)
				{
					_fullNativeChecker = IsFeatureAvailable(FullNativeCheckerFeature, FullNativeCheckerFeatureVersion);
				}
				return _fullNativeChecker.Value;
			}
		}

		/// <summary>
		/// Gets whether the full managed checker license is available, e.g. can be used on a .Net IL program.
		/// </summary>
		public bool FullManagedChecker
		{
			get
			{
				if (!_fullManagedChecker.HasValue)
				{
					_fullManagedChecker = IsFeatureAvailable(FullManagedCheckerFeature, FullManagedCheckerFeatureVersion);
                }
				return _fullManagedChecker.Value; 
			}
		}

		/// <summary>
		/// Gets whether the restricted checker license is available, e.g. can be used on a COBOL program.
		/// </summary>
		public bool RestrictedChecker
		{
			get
			{
				if (!_restrictedChecker.HasValue)
				{
					_restrictedChecker = IsFeatureAvailable(RestrictedCheckerFeature, RestrictedCheckerFeatureVersion);
                }
				return _restrictedChecker.Value; 
			}
		}

		/// <summary>
		/// Gets whether the native runtime license is available for the checker
		/// </summary>
		public bool COBOLRunTime
		{
			get
			{
				if (!_cobolRunTime.HasValue)
				{
					_cobolRunTime = IsFeatureAvailable(COBOLRunTimeFeature, COBOLRunTimeFeatureVersion);
                }
				return _cobolRunTime.Value; 
            }
        }

        /// <summary>
        /// Gets the days left for a particular feature.
        /// </summary>
        /// <param name="name">The feature name.</param>
        /// <param name="version">The feature version.</param>
        /// <param name="salt">The feature salt.</param>
        /// <returns>Returns the feature days left</returns>
        public int GetFeatureDaysLeft(string name, string version, byte[] salt)
        {
            // -1 is the error value. It is also returned, without contacting the server, inside
            // the back-off window.
            if (HadRecentError())
            {
                return -1;
            }

            int daysLeft = -1;
            try
            {
                int handle;
                int result;
                // A license is checked out only to read its trial days. The finally block releases
                // it even if GetTrialDaysLeft throws.
                result = CESClient.GetLicense2(name, version, salt, 1, out handle);
                if (result == LicenseAvailable ||
                    LicenseResultHelper.UntranslateResult(result) == LicenseUnavailable)
                {
                    try
                    {
                        result = CESClient.GetTrialDaysLeft(handle, out daysLeft);
                    }
                    finally
                    {
                        CESClient.ReleaseLicense(handle, ReleaseDecrementCount);
                    }
                }
                // If GetTrialDaysLeft was called, result now holds its code. A code that is
                // neither success nor unavailable goes to HandleError and resets daysLeft to -1.
                if (result != LicenseAvailable &&
                    LicenseResultHelper.UntranslateResult(result) != LicenseUnavailable)
                {
                    HandleError(result);
                    daysLeft = -1;
                }
            }
            catch
            {
                // days left didn't happen therefore we want -1 to be returned as a fallback.
            }

            return daysLeft;
        }

        /// <summary>
        /// Cached like the availability flags. A -1 from an error is kept until ClearCaches.
        /// </summary>
        private int? _visualStudioDaysLeft;
        private int? _fullNativeCheckerDaysLeft;
        private int? _fullManagedCheckerDaysLeft;

        /// <summary>
        /// Gets the days left for the visual studio IDE development feature. Zero means the trial has expired, a value
        /// greater than zero is the number of days left of the trial period, -1 indicates an error.
        /// </summary>
        public int VisualStudioDaysLeft
        {
            get
            {
                if (!_visualStudioDaysLeft.HasValue)
                {
                    _visualStudioDaysLeft = GetFeatureDaysLeft(IDEFeature, IDEFeatureVersion, IDEFeatureSalt);
                }
                return _visualStudioDaysLeft.Value;
            }
        }

		/// <summary>
		/// Gets the days left for the full native checker license. Zero means the trial has expired, a value greater 
		/// than zero is the number of days left of the trial period, -1 indicates an error.
		/// </summary>
		public int FullNativeCheckerDaysLeft
		{
			get
			{
				if (!_fullNativeCheckerDaysLeft.HasValue)
				{
					_fullNativeCheckerDaysLeft = GetFeatureDaysLeft(FullNativeCheckerFeature, FullNativeCheckerFeatureVersion, FullNativeCheckerFeatureSalt);
				}
				return _fullNativeCheckerDaysLeft.Value; 
            }
        }

		/// <summary>
		/// Gets the days left for the full managed checker license. Zero means the trial has expired, a value greater 
		/// than zero is the number of days left of the trial period, -1 indicates an error.
		/// </summary>
		public int FullManagedCheckerDaysLeft
		{
			get
			{
				if (!_fullManagedCheckerDaysLeft.HasValue)
				{
					_fullManagedCheckerDaysLeft = GetFeatureDaysLeft(FullManagedCheckerFeature, FullManagedCheckerFeatureVersion, FullManagedCheckerFeatureSalt);
				}
				return _fullManagedCheckerDaysLeft.Value; 
            }
        }


        private DateTime _lastLicenseServerError;

        /// <summary>See <see cref="ILicenseServerErrorHandler"/>.</summary>
        public void HandleError(int resultToCheck)
        {
            // A success code clears any recorded error, so the next HadRecentError returns false.
            if (resultToCheck == 0)
            {
                _lastLicenseServerError = DateTime.MinValue;
                return;
            }
            // Only a connection failure starts the window. Other error codes leave the timestamp
            // unchanged.
            if (LicenseResultHelper.UntranslateResult(resultToCheck) == CannotConnectToLicenseServer)
            {
                _lastLicenseServerError = DateTime.Now;
            }
        }

        /// <summary>See <see cref="ILicenseServerErrorHandler"/>.</summary>
        public bool HadRecentError()
        {
            // The window ends ServerErrorExpiry (15 s) after the last recorded error. A check
            // inside the window moves the timestamp to now, so the server stays blocked until 15 s
            // pass with no checks. Example: an error at t=0 and a check at t=10 return true and
            // extend the window to t=25. From the initial DateTime.MinValue the sum stays in range
            // and the result is false.
            bool result = DateTime.Now < _lastLicenseServerError + ServerErrorExpiry;
            if (result)
            {
                _lastLicenseServerError = DateTime.Now;
            }
            return result;
        }

	}
}
