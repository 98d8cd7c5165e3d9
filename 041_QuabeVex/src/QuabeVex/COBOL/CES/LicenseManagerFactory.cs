/*
 * Keeps one process-wide license manager in static fields guarded by Locker, shared by every
 * factory instance. The real LicenseManager is created lazily on first read of Manager. A mock can
 * replace it only if its interface key passes a check through CESNetInterface. The
 * GetLicenseManager methods return the current manager, cast to the newer interfaces where asked.
 * Shutdown disposes the current manager and points back at the real one. The internal forwarding
 * methods act only while the real manager is the active one.
 */
using System;
using System.Threading;

namespace QuabeVex.COBOL.CES
{
    using QuabeVex.COBOL.CES.Interfaces;

    public class LicenseManagerFactory : ILicenseManagerFactory
    {
        #region Private members

        private static readonly object Locker = new object();

        private static volatile LicenseManager _realManager;

        private static volatile ILicenseManager _manager;

        // checks for compatible interfaces
        private const long _expectKey1 = 6018112659940523275;
        private const long _expectKey2 = 2759430003718993030;

        #endregion

        /// <summary>
        /// Returns an instance of the ILicenseManager
        /// </summary>
        public static ILicenseManager Manager
        {
            get
            {
                // This is double-checked locking: the unlocked read skips the lock once a manager
                // exists, and volatile makes that read see a fully assigned reference.
                if (_manager == null)
                {
                    lock (Locker)
                    {
                        // This second check inside the lock stops two threads that both saw null
                        // from each creating a manager.
                        if (_manager == null)
                        {
                            if (_realManager == null)
                            {
                                _realManager = new LicenseManager();
                            }

                            _manager = _realManager;
                        }
                    }
                }
                return _manager;
            }
        }

        /// <summary>
        /// Replaces the license manager with a mock, or restores the real one when the mock is null
        /// </summary>
        public static void SetManagerMock(ILicenseManager mock)
        {
            lock (Locker)
            {
                // A null mock restores the real manager. If the real manager was never created,
                // _manager becomes null and the next Manager read creates it.
                if (mock == null)
                    _manager = _realManager;
                else
                {
                    // InterfaceKey must be at least 80 characters, or Substring throws. Its two
                    // 40-character halves are passed in both orders, giving two values to compare.
                    var key1 = CESNetInterface.MFCESNet_MakeAuthTokenV2(mock.InterfaceKey.Substring(0, 40), mock.InterfaceKey.Substring(40, 40));
                    var key2 = CESNetInterface.MFCESNet_MakeAuthTokenV2(mock.InterfaceKey.Substring(40, 40), mock.InterfaceKey.Substring(0, 40));

                    // The mock is accepted only when both values equal the expected constants.
                    if (key1 == _expectKey1 && key2 == _expectKey2)
                    {
                        _manager = mock;
                    }
                    else if (key1 == key2 && !CESNetInterface.MFCEsNet_IsAPIAvailable())
                    {
                        Thread.Sleep(TimeSpan.FromSeconds(1)); // initialise failures may cause a retry, a failure here causes unavailable cases to spin
                        throw new LicenseManagerException(LicenseResult.MFCES_ERROR_LOADING_CES, "");
                    }
                    else
                    {
                        Thread.Sleep(TimeSpan.FromSeconds(1)); // initialise failures may cause a retry, a failure here causes unavailable cases to spin
                        throw new LicenseManagerException("Unable to initialize license manager.");
                    }
                }
            }
        }

        public ILicenseManager GetLicenseManager()
        {
            return Manager;
        }

        public ILicenseManager2 GetLicenseManager2()
        {
            // This uses as, so it returns null when the current manager does not implement
            // ILicenseManager2.
            return Manager as ILicenseManager2;
        }

        public ILicenseManager3 GetLicenseManager3()
        {
            return Manager as ILicenseManager3;
        }

        public void ShutdownLicenseManager()
        {
            lock (Locker)
            {
                if (_manager != null)
                    _manager.Dispose();
                _manager = _realManager;
            }
        }
        
        internal static void RaiseLicensesInstalled()
        {
            lock (Locker)
            {
                // The reference comparison skips the call whenever a mock is active. Reading
                // Manager inside the lock is fine because the same thread can take Locker again.
                if (_realManager != null && Manager as LicenseManager == _realManager)
                {
                    _realManager.RaiseLicensesInstalled();
                }
            }
        }
        
        internal static void LoadCESWrapperDLLs()
        {
            lock (Locker)
            {
                if (_realManager != null && Manager as LicenseManager == _realManager)
                {
                    _realManager.LoadCESWrapperDLLs();
                }
            }
        }
    }
}
