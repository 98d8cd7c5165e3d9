using System;
using System.Runtime.InteropServices;

namespace QuabeVex.IDE.Util
{
    public static class CustomExceptions
    {
        private const uint DumpExceptionCode = 0x60001234;
        private const uint EXCEPTION_NONCONTINUABLE_EXCEPTION = 0xC0000025;
        private const uint EXCEPTION_CONTINUABLE_EXCEPTION = 0;

        [DllImport( "kernel32.dll", CallingConvention = CallingConvention.StdCall )]
        private static extern int RaiseException(
                                    uint exceptionCode,
                                    uint exceptionFlags,
                                    uint numberOfArguments,
                                    IntPtr arguments );

        /// <summary>
        /// Causes VS.NET to perform a full dump of its memory
        /// </summary>
        public static void RaiseDumpException()
        {
            // Any exception surfacing from the raise is swallowed, so callers never see a failure.
            try
            {
                // Raised as continuable with no arguments, so execution can resume once a handler
                // has dealt with it.
                CustomExceptions.RaiseException( DumpExceptionCode,
                                                 EXCEPTION_CONTINUABLE_EXCEPTION,
                                                 0, IntPtr.Zero );
            }
            catch
            {
                // might be running via devenv.com without a handler for this exception
            }
        }
    }
}
