using System;
using System.Collections;
using System.Globalization;

namespace QuabeVex.COBOL.Runtime.Common
{
	/// <remarks>
	/// This is an interface version of the ArrayList class
	/// </remarks>
	public partial interface IArrayListMF : IList, ICollection, IEnumerable
	{
	}

	/// <remarks>
	/// This class can be used in place of the .Net ArrayList class.
	///
	/// This ArrayList class has been written so as to provide a conditional override of the base 
	/// class's code, while still supporting the intent that the class so created be viewed as a 
	/// tight substitue for the base (.Net supplied) class.
	///
	/// The goals of this class are therefore:
	///		Provide replacement for 'collections.ArrayList'
	///		Allow overriding the functionality where deemed necessary.
	///</remarks>
	///
	public class ArrayListMF : System.Collections.ArrayList, IArrayListMF
	{
		/// <summary>
		/// Behaves exactly as ArrayList; it only adds the IArrayListMF interface.
		/// </summary>
		public ArrayListMF()
		{
		}
	}


	/// <remarks>
	/// This is an interface version of the Hashtable class
	/// </remarks>
	public interface IDictionaryMF : IDictionary, ICollection, IEnumerable
	{
		/// <summary>
		/// ContainsKey and ContainsValue are the Hashtable members beyond IDictionary, so
		/// HashtableMF meets this interface through its base class.
		/// </summary>
		bool ContainsKey(object key);

		bool ContainsValue(object value);
	}

	/// <remarks>
	/// This class can be used in place of the .Net Hashtable class.
	/// This should only be used within the Quabevex product code.
	///
	/// This HashTable has been written so as to provide a conditional override of the base class's 
	/// code, while still supporting the intent that the class so created be viewed as a tight 
	/// substitute for the base (.Net supplied) class.
	///
	/// The goals of this class are therefore:
	///	Provide replacement for 'collections.Hashtable'
	///	Allow overriding the functionality where deemed necessary.
	///	***NOTE: Any overrides to the code must be handled by all conditional code divisions.***
	///</remarks>
	///
	internal class HashtableMF : System.Collections.Hashtable, IDictionaryMF
	{
		public HashtableMF()
		{
		}

		public HashtableMF(int p)
			: base(p)
		{
		}

		public HashtableMF(StringComparer stringComparer)
			: base(stringComparer)
		{
		}

		/// <summary>
		/// Key comparison uses the culture current when the table is built. A later culture change
		/// does not affect an existing table.
		/// </summary>
		public HashtableMF(bool caseSensitive) : base(StringComparer.Create(CultureInfo.CurrentCulture, !caseSensitive))
		{			
		}

		/// <summary>
		/// Returns a Monitor-based wrapper around the given table. Writers that bypass the wrapper
		/// are not excluded unless they lock the same SyncRoot.
		/// </summary>
		public static new IDictionaryMF Synchronized(IDictionaryMF table)
		{
			return new SyncHashtableMF(table);
		}
	}

	/// <remarks>
	///Adapted from the MSDN documentation for Hashtable
	/// </remarks>
	[CLSCompliant(false)]
	public class SyncHashtableMF : IDictionaryMF
	{
		/// <summary>
		/// Writes, Keys, Values and ContainsValue run under the wrapped table's SyncRoot. Count,
		/// Contains, ContainsKey and the indexer getter read without taking it.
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
				// Always true, whatever the wrapped table reports.
				return true;
			}
		}

		public object this[object key]
		{
			get
			{
				// A missing key yields null rather than an exception.
				return _table.Contains(key) ? _table[key] : null;
			}
			set
			{
				lock (_table.SyncRoot)
				{
					_table[key] = value;
				}
			}
		}

		public object SyncRoot
		{
			get
			{
				return _table.SyncRoot;
			}
		}

		public System.Collections.ICollection Keys
		{
			get
			{
				System.Collections.ICollection Keys;
				lock (_table.SyncRoot)
				{
					// The lock covers only obtaining the collection. Any enumeration of it happens
					// after the lock is released.
					Keys = _table.Keys;
				}
				return Keys;
			}
		}

		public System.Collections.ICollection Values
		{
			get
			{
				System.Collections.ICollection Values;
				lock (_table.SyncRoot)
				{
					Values = _table.Values;
				}
				return Values;
			}
		}

		internal SyncHashtableMF(IDictionaryMF table)
		{
			this._table = table;
		}


		public void Add(Object key, Object value)
		{
			lock (_table.SyncRoot)
			{
				_table.Add(key, value);
			}
		}

		public void Clear()
		{
			lock (_table.SyncRoot)
			{
				_table.Clear();
			}
		}

		/// <summary>
		/// Obsolete as an error, so any direct call fails to compile. Enumeration goes through the
		/// explicit IEnumerable implementation instead.
		/// </summary>
		[Obsolete("GetEnumerator is deprecated... please avoid its use.", true)]
		public System.Collections.IDictionaryEnumerator GetEnumerator()
		{
			throw new NotImplementedException();
		}

		public bool Contains(object key)
		{
			return _table.Contains(key);
		}

		public bool ContainsKey(object key)
		{
			return _table.ContainsKey(key);
		}

		public bool ContainsValue(object key)
		{
			bool Result;
			lock (_table.SyncRoot)
			{
				Result = _table.ContainsValue(key);
			}
			return Result;
		}

		[Obsolete("CopyTo is deprecated... please avoid its use.", true)]
		public void CopyTo(Array array, Int32 arrayIndex)
		{
			lock (_table.SyncRoot)
			{
				_table.CopyTo(array, arrayIndex);
			}
		}

		/// <summary>
		/// Reached only through an IEnumerable reference, such as a foreach over the wrapper. It
		/// takes no lock.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return _table.GetEnumerator();
		}

		public void Remove(Object key)
		{
			lock (_table.SyncRoot)
			{
				_table.Remove(key);
			}
		}
		
		/// <summary>
		/// Empty; the wrapper keeps no state of its own to restore.
		/// </summary>
		public void OnDeserialization(Object sender)
		{
		}
	}
}
