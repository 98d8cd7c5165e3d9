using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using QuabeVex.CTF.Viewer.Engine;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using System.ComponentModel;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// Interaction logic for TraceFileViewer.xaml
    /// </summary>
    public partial class TraceFileViewer : UserControl, INotifyPropertyChanged, IModelObserver
    {
        #region Private Fields

        /// <summary>
        /// Virtualized collection of wrappers. It is bound to the model and the UI dispatcher in
        /// OpenFile, so nothing can be fetched before a file is opened.
        /// </summary>
        private TraceEntryCollection _collection = new TraceEntryCollection();
        string filePath;
        Model model;
        Filter activeFilter = Filter.None;
        string status = "Ready";
        public bool AutoScroll;
        System.Action<FindCriteria> findCompleteCallback;
        System.Action<FindCriteria,double> findProgressCallback;
        CtfMainWindow mainWindow;
        public List<ComponentAnnotation> components = new List<ComponentAnnotation>();
        #endregion

        public TraceFileViewer()
        {
            InitializeComponent();
            this.traceListView.OnSelectedItemChanged += TraceListView_OnSelectedItemChanged;
            this.traceListView.SetHandler(new CustomListViewHandler(this));
            // When the underlying TraceObjectCollection has a reset event we will call the cleanup on any active controls.
            // This resets our listview which is on the screen.  This poorly for data virtualization. Instead we will just clear
            // the listview, lets not render stuff that doesnt exist anymore.
            this._collection.CollectionChanged += _collection_CollectionChanged;
        }
        #region event handlers.

        /// <summary>
        /// On Reset the list is cleared rather than re-rendered, so rows that no longer exist are
        /// never requested from the virtualized collection.
        /// </summary>
        private void _collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                this.traceListView.ClearItems();
            }
        }

        private void TraceListView_OnSelectedItemChanged()
        {
            // Tells the viewer to go fetch me the latest and greatest status message for the display.

            PropertyChanged(this, new PropertyChangedEventArgs("SelectedTraceItem"));
        }
        #endregion

        /// <summary>
        /// Returns the Tracing record which the user has highlighted in the listview.
        /// </summary>
        public TraceEntryWrapper SelectedTraceItem
        {
            get
            {
                // A row of -1 means nothing is selected. Any other value indexes
                // TraceEntryCollection, which is keyed by visible row, not by record id.
                if( (int)this.traceListView.SelectedItemIndex == -1 )
                {
                    return null;
                }
                else
                {
                    return (TraceEntryWrapper)this.TraceEntryCollection[(int)this.traceListView.SelectedItemIndex];
                }
            }
        }

        private void treeview_OnFindComplete(FindCriteria criteria)
        {
            this.FindComplete(criteria);
        }

        /// <summary>
        /// Cleanup resources that require it.  We need to notify the threadview so that it can cleanup its
        /// expanded images and woforth.  We also need to stop the background csv parse 
        /// </summary>
        public void Close()
        {
            this.treeview.Cleanup();
            // Finish runs after the tree cleanup. Calling Close before OpenFile hits a null model.
            this.model.Finish();
        }

        /// <summary>
        /// A collection of TracEntryWrappers.  Locally wrapped objects which contain the low level
        /// tracinglibrary csharp objects.  These objects are wrapped and exposed to WPF data binding mechanism.
        /// All of the fields accessed in these wrappers are non-cached, meaning if we expect
        /// to be using it frequently it would be performanct improve if we cached the value 
        /// in the TraceEnryWrapper rather than getting it again and again.  For example the current design
        /// will call TraceEnryWrapper.Component, which does the following chain of commands,
        ///     - gets the model which is holding all parsed annotation info
        ///     - gets a componment from the annotation file (which is incurring a lookup against the value in the file).
        ///     - Gets the string value for the listview.
        /// </summary>
        public TraceEntryCollection TraceEntryCollection
        {
            get{ return this._collection; }
        }


        /// <summary>
        /// Accessor for the Control containing the trace tracing items.
        /// </summary>
        public CustomListView ListView
        {
            get { return this.traceListView; }
        }

        /// <summary>
        /// Returns the selection control which is currently being shown.
        /// </summary>
        public object SelectedView
        {
            get
            {
                // Tab index 1 is the tree tab, as laid out in the XAML. Reordering the tabs would
                // change which view is reported.
                if (((TabItem)mainTabControl.Items[1]).IsSelected)
                {
                    return this.treeview;
                }
                return this.traceListView;
            }
        }

        /// <summary>
        /// This method will open the file and create the model so that we can work with it.
        /// </summary>
        /// <param name="fileName"></param>
        public void OpenFile(string fileName, bool activeTraceFile)
        {
            filePath = fileName;
            // The file is shared for ReadWrite so a writer can keep appending to an active trace
            // file while it is viewed. The header is validated before any annotation or model
            // setup.
            FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            Model.ValidateHeader(stream);

            //Get the annotation file locations from the registry
            List<AnnotationLocation> annotationFileLocations = AnnotationLocation.LoadFromRegistry();
            List<string> metadataFolders = new List<string>(); 
            foreach (AnnotationLocation location in annotationFileLocations)
            {
                metadataFolders.Add(location.ToString());
            }
            
            IAnnotationMgr annotationMgr = new AnnotationMgr(metadataFolders.ToArray());

            // The model starts with the current ActiveFilter. The collection and tree are given
            // the model before this viewer registers as an observer.
            model = new Model(stream, annotationMgr, activeTraceFile, this.ActiveFilter);
            _collection.SetModel(model,this.Dispatcher);
            treeview.SetModel(model);

            // I want updates from the model when someone calls the StartLoadFile.
            model.AddObserver(this);
        }

        /// <summary>
        /// Set annotation file locations and load metadata.
        /// </summary>
        /// <param name="annotationFileLocations"></param>
        public void SetAnnotationFileLocations(string[] annotationFileLocations)
        {
            this.model.SetAnnotationFileLocations(annotationFileLocations);
            this.treeview.Refresh(true);
            this._collection.Refresh();
        }

        /// <summary>
        /// Accessor for the TreeView widget which is showing the organized data.
        /// </summary>
        public ProcessThreadTreeView ThreadView
        {
            get
            {
                return this.treeview;
            }
        }

        /// <summary>
        /// By applying a filter we ensure that the operation fails if the key/value pairs are
        /// not in the file.
        /// 
        /// When the filter is changed we restart the model.  This allows us to minimize the work
        /// load in the core load so that we can avoid carrying around the key/value data for
        /// each trace entry wrapper.
        /// </summary>
        public Filter ActiveFilter
        {
            get
            {
                return this.activeFilter;
            }
            set
            {
                Filter filter = value;
                if (filter == null)
                {
                    filter = Filter.None;
                }
                // Reference inequality is checked first and Equals second. This skips the restart
                // when an equal but separate Filter is assigned, while the new instance is still
                // stored and change notification is still raised.
                if (this.activeFilter != filter)
                {
                    bool filterChanged = true;
                    if (activeFilter.Equals(filter))
                    {
                        filterChanged = false;
                    }
                    this.activeFilter = filter;
                    if (filterChanged)
                    {
                        // The model is restarted only when filtering is enabled in the main
                        // window. Otherwise the filter is stored and applied the next time it is
                        // used. The collection is cleared first so stale rows are not served while
                        // the model restarts.
                        if (MainWindow != null && MainWindow.FilteringEnabled)
                        {
                            // Turning the filter off will restart the model, assuming we are doing compressed tracing
                            // should be very quick to change them back and forth.
                            _collection.Clear();
                            this.model.Restart(this.activeFilter);
                        }
                    }

                    if (this.PropertyChanged != null)
                    {
                        this.PropertyChanged(this, new PropertyChangedEventArgs("ActiveFilter"));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Id of the TraceEnry in the file, as opposed to the TraceFileViewer index which is
        /// used in several places to find the TraceEntryWrapper object which is currently selected.
        /// </summary>
        public int SelectedRecordId
        {
            get
            {
                int selectedRecordId = 0;
                if (this.SelectedView.GetType() == typeof(CustomListView))
                {
                    CustomListView list = (CustomListView)this.SelectedView;
                    long selectedIndex = list.SelectedItemIndex;
                    // The list row is converted to its file record id. The tree already reports a
                    // record id, so it needs no conversion.
                    selectedRecordId = this.model.GetRecordIdFromRow((int)selectedIndex);
                }
                else
                {
                    selectedRecordId = this.treeview.SelectedIndex;
                }
                return selectedRecordId;
            }
        }
        /// <summary>
        /// Returns the visible row of the trace entry with the specified record id.
        /// </summary>
        /// <param name="recordId">The index into the file of the trace entry.</param>
        /// <returns>The visible row of the trace entry.</returns>
        public int GetRowIdOfRecordId(int recordId)
        {
            return this.model.GetRowFromTraceRecordId(recordId);
        }

        /// <summary>
        /// This method will find and select the tracing entry at the specified index.  If we do not find
        /// the trace entry in the current view, we return false.
        /// </summary>
        /// <param name="traceEntryIndex">The index into the file of the trace entry.  We fetch the 'visible row' for that entry and call into SelectRow()</param>
        /// <returns></returns>

        public bool SelectTraceEntry(int traceEntryIndex)
        {
            if (this.SelectedView == this.treeview)
            {
                // The tree may not contain the entry yet while loading goes on, so a pool thread
                // polls up to 20 times at 100 ms intervals, about 2 seconds in all. Selection is
                // marshalled to the UI thread. True is returned at once, before the result is
                // known.
                System.Threading.ThreadPool.QueueUserWorkItem((o) =>
                {
                    // Try up to several times for the TraceEntry to be in our records
                    for (int retries = 0; retries < 20; retries++)
                    {
                        TraceEntryInfo eInfo = this.treeview.GetTraceEntryItem(traceEntryIndex);
                        if (null == eInfo)
                        {
                            // Still waiting for the trace entry to be in record
                            Thread.Sleep(100);
                            continue;
                        }
                        else
                        {
                            this.Dispatcher.BeginInvoke(new Action(()=>
                            {
                                this.treeview.SelectItem(eInfo);
                            }));
                        }
                        break;
                    }
                });
                return true;
            }
            // The record id is converted to a visible row. -1 means the filter hides the record.
            int rowId = this.model.GetRowFromTraceRecordId(traceEntryIndex);

            if (rowId == -1)
            {
                // This should never happen, if there is a trace file record which is not displayed
                // then we have failed to sync the records displayed correctly.
                return false;
            }
            return SelectRow(rowId);
        }

        /// <summary>
        /// This method will find, and select, the inportant row in the listview so 
        /// that the collection knows who to fetch.  
        /// 
        /// For example, if the Collection is asked for item N and N is not in the local cache then we will
        /// need to get N-x, N-x+1 ... N+x+1, N+x from the csv file.  When we fillthe collection we
        /// start filling around TopItemIndex.
        /// 
        /// If the user changes the selected item then we will fetch the values associated with
        /// that selection as long as its greater than ItemsInViewport * 2 else we ok and
        /// fetch TopItemIndex + (ItemsInViewport / 2).
        /// 
        /// 
        /// </summary>
        /// <param name="rowNumber"></param>
        public bool SelectRow(int rowNumber)
        {
            // In tree view a negative row is not rejected. The row is passed straight to the
            // model.
            if (this.SelectedView == this.treeview)
            {
                this.treeview.SelectedItem = model.ItemAtRow(rowNumber);
                this.treeview.BringItemIntoView(this.treeview.SelectedItem);
                return true;
            }

            if (rowNumber < 0)
            {
                return false;
            }
            this.traceListView.SelectedItemIndex = rowNumber;
            return true;
        }

        /// <summary>
        /// The number of items which we should try to scroll by when the user clicks 'Page down'
        /// </summary>
        private int PageScrollSize
        {
            get
            {
                Decorator border = (Decorator)VisualTreeHelper.GetChild(this.traceListView, 0);
                ScrollViewer scrollViewer = (ScrollViewer)border.Child;
                // The viewport height is taken in items, which holds only when the list scrolls by
                // item. One row is kept for overlap, with at least 1: a viewport of 1 gives 1, and
                // 30 gives 29.
                int itemsPerPage = ((int)scrollViewer.ViewportHeight) - 1;
                if (itemsPerPage == 0) itemsPerPage = 1;
                return itemsPerPage;
            }
        }
        /// <summary>
        /// The first visible item in the list control, as reported by the ScrollViewer.
        /// </summary>
        private int TopItemIndex
        {
            get
            {
                Decorator border = (Decorator)VisualTreeHelper.GetChild(this.traceListView, 0);
                ScrollViewer scrollViewer = (ScrollViewer)border.Child;
                // With item-based scrolling the vertical offset is the index of the first visible
                // item.
                return (int)scrollViewer.ContentVerticalOffset;
            }
        }

        /// <summary>
        /// Active trace enable flag.  Once the file has loaded if the user selects this then
        /// we will enable reading trace data repeadily from the file to update the tracing list.
        /// </summary>
        public bool ActiveTraceEnabled
        {
            get
            {
                return model.IsActiveTracingEnabled;
            }
            set
            {
                model.EnableActiveTraceFile(value);
                // Raised directly, not through the dispatcher, so this setter is expected to run
                // on the UI thread.
                PropertyChanged(this, new PropertyChangedEventArgs("ActiveTraceEnabled"));
            }

        }

        /// <summary>
        /// The file name, shortened name ex 'blah.csv'
        /// </summary>
        public string FileName
        {
            get
            {
                return System.IO.Path.GetFileName(filePath);
            }
        }

        /// <summary>
        /// The full path to the current csv file loaded into this window.
        /// </summary>
        public string FullFilePath
        {
            get
            {
                return this.filePath;
            }
        }

        public void Find(string text, bool matchCase, bool matchError, bool matchWarning, bool searchUp, Action<FindCriteria> completionCallback, Action<FindCriteria,double> progressCallback)
        {
            this.findCompleteCallback = completionCallback;
            this.findProgressCallback = progressCallback;
            FindCriteria criteria = new FindCriteria();
            criteria.CaseSensitive = matchCase;
            criteria.Forward = !searchUp;
            criteria.SearchTerm = text;
            criteria.MatchError = matchError;
            criteria.MatchWarning = matchWarning;

            // Searching starts from the row currently selected in the visible view. In tree view
            // with no selected item the search starts from -1, as it does in the list.
            if (this.SelectedView == this.treeview)
            {
                criteria.Row = this.treeview.SelectedItem == null ? -1 : this.treeview.SelectedItem.RowNumber;
                criteria.TreeSearch = true;
            }
            else
            {
                criteria.Row = this.traceListView.SelectedItemIndex;
            }
            this.model.Find(criteria);
        }

        public void CancelFind()
        {
            this.model.CancelFind();
        }



        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.SelectedView == this.treeview)
            {
                this.treeview.KeyDown(e.Key);
            }
        }

        #region Event handlers.

        /// <summary>
        /// Implementation of INotifyPropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This method is called by the Model when the find operation in the model is complete.  Find
        /// works in a background thread, when done we need to forward the message back
        /// to the main form so it can update, for example, its progress bar.
        /// </summary>
        /// <param name="findCriteria"></param>
        public void FindComplete(FindCriteria findCriteria)
        {
            if (this.findCompleteCallback != null)
            {
                this.findCompleteCallback(findCriteria);
            }
        }

        public void FindProgressUpdate(FindCriteria findCriteria,double progress)
        {
            if (this.findProgressCallback != null)
            {
                this.findProgressCallback(findCriteria,progress);
            }
        }


        /// <summary>
        /// This method is called by the tracing model whenever we know of a change.  For example when
        /// we start loading the model we will send an event here.  We use these events to update
        /// our local collection of TraceEntrys and allow the UI to track along with changes to
        /// to manage the blocks we watch.  This method is called in a background thread, the model takes responsibility
        /// for creating the thread and in most instances, since state changes must be made on the UI Thread
        /// we jump back and forth between the background thread and the UI thread.
        /// </summary>
        /// <param name="changeEvent"></param>
        public void ModelChange(ChangeEvent changeEvent)
        {
            switch (changeEvent.GetEventType())
            {
                case ChangeEventTypes.ModelCreated:
                    break;
                case ChangeEventTypes.ModelLoadComplete:
                    break;
                case ChangeEventTypes.LoadAnnotationFile:
                    this.Status = string.Format(UI.Resources.Main.MESSAGE_LOADING_ANNOTATION_FILE, (string)changeEvent.GetEventData());
                    break;
                case ChangeEventTypes.TraceEntryLoaded:
                    // All the trace entries in csv or blf files will be sent as index = -1, meaning that we should start at the end
                    // of our collection and add the objects directly. When we are live updating trace file we will have something of an
                    // index, in that case we should not add but re-fetch the trace entry from the model.
                    Engine.TraceEntry entry = (Engine.TraceEntry)changeEvent.GetEventData();                    
                    // RecordNum is -1 for records appended during a normal load and an index when
                    // a live file updates an existing record. UpdateItem handles both cases.
                    this._collection.UpdateItem(changeEvent.RecordNum, entry);
                    this.traceListView.OnItemUpdated(changeEvent.RecordNum);
                    break;
                case ChangeEventTypes.LoadComplete:
                    this.Status = "Ready";
                    break;
                case ChangeEventTypes.LoadStart:
                    this.Status = string.Format(UI.Resources.Main.MESSAGE_LOADING_TRACE_ENTRIES);
                    break;
                case ChangeEventTypes.ModelClosed:
                    break;
                case ChangeEventTypes.ResetListView:
                    // Together with clearing components, this empties the view before the model
                    // reloads.
                    this.traceListView.ItemCount = 0;
                    components.Clear();
                    break;
                case ChangeEventTypes.ComponentChanged:
                    components.Add(changeEvent.GetEventData() as Engine.ComponentAnnotation);
                    break;
            }
        }
        /// <summary>
        /// Changing between tabs we must load the selected item so the user sees it.
        /// We also make sure not to lose any new tracing events which have been added by
        /// the background thread wile the selection was active in the other view.
        /// 
        /// By checking the SelectedTraceItem.Index we are ensuring that the active item
        /// is loaded into the TraceEntryCollection cache meaning that the TraceEntryWrappers
        /// are present and can be displayed in the listview using data virtualization requests at 
        /// collection[index].
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // AddedItems is checked for a count before it is read. SelectionChanged also bubbles up from
            // child selectors, and their items are not tabs, so neither branch matches for them.
            if (e.AddedItems.Count > 0 && e.AddedItems[0] == this.ListViewTab && e.RemovedItems.Count > 0 && e.RemovedItems[0] == this.TreeViewTab)
            {
                // Moving from tree to list converts the tree's record id to a visible row
                // before selecting it.
                SelectRow(this.model.GetRowFromTraceRecordId(this.treeview.SelectedId));
            }

            if (e.AddedItems.Count > 0 && e.AddedItems[0] == this.TreeViewTab && e.RemovedItems.Count > 0 && e.RemovedItems[0] == this.ListViewTab)
            {
                TraceEntryWrapper item = SelectedTraceItem;

                if (item == null)
                {
                    return;
                }
                this.treeview.SelectItem(item);
            }
            
            // The increment filter status span is displayed on the treeview or listview 
            // depending on the one that is visible
            PropertyChanged(this, new PropertyChangedEventArgs("SelectedView"));
        }

        #endregion

        private void ScrollViewer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = treeview.KeyDown(e.Key);
        }

        protected void HandleBookmarkClick(object sender, RoutedEventArgs e)
        {
            if (sender.GetType() != typeof(ListViewItem))
            {
                return;
            }

            ((TraceEntryWrapper)((ListViewItem)sender).Content).ToggleBookmark();
        }

        public CtfMainWindow MainWindow
        {
            get
            {
                if (mainWindow != null)
                {
                    return mainWindow;
                }

                DependencyObject element = this;
                // The walk continues to the root after a match, so the outermost CtfMainWindow
                // wins. A null result is not cached and the search repeats on the next call.
                while (element != null)
                {
                    if (element.GetType() == typeof(CtfMainWindow))
                    {
                        mainWindow = (CtfMainWindow)element;
                    }
                    element = VisualTreeHelper.GetParent(element);
                }
                return mainWindow;
            }
        }


        //This method returns the text of all the columns concatenated together with a tab character as delimeters.
        internal string GetItemAsText(TraceEntryWrapper item)
        {
            string copyString = string.Empty;
            CustomListView listView = this.SelectedView as CustomListView;
            foreach (ColumnInfo column in listView.ColumnInfo)
            {
                string colText = listView.Handler.GetItemTextInColumn(item, column.Name);
                // Empty columns are skipped entirely and leave no tab, so column positions shift
                // between rows. Every non-empty column, including the last, ends with a tab.
                if (colText.Length > 0)
                {
                    copyString += colText;
                    copyString += "\t";  //adding tab to seperate columns
                }

            }
            return copyString;
        }

        //This method returns the text of all columns of the selected item in the CustomListView as a string concatenated using tab character.
        internal string GetSelectedItemAsText()
        {
            if (this.SelectedView is CustomListView)
            {
                TraceEntryWrapper item = this.SelectedTraceItem;
                if(item != null)
                    return GetItemAsText(item);
            }
            return string.Empty;
        }

        //This method returns the text of all the items in view, one line per item.
        internal string GetItemsInViewAsText()
        {
            string copyString = string.Empty;
            CustomListView listView = this.SelectedView as CustomListView;
            if (listView != null)
            {
                // The bound is exclusive, so ItemsInViewport rows are copied. If any row is
                // not loaded, the whole result is empty rather than partial.
                for (int i = (int)listView.TopItemIndex; i < (listView.TopItemIndex + listView.ItemsInViewport);i++ )
                {
                    TraceEntryWrapper item = (TraceEntryWrapper)this.TraceEntryCollection[i];
                    if (item == null)
                        return string.Empty;
                    copyString += GetItemAsText(item);
                    copyString += System.Environment.NewLine;
                }
            }
            return copyString;
        }
#region Properties

        public string Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
                // Notification is posted to the dispatcher because ModelChange sets Status from a
                // background thread. The field itself is written on the calling thread.
                this.Dispatcher.BeginInvoke(
                    new System.Action(
                        () => {
                            PropertyChanged(this, new PropertyChangedEventArgs("Status")); })
                        );
            }
        }
#endregion
    }
}
