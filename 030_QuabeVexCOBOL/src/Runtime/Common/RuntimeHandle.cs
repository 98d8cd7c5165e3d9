using System;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// A run unit's table of handles: small integers (2 or 4 bytes wide) that COBOL code holds in
    /// place of .NET objects. Handle 0 is never given out. A handle allocated for the link level is
    /// freed when that link level ends; objects that need cleaning when a thread ends
    /// (IThreadCleanable) are told when it does.
    /// </summary>
    internal class RuntimeHandle
    {
        private class Slot
        {
            internal object value;
            internal int linkLevel;
        }

        private readonly Dictionary<int, Slot> slots = new Dictionary<int, Slot>();
        private readonly RunUnit runUnit;
        private readonly int maxHandle;
        private object sync = new object();
        private int next = 1;

        internal RuntimeHandle(int size, RunUnit runUnit)
        {
            this.runUnit = runUnit;
            this.maxHandle = size == 2 ? ushort.MaxValue : int.MaxValue;
        }

        internal object this[int handle]
        {
            get { return GetObject(handle); }
            set
            {
                lock (sync)
                {
                    Slot slot;
                    if (slots.TryGetValue(handle, out slot))
                        slot.value = value;
                    else
                        slots[handle] = new Slot { value = value, linkLevel = runUnit != null ? runUnit.LinkLevel : -1 };
                }
            }
        }

        internal int AllocateHandle(object value)
        {
            return AllocateHandle(value, true);
        }

        /// <summary>
        /// Gives the object a free handle. With linkLevelScoped the handle is freed when the
        /// current link level ends.
        /// </summary>
        internal int AllocateHandle(object value, bool linkLevelScoped)
        {
            lock (sync)
            {
                if (slots.Count >= maxHandle)
                    throw new COBOLHandleException("No more handles");
                while (next == 0 || slots.ContainsKey(next))
                    next = next >= maxHandle ? 1 : next + 1;
                int handle = next;
                next = next >= maxHandle ? 1 : next + 1;
                slots[handle] = new Slot { value = value, linkLevel = linkLevelScoped && runUnit != null ? runUnit.LinkLevel : -1 };
                return handle;
            }
        }

        internal bool TryGetObject(int handle, out object value)
        {
            lock (sync)
            {
                Slot slot;
                if (slots.TryGetValue(handle, out slot))
                {
                    value = slot.value;
                    return true;
                }
            }
            value = null;
            return false;
        }

        internal object GetObject(int handle)
        {
            object value;
            if (!TryGetObject(handle, out value))
                throw new COBOLHandleException("Invalid handle " + handle);
            return value;
        }

        /// <summary>As GetObject, and the object must be of the given type.</summary>
        internal object GetObject(int handle, Type type)
        {
            object value = GetObject(handle);
            if (value == null || !type.IsInstanceOfType(value))
                throw new COBOLHandleException("Invalid handle " + handle);
            return value;
        }

        internal void SetObject(int handle, object value)
        {
            lock (sync)
            {
                Slot slot;
                if (!slots.TryGetValue(handle, out slot))
                    throw new COBOLHandleException("Invalid handle " + handle);
                slot.value = value;
            }
        }

        internal void FreeHandle(int handle)
        {
            lock (sync) slots.Remove(handle);
        }

        /// <summary>
        /// Frees every handle at STOP RUN, then tells each object that needs cleaning then
        /// (IStopRunCleanable).
        /// </summary>
        internal void Clear()
        {
            List<Slot> all;
            lock (sync) { all = new List<Slot>(slots.Values); slots.Clear(); }
            foreach (Slot slot in all)
                (slot.value as IStopRunCleanable)?.Cleanup();
        }

        /// <summary>Frees the handles allocated for the link level that is ending.</summary>
        internal void ClearLinkLevel()
        {
            lock (sync)
            {
                List<int> ended = new List<int>();
                foreach (KeyValuePair<int, Slot> kv in slots)
                {
                    if (kv.Value.linkLevel >= runUnit.LinkLevel)
                        ended.Add(kv.Key);
                }
                foreach (int handle in ended)
                    slots.Remove(handle);
            }
        }

        /// <summary>
        /// Tells every thread-cleanable object that the thread has ended; returns the exception
        /// one of them asks to be raised, if any.
        /// </summary>
        internal Exception ClearHandlesOnThreadExit(CobolThread thread, bool error)
        {
            Exception exceptionToRaise = null;
            List<KeyValuePair<int, Slot>> all;
            lock (sync) all = new List<KeyValuePair<int, Slot>>(slots);
            foreach (KeyValuePair<int, Slot> kv in all)
            {
                IThreadCleanable cleanable = kv.Value.value as IThreadCleanable;
                if (cleanable != null)
                    cleanable.ThreadCleanup(thread, kv.Key, error, ref exceptionToRaise);
            }
            return exceptionToRaise;
        }

        /// <summary>
        /// Drops the table's lock for a new one, so a lock left held by a failed thread cannot
        /// block the run unit's ending.
        /// </summary>
        internal void BlastLock()
        {
            sync = new object();
        }
    }
}
