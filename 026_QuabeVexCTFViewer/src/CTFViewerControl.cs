/*
 * Shows a CTF trace in a virtual-mode list view and routes loading, merging, unmerging, filtering,
 * finding and bookmarking through CTFTrace calls that report back through ViewUpdatedCallback, or
 * through FileLoadedCallback, which ends by calling it. That callback adopts any new trace,
 * reports progress to the host form and uses Invoke to run InitializeList on the control's thread
 * with the record count of TraceRecords2. InitializeList resets the record cache, sets the virtual
 * list size, restores a selection and updates the status labels, the host's filters and the menu.
 * The list view then pulls rows through CacheVirtualItems, which fills _viewCache for a contiguous
 * index window, and RetrieveVirtualItem, which builds each row through the indexer and
 * CreateListItem. Every host call goes through ParentForm cast to ICTFViewerHost and is skipped
 * when there is no parent form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Threading;

namespace QuabeVex.CTF.Viewer
{

    /// <summary>
    /// The CTF.Viewer control provides a GUI to aid the viewing of CTF trace files.
    /// 
    /// This control must be used with the property grid which displays details of a single
    /// trace record.  The property grid is specified by setting the <b>PropertyGrid</b>
    /// property on the viewer instance.
    /// </summary>
    public partial class CTFViewerControl : UserControl
    {
        /// <summary>
        /// Current trace: set by the first ViewUpdatedCallback that carries a different trace and
        /// cleared by CloseFile. Bookmarks, Filters, the find, filter and copy methods and the
        /// cache handler read it directly, so they need a loaded trace.
        /// </summary>
        private CTFTrace _trace;
        /// <summary>
        /// The cache window is inclusive, with both ends holding indexes into TraceRecords2. -1 for
        /// both means an empty cache, and InitializeList returns the window to that state.
        /// </summary>
        private int _viewCacheStartIndex = -1;
        private int _viewCacheEndIndex = -1;
        /// <summary>
        /// Holds the record for list index i at position i - _viewCacheStartIndex. For example,
        /// with a window of 100..140, index 120 is at position 20.
        /// </summary>
        private List<CTFTraceRecord> _viewCache = new List<CTFTraceRecord>();

        /// <summary>
        /// Set to the trace's TraceRecords when a new trace is adopted. InitializeList reads it
        /// only to compute the "Lines Hidden" count.
        /// </summary>
        private List<CTFTraceRecord> _view;

        private PropertyGrid _propertyGrid;
        private CTFFindForm _findForm;
        /// <summary>
        /// True while ToggleFilteredView has a filtered view active. DisplayLine uses it to decide
        /// how to map a trace line number to a list position.
        /// </summary>
        private bool _compressedView;
        /// <summary>
        /// File names stored in upper case, so IsLoaded matches them regardless of case.
        /// </summary>
        private ArrayList _loadedFileNames;
        /// <summary>
        /// Set when a find bookmarks its results. The next ViewUpdatedCallback that re-initializes
        /// the list asks the host to refresh its bookmarks and then clears the flag.
        /// </summary>
        private bool _bookmarksUpdated;
        /// <summary>
        /// Set before FindByFilter2 or BookmarkByFilter2 starts. It is cleared only by a
        /// ViewUpdatedCallback that carries a trace with records. While it is set, ShowFindDialog
        /// and FindNextRecord refuse to start another search.
        /// </summary>
        private bool _findInProgress;

        /// <summary>
        /// Cached delegate that ViewUpdatedCallback passes to Invoke so that InitializeList runs on
        /// the control's thread.
        /// </summary>
        private InitializeListDelegate _initializeListDelegate;
        private ListViewEnabledStateDelegate _listViewEnabledStateDelegate;

        /// <summary>
        /// Registers the file name before the list exists. Nothing is loaded here: LoadFromFile
        /// starts the load. With no trace yet, UpdateToolbar disables the merge, unmerge and
        /// annotation items.
        /// </summary>
        public CTFViewerControl(string fileName)
        {
            _loadedFileNames = new ArrayList();
            _loadedFileNames.Add(fileName.ToUpper());
            InitializeComponent();

            Dock = DockStyle.Fill;
            _initializeListDelegate = new InitializeListDelegate(this.InitializeList);
            _listViewEnabledStateDelegate = new ListViewEnabledStateDelegate(this.ListViewEnabledState);

            UpdateToolbar();
        }

        /// <summary>
        /// Returns true only when the name was not already present, so adding a name twice leaves a
        /// single entry.
        /// </summary>
        public bool AddLoadedFilename(string fileName)
        {
            if (!IsLoaded(fileName))
            {
                _loadedFileNames.Add(fileName.ToUpper());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Linear scan over the upper-cased names. For example, "c:\logs\a.ctb" matches a stored
        /// "C:\LOGS\A.CTB".
        /// </summary>
        public bool IsLoaded(string fileName)
        {
            IEnumerator ie = _loadedFileNames.GetEnumerator();
            string toFind = fileName.ToUpper();
            while (ie.MoveNext())
            {
                if (toFind.CompareTo((string)ie.Current) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Update the disabled state of toolbar buttons
        /// </summary>
        private void UpdateToolbar()
        {
            // With no trace, every trace-dependent menu item is disabled and the method returns
            // early.
            bool fileIsOpen = (_trace != null);

            mergeToolStripMenuItem.Enabled = fileIsOpen;

            if (fileIsOpen == false)
            {
                unmergeToolStripMenuItem.Enabled = false;
                applyAnnotationFileToolStripMenuItem.Enabled = false;
                return;
            }

            applyAnnotationFileToolStripMenuItem.Enabled = true;

            // A null collection means nothing has been merged, so the unmerge submenu is emptied
            // and disabled.
            CTFTrace[] traceCollection = _trace.MergedTraceCollection;

            if (traceCollection == null)
            {
                unmergeToolStripMenuItem.DropDownItems.Clear();
                unmergeToolStripMenuItem.Enabled = false;
                return;
            }

            // Enable the unmerge menu
            unmergeToolStripMenuItem.Enabled = true;

            // Add all merged files to sub menu
            unmergeToolStripMenuItem.DropDownItems.Clear();
            // The submenu is rebuilt from scratch on every call, including each selection change.
            // Each item's Name is the trace source, which UnmergeFromFile later uses as the lookup
            // key, and its Tag is the CTFTrace to remove.
            foreach (CTFTrace tf in traceCollection)
            {
                ToolStripMenuItem tsi = new ToolStripMenuItem();
                unmergeToolStripMenuItem.DropDownItems.Add(tsi);
                tsi.Name = tf.TraceSource;
                tsi.Text = tf.TraceSource;
                tsi.Tag = tf;
                tsi.Click += new EventHandler(unmergeFileToolStripMenuItem_Click);
            }
        }

        /// <summary>
        /// Skips an empty list. In virtual mode, Items.Count reflects VirtualListSize.
        /// </summary>
        private void InitializeColumns()
        {
            if (listViewControl.Items.Count == 0)
            {
                return;
            }

            // BeginUpdate and EndUpdate keep the width changes to a single repaint. A width of -2
            // asks the list view to size the column automatically.
            listViewControl.BeginUpdate();
            foreach (ColumnHeader ch in listViewControl.Columns)
            {
                ch.Width = -2; // auto size to column's contents
            }
            listViewControl.EndUpdate();
        }

        /// <summary>
        /// Called on every resize. Only the last column is re-sized, so it keeps tracking the
        /// control's width.
        /// </summary>
        private void UpdateColumns()
        {
            if (listViewControl.Columns.Count > 0)
            {
                listViewControl.Columns[listViewControl.Columns.Count - 1].Width = -2; // auto size to column's contents
            }
        }

        private void ListViewEnabledState(bool active)
        {
            listViewControl.Enabled = active;
        }

        /// <summary>
        /// The wait cursor and the disabled context menu set here are restored by InitializeList
        /// once the first view arrives. The load itself runs inside CTFTrace and reports through
        /// both callbacks.
        /// </summary>
        public void LoadFromFile(string filename, bool fileWatch)
        {
            Application.UseWaitCursor = true;
            contextMenu.Enabled = false;
            CTFTrace.LoadTraceFromFile(filename, new CTFTrace.TraceCallback(FileLoadedCallback), new CTFTrace.ViewCallback(ViewUpdatedCallback), fileWatch);
        }

        /// <summary>
        /// Completion handler for load, merge and unmerge. It registers every file listed in the
        /// generation table's address tables, so that IsLoaded also recognizes merged files. It
        /// then re-initializes the view and notifies the host.
        /// </summary>
        private void FileLoadedCallback(CTFTrace trace)
        {
            // Either the table or its list may be null, and in that case no names are added.
            CTFRecordAddressTable addrTable = trace.GenerationTable;
            if (addrTable != null)
            {
                List<CTFRecordAddressTable> addrTables = addrTable.RecordAddressTables;
                if (addrTables != null)
                {
                    IEnumerator ieTables = addrTables.GetEnumerator();
                    while (ieTables.MoveNext())
                    {
                        AddLoadedFilename(((CTFRecordAddressTable)ieTables.Current).Filename);
                    }
                }
            }

            // Update the view
            ViewUpdatedCallback(trace, "Ready", 0, -1);

            // Update the form so things are disabled (such as find)
            ICTFViewerHost parentForm = (ICTFViewerHost)this.ParentForm;
            if (parentForm != null)
            {
                parentForm.UpdateControlState();
                parentForm.WriteToOutputWindow("Trace file load completed");
            }
        }

        /**
         * ViewUpdatedCallback
         *
         * This method is called from a different thread when a trace file is first loaded.  The list view
         * items are not initialized until this method is called.  The post-filtered data is also updated.
         */
        private void ViewUpdatedCallback(CTFTrace trace, string progressText, int progressPercent, int selectedLine)
        {
            // Any exception raised here or inside the invoked InitializeList is written to the
            // console and not rethrown to the caller.
            try
            {
                // Trace is only set for notifications during the intial file load
                if (trace != null && trace != _trace)
                {
                    _trace = trace;
                    _view = _trace.TraceRecords;
                }

                ICTFViewerHost parentForm = (ICTFViewerHost)this.ParentForm;
                if (parentForm != null)
                {
                    parentForm.UpdateProgressBar(progressText, progressPercent);
                }

                // The list is rebuilt only when the view has at least one record. An empty filter
                // result therefore leaves the previous rows and cache in place.
                if (trace != null && _trace != null && _trace.TraceRecords2.Count > 0)
                {
                    // Update the bookmark column if necessary
                    //
                    if (_bookmarksUpdated)
                    {
                        parentForm.UpdateBookmarks();
                        _bookmarksUpdated = false;
                    }

                    // Update the form so things are enabled (such as find-in-progress)
                    //
                    if (_findInProgress)
                    {
                        _findInProgress = false;
                    }

                    // Invoke runs InitializeList on the control's thread and waits for it, passing
                    // the new row count and the line to select.
                    this.Invoke(_initializeListDelegate, new object[] { _trace.TraceRecords2.Count, selectedLine });
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + " " + e.StackTrace);
            }
        }

        public bool CompressedView
        {
            get
            {
                return _compressedView;
            }
        }

        /// <summary>
        /// Acts as a toggle. When the view is already filtered, it switches back to the full view.
        /// Otherwise it builds a single filter from the trace and shows the filtered view.
        /// </summary>
        public void CompressBookmarks()
        {
            if (_compressedView)
            {
                ToggleFilteredView(null);
                return;
            }

            List<CTFRecordFilter> filters = new List<CTFRecordFilter>();
            filters.Add(new CTFRecordFilter(null, null, true, -1, null, -1, _trace));
            ToggleFilteredView(filters);
        }

        /// <summary>
        /// Clears the trace's bookmarks, then rebuilds the list through ViewUpdatedCallback,
        /// keeping the selection. The bookmark column is re-sized and the host's bookmark list is
        /// refreshed.
        /// </summary>
        public void ClearBookmarks()
        {
            listViewControl.BeginUpdate();

            // Reset the bookmark indicator
            CTFTrace.ClearBookmarks2(_trace);
            ViewUpdatedCallback(_trace, null, 0, -1);

            // Refresh the view
            columnBookmark.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            ICTFViewerHost parentForm = (ICTFViewerHost)this.ParentForm;
            if (parentForm != null)
            {
                parentForm.UpdateBookmarks();
            }
            listViewControl.Invalidate();
            listViewControl.EndUpdate();
        }

        /// <summary>
        /// A non-empty filter list starts an asynchronous ViewByFilter2 that reports through
        /// ViewUpdatedCallback. A null or empty list clears the trace's filtered flag and rebuilds
        /// the full view immediately.
        /// </summary>
        public void ToggleFilteredView(List<CTFRecordFilter> filters)
        {
            if (filters != null && filters.Count > 0)
            {
                _compressedView = true;
                _trace.ViewByFilter2(null, filters, new CTFTrace.ViewCallback(this.ViewUpdatedCallback));
            }
            else
            {
                _compressedView = false;
                _trace.FilteredViewFlag = false;
                ViewUpdatedCallback(_trace, null, 0, -1);
            }
        }

        /// <summary>
        /// Does nothing without a loaded trace. The merge finishes through FileLoadedCallback,
        /// which registers the new file names and rebuilds the list.
        /// </summary>
        public void MergeFromFile(string filename)
        {
            if (_trace == null)
            {
                return;
            }

            listViewControl.Enabled = false;

            ICTFViewerHost parent = (ICTFViewerHost)this.ParentForm;
            if (parent != null)
            {
                string buffer = string.Format("Merging BINFILE \"{0}\" into {1}.", filename, _trace.TraceSource);
                parent.WriteToOutputWindow(buffer);
            }
            Application.UseWaitCursor = true;
            contextMenu.Enabled = false;
            _trace.MergeTraceFromFile(filename, new CTFTrace.TraceCallback(FileLoadedCallback));
        }

        /// <summary>
        /// The file name is the unmerge menu item's key, which is the trace source set by
        /// UpdateToolbar. The CTFTrace to remove is taken from that item's Tag.
        /// </summary>
        public void UnmergeFromFile(string filename)
        {
            if (_trace == null)
            {
                return;
            }

            listViewControl.Enabled = false;

            ICTFViewerHost parent = (ICTFViewerHost)this.ParentForm;
            if (parent != null)
            {
                string buffer = string.Format("Unmerging BINFILE \"{0}\" from {1}.", filename, _trace.TraceSource);
                parent.WriteToOutputWindow(buffer);
            }
            Application.UseWaitCursor = true;
            contextMenu.Enabled = false;

            ToolStripItem tsi = null;
            // Any exception from the lookup or the unmerge is swallowed. In that case the menu
            // item stays in the submenu.
            try
            {
                // Unmerge the trace
                tsi = unmergeToolStripMenuItem.DropDownItems[filename];
                _trace.UnmergeTrace((CTFTrace)tsi.Tag, new CTFTrace.TraceCallback(FileLoadedCallback));

                // Remove it from the dropdown menu
                unmergeToolStripMenuItem.DropDownItems.Remove(tsi);
            }
            catch
            {
            }
        }

        public CTFTrace Trace
        {
            get
            {
                return _trace;
            }
        }

        /// <summary>
        /// Returns null when no trace is loaded or nothing has been merged. Otherwise it returns
        /// each merged trace's source in collection order.
        /// </summary>
        public string[] MergedTraces
        {
            get
            {
                if (_trace == null)
                {
                    return null;
                }
                CTFTrace[] traceCollection = _trace.MergedTraceCollection;
                if (traceCollection == null)
                {
                    return null;
                }
                int size = traceCollection.GetLength(0);
                string[] collection = new string[size];
                for (int i = 0; i < size; i++)
                {
                    collection[i] = traceCollection[i].TraceSource;
                }
                return collection;
            }
        }

        /// <summary>
        /// A virtual list is emptied by setting its size to zero. The trace reference is then
        /// dropped and a collection is forced so that its records can be reclaimed. The property
        /// grid is cleared so it no longer shows a record from the closed file.
        /// </summary>
        public void CloseFile()
        {
            listViewControl.BeginUpdate();

            // Clear existing items (a virtual list is emptied through its size)
            if (listViewControl.VirtualMode) listViewControl.VirtualListSize = 0;
            else listViewControl.Items.Clear();

            _trace = null;

            GC.Collect();

            // Clear the PropertyGrid
            if (_propertyGrid != null)
            {
                _propertyGrid.SelectedObject = null;
            }

            listViewControl.EndUpdate();
        }

        /// <summary>
        /// Set by the host. When it is null, selection changes simply skip showing record details.
        /// </summary>
        public PropertyGrid PropertyGrid
        {
			get
			{
				return _propertyGrid;
			}
			set
			{
				_propertyGrid = value;
			}
        }

        /// <summary>
        /// Bookmarks, Bookmarks2 and Filters pass straight through to the current trace.
        /// </summary>
        public List<CTFTraceRecord> Bookmarks
        {
			get
			{
				return _trace.Bookmarks;
			}
		}

        public List<CTFTraceRecord> Bookmarks2
        {
            get
            {
                return _trace.Bookmarks2;
            }
        }

        public List<CTFRecordFilter> Filters
        {
			get
			{
				return _trace.Filters;
			}
		}

        /// <summary>
        /// Serves RetrieveVirtualItem for each visible row. An index inside the cache window is
        /// read from _viewCache, and any other index is read directly from TraceRecords2.
        /// </summary>
        public ListViewItem this[int index]
        {
            get
            {
                // Any failure while building the item is written to the console, and an empty
                // item is returned to the list view.
                try
                {
                    CTFRecord record;
                    if (index >= _viewCacheStartIndex && index <= _viewCacheEndIndex)
                    {
                        record = _viewCache[index - _viewCacheStartIndex];
                    }
                    else
                    {
                        record = (CTFRecord)_trace.TraceRecords2[index];
                    }

                    // A missing record, like any failure below, produces a row of six empty
                    // subitems, one for each column.
                    if (record == null)
                    {
                        return new ListViewItem(new string[6]);
                    }

                    // Deserialize all items INCLUDING annotation
                    if (record.Type == CTFRecord.RecordType.CTF_TRACE_RECORD)
                    {
                        ((CTFTraceRecord)record).DeSerializeAllItems();
                    }
                    else if (record.Type == CTFRecord.RecordType.CTF_TRACE_RECORD_2)
                    {
                        ((CTFTraceRecord2)record).DeSerializeAllItems();
                    }

                    // Records are fully deserialized first so that CreateListItem can use their
                    // annotations.
                    return CTFViewerControl.CreateListItem((CTFTraceRecord) record);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                return new ListViewItem(new string[6]);
            }
        }

        /// <summary>
        /// Builds one row. The component and event annotations replace the raw values when present.
        /// Each data value is followed by a space, so the values "1" and "2" become "1 2 ".
        /// </summary>
        public static ListViewItem CreateListItem(CTFTraceRecord traceRec)
        {
            string componentData = traceRec.ComponentAnnotation;
            if (componentData == null)
            {
                componentData = traceRec.InternalComponent;
            }

            string eventData = traceRec.EventAnnotation;
            if (eventData == null)
            {
                eventData = traceRec.InternalEvent;
            }

            string dataData = "";
            if (traceRec.EventData.Count > 0)
            {
                StringBuilder dataStrBuilder = new StringBuilder();
                foreach (CTFTraceData data in traceRec.EventData)
                {
                    dataStrBuilder.Append(data.Value);
                    dataStrBuilder.Append(" ");
                }
                dataData = dataStrBuilder.ToString();
            }

            {
                {
                    {
                        {
                            // The first cell is left null because the bookmark column shows only
                            // the item's image.
                            string[] itemValues = new String[6]
                                {
                                    null, 
                                    traceRec.Time,
                                    componentData, 
                                    traceRec.Thread, 
                                    eventData, 
                                    dataData};

                            // UseItemStyleForSubItems is set to false so each subitem can be
                            // styled separately.
                            ListViewItem listviewRecord = new ListViewItem(itemValues);
                            listviewRecord.UseItemStyleForSubItems = false;
                            listviewRecord.Checked = true;

                            // If it is a target record set it to TARGET level
                            // otherwise set to item's trace level
                            CTFTraceRecord.CTFTraceLevel traceLevel = (CTFTraceRecord.CTFTraceLevel)System.Convert.ToInt16(traceRec.InternalTraceLevel);
                            // The level's numeric value is used directly as the state image index
                            // for DEBUG through ERROR. FATAL uses the TARGET image, and any other
                            // value uses UNKNOWN.
                            switch (traceLevel)
                            {
                                case CTFTraceRecord.CTFTraceLevel.DEBUG:
                                case CTFTraceRecord.CTFTraceLevel.INFO:
                                case CTFTraceRecord.CTFTraceLevel.WARN:
                                case CTFTraceRecord.CTFTraceLevel.ERROR:
                                    listviewRecord.StateImageIndex = (int)traceLevel;
                                    break;
                                case CTFTraceRecord.CTFTraceLevel.FATAL:
                                    listviewRecord.StateImageIndex = (int)CTFTraceRecord.CTFTraceLevel.TARGET;
                                    break;
                                default:
                                    listviewRecord.StateImageIndex = (int)CTFTraceRecord.CTFTraceLevel.UNKNOWN;
                                    break;
                            }

                            // Set the bookmark icon
                            if (traceRec.Bookmark)
                            {
                                listviewRecord.ImageIndex = (int)CTFTraceRecord.CTFImageIndex.BOOKMARK;
                            }
                            else
                            {
                                listviewRecord.ImageIndex = (int)CTFTraceRecord.CTFImageIndex.NOBOOKMARK;
                            }

                            // To speed up population, set custom data of a tag
                            listviewRecord.Tag = traceRec;

                            // The Tag carries the record, which selection, bookmarking, copying,
                            // find and IsLineVisible read back.
                            return listviewRecord;
                        }
                    }
                }
            }
        }

        /**
         * Data Population
         * 
         * All data population methods and the delegates which call them are chained. The chain must all execute on the UI thread
         * to avoid creating the following exception (which typically occurs on seemingly unrelated UI component's methods):
         *
         * Invoking a control on the wrong thread is disallowed.  The UI control's properties and methods may only be invoked on
         * the main thread.
         */
        private delegate void InitializeListDelegate(int size, int position);
        /// <summary>
        /// Runs on the control's thread, either through Invoke or directly. The cache is discarded
        /// because its indexes refer to the previous list.
        /// </summary>
        private void InitializeList(int size, int position)
        {
            lock (this)
            {
                _viewCache.Clear();
                _viewCacheEndIndex = -1;
                _viewCacheStartIndex = -1;

                // Reset the item count and index. Clearing the items of a virtual list does
                // nothing under .NET and throws under Mono, so it is done only for a plain list.
                if (!listViewControl.VirtualMode) listViewControl.Items.Clear();
                // Setting the virtual size makes the list request rows again through
                // CacheVirtualItems and RetrieveVirtualItem.
                listViewControl.VirtualListSize = size;

                Application.UseWaitCursor = false;
                contextMenu.Enabled = true;

                if (size > 0)
                {
                    // With position -1, the current selection is kept if it still fits the new
                    // size. Otherwise the first row is used. For example, a selection of 500 with
                    // a new size of 300 resets to 0.
                    if (position == -1)
                    {
                        int selLine = (listViewControl.SelectedIndices.Count == 0) ? 0 : listViewControl.SelectedIndices[0];
                        position = (selLine < size) ? selLine : 0;
                    }
                    // The list scrolls only when the target is not already on screen. Selecting
                    // and focusing it then raises SelectedIndexChanged, which updates the property
                    // grid.
                    if (IsLineVisible(position) == false)
                    {
                        listViewControl.TopItem = listViewControl.Items[position];
                    }
                    columnBookmark.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);

                    listViewControl.Refresh();
                    listViewControl.Items[position].Selected = true;
                    listViewControl.Items[position].Focused = true;
                    InitializeColumns();
                }

                // Shown is the size of the current view. Hidden is the trace's TraceRecords count
                // minus the _view count.
                toolStripStatusLabelLinesShown.Text = string.Format("Lines Shown: {0}     ", _trace.TraceRecords2.Count);
                toolStripStatusLabelLinesHidden.Text = string.Format("Lines Hidden: {0}", _trace.TraceRecords.Count - _view.Count);

                ICTFViewerHost parentForm = (ICTFViewerHost)this.ParentForm;
                if (parentForm != null)
                {
                    parentForm.UpdateFilters();
                }

                // The list starts hidden in the designer and is shown from the first
                // initialization onward. The menu is refreshed last so it reflects any merged
                // traces.
                listViewControl.Visible = true;
                listViewControl.Focus();
                UpdateToolbar();
            }
        }

        public void ApplyAnnotationFile(string fileName)
        {
        }

        /// <summary>
        /// Selects and scrolls to a trace line. In the full view, the line number is used directly
        /// as the list position.
        /// </summary>
        public void DisplayLine(int traceLineNumber)
        {
            int position = 0;

            if (!_compressedView)
            {
                position = traceLineNumber;
            }
            else
            {
                // If lineNumber is outside of the current line number range (unfiltered view)
                // then create a new filter and show it
                bool requeryRequired = false;
                // In the filtered view, a line outside the first and last shown line numbers adds
                // a filter for that line to the current filters and requeries the view.
                if (_trace.TraceRecords2.Count > 0)
                {
                    CTFTraceRecord firstRec = (CTFTraceRecord)_trace.TraceRecords2[0];
                    CTFTraceRecord lastRec = (CTFTraceRecord)_trace.TraceRecords2[_trace.TraceRecords2.Count - 1];

                    if (traceLineNumber < firstRec.LineNumber || traceLineNumber > lastRec.LineNumber)
                    {
                        requeryRequired = true;
                    }
                }
                if (requeryRequired)
                {
                    List<CTFRecordFilter> filters = new List<CTFRecordFilter>(_trace.Filters);
                    filters.Add(new CTFRecordFilter(null, null, false, -1, "", traceLineNumber, _trace));
                    _trace.ViewByFilter2(null, filters, new CTFTrace.ViewCallback(this.ViewUpdatedCallback));
                }

                // Find the item's list index
                for (int _i = 0; _i < _trace.TraceRecords2.Count; _i++)
                {
                    CTFTraceRecord traceRecord = (CTFTraceRecord)_trace.TraceRecords2[_i];
                    if (traceRecord.LineNumber == traceLineNumber)
                    {
                        break;
                    }
                    position += 1;
                }
            }

            if (_trace.TraceRecords2.Count > 0 && position < _trace.TraceRecords2.Count)
            {
                ListViewItem lineItem = listViewControl.Items[position];
                if (IsLineVisible(position) == false)
                {
                    listViewControl.TopItem = lineItem;
                }
                columnBookmark.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);

                listViewControl.Refresh();
                lineItem.Focused = true;
                lineItem.Selected = true;
            }
        }

        private bool IsLineVisible(int lineNumber)
        {
            if (_trace.TraceRecords2.Count > 0)
            {
                // Size of visible lines =  listviewControl.ClientSize.Height / TopItem.Bounds.Height;
                ListViewItem topItem = listViewControl.TopItem;
                CTFTraceRecord traceRec = (CTFTraceRecord) topItem.Tag;
                if (lineNumber < traceRec.LineNumber)
                {
                    return false;
                }

                int itemHeight = topItem.Bounds.Height;
                int clientAreaHeight = listViewControl.ClientRectangle.Height;
                int viewableLineCount = clientAreaHeight / itemHeight;
                int maxViewableLineNumber = traceRec.LineNumber + (viewableLineCount - 1);

                if (maxViewableLineNumber < lineNumber)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sizes the control to fill its new parent's client area.
        /// </summary>
        private void CTFViewerControl_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                Size = this.Parent.ClientSize;
            }
        }

        private void listViewControl_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = this[e.ItemIndex];
        }

        /// <summary>
        /// Shows the focused record in the property grid only when that item is also selected. The
        /// toolbar is refreshed on every change, which rebuilds the unmerge submenu.
        /// </summary>
        private void listViewControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListView lv = (ListView)sender;
            ListViewItem focusedItem = lv.FocusedItem;
            if ((focusedItem != null) && (_propertyGrid != null) && focusedItem.Selected) 
            {
                _propertyGrid.SelectedObject = (CTFTraceRecord)focusedItem.Tag;
                _propertyGrid.ExpandAllGridItems();
            }
            UpdateToolbar();
        }

        /// <summary>
        /// Re-runs the selection handler so the property grid shows this control's focused record
        /// again when the control is entered.
        /// </summary>
        private void CTFViewerControl_Enter(object sender, System.EventArgs e)
        {
            this.listViewControl_SelectedIndexChanged(this.listViewControl, EventArgs.Empty);
        }

        /// <summary>
        /// Only a plain F9 with no modifiers toggles the bookmark. The event is then marked
        /// handled.
        /// </summary>
        private void listViewControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Keyboard based bookmark
            if (e.KeyCode == System.Windows.Forms.Keys.F9 && !e.Alt && !e.Control && !e.Shift)
            {
                ListViewItem focusedItem = listViewControl.FocusedItem;

                BookmarkItem(focusedItem);

                // Event handled
                e.Handled = true;
            }
        }

        private delegate void ListViewEnabledStateDelegate(bool active);

        /// <summary>
        /// Merges only when the chosen file exists.
        /// </summary>
        private void mergeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (mergeFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(mergeFileDialog.FileName))
                {
                    MergeFromFile(mergeFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// The sender's Name holds the trace source that UpdateToolbar assigned, which
        /// UnmergeFromFile uses to find the menu item.
        /// </summary>
        private void unmergeFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ToolStripDropDownItem tsmi = (ToolStripDropDownItem)sender;

            UnmergeFromFile(tsmi.Name);
        }

        /// <summary>
        /// The list is rebuilt only when the file exists and the trace returns a non-null
        /// annotation for it. The current selection is kept, or the first row is used when nothing
        /// is selected.
        /// </summary>
        private void applyAnnotationFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (annotationFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(annotationFileDialog.FileName) && _trace.FindAnnotation(annotationFileDialog.FileName) != null)
                {
                    listViewControl.BeginUpdate();
                    listViewControl.Invalidate();
                    int selLine = (listViewControl.SelectedIndices.Count == 0) ? 0 : listViewControl.SelectedIndices[0];
                    InitializeList(_trace.TraceRecords2.Count, selLine);
                    listViewControl.EndUpdate();
                }
            }
        }

        private void CTFViewerControl_SizeChanged(object sender, System.EventArgs e)
        {
            UpdateColumns();
        }

        private void toggleBookmarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BookmarkSelectedRecord();
        }

        public void BookmarkSelectedRecord()
        {
            ListViewItem focusedItem = listViewControl.FocusedItem;
            BookmarkItem(focusedItem);
        }

        /// <summary>
        /// A null item is ignored. The bookmark flag is flipped on the record held in the item's
        /// Tag, and only that row is redrawn.
        /// </summary>
        private void BookmarkItem(ListViewItem item)
        {
            if (item != null)
            {
                CTFTraceRecord rec = (CTFTraceRecord)item.Tag;
                rec.Bookmark = !rec.Bookmark;

                ICTFViewerHost parentForm = (ICTFViewerHost)this.ParentForm;
                if (parentForm != null)
                {
                    parentForm.UpdateBookmarks();
                }
                columnBookmark.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                listViewControl.RedrawItems(item.Index, item.Index, false);
            }
        }

        private void compressBookmarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CompressBookmarks();
        }

        private void compressSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowFindDialog();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyToClipboard();
        }

        /// <summary>
        /// Copies the focused record's text and requires a focused item.
        /// </summary>
        public void CopyToClipboard()
        {
            CTFTraceRecord traceRec = (CTFTraceRecord)listViewControl.FocusedItem.Tag;
            Clipboard.SetText(traceRec.ToString());
        }

        /// <summary>
        /// Only one find may run at a time. The dialog form is created once and reused, so its last
        /// filter remains available to FindNextRecord.
        /// </summary>
        public void ShowFindDialog()
        {
            if (_findInProgress)
            {
                MessageBox.Show("A find is currently in progress and must complete before another may start.", "Find in progress...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (_findForm == null)
            {
                _findForm = new CTFFindForm();
            }

            CTFTraceRecord focusRec = (CTFTraceRecord)listViewControl.FocusedItem.Tag;
            DialogResult result = _findForm.ShowDialog(this, focusRec, null, false);

            if (result == DialogResult.OK)
            {
                Application.UseWaitCursor = true;

                // A plain find searches from the focused row. A bookmarking find marks every
                // match, and _bookmarksUpdated makes the next view update refresh the host's
                // bookmarks.
                if (_findForm.BookmarkResults == false)
                {
                    FindNextRecord();
                }
                else
                {
                    _bookmarksUpdated = true;
                    _findInProgress = true;

                    _trace.BookmarkByFilter2(_findForm.FindFilter, new CTFTrace.ViewCallback(this.ViewUpdatedCallback));
                    int traceCount = _trace.Bookmarks2.Count;
                }
                // The wait cursor is reset right after the search starts, because results arrive
                // later through ViewUpdatedCallback.
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Opens the dialog with a fresh filter. On OK, the new filter's name is written to the
        /// host's output window.
        /// </summary>
        public void AddFilter()
        {
            if (_findForm == null)
            {
                _findForm = new CTFFindForm();
            }

            CTFTraceRecord focusRec = (CTFTraceRecord)listViewControl.FocusedItem.Tag;
            DialogResult dlgResult = _findForm.ShowDialog(this, focusRec, new CTFRecordFilter(), false);
            if (dlgResult == DialogResult.OK)
            {
                ICTFViewerHost parentForm = (ICTFViewerHost)this.ParentForm;
                if (parentForm != null)
                {
                    parentForm.WriteToOutputWindow(string.Format("New filter \"{0}\" created", _findForm.FindFilter.Name));
                }
            }
        }

        /// <summary>
        /// Opens the dialog on the existing filter at that index in editing mode, and logs its name
        /// when confirmed.
        /// </summary>
        public void EditFilter(int index)
        {
            if (_findForm == null)
            {
                _findForm = new CTFFindForm();
            }

            CTFTraceRecord focusRec = (CTFTraceRecord)listViewControl.FocusedItem.Tag;
            DialogResult dlgResult = _findForm.ShowDialog(this, focusRec, this.Filters[index], true);
            if (dlgResult == DialogResult.OK)
            {
                ICTFViewerHost parentForm = (ICTFViewerHost)this.ParentForm;
                if (parentForm != null)
                {
                    parentForm.WriteToOutputWindow(string.Format("Filter \"{0}\" updated", this.Filters[index].Name));
                }
            }
        }

        private void findNextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FindNextRecord();
        }

        /// <summary>
        /// Requires an earlier find, because the filter comes from the reused dialog form. The
        /// search starts at the focused row's index, and the result arrives through
        /// ViewUpdatedCallback, which also clears _findInProgress.
        /// </summary>
        public void FindNextRecord()
        {
            if (_findInProgress)
            {
                MessageBox.Show("A find is currently in progress and must complete before another may start.", "Find in progress...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (_findForm != null)
            {
                Application.UseWaitCursor = true;
                int selectedIndex = listViewControl.FocusedItem.Index;
                _findInProgress = true;
                _trace.FindByFilter2(selectedIndex, _findForm.FindFilter, new CTFTrace.ViewCallback(this.ViewUpdatedCallback));
                Application.UseWaitCursor = false;
            }
            else
            {
                ICTFViewerHost parentForm = (ICTFViewerHost)this.ParentForm;
                if (parentForm != null)
                {
                    parentForm.ShowMessageWindow("Information on a previous find operation cannot be found.  Perform a find operation to enable this feature", MessageBoxIcon.Exclamation);
                }
            }
        }

        private void clearBookmarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearBookmarks();
        }

        /// <summary>
        /// Nothing is done when the requested range is already inside the window. A disjoint range
        /// refills the cache. An overlapping range trims the ends and inserts the missing records.
        /// For example, a window of 100..140 with a request of 120..160 drops 20 records from the
        /// front and appends records 141 to 160 at positions 21 to 40.
        /// </summary>
        private void listViewControl_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            // Populate the cache to support virtual mode
            if (e.StartIndex < _viewCacheStartIndex || e.EndIndex > _viewCacheEndIndex)
            {
                if (e.StartIndex > _viewCacheEndIndex || e.EndIndex < _viewCacheStartIndex)
                {
                    _viewCache.Clear();
                    for (int _i = e.StartIndex; _i <= e.EndIndex; _i++)
                    {
                        _viewCache.Add((CTFTraceRecord)_trace.TraceRecords2[_i]);
                    }
                }
                else
                {
                    if (e.StartIndex > _viewCacheStartIndex)
                    {
                        _viewCache.RemoveRange(0, e.StartIndex - _viewCacheStartIndex);
                        _viewCacheStartIndex = e.StartIndex;
                    }
                    // For example, a window of 100..140 with a request of 90..120 removes 20
                    // records from the end, then inserts records 90 to 99 at positions 0 to 9.
                    if (e.EndIndex < _viewCacheEndIndex)
                    {
                        int killCount = _viewCacheEndIndex - e.EndIndex;
                        _viewCache.RemoveRange(_viewCache.Count - killCount, killCount);
                        _viewCacheEndIndex = e.EndIndex;
                    }
                    // insert tracks the position that index i occupies in the final cache. It
                    // advances for every index, so cached records keep their places.
                    int insert = 0;
                    for (int _i = e.StartIndex; _i <= e.EndIndex; _i++)
                    {
                        if (_i < _viewCacheStartIndex || _i > _viewCacheEndIndex)
                        {
                            _viewCache.Insert(insert, (CTFTraceRecord)_trace.TraceRecords2[_i]);
                        }
                        insert += 1;
                    }
                }
                _viewCacheStartIndex = e.StartIndex;
                _viewCacheEndIndex = e.EndIndex;
            }
        }
    }
}
