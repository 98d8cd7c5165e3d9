/*
 * Wraps an IDictionaryMF so that each operation on the table runs inside a SafeThreadLock_LockFree
 * scope on a SharedLock owned by this wrapper, instead of locking on SyncRoot. The lock is
 * reentrant per thread, so a thread already inside it passes straight through. Count, IsReadOnly
 * and IsFixedSize read the table without taking the lock, and the collections and enumerator it
 * returns are used after the scope has ended.
 */
using System;
using System.Collections;

namespace QuabeVex.COBOL.Runtime.Common
{
	/// <remarks>
	/// Adapted from the MSDN documentation for Hashtable and SQL class specific lock-free syncrhonization
	/// </remarks>
	[CLSCompliant(false)]
	public class SyncSQLHashtableMF : IDictionaryMF
	{
		/// <summary>
		/// The wrapped table, passed in by the internal constructor; every member forwards to it.
		/// </summary>
		protected IDictionaryMF _table;
		public int Count
		{
			get
			{
				return _table.Count;
			}
		}

		public Boolean IsReadOnly
		{
			get
			{
				return _table.IsReadOnly;
			}
		}

		public Boolean IsFixedSize
		{
			get
			{
				return _table.IsFixedSize;
			}
		}

		public Boolean IsSynchronized
		{
			get
			{
				return true;
			}
		}

		public object this[object key]
		{
			// The key check and the read share one lock scope, so a missing key yields null
			// instead of reaching the table's indexer.
			get
			{             
                using (new SafeThreadLock_LockFree(sharedLockCount))
                {
					return _table.Contains(key) ? _table[key] : null;
				}
			}
			set
			{
                using (new SafeThreadLock_LockFree(sharedLockCount))
				{				
					_table[key] = value;
				}
			}
		}

		/// <summary>
		/// Returns null because the guard is the private sharedLockCount, so callers have no object
		/// to lock on.
		/// </summary>
		public object SyncRoot
		{
			get
			{
				return null;
			}
		}

		public System.Collections.ICollection Keys
		{
			get
			{
                // Only fetching the collection is guarded; reading it afterwards happens outside
                // the lock.
                using (new SafeThreadLock_LockFree(sharedLockCount))
				{					
					return _table.Keys;
				}
			}
		}

		public System.Collections.ICollection Values
		{
			get
			{                
                using (new SafeThreadLock_LockFree(sharedLockCount))
				{                    
					return _table.Values;
				}
			}
		}

        /// <summary>
        /// One per wrapper; its LockCount is 0 when free and 1 while a thread holds it.
        /// </summary>
        private readonly SafeThreadLock_LockFree.SharedLock sharedLockCount = new SafeThreadLock_LockFree.SharedLock();

		internal SyncSQLHashtableMF(IDictionaryMF table)
		{
			this._table = table;
		}

		public void Add(Object key, Object value)
		{
            using (new SafeThreadLock_LockFree(sharedLockCount))
			{
				_table.Add(key, value);
			}
		}

		public void Clear()
		{
            using (new SafeThreadLock_LockFree(sharedLockCount))
			{
				_table.Clear();
			}
		}

		/// <summary>
		/// Calls that reach this through IDictionary throw; only the explicit IEnumerable version
		/// returns an enumerator.
		/// </summary>
		[Obsolete("GetEnumerator is deprecated... please avoid its use.", true)]
		public System.Collections.IDictionaryEnumerator GetEnumerator()
		{
			throw new NotImplementedException();
		}

		public bool Contains(object key)
		{
            using (new SafeThreadLock_LockFree(sharedLockCount))
			{		
				return _table.Contains(key);
			}

		}

		public bool ContainsKey(object key)
		{
            using (new SafeThreadLock_LockFree(sharedLockCount))
			{				
				return _table.ContainsKey(key);
			}

		}

		public bool ContainsValue(object key)
		{
            using (new SafeThreadLock_LockFree(sharedLockCount))
			{
				return _table.ContainsValue(key);
			}

		}

		[Obsolete("CopyTo is deprecated... please avoid its use.", true)]
		public void CopyTo(Array array, Int32 arrayIndex)
		{
            using (new SafeThreadLock_LockFree(sharedLockCount))
			{				
				_table.CopyTo(array, arrayIndex);
			}

		}

		IEnumerator IEnumerable.GetEnumerator()
		{
            using (new SafeThreadLock_LockFree(sharedLockCount))
			{				
				return _table.GetEnumerator();
			}

		}

		public void Remove(Object key)
		{
            using (new SafeThreadLock_LockFree(sharedLockCount))
			{				
				_table.Remove(key);
			}
		}

		public void OnDeserialization(Object sender)
		{
		}
	}
}
