using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Runtime
{
    [CLSCompliant (false)]
    [Callable]
    public class Win32APISupport
    {

        /// <summary> Return the same result as the Win32 API GetLastError standard function  </summary>
        [Callable]
        public static Int32 GetLastError()
        {
            // Reports the error code saved by the most recent platform invoke that set the last
            // error.
            return Marshal.GetLastWin32Error();
        }
    }
}
