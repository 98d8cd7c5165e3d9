/*
 * Draws a scrollable tree of machines, processes, threads and trace entries from a Model as WPF
 * drawing visuals, and acts as its own IScrollInfo so a hosting ScrollViewer scrolls it in
 * unscaled pixels. Model notifications keep a running count of visible rows, which sizes the
 * scroll extent, and mark a pending refresh that a 500 ms timer turns into a redraw on the UI
 * thread. Each render lays out rows from the current top item downward, reusing a cache of
 * per-item visuals keyed by unique id and evicting the oldest once the cache holds more than 100.
 * Update events for trace entries are stacked and applied by a worker thread started in SetModel,
 * which redraws the affected rows through the dispatcher. SetModel must run before any rows can
 * appear, and Cleanup ends the worker loop and stops the timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using QuabeVex.CTF.Viewer.Engine;
using Key = System.Windows.Input.Key;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using Timer = System.Timers.Timer;

#pragma warning restore IDE1006 // Naming Styles

namespace QuabeVex.CTF.Viewer.UI
{
    public partial class ProcessThreadTreeView : FrameworkElement, IScrollInfo, IModelObserver, INotifyPropertyChanged
    {
        /// <summary>
        /// Running count of visible rows, changed by deltas in NumVisibleItemsChanged rather than
        /// recounted from the model. Length reads it under lock(this), and ExtentHeight and
        /// keyboard clamping depend on it, so every expand, collapse or add must pass an exact
        /// delta.
        /// </summary>
        private int numVisibleItems;

        /// <summary>
        /// Static, so every instance shares one row height. It is measured in unscaled units,
        /// because the zoom scale is applied later as a transform on mainVisual.
        /// </summary>
        public static double RowHeight = 18;

        /// <summary>
        /// Filled by EnqueueRetryGetTraceEntry, which skips a visual already queued and signals
        /// retryQueueAutoReset for each new one.
        /// </summary>
        private Queue<TreeItemVisual> retryQueue = new Queue<TreeItemVisual>();
        private Dictionary<int, TreeItemVisual> retryList = new Dictionary<int, TreeItemVisual>();

        private AutoResetEvent retryQueueAutoReset = new AutoResetEvent(false);

        /// <summary>
        /// Cache of row visuals keyed by ITreeItem.UniqueId. lock(visuals) guards this dictionary
        /// together with visualTreeItemLookup, because RetryThread reads the lookup from its own
        /// thread while OnRender changes both.
        /// </summary>
        private Dictionary<string, TreeItemVisual> visuals = new Dictionary<string, TreeItemVisual>();
        /// <summary>
        /// Maps a trace record id to its cached row visual, so RetryThread can find the row for a
        /// ChangeEvent's RecordNum without scanning the whole cache.
        /// </summary>
        private Dictionary<int, TraceEntryTreeItemVisual> visualTreeItemLookup = new Dictionary<int, TraceEntryTreeItemVisual>();

        /// <summary>
        /// Holds cache keys in creation order, so OnRender can evict the oldest visuals first once
        /// the count passes 100.
        /// </summary>
        private Queue<string> visualsQueue = new Queue<string>();

        /// <summary>
        /// mainVisual is the single child that holds the row visuals, the selection box and
        /// columnsVisual, which in turn holds the column header visuals.
        /// </summary>
        private DrawingVisual mainVisual = new DrawingVisual();
        private DrawingVisual columnsVisual = new DrawingVisual();

        /// <summary>
        /// Zoom factor. ZoomIn multiplies it by 1.1 and ZoomOut by 0.9, and the viewport sizes are
        /// divided by it.
        /// </summary>
        private double scale = 1.0;

        /// <summary>
        /// Update events from ModelChange wait here for RetryThread. Being a stack, the newest
        /// event is applied first.
        /// </summary>
        private Stack<ChangeEvent> refreshStack = new Stack<ChangeEvent>();

        /// <summary>
        /// Holds the selected trace entry's record id, or -1 when nothing is selected or the
        /// selection is not a TraceEntryInfo.
        /// </summary>
        private int selectedId = -1;

        private ToolTip toolTip = new ToolTip();

        private List<Column> columns = new List<Column>();

        /// <summary>
        /// First item drawn at the top of the viewport. When it is null, OnRender and
        /// BringItemIntoView recompute it from row 0.
        /// </summary>
        private ITreeItem _topItem;

        private List<TreeItemVisual> visibleVisuals = new List<TreeItemVisual>();

        private Timer refreshTimer;

        private VisualCollection visualCollection;

        /// <summary>
        /// Set by Cleanup. RetryThread checks it once per loop pass.
        /// </summary>
        private bool cleanup;
        /// <summary>
        /// Rebuilt on every render, because its width follows the right edge of the last column.
        /// </summary>
        private DrawingVisual selectionBox;
        /// <summary>
        /// Pixels moved by each LineUp, LineDown, LineLeft and LineRight call. It is smaller than a
        /// row, so offsets need not line up with rows.
        /// </summary>
        private int lineSize = 10;
        /// <summary>
        /// Set when items are added and cleared by Refresh. The timer tests it, so bursts of
        /// additions cause at most one refresh every 500 ms.
        /// </summary>
        private bool pendingRefresh = false;

        private Model model;
        private int index;
        private ITreeItem selectedItem;
        /// <summary>
        /// Kept so the hit test callback, which only receives a HitTestResult, can pass the
        /// original click to the visual that was hit.
        /// </summary>
        private MouseButtonEventArgs mouseEventArgs;
        private ScrollViewer owner;
        /// <summary>
        /// X is the horizontal and Y the vertical scroll position, both in unscaled pixels. The
        /// Set*Offset methods clamp them, but NumVisibleItemsChanged and BringItemIntoView write Y
        /// directly.
        /// </summary>
        private Vector scrollOffset;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The visual collection is created before anything else so that GetVisualChild has a
        /// backing list. The timer starts here, but refreshTimer_Elapsed does nothing until a
        /// ScrollOwner is attached.
        /// </summary>
        public ProcessThreadTreeView()
        {
            visualCollection = new VisualCollection(this);
            InitializeComponent();
            refreshTimer = new Timer(500);
            refreshTimer.Elapsed += refreshTimer_Elapsed;
            refreshTimer.Start();
            CreateColumns();
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread pool thread, so the refresh is queued on
        /// the dispatcher instead of touching visuals here.
        /// </summary>
        private void refreshTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (ScrollOwner == null)
                return;

            if (!pendingRefresh)
            {
                // skip
                return;
            }

            Dispatcher.BeginInvoke(new Action(() => { Refresh(); }));
        }

        /// <summary>
        /// With nuclear set, the visual cache, its eviction queue and the record lookup are
        /// emptied, so the next render builds every row visual again from the model. In every case
        /// the scroll info is reapplied, a render is requested, each remaining cached visual is
        /// redrawn and the pending flag is cleared.
        /// </summary>
        public void Refresh(bool nuclear = false)
        {
            if (nuclear)
            {
                visuals.Clear();
                visualsQueue.Clear();
                visualTreeItemLookup.Clear();
            }
            RefreshScrollBars();
            InvalidateVisual();

            foreach (var tv in visuals.Values)
            {
                tv.Redraw();
            }
            pendingRefresh = false;

        }

        public Model Model
        {
            get { return model; }
        }

        /// <summary>
        /// Registers this view as a model observer, subscribes to bookmark changes and starts the
        /// worker thread. The worker is a foreground thread created with default settings, and it
        /// keeps looping until Cleanup sets the cleanup flag.
        /// </summary>
        public void SetModel(Model model)
        {
            this.model = model;

            // Register for update notifications
            model.AddObserver(this);

            Model.BookmarkManager.Bookmarks.CollectionChanged += Bookmarks_CollectionChanged;

            // Create a thread responsible for updating rows with trace entries
            var retryThread = new Thread(RetryThread);
            retryThread.Start();
        }

        /// <summary>
        /// Uses NewItems when present and OldItems otherwise, so both additions and removals
        /// repaint the affected rows. Only bookmarks whose file name matches the loaded trace file
        /// path (case-insensitive, current culture) are considered.
        /// </summary>
        private void Bookmarks_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            IList items;
            if (e.NewItems != null)
                items = e.NewItems;
            else if (e.OldItems != null)
                items = e.OldItems;
            else
                return;

            foreach (Bookmark bookmark in items)
            {
                if (bookmark.FileName.Equals(model.TraceFilePath, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Only cached visuals are redrawn. A bookmarked row that is not cached picks
                    // up the change when OnRender next creates its visual.
                    lock (visuals)
                    {
                        foreach (TreeItemVisual visual in visuals.Values)
                        {
                            // Compares the exact type, so a subclass of TraceEntryTreeItemVisual
                            // would not match. The inner break stops at the first row with the
                            // bookmark's record id.
                            if (visual.GetType() == typeof(TraceEntryTreeItemVisual))
                            {
                                TraceEntryTreeItemVisual traceEntryVisual = (TraceEntryTreeItemVisual)visual;
                                if (traceEntryVisual.TraceEntryInfo.TraceFileRecordId == bookmark.RecordId)
                                {
                                    traceEntryVisual.Redraw();

                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Translates model notifications into row count changes. Event types 2, 3, 5 and 6 add one
        /// row when their condition holds, type 4 is stacked for RetryThread, and type 7 resets the
        /// count, the top item and the record lookup. Because additions pass row number 0, an
        /// addition while the view is scrolled below row 0 moves scrollOffset.Y down one row. For
        /// example, with the top item at row 40 the offset grows by 18 and the same rows stay in
        /// view.
        /// </summary>
        public void ModelChange(ChangeEvent changeEvent)
        {
            switch (changeEvent.GetEventType())
            {
                case 2:
                    // Taking lock(this) serializes counter updates with Length, RealLength,
                    // ExpandCollapseItem and the collapse methods, which all take the same lock.
                    lock (this)
                    {
                        TraceEntry te = changeEvent.GetEventData() as TraceEntry;
                        if (te != null)
                        {
                            ThreadInfo ti = model.GetThread(te);

                            if (ti != null)
                            {
                                bool isVisible = ti.IsVisible;
                                // A collapsed thread hides its entries even when the thread itself
                                // is visible, so the new entry adds no row.
                                if (ti.Collapsed)
                                {
                                    isVisible = false;
                                }

                                if (isVisible)
                                {
                                    NumVisibleItemsChanged(1,
                                        VisibleItemChangeCause.ItemAdded, 0);
                                }
                            }
                        }

                        index++;
                    }
                    break;

                case 3:
                case 6:
                    lock (this)
                    {
                        // Counted only when the item reports itself visible. Anything other than
                        // an ITreeItem just advances index.
                        if (changeEvent.GetEventData() is ITreeItem item)
                        {
                            if (item.IsVisible)
                                NumVisibleItemsChanged(1, VisibleItemChangeCause.ItemAdded, 0);
                        }
                        index++;
                    }
                    break;

                case 5:
                    lock (this)
                    {
                        NumVisibleItemsChanged(1, VisibleItemChangeCause.ItemAdded, 0);
                        index++;
                    }
                    break;

                case 4:
                    {
                        // update 
                        var te = (TraceEntry)changeEvent.GetEventData();
                        // The event is only stored here. RetryThread finds the row through
                        // visualTreeItemLookup using the event's RecordNum.
                        lock (refreshStack)
                        {
                            refreshStack.Push(changeEvent);
                        }
                    }
                    break;

                case 7:
                    // Set to zero directly, and Refresh is queued instead of run, because this
                    // notification may arrive off the UI thread.
                    numVisibleItems = 0;
                    Dispatcher.BeginInvoke(new Action(() => { Refresh(); }));
                    _topItem = null;
                    visualTreeItemLookup.Clear();
                    break;
            }
        }

        /// <summary>
        /// Queue.Contains is a linear scan, so a visual already waiting is not added twice. Set
        /// wakes one waiter on retryQueueAutoReset for each newly queued visual.
        /// </summary>
        public void EnqueueRetryGetTraceEntry(TreeItemVisual visual)
        {
            lock (retryQueue)
            {
                if (!retryQueue.Contains(visual))
                {
                    retryQueue.Enqueue(visual);
                    retryQueueAutoReset.Set();
                }
            }
        }

        /// <summary>
        /// Pops one update event per pass and applies it to the cached row with the matching record
        /// id. Events whose record has no cached visual are discarded. Once the stack is empty,
        /// every row updated since the last batch is redrawn on the UI thread in one dispatcher
        /// call, and the thread sleeps 50 ms. It does not sleep while events remain, so bursts are
        /// drained without delay.
        /// </summary>
        private void RetryThread()
        {
            var updatedVisuals = new List<TraceEntryTreeItemVisual>();
            while (!cleanup)
             {
                 // get update TreeItemVisual from stack
                 ChangeEvent changeEvent = null;
                 lock (refreshStack)
                 {
                     if (refreshStack.Count > 0)
                     {
                         changeEvent = refreshStack.Pop();
                     }
                 }

                 if (changeEvent != null)
                 {
                    TraceEntryTreeItemVisual visual = null;
                    lock (visuals)
                    {
                        visualTreeItemLookup.TryGetValue(changeEvent.RecordNum, out visual);
                    }

                    if (visual != null)
                    {
                        // Updating the data happens on this worker thread. Only the Redraw calls
                        // are marshalled to the UI thread below.
                        visual.Update((TraceEntry)changeEvent.GetEventData());
                        updatedVisuals.Add(visual);
                    }
                }

                // redraw these
                if (refreshStack.Count <= 0)
                {
                    if (updatedVisuals.Count > 0)
                    {
                        // Dispatcher.Invoke blocks this thread until the UI thread finishes, so
                        // updatedVisuals is not cleared while the lambda is still iterating it.
                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            foreach (var visual in updatedVisuals)
                            {
                                visual.Redraw();
                                // When the selected row changed, both selection properties are
                                // raised so bound views re-read the updated entry.
                                if (selectedItem != null && selectedItem.UniqueId == visual.Item.UniqueId)
                                {
                                    if (PropertyChanged != null)
                                    {
                                        PropertyChanged(this, new PropertyChangedEventArgs("SelectedValue"));
                                        PropertyChanged(this, new PropertyChangedEventArgs("SelectedIndex"));
                                    }
                                }
                            }
                        }));
                        updatedVisuals.Clear();
                    }

                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// Returns the running count rather than walking the model. RealLength gives the walked
        /// value for comparison.
        /// </summary>
        public int Length
        {
            get
            {
                lock (this)
                {
                    return numVisibleItems;
                }
            }
        }

        /// <summary>
        /// Counts rows by walking the model: one per machine, plus its processes if the machine is
        /// expanded, plus each expanded process's threads, plus NumTraceEntries for each expanded
        /// thread. For example, one expanded machine with 2 processes, one of them expanded with 3
        /// threads, one of those expanded with 10 entries, gives 1 + 2 + 3 + 10 = 16.
        /// </summary>
        private int RealLength
        {
            get
            {
                lock (this)
                {
                    var numItems = 0;
                    foreach (var machine in model.Machines)
                    {
                        numItems += 1;

                        if (!machine.Collapsed)
                        {
                            foreach (var process in machine.Processes)
                            {
                                numItems += 1;
                                if (!process.Collapsed)
                                {
                                    foreach (var thread in process.Threads)
                                    {
                                        numItems += 1;
                                        if (!thread.Collapsed)
                                        {
                                            numItems += thread.NumTraceEntries;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return numItems;
                }
                /* Get the real length rather than dead reckoning it. Use this to check the accuracy of numVisibleItems
                 */
            }
        }

        /// <summary>
        /// RetryThread stops after its current pass, which may include a 50 ms sleep. The bookmark
        /// handler is removed so the bookmark collection stops calling into this view.
        /// </summary>
        public void Cleanup()
        {
            cleanup = true;
            refreshTimer.Dispose();

            Model.BookmarkManager.Bookmarks.CollectionChanged -= Bookmarks_CollectionChanged;
        }

        /// <summary>
        /// Applies a signed delta to the row count. For additions, the repaint is left to the
        /// refresh timer and the scroll offset moves one row down when the new row lies above the
        /// top item. Any other cause queues an immediate Refresh on the UI thread, but only when a
        /// ScrollOwner is attached.
        /// </summary>
        public void NumVisibleItemsChanged(int change, VisibleItemChangeCause visibleItemChangeCause, int rowNumber)
        {
            numVisibleItems += change;

            if (visibleItemChangeCause == VisibleItemChangeCause.ItemAdded)
            {
                if (_topItem != null)
                {
                    if (rowNumber < _topItem.RowNumber)
                    {
                        scrollOffset.Y += RowHeight;
                    }
                }
                pendingRefresh = true;
                return;
            }

            if (ScrollOwner == null)
                return;

            Dispatcher.BeginInvoke(new Action(() =>
            {
                Refresh();
            }));
        }

        public void Find(FindCriteria findCriteria)
        {
        }

        /// <summary>
        /// The setter always resets selectedId, but it raises change notifications and repaints
        /// only for TraceEntryInfo. Selecting a ThreadInfo, for example, leaves selectedId at -1
        /// and fires no event.
        /// </summary>
        public ITreeItem SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                selectedItem = value;
                selectedId = -1;
                if (value is TraceEntryInfo info)
                {
                    selectedId = info.TraceFileRecordId;

                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("SelectedValue"));
                        PropertyChanged(this, new PropertyChangedEventArgs("SelectedIndex"));
                    }

                    this.InvalidateVisual();
                }
            }
        }

        /// <summary>
        /// Returns the selected record id, not the row position, so it has the same value as
        /// SelectedId.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedId; }
        }

        public int SelectedId
        {
            get { return selectedId; }
        }

        /// <summary>
        /// Reads the entry at the given index, wraps it with that index, and resolves the tree item
        /// through the private overload. The result is null when any lookup step fails.
        /// </summary>
        public TraceEntryInfo GetTraceEntryItem(int traceEntryIndex)
        {
            TraceEntry traceEntry = model.GetTraceEntry(traceEntryIndex, false);
            TraceEntryWrapper info = new TraceEntryWrapper(model, traceEntry, traceEntryIndex, 0);
            return GetTraceEntryItem(info);
        }

        /// <summary>
        /// Resolves a wrapped entry to its tree item by parsing the process id (null when it is
        /// zero or does not parse as an int), finding the process by computer name and id and then
        /// the thread by id. It then scans that thread's entries until one has a record id equal to
        /// the wrapper's Index, so the cost grows with the thread's entry count.
        /// </summary>
        private TraceEntryInfo GetTraceEntryItem(TraceEntryWrapper info)
        {
            // get the process by the processId and component name
            int processId;
            try
            {
                processId = Convert.ToInt32(info.Process);
                if (processId == 0)
                    return null;
            }
            catch (Exception)
            {
                return null;
            }
            long threadId = Convert.ToInt64(info.Thread);

            // find process
            ProcessInfo processInfo = model.GetProcess(info.ComputerName, processId);
            if (processInfo == null)
            {
                return null;
            }

            // find thread
            ThreadInfo threadInfo = processInfo.GetThreadById(threadId);
            if (threadInfo == null)
            {
                return null;
            }

            // find trace entry
            for (var traceEntryNum = 0; traceEntryNum < threadInfo.NumTraceEntries; traceEntryNum++)
            {
                if (model.GetTraceRecordId(processInfo.Machine.Name, processId, threadId, traceEntryNum) ==
                    info.Index)
                {
                    return threadInfo.GetTraceEntryInfo(traceEntryNum);
                }
            }
            return null;
        }

        public void SelectItem(TraceEntryWrapper item)
        {
            SelectItem(GetTraceEntryItem(item));
        }

        /// <summary>
        /// Expands collapsed ancestors from machine down to thread so the entry gets a row number,
        /// then selects it. A null argument does nothing.
        /// </summary>
        public void SelectItem(TraceEntryInfo traceEntryItem)
        {
            if (traceEntryItem == null)
                return;

            if (traceEntryItem.Machine.Collapsed)
                ExpandCollapseItem(traceEntryItem.Machine);
            if (traceEntryItem.Process.Collapsed)
                ExpandCollapseItem(traceEntryItem.Process);
            if (traceEntryItem.Thread.Collapsed)
                ExpandCollapseItem(traceEntryItem.Thread);

            SelectedItem = traceEntryItem;

            // Scrolling is retried from a pool thread up to ten times, 50 ms apart, until
            // IsItemInView reports the entry inside the viewport. Both calls run on the UI thread
            // through Dispatcher.Invoke, and the captured itemInView is read only after Invoke
            // returns.
            ThreadPool.QueueUserWorkItem(o =>
            {
                var itemInView = false;
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(50);
                    Dispatcher.Invoke(new Action(() =>
                    {
                        BringItemIntoView(traceEntryItem);
                        itemInView = IsItemInView(traceEntryItem);
                    }));
                    if (itemInView)
                        return;
                }
            });
        }

        /// <summary>
        /// Re-assigns the selection when the selected item has a cached row, which raises the
        /// selection change events and repaints. The cache values are copied with ToList first, so
        /// the loop works on a snapshot.
        /// </summary>
        private void processThreadTree_EventDataUpdated(long id, TraceEntry traceEntry)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                var visuals = this.visuals.Values.ToList();
                foreach (var visual in visuals)
                {
                    if (visual is TraceEntryTreeItemVisual traceEntryVisual)
                    {
                        if (selectedItem == traceEntryVisual.Item)
                        {
                            SelectedItem = selectedItem;
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// The view has one visual child, mainVisual, once OnRender inserts it. These two overrides
        /// let WPF render it and hit-test it.
        /// </summary>
        protected override int VisualChildrenCount
        {
            get { return visualCollection.Count; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return visualCollection[index];
        }

        /// <summary>
        /// The event args are kept in a field because the hit test callback cannot receive them
        /// directly.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            mouseEventArgs = e;
            var pt = e.GetPosition(this);
            VisualTreeHelper.HitTest(this, null, HitTest,
                new PointHitTestParameters(pt));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            var pt = e.GetPosition(this);
            VisualTreeHelper.HitTest(this, null, MouseMoveHitTest,
                new PointHitTestParameters(pt));
        }

        /// <summary>
        /// The first hit visual that implements IMouseDown gets the click and the search stops, so
        /// a single click reaches at most one visual.
        /// </summary>
        private HitTestResultBehavior HitTest(HitTestResult result)
        {
            if (result.VisualHit == null)
                return HitTestResultBehavior.Continue;

            var mouseDown = result.VisualHit as IMouseDown;
            if (mouseDown == null)
                return HitTestResultBehavior.Continue;

            mouseDown.MouseDown(mouseEventArgs);
            InvalidateVisual();
            return HitTestResultBehavior.Stop;
        }

        /// <summary>
        /// Closes the tooltip when the pointer leaves the visual stored in Tag. An IToolTip visual
        /// opens it with its text, placed over the visual's content bounds, and becomes the new
        /// Tag.
        /// </summary>
        private HitTestResultBehavior MouseMoveHitTest(HitTestResult result)
        {
            if (result.VisualHit == null)
                return HitTestResultBehavior.Continue;

            if (result.VisualHit != toolTip.Tag)
            {
                toolTip.IsOpen = false;
            }

            var visual = result.VisualHit as IToolTip;
            if (visual == null)
                return HitTestResultBehavior.Continue;

            toolTip.Content = visual.Text;
            toolTip.PlacementRectangle = ((DrawingVisual)result.VisualHit).ContentBounds;
            toolTip.IsOpen = true;
            toolTip.Tag = result.VisualHit;

            return HitTestResultBehavior.Stop;
        }

        /// <summary>
        /// Asks the hosting ScrollViewer to re-query extent, viewport and offsets on every measure
        /// pass.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            if (owner != null)
                owner.InvalidateScrollInfo();
            return base.MeasureOverride(constraint);
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            return base.ArrangeOverride(arrangeBounds);
        }

        public List<Column> Columns
        {
            get
            {
                return columns;
            }
        }

        /// <summary>
        /// Places the columns side by side in list order. For example, widths 30, 100 and 20 give
        /// left edges 0, 30 and 130. Each header is then re-rendered and the rows are refreshed so
        /// their cells follow the new edges.
        /// </summary>
        private void ArrangeColumns()
        {
            double columnLeft = 0;
            foreach (var column in columns)
            {
                column.Left = columnLeft;
                columnLeft += column.Width;
                column.Render();
            }
            Refresh();
        }

        /// <summary>
        /// Reapplies the owner's current offsets so they are clamped against the current extent and
        /// viewport, and so the top item is recomputed.
        /// </summary>
        private void RefreshScrollBars()
        {
            if (ScrollOwner == null)
                return;
            ScrollOwner.InvalidateScrollInfo();
            SetHorizontalOffset(ScrollOwner.HorizontalOffset);
            SetVerticalOffset(ScrollOwner.VerticalOffset);
        }

        /// <summary>
        /// The name must equal a column's Text exactly. GetColumnByName returns null otherwise, and
        /// reading Left from it throws.
        /// </summary>
        public Rect GetColumnRowExtent(string columnName)
        {
            var column = GetColumnByName(columnName);
            return new Rect(column.Left, 0, column.Width, RowHeight);
        }

        public Column GetColumnByName(string columnName)
        {
            return columns.Where(c => c.Text == columnName).FirstOrDefault();
        }

        /// <summary>
        /// Each column reports resizes through ColumnChanged, which re-runs ArrangeColumns. The
        /// column is added both to the list used for layout and to the header visual that gets
        /// drawn.
        /// </summary>
        private void AddColumn(string columnTitle, double width = 100, bool resizable = true)
        {
            var column = new Column(this, ColumnHeight, columnTitle, resizable);
            column.ColumnChanged += ColumnChanged;
            column.Width = width;
            columns.Add(column);
            columnsVisual.Children.Add(column);
        }

        /// <summary>
        /// Starts from the column's MinWidth and takes the widest cell among trace entry rows
        /// currently in mainVisual, so only rows drawn on the last render are measured, not the
        /// whole trace.
        /// </summary>
        public double MaxWidthOfDataInColumn(string columnText)
        {
            var foundColumnWidth = GetColumnByName(columnText).MinWidth;

            foreach (Visual visual in mainVisual.Children)
            {
                if (visual.GetType().Equals(typeof(TraceEntryTreeItemVisual)))
                {
                    var contentWidth = ((TraceEntryTreeItemVisual)visual).GetContentWidth(columnText);
                    if (contentWidth > foundColumnWidth)
                        foundColumnWidth = contentWidth;
                }
            }

            return foundColumnWidth;
        }

        /// <summary>
        /// The order of the calls sets the left-to-right order of the columns. With these widths,
        /// ExtentWidth is 30 + 100 + 20 + 100 + 200 + 300 + 2000 + 20 = 2770.
        /// </summary>
        private void CreateColumns()
        {
            AddColumn("b", 30, false);
            AddColumn("t", 100);
            AddColumn(".", 20, false);
            AddColumn("Time", 100);
            AddColumn("Component", 200);
            AddColumn("Event Id", 300);
            AddColumn("Data", 2000);

            ArrangeColumns();
        }

        /// <summary>
        /// Height of the header band. Row visuals are offset by this amount so the first row starts
        /// below the headers.
        /// </summary>
        private float ColumnHeight
        {
            get { return 20; }
        }

        /// <summary>
        /// Builds one screen of rows. First, cache entries beyond the newest 100 are evicted. Then
        /// the tree is walked from the top item with Next() until a row would start below the
        /// viewport, reusing or creating each row visual. The partial-row offset shifts every row
        /// up. For example, scrollOffset.Y = 100 makes row 5 the top item and 100 % 18 = 10, so
        /// that row is drawn at 20 - 10 = 10, partly under the header.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(Brushes.White, null
                , new Rect(0, 0, ActualWidth, ActualHeight));

            selectionBox = CreateSelectionBox(columns.Last().Right);

            var verticalOffset = scrollOffset.Y % RowHeight;

            if (_topItem == null)
            {
                UpdateTopItem(0);
            }

            visibleVisuals.Clear();

            if (_topItem != null)
            {
                bool selectionVisible = false;

                lock (visuals)
                {
                    // Eviction also removes the record lookup entry and the visual collection
                    // entry, so RetryThread and the bookmark handler never reach an evicted visual
                    // through these maps.
                    while (visualsQueue.Count > 100)
                    {
                        var uniqueId = visualsQueue.Dequeue();
                        var visual = visuals[uniqueId];
                        if (visual.GetType() == typeof(TraceEntryTreeItemVisual))
                        {
                            visualTreeItemLookup.Remove(((TraceEntryInfo)visual.Item).TraceFileRecordId);
                        }

                        visualCollection.Remove(visual);
                        visuals.Remove(uniqueId);
                    }

                    // Rows are re-added on each render, so scrolled-out rows vanish even while
                    // their visuals stay cached.
                    mainVisual.Children.Clear();

                    var row = 0;

                    for (var itemInfo = _topItem;
                        itemInfo != null;
                        itemInfo = itemInfo.Next())
                    {
                        if (row * RowHeight - verticalOffset > ViewportHeight)
                            break;

                        if (!visuals.TryGetValue(itemInfo.UniqueId, out TreeItemVisual additionalVisual))
                        {
                            // Item types are matched exactly. Any item that is not a process,
                            // thread or machine is cast to TraceEntryInfo, and only trace entries
                            // are added to the record lookup.
                            if (itemInfo.GetType() == typeof(ProcessInfo))
                            {
                                additionalVisual = new ProcessTreeItemVisual(this, (ProcessInfo)itemInfo);
                            }
                            else if (itemInfo.GetType() == typeof(ThreadInfo))
                            {
                                additionalVisual = new ThreadTreeItemVisual(this, (ThreadInfo)itemInfo);
                            }
                            else if (itemInfo.GetType() == typeof(MachineInfo))
                            {
                                additionalVisual = new MachineTreeItemVisual(this, (MachineInfo)itemInfo);
                            }
                            else
                            {
                                TraceEntryInfo traceEntry = (TraceEntryInfo)itemInfo;
                                additionalVisual = new TraceEntryTreeItemVisual(this,  traceEntry);
                                visualTreeItemLookup.Add(traceEntry.TraceFileRecordId, (TraceEntryTreeItemVisual)additionalVisual);
                            }
                            visuals[itemInfo.UniqueId] = additionalVisual;
                            visualsQueue.Enqueue(itemInfo.UniqueId);
                        }

                        // Inserting at index 0 puts each later row beneath earlier ones. The
                        // selection box and the header visual are appended after the loop so they
                        // paint over the rows.
                        mainVisual.Children.Insert(0, additionalVisual);
                        additionalVisual.Transform = new TranslateTransform(0, ColumnHeight + row * RowHeight - verticalOffset);

                        if (SelectedItem != null && itemInfo.UniqueId == SelectedItem.UniqueId)
                        {
                            selectionVisible = true;
                            selectionBox.Transform = additionalVisual.Transform;
                        }
                        row++;
                    }
                }

                if (selectionVisible)
                    mainVisual.Children.Add(selectionBox);

                // The header is appended last, so rows partly scrolled up under it are covered.
                mainVisual.Children.Add(columnsVisual);

                // mainVisual is inserted into the visual collection only once and then reused on
                // every later render.
                if (!visualCollection.Contains(mainVisual))
                    visualCollection.Insert(0, mainVisual);

                // The horizontal scroll is applied before the scale, so HorizontalOffset is in
                // unscaled pixels and is multiplied by the zoom along with the content.
                var combined = new TransformGroup();
                combined.Children.Add(new TranslateTransform(-HorizontalOffset, 0));
                combined.Children.Add(new ScaleTransform(scale, scale));
                mainVisual.Transform = combined;
            }
        }

        private void ColumnChanged(object sender, EventArgs e)
        {
            ArrangeColumns();
        }

        /// <summary>
        /// Returns null unless the selection is exactly a TraceEntryInfo. Each read builds a new
        /// wrapper around the entry fetched for the selected record id.
        /// </summary>
        public TraceEntryWrapper SelectedValue
        {
            get
            {
                if (selectedItem == null)
                    return null;

                if (selectedItem.GetType() != typeof(TraceEntryInfo))
                    return null;

                var traceEntryInfo = (TraceEntryInfo)selectedItem;
                return new TraceEntryWrapper(model, traceEntryInfo.GetTraceEntry(), traceEntryInfo.TraceFileRecordId, 0);
            }
        }

        /// <summary>
        /// A half-transparent light blue band one row tall, spanning the columns. OnRender gives it
        /// the transform of the selected row.
        /// </summary>
        private DrawingVisual CreateSelectionBox(double width)
        {
            var visual = new DrawingVisual();
            var drawingContext = visual.RenderOpen();
            var rect = new Rect(new Point(0, 0), new Size(width, RowHeight));
            visual.Opacity = 0.5;
            drawingContext.DrawRectangle(Brushes.LightBlue, null, rect);
            drawingContext.Close();
            return visual;
        }

        /// <summary>
        /// Both directions are always reported as scrollable, and the ScrollViewer's attempts to
        /// change that are ignored.
        /// </summary>
        public bool CanHorizontallyScroll
        {
            get { return true; }
            set { }
        }

        public bool CanVerticallyScroll
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Right edge of the last column plus 20 pixels of margin, or 0 when there are no columns.
        /// </summary>
        public double ExtentWidth
        {
            get
            {
                if (columns.Count == 0)
                    return 0;

                return columns.Last().Left + columns.Last().Width + 20;
            }
        }

        /// <summary>
        /// Three rows of padding below the last row. For example, 100 visible rows give 100 * 18 +
        /// 54 = 1854.
        /// </summary>
        public double ExtentHeight
        {
            get
            {
                return Length * RowHeight + RowHeight * 3;
            }
        }

        /// <summary>
        /// On expand, the delta is read after Expand. On collapse, it is read before Collapse,
        /// while the children are still counted as visible, so both directions apply the same
        /// NumVisibleChildren value. Afterward the item's own cached row is redrawn, if it has one.
        /// </summary>
        public void ExpandCollapseItem(ITreeItem item)
        {
            lock (this)
            {
                if (item.Collapsed)
                {
                    item.Expand();
                    NumVisibleItemsChanged(item.NumVisibleChildren,
                        VisibleItemChangeCause.ItemCollapseExpand, 0);
                }
                else
                {
                    NumVisibleItemsChanged(-item.NumVisibleChildren,
                        VisibleItemChangeCause.ItemCollapseExpand, 0);
                    item.Collapse(false);
                }
            }

            if (visuals.TryGetValue(item.UniqueId, out var visual))
            {
                visual.Redraw();
            }

            InvalidateVisual();
        }

        /// <summary>
        /// Returns true when the key was handled. With no selection, any key just selects the top
        /// item and returns false. Left and Right assign selectedItem directly rather than through
        /// SelectedItem, so they raise no change events and leave selectedId as it was.
        /// </summary>
        public bool KeyDown(Key key)
        {
            if (selectedItem == null)
            {
                selectedItem = _topItem;
                InvalidateVisual();
                return false;
            }

            if (key == Key.OemPlus)
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    ZoomIn();
                    return true;
                }
            }

            if (key == Key.OemMinus)
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    ZoomOut();
                    return true;
                }
            }

            if (key == Key.Left)
            {
                // Left collapses an expanded machine, process or thread. On a trace entry or an
                // already collapsed item, it moves the selection to the parent instead.
                if (!selectedItem.Collapsed && !selectedItem.GetType().Equals(typeof(TraceEntryInfo)))
                {
                    ExpandCollapseItem(selectedItem);
                }
                else if (selectedItem.Parent != null)
                {
                    selectedItem = selectedItem.Parent;
                }

                BringItemIntoView(selectedItem);
                return true;
            }

            if (key == Key.Right)
            {
                // Right expands a collapsed item, or else moves to the row one below within the
                // item's children, if ChildAtRowOffset returns one.
                if (selectedItem.Collapsed)
                {
                    ExpandCollapseItem(selectedItem);
                }
                else
                {
                    var child = selectedItem.ChildAtRowOffset(1);
                    if (child != null)
                    {
                        selectedItem = child;
                    }
                }

                BringItemIntoView(selectedItem);
                return true;
            }

            if (key == Key.Space)
            {
                ExpandCollapseItem(selectedItem);
                return true;
            }

            if (key == Key.Down || key == Key.Up || key == Key.PageUp || key == Key.PageDown || key == Key.End
                || key == Key.Home || key == Key.Right)
            {
                // Paging moves NumRowsDisplayed - 2 rows. For example, a 500-pixel viewport gives
                // 27 rows, so a page moves 25. The target row is clamped to the valid range before
                // the item at that row is selected.
                var rowNumber = selectedItem.RowNumber;

                switch (key)
                {
                    case Key.Up:
                        rowNumber--;
                        break;
                    case Key.Down:
                    case Key.Right:
                        rowNumber++;
                        break;
                    case Key.PageUp:
                        rowNumber -= NumRowsDisplayed - 2;
                        break;
                    case Key.PageDown:
                        rowNumber += NumRowsDisplayed - 2;
                        break;
                    case Key.End:
                        rowNumber = Length - 1;
                        break;
                    case Key.Home:
                        rowNumber = 0;
                        break;
                }

                if (rowNumber < 0)
                    rowNumber = 0;
                if (rowNumber > Length - 1)
                    rowNumber = Length - 1;

                SelectedItem = Model.ItemAtRow(rowNumber);
                BringItemIntoView(SelectedItem);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Expects _topItem to be set. The test is strict on both sides, so the top row itself and
        /// the last two displayed rows count as out of view. For example, with top row 10 and 27
        /// rows displayed, rows 11 to 34 are in view. A null item is treated as row 0.
        /// </summary>
        private bool IsItemInView(ITreeItem item)
        {
            // item is currently shown in the view port

            var topRow = _topItem.RowNumber;
            var rowItem = 0;

            if (item != null)
            {
                rowItem = item.RowNumber;
            }

            if (rowItem > topRow &&
                rowItem < topRow + NumRowsDisplayed - 2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This will determine if an item is already visible and do nothing if so. Otherwise, it will bring that item into view and make it visible
        /// </summary>
        /// <param name="item">The item to bring into view</param>
        public void BringItemIntoView(ITreeItem item)
        {
            if (_topItem == null)
            {
                UpdateTopItem(0);
            }
            if (_topItem == null)
            {
                return;
            }

            // An item at or above the top row becomes the new top. An item at or below the last
            // two displayed rows is placed two rows above the bottom. For example, with 27 rows
            // displayed, top row 10 and item row 50, 50 >= 35 gives a new top of 50 - 27 + 3 = 26.
            var topRow = _topItem.RowNumber;
            var rowItem = 0;

            if (item != null)
            {
                rowItem = item.RowNumber;
            }
            var newTopRow = 0;

            if (rowItem <= topRow)
            {
                newTopRow = rowItem;
            }
            else if (rowItem >= topRow + NumRowsDisplayed - 2)
            {
                newTopRow = rowItem - NumRowsDisplayed + 3;
            }
            else
            {
                InvalidateVisual();
                return;
            }

            UpdateTopItem(newTopRow);
            // Written directly without clamping, and aligned to a whole row, so any partial-row
            // offset is dropped.
            scrollOffset.Y = newTopRow * RowHeight;
            if (ScrollOwner != null)
                ScrollOwner.InvalidateScrollInfo();
            InvalidateVisual();
        }

        /// <summary>
        /// Truncates, so a partly visible last row is not counted. For example, 500 / 18 gives 27.
        /// </summary>
        public int NumRowsDisplayed
        {
            get
            {
                return (int)(ViewportHeight / RowHeight);
            }
        }

        /// <summary>
        /// These steps are 10 pixels while rows are 18, so offsets land between rows. OnRender's
        /// modulo shift draws the partial row.
        /// </summary>
        public void LineUp()
        {
            SetVerticalOffset(VerticalOffset - lineSize);
        }

        public void LineDown()
        {
            SetVerticalOffset(VerticalOffset + lineSize);
        }

        public void LineLeft()
        {
            SetHorizontalOffset(HorizontalOffset - lineSize);
        }

        public void LineRight()
        {
            SetHorizontalOffset(HorizontalOffset + lineSize);
        }

        public Rect MakeVisible(Visual visual, Rect rectangle)
        {
            return new Rect(0, 0, 10, 10);
        }

        /// <summary>
        /// Zoom steps are multiplicative, so one step out followed by one step in does not restore
        /// the scale exactly (0.9 * 1.1 = 0.99). The scroll bars are refreshed because the viewport
        /// sizes are divided by the scale.
        /// </summary>
        private void ZoomOut()
        {
            scale *= 0.9;
            InvalidateVisual();
            RefreshScrollBars();
        }

        private void ZoomIn()
        {
            scale *= 1.1;
            InvalidateVisual();
            RefreshScrollBars();
        }

        /// <summary>
        /// Ctrl with the wheel zooms. Otherwise the owner scrolls, so a ScrollOwner must be
        /// attached.
        /// </summary>
        public void MouseWheelDown()
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                ZoomOut();
                return;
            }

            ScrollOwner.LineDown();
        }

        public void MouseWheelLeft()
        {
        }

        public void MouseWheelRight()
        {
        }

        public void MouseWheelUp()
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                ZoomIn();
                return;
            }

            ScrollOwner.LineUp();
        }

        /// <summary>
        /// After every machine is collapsed, only machine rows remain, so the delta is the machine
        /// count minus the current count. For example, 2 machines with 500 visible rows give -498.
        /// </summary>
        public void CollapseAll()
        {
            lock (this)
            {
                foreach (var machine in model.Machines)
                {
                    machine.Collapse(true);
                }

                var diff = model.Machines.Count - numVisibleItems;
                NumVisibleItemsChanged(diff, VisibleItemChangeCause.ItemCollapseExpand, 0);
            }

            InvalidateVisual();
            UpdateScrollPosition();
        }

        /// <summary>
        /// Visible rows become each machine plus its processes. For example, two machines with 3
        /// and 4 processes give 2 + 7 = 9. Collapsed machines are expanded first so their processes
        /// show.
        /// </summary>
        public void CollapseToProcesses()
        {
            lock (this)
            {
                int numMachineAndProcesses = 0;
                foreach (var machine in model.Machines)
                {
                    numMachineAndProcesses += (1 + machine.NumProcesses);
                    if (machine.Collapsed)
                        machine.Expand();

                    foreach(var process in machine.Processes)
                    {
                        process.Collapse(true);
                    }
                }

                var diff = numMachineAndProcesses - numVisibleItems;
                NumVisibleItemsChanged(diff, VisibleItemChangeCause.ItemCollapseExpand, 0);
            }

            InvalidateVisual();
            UpdateScrollPosition();
        }

        /// <summary>
        /// Same as CollapseToProcesses, with each process's thread count added and collapsed
        /// processes expanded so their threads show.
        /// </summary>
        public void CollapseToThreads()
        {
            lock (this)
            {
                int numMachineAndProcessAndThreads = 0;
                foreach (var machine in model.Machines)
                {
                    numMachineAndProcessAndThreads += (1 + machine.NumProcesses);
                    if (machine.Collapsed)
                        machine.Expand();

                    foreach (var process in machine.Processes)
                    { 
                        numMachineAndProcessAndThreads += process.NumThreads;
                        if (process.Collapsed)
                            process.Expand();

                        foreach(var thread in process.Threads)
                        {
                            thread.Collapse(true);
                        }
                    }
                }

                var diff = numMachineAndProcessAndThreads - numVisibleItems;
                NumVisibleItemsChanged(diff, VisibleItemChangeCause.ItemCollapseExpand, 0);
            }

            InvalidateVisual();
            UpdateScrollPosition();
        }

        /// <summary>
        /// Reapplying the current offset clamps it against the new, usually smaller, extent and
        /// recomputes the top item.
        /// </summary>
        private void UpdateScrollPosition()
        {
            SetVerticalOffset(VerticalOffset);
        }

        /// <summary>
        /// Pages move by a whole scaled viewport, unlike keyboard paging, which moves by rows.
        /// </summary>
        public void PageUp()
        {
            SetVerticalOffset(VerticalOffset - ViewportHeight);
        }

        public void PageDown()
        {
            SetVerticalOffset(VerticalOffset + ViewportHeight);
        }

        public void PageLeft()
        {
            SetHorizontalOffset(HorizontalOffset - ViewportWidth);
        }

        public void PageRight()
        {
            SetHorizontalOffset(HorizontalOffset + ViewportWidth);
        }

        /// <summary>
        /// The hosting ScrollViewer sets this through IScrollInfo. Until it does, rendering still
        /// works, but timer refreshes, scroll-bar updates and the non-addition refreshes in
        /// NumVisibleItemsChanged are skipped.
        /// </summary>
        public ScrollViewer ScrollOwner
        {
            get
            {
                return owner;
            }
            set
            {
                owner = value;
            }
        }

        /// <summary>
        /// NaN becomes 0. The lower clamp runs last, so when the viewport is wider than the extent
        /// the offset ends at 0. For example, an extent of 2770 with a 3000 viewport gives -230,
        /// then 0.
        /// </summary>
        public void SetHorizontalOffset(double offset)
        {
            if (double.IsNaN(offset))
                offset = 0;

            this.scrollOffset.X = offset;
            if (scrollOffset.X > ExtentWidth - ViewportWidth)
                scrollOffset.X = ExtentWidth - ViewportWidth;
            if (scrollOffset.X < 0)
                scrollOffset.X = 0;

            InvalidateVisual();
        }

        /// <summary>
        /// Does nothing before SetModel. The model maps a row number to the item shown on that row.
        /// </summary>
        private void UpdateTopItem(int topRow)
        {
            if (model == null)
                return;
            _topItem = model.ItemAtRow(topRow);
        }

        /// <summary>
        /// Clamped like the horizontal offset, then the top row is the offset divided by the row
        /// height, truncated. For example, 100 / 18 gives row 5. The remainder is left for OnRender
        /// to draw as a partial row.
        /// </summary>
        public void SetVerticalOffset(double offset)
        {
            if (double.IsNaN(offset))
                offset = 0;

            scrollOffset.Y = offset;
            if (scrollOffset.Y > ExtentHeight - ViewportHeight)
                scrollOffset.Y = ExtentHeight - ViewportHeight;
            if (scrollOffset.Y < 0)
                scrollOffset.Y = 0;

            var topRow = (int)(scrollOffset.Y / RowHeight);
            UpdateTopItem(topRow);
            InvalidateVisual();
        }

        public double HorizontalOffset
        {
            get { return scrollOffset.X; }
        }

        public double VerticalOffset
        {
            get { return scrollOffset.Y; }
        }

        /// <summary>
        /// Falls back to 500 before a ScrollOwner is attached. Dividing by the scale means zooming
        /// in shows fewer rows, for example 300 units for a 600-pixel owner at scale 2.
        /// </summary>
        public double ViewportHeight
        {
            get
            {
                if (ScrollOwner == null)
                    return 500;
                return ScrollOwner.ActualHeight / scale;
            }
        }

        /// <summary>
        /// Without an owner the width is 0, so horizontal clamping then limits the offset to the
        /// full extent width.
        /// </summary>
        public double ViewportWidth
        {
            get
            {
                if (ScrollOwner == null)
                    return 0;
                return ScrollOwner.ActualWidth / scale;
            }
        }

        #region Event Handlers
        private void FrameworkElement_MouseWheel(object sender, MouseWheelEventArgs e)
        {

        }

        #endregion

        public void FindComplete(FindCriteria findCriteria)
        {
        }

        public void FindProgressUpdate(FindCriteria findCriteria, double progress)
        {
        }
    }
}
