/*
 * Maps COBOL-style false and true to the integer values 0 and 1.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuabeVex.Debugger.Shared
{
    public enum COBOL_BOOL
    {
        FALSE = 0,
        TRUE = 1
    }
}
