/*
 * Supplies a native callback address for the checker's error-extraction events and keeps an
 * initialized flag that Cancel, Cleanup and Dispose clear. GetCallBack stores the caller's pointer
 * in NativeModule's shared static target before it returns the callback address. The target must
 * therefore be set before native code can invoke that callback.
 */
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CompilerUtil
{
    /// <summary>
    /// Explicit layout fixes pValue at byte offset 0 of the instance's field data.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 16)]
    internal class FunctionPointers
    {
        [FieldOffset(0)]
        public int pValue;

        public FunctionPointers()
        {
        }
    }

    /// <summary>
    /// CCheckerEE provides methods for initializing the CCheckerEE event building. This consists of 
    /// setting the CCheckerEE callback and cancelling generating CCheckerEE events.
    /// </summary>
    public class CCheckerEE : IDisposable
    {
        /// <summary>
        /// Public constructor
        /// </summary>
        public CCheckerEE()
        {
            m_fpCheckerParse = new FunctionPointers();
            m_fpCheckerGenOpd = new FunctionPointers();
            m_bInitialized = false;
        }

        private void Cleanup()
        {
            if (m_bInitialized)
            {
                m_bInitialized = false;
            }
        }

        /// <summary>
        /// Returns the address of NativeModule.FurtherResolveCallback and records d as its target.
        /// The target is a single static slot, so each call replaces the target set by any earlier
        /// call on any instance.
        /// </summary>
        unsafe public IntPtr GetCallBack(IntPtr d)
        {
            IntPtr delegateRetVal;
            delegateRetVal = (IntPtr)NativeModule.FurtherResolveCallback;
            NativeModule.FurtherResolveTarget = (sbyte*)d.ToPointer();
            GC.KeepAlive(this);
            return delegateRetVal;
        }

        public void Cancel()
        {
            if (m_bInitialized)
            {
                m_bInitialized = false;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
        }

        /// <summary>
        /// Clears the initialized flag through Cleanup. A second call does nothing further, because
        /// Cleanup acts only while the flag is set.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #region "Private/Protected"
        private static ILogger g_logger = LogFactory.GetLogger("MF.IDE.NATIVE.EE");

        // cannot use pointer to pointer to unmanaged type
        private readonly FunctionPointers m_fpCheckerParse;
        private readonly FunctionPointers m_fpCheckerGenOpd;
        private bool m_bInitialized;
        #endregion
    }
}
