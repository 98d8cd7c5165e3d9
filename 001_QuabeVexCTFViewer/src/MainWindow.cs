/*
 * Hosts the ctfMainWindow viewer control and passes window events and file-command bindings on to
 * it, so the window holds no file logic itself. Startup paths are opened on load, and every file
 * is closed on exit.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;
using QuabeVex.CTF.Viewer;

namespace QuabeVex.CTF.Viewer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        #region Public Methods and Operators

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Links the control back to this window before focus is set and startup files are
            // opened.
            ctfMainWindow.MainWindow = this;
            ctfMainWindow.SetInitialFocus();
            // App.Args is set in the startup handler; with no arguments the array is empty and
            // nothing is opened.
            foreach (string i in App.Args)
            {
                ctfMainWindow.OpenFile(i, false);
            }
        }
        /// <summary>
        /// These handlers only route commands through, so the can-execute and execute logic lives
        /// in the control.
        /// </summary>
        public void OpenFileCommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            ctfMainWindow.OpenFileCommandBinding_CanExecute(sender, e);
        }

        public void OpenFileCommandBinding_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            ctfMainWindow.OpenFileCommandBinding_Executed(sender, e);
        }

        private void OpenActiveFileCommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            ctfMainWindow.OpenActiveFileCommandBinding_CanExecute(sender, e);
        }

        private void OpenActiveFileCommandBinding_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            ctfMainWindow.OpenActiveFileCommandBinding_Executed(sender, e);
        }

        void Window_Closing(object sender, CancelEventArgs e)
        {
            // Closes every open file in the control before the explicit Shutdown call ends the
            // application.
            ctfMainWindow.CloseAllFiles();
            // Go ahead and exit
            System.Windows.Application.Current.Shutdown();
        }
        #endregion
    }
}
