/*
 * Reader-writer lock contract: acquire calls with and without a timeout, release for each mode,
 * queries for which lock is held, and a ReleaseLock that returns a LockCookie.
 */
using System.Threading;

namespace QuabeVex.COBOL.Runtime.Common
{
    public interface ISafeReaderWriterLock
    {
        LockCookie ReleaseLock();

        bool IsReaderLockHeld { get; }

        bool IsWriterLockHeld { get; }

        void AcquireReaderLock();

        void AcquireWriterLock();

        void AcquireReaderLock(int timeout);

        void AcquireWriterLock(int timeout);

        void ReleaseWriterLock();

        void ReleaseReaderLock();
    }
}
