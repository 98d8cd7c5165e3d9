using System;
using System.Threading;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.Platform.Common;

internal class ThreadSafe
{
    /// <summary>
    /// Create a SafeReaderWriterLock to provide a blocking lock when there is no contention and no back off 
    /// if there is contention.  Whether you get a blocked lock or a thread yield will be platform dependent.
    /// </summary>
    /// <returns>A reader/write lock.</returns>
    static public ISafeReaderWriterLock GetReaderWriteLock(ReaderWriterLockStyle style)
    {
        // Maps each lock style to its implementation; an unrecognised style falls through to the
        // standard .NET reader/writer lock.
        switch (style) {

            // The thread style gets a lock object that is named as a null lock, so callers must
            // not rely on it for exclusion.
            case ReaderWriterLockStyle.thread:
                return new NullReaderWriterLock();

            case ReaderWriterLockStyle.blocked:
                return new BlockedReaderWriterLock();

            case ReaderWriterLockStyle.spinlockpercpu:
                return new SpinLockPerCPUReaderWriter();

            default:
            case ReaderWriterLockStyle.standard:
                return new StandardReaderWriterLock();
        }
    }
    
    /// <summary>
    /// Create an ISafeThreadLock 
    /// </summary>
    /// <returns>An ISafeThreadLock</returns>
    static public ISafeThreadLock GetThreadLock()
    {
        return new ThreadLocker();
    }

    /// <summary>
    /// Create an ISafeAllocator for creating native collections 
    /// </summary>
    /// <returns>An ISafeAllocator that can be used by ThreadSafeCollections</returns>
    static public ISafeAllocator GetCollectionAllocator()
    {
        return new CollectionAllocator();
    }

    // This class uses the standard reader writer lock provided with .NET
    // It is thread safe, but if there is contention a context switch will occur
    // to reduce the resource consumption.
    internal class StandardReaderWriterLock : ISafeReaderWriterLock
    {
        private ReaderWriterLock rw;

        public StandardReaderWriterLock()
        {
            rw = new ReaderWriterLock();
        }

        public LockCookie ReleaseLock()
        {
            return rw.ReleaseLock();
        }

        public void AcquireReaderLock()
        {
            // Waits with no timeout, so a writer that never releases blocks readers indefinitely.
            rw.AcquireReaderLock(Timeout.Infinite);
        }

        public void AcquireWriterLock()
        {
            rw.AcquireWriterLock(Timeout.Infinite);
        }

        /// <summary>
        /// With a finite timeout the .NET lock throws ApplicationException when the wait expires
        /// instead of returning a status.
        /// </summary>
        public void AcquireReaderLock(int timeout)
        {
            rw.AcquireReaderLock(timeout);
        }

        public void AcquireWriterLock(int timeout)
        {
            rw.AcquireWriterLock(timeout);
        }

        public void ReleaseWriterLock()
        {
            rw.ReleaseWriterLock();
        }

        public void ReleaseReaderLock()
        {
            rw.ReleaseReaderLock();
        }

        public bool IsReaderLockHeld
        {
            get { return (rw.IsReaderLockHeld); }
        }

        public bool IsWriterLockHeld
        {
            get { return (rw.IsWriterLockHeld); }
        }
    }

    /// <summary>
    /// Records in monitorTaken whether MonitorEnter actually took the monitor, so MonitorExit only
    /// releases a monitor it holds.
    /// </summary>
    internal class ThreadLocker : ISafeThreadLock
    {
	/// <summary>
	/// This flag lives on the locker instance, so one ThreadLocker should guard one enter/exit pair
	/// at a time.
	/// </summary>
	bool monitorTaken;
	public void MonitorEnter(object monitorObject)
	{
		RuntimePlatform.MonitorEnter(monitorObject, ref monitorTaken);
	}

	public void MonitorExit(Object monitorObject)
	{
		if (monitorTaken) {
			RuntimePlatform.MonitorExit(monitorObject);
		}
	}
    }

    // Create shared concurrent dictionary collections for use by the runtime
    //  This implementation returns a thread safe collection for use anywhere where you need it
    internal class CollectionAllocator : ISafeAllocator
    {
        /// <summary>
        /// Each factory method wraps a new or given collection in a synchronized view, so every
        /// returned collection can be shared across threads.
        /// </summary>
        public IArrayListMF CreateArrayList()
        {
            return new SyncCobolArrayList(new ArrayListMF());
        }

        public IDictionaryMF CreateHashtable()
        {
            return HashtableMF.Synchronized(new HashtableMF());
        }

        public IDictionaryMF CreateHashtable(IDictionaryMF table)
        {
            // Wraps the caller's table rather than copying it; any code that still uses the
            // unwrapped table directly bypasses the synchronization.
            return HashtableMF.Synchronized(table);
        }

        public SparseArrayList CreateSparseArrayList()
        {
            return SparseArrayList.Synchronized(new SparseArrayList());
        }
    }
}
