using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ValdaLio.Utilities;

namespace ValdaLio
{
    /// <summary>
    /// Interaction logic for MsgAplicar.xaml
    /// </summary>
    public partial class MsgAplicar : Window
    {
        #region Properties
        
        /// <summary>
        /// This is 1 for Yes, 2 for No, and stays 0 when the window is closed any other way.
        /// Callers must treat 0 as neither answer.
        /// </summary>
        public int Button_id { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Inicializa las propiedades del form, el data context a utilizar
        /// </summary>
        public MsgAplicar()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        /// <summary>
        /// Click en Si
        /// </summary>
        private void btnMsjSi_Click(object sender, RoutedEventArgs e)
        {
            Button_id = 1;
            Close();
        }

        /// <summary>
        /// Click en No
        /// </summary>
        private void btnMsjNo_Click(object sender, RoutedEventArgs e)
        {
            Button_id = 2;
            Close();
        }

        /// <summary>
        /// Click en Copias de Seg
        /// </summary>
        private void btnCopia2_Click(object sender, RoutedEventArgs e)
        {
            try
            {   
                // On .NET Framework a URL string goes through the shell and opens the default
                // browser. A failure is shown and the dialog stays open for Yes or No.
                Process.Start(UrlsNoticias.UrlCopiaSeg);
            }
            catch (System.Exception error)
            {
                MessageBox.Show(error.Message,"Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Cuando el mouse entra sobre el boton Copias de Seg
        /// </summary>
        private void btnCopia2_MouseEnter(object sender, MouseEventArgs e)
        {
            btnCopia2.Background = Brushes.Transparent;
            // The text is red while hovered and goes back to the blue set in XAML on leave. The
            // background is reset to transparent each time.
            txtCopia2.Foreground = Brushes.Red;
        }

        /// <summary>
        /// Cuando el mouse sale sobre el boton Copias de Seg
        /// </summary>
        private void btnCopia2_MouseLeave(object sender, MouseEventArgs e)
        {
            btnCopia2.Background = Brushes.Transparent;
            txtCopia2.Foreground = Brushes.Blue;
        }
        #endregion
    }


}
