/*
 * Runs a multi-tab viewer for CTF trace files, where every tab holds one CTFViewerControl at
 * Controls[0] and the menus, property grid, bookmark list and filter list always act on the
 * selected tab's viewer. A file has to pass an existence check and a header check before a tab is
 * created for it. Once the tab exists, loading is handed to the viewer. The ICTFViewerHost methods
 * can be called from any thread, so each one first re-posts itself to the UI thread with
 * BeginInvoke. After that, the method refreshes the menus, status bar or lists from whichever
 * viewer is active at that moment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace QuabeVex.CTF.Viewer.Executable {
    /// <summary>
    /// The main form of the Windows Forms viewer. Each trace file named on the command line or
    /// opened from the File menu gets a tab holding a CTFViewerControl; the form shows the focused
    /// record in a property grid and keeps the output window, bookmark and filter lists and progress
    /// bar that the control reports to through ICTFViewerHost. The two streams take the console
    /// output and errors of the loader threads.
    /// </summary>
    public partial class CTFViewerFrame : Form, ICTFViewerHost {
        /// <summary>
        /// Console output and errors are redirected before any control exists. AutoFlush writes
        /// each line to its stream at once rather than holding it in the writer's buffer.
        /// </summary>
        public CTFViewerFrame(FileStream outStream, FileStream errorStream, string[] args) {
            Console.SetOut(new StreamWriter(outStream) { AutoFlush = true });
            Console.SetError(new StreamWriter(errorStream) { AutoFlush = true });
            InitializeComponent();
            _args = args;
            // The handle does not exist yet, so InvokeRequired is false and this runs directly.
            // With no tab open, every menu item it sets starts disabled.
            UpdateControlState();
        }

        /// <summary>
        /// Holds the command-line file names until OnShown opens them.
        /// </summary>
        private string[] _args;

        /// <summary>
        /// Holds the filters from the last Apply, as one list for the whole form rather than one
        /// per tab. UpdateFilters compares against it by reference, so only those same filter
        /// objects come back checked.
        /// </summary>
        private List<CTFRecordFilter> _appliedFilters = new List<CTFRecordFilter>();

        /// <summary>
        /// The files of the command line are opened once the window is up, because the loader
        /// threads report back through the window handle.
        /// </summary>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            foreach (string fileName in _args) {
                OpenFile(fileName);
            }
        }

        /// <summary>
        /// The viewer of the selected tab, or null when no file is open.
        /// </summary>
        public CTFViewerControl ActiveViewer {
            get {
                TabPage page = tabControl.SelectedTab;
                // A page with no controls also gives null. Any other page is assumed to hold a
                // CTFViewerControl first, because OpenFile is the only place shown that adds tabs.
                return (page != null && page.Controls.Count > 0) ? (CTFViewerControl)page.Controls[0] : null;
            }
        }

        /// <summary>
        /// A CTF trace starts with a header record (type 0) whose signature is "MFTRACE ".
        /// </summary>
        public static bool IsTraceFile(string fileName) {
            try {
                // FileShare.ReadWrite lets the check open a file that another process still holds
                // open for reading or writing.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                    CTFBinaryReader reader = new CTFBinaryReader(fs, null);
                    // The first value is read and discarded, so that the next read lands on the
                    // record type.
                    reader.ReadCompX16();
                    short type = reader.ReadCompX16();
                    // Both parts must match. A type-0 record whose next 8 ASCII characters differ
                    // from "MFTRACE " is rejected.
                    return type == (short)CTFRecord.RecordType.CTF_HEADER_RECORD
                        && reader.ReadString(8, Encoding.ASCII) == "MFTRACE ";
                }
            } catch (IOException) {
                // A file that cannot be opened or read counts as not a trace, so OpenFile reports
                // it as such. Exceptions of other types reach the caller.
                return false;
            } catch (UnauthorizedAccessException) {
                return false;
            }
        }

        /// <summary>
        /// Returns true both when a new tab starts loading and when the file is already open.
        /// Returns false only after showing a message.
        /// </summary>
        public bool OpenFile(string fileName) {
            if (!File.Exists(fileName)) {
                ShowMessageWindow(string.Format("The file \"{0}\" cannot be found.", fileName), MessageBoxIcon.Exclamation);
                return false;
            }
            if (!IsTraceFile(fileName)) {
                ShowMessageWindow(string.Format("The file \"{0}\" is not a CTF trace file.", fileName), MessageBoxIcon.Exclamation);
                return false;
            }
            // When a file is already open, its tab is selected instead of opening a second copy.
            foreach (TabPage page in tabControl.TabPages) {
                if (((CTFViewerControl)page.Controls[0]).IsLoaded(fileName)) {
                    tabControl.SelectedTab = page;
                    return true;
                }
            }
            CTFViewerControl viewer = new CTFViewerControl(fileName);
            // The viewer is given the form's single property grid, which every tab shares.
            viewer.PropertyGrid = propertyGrid;
            TabPage tab = new TabPage(Path.GetFileName(fileName));
            tab.ToolTipText = fileName;
            tab.Controls.Add(viewer);
            tabControl.TabPages.Add(tab);
            // The tab is selected before loading starts, so ActiveViewer returns this viewer while
            // the load reports back.
            tabControl.SelectedTab = tab;
            WriteToOutputWindow(string.Format("Loading \"{0}\".", fileName));
            // This returns once loading has been handed to the viewer. Progress and completion
            // arrive later through UpdateProgressBar and UpdateControlState.
            viewer.LoadFromFile(fileName, false);
            return true;
        }

        #region ICTFViewerHost

        public void UpdateControlState() {
            if (InvokeRequired) {
                // BeginInvoke queues the call on the UI thread and returns at once, so the calling
                // thread does not wait for the refresh.
                BeginInvoke(new MethodInvoker(UpdateControlState));
                return;
            }
            CTFViewerControl viewer = ActiveViewer;
            // Close only needs a tab. The other commands also need the viewer's Trace, so they
            // stay disabled while a file is open but not yet loaded.
            bool loaded = viewer != null && viewer.Trace != null;
            closeToolStripMenuItem.Enabled = viewer != null;
            mergeToolStripMenuItem.Enabled = loaded;
            findToolStripMenuItem.Enabled = loaded;
            findNextToolStripMenuItem.Enabled = loaded;
            toggleBookmarkToolStripMenuItem.Enabled = loaded;
            clearBookmarksToolStripMenuItem.Enabled = loaded;
            compressBookmarksToolStripMenuItem.Enabled = loaded;
            addFilterToolStripMenuItem.Enabled = loaded;
            applyFiltersToolStripMenuItem.Enabled = loaded;
            UpdateBookmarks();
            UpdateFilters();
        }

        public void WriteToOutputWindow(string text) {
            if (InvokeRequired) {
                BeginInvoke(new Action<string>(WriteToOutputWindow), text);
                return;
            }
            outputTextBox.AppendText(text + Environment.NewLine);
        }

        public void UpdateProgressBar(string progressText, int progressPercent) {
            if (InvokeRequired) {
                BeginInvoke(new Action<string, int>(UpdateProgressBar), progressText, progressPercent);
                return;
            }
            // The control reports the end of a load, search or filter with no text.
            statusLabel.Text = progressText ?? "Ready";
            // Setting Value outside Minimum..Maximum throws, so the percentage is clamped first.
            // With the default 0..100 range, 130 shows as 100 and -5 as 0.
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, progressPercent));
        }

        public void UpdateBookmarks() {
            if (InvokeRequired) {
                BeginInvoke(new MethodInvoker(UpdateBookmarks));
                return;
            }
            // The list is rebuilt from scratch on each call, so the Bookmarks2 of the current tab
            // replace whatever an earlier tab showed.
            bookmarksListBox.Items.Clear();
            CTFViewerControl viewer = ActiveViewer;
            if (viewer != null && viewer.Trace != null) {
                foreach (CTFTraceRecord record in viewer.Bookmarks2) {
                    bookmarksListBox.Items.Add(new BookmarkItem(record));
                }
            }
        }

        public void UpdateFilters() {
            if (InvokeRequired) {
                BeginInvoke(new MethodInvoker(UpdateFilters));
                return;
            }
            filtersListBox.Items.Clear();
            CTFViewerControl viewer = ActiveViewer;
            if (viewer != null && viewer.Trace != null) {
                foreach (CTFRecordFilter filter in viewer.Filters) {
                    // The filters of the view shown stay checked.
                    int index = filtersListBox.Items.Add(new FilterItem(filter));
                    // The list index of each filter equals its index in viewer.Filters.
                    // filtersListBox_DoubleClick relies on this when it passes the index to
                    // EditFilter.
                    filtersListBox.SetItemChecked(index, _appliedFilters.Exists(f => (object)f == filter));
                }
            }
        }

        public void ShowMessageWindow(string message, MessageBoxIcon icon) {
            if (InvokeRequired) {
                BeginInvoke(new Action<string, MessageBoxIcon>(ShowMessageWindow), message, icon);
                return;
            }
            // Each message is also copied to the output window, so it stays visible after the box
            // is dismissed.
            WriteToOutputWindow(message);
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, icon);
        }

        #endregion

        /// <summary>
        /// A bookmarked record in the bookmark list: its line, time and component.
        /// </summary>
        private class BookmarkItem {
            public readonly CTFTraceRecord Record;

            public BookmarkItem(CTFTraceRecord record) {
                Record = record;
            }

            public override string ToString() {
                return string.Format("{0}: {1} {2} {3}", Record.LineNumber, Record.Time, Record.InternalComponent, Record.InternalEvent);
            }
        }

        /// <summary>
        /// Wraps a filter so the checked list shows its Name while keeping the filter object for
        /// Apply.
        /// </summary>
        private class FilterItem {
            public readonly CTFRecordFilter Filter;

            public FilterItem(CTFRecordFilter filter) {
                Filter = filter;
            }

            public override string ToString() {
                return Filter.Name;
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e) {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK) {
                // Multiselect is on, so every chosen file goes through OpenFile and gets its own
                // tab or reselects an existing one.
                foreach (string fileName in openFileDialog.FileNames) {
                    OpenFile(fileName);
                }
            }
        }

        private void mergeToolStripMenuItem_Click(object sender, EventArgs e) {
            CTFViewerControl viewer = ActiveViewer;
            if (viewer != null && openFileDialog.ShowDialog(this) == DialogResult.OK) {
                // Only FileName is merged, which is the first file selected even when several are
                // chosen.
                if (!IsTraceFile(openFileDialog.FileName)) {
                    ShowMessageWindow(string.Format("The file \"{0}\" is not a CTF trace file.", openFileDialog.FileName), MessageBoxIcon.Exclamation);
                    return;
                }
                viewer.MergeFromFile(openFileDialog.FileName);
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e) {
            CTFViewerControl viewer = ActiveViewer;
            if (viewer != null) {
                // The viewer's file is closed before its tab is removed. UpdateControlState then
                // refreshes the menus and lists for whichever tab remains, or for none.
                viewer.CloseFile();
                tabControl.TabPages.Remove(tabControl.SelectedTab);
                UpdateControlState();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e) {
            if (ActiveViewer != null) ActiveViewer.ShowFindDialog();
        }

        private void findNextToolStripMenuItem_Click(object sender, EventArgs e) {
            if (ActiveViewer != null) ActiveViewer.FindNextRecord();
        }

        private void toggleBookmarkToolStripMenuItem_Click(object sender, EventArgs e) {
            if (ActiveViewer != null) ActiveViewer.BookmarkSelectedRecord();
        }

        private void clearBookmarksToolStripMenuItem_Click(object sender, EventArgs e) {
            if (ActiveViewer != null) ActiveViewer.ClearBookmarks();
        }

        private void compressBookmarksToolStripMenuItem_Click(object sender, EventArgs e) {
            if (ActiveViewer != null) ActiveViewer.CompressBookmarks();
        }

        private void addFilterToolStripMenuItem_Click(object sender, EventArgs e) {
            if (ActiveViewer != null) {
                ActiveViewer.AddFilter();
                // The list is refreshed so the new filter appears unchecked.
                UpdateFilters();
            }
        }

        /// <summary>
        /// Shows only the records that pass one of the checked filters; with none checked, all.
        /// </summary>
        private void applyFiltersToolStripMenuItem_Click(object sender, EventArgs e) {
            CTFViewerControl viewer = ActiveViewer;
            if (viewer == null) return;
            List<CTFRecordFilter> filters = new List<CTFRecordFilter>();
            foreach (FilterItem item in filtersListBox.CheckedItems) {
                filters.Add(item.Filter);
            }
            // The checked set is saved before the view changes, so later rebuilds of the filter
            // list keep these entries checked.
            _appliedFilters = filters;
            viewer.ToggleFilteredView(filters);
        }

        private void filtersListBox_DoubleClick(object sender, EventArgs e) {
            int index = filtersListBox.SelectedIndex;
            // The first filters are the trace's built-in ones, which are not edited.
            if (ActiveViewer != null && index >= CTFTrace.ReadOnlyFilterCount) {
                ActiveViewer.EditFilter(index);
                UpdateFilters();
            }
        }

        /// <summary>
        /// Goes to the bookmarked record.
        /// </summary>
        private void bookmarksListBox_DoubleClick(object sender, EventArgs e) {
            // With nothing selected, `as` gives null and the double-click does nothing.
            BookmarkItem item = bookmarksListBox.SelectedItem as BookmarkItem;
            if (ActiveViewer != null && item != null) {
                ActiveViewer.DisplayLine(item.Record.LineNumber);
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
            // The grid still shows a record from the previous tab, so it is cleared before the new
            // tab's state is loaded.
            propertyGrid.SelectedObject = null;
            UpdateControlState();
        }

        private void CTFViewerFrame_FormClosing(object sender, FormClosingEventArgs e) {
            // The file of every open tab is closed, not just the one that is selected.
            foreach (TabPage page in tabControl.TabPages) {
                ((CTFViewerControl)page.Controls[0]).CloseFile();
            }
        }
    }
}
