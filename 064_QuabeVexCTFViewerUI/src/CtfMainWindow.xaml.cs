/*
 * Hosts the trace viewer's main surface: a tab per open trace file, a shared filter list, a
 * bookmark list and a recent-files list, with every menu and keyboard action routed through the
 * RoutedCommand bindings declared at the end. The constructor loads bookmarks and filters from the
 * newest versioned settings folder that has them, writes them back under the latest version,
 * restores recent files and starts a timer. Every 100 ms that timer marshals onto the UI thread to
 * resync the selected viewer's row count and repaint its list. Bookmark navigation, find and close
 * actions all resolve the target through SelectedFileViewer, which reads the tab control's
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using Microsoft.Win32;

using QuabeVex.CTF.Viewer.Engine;
using QuabeVex.CTF.Viewer.UI.Resources;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// Interaction logic for CtfMainWindow.xaml
    /// </summary>
    public partial class CtfMainWindow : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Owner handed to every dialog this control opens; it must be set by the host before any
        /// dialog command runs.
        /// </summary>
        public Window MainWindow;
        private FilterManager _filterManager;
        /// <summary>
        /// Fires on a thread-pool thread, so its handler must go through the Dispatcher before
        /// touching any control.
        /// </summary>
        private System.Timers.Timer refreshTimer;
        /// <summary>
        /// Guards the timer handler so a tick that arrives while the previous one is still running
        /// is skipped rather than queued.
        /// </summary>
        private object lockobj = new Object();
        /// <summary>
        /// Cleared while the filter list is being rebuilt in btnCreateFilterClick and exposed
        /// through FilteringEnabled.
        /// </summary>
        private bool _filteringEnabled = true;
        private ObservableCollection<TraceFileViewer> openFiles = new ObservableCollection<TraceFileViewer>();
        private ObservableCollection<string> recentFiles = new ObservableCollection<string>();
        private string status;
        /// <summary>
        /// Created lazily by the Find command and then reused, so its search text and options
        /// survive between openings.
        /// </summary>
        private FindDialog findDialog;

        public CtfMainWindow()
        {
            // Controls from the XAML, including tabControl, exist only after this call, so
            // everything below must come after it.
            InitializeComponent();
            Status = "Ready";


            try
            {
                // load the bookmarks
                string bookmarkFilePath = GetLatestExistingBookmarkPath();
                // A null path means no version folder had a bookmark file, and the manager is left
                // as it is.
                if (!string.IsNullOrEmpty(bookmarkFilePath))
                    Engine.Model.BookmarkManager.LoadFromFile(bookmarkFilePath);
                // Writes the bookmarks back under the latest version's folder, so data found under
                // an older version is carried forward to the current one.
                PersistBookmarks();

                // load the filters
                FilterManager = new FilterManager();
                string filterFilePath = GetLatestExistingCtfFilterPath();
                if (!string.IsNullOrEmpty(filterFilePath))
                {
                    // The stream is opened read-only and closed as soon as the filters are read,
                    // so PersistFilters below can recreate the same file.
                    var fs = File.Open(filterFilePath, FileMode.Open, FileAccess.Read);
                    FilterManager.DeserializeFromXml(fs);
                    fs.Close();
                }
                // As with bookmarks, saves the filters just loaded into the latest version's
                // folder.
                PersistFilters();

                // do a dummy create to preload the colors
                FindDialog dialog = new FindDialog(this, "");
                dialog.PersistStrings();

                // Reads the annotation locations and immediately stores them again, which rewrites
                // the registry values in their current form.
                AnnotationLocation.SaveToRegistry(AnnotationLocation.LoadFromRegistry());
            }
            catch (Exception)
            {
                // Any failure above skips the remaining steps; this guarantees a filter manager
                // still exists so the filter commands and combo have something to work on.
                if (_filterManager == null)
                    FilterManager = new FilterManager();
            }

            // Runs outside the try, so a failure loading settings does not stop the recent-files
            // list from being restored.
            RestoreRecentFiles();

            refreshTimer = new System.Timers.Timer(100);
            refreshTimer.Enabled = true;
            refreshTimer.Elapsed += new ElapsedEventHandler(RefreshTimer_Elapsed);
        }

        private void RefreshTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // TryEnter does not block: if a previous tick still holds the lock, this tick does
            // nothing.
            if (Monitor.TryEnter(lockobj))
            {
                try
                {
                    // Invoke blocks this timer thread until the UI work finishes, which keeps the
                    // lock held for the whole repaint.
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        if (SelectedFileViewer == null)
                            return;

                        // Copies the collection's current count into the list view so rows
                        // appended to the trace since the last tick become visible.
                        SelectedFileViewer.traceListView.ItemCount = SelectedFileViewer.TraceEntryCollection.Count;
                        PropertyChanged(this, new PropertyChangedEventArgs("ItemCount"));

                        SelectedFileViewer.traceListView.Refresh(true);
                    }));
                }
                finally
                {
                    Monitor.Exit(lockobj);
                }
            }
        }

        /// <summary>
        /// Row count of the selected file's trace collection, or -1 when no file is selected or it
        /// has no collection yet.
        /// </summary>
        public long ItemCount
        {
            get
            {
                if ((SelectedFileViewer == null) || (SelectedFileViewer.TraceEntryCollection == null))
                    return -1;
                return(SelectedFileViewer.TraceEntryCollection.Count);
            }
        }

        /// <summary>
        /// Setting this raises PropertyChanged so bindings such as the filter combo pick up the new
        /// manager.
        /// </summary>
        public FilterManager FilterManager
        {
            get { return _filterManager; }
            set
            {
                _filterManager = value;
                PropertyChanged(this, new PropertyChangedEventArgs("FilterManager"));
            }
        }

        /// <summary>
        /// Searches CtfRegistry.Versions from last to first and returns the first filter file that
        /// exists on disk, or null when none does. Enumerable.Reverse produces a reversed sequence
        /// without reordering the source. For each version the per-user ApplicationData location is
        /// tried; CommonApplicationData is used only when that path came back empty.
        /// </summary>
        public string GetLatestExistingCtfFilterPath()
        {
            foreach (string version in Enumerable.Reverse(CtfRegistry.Versions))
            {
                string filePath =
                    GetCtfFilterPath(Environment.SpecialFolder.ApplicationData, version);
                if (String.IsNullOrEmpty(filePath))
                    filePath =
                        GetCtfFilterPath(Environment.SpecialFolder.CommonApplicationData, version); ;

                if (File.Exists(filePath))
                    return (filePath);
            }
            return (null);
        }

        /// <summary>
        /// Same search as GetLatestExistingCtfFilterPath but for the bookmark file: newest version
        /// first, per-user folder with a common-folder fallback on an empty path, null if nothing
        /// exists.
        /// </summary>
        public string GetLatestExistingBookmarkPath()
        {
            foreach (string version in Enumerable.Reverse(CtfRegistry.Versions))
            {
                string filePath =
                    GetCtfBookmarkPath(Environment.SpecialFolder.ApplicationData, version);
                if (String.IsNullOrEmpty(filePath))
                    filePath =
                        GetCtfBookmarkPath(Environment.SpecialFolder.CommonApplicationData, version); ;


                if (File.Exists(filePath))
                    return (filePath);
            }
            return (null);
        }

        public bool FilteringEnabled
        {
            get { return (_filteringEnabled); }
            set { _filteringEnabled = value; }
        }



        /// <summary>
        /// Shows the filter dialog and, on OK, replaces the manager's filter list with the dialog's
        /// filters while keeping every open viewer pointing at a filter of the same name. Existing
        /// Filter instances that compare equal are reused so viewers holding them keep a live
        /// object. The active filters are captured before the list is cleared and reassigned
        /// afterwards, then matched by name against the new list; the tab in front gets the filter
        /// chosen in the dialog.
        /// </summary>
        private void btnCreateFilterClick(object sender, RoutedEventArgs e)
        {
            FilterDialog fd = new FilterDialog(this);
            fd.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            fd.Owner = MainWindow;
            if (fd.ShowDialog() == true)
            {
                // filtering is an expensive operation, so
                // disable it until all of the filters have been added.
                _filteringEnabled = false;

                // For each dialog filter, keeps the manager's existing equal instance if there is
                // one, otherwise takes the new one.
                var selectedFilters = new List<Filter>();
                foreach (Filter filter in fd.Filters)
                {
                    Filter sameFilter = _filterManager.Filters.Where(f => { return (f.Equals(filter)); }).FirstOrDefault();
                    if (sameFilter == null)
                        selectedFilters.Add(filter);
                    else
                        selectedFilters.Add(sameFilter);
                }

                // the assignment of the filters must change the active 
                // filter before removing the filters!
                var activeFilters = new Dictionary<TraceFileViewer, Filter>();
                // Snapshot keyed by viewer, so each viewer's choice can be put back after the
                // Clear below.
                foreach (TraceFileViewer viewer in OpenFiles)
                {
                    activeFilters[viewer] = viewer.ActiveFilter;
                }

                _filterManager.Filters.Clear();
                foreach (Filter iterateSelectedFilter in selectedFilters)
                {
                    _filterManager.Filters.Add(iterateSelectedFilter);
                }

                // restore the active filters
                foreach (TraceFileViewer viewer in OpenFiles)
                {
                    // Reassigns the saved filter now that the list has been refilled.
                    viewer.ActiveFilter = activeFilters[viewer];
                }


                _filteringEnabled = true;

                foreach (TraceFileViewer viewer in OpenFiles)
                {
                    // set the active filter of the active viewer to the
                    // selected filter.
                    if ((viewer == SelectedFileViewer) && (fd.SelectedFilter != null))
                    {
                        viewer.ActiveFilter = _filterManager.Filters.Where(f=> { return (f.Name == fd.SelectedFilter.Name); }).FirstOrDefault();
                        continue;
                    }


                    // the filters have been updated, so update the 
                    // other viewers with the appropriate filter
                    Filter newActiveFilter =
                        _filterManager.Filters.Where(f => { return viewer.ActiveFilter != null && string.Equals(f.Name, viewer.ActiveFilter.Name); }).FirstOrDefault();
                    viewer.ActiveFilter = newActiveFilter;
                }

                PersistFilters();
            }
        }


        /// <summary>
        /// Always writes to the latest version's file under per-user ApplicationData;
        /// FileMode.Create truncates any existing file before serialising.
        /// </summary>
        private void PersistFilters()
        {
            string path = GetCtfFilterPath(Environment.SpecialFolder.ApplicationData, CtfRegistry.LatestVersion);
            // CreateDirectory does nothing when the folder already exists, so this is safe to run
            // on every save.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Stream stream = File.Open(path, FileMode.Create);
            _filterManager.SerializeToXml(stream);
            stream.Close();
        }

        /// <summary>
        /// Builds the full path of the filter file for one settings version under the given special
        /// folder, or returns an empty string when no base folder can be found.
        /// </summary>
        public string GetCtfFilterPath(Environment.SpecialFolder folder, string version)
        {
            string programCobolQuabeVexPath;
            // The version string is parsed as a decimal to choose the folder layout: "2.0" or
            // higher uses the first subfolder pattern, "1.0" the second. A version that does not
            // parse as a number throws here.
            if (System.Convert.ToDecimal(version) >= 2)
            {
                programCobolQuabeVexPath = String.Format(@"QuabeVex\Visual COBOL\{0}\mftrace\ctffilters.xml", version);
            }
            else
            {
                programCobolQuabeVexPath = String.Format(@"QuabeVex\Visual COBOL 2010\{0}\mftrace\ctffilters.xml", version);
            }
            string directoryPath = Environment.GetFolderPath(folder);
            // Falls back to the APPDATA environment variable; if that is also unset the method
            // returns an empty string rather than a path.
            if (directoryPath == null)
                directoryPath = Environment.GetEnvironmentVariable("APPDATA");
            if (directoryPath == null)
                return ("");
            // Converts forward slashes to backslashes and strips surrounding double quotes, which
            // a value taken from the environment can carry, before appending the relative path.
            directoryPath = directoryPath.Replace('/', '\\').Trim(new char[] { '"' });
            directoryPath = System.IO.Path.Combine(directoryPath, programCobolQuabeVexPath);
            return (directoryPath);
        }

        /// <summary>
        /// Same construction as GetCtfFilterPath but ending in the bookmark file name; both methods
        /// must keep the same version rule so filters and bookmarks live side by side.
        /// </summary>
        public string GetCtfBookmarkPath(Environment.SpecialFolder folder, string version)
        {
            string programCobolQuabeVexPath;
            if (System.Convert.ToDecimal(version) >= 2)
            {
                programCobolQuabeVexPath = String.Format(@"QuabeVex\Visual COBOL\{0}\mftrace\bookmarks.xml", version);
            }
            else
            {
                programCobolQuabeVexPath = String.Format(@"QuabeVex\Visual COBOL 2010\{0}\mftrace\bookmarks.xml", version);
            }
            string directoryPath = Environment.GetFolderPath(folder);
            // fallback to %APPDATA% env variable if folder path cannot be retrieved
            if (directoryPath == null)
                directoryPath = Environment.GetEnvironmentVariable("APPDATA");
            if (directoryPath == null)
                return ("");
            directoryPath = directoryPath.Replace('/', '\\').Trim(new char[] { '"' });
            directoryPath = System.IO.Path.Combine(directoryPath, programCobolQuabeVexPath);
            return (directoryPath);
        }

        /// <summary>
        /// Reads the combo box directly, so it is null when nothing is selected there; new tabs
        /// start with this filter.
        /// </summary>
        public Filter SelectedFilter
        {
            get { return ((Filter)FilterCombo.SelectedItem); }
        }
        public void SetInitialFocus()
        {
            tabControl.Focus();
        }

        public ObservableCollection<Bookmark> Bookmarks
        {
            get
            {
                return (Engine.Model.BookmarkManager.Bookmarks);
            }
        }

        public ObservableCollection<TraceFileViewer> OpenFiles
        {
            get
            {
                return (openFiles);
            }
        }

        public ObservableCollection<String> RecentFiles
        {
            get
            {
                return (recentFiles);
            }
        }

        /// <summary>
        /// Brings a bookmark's file to the front, opening it first if no tab holds it, then selects
        /// the bookmarked record. Nothing happens if the file cannot be opened.
        /// </summary>
        private void GotoBookmark(Bookmark bookmark)
        {
            TraceFileViewer viewer = GetOpenedFile(bookmark.FileName);
            if (viewer == null)
                viewer = OpenFile(bookmark.FileName);

            if (viewer != null)
            {
                SelectedFileViewer = viewer;
                if (!viewer.SelectTraceEntry(bookmark.RecordId))
                    viewer.SelectTraceEntry(bookmark.RecordId);
            }
        }

        /// <summary>
        /// Walks up the visual tree from the element that was clicked; a double-click anywhere
        /// inside a TextBox is ignored so editing text in a bookmark row does not also jump to it.
        /// </summary>
        protected void HandleDoubleClick(object sender, MouseButtonEventArgs e)
        {
            for (DependencyObject dep = (DependencyObject)e.OriginalSource;
                dep != null;
                dep = System.Windows.Media.VisualTreeHelper.GetParent(dep))
            {
                if (dep.GetType() == typeof(System.Windows.Controls.TextBox))
                    return;
            }

            // The sender is the ListViewItem the handler is attached to, so its Content is the
            // bookmark for that row.
            Bookmark bookmark = (Bookmark)((ListViewItem)(sender)).Content;
            GotoBookmark(bookmark);
        }

        /// <summary>
        /// Matches the full path case-insensitively with the current culture and returns the first
        /// viewer found, or null.
        /// </summary>
        public TraceFileViewer GetOpenedFile(string fileName)
        {
            foreach (TraceFileViewer viewer in OpenFiles)
            {
                if (viewer.FullFilePath.Equals(fileName, System.StringComparison.CurrentCultureIgnoreCase))
                    return (viewer);
            }
            return (null);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            OpenFile(false);
        }

        /// <summary>
        /// Lets the user pick several files at once and opens each in turn; every file is handled
        /// on its own, so one failure does not stop the rest.
        /// </summary>
        private void OpenFile(bool activeTraceFile)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = activeTraceFile ? Main.MESSAGE_TITLE_OPEN_ACTIVE_TRACE_FILE : Main.MESSAGE_TITLE_OPEN_TRACE_FILE;
            openFileDialog.Filter = Main.MESSAGE_OPEN_FILE_DIALOG_FILTER;
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() == false)
                return;

            foreach (string fileName in openFileDialog.FileNames)
            {
                OpenFile(fileName, activeTraceFile);
            }
        }

        /// <summary>
        /// Opens a trace file in a new tab and returns its viewer. It returns null when the file is
        /// missing, when loading throws, or when a tab for that exact path is already open; in that
        /// last case the existing tab is brought to the front instead.
        /// </summary>
        public TraceFileViewer OpenFile(string fileName, bool activeTraceFile = false)
        {
            try
            {
                // Normalises relative paths so the comparison with each tab's FullFilePath below
                // matches the form stored in the viewer.
                fileName = System.IO.Path.GetFullPath(fileName);
                if (!File.Exists(fileName))
                {
                    MessageBox.Show(String.Format(Main.MESSAGE_FILE_NOT_EXIST, fileName), Main.MESSAGE_TITLE_CTF_VIEWER, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return (null);
                }

                foreach (TraceFileViewer viewer in tabControl.Items)
                {
                    // This check compares with ==, so it is case-sensitive, unlike GetOpenedFile.
                    if (viewer.FullFilePath == fileName)
                    {
                        tabControl.SelectedValue = viewer;
                        return (null);
                    }
                }
                TraceFileViewer traceFileViewer = new TraceFileViewer();
                // The new tab starts with whatever filter the combo box currently shows.
                traceFileViewer.ActiveFilter = SelectedFilter;
                traceFileViewer.OpenFile(fileName, activeTraceFile);
                openFiles.Add(traceFileViewer);
                tabControl.SelectedValue = traceFileViewer;
                // Reached only after the file opened without throwing, so failed loads never enter
                // the recent list.
                AddFilePathToRecentOpenFiles(fileName);
                return (traceFileViewer);
            }
            catch (Exception)
            {
                // there could be a scenario where the file cannot be opened, which in 
                // this case we do not add the file path to the recent open files.
                MessageBox.Show(String.Format(Main.MESSAGE_LOAD_ERROR, fileName), Main.MESSAGE_TITLE_CTF_VIEWER, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            return (null);
        }

        /// <summary>
        /// Moves the path to the front of the recent list, dropping any existing entry that differs
        /// only in case, and keeps at most ten entries. Example: with ten entries and a new path,
        /// the insert makes eleven and RemoveAt(10) drops the oldest.
        /// </summary>
        private void AddFilePathToRecentOpenFiles(String filePath)
        {
            string recentFilePath = RecentFiles.FirstOrDefault(f => String.Equals(f, filePath, StringComparison.CurrentCultureIgnoreCase));

            if (recentFilePath != null)
            {
                RecentFiles.Remove(recentFilePath);
            }
            RecentFiles.Insert(0, filePath);
            // ensure that at most 10 items will only be shown in open recent files.
            while (RecentFiles.Count > 10)
            {
                RecentFiles.RemoveAt(10);
            }
        }

        /// <summary>
        /// Status text for the UI; the setter checks for subscribers before raising
        /// PropertyChanged.
        /// </summary>
        public string Status
        {
            get { return (status); }
            set
            {
                status = value;
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("Status"));
                }
            }
        }

        private void button1_Click_1(object sender, RoutedEventArgs e)
        {
            TraceFileViewer traceFileViewer = (TraceFileViewer)tabControl.SelectedValue;
        }

        /// <summary>
        /// CanExecute starts out false, so each early return leaves the collapse commands disabled;
        /// they are enabled only when a file is open and its tree view is showing.
        /// </summary>
        private void CollapseCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (SelectedFileViewer == null)
                return;
            if (SelectedFileViewer.SelectedView.GetType() != typeof(ProcessThreadTreeView))
                return;
            e.CanExecute = true;
        }

        private void CollapseAllCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            SelectedFileViewer.ThreadView.CollapseAll();
        }

        private void CollapseToProcessCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            SelectedFileViewer.ThreadView.CollapseToProcesses();
        }

        private void CollapseToThreadCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            SelectedFileViewer.ThreadView.CollapseToThreads();
        }

        /// <summary>
        /// Always enabled; the Executed handler does nothing while the find dialog has never been
        /// opened.
        /// </summary>
        private void CancelCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CancelCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (findDialog != null)
                findDialog.CancelFind();
        }

        private void CloseCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (tabControl.SelectedValue != null);
        }

        private void CloseCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            TraceFileViewer traceFileViewer = (TraceFileViewer)(tabControl.SelectedValue);
            if (traceFileViewer != null)
                CloseTab(traceFileViewer);
        }

        /// <summary>
        /// Closes the viewer and removes its tab from openFiles. When the last tab goes, the find
        /// dialog is closed too, since it has no file left to search.
        /// </summary>
        private void CloseTab(TraceFileViewer viewer)
        {
            viewer.Close();
            openFiles.Remove(viewer);
            if (openFiles.Count == 0)
            {
                if (findDialog != null)
                    findDialog.Close();
            }
        }


        public TabControl TabControl
        {
            get { return (tabControl); }

        }
        /// <summary>
        /// Returns null both before the tab control exists and when no tab is selected. Setting it
        /// selects the given viewer's tab and raises PropertyChanged.
        /// </summary>
        public TraceFileViewer SelectedFileViewer
        {
            get
            {
                if ((tabControl == null) || (tabControl.SelectedItem == null))
                    return null;
                return ((TraceFileViewer)tabControl.SelectedValue);
            }
            set
            {
                tabControl.SelectedValue = value;
                PropertyChanged(this, new PropertyChangedEventArgs("SelectedFileViewer"));
            }
        }

        private void ToggleActiveTraceCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (SelectedFileViewer == null)
                return;
            e.CanExecute = true;
        }

        private void ToggleActiveTraceCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Acts only when the command comes from toggleActiveMenuItem, so other sources of this
            // command leave the active-trace state unchanged.
            if (e.OriginalSource == toggleActiveMenuItem)
                SelectedFileViewer.ActiveTraceEnabled = !SelectedFileViewer.ActiveTraceEnabled;
        }

        private void GotoCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (SelectedFileViewer == null)
                return;
            e.CanExecute = true;
        }

        /// <summary>
        /// The dialog works with 1-based line numbers and the list with 0-based indexes. Example:
        /// with row 0 selected the dialog opens at 1, and entering 5 selects row 4. The pairing
        /// also holds when nothing is selected, provided SelectedItemIndex is -1 then, in which
        /// case the dialog opens at 0.
        /// </summary>
        private void GotoCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            GotoDialog dialog = new GotoDialog((int)SelectedFileViewer.traceListView.SelectedItemIndex + 1, (int)SelectedFileViewer.traceListView.ItemCount);
            dialog.Owner = MainWindow;

            if (dialog.ShowDialog() == true)
            {
                SelectedFileViewer.SelectRow((int)dialog.LineNumber - 1);
            }
        }

        private void OptionsCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// New annotation locations are pushed to every open viewer only when the dialog returns
        /// OK.
        /// </summary>
        private void OptionsCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            OptionsDialog dialog = new OptionsDialog();
            dialog.Owner = MainWindow;

            var result = dialog.ShowDialog();
            if (result == true)
            {
                foreach (TraceFileViewer viewer in OpenFiles)
                {
                    viewer.SetAnnotationFileLocations(dialog.AnnotationPaths);
                }
            }
        }

        private void FiltersCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void FiltersCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Reuses the filter button handler; it reads neither argument, so null is passed for
            // both.
            btnCreateFilterClick(null, null);
        }

        public FindDialog FindDialog
        {
            get { return (findDialog); }
        }

        private void FindCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (SelectedFileViewer == null)
                return;

            e.CanExecute = true;
        }

        /// <summary>
        /// Opens the single modeless find dialog, creating it on first use; when it is already the
        /// active window nothing happens. PropertyChanged is raised so bindings to FindDialog see
        /// the instance once it exists.
        /// </summary>
        private void FindCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if ((findDialog == null) || (!findDialog.IsActive))
            {
                if (findDialog == null)
                    findDialog = new FindDialog(this, "");
                PropertyChanged(this, new PropertyChangedEventArgs("FindDialog"));
                findDialog.Owner = MainWindow;
                findDialog.Show();
                findDialog.Visibility = Visibility.Visible;
                findDialog.FocusText();
            }
        }

        public void OpenFileCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public void OpenFileCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            OpenFile(false);
        }

        public void OpenActiveFileCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public void OpenActiveFileCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            OpenFile(true);
        }

        /// <summary>
        /// Disabled until the find dialog exists and while a search is running, so a second search
        /// cannot start on top of the first.
        /// </summary>
        private void FindPrevCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if ((SelectedFileViewer == null) || (findDialog == null))
                return;
            if (findDialog.SearchInProgress)
                return;
            e.CanExecute = true;

        }

        private void FindPrevCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The fourth argument is true here and false in FindNext; that is the only difference
            // between the two commands.
            findDialog.StartSearch(SelectedFileViewer, findDialog.Text, findDialog.MatchCase, true, findDialog.MatchError, findDialog.MatchWarning);
        }

        private void FindNextCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if ((SelectedFileViewer == null) || (findDialog == null))
                return;
            if (findDialog.SearchInProgress)
                return;
            e.CanExecute = true;

        }

        private void FindNextCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            findDialog.StartSearch(SelectedFileViewer, findDialog.Text, findDialog.MatchCase, false, findDialog.MatchError, findDialog.MatchWarning);
        }

        private void BookmarkPrevCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Steps through the global bookmark list from the one selected in the bookmark pane,
        /// possibly into another file, which GotoBookmark opens if needed. With no next or previous
        /// bookmark nothing changes.
        /// </summary>
        private void BookmarkPrevCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Bookmark current = (Bookmark)BookmarkListView.SelectedValue;
            Bookmark bookmark = Engine.Model.BookmarkManager.GetPrevBookmark(current);
            if (bookmark == null)
                return;
            BookmarkListView.SelectedValue = bookmark;

            GotoBookmark(bookmark);
        }

        private void BookmarkNextCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void BookmarkNextCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Bookmark current = (Bookmark)BookmarkListView.SelectedValue;
            Bookmark bookmark = Engine.Model.BookmarkManager.GetNextBookmark(current);
            if (bookmark == null)
                return;
            BookmarkListView.SelectedValue = bookmark;

            GotoBookmark(bookmark);
        }

        private void BookmarkPrevInDocumentCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (SelectedFileViewer != null);
        }

        private void CloseDocumentCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// The tab to close comes in as the command parameter; any parameter that is not a viewer
        /// is ignored.
        /// </summary>
        private void CloseDocumentCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            TraceFileViewer viewer = (e.Parameter as TraceFileViewer);
            if (viewer != null)
                CloseTab(viewer);
        }

        private void CloseAllDocumentsCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CloseAllDocumentsCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Iterates over a copy because CloseTab removes from OpenFiles, and changing a
            // collection while enumerating it throws.
            foreach (TraceFileViewer viewer in OpenFiles.ToList())
            {
                CloseTab(viewer);
            }
        }

        private void CloseAllOtherDocumentsCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CloseAllOtherDocumentsCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            TraceFileViewer currentViewer = e.Parameter as TraceFileViewer;
            // Same copy-then-close pattern; the viewer passed as parameter stays open, and a null
            // parameter closes every tab.
            foreach (TraceFileViewer viewer in OpenFiles.ToList())
            {
                if(viewer != currentViewer )
                    CloseTab(viewer);
            }
        }

        private void CopySelectionCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CopySelectionCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (SelectedFileViewer == null)
                return;
            Clipboard.SetText(SelectedFileViewer.GetSelectedItemAsText());
        }


        /// <summary>
        /// Moves to the next or previous bookmark within the selected file, starting from its
        /// selected record. Bookmarks whose record has no row in the current view
        /// (GetRowIdOfRecordId gives -1) are skipped by looping on to the next one. The loop ends
        /// with a return when the manager has no more bookmarks in that direction.
        /// </summary>
        private void GotoPrevNextBookmarkInDocument(bool next)
        {
            int currentRecord = -1;
            currentRecord = SelectedFileViewer.SelectedRecordId;

            Bookmark bookmark;
            do
            {
                if (next)
                    bookmark = Engine.Model.BookmarkManager.GetNextBookmark(currentRecord, SelectedFileViewer.FullFilePath);
                else
                    bookmark = Engine.Model.BookmarkManager.GetPrevBookmark(currentRecord, SelectedFileViewer.FullFilePath);
                if (bookmark == null)
                    return;
                currentRecord = bookmark.RecordId;
            } while (SelectedFileViewer.GetRowIdOfRecordId(currentRecord) == -1);
            // Highlights the found bookmark in the bookmark pane so the global prev/next commands
            // continue from it.
            BookmarkListView.SelectedValue = bookmark;

            GotoBookmark(bookmark);
        }

        private void BookmarkPrevInDocumentCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            GotoPrevNextBookmarkInDocument(false);
        }

        private void BookmarkNextInDocumentCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (SelectedFileViewer != null);
        }

        private void BookmarkNextInDocumentCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            GotoPrevNextBookmarkInDocument(true);
        }

        private void ToggleBookmarkCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (SelectedTraceEntry != null);
        }

        /// <summary>
        /// Toggling is delegated to the selected row's wrapper, whichever view, list or tree, it
        /// came from.
        /// </summary>
        private void ToggleBookmarkCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            TraceEntryWrapper wrapper = SelectedTraceEntry;
            if (wrapper != null)
                wrapper.ToggleBookmark();

        }



        public event PropertyChangedEventHandler PropertyChanged;

        private void ExitCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ExitCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void DeleteBookmarkCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (SelectedBookmarks.Count > 0);
        }

        /// <summary>
        /// Toggles each selected bookmark off through the manager using its record and file, then
        /// refreshes the trace collection of every open tab on that file so their bookmark marks
        /// update.
        /// </summary>
        private void DeleteBookmarkCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            foreach (Bookmark bookmark in SelectedBookmarks)
            {
                Engine.Model.BookmarkManager.ToggleBookmark(bookmark.RecordId, bookmark.FileName, "");
                foreach (TraceFileViewer viewer in OpenFiles)
                {
                    if (viewer.FullFilePath == bookmark.FileName)
                        viewer.TraceEntryCollection.Refresh();
                }
            }
        }

        /// <summary>
        /// Copies the selected bookmarks into a new list, so callers hold a snapshot rather than
        /// the live selection; it is empty before the list view exists.
        /// </summary>
        private IList<Bookmark> SelectedBookmarks
        {
            get
            {
                List<Bookmark> selectedBookmarks = new List<Bookmark>();
                if (BookmarkListView == null)
                    return selectedBookmarks;
                foreach (Bookmark bookmark in BookmarkListView.SelectedItems)
                {
                    selectedBookmarks.Add(bookmark);
                }
                return selectedBookmarks;
            }
        }

        /// <summary>
        /// Saves all bookmarks to the latest version's per-user folder, creating the folder first
        /// when it is missing.
        /// </summary>
        private void PersistBookmarks()
        {
            string path = GetCtfBookmarkPath(Environment.SpecialFolder.ApplicationData, CtfRegistry.LatestVersion);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Engine.Model.BookmarkManager.SaveToFile(path);
        }

        private void RestoreRecentFiles()
        {
            // Entries are appended in the order the registry returns them, which is the order the
            // recent list shows.
            IEnumerable<String> recentOpenFiles = RecentFilesPersistence.GetRecentFileListFromRegistry();
            foreach (String recentFile in recentOpenFiles)
            {
                RecentFiles.Add(recentFile);
            }
        }

        /// <summary>
        /// Closes every viewer without removing its tab, then saves bookmarks to disk and the
        /// recent-file list to the registry.
        /// </summary>
        public void CloseAllFiles()
        {
            foreach (TraceFileViewer viewer in OpenFiles)
            {
                viewer.Close();
            }
            PersistBookmarks();
            RecentFilesPersistence.SaveRecentFileListToRegistry(recentFiles);
        }

        /// <summary>
        /// The selected row of the front tab: taken from SelectedTraceItem when the list view is
        /// showing, otherwise from the process/thread tree's selection; null when no file or view
        /// is available.
        /// </summary>
        private TraceEntryWrapper SelectedTraceEntry
        {
            get
            {
                if ((SelectedFileViewer == null) || (SelectedFileViewer.SelectedView == null))
                    return (null);

                if (SelectedFileViewer.SelectedView.GetType() == typeof(CustomListView))
                    return (SelectedFileViewer.SelectedTraceItem);

                return (((ProcessThreadTreeView)SelectedFileViewer.SelectedView).SelectedValue);
            }
        }

        // when losing focus, ensure that nothing in the 
        // bookmark view is displayed as selected
        private void textBox_LostFocus(object sender, RoutedEventArgs e)
        {
            BookmarkListView.UnselectAll();
        }

        /// <summary>
        /// Clicks on the pane's background clear the selection, so the bookmark commands no longer
        /// treat any bookmark as current.
        /// </summary>
        private void BookmarkListView_MouseDown(object sender, MouseButtonEventArgs e)
        {
            BookmarkListView.UnselectAll();
        }

        private void BookmarkListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Return clears the selection and is marked handled so the key goes no further.
            if (e.Key == Key.Return)
            {
                BookmarkListView.UnselectAll();
                e.Handled = true;
            }
        }

        private void AboutCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void AboutCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            AboutDialog aboutDialog = new AboutDialog {Owner = MainWindow};
            aboutDialog.ShowDialog();
        }

        private void CopyInViewCommandCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CopyInViewCommandCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (SelectedFileViewer == null)
                return;
            Clipboard.SetText(SelectedFileViewer.GetItemsInViewAsText());
        }

        private void OpenRecentFileCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// The command parameter carries the path of the recent entry; it goes through OpenFile,
        /// which puts that entry back at the top of the recent list when the file opens.
        /// </summary>
        private void OpenRecentFileCommandCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var filePath = e.Parameter as string;
            if (filePath != null)
            {
                OpenFile(filePath);
            }
        }

        /// <summary>
        /// Static command objects that the XAML binds its menu items, keys and handlers to; each
        /// handler pair above is attached to one of these through a CommandBinding.
        /// </summary>
        public static RoutedCommand ToggleActive = new RoutedCommand();
        public static RoutedCommand FindCommand = new RoutedCommand();
        public static RoutedCommand GotoCommand = new RoutedCommand();
        public static RoutedCommand FindNextCommand = new RoutedCommand();
        public static RoutedCommand FindPrevCommand = new RoutedCommand();
        public static RoutedCommand OpenFileCommand = new RoutedCommand();
        public static RoutedCommand OpenActiveFileCommand = new RoutedCommand();
        public static RoutedCommand ExitCommand = new RoutedCommand();
        public static RoutedCommand BookmarkPrevCommand = new RoutedCommand();
        public static RoutedCommand BookmarkNextCommand = new RoutedCommand();
        public static RoutedCommand BookmarkPrevInDocumentCommand = new RoutedCommand();
        public static RoutedCommand BookmarkNextInDocumentCommand = new RoutedCommand();
        public static RoutedCommand CloseDocumentCommand = new RoutedCommand();
        public static RoutedCommand CloseAllDocumentsCommand = new RoutedCommand();
        public static RoutedCommand CloseAllOtherDocumentsCommand = new RoutedCommand();
        public static RoutedCommand ToggleBookmarkCommand = new RoutedCommand();
        public static RoutedCommand DeleteBookmarkCommand = new RoutedCommand();
        public static RoutedCommand OptionsCommand = new RoutedCommand();
        public static RoutedCommand FiltersCommand = new RoutedCommand();
        public static RoutedCommand AboutCommand = new RoutedCommand();
        public static RoutedCommand CancelCommand = new RoutedCommand();
        public static RoutedCommand CopySelectionCommand = new RoutedCommand();
        public static RoutedCommand CopyInViewCommand = new RoutedCommand();
        public static RoutedCommand CollapseAllCommand = new RoutedCommand();
        public static RoutedCommand CollapseToProcessCommand = new RoutedCommand();
        public static RoutedCommand CollapseToThreadCommand = new RoutedCommand();
        public static RoutedCommand OpenRecentFileCommand = new RoutedCommand();
    }
}
