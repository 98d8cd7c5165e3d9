using System;
using System.Collections;
using System.Threading;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Provides a null locking implementation of ReaderWriterLock.
    /// </summary>
    internal class NullReaderWriterLock : ISafeReaderWriterLock
    {
        /// <summary>No-op; returns an empty cookie</summary>
        public LockCookie ReleaseLock()
        {
            LockCookie cookie = new LockCookie();
            return cookie;
        }

        /// <summary>No-op</summary>
        public void AcquireReaderLock()
        {
        }

        /// <summary>No-op</summary>
        public void AcquireWriterLock()
        {
        }

        /// <summary>No-op</summary>
        public void AcquireReaderLock(int timeout)
        {
        }

        /// <summary>No-op</summary>
        public void AcquireWriterLock(int timeout)
        {
        }

        /// <summary>No-op</summary>
        public void ReleaseWriterLock()
        {
        }

        /// <summary>No-op</summary>
        public void ReleaseReaderLock()
        {
        }

        /// <summary>
        /// Returns an indication that the reader lock has been acquired.  In the case of NullReaderWriterLock, this
        /// will always indicate no lock is held (because locking is a no-op).
        /// </summary>
        public bool IsReaderLockHeld
        {
            get { return false; }
        }

        /// <summary>
        /// Returns an indication that the writer lock has been acquired.  In the case of NullReaderWriterLock, this
        /// will always indicate no lock is held (because locking is a no-op).
        /// </summary>
        public bool IsWriterLockHeld
        {
            get { return false; }
        }
    }

    /// <summary>
    /// Provides factory methods to generate ReaderWriter locking.  If the runtime doesn't use
    /// thread locking, then a no-op implementation is supplied.
    /// </summary>
    public class SafeReaderWriterLock
    {
        /// <summary>
        /// Returns a ReaderWriterLock.  If the runtime is threaded, the platform supplies the lock
        /// for the configured lock style; otherwise this will be an empty no-op implementation.
        /// </summary>
        /// <param name="isThreaded">Whether or not the runtime is threaded</param>
        public static ISafeReaderWriterLock Get(bool isThreaded)
        {
            if (isThreaded)
            {
                return Get(RuntimePlatformTuneables.GetAddressMapLockStyle());
            }
            return new NullReaderWriterLock();
        }

        /// <summary>
        /// Returns the platform's implementation of a ReaderWriterLock for the given style.
        /// </summary>
        public static ISafeReaderWriterLock Get(ReaderWriterLockStyle style)
        {
            return RuntimePlatform.GetReaderWriterLock(style);
        }
    }

    /// <summary>
    ///     A locker uses the acquire-release pattern as the body of a using block.
    /// </summary>
    public class SafeThreadLock : IDisposable
    {
        private object savedObject;

        private bool monitorTaken;

        /// <summary>
        /// Acquires a lock through the platform.  The Dispose method will release the lock afterwards.
        /// </summary>
        /// <param name="lockObject">Object to lock on</param>
        public SafeThreadLock(object lockObject)
        {
            savedObject = lockObject;
            // monitorTaken is set by reference, so Dispose can tell whether the enter actually
            // succeeded.
            RuntimePlatform.MonitorEnter(lockObject, ref monitorTaken);
        }

        /// <summary>
        /// This releases only when the enter succeeded, which avoids exiting a monitor that was
        /// never taken. Calling Dispose twice would call MonitorExit twice.
        /// </summary>
        public void Dispose()
        {
            if (monitorTaken)
            {
                RuntimePlatform.MonitorExit(savedObject);
            }
        }
    }

    /// <summary>
    /// Safely provide locking aware versions of ArrayList, Hashtable and SparseArray classes.
    ///
    /// When not locking, they are just the "raw" classes.
    ///
    /// When locking is needed, the platform's collection allocator supplies them instead.
    /// </summary>
    public class SafeAllocator
    {
        private static readonly ISafeAllocator allocator;

        /// <summary>
        /// The allocator is fetched once per process, so every threaded collection comes from the
        /// same platform allocator.
        /// </summary>
        static SafeAllocator()
        {
            allocator = RuntimePlatform.GetCollectionAllocator();
        }

        /// <summary>
        /// Creates an ArrayList, and optionally wraps it in a locking aware ArrayList wrapper.
        /// </summary>
        /// <param name="threaded">Should the ArrayList be locking aware?</param>
        public static IArrayListMF CreateArrayList(bool threaded)
        {
            if (threaded)
            {
                return allocator.CreateArrayList();
            }
            return new ArrayListMF();
        }

        /// <summary>
        /// Creates a Hashtable, and optionally wraps it in a locking aware Hashtable wrapper.
        /// </summary>
        /// <param name="threaded">Should the Hashtable be locking aware?</param>
        public static IDictionaryMF CreateHashtable(bool threaded)
        {
            if (threaded)
            {
                return allocator.CreateHashtable();
            }
            return new HashtableMF();
        }

        /// <summary>
        /// Creates a locking aware Hashtable wrapper for the given source Hashtable.  If threaded
        /// flag is false, then just the source hashtable will be returned unwrapped.
        /// </summary>
        /// <param name="threaded">Should the Hashtable be locking aware?</param>
        /// <param name="table">Hashtable to optionally wrap</param>
        public static IDictionaryMF CreateHashtable(bool threaded, IDictionaryMF table)
        {
            if (threaded)
            {
                return allocator.CreateHashtable(table);
            }
            return table;
        }

        /// <summary>
        /// Creates an empty SparseArrayList, and optionally wraps it in a locking aware SparseArrayList wrapper.
        /// </summary>
        /// <param name="threaded">Should the SparseArrayList be locking aware?</param>
        public static SparseArrayList CreateSparseArrayList(bool threaded)
        {
            if (threaded)
            {
                return allocator.CreateSparseArrayList();
            }
            return new SparseArrayList();
        }
    }
}
