/*
 * A minimal set built on a Dictionary that stores each item as both key and value.
 */
using System.Collections.Generic;


namespace QuabeVex.COBOL.Runtime
{
    internal class MF_HashSet<T>
    {
        private readonly Dictionary<T, T> set = new Dictionary<T, T>();

        /// <summary>
        /// Returns false for a duplicate instead of throwing, and leaves the set unchanged.
        /// </summary>
        public bool Add(T item)
        {
            if (Contains(item))
                return false;
            set.Add(item, item);
            return true;
        }
        public void Clear()
        {
            set.Clear();
        }
        public bool Contains(T item)
        {
            return set.ContainsKey(item);
        }
        public int Count
        {
            get { return set.Count; }
        }
        public bool Remove(T item)
        {
            return set.Remove(item);
        }

    }
}
