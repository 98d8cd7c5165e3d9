/*
 * Declares a parameterless Cleanup method for stop-run handling.
 */
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.Common
{
    interface IStopRunCleanable
    {
        void Cleanup();
    }
}
