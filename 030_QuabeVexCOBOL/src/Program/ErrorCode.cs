namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Run-time system error numbers raised by name (RTS nnn).
    /// </summary>
    internal static class ErrorCode
    {
        internal const int RTS107_LIBRARY_ROUTINE_NOT_FOUND = 107;
        internal const int RTS173_PROGRAMNOTFOUND = 173;
        // an exception of the runtime that nothing handled
        internal const int ERR_EXPT_UNEXPT_RUNTIME = 198;
        // external data that does not fit the COBOL item (RtsEditPics ERR_CONVERT_INVALID_EXTERNAL_DATA)
        internal const int ERR_EXPT_INVALID_DATA = 700;
        // a mapping of external to COBOL types that is not supported
        internal const int ERR_EXPT_INVALID_LMER = 712;
    }
}
