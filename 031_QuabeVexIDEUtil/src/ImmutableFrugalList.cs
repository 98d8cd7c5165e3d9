using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace QuabeVex.IDE.Util
{
	/// <summary>
	/// Similar to <see cref="ImmutableList{T}"/>, but is much cheaper if there are not many elements in the list.
	/// </summary>
	/// <typeparam name="T">The type of element.</typeparam>
	[DebuggerDisplay("Count = {Count}")]
	[ComVisible(false)]
    public struct ImmutableFrugalList<T> :
        IList<T>,
        IReadOnlyList<T>
	{
        private const int g_initialTailSize = 2;
        private T _head;
        /// <summary>
        /// _tail also records whether the list is empty. Null means no elements; otherwise _head is
        /// element 0 and _tail holds elements 1 onward. A default-initialised struct is therefore
        /// an empty list.
        /// </summary>
        private List<T> _tail;
        
        /// <summary>
        /// Creates a new instance with the specified elements.
        /// </summary>
        /// <param name="elements">The elements.</param>
        public ImmutableFrugalList(IEnumerable<T> elements)
        {
            // The flag tells an empty sequence apart from one whose first element equals
            // default(T), which comparing _head against default(T) could not do.
            bool first = true;
            var tail = new List<T>();
            _head = default(T);
		    foreach (T e in elements)
		    {
                if (first)
                {
                    _head = e;
                    first = false;
                }
                else
                {
                    tail.Add(e);
                }
            }
            // The tail is null for no elements, the shared empty tail for exactly one element, and
            // the collected list otherwise. For {a, b, c}, _head is a and _tail is [b, c].
            _tail = first ? null :
                    (tail.Count > 0) ? tail :
                    g_emptyTail;
        }

		/// <summary>Gets the number of elements contained in the <see cref="T:System.Collections.Generic.ICollection`1"/>.</summary>
        /// <returns>The number of elements contained in the <see cref="T:System.Collections.Generic.ICollection`1"/>.</returns>
		public int Count
		{
			get
			{
				// For three elements this gives 1 + 2 = 3.
				return _tail != null ? 1 + _tail.Count : 0;
			}
		}

		/// <summary>Gets a value indicating whether the <see cref="T:System.Collections.Generic.ICollection`1"/> is read-only.</summary>
        /// <returns>
		/// This implementation always returns <value>true</value>.
		/// </returns>
		public bool IsReadOnly
		{
			get { return true; }
		}

        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        public bool IsEmpty
        {
            get { return _tail == null; }
        }

		/// <summary>Gets or sets the element at the specified index.</summary>
		/// <param name="index">The zero-based index of the element to get or set.</param>
        /// <returns>The element at the specified index.</returns>
		public T this[int index]
		{
			get
			{
                if (index >= this.Count)
				{
					throw new ArgumentOutOfRangeException("Cannot retrieve item past end of list");
				}
                // Index 0 comes from _head. Any other index is shifted down by one into _tail, so
                // index 2 reads _tail[1].
                return (index == 0) ?
                            _head :
                            _tail[index - 1];
			}
			set
			{
				throw ReadOnlyException();
			}
		}

		/// <summary>
		/// This implementation always throws.
		/// </summary>
		/// <param name="item">N/A</param>
        /// <exception cref="System.InvalidOperationException">Thrown always as lists are immutable.</exception>
		public void Add(T item)
		{
			throw ReadOnlyException();
		}

		/// <summary>
		/// This implementation always throws.
		/// </summary>
        /// <exception cref="System.InvalidOperationException">Thrown always as lists are immutable.</exception>
		public void Clear()
		{
            throw ReadOnlyException();
		}

		/// <summary>Determines whether the <see cref="T:System.Collections.Generic.ICollection`1"/> contains a specific value.</summary>
        /// <returns>
        /// true if <paramref name="item"/> is found in the <see cref="T:System.Collections.Generic.ICollection`1"/>; otherwise, false.
        /// </returns>
        /// <param name="item">The object to locate in the <see cref="T:System.Collections.Generic.ICollection`1"/>.</param>
        public bool Contains(T item)
		{
            // This check comes first because an empty list still holds default(T) in _head, which
            // would otherwise match a search for default(T).
            if (_tail == null)
            {
                return false;
            }
            return EqualityComparer<T>.Default.Equals(_head, item) ||
                 _tail.Contains(item);
		}

		/// <summary>
		/// Copies to.
		/// </summary>
		/// <param name="array">The array.</param>
		/// <param name="arrayIndex">Index of the array.</param>
		public void CopyTo(T[] array, int arrayIndex)
		{
		    Guard.ArgumentNotNull(array, "array");
		    if (_tail != null)
		    {
                // The head goes at arrayIndex and the tail starts one slot later.
                array[arrayIndex++] = _head;
                if (_tail.Count > 0)
                {
                    _tail.CopyTo(array, arrayIndex);
                }
		    }
		}

		/// <summary>
		/// Every single-element list of the same T shares this list, so it must never be modified.
		/// </summary>
		private static readonly List<T> g_emptyTail = new List<T>(0);

		/// <summary>Returns an enumerator that iterates through the collection.</summary>
		/// <returns>A <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.</returns>
		public IEnumerator<T> GetEnumerator()
		{
            return new Enumerator(this);
		}

		[StructLayout(LayoutKind.Sequential)]
		private class Enumerator : IEnumerator<T>
		{
			/// <summary>
			/// Takes a copy of the struct. The copy refers to the same tail list as the original.
			/// </summary>
			public Enumerator(ImmutableFrugalList<T> list)
			{
				_list = list;
				_position = -1;
			}

			/// <summary>
			/// Gets the element in the collection at the current position of the enumerator.
			/// </summary>
			public T Current
			{
				get
				{
					if (_position >= _list.Count)
					{
						throw new InvalidOperationException("Past end of list");
					}
					return _list[_position];
				}
			}

			object IEnumerator.Current
			{
				get
				{
                	if (_position >= _list.Count)
					{
						throw new InvalidOperationException("Past end of list");
					}
					return _list[_position];
				}
			}

			/// <summary>
			/// Advances the enumerator to the next element of the collection.
			/// </summary>
			/// <returns>true if the enumerator was successfully advanced to the next element; false if the enumerator has passed the end of the collection.</returns>
			public bool MoveNext()
			{
				// Stops at Count - 1. Once the end is reached, the position stays there and every
				// further call returns false.
				if (_position < _list.Count - 1)
				{
					_position++;
					return true;
				}
				else
				{
					return false;
				}
			}

			/// <summary>
			/// Sets the enumerator to its initial position, which is before the first element in the collection.
			/// </summary>
			public void Reset()
			{
				_position = -1;
			}

			/// <summary>
			/// Performs the required cleanup when an existing item is not longer required.
			/// An instance of an ImmutableList does not own any resources and hence this method does nothing.
			/// </summary>
			public void Dispose()
			{
			}

			private ImmutableFrugalList<T> _list;
			private int _position;
		}

		/// <summary>Returns an enumerator that iterates through a collection.</summary>
        /// <returns>
		/// An <see cref="System.Collections.IEnumerator"/> that can be used to iterate through the collection.
		/// </returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
            return new Enumerator(this);
		}

		/// <summary>This implementation always throws.</summary>
		/// <param name="item">N/A</param>
        /// <returns>N/A</returns>
        /// <exception cref="System.InvalidOperationException">Thrown always as lists are immutable.</exception>
        public bool Remove(T item)
		{
			throw ReadOnlyException();
		}

		/// <summary>Determines the index of a specific item in the <see cref="T:System.Collections.Generic.IList`1"/>.</summary>
        /// <param name="item">The object to locate in the <see cref="T:System.Collections.Generic.IList`1"/>.</param>
		/// <returns>The index of the item if found in the list; otherwise, -1.</returns>
		public int IndexOf(T item)
		{
            // Same empty check as Contains, for the same reason.
            if (_tail == null)
            {
                return -1;
            }
            if (EqualityComparer<T>.Default.Equals(_head, item))
            {
                return 0;
            }
            int index = _tail.IndexOf(item);
            if (index >= 0)
            {
                // Tail indexes are offset by one to make room for the head. A -1 from the tail
                // passes through unchanged.
                return index + 1;
            }
            return index;
		}

		/// <summary>This implementation always throws.</summary>
		/// <param name="index">N/A</param>
		/// <param name="item">N/A</param>
        /// <exception cref="System.InvalidOperationException">Thrown always as lists are immutable.</exception>
		public void Insert(int index, T item)
		{
            throw ReadOnlyException();
		}

		/// <summary>This implementation always throws.</summary>
		/// <param name="index">N/A</param>
        /// <exception cref="System.InvalidOperationException">Thrown always as lists are immutable.</exception>
		public void RemoveAt(int index)
		{
			throw ReadOnlyException();
		}

		/// <summary>
		/// Creates a standard exception that the list is read-only.
		/// </summary>
		/// <returns>An exception that the list is read-only.</returns>
		private InvalidOperationException ReadOnlyException()
		{
			return new InvalidOperationException("List is read-only");
		}
	}
}
