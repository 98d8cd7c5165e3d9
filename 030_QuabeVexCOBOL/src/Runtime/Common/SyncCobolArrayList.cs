/*
 * Wraps an IArrayListMF so that each read or write runs inside a lock on the wrapped list's
 * SyncRoot. That lock is shared with any other code that locks the same root.
 */
using System;
using System.Collections;

namespace QuabeVex.COBOL.Runtime.Common {
    [Serializable]
    public class SyncCobolArrayList: IArrayListMF {
        private IArrayListMF _list;
        private object _root;

        public int Count {
            get {
                int count;

                lock (_root) {
                    count = _list.Count;
                }

                return count;
            }
        }

        /// <summary>
        /// IsReadOnly and IsFixedSize are read without taking the lock.
        /// </summary>
        public bool IsReadOnly => _list.IsReadOnly;

        public bool IsFixedSize => _list.IsFixedSize;

        /// <summary>
        /// Always reports true, because every mutating and reading call below goes through the
        /// lock.
        /// </summary>
        public bool IsSynchronized => true;

        public object this[int index] {
            get {
                object item;

                lock (_root) {
                    item = _list[index];
                }

                return item;
            }
            set {
                lock (_root) {
                    ((IList)_list)[index] = value;
                }
            }
        }

        public object SyncRoot => _root;

        /// <summary>
        /// The lock object is the wrapped list's own SyncRoot, so this wrapper and direct users of
        /// that root exclude each other.
        /// </summary>
        internal SyncCobolArrayList(IArrayListMF list) {
            _list = list;
            _root = list.SyncRoot;
        }

        public int Add(object value) {
            int index;

            lock (_root) {
                index = _list.Add(value);
            }

            return index;
        }

        public void Clear() {
            lock (_root) {
                _list.Clear();
            }
        }

        public bool Contains(object item) {
            bool contains;

            lock (_root) {
                contains = _list.Contains(item);
            }

            return contains;
        }

        public void CopyTo(Array array, int index) {
            lock (_root) {
                _list.CopyTo(array, index);
            }
        }

        /// <summary>
        /// Only obtaining the enumerator is locked; iterating happens outside the lock, so callers
        /// must lock SyncRoot themselves for the whole loop to avoid concurrent changes.
        /// </summary>
        public IEnumerator GetEnumerator() {
            IEnumerator enumerator;

            lock (_root) {
                enumerator = _list.GetEnumerator();
            }

            return enumerator;
        }

        public int IndexOf(object value) {
            int index;

            lock (_root) {
                index = _list.IndexOf(value);
            }

            return index;
        }

        public void Insert(int index, object value) {
            lock (_root) {
                _list.Insert(index, value);
            }
        }

        public void Remove(object value) {
            lock (_root) {
                _list.Remove(value);
            }
        }

        public void RemoveAt(int index) {
            lock (_root) {
                _list.RemoveAt(index);
            }
        }

        /// <summary>
        /// Returns a snapshot copied under the lock; later list changes do not affect it.
        /// </summary>
        public object[] ToArray() {
            object[] array;

            lock (_root) {
                array = _list.ToArray();
            }

            return array;
        }

        public Array ToArray(Type type) {
            Array array;

            lock (_root) {
                array = _list.ToArray(type);
            }

            return array;
        }
    }
}
