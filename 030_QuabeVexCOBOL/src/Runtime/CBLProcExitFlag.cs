namespace QuabeVex.COBOL.Runtime
{
    /// <summary>Install flag of CBL_EXIT_PROC and CBL_ERROR_PROC.</summary>
    internal enum CBLProcExitFlag : byte
    {
        INSTALL_USER = 0,
        DELETE_USER = 1,
        RECEIVE_USER = 2,
        INSTALL_USER_IF_NOT_PRESENT = 3
    }

    /// <summary>Priorities of exit procedures: up to TYPE_USER they are the user's.</summary>
    internal enum TypesCBLExitFlag : uint
    {
        TYPE_USER = 127
    }
}
