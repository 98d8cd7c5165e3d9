/*
 * A safe handle for a loaded native library, where zero and -1 count as invalid. Releasing it
 * frees the library only on Windows; on other platforms the release reports failure.
 */
using System;
using Microsoft.Win32.SafeHandles;

namespace QuabeVex.COBOL.Runtime.Platform.Common
{
    public sealed class SafeLibraryHandle : SafeHandleZeroOrMinusOneIsInvalid {
        private SafeLibraryHandle() : base(true) {}

        public SafeLibraryHandle(IntPtr ptr): base(true) {
            this.SetHandle(ptr);
        }
        protected override bool ReleaseHandle() {
            return (RuntimePlatform.IsWindows && NativeMethods.FreeLibrary(handle));
        }
    }
}
