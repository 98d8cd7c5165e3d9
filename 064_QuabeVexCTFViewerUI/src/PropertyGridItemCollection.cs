/*
 * Keeps a flat list of property grid items, some hidden under collapsed parents, and exposes only
 * the visible ones through the indexer, IndexOf and enumeration. Count is a separate counter of
 * visible items that every path changing visibility must keep in step. Add subscribes to each
 * item's Expand and Collapse events, whose handlers raise per-item Add or Remove notifications at
 * positions in the visible list, so a bound view can insert or drop rows without a reset.
 * ReplaceItems reuses existing item objects by position, copies fields across, reports visibility
 * changes, trims surplus items and then calls Update on every item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace QuabeVex.CTF.Viewer.UI
{
    public class PropertyGridItemCollection :
        IList,
        ICollection,
        IEnumerable,
        INotifyCollectionChanged
    {
        /// <summary>
        /// Every item, visible or hidden, in insertion order; ReplaceItems pairs items by position
        /// in this list.
        /// </summary>
        private List<PropertyGridItem> items = new List<PropertyGridItem>();
        /// <summary>
        /// Number of visible items, adjusted on each add, removal, expand and collapse rather than
        /// recounted from VisibleItems.
        /// </summary>
        private int count = 0;

        /// <summary>
        /// Builds a new filtered list on every access, so each indexer or IndexOf call scans all
        /// items.
        /// </summary>
        private IList<PropertyGridItem> VisibleItems
        {
            get
            {
                return items.Where(i => i.IsVisible).ToList();
            }
        }

        public void ReplaceItems(PropertyGridItemCollection newCollection)
        {
            // The loop bound is newCollection.Count, the new collection's visible-item counter,
            // while items are taken by position from its full list.
            for (int i = 0; i < newCollection.Count; i++)
            {
                var newItem = newCollection.items[i];
                if (newItem.Parent != null)
                {
                    // Re-points the parent at the item holding the same position here as the
                    // parent held in newCollection's list. For example, a parent at index 3 there
                    // becomes items[3] here, so that position must already exist in items.
                    newItem.Parent = items[newCollection.items.IndexOf(newItem.Parent)];
                }
                newItem.collection = this;
                // Positions beyond the current list take the new object itself through Add, which
                // subscribes and counts it; existing positions keep their object and only copy
                // fields.
                if (i >= items.Count)
                {
                    Add(newItem);
                }
                else
                {
                    // Visibility is captured before the copy because a new Parent can change
                    // IsVisible; comparing before and after picks a Remove or an Add and moves
                    // count by one.
                    bool wasVisible = items[i].IsVisible;
                    items[i].Name = newItem.Name;
                    items[i].Value = newItem.Value;
                    items[i].Description = newItem.Description;
                    items[i].Parent = newItem.Parent;
                    if (!items[i].IsVisible && wasVisible)
                    {
                        count--;
                        if (CollectionChanged != null)
                        {
                            CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, items[i]));
                        }
                    }
                    if (items[i].IsVisible && !wasVisible)
                    {
                        count++;
                        if (CollectionChanged != null)
                        {
                            CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, items[i], this.IndexOf(items[i])));
                        }
                    }
                }
            }
            // Walks from the end down to the new length, dropping surplus items so lower positions
            // stay put; only visible ones change count and raise Remove.
            for (int i = items.Count - 1; i >= newCollection.items.Count; i--)
            {
                var itemToRemove = items[i];
                items.Remove(itemToRemove);
                if (itemToRemove.IsVisible)
                {
                    count--;
                    if (CollectionChanged != null)
                    {
                        CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, itemToRemove));
                    }
                }
            }
            // Runs after all positions, parents and removals are settled, so each item updates
            // against the final structure.
            foreach (var item in items)
            {
                item.Update();
            }
        }

        /// <summary>
        /// Direct children only, matched by reference on Parent, including hidden ones, in list
        /// order.
        /// </summary>
        public IList<PropertyGridItem> ChildrenOf(PropertyGridItem item)
        {
            return items.Where(i => i.Parent == item).ToList();
        }

        #region IList Members

        public int Add(object value)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Appends the item, links it and subscribes to its events; only a visible item counts and
        /// raises Add, which carries no index. Returns 0 whatever the position.
        /// </summary>
        public int Add(PropertyGridItem item)
        {
            items.Add(item);
            item.collection = this;
            item.Collapse += PropertyGridItemCollection_Collapse;
            item.Expand += PropertyGridItemCollection_Expand;
            if (item.IsVisible)
            {
                count++;
                if (CollectionChanged != null)
                {
                    CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item));
                }
            }
            return 0;
        }

        /// <summary>
        /// Treats every visible descendant of the expanded item as newly shown and reports them at
        /// consecutive positions after it. For example, an item at visible position 4 with two such
        /// descendants raises Add at 5, then 6, and count rises by 2.
        /// </summary>
        private void PropertyGridItemCollection_Expand(object sender, EventArgs e)
        {
            PropertyGridItem item = (PropertyGridItem)sender;
            var descendents = items.Where(i => i.IsDescendantOf(item) && i.IsVisible);
            int index = IndexOf(item);
            foreach (var descendent in descendents)
            {
                index++;
                count++;
                if (CollectionChanged != null)
                {
                    CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, descendent, index));
                }
            }
        }

        /// <summary>
        /// Reports the descendants hidden by this collapse, those whose CollapsedAncestor is the
        /// item, from the last position down. For an item at 4 with three of them, index starts at
        /// 8 and Remove is raised at 7, 6, then 5.
        /// </summary>
        private void PropertyGridItemCollection_Collapse(object sender, EventArgs e)
        {
            PropertyGridItem item = (PropertyGridItem)sender;
            var descendents = items.Where(i => i.IsDescendantOf(item) && i.CollapsedAncestor == item);
            // descendents is a deferred query, run again by Count() and by Reverse().
            int index = this.IndexOf(item) + descendents.Count() + 1;
            foreach (var descendent in descendents.Reverse())
            {
                index--;
                count--;
                if (CollectionChanged != null)
                {
                    CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, descendent, index));
                }
            }
        }

        /// <summary>
        /// Resets the counter and the list together and raises Reset, so the view rebuilds from
        /// scratch.
        /// </summary>
        public void Clear()
        {
            count = 0;
            items.Clear();
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        /// <summary>
        /// Searches all items, hidden ones included.
        /// </summary>
        public bool Contains(object value)
        {
            return items.Contains(value);
        }

        /// <summary>
        /// Position among visible items only; a hidden item or any non-item object gives -1.
        /// </summary>
        public int IndexOf(object value)
        {
            var propertyGridItem = value as PropertyGridItem;
            if (propertyGridItem == null) return -1;

            return VisibleItems.IndexOf(propertyGridItem);
        }

        public void Insert(int index, object value)
        {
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
            throw new NotImplementedException();
        }

        /// <summary>
        /// The index is a visible position; the item is removed from the full list, but its
        /// descendants stay.
        /// </summary>
        public void RemoveAt(int index)
        {
            PropertyGridItem item = (PropertyGridItem)this[index];
            items.Remove(item);
            count--;
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
            }
        }

        /// <summary>
        /// Indexes the visible list, so an index of Count or more throws from that list.
        /// </summary>
        public object this[int index]
        {
            get
            {
                return VisibleItems[index];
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

        public int Count
        {
            get { return count; }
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
        /// The enumerator walks a snapshot of the visible items taken here, so later changes are
        /// not seen by it.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new PropertyGridItemEnumerator(VisibleItems);
        }

        #endregion
        #region INotifyCollectionChanged Members

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        #endregion

        #region PropertyGridEnumerator

        /// <summary>
        /// Current is null before the first MoveNext and keeps the last item once MoveNext returns
        /// false.
        /// </summary>
        public class PropertyGridItemEnumerator : IEnumerator
        {
            private object currentItem;
            private int index = -1;
            private IList<PropertyGridItem> collection;

            public PropertyGridItemEnumerator(IList<PropertyGridItem> collection)
            {
                this.collection = collection;
            }

            public object Current
            {
                get { return currentItem; }
            }

            public bool MoveNext()
            {
                if (++index >= collection.Count) return false;

                currentItem = collection[index];
                return true;
            }

            public void Reset()
            {
                index = -1;
            }
        }
        #endregion
    }
}
