/*
 * Provides one process-wide binary lock over the Checker API, built on a SemaphoreSlim with a
 * single slot. GetInstance hands out the shared instance. GetLock takes the slot, either blocking
 * or only if it is free. IsLocked reports whether the slot is taken, and ReleaseLock frees it.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace QuabeVex.COBOL.CompilerUtil
{
    /// <summary>
    /// CCheckerSynchronization class provides the ability to control accessing and using 
    /// the Checker API.
    /// The use of this class is detailed in the Introduction.
    /// </summary>
    public class CCheckerSynchronization : IDisposable
    {
        /// <summary>
        /// Private constructor
        /// </summary>
        private CCheckerSynchronization()
        {
            _waitObject = new SemaphoreSlim(1, 1);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                OnDispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void OnDispose()
        {
        }

        /// <summary>
        /// Two threads can each create an instance on first use. CompareExchange stores only the
        /// first one, and both threads then return that stored instance, so the extra one is
        /// dropped.
        /// </summary>
        static public CCheckerSynchronization GetInstance()
        {
            if (g_checkerSynchronization == null)
            {
                CCheckerSynchronization pNew = new CCheckerSynchronization();
                Interlocked.CompareExchange(ref g_checkerSynchronization, pNew, null);
            }
            return g_checkerSynchronization;
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetLock([MarshalAs(UnmanagedType.U1)] bool wait)
        {
            if (!wait && IsLocked())
            {
                return false;
            }

            // A value of -1 waits with no timeout. A value of 0 tries once and returns false at
            // once if another holder took the slot after the IsLocked check.
            int waitFlag = wait ? -1 : 0;
            if (!_waitObject.Wait(waitFlag))
            {
                GC.KeepAlive(this);
                return false;
            }

            return true;
        }

        public void ReleaseLock()
        {
            // Releasing only when the count is 0 keeps an unmatched release from raising the count
            // above its maximum of 1. SemaphoreSlim would reject that with an exception.
            if (IsLocked())
            {
                _waitObject.Release();
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsLocked()
        {
            bool retVal = _waitObject.CurrentCount == 0;
            GC.KeepAlive(this);
            return retVal;
        }

        public SemaphoreSlim WaitObject()
        {
            return _waitObject;
        }


        #region "Private declarations"
        static private CCheckerSynchronization g_checkerSynchronization = null;
        private SemaphoreSlim _waitObject = null;
        #endregion "Private declarations"
    }
}
