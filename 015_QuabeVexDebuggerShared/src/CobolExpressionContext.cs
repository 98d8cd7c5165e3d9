/*
 * Three DBIDs for program, instance and thread, packed in declared order into a struct whose
 * layout declares a size of 40 bytes.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    // CobolExpressionContext
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 40)]
    [ComVisible(false)]
    public struct CobolExpressionContext
    {
        public DBID programContext;
        public DBID instanceID;
        public DBID threadID;
    }
}
