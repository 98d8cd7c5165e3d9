/*
 * A UserControl used as an in-window overlay dialog that asks for an email address to go with a
 * user name. It starts hidden. ShowHandlerDialog makes it visible, but returns the current _result
 * at once, before the user answers. The OK button checks the email, stores the user and email in
 * session keys, runs a launcher call and hides the dialog. Cancel only hides it. SetParent must be
 * called first, since hiding re-enables that parent.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using MITADOR.OTHERS;
using WELTETEC.SESSION;

namespace Zalsabex.Samples.WpfModalDialog
{
    /// <summary>
    /// Interaction logic for ModalDialog.xaml
    /// </summary>
    public partial class ModalDialog : UserControl
    {
        private UIElement             _parent;

        /// <summary>
        /// Backing store for Message, with an empty string as its default value.
        /// </summary>
        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register("Message", typeof(string), typeof(ModalDialog), new UIPropertyMetadata(string.Empty));

        private bool                  _result = false;

        public ModalDialog()
        {
            InitializeComponent();
         
            Visibility = Visibility.Hidden;
        }

        public void SetParent(UIElement parent){
            _parent = parent;
        }

        public string Message
        {
            get { return (string) GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public string UserFensatix
        {
            get;
            set;
        }


        public bool ShowHandlerDialog(string message,string user)
        {
            // An empty user shows a message box and leaves the dialog hidden.
            if (user.Length > 0)
            {
                UserFensatix = user;
                Message = message;
                Visibility = Visibility.Visible;
                textBoxEmail.Focus();
                return _result;
            }else
            {
                MessageBox.Show("Ingrese un usuario a recordar", "Fensatix", MessageBoxButton.OK, MessageBoxImage.Information);
                return _result;
            }
    
        }

        private void HideHandlerDialog()
        {
            Visibility = Visibility.Hidden;
            // Re-enabling assumes the caller disabled the parent. It also needs SetParent to have
            // been called, or _parent is null.
            _parent.IsEnabled = true;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxEmail.Text.Length == 0)
            {
                errormessage.Text = "Ingrese un correo";
                textBoxEmail.Focus();

            }
            else
            {
                if (!Regex.IsMatch(textBoxEmail.Text, @"^[a-zA-Z][\w\.-]*[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$"))
                {
                    errormessage.Text = "Ingrese un correo valido";
                    textBoxEmail.Select(0, textBoxEmail.Text.Length);
                    textBoxEmail.Focus();
                }else
                {
                    // Both keys are written before the launcher call.
                    FENSATIXSession.UpdateKey("CLAVES", UserFensatix);
                    FENSATIXSession.UpdateKey("ACERCADE-FILLER", textBoxEmail.Text);
                    FENSATIXLauncher.ExecuteCall("S030", "      ", "00000000000000000000");
                    
                    _result = true;
                    HideHandlerDialog();
                }
            }
            
            
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancel resets the result to false and hides the dialog, even after an earlier
            // successful OK.
            _result = false;
            HideHandlerDialog();
        }
    }
}
