/*
 * Modal About window that closes with a true dialog result when OkCommand runs. The command is
 * always enabled, and the load handler does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// Interaction logic for AboutDialog.xaml
    /// </summary>
    public partial class AboutDialog : Window
    {
        public AboutDialog()
        {
            InitializeComponent();
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }


        #region Command Bindings
        public static RoutedCommand OkCommand = new RoutedCommand();
        private void OkCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
        private void OkCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // In WPF, setting DialogResult on a window opened with ShowDialog hands true back to
            // the caller as that call's return value.
            this.DialogResult = true;
            this.Close();
        }
        #endregion
    }
}
