/*
 * Builds the lock and collection objects that BasePlatformAbstraction hands out.
 * GetReaderWriteLock returns NullReaderWriterLock for the None style and, for any other style, a
 * wrapper over System.Threading.ReaderWriterLock. GetThreadLock returns a ThreadLocker that enters
 * and exits a monitor through RuntimePlatform and keeps its own record of whether it holds the
 * monitor. CollectionAllocator creates the runtime's list and dictionary types and wraps every
 * hashtable in its synchronized form. Every factory call returns a new instance.
 */
namespace QuabeVex.COBOL.Runtime.Platform.Common
{
    using QuabeVex.COBOL.Runtime.Common;
    using System;
    using System.Security.Permissions;
    using System.Threading;
    internal class ThreadSafe
    {
        /// <summary>
        /// Only ReaderWriterLockStyle.None is checked for; every other style gets the standard
        /// lock.
        /// </summary>
        public static ISafeReaderWriterLock GetReaderWriteLock(ReaderWriterLockStyle style)
        {
            if (style == ReaderWriterLockStyle.None)
                return new NullReaderWriterLock();

            return new StandardReaderWriterLock();
        }

        internal class StandardReaderWriterLock : ISafeReaderWriterLock
        {
            /// <summary>
            /// Each StandardReaderWriterLock owns one ReaderWriterLock, so locking is per wrapper
            /// instance.
            /// </summary>
            ReaderWriterLock rw;

            /// <summary>
            /// Each member declares the SharedState and ExternalThreading host protection
            /// categories it uses.
            /// </summary>
            [HostProtection(SecurityAction.LinkDemand, SharedState = true, ExternalThreading = true)]
            public StandardReaderWriterLock()
            {
                rw = new ReaderWriterLock();
            }

            [HostProtection(SecurityAction.LinkDemand, SharedState = true, ExternalThreading = true)]
            public System.Threading.LockCookie ReleaseLock()
            {
                // Releases every lock this thread holds on it, whatever the nesting depth, and
                // returns the LockCookie that ReaderWriterLock.RestoreLock needs.
                return rw.ReleaseLock();
            }

            [HostProtection(SecurityAction.LinkDemand, SharedState = true, ExternalThreading = true)]
            public void AcquireReaderLock()
            { rw.AcquireReaderLock(Timeout.Infinite); }

            [HostProtection(SecurityAction.LinkDemand, SharedState = true, ExternalThreading = true)]
            public void AcquireWriterLock()
            { rw.AcquireWriterLock(Timeout.Infinite); }

            [HostProtection(SecurityAction.LinkDemand, SharedState = true, ExternalThreading = true)]
            public void AcquireReaderLock(int timeout)
            { rw.AcquireReaderLock(timeout); }

            [HostProtection(SecurityAction.LinkDemand, SharedState = true, ExternalThreading = true)]
            public void AcquireWriterLock(int timeout)
            { rw.AcquireWriterLock(timeout); }

            [HostProtection(SecurityAction.LinkDemand, SharedState = true, ExternalThreading = true)]
            public void ReleaseWriterLock()
            { rw.ReleaseWriterLock(); }

            [HostProtection(SecurityAction.LinkDemand, SharedState = true, ExternalThreading = true)]
            public void ReleaseReaderLock()
            { rw.ReleaseReaderLock(); }

            public bool IsReaderLockHeld
            {
                get { return rw.IsReaderLockHeld; }
            }

            public bool IsWriterLockHeld
            {
                get { return rw.IsWriterLockHeld; }
            }
        }

        public static ISafeThreadLock GetThreadLock()
        {
            return new ThreadLocker();
        }

        /// <summary>
        /// The monitorTaken flag belongs to the instance, so each MonitorExit is paired with the
        /// last MonitorEnter made through this same ThreadLocker.
        /// </summary>
        internal class ThreadLocker : ISafeThreadLock
        {
            bool monitorTaken;

            [HostProtection(SecurityAction.LinkDemand, SharedState = true, ExternalThreading = true)]
            public void MonitorEnter(Object monitorObject)
            {
                // The ref flag is set by the platform only when the monitor is actually acquired,
                // and MonitorExit relies on it.
                RuntimePlatform.MonitorEnter(monitorObject, ref monitorTaken);
            }

            [HostProtection(SecurityAction.LinkDemand, SharedState = true, ExternalThreading = true)]
            public void MonitorExit(Object monitorObject)
            {
                // Exits only when the enter succeeded, then clears the flag, so a second
                // MonitorExit without a new enter does nothing.
                if (monitorTaken)
                {
                    RuntimePlatform.MonitorExit(monitorObject);
                    monitorTaken = false;
                }
            }
        }

        public static ISafeAllocator GetCollectionAllocator()
        {
            return new CollectionAllocator();
        }

        internal class CollectionAllocator : ISafeAllocator
        {
            public IArrayListMF CreateArrayList()
            {
                return new ArrayListMF();
            }

            /// <summary>
            /// Hashtables always come synchronized, including ones the caller passes in, with a
            /// SyncRoot that callers lock through the platform monitor (the run unit's user data
            /// does), as in 017's copy of this class.
            /// </summary>
            public IDictionaryMF CreateHashtable()
            {
                return HashtableMF.Synchronized(new HashtableMF());
            }

            public IDictionaryMF CreateHashtable(IDictionaryMF table)
            {
                // The caller's table is wrapped instead of copied, so writes that bypass the
                // wrapper are not synchronized.
                return HashtableMF.Synchronized(table);
            }

            public SparseArrayList CreateSparseArrayList()
            {
                return new SparseArrayList();
            }
        }
    }
}
