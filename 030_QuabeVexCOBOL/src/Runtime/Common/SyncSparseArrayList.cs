/*
 * Wraps a SparseArrayList so that each overridden member locks the wrapped list's SyncRoot and
 * then forwards the call to that list. The wrapper keeps no entries of its own, so every read and
 * change lands in the wrapped list.
 */
using System;
using System.Collections;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// The synchronized form of a SparseArrayList (SparseArrayList.Synchronized): each call runs
    /// under the wrapped list's SyncRoot.
    /// </summary>
    [Serializable]
    internal class SyncSparseArrayList : SparseArrayList
    {
        private readonly SparseArrayList _list;
        private readonly object _root;

        internal SyncSparseArrayList(SparseArrayList list)
        {
            _list = list;
            // Using the wrapped list's own root means that code locking list.SyncRoot directly and
            // calls made through this wrapper exclude each other.
            _root = list.SyncRoot;
        }

        /// <summary>
        /// Reports true because each member below takes the lock before it reaches the list.
        /// </summary>
        public override bool IsSynchronized
        {
            get { return true; }
        }

        public override object SyncRoot
        {
            get { return _root; }
        }

        public override int Count
        {
            get { lock (_root) return _list.Count; }
        }

        public override object this[int index]
        {
            get { lock (_root) return _list[index]; }
            set { lock (_root) _list[index] = value; }
        }

        public override int Add(object value)
        {
            lock (_root) return _list.Add(value);
        }

        public override int AddAtAvailable(object value)
        {
            lock (_root) return _list.AddAtAvailable(value);
        }

        public override void Clear()
        {
            lock (_root) _list.Clear();
        }

        public override void Remove(object obj)
        {
            lock (_root) _list.Remove(obj);
        }

        public override bool Contains(object item)
        {
            lock (_root) return _list.Contains(item);
        }

        /// <summary>
        /// The lock is held only while the enumerator is made, and stepping through it runs outside
        /// the lock.
        /// </summary>
        public override IEnumerator GetEnumerator()
        {
            lock (_root) return _list.GetEnumerator();
        }

        public override IEnumerator GetEnumerator(int index, int count)
        {
            lock (_root) return _list.GetEnumerator(index, count);
        }
    }
}
