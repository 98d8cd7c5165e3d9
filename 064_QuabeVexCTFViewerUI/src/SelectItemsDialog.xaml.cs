/*
 * Modal window that shows a caller-supplied set of SelectableItem entries and closes with
 * DialogResult true for OK or false for Cancel; the selection state stays on the SelectableItem
 * objects held in Items.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// Interaction logic for SelectItemsDialog.xaml
    /// </summary>
    public partial class SelectItemsDialog : Window
    {
        public static RoutedCommand OkCommand = new RoutedCommand();
        public static RoutedCommand CancelCommand = new RoutedCommand();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="items">Initial list of items to select</param>
        public SelectItemsDialog(IEnumerable<SelectableItem> items)
        {
            // Items is assigned before InitializeComponent; the property raises no change
            // notification, so assigning it later would not reach bindings made during
            // initialization.
            this.Items = new ObservableCollection<SelectableItem>(items);
            InitializeComponent();
        }

        public ObservableCollection<SelectableItem> Items { get; private set; }

        /// <summary>
        /// OK and Cancel are always enabled, so the dialog can close with no item selected.
        /// </summary>
        private void OkCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OkCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void CancelCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void CancelCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
    }
}
