using Microsoft.ManagementConsole;
using QuabeVex.CTF.Viewer.Engine;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// Displays a window which allows for the creation, modification, and deletion of filters.
    /// </summary>
    public partial class FilterDialog : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// The OK command.
        /// </summary>
        public static RoutedCommand OkCommand = new RoutedCommand();
        /// <summary>
        /// The cancel command.
        /// </summary>
        public static RoutedCommand CancelCommand = new RoutedCommand();
        /// <summary>
        /// The add rule command.
        /// </summary>
        public static RoutedCommand AddRuleCommand = new RoutedCommand();
        /// <summary>
        /// The edit rule command.
        /// </summary>
        public static RoutedCommand EditRuleCommand = new RoutedCommand();
        /// <summary>
        /// The remove rule command.
        /// </summary>
        public static RoutedCommand RemoveRuleCommand = new RoutedCommand();
        /// <summary>
        /// The add filter command.
        /// </summary>
        public static RoutedCommand AddFilterCommand = new RoutedCommand();
        /// <summary>
        /// The remove filter command.
        /// </summary>
        public static RoutedCommand RemoveFilterCommand = new RoutedCommand();

        /// <summary>
        /// The CTF main window.
        /// </summary>
        private CtfMainWindow _mainWindow;

        /// <summary>
        /// The filter manager.
        /// </summary>
        private FilterManager _filterManager = new FilterManager();

        /// <summary>
        /// The filters.
        /// </summary>
        private ObservableCollection<Filter> _filters = new ObservableCollection<Filter>();

        /// <summary>
        /// Configures and initializes the filter dialog window.
        /// </summary>
        /// <param name="mainWindow">The CTF main window.</param>
        public FilterDialog(CtfMainWindow mainWindow)
        {
            InitializeComponent();
            _mainWindow = mainWindow;            

            if (_mainWindow != null)
            {
                // The dialog edits a copy built from the main window's manager, so Cancel leaves
                // the main window's filters untouched; without a main window it starts from an
                // empty manager.
                _filterManager = new FilterManager(MainWindow.FilterManager);
            }

            // Nothing has subscribed yet inside the constructor, so this check normally finds no
            // handler and the binding relies on the property being read after InitializeComponent.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("Filters"));
            }
        }

        /// <summary>
        /// Event fired when a property has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets a collection of filters.
        /// </summary>
        public ObservableCollection<Filter> Filters
        {
            get
            {
                // The list binds to the manager's own collection, so adding or removing through
                // the manager shows up in the list without a PropertyChanged raise.
                return _filterManager.Filters;
            }
        }

        /// <summary>
        /// Gets the CTF main window.
        /// </summary>
        public CtfMainWindow MainWindow
        {
            get
            {
                return _mainWindow;
            }
        }

        /// <summary>
        /// Gets the selected filter.
        /// </summary>
        internal Filter SelectedFilter
        {
            get
            {
                // Null when no filter is selected; callers that dereference it rely on their
                // CanExecute having required a selection.
                return (Filter)filtersList.SelectedItem;
            }
        }

        /// <summary>
        /// Called when the rule combo box is changed.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The SelectionChanged event arguments.</param>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is the chosen display string; it is null while the template is being
            // recycled or cleared, which the next check skips.
            string ruleName = (string)((ComboBox)sender).SelectedItem;

            //null check
            if (ruleName == null)
            {
                return;
            }

            // Tag carries the rule the row is bound to, so the handler knows which rule to
            // replace.
            FilterRule currentRule = (FilterRule)((ComboBox)sender).Tag;

            //only replace the rule if the value has changed
            if (ruleName != currentRule.Name)
            {
                Filter filter = (Filter)filtersList.SelectedValue;

                // The replacement goes in at the same index so the rule keeps its position in the
                // list.
                int index = filter.Rules.IndexOf(currentRule);
                filter.Rules.RemoveAt(index);

                // These strings must match the ComboBox items in the XAML exactly; a name with no
                // branch here removes the rule without inserting anything.
                if (ruleName == "Event Id")
                {
                    filter.Rules.Insert(index, new EventIdFilterRule());
                }
                else if (ruleName == "Process Id")
                {
                    filter.Rules.Insert(index, new ProcessIdFilterRule());
                }
                else if (ruleName == "Process Name")
                {
                    filter.Rules.Insert(index, new ProcessNameFilterRule());
                }
                else if (ruleName == "Machine Name")
                {
                    filter.Rules.Insert(index, new MachineNameFilterRule());
                }
                else if (ruleName == "Trace Level")
                {
                    filter.Rules.Insert(index, new TraceLevelFilterRule());
                }
                else if (ruleName == "Thread Id")
                {
                    filter.Rules.Insert(index, new ThreadIdFilterRule());
                }
                else if (ruleName == "AppDomain Id")
                {
                    filter.Rules.Insert(index, new AppDomainIdFilterRule());
                }
                else if (ruleName == "Component")
                {
                    filter.Rules.Insert(index, new ComponentFilterRule());
                }
            }
        }

        #region COMMAND BINDING HANDLERS
        /// <summary>
        /// Determine if the rule can be added to a filter.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The CanExecute event arguments.</param>
        private void AddRuleCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Filter.None cannot take rules, so Add Rule stays disabled for it as well as when
            // nothing is selected.
            if (SelectedFilter != null && SelectedFilter != Filter.None)
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Adds a rule to a filter.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The Executed event arguments.</param>
        private void AddRuleCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // A new rule always starts as an Event Id rule; the ComboBox then swaps it for another
            // type.
            SelectedFilter.Rules.Add(new EventIdFilterRule());
        }

        /// <summary>
        /// Determines if the rule can be removed from a filter.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The CanExecute event arguments.</param>
        private void RemoveRuleCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Removes a rule from a filter.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The Executed event arguments.</param>
        private void RemoveRuleCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            FilterRule rule = e.Parameter as FilterRule;

            if (rule != null)
            {
                SelectedFilter.Rules.Remove(rule);
            }
        }

        /// <summary>
        /// Determines if the rule can be edited.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The CanExecute event arguments.</param>
        private void EditRuleCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Only component rules have an editor, so Edit is disabled for every other rule type.
            e.CanExecute = false;
            FilterRule rule = e.Parameter as FilterRule;

            if (rule is ComponentFilterRule)
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Edits the rule.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The Executed event arguments.</param>
        private void EditRuleCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ComponentFilterRule rule = e.Parameter as FilterRule as ComponentFilterRule;

            if (rule != null)
            {
                ComponentFilterDialogHelper helper = new ComponentFilterDialogHelper();
                List<ComponentAnnotation> knownAnnotations = new List<ComponentAnnotation>();

                // With no open file viewer the list of known components stays empty and only
                // components already named in the rule are offered.
                if (MainWindow != null && MainWindow.SelectedFileViewer != null)
                    knownAnnotations = MainWindow.SelectedFileViewer.components;

                SelectItemsDialog filterDialog = new SelectItemsDialog(helper.GetItemsForRule(rule, knownAnnotations));

                filterDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                filterDialog.Owner = this;
                bool? result = filterDialog.ShowDialog();
                if (result == true)
                {
                    // Only ticked items are kept, joined with commas in the format GetItemsForRule
                    // splits on; ticking nothing leaves an empty value.
                    rule.RuleValue = string.Join(",", from i in filterDialog.Items where i.IsSelected == true select i.Data);

                    //hack to get filter updated
                    int index = SelectedFilter.Rules.IndexOf(rule);
                    SelectedFilter.Rules.Remove(rule);
                    SelectedFilter.Rules.Insert(index, rule);
                }
            }
        }

        /// <summary>
        /// Determine if a filter can be added.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The CanExecute event arguments.</param>
        private void AddFilterCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Adds a filter.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The Executed event arguments.</param>
        private void AddFilterCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The manager adds the filter to the collection the list is bound to.
            _filterManager.CreateNewFilter();
        }

        /// <summary>
        /// Determines if a filter can be removed.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The CanExecute event arguments.</param>
        private void RemoveFilterCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // filtersList can still be null if CanExecute is queried before InitializeComponent
            // has created it.
            if (filtersList != null && filtersList.SelectedIndex != -1 && filtersList.SelectedItem != Filter.None)
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Removes a filter.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The Executed event arguments.</param>
        private void RemoveFilterCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The Remove Filter CanExecute has already required a selection that is not
            // Filter.None.
            Filter filter = (Filter)filtersList.SelectedItem;
            _filterManager.Filters.Remove(filter);
        }

        /// <summary>
        /// Determines if the window can be canceled.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The CanExecute event arguments.</param>
        private void CancelCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Cancels the current session.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The Executed event arguments.</param>
        private void CancelCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            //close the window without applying changes
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Determines if the window can be OK'd.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The CanExecute event arguments.</param>
        private void OkCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Applies the changes and closes the window.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The Executed event arguments.</param>
        private void OkCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            //close window and apply changes
            DialogResult = true;
            Close();
        }
        #endregion
    }
}
