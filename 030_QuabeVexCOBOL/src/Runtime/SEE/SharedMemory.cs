using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.SEE
{
    /// <summary>
    /// The shared memory of an enterprise server region. Only a runtime that a region hosts
    /// (Control.State has SEEState.Container) has one; anywhere else no address is in it and
    /// no procedure pointer is shared.
    /// </summary>
    internal static class SharedMemory
    {
        internal static bool GetSEESharedMemory(ulong linearAddress)
        {
            return false;
        }

        internal static ProcedurePointer SEE_GetSharedProcedurePointer(int pseudoPointer, RunUnit runUnit)
        {
            return null;
        }
    }
}
