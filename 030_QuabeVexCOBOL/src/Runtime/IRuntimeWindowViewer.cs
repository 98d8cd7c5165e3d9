/*
 * Posts a window method, its return value and its arguments to a viewer.
 */
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    interface IRuntimeWindowViewer
    {
        void PostViewer(RuntimeWindowMethod method, object returnValue, params object[] arguments);
    }
}
