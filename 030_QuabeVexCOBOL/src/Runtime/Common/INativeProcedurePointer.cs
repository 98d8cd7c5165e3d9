/*
 * Resolves method metadata from a calling convention and a variable argument list.
 */
using System.Reflection;

namespace QuabeVex.COBOL.Runtime.Common
{
    public interface INativeProcedurePointer
    {
        MethodInfo GetMethodInfo(CobolCallConvention callConvention, params object[] parms);
    }
}
