/*
 * A WPF control that shows a caption in txtMuestra and a drop-down button that opens and closes a
 * popup menu (dpItems). setType picks one of four setups: user, help, currency or accounting norm.
 * Each setup sets the caption and adds menu items with their own click handlers. Each handler
 * closes the popup, then reads or writes session keys, shows a message or starts a process or
 * FENSATIXLauncher call, may update the caption, and raises ChangeOption so the host can react.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

using MITADOR.OTHERS;
using WELTETEC.SESSION;
using WELTETEC.DALVIVIO;
using ValdaLio.tools;
using ValdaLio.Utilities;

namespace ValdaLio.Controls
{
    /// <summary>
    /// Lógica de interacción para uscCombo.xaml
    /// </summary>
    public partial class uscCombo : UserControl
    {
        public event EventHandler ChangeOption;

        public uscCombo()
        {
            InitializeComponent();
            // One zero-size tooltip is shared by the button and the caption box, so any tooltip
            // that opens on either one has no visible area.
            ToolTip oToolTip = new ToolTip();
            oToolTip.Width = 0;
            oToolTip.Height = 0;
            btnDrop.ToolTip = oToolTip;
            txtMuestra.ToolTip = oToolTip;
        }
        
        #region Eventos

        private void btnDrop_Click(object sender, RoutedEventArgs e)
        {
            // Each click toggles the popup, so a second click on the button closes a menu the
            // first click opened.
            if (Popup.IsOpen)
                Popup.IsOpen = false;
            else
                Popup.IsOpen = true;


        }


        #endregion

        
        #region Metodos de carga inicial

        /// <summary>
        /// UriSource may only be set between BeginInit and EndInit; the URI may be relative or
        /// absolute.
        /// </summary>
        private static BitmapImage GetImage(string imageUri)
        {
            BitmapImage logo = new BitmapImage();
            logo.BeginInit();
            logo.UriSource = new Uri(imageUri, UriKind.RelativeOrAbsolute);
            logo.EndInit();
            return logo;
        }

        /// <summary>
        /// Unlike the items added by setType, this item gets no click handler, so choosing it does
        /// nothing inside this control.
        /// </summary>
        public void AddItems(string vOpcion)
        {
            MenuItem _option = new MenuItem();
            _option.Header = vOpcion;
            _option.FontStyle = FontStyles.Normal;
            _option.Width = 140;
            dpItems.Items.Add(_option);
        }

        /// <summary>
        /// Values other than 1 to 4 leave the control unchanged. Items are appended and never
        /// cleared, so calling setType twice lists the options twice.
        /// </summary>
        public void setType(int vType)
        {
            switch (vType)
            {
                case 1:     // USUARIOS
                    ConfigUsuarios();
                    break;
                case 2:     // AYUDA
                    ConfigAyuda();
                    break;
                case 3:     // MONEDA
                    ConfigMoneda();
                    break;
                case 4:     // NORMAS
                    ConfigNorma();
                    break;
            }
        }

        private void ConfigUsuarios()
        {
            Popup.IsOpen = false;
            // The caption is the user name read from the session's K table through loadNameUser.
            txtMuestra.Text = loadNameUser();


            MenuItem _option = new MenuItem();
            _option.Header = "Cambio Clave";
            _option.FontStyle = FontStyles.Normal;
            _option.Width = 140;
            _option.Click += User_ChangePassword;
            dpItems.Items.Add(_option);

            MenuItem _option2 = new MenuItem();
            _option2.Header = "Cerrar Sesión";
            _option2.FontStyle = FontStyles.Normal;
            _option2.Width = 140;
            _option2.Click += User_CloseSession;
            dpItems.Items.Add(_option2);
        }

        private void ConfigAyuda()
        {
            // A null key gives 0 through Convert.ToInt32, and non-numeric text throws a
            // FormatException.
            int _Pais = Convert.ToInt32(FENSATIXSession.FindKey("PAIS"));

            // For example, PAIS "57" adds both the customer portal item and the About item, while
            // "90" or higher adds only About.
            if (_Pais < 90)
            {
                Popup.IsOpen = false;
                txtMuestra.Text = "Ayuda";

                MenuItem _optionOne = new MenuItem();
                _optionOne.Header = "Portal de Clientes";
                _optionOne.FontStyle = FontStyles.Normal;
                _optionOne.Width = 140;
                _optionOne.Click += Help_Portal;
                dpItems.Items.Add(_optionOne);

                MenuItem _optionTwo = new MenuItem();
                _optionTwo.Header = "Acerca De..";
                _optionTwo.FontStyle = FontStyles.Normal;
                _optionTwo.Width = 140;
                _optionTwo.Click += Help_About;
                dpItems.Items.Add(_optionTwo);

            }
            else
            {
                Popup.IsOpen = false;
                txtMuestra.Text = "Ayuda";

                MenuItem _option = new MenuItem();
                _option.Header = "Acerca De..";
                _option.FontStyle = FontStyles.Normal;
                _option.Width = 140;
                _option.Click += Help_About;
                dpItems.Items.Add(_option);

            }

        }

        private void ConfigMoneda()
        {
            Popup.IsOpen = false;
            txtMuestra.Text = "00-LOCAL";

            MenuItem _optionOne = new MenuItem();
            _optionOne.Header = "Cambio Moneda";
            _optionOne.FontStyle = FontStyles.Normal;
            _optionOne.Width = 140;
            _optionOne.Click += Coin_ChangeCoin;
            dpItems.Items.Add(_optionOne);

            MenuItem _optionTwo = new MenuItem();
            _optionTwo.Header = "Cambio Valor Moneda";
            _optionTwo.FontStyle = FontStyles.Normal;
            _optionTwo.Width = 140;
            _optionTwo.Click += Coin_ChangeValue;
            dpItems.Items.Add(_optionTwo);
        }

        private void ConfigNorma()
        {
            Popup.IsOpen = false;
            txtMuestra.Text = "Normal Local";

            MenuItem _optionOne = new MenuItem();
            _optionOne.Header = "Norma Internacional";
            _optionOne.FontStyle = FontStyles.Normal;
            _optionOne.Width = 140;
            _optionOne.Click += Rule_InternationalRule;
            dpItems.Items.Add(_optionOne);

            MenuItem _optionTwo = new MenuItem();
            _optionTwo.Header = "Norma Local";
            _optionTwo.FontStyle = FontStyles.Normal;
            _optionTwo.Width = 140;
            _optionTwo.Click += Rule_LocalRule;
            dpItems.Items.Add(_optionTwo);
        }
        #endregion


        #region Eventos.
        // USUARIOS **********************************************************************************
        private void User_ChangePassword(object sender, RoutedEventArgs e)
        {
            
            // The control stays disabled for the length of the launcher call and is re-enabled
            // once the call returns.
            IsEnabled = false;
            Popup.IsOpen = false;
            FENSATIXLauncher.ExecuteCall("Z050", "000000", "00000000000000000000");
            IsEnabled = true;
            ChangeOption(this, new EventArgs());

        }

        private void User_CloseSession(object sender, RoutedEventArgs e)
        {
            int iResponse;

            // Only a response of 0 goes on to end the process; any other value leaves the
            // application running.
            iResponse = clsFENSATIX_OS.IsExecutingApplication(true, "Salir");

            if (iResponse == 0)
            {
                // Obtener el proceso actual del programa
                string _PID;
                _PID = FENSATIXSession.ProcessID;

                // Cerrar programa
                System.Diagnostics.Process _prog = System.Diagnostics.Process.GetProcessById(Convert.ToInt32(_PID));
                // The logger is shut down before Environment.Exit, so logging is closed before the
                // process ends with code 0.
                Logger.Shutdown();
                Environment.Exit(0);
            }
        }

        //AYUDA  ***********************************************************************************
        private void Help_Portal(object sender, RoutedEventArgs e)
        {
            Popup.IsOpen = false;
            string _tFENSATIX = FENSATIXSession.FindKey("TSIIGO");
            string _tPyme = FENSATIXSession.FindKey("TPYME");

            // TSIIGO "J" with TPYME "K" opens UrlHelpNube. "J" with any other TPYME opens
            // UrlHelpContador, and any other TSIIGO opens UrlHelpPyme.
            if (_tFENSATIX == "J" && _tPyme == "K")
            {
                System.Diagnostics.Process.Start(UrlsNoticias.UrlHelpNube);
            }
            else
            {
                if (_tFENSATIX == "J")
                {
                    System.Diagnostics.Process.Start(UrlsNoticias.UrlHelpContador);
                }
                else
                {
                    System.Diagnostics.Process.Start(UrlsNoticias.UrlHelpPyme);
                }
            }
            ChangeOption(this, new EventArgs());
        }

        /// <summary>
        /// Chooses a URL from the same TSIIGO/TPYME rules as Help_Portal, but from the Question set
        /// of URLs.
        /// </summary>
        private void Help_Question(object sender, RoutedEventArgs e)
        {
            Popup.IsOpen = false;
            string _tFENSATIX = FENSATIXSession.FindKey("TSIIGO");
            string _tPyme = FENSATIXSession.FindKey("TPYME");

            if (_tFENSATIX == "J" && _tPyme == "K")
            {
                System.Diagnostics.Process.Start(UrlsNoticias.UrlQuestionNube);
            }
            else
            {
                if (_tFENSATIX == "J")
                {
                    System.Diagnostics.Process.Start(UrlsNoticias.UrlQuestionContador);
                }
                else
                {
                    System.Diagnostics.Process.Start(UrlsNoticias.UrlQuestionPyme);
                }
            }
            ChangeOption(this, new EventArgs());
        }

        private void Help_About(object sender, RoutedEventArgs e)
        {
            Popup.IsOpen = false;
            DTOTBL_Q_1 _Q;

            _Q = new DTOTBL_Q_1();
            _Q = FENSATIXSession.getDTOTBLQ();

            // PROGRAMAS-LENGTH is saved before the launcher call and written back after it.
            // Whatever the called program stores there, the key holds its earlier value once this
            // handler ends.
            int oldLength=Convert.ToInt32(FENSATIXSession.FindKey("PROGRAMAS-LENGTH"));
            // A "S" flag from the Q table sets PARAM to "3" and runs Z019F. Any other value sets
            // PARAM to "1" and runs S820A. PARAM is always written before the call.
            if (_Q.getFENSATIXGratuito() == "S"){
                FENSATIXSession.UpdateKey("PARAM", "3");
                FENSATIXLauncher.ExecuteCall("Z019F", "300000", "00000000000000000000");
                ChangeOption(this, new EventArgs());
                FENSATIXSession.UpdateKey("PROGRAMAS-LENGTH", Convert.ToString(oldLength));
            }
            else
            {
                FENSATIXSession.UpdateKey("PARAM", "1");
                FENSATIXLauncher.ExecuteCall("S820A", "100000", "00000000000000000000");
                ChangeOption(this, new EventArgs());
                FENSATIXSession.UpdateKey("PROGRAMAS-LENGTH", Convert.ToString(oldLength));
            }




        }

        //MONEDA  ***********************************************************************************
        private void Coin_ChangeValue(object sender, RoutedEventArgs e)
        {
            Popup.IsOpen = false;

            // This uses the same program code as Coin_ChangeCoin; only the second argument
            // differs.
            FENSATIXLauncher.ExecuteCall("Z090", "300000", "00000000000000000000");
            ChangeOption(this, new EventArgs());
        }

        private void Coin_ChangeCoin(object sender, RoutedEventArgs e)
        {
            Popup.IsOpen = false;

            FENSATIXLauncher.ExecuteCall("Z090", "200000", "00000000000000000000");
            // MONEDA is read after the call returns, so the caption shows the currency the call
            // left in the session.
            int _Moneda = Convert.ToInt32(FENSATIXSession.FindKey("MONEDA"));
            if (_Moneda == 0)
            {
                txtMuestra.Text = "00-LOCAL";
            }
            else
            {
                // A non-zero code is padded to two digits and joined to NOM-MONEDA. For example,
                // code 5 with name "X" gives "05-X", and code 12 gives "12-X".
                txtMuestra.Text = Convert.ToString(_Moneda).PadLeft(2, '0') + "-" + FENSATIXSession.FindKey("NOM-MONEDA");
            }
            ChangeOption(this, new EventArgs());
        }

        //NORMAS ***********************************************************************************
        private void Rule_LocalRule(object sender, RoutedEventArgs e)
        {
            Popup.IsOpen = false;
            txtMuestra.Text = "Norma Local";
            // EJENIIF-W holds the active norm: "L" for local, and "N" is written by
            // Rule_InternationalRule.
            FENSATIXSession.UpdateKey("EJENIIF-W", "L");
            ChangeOption(this, new EventArgs());
        }

        private String loadNameUser()
        {
            String _Nombre = "";
            DTOTBL_K_1 _K = FENSATIXSession.getDTOTBLK();

            _Nombre = _K.getNombreUsuario();
            return _Nombre;
        }

        private void Rule_InternationalRule(object sender, RoutedEventArgs e)
        {
            Popup.IsOpen = false;
            // The 57th character (index 56) of the permission string decides access. "N" refuses,
            // and any other character allows. A string shorter than 57 characters throws.
            if (FENSATIXSession.getPermisos().Substring(56, 1) != "N")
            {


                DTOTBL_Q_1 _Q;

                _Q = new DTOTBL_Q_1();
                _Q = FENSATIXSession.getDTOTBLQ();
                //La fecha Normas
                string _DateNIIF=_Q.getFechaIniNIIF();
                //La fecha de Hoy
                int _y = Convert.ToInt32(_DateNIIF.Substring(0, 4));
                // Both dates are read as yyyyMMdd: four digits of year, then two of month, then
                // two of day. For example, "20150101" becomes 1 January 2015. Text that is too
                // short, or a date that doesn't exist, throws.
                int _m = Convert.ToInt32(_DateNIIF.Substring(4, 2));
                int _d = Convert.ToInt32(_DateNIIF.Substring(6, 2));
                DateTime _dNIIF = new DateTime(_y, _m, _d);

                string _DateAño = FENSATIXSession.FindKey("FECHA");
                int _y2 = Convert.ToInt32(_DateAño.Substring(0, 4));
                int _m2 = Convert.ToInt32(_DateAño.Substring(4, 2));
                int _d2 = Convert.ToInt32(_DateAño.Substring(6, 2));

                DateTime _dToday = new DateTime(_y2, _m2, _d2);

                // The switch is refused only when the NIIF start date is later than the session
                // date. For example, NIIF 20160101 against FECHA 20151231 shows the message for
                // year 2015, while equal dates allow the switch.
                if(_dNIIF> _dToday)
                {
                    System.Windows.MessageBox.Show("No es posible pasar a Norma Intenacional para el Año " + Convert.ToString(_y2) + ", la fecha de instalacion NIIF es "+ _DateNIIF);
                }
                else{
                    txtMuestra.Text = "Norma Internacional";
                    FENSATIXSession.UpdateKey("EJENIIF-W", "N");
                }


            }
            else
            {
                MessageBox.Show("Opcion No autorizada");
            }
            
            // ChangeOption is raised on every path, including a refused permission or a date that
            // is too early.
            ChangeOption(this, new EventArgs());
        }
        #endregion


    }
}
