namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Outcome of a byte-stream record lock or unlock (OsLocks.LockRecord/UnlockRecord, whose
    /// FHLOCK_ codes these are): the lock is held (or freed), another holder has it (record
    /// locked, status 68), or this run unit has already set it.
    /// </summary>
    internal enum LockStatus
    {
        Resource = 0,   // FHLOCK_OK
        Failure = 1,    // FHLOCK_LOCKED
        Conflict = 3    // FHLOCK_SET
    }
}
