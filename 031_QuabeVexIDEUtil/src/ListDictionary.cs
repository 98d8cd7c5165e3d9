using System;
using System.Collections.Generic;


namespace QuabeVex.IDE.Util
{
	/// <summary>
	/// A dictionary that maps each key to a list of values.
	/// </summary>
	public class ListDictionary<TKey, TValue> : Dictionary<TKey, List<TValue>>
	{
		/// <summary>
		/// See <see cref="Dictionary(Of TKey, TValue)"/>.
		/// </summary>
		public ListDictionary()
		{
		}

		/// <summary>
		/// See <see cref="Dictionary(Of TKey, TValue)"/>.
		/// </summary>
		public ListDictionary(IEqualityComparer<TKey> comparer)
			: base(comparer)
		{
		}

		/// <summary>
		/// Gets the list of values for this key. This method will not create a list for a key if one does not already exist.
		/// </summary>
		/// <param name="key">The key to find the value list for.</param>
		/// <returns>The value list for the specified key. If no list exists for this key then the result will be null.</returns>
		public List<TValue> GetValueList(TKey key)
		{
			// TryGetValue leaves valueList null when the key is missing, and that null is
			// returned.
			List<TValue> valueList;
			base.TryGetValue(key, out valueList);
			return valueList;
		}

		/// <summary>
		/// Gets the list of values for this key, creating one if one does not already exist.
		/// </summary>
		/// <param name="key">The key to find the value list for.</param>
		/// <returns>The value list for the specified key. This will never be null.</returns>
		public List<TValue> GetOrCreateValueList(TKey key)
		{
			List<TValue> valueList;
			// A key stored with a null list is treated like a missing key and gets a fresh list.
			if (!base.TryGetValue(key, out valueList) || valueList == null)
			{
				valueList = new List<TValue>();
				this[key] = valueList;
			}
			return valueList;
		}

		/// <summary>
		/// Adds the value to the specified key.
		/// </summary>
		/// <param name="key">The key to add the value to.</param>
		/// <param name="value">The value to add to the specified key.</param>
		/// <remarks>
		/// This method will not throw an exception if the value already exists in the list for this key, 
		/// to catch that condition use <seealso cref="AddUnique"/>.
		/// </remarks>
		public void Add(TKey key, TValue value)
		{
			// Unlike Dictionary.Add, this appends to the key's list and never throws for an
			// existing key. Duplicate values are kept.
			var valueList = GetOrCreateValueList(key);
			valueList.Add(value);
		}

		/// <summary>
		/// Adds a value to the specified key if that value does not already exist in the list of values for that key.
		/// </summary>
		/// <param name="key">The key to add the value to.</param>
		/// <param name="value">The value to add to the specified key.</param>
		/// <returns>True if the value did not previously exist in the list of values for this key and if it has been added as a result of this operation.</returns>
		public bool AddUnique(TKey key, TValue value)
		{
			var valueList = GetOrCreateValueList(key);
			// List.Contains scans the key's list linearly using default equality.
			if (valueList.Contains(value))
			{
				return false;
			}
			valueList.Add(value);
			return true;
		}

		/// <summary>
		/// Removes the specified value from the list of values for the specified key.
		/// </summary>
		/// <param name="key">The key to remove the value from.</param>
		/// <param name="value">The value to find and remove.</param>
		/// <remarks>
		/// This method will never throw an exception but if the key or value are not found then nothing will happen.
		/// To remove the entire list of values for a specified key use <see cref="Dictionary(Of TKey, TValue)"/>'s standard Remove(TKey) method.
		/// </remarks>
		public void Remove(TKey key, TValue value)
		{
			var valueList = GetValueList(key);
			if (valueList != null)
			{
				// Removes only the first matching value. A list left empty stays in the dictionary
				// under its key.
				valueList.Remove(value);
			}
		}
	}
}
