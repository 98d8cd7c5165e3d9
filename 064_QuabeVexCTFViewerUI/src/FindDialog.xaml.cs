using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.Win32;
using QuabeVex.CTF.Viewer.Engine;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace QuabeVex.CTF.Viewer.UI
{
    public partial class FindDialog : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Builds the dialog for one main window. The recent-search list is loaded from the
        /// registry and cut to MAX_FIND_ITEMS before it fills the combo, so a longer stored list
        /// shows only its first ten entries.
        /// </summary>
        public FindDialog(CtfMainWindow mainWindow, string findText)
        {
            InitializeComponent();
            this.mainWindow = mainWindow;

            // This is raised without a null check, so it relies on a handler being attached by the
            // time the constructor runs; with no subscriber it throws.
            PropertyChanged(this, new PropertyChangedEventArgs("MainWindow"));
            searchedViewer = mainWindow.SelectedFileViewer;
            findStrings = Restore();
            if (findStrings.Count > MAX_FIND_ITEMS)
            {
                findStrings.RemoveRange(MAX_FIND_ITEMS, findStrings.Count - MAX_FIND_ITEMS);
            }
            foreach (string findString in findStrings)
            {
                FindCombo.Items.Add(findString);
            }
            // Set after the list is filled so the passed text is what the edit box shows, whether
            // or not it is one of the stored strings.
            FindCombo.Text = findText;
        }

        public void FocusText()
        {
            FindCombo.Focus();
        }

        public enum SearchState
        {
            NotStarted,
            Found,
            NotFound,
            InProgress,
            Cancelled
        }

        /// <summary>
        /// Called from the find operation's callbacks, which may run off the UI thread; the
        /// notifications are posted to the dispatcher so bindings update on the UI thread.
        /// </summary>
        private void ChangeState(SearchState newState, FindCriteria findCriteria)
        {
            currentState = newState;
            switch (newState)
            {
                case SearchState.NotStarted:
                    statusString = "";
                    break;

                case SearchState.Found:
                    statusString = string.Format(QuabeVex.CTF.Viewer.UI.Resources.Main.MESSAGE_FIND_OPERATION_SUCCESS, findCriteria.SearchTerm, FileName);
                    break;

                case SearchState.InProgress:
                    statusString = string.Format(QuabeVex.CTF.Viewer.UI.Resources.Main.MESSAGE_FIND_OPERATION_ACTIVE, findCriteria.SearchTerm, FileName);
                    break;

                case SearchState.NotFound:
                    statusString = string.Format(QuabeVex.CTF.Viewer.UI.Resources.Main.MESSAGE_FIND_OPERATION_NOT_FOUND, findCriteria.SearchTerm, FileName);
                    break;

                case SearchState.Cancelled:
                    // Unlike the other messages this one takes no search term or file name.
                    statusString = QuabeVex.CTF.Viewer.UI.Resources.Main.MESSAGE_FIND_OPERATION_CANCELLED;
                    break;
            }
            // BeginInvoke queues the notifications, so Status may be read after a later state
            // change has replaced statusString.
            Dispatcher.BeginInvoke((Action)(() =>
            {
                PropertyChanged(this, new PropertyChangedEventArgs("Status"));
                PropertyChanged(this, new PropertyChangedEventArgs("CurrentState"));
            }));
        }

        public string Text
        {
            get { return FindCombo.Text; }
        }

        /// <summary>
        /// Indicates that the Find action has completed (either cancelled or completed)
        /// </summary>
        public void ReEnable()
        {
            SearchInProgress = false;
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                this.Cursor = null;
            }));
        }

        /// <summary>
        /// This is bound to the enabled state of the child controls within the dialog
        /// As such it indicates whether search is in progress or not
        /// </summary>
        public bool SearchInProgress
        {
            get { return searchInProgress; }
            // Raises both names because SearchNotInProgress is derived from the same field and
            // bound to the enabled state of the controls.
            set
            {
                searchInProgress = value;
                PropertyChanged(this, new PropertyChangedEventArgs("SearchInProgress"));
                PropertyChanged(this, new PropertyChangedEventArgs("SearchNotInProgress"));
            }
        }

        /// <summary>
        /// Status string shown in the progress section of the Find dialog
        /// </summary>
        public string Status
        {
            get { return statusString; }
        }

        /// <summary>
        /// Validation function for the cancel button (return true if we are not in a search operation)
        /// </summary>
        public bool SearchNotInProgress
        {
            get { return !searchInProgress; }
        }

        /// <summary>
        /// Progress call back (called by the find operation)
        /// </summary>
        private void ProgressFunc(FindCriteria findCriteria, double progress)
        {
            this.progress = progress;
            ChangeState(SearchState.InProgress, findCriteria);
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("Progress"));
            }
        }

        /// <summary>
        /// Called when the find operation is complete 
        /// (called by the find operation)
        /// </summary>
        private void SearchCompleteFunc(FindCriteria findCriteria)
        {
            SearchState ss = SearchState.NotStarted;
            // Read before the switch; the explicit cast truncates Row to int, so a row past
            // int.MaxValue does not survive.
            int row = (int)findCriteria.Row;
            switch (findCriteria.Result)
            {
                case FindResult.NotFound:
                    ss = SearchState.NotFound;
                    break;

                case FindResult.Cancelled:
                    ss = SearchState.Cancelled;
                    break;

                case FindResult.Found:
                    ss = SearchState.Found;
                    // Invoke blocks the calling thread until the row is selected on the UI thread,
                    // so the selection happens before the state changes to Found.
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        searchedViewer.SelectRow(row);
                    }));
                    break;
            }
            ChangeState(ss, findCriteria);
            ReEnable();
            // must bring to front after the search has completed
            this.Dispatcher.Invoke(new Action(() =>
            {
                MainWindow.MainWindow.Focus();
            }));
        }

        /// <summary>
        /// Starts the search.  
        /// <para>
        /// This will set the UI into a disabled state until the search operation is complete
        /// </para>
        /// </summary>
        public void StartSearch(TraceFileViewer selectedViewer, string searchText, bool matchCase, bool searchUp,
            bool matchError, bool matchWarning)
        {
            searchedViewer = selectedViewer;
            SearchInProgress = true;
            searchedViewer.Find(
                searchText, matchCase, matchError, matchWarning, searchUp, SearchCompleteFunc, ProgressFunc
            );
        }

        /// <summary>
        /// Validation function for the 'find next' command
        /// </summary>
        private void ApplyCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Executes the 'find next' button command
        /// </summary>
        private void ApplyCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Re-reads the selected viewer on each Find Next, so a search always targets the file
            // that is active now and not the one from the previous search.
            searchedViewer = mainWindow.SelectedFileViewer;
            // Saves the history before the search starts, so the text is kept even if the search
            // is cancelled.
            PersistStrings();
            StartSearch(searchedViewer, Text, MatchCase, SearchUp, MatchError, MatchWarning);
            // Set after StartSearch returns; ReEnable posts its cursor reset to the dispatcher, so
            // that reset runs after this line.
            this.Cursor = Cursors.Wait;
        }

        /// <summary>
        /// Validation function for the 'cancel' command
        /// </summary>
        private void CancelCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Executes the 'cancel' button command
        /// </summary>
        private void CancelCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            CancelFind();
        }

        /// <summary>
        /// Public access to the cancelling of the search
        /// </summary>
        public void CancelFind()
        {
            if (searchedViewer != null)
            {
                searchedViewer.CancelFind();
            }
        }

        private void CloseCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CloseCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Progress bar progress percentage (0-100)
        /// </summary>
        public double Progress
        {
            get { return progress; }
        }

        /// <summary>
        /// Focus the cursor on the text box
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var findCombo = (System.Windows.Controls.TextBox)FindCombo.Template.FindName("PART_EditableTextBox", FindCombo);
            if (findCombo != null)
            {
                findCombo.Focus();
            }
        }

        /// <summary>
        /// Indicates whether we are searching up or down
        /// </summary>
        public bool SearchUp
        {
            // IsChecked.Value throws if the check box is ever in the indeterminate (null) state;
            // the same applies to the other option properties.
            get { return checkBoxSearchUp.IsChecked.Value; }
        }

        /// <summary>
        /// Hides the window instead of closing it
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// References to the main window this dialog is called from
        /// </summary>
        public CtfMainWindow MainWindow
        {
            get { return mainWindow; }
        }

        /// <summary>
        /// Property - set when match case is checked within the dialog
        /// </summary>
        public bool MatchCase
        {
            get { return checkBoxMatchCase.IsChecked.Value; }
        }

        /// <summary>
        /// Property - set when match error is checked within the dialog
        /// </summary>
        public bool MatchError
        {
            get { return checkBoxMatchError.IsChecked.Value; }
        }

        /// <summary>
        /// Property - set when match warning is checked within the dialog
        /// </summary>
        public bool MatchWarning
        {
            get { return checkBoxMatchWarning.IsChecked.Value; }
        }

        public string FileName
        {
            // Returns an empty string when no viewer is set, so the status messages can still be
            // formatted.
            get
            {
                if (searchedViewer == null)
                {
                    return "";
                }
                return searchedViewer.FileName;
            }
        }

        public void PersistStrings()
        {
            // Empty text and duplicates are not added; the newest distinct string goes to index 0.
            if (Text.Length > 0 && !findStrings.Contains(Text))
            {
                findStrings.Insert(0, Text);
            }
            Persist(findStrings);
        }

        /// <summary>
        /// Writes entries as FindString0, FindString1 and so on, in list order. Any registry
        /// failure is swallowed, so the history is lost without an error.
        /// </summary>
        public static void Persist(List<string> findStrings)
        {
            RegistryKey rk = null, ok = null;
            try
            {
                if ((rk = CtfRegistry.CreateApplicationRegistryKey(REGKEY_CTFVIEWER_FIND_STRINGS)) != null)
                {
                    for (int i = 0; i < findStrings.Count; i++)
                    {
                        string registrySettingName = PERSIST_FIND_STRING + i.ToString();
                        rk.SetValue(registrySettingName, findStrings[i], RegistryValueKind.String);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (rk != null) rk.Close();
                if (ok != null) ok.Close();
            }
        }

        /// <summary>
        /// Reads FindString0, FindString1 and so on until the first value that is missing or not a
        /// string. A gap, such as a missing FindString2, drops every entry after it.
        /// </summary>
        public static List<string> Restore()
        {
            List<string> strings = new List<string>();

            RegistryKey ok = null, rk = null;
            try
            {
                if ((ok = CtfRegistry.GetApplicationRegistryKey(REGKEY_CTFVIEWER_FIND_STRINGS)) != null)
                {
                    for (int i = 0; ;)
                    {
                        // The index is incremented as the name is built, so the first name read is
                        // FindString0.
                        string registrySettingName = PERSIST_FIND_STRING + i++.ToString();
                        object value;
                        try
                        {
                            value = ok.GetValue(registrySettingName);
                            if (value == null || value.GetType() != typeof(string)) break;
                            strings.Add((string)value);
                        }
                        catch
                        {
                            break;
                        }
                    }
                }
            }
            catch
            { }
            finally
            {
                if (ok != null) ok.Close();
                if (rk != null) rk.Close();
            }

            return strings;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private List<string> findStrings;
        private TraceFileViewer searchedViewer;
        private const int MAX_FIND_ITEMS = 10;

		private static readonly string REGKEY_CTFVIEWER = "Software\\Northwind Tools\\Visual COBOL\\1.0\\CtfViewer";
        private static readonly string REGKEY_CTFVIEWER_FIND_STRINGS = "FindStrings";
        private static readonly string PERSIST_FIND_STRING = "FindString";

        public static RoutedCommand ApplyCommand = new RoutedCommand();
        public static RoutedCommand CancelCommand = new RoutedCommand();
        public static RoutedCommand CloseCommand = new RoutedCommand();

        private string statusString = "";

        private CtfMainWindow mainWindow;
        private SearchState currentState = SearchState.NotStarted;

        private bool searchInProgress;
        private double progress;
    }

    /// <summary>
    /// Convert a bool to a Visibility state for binding (visible when True)
    /// </summary>
    public class BoolVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// A null value or false gives Hidden rather than Collapsed, so the element still takes up
        /// layout space.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || !(bool)value)
                return Visibility.Hidden;
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Convert a bool to a Visibility state for binding (visible when False)
    /// </summary>
    public class InverseBoolVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || (bool)value)
                return Visibility.Hidden;
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Converts the Find dialog title to show the active file when SearchInProgress
    /// </summary>
    public class TitleConverter : IMultiValueConverter
    {
        /// <summary>
        /// values[1] must be a TraceFileViewer and values[2] a FindDialog. While a search runs, the
        /// title shows the file being searched rather than the currently selected one.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values[1] == DependencyProperty.UnsetValue)
            {
                return "Find";
            }
            string fileName = ((TraceFileViewer)values[1]).FileName;
            if (values[2] != DependencyProperty.UnsetValue)
            {
                FindDialog fd = (FindDialog)values[2];
                if (fd.SearchInProgress)
                    fileName = fd.FileName;
            }
            return string.Format(Resources.Main.TITLE_FIND_IN, fileName);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
