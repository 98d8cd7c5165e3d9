namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Reserved Word Handler reasons for invocation
    /// </summary>
    enum Reason
    {
        /// <summary>
        /// Each reason is a separate bit, so several reasons can be combined in one value.
        /// </summary>
        StopRun = 0x0001,
        CancelVerb = 0x0002,
        CBLCancel = 0x0004,
        CBLSubsystem = 0x0008,
        Chain = 0x0010,
        MemoryPanic = 0x0020,
        CBLDeinstall = 0x0040
    }
}
