/*
 * Thread cleanup hook that can replace the exception to raise through its ref parameter.
 */
using System;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.Common
{
    interface IThreadCleanable
    {
        void ThreadCleanup(CobolThread thread, int handle, bool error, ref Exception exceptionToRaise);
    }
}
