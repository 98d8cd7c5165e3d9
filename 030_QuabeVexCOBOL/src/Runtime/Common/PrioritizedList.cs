using System;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// A list of procedures (exit, error and cancel procedures) kept in priority order, highest
    /// priority first; among equal priorities the one added first runs first, or last when the
    /// list is last-in-first-out. In an abortable list a procedure that returns non-zero stops
    /// the run of the list and marks it Aborted.
    /// </summary>
    internal class PrioritizedList
    {
        private struct Entry
        {
            internal IPrioritizable item;
            internal uint priority;
        }

        private readonly List<Entry> entries = new List<Entry>();
        private readonly object sync;
        private readonly bool abortable;
        private readonly bool lifo;
        private readonly uint maxPriority;
        private bool aborted;

        internal PrioritizedList(bool threadSafe, bool abortable, uint maxPriority)
            : this(threadSafe, abortable, false, maxPriority)
        {
        }

        internal PrioritizedList(bool threadSafe, bool abortable, bool lifo, uint maxPriority)
        {
            this.sync = threadSafe ? new object() : null;
            this.abortable = abortable;
            this.lifo = lifo;
            this.maxPriority = maxPriority;
        }

        internal int Count
        {
            get { lock (SyncRoot) return entries.Count; }
        }

        /// <summary>True once a procedure of an abortable list has returned non-zero.</summary>
        internal bool Aborted
        {
            get { return aborted; }
        }

        /// <summary>The priority of the entry at the index.</summary>
        internal uint this[int index]
        {
            get { lock (SyncRoot) return entries[index].priority; }
        }

        private object SyncRoot
        {
            get { return sync ?? entries; }
        }

        internal void Add(IPrioritizable item, uint priority)
        {
            if (priority > maxPriority)
                priority = maxPriority;
            lock (SyncRoot)
            {
                int i = 0;
                while (i < entries.Count && (entries[i].priority > priority || (!lifo && entries[i].priority == priority)))
                    i++;
                entries.Insert(i, new Entry { item = item, priority = priority });
            }
        }

        /// <summary>Index of the first entry that compares equal to the item, or -1.</summary>
        internal int Exists(IPrioritizable item)
        {
            lock (SyncRoot)
            {
                for (int i = 0; i < entries.Count; i++)
                {
                    if (item.CompareTo(entries[i].item) == 0)
                        return i;
                }
            }
            return -1;
        }

        internal void Remove(int index)
        {
            lock (SyncRoot) entries.RemoveAt(index);
        }

        internal void Remove(IPrioritizable item)
        {
            lock (SyncRoot)
            {
                int i = Exists(item);
                if (i >= 0)
                    entries.RemoveAt(i);
            }
        }

        internal void Clear()
        {
            lock (SyncRoot) entries.Clear();
        }

        /// <summary>Removes every entry below the given priority.</summary>
        internal void PartialClear(uint priority)
        {
            lock (SyncRoot) entries.RemoveAll(e => e.priority < priority);
        }

        internal void CopyTo(PrioritizedList target)
        {
            lock (SyncRoot)
            {
                foreach (Entry e in entries)
                    target.Add(e.item, e.priority);
            }
        }

        internal void Action()
        {
            Action(null, abortable);
        }

        internal void Action(object actionData)
        {
            Action(actionData, abortable);
        }

        /// <summary>
        /// Runs every procedure in priority order with the data. With stopOnNonZero the run ends
        /// at the first procedure that returns non-zero and the list is marked Aborted.
        /// </summary>
        internal void Action(object actionData, bool stopOnNonZero)
        {
            Entry[] snapshot;
            lock (SyncRoot) snapshot = entries.ToArray();
            aborted = false;
            foreach (Entry e in snapshot)
            {
                if (e.item.Action(actionData) != 0 && stopOnNonZero)
                {
                    aborted = true;
                    break;
                }
            }
        }
    }
}
