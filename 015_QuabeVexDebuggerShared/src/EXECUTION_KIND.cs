/*
 * Execution request kinds, implicitly numbered 0 to 3 in declaration order.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuabeVex.Debugger.Shared
{
    public enum EXECUTION_KIND
    {
        EXECUTE,
        CONTINUE,
        STEP,
        TERMINATE
    }
}
