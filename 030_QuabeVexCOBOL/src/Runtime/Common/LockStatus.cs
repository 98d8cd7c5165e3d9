namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Outcome of a byte-stream record lock or unlock (OsLocks.LockRecord/UnlockRecord): the
    /// lock is held (or freed), another process holds it, or the lock call failed.
    /// </summary>
    internal enum LockStatus
    {
        Resource = 0,   // FHLOCK_OK
        Conflict = 1,   // FHLOCK_LOCKED
        Failure = 2,    // FHLOCK_ERROR
        AlreadySet = 3  // FHLOCK_SET
    }
}
