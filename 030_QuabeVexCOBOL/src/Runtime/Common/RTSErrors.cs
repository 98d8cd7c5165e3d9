namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Return codes of the exit and error procedure routines (CBL_EXIT_PROC, CBL_ERROR_PROC).
    /// </summary>
    internal enum RTSErrors
    {
        EC_NOERROR = 0,
        EC_HANDLER_NOT_FOUND = 1,
        EC_INVALID_HANDLE = 2
    }
}
