/*
 * Presents trace entries from an engine Model as a virtual list for an ItemsControl. Count grows
 * as the model reports records, and the indexer fetches entries on demand, wraps each in a
 * TraceEntryWrapper and keeps at most 60 wrappers in a cache keyed by list position, evicting the
 * oldest first. SetModel must run before any indexing, since the indexer reads the model.
 * ModelChange bumps the count, patches cached wrappers with new entries, or clears everything on
 * the dispatcher thread. The selected wrapper is held apart so it survives eviction, and locks on
 * cache guard the dictionary against model callbacks.
 */
using QuabeVex.CTF.Viewer.Engine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Threading;

namespace QuabeVex.CTF.Viewer.UI
{
    public class TraceEntryCollection :
        IList,
        ICollection,
        IEnumerable,
        INotifyPropertyChanged,
        INotifyCollectionChanged,
        IModelObserver
    {
        /// <summary>
        /// Rows reported so far by the model; ModelChange increments it under lock(this), while
        /// Count reads it without a lock.
        /// </summary>
        private int count = 0;        
        /// <summary>
        /// Keyed by list position, not record id, so updates by record must scan the values.
        /// </summary>
        private Dictionary<int, TraceEntryWrapper> cache = new Dictionary<int, TraceEntryWrapper>();
        /// <summary>
        /// Cached keys in insertion order; the first is the oldest and is evicted first. Not
        /// covered by the cache lock.
        /// </summary>
        private LinkedList<int> cachedIndices = new LinkedList<int>();
        /// <summary>
        /// Held so the indexer returns the same wrapper for the selected row even after it leaves
        /// the cache.
        /// </summary>
        private TraceEntryWrapper selectedItem;
        private int selectedIndex = -1;
        private Queue<TraceEntryWrapper> retryQueue = new Queue<TraceEntryWrapper>();

        private Model model;
        private Dispatcher dispatcher;
        
        /// <summary>
        /// Registers as observer before starting the model, so change events raised once it starts
        /// reach this collection; the current thread's culture is passed to Start.
        /// </summary>
        public void SetModel(Model model, Dispatcher dispatcher)
        {
            this.model = model;
            this.dispatcher = dispatcher;
            model.AddObserver(this);
            model.Start(Thread.CurrentThread.CurrentCulture);
        }

        #region ICollection Members

        public int Count
        {
            get { return count; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        #endregion

        #region IList Members

        /// <summary>
        /// Reset makes a bound view query Count and the indexer again.
        /// </summary>
        public void Refresh()
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
        public int Add(object value)
        {
            //We don't use this method because there is no mechanism
            //for providing an index to the value's model.
            return 0;
        }

        /// <summary>
        /// Notifies Count first, then raises Reset, so the view rebuilds with the new size.
        /// </summary>
        public void Clear()
        {
            lock (cache)
            {
                cache.Clear();
            }
            cachedIndices.Clear();
            // With -1 the selection is cleared without fetching anything.
            SetSelected(-1);
            count = 0;
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("Count"));
            }
            Refresh();
        }

        public bool Contains(object value)
        {
            //This is used by the ItemsControl to determine 
            //containers to recycle.  Recycling is turned off, so
            //it's fine to always return true.
            return true;
        }

        /// <summary>
        /// Returns the wrapper's stored Index without checking the cache; any other object gives
        /// -1.
        /// </summary>
        public int IndexOf(object value)
        {
            if (!(value is TraceEntryWrapper)) return -1;

            return ((TraceEntryWrapper)value).Index;
        }

        public void Insert(int index, object value)
        {
            //this method isn't called (see notes on Add)
            throw new NotImplementedException();
        }

        public bool IsFixedSize
        {
            get { throw new NotImplementedException(); }
        }

        public bool IsReadOnly
        {
            get { throw new NotImplementedException(); }
        }

        public void Remove(object value)
        {
            //We don't use this method because there is no mechanism
            //for providing an index to the value's model.
            throw new NotImplementedException();
        }

        public void RemoveAt(int index)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A non-negative index loads the row through the indexer, possibly from the model, and
        /// pins that wrapper.
        /// </summary>
        public void SetSelected(int index)
        {
            selectedItem = null;
            if (index != -1)
            {
                selectedItem = (TraceEntryWrapper)this[index];
            }
            selectedIndex = index;
        }

        public object this[int index]
        {
            get
            {
                // Only indices above Count return null; others, including Count itself, go on to
                // the lookup.
                if (index > this.Count)
                {
                    return null;
                }

                // the selected item is held on to and returned directly
                if (index == selectedIndex && selectedItem != null)
                {
                    return selectedItem;
                }

                //retrieve the object from the underlying model
                TraceEntryWrapper result;
                lock (cache)
                {
                    if (cache.TryGetValue(index, out result)) return result;
                }

                // With a MainIndex, the position is mapped to a record id; otherwise they are
                // equal. For example, position 5 mapped to record 42 loads record 42 but caches
                // under 5.
                int rowId = index;
                if (model.MainIndex != null)
                {
                    rowId = model.MainIndex.GetRecordId(index);
                }

                TraceEntry traceEntry = model.GetTraceEntry(rowId, false);

                //build a wrapper for it
                result = new TraceEntryWrapper(model, traceEntry, index, rowId);
                
                lock (cache)
                {
                    cache.Add(index, result);
                }
                // After each insert, more than 60 tracked keys evicts the oldest, so the 61st
                // fetch drops the first key cached.
                cachedIndices.AddLast(index);
                if (cachedIndices.Count > 60)
                {
                    lock (cache)
                    {
                        cache.Remove(cachedIndices.First.Value);
                    }

                    cachedIndices.RemoveFirst();
                }
                return result;
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region ICollection Members

        public void CopyTo(Array array, int index)
        {
            throw new NotImplementedException();
        }

        public bool IsSynchronized
        {
            get { throw new NotImplementedException(); }
        }

        public object SyncRoot
        {
            get { return this; }
        }
        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Enumeration goes through the indexer, so it loads every row from the model and cycles
        /// the cache.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new TraceEntryCollectionEnumerator(this);
        }

        #endregion

        #region IModelObserver Members

        public void FindComplete(FindCriteria findCriteria)
        {
        }

        public void FindProgressUpdate(FindCriteria findCriteria, double progress)
        {
        }

        /// <summary>
        /// Only event types 2, 4 and 7 are handled; type 2 raises no notification itself, and any
        /// other type is ignored.
        /// </summary>
        public void ModelChange(ChangeEvent changeEvent)
        {
            switch (changeEvent.GetEventType())
            {
                case 2:
                    lock (this)
                    {
                        count++;
                    }
                    break;
                case 4:
                    var traceEntry = (TraceEntry)changeEvent.GetEventData();
                    lock (cache)
                    {
                        // A linear scan is needed because cache keys are positions; only the first
                        // wrapper whose TraceFileIndex matches RecordNum is patched.
                        TraceEntryWrapper entry = cache.Where(w => w.Value.TraceFileIndex == changeEvent.RecordNum).Select(w => w.Value).FirstOrDefault();
                        if (entry != null)
                        {
                            entry.TraceEntry = traceEntry;
                        }
                    }
                    break;
                case 7:
                    // Invoke blocks the calling thread until the UI thread has run the reset, so
                    // Reset handlers run on that thread.
                    dispatcher.Invoke(new Action(() =>
                    {
                        cache.Clear();
                        count = 0;
                        SetSelected(-1);
                        Refresh();
                    }));
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Here recordNum is matched against each wrapper's TraceFileIndex, because cache keys are
        /// list positions.
        /// </summary>
        internal void UpdateItem(int recordNum, TraceEntry entry)
        {
            // Only the first matching wrapper changes, and no collection notification is raised.
            lock (cache)
            {
                TraceEntryWrapper w = cache.Where(c => c.Value.TraceFileIndex == recordNum).Select(c => c.Value).FirstOrDefault();
                if (w != null)
                {
                    w.TraceEntry = entry;
                }
            }
        }
    }

    #region TraceEntryCollectionEnumerator
    /// <summary>
    /// Pulls wrappers through the collection's indexer, reading Count on each MoveNext, so rows
    /// added during enumeration are included.
    /// </summary>
    public class TraceEntryCollectionEnumerator : IEnumerator<TraceEntryWrapper>
    {
        private TraceEntryCollection list;
        private int index = -1;
        private TraceEntryWrapper currentEvent;
        public TraceEntryCollectionEnumerator(TraceEntryCollection list)
        {
            this.list = list;
        }
        #region IEnumerator<TraceEntryWrapper> Members


        public TraceEntryWrapper Current
        {
            get { return currentEvent; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Holds nothing that needs releasing.
        /// </summary>
        void IDisposable.Dispose()
        {
        }

        #endregion


        #region IEnumerator Members

        object System.Collections.IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            if (++index >= list.Count) return false;

            currentEvent = (TraceEntryWrapper)list[index];
            return true;
        }

        public void Reset()
        {
            index = -1;
        }

        #endregion

    }
    #endregion
}
