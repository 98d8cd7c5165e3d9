using System;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Runtime.Common
{
	/// <summary>
	/// A method that implements lock-free aqusition for the shared resource implmemenation.
	/// Contends that with not more that 2 threads competing for the resource
	/// a. THread A checks the finishes atomic check, thereby ensuring that other thread (THread B) is unable to setter
	/// the resourse.
	/// b. Thread B spins, until THread A finishes the check.
	/// </summary>
	class SafeThreadLock_LockFree : IDisposable
	{
		/// <summary>
		/// With k counting failed attempts, k = 0, 40, 80 sleep 1 ms, k = 10, 20, 30 yield with
		/// Sleep(0), and every other pass retries at once.
		/// </summary>
		private const int SLEEP_ONE_FREQUENCY = 40; //Once in Frequency sleep(1)
		private const int SLEEP_ZERO_FREQUENCY = 10; //Once in Frequency sleep(0)

		/// <summary>
		/// The lock ensures that the current function can used the shared resource and do its updates
		/// in other threads. 
		/// </summary>
		private SharedLock refToShareLock;

		//Thread specific data. Different thread have diffrent value of this variable.
		[ThreadStatic]
		private static SharedLock reentrantLock = null;

		//Thread specific counters, one for each shared lock held by the thread.
		[ThreadStatic]
		private static Dictionary<SharedLock, SharedLock> reentrantLocks = null;

		/// <summary>
		/// The per-thread counter of a shared lock is created on the thread's first acquisition of that lock. While it is
		/// nonzero, a nested acquisition on that thread only increments it.
		/// </summary>
		public SafeThreadLock_LockFree(SharedLock sharedLock)
		{
			refToShareLock = sharedLock;

			if (reentrantLocks == null)
				reentrantLocks = new Dictionary<SharedLock, SharedLock>();
			if (!reentrantLocks.TryGetValue(sharedLock, out reentrantLock))
				reentrantLocks[sharedLock] = reentrantLock = new SharedLock();

			AcquireLock(ref sharedLock.LockCount, ref reentrantLock.LockCount);
		}

		private static void AcquireLock(ref int lockValue, ref int rentrantLockValue)
		{
			// A nonzero count means this thread already holds the lock, so only the count rises
			// and no CompareExchange is made.
			if (rentrantLockValue == 0 &&
				System.Threading.Interlocked.CompareExchange(ref lockValue, 1, 0) != 0)
				spinLock(ref lockValue);

			rentrantLockValue++;
		}

		private static void spinLock(ref int lockValue)
		{
			int k = 0;
			// Only one thread can sucessfully gain the lock. Making others spend CPU cycle
			while (true)
			{
				if (k % SLEEP_ONE_FREQUENCY == 0)
					System.Threading.Thread.Sleep(1);
				else if (k % SLEEP_ZERO_FREQUENCY == 0)
					System.Threading.Thread.Sleep(0);

				if (System.Threading.Interlocked.CompareExchange(ref lockValue, 1, 0) == 0)
					break;
				k++;
			}
		}

		private static void ReleaseLock(ref int lockValue, ref int rentrantLockValue)
		{
			// The shared flag returns to 0 only when the outermost holder on this thread disposes.
			if (--rentrantLockValue == 0)
				System.Threading.Interlocked.CompareExchange(ref lockValue, 0, 1);
		}

		/// <summary>
		/// The class is designed to use with using blocks.
		/// The lock is released when the conrsponding using block is exhausted.
		/// And the dispose method implemented here, got called when paired using block.
		/// comes to an en.
		/// </summary>
		public void Dispose()
		{
			reentrantLock = reentrantLocks[refToShareLock];
			ReleaseLock(ref refToShareLock.LockCount, ref reentrantLock.LockCount);		
			// At zero this thread's counter for the lock is dropped. The next outermost acquisition of
			// the lock on this thread then creates a fresh one.
			if (reentrantLock.LockCount == 0 && reentrantLocks.Remove(refToShareLock))
				reentrantLock = null;			
		}		

		/// <summary>
		/// LockCount is 0 when free and 1 while held. It never counts holders.
		/// </summary>
		internal class SharedLock
		{
			/// <summary>
			/// Interlocked's functionality is used to acquire lock.
			/// </summary>
			public int LockCount = 0;
		}
	}
}
