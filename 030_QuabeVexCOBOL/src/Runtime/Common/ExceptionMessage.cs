namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>Run-time error numbers raised through procedure pointers.</summary>
    internal static class ExceptionMessage
    {
        // Call of a procedure pointer that is not set
        internal const int ERR_NULL_PROCEDURE_POINTER = 119;
        // Procedure pointer that names a program of an enterprise server region
        internal const int ERR_SEE_PROCEDURE_POINTER = 173;
        // Procedure pointer whose target cannot be called
        internal const int ERR_CANNOT_CALL_PROCEDUREPTR = 114;
    }
}
