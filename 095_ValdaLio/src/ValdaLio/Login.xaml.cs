/*
 * Drives the login window: at construction it runs a session call, loads the company list into a
 * combo box and switches to a cloud layout when certain session keys match. Choosing a company
 * rewrites the EMP key, reloads that company's configuration and refreshes the calendar date.
 * State is shared through FENSATIXSession keys (EMP, CLAVES, FECHA, PARAM, PROGRAMAS-LENGTH) and
 * through bEsNube, which btnEntrar_Click reads to pick the validation call. The Enter key moves
 * focus from the company list to the user box, the password box, the calendar and then the login
 * button. On a successful login the user is stored in CLAVES, a Menu window opens and this window
 * hides.
 */
using Microsoft.Web.WebView2.Core;
using MITADOR.OTHERS;
using WELTETEC.SESSION;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace ValdaLio
{
    /// <summary>
    /// Lógica de interacción para Login.xaml
    /// </summary>
    public partial class Login : Window
    {
        #region "******************** FUNCIONES Y PROCEDIMIENTOS ******************** "
        /// <summary>
        /// Set only in the constructor; when true, btnEntrar_Click uses the cloud validation call
        /// and shows no message on failure.
        /// </summary>
        private Boolean bEsNube = false;
        public Login()
        {
            InitializeComponent();
            try
            {
                // Registers ModalDialogParent with ModalDialog before any dialog is shown from
                // Hyperlink_RequestNavigate.
                ModalDialog.SetParent(ModalDialogParent);

                // The same call runs again after a successful login; an empty IMPRESOR key
                // afterwards is reported, but loading continues.
                FENSATIXLauncher.ExecuteCall("NEWSIIGO", "000000", "00000000000000000000");

                //----------------------------Comprueba NewFENSATIX-------------------------------
                if (FENSATIXSession.FindKey("IMPRESOR") == "")
                {
                    MessageBox.Show("Error al Ejecutar NewFENSATIX /n" + FENSATIXSession.FindKey("IMPRESOR"), "Error de NewFENSATIX", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                //----------------------------------------------------------------------------
                Array cEmpresas = FENSATIXLauncher.LoadEmpresas();
                lblTipoFENSATIX.Text = FENSATIXSession.TypeFENSATIXString();
                //--------Verificar FENSATIX Nube ----------
                Int32 iPAIS = Convert.ToInt32(FENSATIXSession.FindKey("PAIS"));
                // Only the first two characters of EMP are parsed, e.g. EMP "07\" gives 7; a
                // non-numeric prefix throws and lands in the catch below.
                Int32 idEMP = Convert.ToInt32(Convert.ToString(FENSATIXSession.FindKey("EMP")).Substring(0, 2));
                // Cloud mode needs TPYME "K", TSIIGO "J", and both PAIS and the company number
                // below 99, e.g. PAIS 57 with company 7 qualifies, while PAIS 99 does not.
                if ((FENSATIXSession.FindKey("TPYME") == "K" && FENSATIXSession.FindKey("TSIIGO") == "J") && ((iPAIS < 99 && idEMP < 99)))
                {
                    bEsNube = true;
                    Byte d3 = 1; Byte d2 = 171; Byte d1 = 255;
                    imgSuperior.Source = GetImage("/resources/pics/FENSATIXLogoNube.png");
                    // Both gradient stops get the same color, so the background becomes a flat
                    // fill in cloud mode.
                    ColorIni.Color = System.Windows.Media.Color.FromRgb(d3, d2, d1);
                    ColorFin.Color = System.Windows.Media.Color.FromRgb(d3, d2, d1);

                    // In cloud mode the forgot link is disabled and hidden, and the credential
                    // boxes are widened.
                    linkOlvido.IsEnabled = false;
                    linkOlvido.Visibility = Visibility.Hidden;

                    txtUsuario.Width = 350;
                    txtPassword.Width = 350;

                    txtUsuario.MaxLength = 350;
                    txtPassword.MaxWidth = 350;
                }
                //----------------------------------------
                RefreshFENSATIXDate();
                //----------------------------------------
                String RaizA = FENSATIXSession.FindKey("RAIZA");
                String CodigoEmpresa = FENSATIXSession.FindKey("EMP");

                //-----------------------------------------
                if (cEmpresas == null)
                {
                    MessageBox.Show("No existen empresas creadas", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                // The array is read as string[]; if its first entry is null, the application shuts
                // down and the process exits with code 0.
                if (((String[])cEmpresas)[0] == null)
                {
                    MessageBox.Show("No se han Encontrado archivos de datos verifique su enrutamiento", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    Application.Current.Shutdown();
                    System.Environment.Exit(0);
                }
                // The bound Length - 1 leaves the last array entry out of the combo box.
                for (Int32 i = 0; i < (cEmpresas.Length - 1); i++)
                {
                    var empresa = ((String[])cEmpresas)[i];
                    cmbEmpresas.Items.Add(empresa);
                }
                // Selecting the first item raises cmbEmpresas_SelectionChanged, which rewrites EMP
                // and reloads that company's configuration.
                cmbEmpresas.SelectedItem = cmbEmpresas.Items.GetItemAt(0);
                cmbEmpresas.Focus();
                //-------------------------------------------
                if (cmbEmpresas.Items.Count == 1)
                {
                    cmbEmpresas.IsEnabled = false;
                    txtUsuario.Focus();
                    txtUsuario.SelectAll();
                }
            }
            catch (Exception ext)
            {
                // Any failure above only shows a message; the window still opens with whatever had
                // been loaded.
                MessageBox.Show("Ha ocurrido un error al cargar el ingreso de FENSATIX \n" + ext.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        #endregion

        private void btnEntrar_Click(object sender, RoutedEventArgs e)
        {
            // Disabled while the check runs; each path below re-enables it.
            btnEntrar.IsEnabled = false;
            String Result = "N";
            String user = txtUsuario.Text;
            String pas = txtPassword.Password.ToString();
            if (user == "" || pas == "")
            {
                MessageBox.Show("Usuario o Clave invalidos");
                txtUsuario.Focus();
                btnEntrar.IsEnabled = true;
            }
            else
            {
                // The two validators take the blank placeholder in different argument positions;
                // only a result of "S" counts as success.
                if (bEsNube == true)
                    Result = FENSATIXLauncher.ValidarUsuarioPasswordNube(user, " ", pas);
                else
                    Result = FENSATIXLauncher.ValidarUsuarioPassword(user, pas, " ");
                //-----------------------------------------
                if (Result == "S")
                {
                    // pMain is disabled while the session call repeats and is re-enabled before
                    // the menu opens.
                    pMain.IsEnabled = false;
                    FENSATIXLauncher.ExecuteCall("NEWSIIGO", "000000", "00000000000000000000");
                    if (FENSATIXSession.FindKey("IMPRESOR") == "")
                    {
                        MessageBox.Show("Error al Ejecutar NewFENSATIX /n" + FENSATIXSession.FindKey("IMPRESOR"), "Error de NewFENSATIX", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    pMain.IsEnabled = true;

                    // Stores the name as typed, untrimmed, unlike txtUsuario_LostFocus, which
                    // trims it.
                    FENSATIXSession.UpdateKey("CLAVES", user);
                    Menu M = new Menu();
                    M.Show();
                    this.Hide();
                }
                else
                {
                    // A failed cloud login shows no message; focus simply returns to the user box.
                    if (bEsNube == false)
                    {
                        MessageBox.Show("Usuario o Clave invalidos; FENSATIX realiza validaciones de clave tanto en mayúsculas como en mínusculas, por ejemplo elusuario del administrador sera ADMON. Verifique su teclado ", "Datos Incorrectos", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }

                    txtUsuario.Focus();
                    btnEntrar.IsEnabled = true;
                    return;
                }
                btnEntrar.IsEnabled = true;
            }
        }

        private void cmbEmpresas_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var Empresa = Convert.ToString(cmbEmpresas.SelectedValue);
            // Entries must be at least eight characters long; "ERROR" at index 3 through 7 marks a
            // company with bad data paths, and the session is left unchanged.
            var subEmpresa = Empresa.Substring(3, 5);
            if (subEmpresa == "ERROR")
            {
                MessageBox.Show("La Empresa escogido, tiene mal enrutado sus datos, verifique la existencia de los mismos en la ruta requerida");
            }
            else
            {
                // The first two characters plus a backslash become EMP, e.g. an entry starting
                // "07" gives "07\", the form the constructor parses.
                String OEmpresa = Convert.ToString(cmbEmpresas.SelectedValue).Substring(0, 2);
                OEmpresa += "\\";
                FENSATIXSession.UpdateKey("EMP", OEmpresa);
                // Runs after EMP is updated, followed by the configuration load; the calendar date
                // is then re-read from the session.
                FENSATIXLauncher.ExecuteCall("S000", "000000", "00000000000000000000");
                FENSATIXLauncher.LoadConfigEmp();

                RefreshFENSATIXDate();
            }
        }

        /// <summary>
        /// Abre un pop up en moodo null o dialogo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Shows the modal dialog hosted in ModalDialogParent, passing the typed user name.
            bool Mostrado = true;
            Mostrado = ModalDialog.ShowHandlerDialog("Tenga en Cuenta:", txtUsuario.Text);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            WELTETEC.DALVIVIO.DTOTBL_Q_1 objTblq1 = new WELTETEC.DALVIVIO.DTOTBL_Q_1();
            objTblq1 = FENSATIXSession.getDTOTBLQ();
            // PROGRAMAS-LENGTH is saved before the call and written back after it, so any value
            // the called program leaves there is discarded.
            Int32 nLong2 = Convert.ToInt32(FENSATIXSession.FindKey("PROGRAMAS-LENGTH"));
            // A flag of "S" runs Z019F with PARAM 3; any other value runs S820 with PARAM 1.
            if (objTblq1.getFENSATIXGratuito() == "S")
            {
                FENSATIXSession.UpdateKey("PARAM", "3");
                FENSATIXLauncher.ExecuteCall("Z019F", "300000", "00000000000000000000");
                FENSATIXSession.UpdateKey("PROGRAMAS-LENGTH", Convert.ToString(nLong2));
            }
            else
            {
                FENSATIXSession.UpdateKey("PARAM", "1");
                FENSATIXLauncher.ExecuteCall("S820", "100000", "00000000000000000000");
                FENSATIXSession.UpdateKey("PROGRAMAS-LENGTH", Convert.ToString(nLong2));
            }
        }
        private  void RefreshFENSATIXDate()
        {
            // Reads the lowercase "fecha" key; a value shorter than eight characters leaves
            // today's date in place.
            String fecha = FENSATIXSession.FindKey("fecha");
            Int32 Year = DateTime.Today.Year;
            Int32 month = DateTime.Today.Month;
            Int32 day = DateTime.Today.Day;
            
            // The layout is four digits of year, two of month and two of day; non-digits in those
            // positions throw FormatException.
            if (fecha.Length >= 8)
            {
                Year = Convert.ToInt32(fecha.Substring(0, 4));
                month = Convert.ToInt32(fecha.Substring(4, 2));
                day = Convert.ToInt32(fecha.Substring(6, 2));
            }
            ouscCalendar.setdate(Year, month, day);
        }
        /// <summary>
        /// UriSource is set between BeginInit and EndInit so the image initializes with it;
        /// RelativeOrAbsolute accepts paths like the cloud logo's.
        /// </summary>
        private static BitmapImage GetImage(string imageUri)
        {
            var bitmap = new BitmapImage();

            bitmap.BeginInit();
            bitmap.UriSource = new Uri(imageUri, UriKind.RelativeOrAbsolute);
            bitmap.EndInit();

            return bitmap;
        }

        private void txtUsuario_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves focus from the user box to the password box.
            if (e.Key == Key.Return)
            {
                txtPassword.Focus();
            }
        }

        private void cmbEmpresas_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter on the company list moves focus to the user box.
            if (e.Key == Key.Return)
            {
                txtUsuario.Focus();
            }
        }

        private void linkOlvido_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {

                // Enter on the link is marked handled, and focus moves to the next element in tab
                // order.
                if (Keyboard.FocusedElement is FrameworkElement)
                {
                    e.Handled = true;
                    (Keyboard.FocusedElement as FrameworkElement).MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }
        }
        private void txtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // The calendar takes focus through its own AceptaFoco method instead of Focus.
                ouscCalendar.AceptaFoco();
            }
        }

        private void ouscCalendar_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Last step of the Enter chain: focus lands on the login button.
                btnEntrar.Focus();
            }
        }

        private void txtUsuario_LostFocus(object sender, RoutedEventArgs e)
        {
            
            // CLAVES gets the trimmed name before the calendar re-checks its permissions.
            FENSATIXSession.UpdateKey("CLAVES", txtUsuario.Text.Trim());
            ouscCalendar.setValidPermissions();
        }

        private void ouscCalendar_ChangeDate(object sender, EventArgs e)
        {
            // Writes FECHA in uppercase, while RefreshFENSATIXDate reads "fecha".
            FENSATIXSession.UpdateKey("FECHA", ouscCalendar.getdateS());
            // After a date change, focus goes straight to the login button.
            btnEntrar.Focus();
        }
    }
}
