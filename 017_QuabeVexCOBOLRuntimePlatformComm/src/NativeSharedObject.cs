using System;
using System.Runtime.InteropServices;
using System.Security;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.Platform.Common
{
    /// <summary>
    /// Native shared object manipulations
    /// </summary>
    
    public sealed class NativeSharedObject: IDisposable, IUnmanagedLibrary
    {
        #region Fields

        // Has the internal handle for the library
        private SafeLibraryHandle m_hLibrary;
        private string m_fileName;
        private readonly Object syncObject = new Object();
        #endregion

        #region ctor

        public NativeSharedObject(string fileName)
        {
            // Remember the module name in case we need to actually find the  DLL
            m_fileName = fileName; 

            // Load the DLL
            using (new SafeThreadLock(syncObject))
            {
                // The handle is stored even when loading fails, and IsLoaded reports the failure.
                this.m_hLibrary = LoadLibrary(this.m_fileName, false);
            }
        }

        /// <summary>
        /// False both when loading failed and after Dispose.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                if (m_hLibrary.IsInvalid) return false; // got back an invalidated handle
                if (m_hLibrary.IsClosed) return false; // was opened but then close
                return true; // otherwise its a valid handle and we're loaded
            }
            
        }
        public IntPtr HLibrary
        {
            // The raw handle is only valid while this object has not been disposed.
            get { return this.m_hLibrary.DangerousGetHandle(); }
        }
        #endregion

        #region Native Methods
        private SafeLibraryHandle LoadLibrary(string fileName, bool throwException)
        {
            string unixName = fileName; 
            // ".so" is added only when missing, so "libfoo" and "libfoo.so" both open "libfoo.so";
            // a versioned name such as "libc.so.6" is kept as it is.
            if (!unixName.EndsWith(".so") && !unixName.Contains(".so."))
            {
                unixName = unixName + ".so"; // append
            }
            // RTLD_NOW | RTLD_GLOBAL
            SafeLibraryHandle library = new SafeLibraryHandle(NativeSOMethods.dlopen(unixName, 258));
            if (library.IsInvalid && throwException)
            {
                Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
            }
            return library;
        }
        
        /// <summary>
        /// Returns IntPtr.Zero when the symbol is not found.
        /// </summary>
        public IntPtr GetProcAddress(string name)
        {

            return NativeSOMethods.dlsym(this.HLibrary, name);
        }
        #endregion
        #region Virtual Method Dispatch
        public string GetModuleFilename()
        {
            return m_fileName;
        }
        #endregion
        #region GetModuleName
        internal static string CheckLoadedModuleFilename(string filename)
        {
            return filename;
        }
        #endregion
        #region Cleanup

        internal static string GetProductBaseBin()
        {
            string cobDir = null;
            try
            {
                cobDir = Environment.GetEnvironmentVariable("COBDIR");
                // Only the first entry of a ';'-separated COBDIR list is used; for "/opt/a;/opt/b"
                // the result is "/opt/a".
                cobDir = cobDir?.Split(';')[0];
            }
#pragma warning disable 168
            catch (SecurityException e)
#pragma warning restore 168
            {
            }
            return cobDir;

        }

        public void Dispose()
        {
            if (!m_hLibrary.IsClosed)
            {
                m_hLibrary.Close();
            }
        }
        #endregion
    }
}
