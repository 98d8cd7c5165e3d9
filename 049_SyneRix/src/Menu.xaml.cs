/*
 * Runs the main menu window: the constructor reads session keys and saved user settings, sets up
 * the update button, builds the menu tree, shows the main page, then starts timers and the S600
 * and S605 programs. Tree nodes carry a Tag of "20-digit level code - program field", and
 * loadItemFather derives each parent code from it. Both building and searching the tree need every
 * parent inserted before its children. Opening a leaf hands its program and parameter to
 * FENSATIXLauncher.ExecuteCall or builds a web URL. A five-second DispatcherTimer copies the
 * update object's state onto the update button, and the button's click handler then uses the shown
 * caption as its state. Closing ends the process only when IsExecutingApplication returns 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Windows.Media.Imaging;
using System.Collections;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using HamburgerMenuCajero;

using WELTETEC.DALVIVIO;
using WELTETEC.SESSION;
using WELTETEC.TOOLS;
using MITADOR.OTHERS;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using SyneRix.Controls;
using SyneRix.tools;
using SyneRix.Utilities;


namespace SyneRix
{
    /// <summary>
    /// Lógica de interacción para Menu.xaml
    /// </summary>
    public partial class Menu : Window
    {
        /// <summary>
        /// Single characters copied in the constructor from offsets 1437 and 1438 of the POS
        /// session string. sAutPos equal to 'S' switches the logo, disables items in the 0306 group
        /// and changes the empty-URL branch of pnlMenuItem_MouseClick; sEstAct equal to '1' only
        /// changes the title to Inactivo.
        /// </summary>
        char sAutPos = ' ';
        char sEstAct = ' ';
        /// <summary>
        /// Thread-pool timer created by StartTimer and stopped by StopTimer on close; keeping it in
        /// a field keeps it from being garbage collected while it should still fire.
        /// </summary>
        private System.Threading.Timer _timer;

        /// <summary>
        /// Both pages are built once with the window and reused, so LoadPanel and the navigation
        /// handlers always switch between the same two instances and their state is kept.
        /// </summary>
        private pnlMain oPageMain = new pnlMain();
        private pnlSearch oPageSearch = new pnlSearch();

        /// <summary>
        /// Menu options from FENSATIXLauncher.LoadMenu, keyed by the 20-character level code, each
        /// value stored as "name:code:program". btnBuscar_Click searches these values, so a search
        /// term also matches codes and program fields. Filled only outside the cloud variant.
        /// </summary>
        Dictionary<string, string> dMenu = new Dictionary<string, string>();
        clsFENSATIXUpdate oFENSATIXUpdate = new clsFENSATIXUpdate();
        /// <summary>
        /// Set in the constructor for the cloud variant; when true, LoadMenuFENSATIX skips the
        /// launcher menu and a ZURL option skips its own launcher call.
        /// </summary>
        bool bEsNube = false;

        /// <summary>
        /// Font size of top-level tree nodes; deeper nodes use one point less. Starts at 14, is
        /// replaced by a positive saved value, and the size buttons keep it between 6 and 28.
        /// </summary>
        int iLenFontTittle = 14;
        /// <summary>
        /// Minimum width of the menu column while the hamburger panel is open.
        /// </summary>
        int iWidthMOrig = 400;
        /// <summary>
        /// Width of the open menu column; replaced by a positive saved value, updated while the
        /// splitter is dragged and saved together with the font size.
        /// </summary>
        int iWidthMenu = 800;

        ArrayList aSessions = new ArrayList();

        /// <summary>
        /// Enter-key latch: pnlMenuItem_MouseClick sets it to 1 before a default program call, and
        /// the next Enter release on a tree item then only resets it to 0 instead of opening the
        /// item again.
        /// </summary>
        int ICont = 0;

        /// <summary>
        /// Full path of the Aldia.LOG marker under the RAIZA root plus "00"; deleted at start-up
        /// and by the update button, created when the update button is switched off.
        /// </summary>
        String sAldia = "";

        /// <summary>
        /// After the constructor compares both values as integers, this field and sPasoValIdeNom
        /// hold the same, larger value.
        /// </summary>
        String sPasoValIde = "";

        String sPasoValIdeNom = "";

        /// <summary>
        /// RAIZA root plus "00"; checked for write access at start-up before any marker file is
        /// touched.
        /// </summary>
        string sSiiwi00 = "";

        /// <summary>
        /// Stopwatch shared by every Menu instance through ObtenerTimer; each Antes/Despues log
        /// pair restarts it and then reads it, so nested or overlapping pairs reset each other's
        /// timing.
        /// </summary>
        static Stopwatch sw;

        /// <summary>
        /// Logs a heartbeat line every five seconds for the lifetime of the window.
        /// </summary>
        private DispatcherTimer heartbeatTimer;

        /// <summary>
        /// Becomes 1 once the user confirms applying an update, so later ticks in state 2 show the
        /// applying image and progress bar instead of the apply button.
        /// </summary>
        int IbtnPaso = 0;
        /// <summary>
        /// Reentry guard for dispatcherTimer_Tick; its finally block clears it even when
        /// RefreshState throws.
        /// </summary>
        private bool _procesandoTimer = false;
        /// <summary>
        /// Set to "S" when the RAIZA "00" folder is not writable; it then blocks both deleting and
        /// creating the Aldia marker.
        /// </summary>
        String sMsgAlDia = "";


        #region INIT 

        /// <summary>
        /// Builds the window state in a fixed order: user settings, heartbeat, write check, update
        /// button, payments panel, logos and title, combos, menu tree, main page, timer and
        /// start-up programs. Many steps read session keys through Convert.ToInt32 or Substring, so
        /// a missing or malformed key throws here and the window is not created.
        /// </summary>
        public Menu()
        {
            InitializeComponent();
            treeMenu.PreviewMouseDoubleClick += treeMenu_PreviewMouseDoubleClick;

            int[] iSizes = new int[2];
            // LoadUserConfig returns the saved font size and menu width; a zero or negative entry
            // keeps the field default of 14 or 800. The array allocated on the line above is
            // replaced, not filled.
            iSizes = clsFENSATIX_OS.LoadUserConfig();

            if (iSizes[0] > 0)
            {
                iLenFontTittle = iSizes[0];

                btnUpdate.FontSize = iLenFontTittle;
            }
            if (iSizes[1] > 0)
            {
                iWidthMenu = Convert.ToInt32(iSizes[1]);
            }

            heartbeatTimer = new DispatcherTimer();
            heartbeatTimer.Interval = TimeSpan.FromSeconds(5);
            heartbeatTimer.Tick += heartbeatTimer_Tick;
            heartbeatTimer.Start();

            sMsgAlDia = "";

            sSiiwi00 = Convert.ToString(FENSATIXSession.FindKey("RAIZA")).Trim() + "00";
            // IsDirectoryWritable creates and deletes a temporary file there; a missing folder
            // also counts as not writable and leads to this warning.
            if (!IsDirectoryWritable(sSiiwi00))
            {
                MessageBox.Show("No se tienen los permisos de lectura y escritura necesarios para acceder a la carpeta:\n" + sSiiwi00 + "\n\nDetalle: Estos permisos son necesarios para realizar la actualización.\n\nPor favor contacte al administrador del sistema.",
                "ValdaLio - Permisos insuficientes",
                MessageBoxButton.OK,
                MessageBoxImage.Warning);
                sMsgAlDia = "S";
            }

            // The Aldia marker from the last run is removed at start-up when the folder is writable. It is recreated
            // below only when the update button is turned off by BTNUPD-LK and the folder is
            // writable.
            sAldia = Convert.ToString(FENSATIXSession.FindKey("RAIZA")).Trim() + "00\\Aldia.LOG";
            if (sMsgAlDia != "S" && File.Exists(sAldia))
            {
                File.Delete(sAldia);
            }

            // Any BTNUPD-LK value other than "1" shows the up-to-date look and disables the
            // button, which also skips the update-state block below because that block only runs
            // while the button is enabled.
            String sParWeb = Convert.ToString(FENSATIXSession.findKeyArea4("BTNUPD-LK")).Trim();
            if (sParWeb != "1")
            {
                txtUpdate.Text = "La versión de FENSATIX está al día";

                imgUpdate.Source = GetImage("/resources/pics/AlDia.png");

                btnUpdate.Visibility = Visibility.Visible;

                btnUpdate.ToolTip = "La versión de FENSATIX está al día";

                txtUpdate.Foreground = new SolidColorBrush(Colors.Black);
                txtUpdate.Background = new SolidColorBrush(Colors.Transparent);
                btnUpdate.IsEnabled = false;

                if (sMsgAlDia != "S")
                {
                    // Opening in append mode and closing at once creates an empty marker, or
                    // leaves an existing one unchanged.
                    StreamWriter sw = new StreamWriter(sAldia, true);
                    sw.Close();
                }
            }

            txtVersion.Text = "Versión 10.01. última Actualización " + FENSATIXFiles.ReadFECHAACT();
            this.MenuFENSATIX.Title = FENSATIXSession.FindKey("NOMEMP").Trim() + " - " + FENSATIXSession.findKeyArea3("EMPS-LK");
            btnUpdate1.Visibility = Visibility.Collapsed;

            Logger.Escribir("Antes btnUpdate.IsEnabled - Menu.XAML|" + ObtenerTimer(1).ToString() + "");
            if (btnUpdate.IsEnabled)
            {
                Logger.Escribir("Inicio btnUpdate.IsEnabled y btnUpdate.Click - Menu.XAML|" + ObtenerTimer(1).ToString() + "");

                IbtnPaso = 0;
                // This timer lives only as a local; it is created only while the update button is
                // enabled and polls oFENSATIXUpdate through dispatcherTimer_Tick every five
                // seconds.
                DispatcherTimer dispatcherTimer = new DispatcherTimer();
                dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
                dispatcherTimer.Interval = TimeSpan.FromSeconds(5);
                dispatcherTimer.Start();

                // Users with a non-empty ADMON key get the look picked by UpdateVisibility: 0
                // enables the button, 1 shows the download image, 2 hides and disables it, 3 shows
                // the up-to-date image; any other value changes nothing. Other users see an
                // enabled button, whose click handler then refuses to download without ADMON.
                if (FENSATIXSession.FindKey("ADMON").Trim() != "")
                {
                    switch (oFENSATIXUpdate.UpdateVisibility())
                    {
                        case 0:
                            btnUpdate.IsEnabled = true;
                            btnUpdate.Visibility = Visibility.Visible;
                            btnUpdate.ToolTip = oFENSATIXUpdate._Message;
                            break;
                        case 1:
                            imgUpdate.Source = GetImage("/resources/pics/DownloadIng.png");
                            btnUpdate.Visibility = Visibility.Visible;
                            btnUpdate.ToolTip = oFENSATIXUpdate._Message;
                            break;
                        case 2:
                            btnUpdate.IsEnabled = false;
                            btnUpdate.Visibility = Visibility.Collapsed;
                            break;
                        case 3:
                            imgUpdate.Source = GetImage("/resources/pics/AlDia.png");
                            btnUpdate.Visibility = Visibility.Visible;
                            btnUpdate.ToolTip = oFENSATIXUpdate._Message;
                            break;
                    }
                }
                else
                {
                    btnUpdate.IsEnabled = true;
                    btnUpdate.Visibility = Visibility.Visible;
                    btnUpdate.ToolTip = oFENSATIXUpdate._Message;
                }
            }

            Logger.Escribir("Despues btnUpdate.IsEnabled - Menu.XAML|" + ObtenerTimer(1).ToString() + "");

            int iPaiSession = Convert.ToInt32(FENSATIXSession.FindKey("PAIS"));
            // The first two characters of EMP give the company number, padded back to two digits
            // for the log path: an EMP starting "05" gives 5 and then the RAIZA root followed by
            // "05\LOGS\LannoNexC.txt". A value shorter than two characters throws from Substring.
            int iEmpSession = Convert.ToInt32(Convert.ToString(FENSATIXSession.FindKey("EMP")).Substring(0, 2));
            string sRutaLogC = Convert.ToString(FENSATIXSession.FindKey("RAIZA")).Trim();
            if (iEmpSession < 10)
            {
                sRutaLogC = sRutaLogC + "0" + Convert.ToString(iEmpSession) + "\\LOGS\\LannoNexC.txt";
            }
            else
            {
                sRutaLogC = sRutaLogC + Convert.ToString(iEmpSession) + "\\LOGS\\LannoNexC.txt";
            }
            // The payments panel stays visible only when that file exists and PAIS is 90 or less.
            if ((!File.Exists(sRutaLogC)) || (iPaiSession > 90))
            {
                pPagos.Visibility = Visibility.Collapsed;
            }

            // The cloud variant uses its own logo and a flat header colour, and it skips loading
            // the local menu tree in LoadMenuFENSATIX.
            if ((FENSATIXSession.FindKey("TPYME") == "K") && (FENSATIXSession.FindKey("TSIIGO") == "J") && iPaiSession < 99 && iEmpSession < 99)
            {
                bEsNube = true;
                byte R = 1;
                byte G = 171;
                byte B = 255;
                imgSuperior.Source = GetImage("/resources/pics/FENSATIXLogoNube.png");
                ColorIni.Color = Color.FromRgb(R, G, B);
                ColorFin.Color = Color.FromRgb(R, G, B);
            }
            // PAIS above 90 hides imgWhatsapp, and just below it switches the top logo and
            // collapses the news panel.
            if (iPaiSession > 90)
            {
                imgWhatsapp.Visibility = Visibility.Hidden;
            }
            DTOTBL_Q_1 dtoq = FENSATIXSession.getDTOTBLQ();
            if (iPaiSession > 90)
            {
                imgSuperior.Source = GetImage("/resources/pics/FENSATIXPeru.png");
                imgSuperior.Width = 160;
                pMenNov.Visibility = Visibility.Collapsed;
            }

            DTOTBL_K_1 dTOTBL_K_1 = FENSATIXSession.getDTOTBLK();
            String sInfPOS = FENSATIXSession.ObtainStringFromSessionPOS();
            // Fixed offsets in the POS session string are read here and in the title: characters
            // 1437 and 1438 and the two characters from 1251. The string must be at least 1439
            // characters long or indexing throws.
            sAutPos = sInfPOS[1437];
            // An 'S' here replaces any logo chosen above, including the cloud logo and the one for
            // PAIS over 90.
            if (Convert.ToString(sAutPos) == "S") imgSuperior.Source = GetImage("/resources/pics/FENSATIXLogoFE.png");

            sEstAct = sInfPOS[1438];
            string sEstTxt = "Activo";
            if (Convert.ToString(sEstAct) == "1") sEstTxt = "Inactivo";
            //TITULO DE LA VENTANA DE MENU
            this.MenuFENSATIX.Title = FENSATIXSession.FindKey("NOMEMP").Trim() + " - " + FENSATIXSession.findKeyArea3("EMPS-LK") + "   CAJA " + sInfPOS.Substring(1251, 2) + " / " + sEstTxt;

            // The date, user and help combos are set up first; RefreshFENSATIXDate then loads the
            // session date into cmbFecha.
            cmbFecha.setValidPermissions();
            cmbFecha.setFormatMenu();
            RefreshFENSATIXDate();
            cmbUsuario.setType(1);
            cmbAyuda.setType(2);

            // The same flat header colour as the cloud variant, but keyed on TIP-ENV instead of
            // TPYME and without the PAIS and EMP limits; it does not set bEsNube.
            if ((FENSATIXSession.FindKey("TIP-ENV") == "K") && (FENSATIXSession.FindKey("TSIIGO") == "J"))
            {
                byte R = 1;
                byte G = 171;
                byte B = 255;
                ColorIni.Color = Color.FromRgb(R, G, B);
                ColorFin.Color = Color.FromRgb(R, G, B);
            }

            sPasoValIde = FENSATIXSession.findKeyCloud("PASO-VAL-IDE-W");
            sPasoValIdeNom = FENSATIXSession.findKeyNomina("PASO-VAL-IDE-NOMINA-W");
            // Both keys are parsed as integers and the larger value is copied into the other
            // string, so the fields end equal: "3" and "5" both become "5". A non-numeric value
            // throws FormatException.
            if (Convert.ToInt32(sPasoValIde) > Convert.ToInt32(sPasoValIdeNom)) sPasoValIdeNom = sPasoValIde;
            else sPasoValIde = sPasoValIdeNom;

            // The panel starts open, which is the branch of pnlHamburger_SizeChanged that applies
            // iWidthMenu and shows the splitter.
            pnlHamburger.IsOpen = true;

            Logger.Escribir("Antes LoadMenuFENSATIX-Menu.XAML|" + ObtenerTimer(1).ToString() + "");
            // The tree is built before the main page is shown; then the search box gets focus, the
            // two-hour timer starts, and S600 and S605 run last, each step bracketed by timing log
            // lines.
            LoadMenuFENSATIX();
            Logger.Escribir("Despues LoadMenuFENSATIX-Menu.XAML|" + ObtenerTimer(2).ToString() + "");


            Logger.Escribir("Antes LoadPanel-Menu.XAML|" + ObtenerTimer(1).ToString() + "");
            LoadPanel(1);
            Logger.Escribir("Despues LoadPanel-Menu.XAML|" + ObtenerTimer(2).ToString() + "");

            Logger.Escribir("Antes txtSearch-Menu.XAML|" + ObtenerTimer(1).ToString() + "");
            txtSearch.Focus();
            StartTimer();
            Logger.Escribir("Despues txtSearch-Menu.XAML|" + ObtenerTimer(2).ToString() + "");
            Logger.Escribir("Antes EjecutarMensaje-S600|" + ObtenerTimer(1).ToString() + "");
            EjecutarMensaje();
            Logger.Escribir("Despues EjecutarMensaje-S600|" + ObtenerTimer(2).ToString() + "");
            Logger.Escribir("Antes EjecutarPrograma-S605|" + ObtenerTimer(1).ToString() + "");
            EjecutarPrograma();
            Logger.Escribir("Despues EjecutarPrograma-S605|" + ObtenerTimer(2).ToString() + "");

        }

        /// <summary>
        /// Paired timing helper: call with 1 to restart the shared stopwatch and get 0, with any
        /// other value to read the elapsed milliseconds, or -1 if no restart has happened yet in
        /// this process.
        /// </summary>
        public long ObtenerTimer(int veces)
        {
            if (veces == 1)
            {
                if (sw == null) sw = new Stopwatch();
                sw.Restart();
                return 0;
            }
            else
            {
                if (sw == null) return -1;
                else return sw.ElapsedMilliseconds;
            }
        }
        #endregion

        /// <summary>
        /// A DispatcherTimer tick runs on the UI thread, so the logged thread id is the UI
        /// thread's, and a gap between heartbeat lines means the UI thread was busy for that long.
        /// </summary>
        private void heartbeatTimer_Tick(object sender, EventArgs e)
        {
            Logger.Escribir("HEARTBEAT|" +
                DateTime.Now.ToString("HH:mm:ss.fff") +
                "|Thread=" +
                Thread.CurrentThread.ManagedThreadId);
        }

        #region METHODS


        /// <summary>
        /// Asks oFENSATIXUpdate to refresh and copies its title and message to the button only when
        /// the title changed; unlike dispatcherTimer_Tick it changes no colours or images.
        /// </summary>
        private void UpdateControl()
        {
            oFENSATIXUpdate.RefreshState();

            if (oFENSATIXUpdate._Tittle != txtUpdate.Text)
            {
                txtUpdate.Text = oFENSATIXUpdate._Tittle;
                btnUpdate.ToolTip = oFENSATIXUpdate._Message;
            }
        }


        /// <summary>
        /// 1 shows the main page and 2 the search page in frmBody; any other value leaves the
        /// current content.
        /// </summary>
        private void LoadPanel(int iPanel)
        {

            switch (iPanel)
            {
                case 1:
                    frmBody.Content = oPageMain;
                    break;
                case 2:
                    frmBody.Content = oPageSearch;
                    break;

            }
        }


        /// <summary>
        /// Menu codes are 20 characters in ten two-digit levels. The method finds the first level
        /// after which everything is zero and zeroes the level before it, giving the parent code.
        /// Example: 03020500000000000000 is all zeros from offset 6, so it returns
        /// 03020000000000000000, while 03000000000000000000 returns "" (top level). A code whose
        /// last two digits are non-zero matches no branch and also returns "". A code shorter than
        /// 20 characters throws.
        /// </summary>
        private string loadItemFather(string sItem)
        {
            string sItemReturn = "";

            if (sItem.Substring(2, 18) == "000000000000000000")
            {
                sItemReturn = "";
            }
            else if (sItem.Substring(4, 16) == "0000000000000000")
            {
                sItemReturn = sItem.Substring(0, 2) + "000000000000000000";
            }
            else if (sItem.Substring(6, 14) == "00000000000000")
            {
                sItemReturn = sItem.Substring(0, 4) + "0000000000000000";
            }
            else if (sItem.Substring(8, 12) == "000000000000")
            {
                sItemReturn = sItem.Substring(0, 6) + "00000000000000";
            }
            else if (sItem.Substring(10, 10) == "0000000000")
            {
                sItemReturn = sItem.Substring(0, 8) + "000000000000";
            }
            else if (sItem.Substring(12, 8) == "00000000")
            {
                sItemReturn = sItem.Substring(0, 10) + "0000000000";
            }
            else if (sItem.Substring(14, 6) == "000000")
            {
                sItemReturn = sItem.Substring(0, 12) + "00000000";
            }
            else if (sItem.Substring(16, 4) == "0000")
            {
                sItemReturn = sItem.Substring(0, 14) + "000000";
            }
            else if (sItem.Substring(18, 2) == "00")
            {
                sItemReturn = sItem.Substring(0, 16) + "0000";
            }

            return sItemReturn;
        }

        /// <summary>
        /// Shows the RAIZA root plus "01/HTML/news.html" in wbNotice, or hides and disables the
        /// browser when the file is missing; any exception is swallowed.
        /// </summary>
        private void LoadNews()
        {
            try
            {
                string sRutaNews = Convert.ToString(FENSATIXSession.FindKey("RAIZA")).Trim() + "01/HTML/news.html";
                if (File.Exists(sRutaNews))
                {
                    wbNotice.Navigate(sRutaNews);
                }
                else
                {
                    wbNotice.IsEnabled = false;
                    wbNotice.Visibility = Visibility.Hidden;
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Builds a new BitmapImage on each call with no caching; the URI is accepted as relative
        /// or absolute, and the "/resources/pics/..." paths used in this window are relative.
        /// </summary>
        private BitmapImage GetImage(string imageUri)
        {
            BitmapImage bmp = new BitmapImage();
            bmp.BeginInit();
            bmp.UriSource = new Uri(imageUri, UriKind.RelativeOrAbsolute);
            bmp.EndInit();
            return bmp;
        }

        /// <summary>
        /// Rebuilds the tree from scratch: clears dMenu and the tree, adds the Favoritos root and
        /// fills it from the launcher favourites, then, outside the cloud variant, loads the full
        /// menu into dMenu and builds it with CreateTreeMenu. Callers reload after every favourite
        /// change.
        /// </summary>
        private void LoadMenuFENSATIX()
        {

            dMenu.Clear();
            treeMenu.Items.Clear();


            TextBlock tblock = new TextBlock();
            tblock.Inlines.Add("Favoritos");

            StackPanel sp = new StackPanel();
            sp.Orientation = Orientation.Horizontal;
            sp.Children.Add(tblock);

            TreeViewItem parentItem = new TreeViewItem();
            TreeViewItem childItem = new TreeViewItem();

            parentItem.Foreground = Brushes.DarkBlue;
            parentItem.FontSize = iLenFontTittle;
            parentItem.Header = sp;
            // A Tag of 34 zeros has '0' at offset 21, which AddFavorite and DelFavorite refuse,
            // and it is not six blanks there, so AddItemMenuFENSATIX never descends into this
            // root.
            parentItem.Tag = new string('0', 34);
            parentItem.FontSize = iLenFontTittle;
            parentItem.FontWeight = FontWeights.Bold;
            treeMenu.Items.Add(parentItem);

            Array aFavorites = FENSATIXLauncher.LoadFavoritesAct();
            if (aFavorites != null)
            {
                // A null first slot is read as an empty list, so nothing is shown even if later
                // slots hold favourites; null slots after the first are skipped. An array of
                // length zero throws from GetValue(0).
                if (aFavorites.GetValue(0) != null)
                {
                    foreach (string parStr in aFavorites)
                    {
                        if (parStr != null)
                        {
                            // A favourite string is split on ':' and needs at least four parts:
                            // part 1 is the caption, and the Tag joins part 0, a hyphen and parts
                            // 2 and 3 with no separator, which pnlMenuItem_MouseClick splits again
                            // on the hyphen.
                            string[] arrayCad = Convert.ToString(parStr).Split(':');
                            childItem = new TreeViewItem();
                            childItem.Header = arrayCad[1].Trim();
                            childItem.Tag = arrayCad[0] + "-" + arrayCad[2] + arrayCad[3];
                            childItem.FontWeight = FontWeights.Normal;
                            childItem.Foreground = Brushes.DarkBlue;
                            parentItem.FontSize = (iLenFontTittle - 1);
                            childItem.MouseRightButtonUp += pnlMenuItemFav_MouseRightClick;
                            childItem.MouseDoubleClick += pnlMenuItem_MouseClick;
                            childItem.KeyUp += treeMenuItem_KeyUp;
                            parentItem.Items.Add(childItem);
                        }
                    }
                }
            }

            if (!bEsNube)
            {
                Array aMenu = FENSATIXLauncher.LoadMenu();
                if (aMenu != null)
                {
                    if (aMenu.GetValue(0) != null)
                    {

                        foreach (string parStr in aMenu)
                        {
                            if (parStr != null)
                            {
                                string[] arrayCad = Convert.ToString(parStr).Split(':');

                                // Each entry needs at least three ':' parts; the value is rebuilt
                                // as name:code:program. A code that appears twice makes
                                // Dictionary.Add throw, and nothing here catches it.
                                dMenu.Add(arrayCad[0], arrayCad[1] + ":" + arrayCad[0] + ":" + arrayCad[2]);
                            }
                        }

                        CreateTreeMenu(dMenu);
                    }
                    else
                    {
                        MessageBox.Show("No se han encontrado Opciones de Menu", "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
                else
                {
                    MessageBox.Show("No se han encontrado Opciones de Menu", "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
        }


        /// <summary>
        /// Builds nodes in the order the dictionary yields them. A node whose parent code is empty
        /// becomes a root; any other node is placed by AddItemMenuFENSATIX under an already built
        /// parent, so a child that arrives before its parent is attached nowhere. A node whose
        /// program field starts with six blanks is a group and gets no open or context-menu
        /// handlers.
        /// </summary>
        private void CreateTreeMenu(Dictionary<string, string> dItems)
        {
            TreeViewItem childItem;
            foreach (KeyValuePair<string, string> item in dItems)
            {
                string[] arrayCad = Convert.ToString(item.Value).Split(':');

                childItem = new TreeViewItem();
                childItem.Header = arrayCad[0].Trim();
                // Tag layout: 20-character code, a hyphen at offset 20, then the program field, so
                // Tag.Substring(21, 6) elsewhere is the first six program characters. The program
                // field must hold at least six characters for the test below.
                childItem.Tag = arrayCad[1] + "-" + arrayCad[2];
                if ((arrayCad[2]).Substring(0, 6) != "      ")
                {
                    childItem.MouseDoubleClick += pnlMenuItem_MouseClick;
                    childItem.KeyUp += treeMenuItem_KeyUp;
                }
                string sKeyFather = loadItemFather(arrayCad[1]);
                int iPaiSession = Convert.ToInt32(FENSATIXSession.FindKey("PAIS"));
                if (sKeyFather == "")
                {
                    childItem.FontSize = iLenFontTittle;
                    childItem.FontWeight = FontWeights.Bold;
                    if (Convert.ToString(childItem.Header) == "Facturación") childItem.Foreground = new SolidColorBrush(Color.FromRgb(151, 191, 25));
                    else childItem.Foreground = Brushes.Black;

                    treeMenu.Items.Add(childItem);
                }
                else
                {
                    // Outside TSIIGO "J", children of groups 0300 and 0302 to 0306 are drawn in
                    // the same green as the Facturación root.
                    if ((FENSATIXSession.FindKey("TSIIGO") != "J") && (((arrayCad[1]).Substring(0, 4) == "0300")
                       || ((arrayCad[1]).Substring(0, 4) == "0302")
                       || ((arrayCad[1]).Substring(0, 4) == "0303")
                       || ((arrayCad[1]).Substring(0, 4) == "0304")
                       || ((arrayCad[1]).Substring(0, 4) == "0305")
                       || ((arrayCad[1]).Substring(0, 4) == "0306")))
                        childItem.Foreground = new SolidColorBrush(Color.FromRgb(151, 191, 25));
                    //BLOQUEO OPCIO COMPRAS POS POR ESTADO
                    if ((Convert.ToString(sAutPos) == "S") && ((arrayCad[1]).Substring(0, 4) == "0306"))
                    {
                        childItem.IsEnabled = false;
                        childItem.Foreground = Brushes.Gray;
                    }

                    childItem.FontSize = (iLenFontTittle - 1);
                    childItem.FontWeight = FontWeights.Normal;
                    if ((arrayCad[2]).Substring(0, 6) != "      ")
                    {
                        childItem.MouseRightButtonUp += pnlMenuItem_MouseRightClick;
                    }
                    AddItemMenuFENSATIX(childItem, sKeyFather);
                }
            }
        }

        /// <summary>
        /// Walks the roots looking for the parent code. A matching root takes the item only when
        /// TSIIGO is neither "J" nor "C" and PAIS is under 90; otherwise the item is not added and
        /// the walk goes on. Non-matching group roots are searched by AddItemChild, which returns
        /// true on every path, so the break after it is not reached.
        /// </summary>
        private void AddItemMenuFENSATIX(TreeViewItem oItem, string sKey)
        {
            string sKeyChild = " ";
            string sKeyMe = " ";

            foreach (TreeViewItem oItemFTemp in treeMenu.Items)
            {

                sKeyChild = Convert.ToString(oItemFTemp.Tag);
                sKeyMe = Convert.ToString(oItem.Tag);

                // Only the first 20 characters of a Tag are the code; the Favoritos root's zeros
                // never match, because loadItemFather returns "" instead of an all-zero code.
                if (sKey == sKeyChild.Substring(0, 20))
                {
                    int iPaiSession = Convert.ToInt32(FENSATIXSession.FindKey("PAIS"));
                    if ((FENSATIXSession.FindKey("TSIIGO") != "J") && (FENSATIXSession.FindKey("TSIIGO") != "C") && iPaiSession < 90)
                    {
                        oItemFTemp.Items.Add(oItem);
                        break;
                    }
                }
                else
                {
                    if (sKeyChild.Substring(21, 6) == "      ")
                    {
                        if (!AddItemChild(oItemFTemp, oItem, sKey))
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search below oItemF: adds oItem to the child whose code matches and stops
        /// scanning that level, and descends into group children whose program field is six blanks.
        /// Unlike the root level, no TSIIGO or PAIS check applies here.
        /// </summary>
        private Boolean AddItemChild(TreeViewItem oItemF, TreeViewItem oItem, string sKey)
        {
            string sKeyChild = "";

            foreach (TreeViewItem oItemFTemp in oItemF.Items)
            {
                sKeyChild = Convert.ToString(oItemFTemp.Tag);

                if (sKey == sKeyChild.Substring(0, 20))
                {
                    oItemFTemp.Items.Add(oItem);
                    break;
                }

                if (sKeyChild.Substring(21, 6) == "      ")
                {
                    if (!AddItemChild(oItemFTemp, oItem, sKey))
                    {
                        break;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Collects "header;tag" for every descendant whose header contains the current search box
        /// text, compared case-sensitively; sValue is only passed down the recursion.
        /// </summary>
        private void FindValueTreeItem(TreeViewItem oItemAct, String sValue, ref ArrayList aFindResult)
        {
            foreach (TreeViewItem oItemFTemp in oItemAct.Items)
            {
                if (Convert.ToString(oItemFTemp.Header).Contains(txtSearch.Text))
                {
                    aFindResult.Add(oItemFTemp.Header?.ToString() + ";" + oItemFTemp.Tag?.ToString());
                }
                FindValueTreeItem(oItemFTemp, sValue, ref aFindResult);
            }
        }


        #region TREE MENU

        /// <summary>
        /// Sets IsExpanded on the node and every descendant; items that are not TreeViewItem are
        /// skipped. CollapseAllNodes below does the reverse.
        /// </summary>
        private void ExpandAllNodes(TreeViewItem treeItem)
        {
            treeItem.IsExpanded = true;

            foreach (var child in treeItem.Items.OfType<TreeViewItem>())
            {
                ExpandAllNodes(child);
            }
        }

        private void CollapseAllNodes(TreeViewItem treeItem)
        {
            treeItem.IsExpanded = false;

            foreach (var child in treeItem.Items.OfType<TreeViewItem>())
            {
                CollapseAllNodes(child);
            }
        }

        /// <summary>
        /// Offset 21 of the Tag starts the program field: a blank marks a group and '0' the
        /// Favoritos root, and both are refused. Hyphens in the header become underscores because
        /// the launcher string uses '-' to join header and Tag. The tree is rebuilt whenever an
        /// item was selected, even after a refusal.
        /// </summary>
        void AddFavorite(object sender, RoutedEventArgs e)
        {
            TreeViewItem oItemSel = (TreeViewItem)treeMenu.SelectedItem;
            if (oItemSel == null)
            {
                MessageBox.Show("Debe seleccionar una opción válida", "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                if (Convert.ToString(oItemSel.Tag).Substring(21, 1) == " " || Convert.ToString(oItemSel.Tag).Substring(21, 1) == "0")
                {
                    MessageBox.Show("Debe seleccionar una opción válida", "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    string sCad = ((string)oItemSel.Header).Replace("-", "_") + "-" + (string)oItemSel.Tag;
                    if (!FENSATIXLauncher.addFavorite(sCad))
                    {
                        MessageBox.Show("Error al Adicionar programa a Favoritos [" + (string)oItemSel.Tag + "]", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                Logger.Escribir("Antes LoadMenuFENSATIX-AddFavorite|" + ObtenerTimer(1).ToString() + "");
                LoadMenuFENSATIX();
                Logger.Escribir("Despues LoadMenuFENSATIX-AddFavorite|" + ObtenerTimer(2).ToString() + "");
            }
        }

        /// <summary>
        /// Same checks as AddFavorite, but the header is sent without replacing hyphens, as
        /// "header-tag".
        /// </summary>
        void DelFavorite(object sender, RoutedEventArgs e)
        {
            TreeViewItem oItemSel = (TreeViewItem)treeMenu.SelectedItem;
            if (oItemSel == null)
            {
                MessageBox.Show("No ha escogido una opción válida", "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                if (Convert.ToString(oItemSel.Tag).Substring(21, 1) == "0" || Convert.ToString(oItemSel.Tag).Substring(21, 1) == " ")
                {
                    MessageBox.Show("Debe seleccionar una opción válida", "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    string sCad = (string)oItemSel.Header + "-" + (string)oItemSel.Tag;
                    if (!FENSATIXLauncher.DelFavorite(sCad))
                    {
                        MessageBox.Show("Error al Eliminar programa de Favoritos [" + (string)oItemSel.Tag + "]", "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
                Logger.Escribir("Antes LoadMenuFENSATIX-DelFavorite|" + ObtenerTimer(1).ToString() + "");
                LoadMenuFENSATIX();
                Logger.Escribir("Despues LoadMenuFENSATIX-DelFavorite|" + ObtenerTimer(2).ToString() + "");
            }
        }

        /// <summary>
        /// UpFavorite, DownFavorite and TopFavorite send "header-tag" of the selected item to the
        /// launcher without the group checks, and rebuild the tree whether or not the move
        /// succeeded; with no selection nothing happens.
        /// </summary>
        void UpFavorite(object sender, RoutedEventArgs e)
        {

            TreeViewItem oItemSel = (TreeViewItem)treeMenu.SelectedItem;
            if (oItemSel == null) return;
            string sCad = (string)oItemSel.Header + "-" + (string)oItemSel.Tag;
            if (!FENSATIXLauncher.UpFavorite(sCad))
            {
                MessageBox.Show("Error al Adicionar programa a Favoritos [" + (string)oItemSel.Tag + "]", "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            LoadMenuFENSATIX();
        }

        void DownFavorite(object sender, RoutedEventArgs e)
        {

            TreeViewItem oItemSel = (TreeViewItem)treeMenu.SelectedItem;
            if (oItemSel == null) return;
            string sCad = (string)oItemSel.Header + "-" + (string)oItemSel.Tag;
            if (!FENSATIXLauncher.DownFavorite(sCad))
            {
                MessageBox.Show("Error al Mover Opcion [" + (string)oItemSel.Tag + "]", "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            LoadMenuFENSATIX();
        }

        void TopFavorite(object sender, RoutedEventArgs e)
        {

            TreeViewItem oItemSel = (TreeViewItem)treeMenu.SelectedItem;
            if (oItemSel == null) return;
            string sCad = (string)oItemSel.Header + "-" + (string)oItemSel.Tag;
            if (!FENSATIXLauncher.TopFavorite(sCad))
            {
                MessageBox.Show("Error al Mover Opcion  [" + (string)oItemSel.Tag + "]");
            }
            LoadMenuFENSATIX();
        }

        /// <summary>
        /// Sends the selected item to addFavorite and, unlike the other move handlers, does not
        /// rebuild the tree afterwards.
        /// </summary>
        void BottomFavorite(object sender, RoutedEventArgs e)
        {

            TreeViewItem oItemSel = (TreeViewItem)treeMenu.SelectedItem;
            if (oItemSel == null) return;
            string sCad = (string)oItemSel.Header + "-" + (string)oItemSel.Tag;
            if (!FENSATIXLauncher.addFavorite(sCad))
            {
                MessageBox.Show("Error al Adicionar programa a Favoritos [" + (string)oItemSel.Tag + "]", "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// Works on a copied list of the roots, then expands each subtree; CollapseItems does the
        /// same with CollapseAllNodes.
        /// </summary>
        void ExpandItems(object sender, RoutedEventArgs e)
        {

            treeMenu.Items.OfType<TreeViewItem>().ToList().ForEach(ExpandAllNodes);
        }


        void CollapseItems(object sender, RoutedEventArgs e)
        {

            treeMenu.Items.OfType<TreeViewItem>().ToList().ForEach(CollapseAllNodes);
        }

        /// <summary>
        /// A tunnelling preview event, so it logs the source type of each double-click before the
        /// items' own handlers run.
        /// </summary>
        void treeMenu_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Logger.Escribir("PREVIEW DOUBLE CLICK|Source=" + e.Source.GetType().Name);
        }

        /// <summary>
        /// Enter on an item opens it like a double-click, passing null event args. If ICont is 1,
        /// left by the previous default program call, this release only clears it.
        /// </summary>
        void treeMenuItem_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (ICont == 0)
                {
                    pnlMenuItem_MouseClick(sender, null);
                }
                else
                {
                    ICont = 0;
                }
            }
        }

        /// <summary>
        /// Opens the clicked or Enter-pressed item: group nodes are ignored, ZURL items open a web
        /// page, S220 sets CODIGO-PRED around its call, and every other program goes to
        /// FENSATIXLauncher.ExecuteCall. e is null when called from treeMenuItem_KeyUp, hence the
        /// check before Handled.
        /// </summary>
        void pnlMenuItem_MouseClick(object sender, MouseButtonEventArgs e)
        {
            Logger.Escribir("-------------------------------------------------------------------------------------------");
            Logger.Escribir("THREAD=" + System.Threading.Thread.CurrentThread.ManagedThreadId);
            Logger.Escribir("CHECKACCESS=" + this.Dispatcher.CheckAccess());
            Logger.Escribir("A - Entrada real al metodo - pnlMenuItem_MouseClick");
            System.Diagnostics.Debug.WriteLine("DBG-A1");

            Logger.Escribir("A1 - Handled - pnlMenuItem_MouseClick");
            System.Diagnostics.Debug.WriteLine("DBG-A1");

            if (e != null)
            {
                Logger.Escribir("A2 - Handled - pnlMenuItem_MouseClick");
                e.Handled = true;
                Logger.Escribir("A3 - Handled - pnlMenuItem_MouseClick");
            }

            Logger.Escribir("A4 - Handled - pnlMenuItem_MouseClick");

            try
            {
                ICont = 0;
                Logger.Escribir("B - Entro al try - pnlMenuItem_MouseClick");
                Logger.Escribir("INICIO pnlMenuItem_MouseClick|HashCode=" + sender.GetHashCode().ToString() + "|Tag=" + ((TreeViewItem)sender).Tag);

                Logger.Escribir("P1 - Antes cast sender");
                TreeViewItem parentItem = (System.Windows.Controls.TreeViewItem)sender;
                Logger.Escribir("P2 - Despues cast sender");
                // The tree is disabled while a program call is made and enabled again when the
                // handler finishes.
                treeMenu.IsEnabled = false;
                // For menu items this gives the code and the program field; for favourites, part 0
                // and the joined parts 2 and 3. The program field needs at least 12 characters:
                // six of program name, then six of parameter.
                string[] arrayCad = ((string)parentItem.Tag).Split('-');
                Logger.Escribir("P3 - Despues Split Tag");

                if ((arrayCad[1]).Substring(0, 6) == "      ")
                {
                    Logger.Escribir("EXIT - pnlMenuItem_MouseClick - Nodo padre ignorado. Tag=" + parentItem.Tag);
                    // The return still runs the finally block, so the tree is enabled again.
                    return;
                }

                Logger.Escribir("Antes txtSearch-1-pnlMenuItem_MouseClick|" + ObtenerTimer(1).ToString() + "");
                txtSearch.Focus();
                Logger.Escribir("Despues txtSearch-1-pnlMenuItem_MouseClick|" + ObtenerTimer(2).ToString() + "");

                Logger.Escribir("P4 - Despues treeMenu.IsEnabled=false");

                if ((arrayCad[1]).Substring(0, 6) != "      ")
                {
                    string sProg = (arrayCad[1]).Substring(0, 6);
                    string sParamet = (arrayCad[1]).Substring(6, 6);
                    string sNiveles = arrayCad[0];

                    switch (sProg.Trim())
                    {
                        case "ZURL":
                            break;
                        case "S220":
                            // CODIGO-PRED carries the six-character parameter into the S220 call
                            // and is set back to "0" afterwards; if the call throws, that reset is
                            // skipped and the outer catch shows the error.
                            FENSATIXSession.UpdateKey("CODIGO-PRED", sParamet);
                            FENSATIXLauncher.ExecuteCall(sProg, sParamet, sNiveles);
                            FENSATIXSession.UpdateKey("CODIGO-PRED", "0");
                            break;
                        default:
                            try
                            {
                                ICont = 1;
                                FENSATIXLauncher.ExecuteCall(sProg, sParamet, sNiveles);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Ha ocurrido un error al cargar el programa: " + ex.Message, "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
                            }
                            break;
                    }

                    // ZURL: outside the cloud variant the launcher runs first and an "S" result
                    // ends the step; in the cloud variant sResultURL stays "N", so the URL step
                    // always runs.
                    if (sProg.Trim() == "ZURL")
                    {
                        string sResultURL = "N";
                        if (!bEsNube)
                        {
                            sProg = "ZURL";
                            sResultURL = FENSATIXLauncher.ExecuteCall(sProg, sParamet, sNiveles);
                        }
                        if (sResultURL != "S")
                        {
                            // The first three parameter digits select the URL: "015000" gives 15.
                            // Values 14 to 26 go through ZFELE and open the cloud URL only on a
                            // "P" or "T" result; any other value opens the nómina URL, e.g.
                            // "030000" gives the main URL, "?t=", the token, "&op=030" and the
                            // LoadURL text. A non-numeric prefix throws and is caught by the outer
                            // handler.
                            int parameterUrl = Convert.ToInt32(sParamet.Substring(0, 3));
                            string sURL = FENSATIXLauncher.LoadURL(parameterUrl);
                            if (sURL.Trim() != "")
                            {

                                try
                                {
                                    if ((parameterUrl > 13 && parameterUrl < 27))
                                    {
                                        sProg = "ZFELE";
                                        sResultURL = FENSATIXLauncher.ExecuteCall(sProg, sParamet, sNiveles);
                                        if (string.Equals(sResultURL, "P") || string.Equals(sResultURL, "T"))
                                        {
                                            sProg = RunUrl(sParamet, sNiveles, sProg, sURL);
                                        }
                                        else
                                        {
                                            sProg = "Z169";
                                            sParamet = "100000";
                                            sNiveles = "";
                                            MessageBox.Show("No podemos mostrar tu consulta en estos momentos. Por favor intenta más tarde.",
                                            "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);

                                        }
                                    }
                                    else
                                    {
                                        string urlParameters = Convert.ToString(FENSATIXSession.findKeyNomina("URL-MAIN-NOMINA-W")).Trim() + "?t=";
                                        urlParameters = urlParameters + Convert.ToString(FENSATIXSession.findKeyNomina("URL-TOKEN-NOMINA-W")).Trim() + "&op=";
                                        urlParameters = urlParameters + sParamet.Substring(0, 3) + sURL.Trim();
                                        System.Diagnostics.Process.Start(urlParameters);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Errors while opening the page are reported only for values
                                    // 14 to 19; for other values they are caught and ignored.
                                    if (parameterUrl > 13 && parameterUrl < 20)
                                    {
                                        var mens = "No fue posible realizar conexión con la plataforma de factura electrónica.  Por favor comuníquese con el área de servicio al cliente.\n\n" + ex.Message;
                                        FENSATIXError.FENSATIXError(0, mens, this.Name, "pnlMenuItem_MouseClick");
                                    }
                                }

                            }
                            else
                            {
                                // Empty URL: a TPYME other than "K" with TSIIGO "J" gets the
                                // no-cloud-company message; otherwise a message appears only when
                                // sAutPos is 'S'.
                                if (FENSATIXSession.FindKey("TPYME") != "K" && FENSATIXSession.FindKey("TSIIGO") == "J")
                                {
                                    MessageBox.Show("No tiene empresa FENSATIX Nube disponible para sincronizar.\n\n",
                                    "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
                                }
                                else
                                {
                                    //SIGUIENTE INSTRUCCION ES POR AUTORIZAACION CODIGO AUTORIZACION POS
                                    if (Convert.ToString(sAutPos) == "S")
                                    {
                                        sProg = "Z169";
                                        sParamet = "100000";
                                        sNiveles = "";
                                        MessageBox.Show("No podemos mostrar tu consulta en estos momentos. Por favor intenta más tarde..",
                                        "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
                                    }
                                }//FIN CODIGO AUTORIZACION POS
                            }
                        }
                    }
                }
                // Restores the search placeholder and focus and re-enables the tree on the normal
                // path; after an error the finally block re-enables it.
                txtSearch.Text = "¿Qué estás buscando?";
                txtSearch.Focus();
                treeMenu.IsEnabled = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Ha ocurrido un error al cargar el programa: " + ex.Message, "Informacion", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            finally
            {
                treeMenu.IsEnabled = true;
            }
        }
        /// <summary>
        /// Opens the cloud URL built from URL-MAIN-W, the URL-TOKEN-W token, the three-digit option
        /// and sURL. When today as yyyyMMdd differs from URL-FECHAVEN-W, Z078 runs first and "Z078"
        /// is returned; otherwise the incoming sProg comes back.
        /// </summary>
        private static string RunUrl(string sParamet, string sNiveles, string sProg, string sURL)
        {
            //CONVIERTO FECHA A STRING
            string STRanOP = Convert.ToString(DateTime.Today.Year);
            string STRmesOP = Convert.ToString(DateTime.Today.Month);
            string STRdiaOP = Convert.ToString(DateTime.Today.Day);
            // Month and day are padded to two digits, so month 3 becomes "03" and the result
            // always has eight characters to compare.
            if (Convert.ToInt32(STRmesOP) < 10)
            {
                STRmesOP = "0" + STRmesOP;
            }
            if (Convert.ToInt32(STRdiaOP) < 10)
            {
                STRdiaOP = "0" + STRdiaOP;
            }
            string STRFecHoy = Convert.ToString(STRanOP) + Convert.ToString(STRmesOP) + Convert.ToString(STRdiaOP);
            string STRFecVen = Convert.ToString(FENSATIXSession.findKeyCloud("URL-FECHAVEN-W")).Trim();
            if (STRFecHoy != STRFecVen)
            {
                sProg = "Z078";
                FENSATIXLauncher.ExecuteCall(sProg, sParamet, sNiveles);
            }
            // The URL keys are read only after the Z078 call has run.
            string urlParameters = Convert.ToString(FENSATIXSession.findKeyCloud("URL-MAIN-W")).Trim() + "?t=";
            urlParameters = urlParameters + Convert.ToString(FENSATIXSession.findKeyCloud("URL-TOKEN-W")).Trim() + "&op=";
            urlParameters = urlParameters + sParamet.Substring(0, 3) + sURL.Trim();
            System.Diagnostics.Process.Start(urlParameters);
            return sProg;
        }

        /// <summary>
        /// Opens the menOpciones context menu on right-click of a program item; a missing resource
        /// throws from FindResource, and one of another type leaves a null that throws on IsOpen,
        /// both shown as a message.
        /// </summary>
        void pnlMenuItem_MouseRightClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ContextMenu ctxMnuOpciones = this.FindResource("menOpciones") as ContextMenu;
                ctxMnuOpciones.IsOpen = true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Same as above for the favourites context menu.
        /// </summary>
        void pnlMenuItemFav_MouseRightClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ContextMenu ctxMnuFavoritos = this.FindResource("menFavoritos") as ContextMenu;
                ctxMnuFavoritos.IsOpen = true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        #endregion

        #endregion

        #region SLIDE MENU Y CONTROLES

        /// <summary>
        /// frmBody navigates to the reused page instances, so each page keeps its state;
        /// btnPerson_Selected and HamburgerMenuItem_Selected both show the search page.
        /// </summary>
        private void btnMain_Selected(object sender, RoutedEventArgs e)
        {
            frmBody.Navigate(oPageMain);
        }

        private void HamburgerMenuItem_Selected(object sender, RoutedEventArgs e)
        {
            frmBody.Navigate(oPageSearch);
        }

        /// <summary>
        /// Open: the menu column gets iWidthMenu, at least iWidthMOrig and at most half the window,
        /// and the splitter is shown. Closed: the column shrinks to 60 with a maximum of window
        /// minus navigator, the option and tree panels get zero width, and the splitter is hidden
        /// and disabled.
        /// </summary>
        private void pnlHamburger_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            GridLengthConverter gLengConv = new GridLengthConverter();
            int iSize;

            if (pnlHamburger.IsOpen)
            {
                iSize = iWidthMenu;
                cdpMenuCol1.MinWidth = iWidthMOrig;
                cdpMenuCol1.MaxWidth = Main.ActualWidth / 2;
                // GridLengthConverter turns the plain number string, e.g. "800", into a pixel
                // GridLength.
                cdpMenuCol1.Width = (GridLength)gLengConv.ConvertFromString(Convert.ToString(iSize));
                pnlLeft.Width = iSize;
                sMain.IsEnabled = true;
                sMain.Visibility = Visibility.Visible;
            }
            else
            {
                iSize = 60;
                cdpMenuCol1.MinWidth = iSize;
                cdpMenuCol1.MaxWidth = Main.ActualWidth - pNavigator.ActualWidth;
                cdpMenuCol1.Width = (GridLength)gLengConv.ConvertFromString(Convert.ToString(iSize));
                pnlLeft.Width = iSize;
                pMenOp.Width = 0;
                pTreeMenu.Width = 0;
                sMain.IsEnabled = false;
                sMain.Visibility = Visibility.Hidden;
            }

            // When the window is wider than menu plus navigator plus 20, the frame ends with the
            // remaining width, e.g. 1600 − (800 + 60 + 20) = 720; otherwise its width stays as it
            // was.
            if (Main.ActualWidth > pMenu.ActualWidth + pNavigator.ActualWidth + 20)
            {
                frmBody.Width = 0;
            }

            if ((pMenu.ActualWidth + pNavigator.ActualWidth + 20) < Main.ActualWidth)
            {
                frmBody.Width = Main.ActualWidth - (pMenu.ActualWidth + pNavigator.ActualWidth + 20);
            }
        }

        private void btnPerson_Selected(object sender, RoutedEventArgs e)
        {
            frmBody.Navigate(oPageSearch);
        }

        /// <summary>
        /// Fits the navigator under the top bar and the tree into the left panel minus the other
        /// stacked panels and 20. The frame width also subtracts a fixed 453 and 40: 1600 − (800 +
        /// 453 + 60 + 40) = 247. A negative result makes the Width setter throw, which is caught
        /// and written to the console.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                pNavigator.Height = Main.ActualHeight - pTop.ActualHeight;
                pMenu.Height = pNavigator.Height + 20;
                double iNoTreeHeight = pPagos.ActualHeight + pHamburguer.ActualHeight + pUpdate.ActualHeight + pMenNov.ActualHeight + pMenOp.ActualHeight + pProgrBar.ActualHeight + 20;
                treeMenu.Height = pnlLeft.ActualHeight - iNoTreeHeight;
                frmBody.Width = Main.ActualWidth - (pMenu.ActualWidth + 453 + pNavigator.ActualWidth + 40);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Restores the placeholder and rebuilds the full tree, undoing a filtered search.
        /// </summary>
        private void btnLimpiar_Click(object sender, RoutedEventArgs e)
        {
            txtSearch.Text = "¿Qué estás buscando?";
            treeMenu.Items.Clear();
            Logger.Escribir("Antes LoadMenuFENSATIX-btnLimpiar_Click|" + ObtenerTimer(1).ToString() + "");
            LoadMenuFENSATIX();
            Logger.Escribir("Despues LoadMenuFENSATIX-btnLimpiar_Click|" + ObtenerTimer(2).ToString() + "");
        }

        /// <summary>
        /// Filters dMenu by a case-insensitive match on "name:code:program", then adds each hit's
        /// ancestors by walking loadItemFather until it returns "". Example: a hit on
        /// 03020500000000000000 also adds 03020000000000000000 and 03000000000000000000 when
        /// present. The placeholder text means no search.
        /// </summary>
        private void btnBuscar_Click(object sender, RoutedEventArgs e)
        {
            if (txtSearch.Text != "¿Qué estás buscando?")
            {
                Dictionary<string, string> dMenuTemp = new Dictionary<string, string>();
                Dictionary<string, string> dMenuOrdenado = new Dictionary<string, string>();

                foreach (KeyValuePair<string, string> item in dMenu)
                {
                    if (Convert.ToString(item.Value).ToUpper().Contains(txtSearch.Text.ToUpper()))
                    {
                        //ESTOY ALMACENANDO CODIGOS DEL ITEM Y DEL PADRE
                        dMenuTemp.Add(item.Key, item.Value);

                        string sKeyP = loadItemFather(item.Key);

                        while (sKeyP != "")
                        {
                            if (dMenu.ContainsKey(sKeyP))
                            {
                                string sValueP = dMenu[sKeyP];
                                if (!dMenuTemp.ContainsKey(sKeyP))
                                {
                                    dMenuTemp.Add(sKeyP, sValueP);
                                }
                            }

                            sKeyP = loadItemFather(sKeyP);
                        }
                    }
                }

                // ORDENO
                List<string> listKeys = dMenuTemp.Keys.ToList();

                // Sorting puts each parent before its children, because a parent code is the
                // child's prefix padded with zeros: 03000000000000000000, 03020000000000000000,
                // 03020500000000000000. CreateTreeMenu needs that order to attach every child.
                listKeys.Sort();

                foreach (var key in listKeys)
                {
                    dMenuOrdenado.Add(key, dMenuTemp[key]);
                }

                // The filtered tree has no Favoritos root, and every node is expanded once built.
                treeMenu.Items.Clear();

                CreateTreeMenu(dMenuOrdenado);

                treeMenu.Items.OfType<TreeViewItem>().ToList().ForEach(ExpandAllNodes);
            }
        }

        /// <summary>
        /// Any key first clears the placeholder; Enter with non-empty text runs the search with
        /// null event args.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (txtSearch.Text.ToString() == "¿Qué estás buscando?")
                {
                    txtSearch.Clear();
                }
                if (e.Key == Key.Return & txtSearch.Text.ToString() != "")
                {
                    btnBuscar_Click(sender, null);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }



        /// <summary>
        /// This handler and the two after it open a context menu resource by key and show any
        /// lookup failure as a message.
        /// </summary>
        private void btnMoneda_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ContextMenu ctxMnuMoneda = this.FindResource("menMoneda") as ContextMenu;
                ctxMnuMoneda.IsOpen = true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void cmbAyuda_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ContextMenu ctxMnuAyuda = this.FindResource("menAyuda") as ContextMenu;
                ctxMnuAyuda.IsOpen = true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void cmbUsuario_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ContextMenu ctxMnuUsuario = this.FindResource("menUsuario") as ContextMenu;
                ctxMnuUsuario.IsOpen = true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void cmbUsuario_ChangeOption(object sender, EventArgs e)
        {
        }

        private void cmbAyuda_ChangeOption(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fires once at once and then every two hours, on a thread-pool thread.
        /// </summary>
        private void StartTimer()
        {
            _timer = new System.Threading.Timer(ExecuteProgram, null, TimeSpan.Zero, TimeSpan.FromHours(2));
        }

        /// <summary>
        /// The callback moves to the UI thread with Dispatcher.Invoke before starting C700.exe by
        /// its relative name; the timer thread waits until Process.Start returns.
        /// </summary>
        private void ExecuteProgram(object state)
        {
            this.Dispatcher.Invoke(() =>
            {
                Process.Start("C700.exe");
            });
        }

        /// <summary>
        /// Stops further callbacks before disposing; both calls are skipped when StartTimer never
        /// ran.
        /// </summary>
        private void StopTimer()
        {
            _timer?.Change(Timeout.Infinite, 0);
            _timer?.Dispose();
        }

        private void cmbMoneda_ChangeOption(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the window's Tag, not the button's; an empty or null window Tag changes the
        /// caption and marks the button with "Actualizate".
        /// </summary>
        private void btnUpdate_Selected(object sender, RoutedEventArgs e)
        {
            if (Convert.ToString(this.Tag) == "")
            {
                txtUpdate.Text = "Descarga la nueva versión de FENSATIX disponible";
                btnUpdate.Tag = "Actualizate";
            }
        }

        /// <summary>
        /// Polls oFENSATIXUpdate and restyles the button only when its title differs from the shown
        /// text. States: 0 download available, 1 downloading with the orange bar, 2 ready to apply
        /// (applying look once IbtnPaso is 1), 3 up to date with the button disabled. Errors are
        /// logged, not shown.
        /// </summary>
        void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            if (_procesandoTimer)
            {
                Logger.Escribir("dispatcherTimer_Tick OMITIDO");
                return;
            }

            try
            {
                _procesandoTimer = true;
                Logger.Escribir("dispatcherTimer_Tick Inicio");
                var swRefresh = System.Diagnostics.Stopwatch.StartNew();

                oFENSATIXUpdate.RefreshState();

                swRefresh.Stop();
                Logger.Escribir("RefreshState=" + swRefresh.ElapsedMilliseconds);

                Logger.Escribir("dispatcherTimer_Tick Fin");


                if (txtUpdate.Text != oFENSATIXUpdate._Tittle)
                {
                    // The title is copied first, but each known state then overwrites it with a
                    // fixed caption, and btnUpdate_PreviewMouseLeftButtonDown uses exactly those
                    // captions as the button state.
                    txtUpdate.Text = oFENSATIXUpdate._Tittle;
                    btnUpdate.ToolTip = oFENSATIXUpdate._Message;

                    switch (oFENSATIXUpdate._State)
                    {
                        case 0:
                            txtUpdate.Text = "Descarga la nueva versión de FENSATIX disponible";
                            imgUpdate.Source = GetImage("/resources/pics/DownloadWhite.png");
                            btnUpdate.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#009DFF"));
                            txtUpdate.Foreground = new SolidColorBrush(Colors.White);
                            btnUpdate.IsEnabled = true;
                            pProgrBar.Visibility = Visibility.Collapsed;
                            break;
                        case 1:
                            txtUpdate.Text = "Descarga en progreso";
                            imgUpdate.Source = GetImage("/resources/pics/DownloadIng.png");
                            btnUpdate.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF9000"));
                            txtUpdate.Foreground = new SolidColorBrush(Colors.White);
                            ProgrBar.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF9000"));
                            pProgrBar.Visibility = Visibility.Visible;
                            break;
                        case 2:
                            txtUpdate.Text = "Aplicar actualización";
                            txtUpdate.Foreground = new SolidColorBrush(Colors.White);
                            if (IbtnPaso == 0)
                            {
                                imgUpdate.Source = GetImage("/resources/pics/AplicarAct.png");
                                btnUpdate.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#009DFF"));
                                pProgrBar.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                imgUpdate.Source = GetImage("/resources/pics/Aplicando.png");
                                btnUpdate.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#81AF00"));
                                pProgrBar.Visibility = Visibility.Visible;
                            }
                            break;
                        case 3:
                            txtUpdate.Text = "La versión de FENSATIX está al día";
                            imgUpdate.Source = GetImage("/resources/pics/AlDia.png");
                            btnUpdate.Background = new SolidColorBrush(Colors.Transparent);
                            txtUpdate.Foreground = new SolidColorBrush(Colors.Black);
                            btnUpdate.IsEnabled = false;
                            pProgrBar.Visibility = Visibility.Collapsed;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Escribir("ERROR dispatcherTimer_Tick: " + ex.ToString());
            }
            finally
            {
                _procesandoTimer = false;
            }

        }


        /// <summary>
        /// Opens the link's absolute URI through Process.Start.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(e.Uri.AbsoluteUri);
        }

        /// <summary>
        /// Reads the session "fecha" key as yyyyMMdd; a value shorter than eight characters falls
        /// back to today. Non-numeric parts throw FormatException.
        /// </summary>
        private void RefreshFENSATIXDate()
        {
            string sFecSis = FENSATIXSession.FindKey("fecha");
            int iAno, iMes, iDia;
            iAno = DateTime.Today.Year;
            iMes = DateTime.Today.Month;
            iDia = DateTime.Today.Day;
            if (!(sFecSis.Length < 8))
            {
                iAno = Convert.ToInt32(sFecSis.Substring(0, 4));
                iMes = Convert.ToInt32(sFecSis.Substring(4, 2));
                iDia = Convert.ToInt32(sFecSis.Substring(6, 2));
            }
            cmbFecha.setdate(iAno, iMes, iDia);
        }

        /// <summary>
        /// Raises the font by one up to 28. btnUpdate takes the size from before the increment, so
        /// it stays one point behind the tree roots.
        /// </summary>
        private void btnMaxBtn_Click(object sender, RoutedEventArgs e)
        {
            if (iLenFontTittle < 28)
            {
                btnUpdate.FontSize = iLenFontTittle;
                iLenFontTittle = iLenFontTittle + 1;
                RefreshSizeFontMenu();
            }
        }

        /// <summary>
        /// Lowers the font by one down to 6; btnUpdate's size is not changed here.
        /// </summary>
        private void btnMinBtn_Click(object sender, RoutedEventArgs e)
        {
            if (iLenFontTittle > 6)
            {
                iLenFontTittle = iLenFontTittle - 1;
                RefreshSizeFontMenu();
            }
        }

        /// <summary>
        /// Roots get iLenFontTittle and every deeper node one point less; the new size is saved
        /// with the current menu width after each change.
        /// </summary>
        private void RefreshSizeFontMenu()
        {
            foreach (TreeViewItem oItemP in treeMenu.Items)
            {
                oItemP.FontSize = iLenFontTittle;
                RefreshSizeFontMenu(oItemP);
            }

            clsFENSATIX_OS.SaveUserConfig(iLenFontTittle, iWidthMenu);
        }

        private void RefreshSizeFontMenu(TreeViewItem oItemP)
        {

            foreach (TreeViewItem oItem in oItemP.Items)
            {
                oItem.FontSize = (iLenFontTittle - 1);
                RefreshSizeFontMenu(oItem);
            }
        }

        /// <summary>
        /// When IsExecutingApplication returns 0 the window may close: the timer stops, the log
        /// shuts down and Environment.Exit ends the whole process at once. Any other value cancels
        /// the close and puts focus back on the search box.
        /// </summary>
        private void MenuFENSATIX_Closing(object sender, CancelEventArgs e)
        {
            int iRet = clsFENSATIX_OS.IsExecutingApplication(true, "Salir");

            if (iRet == 0)
            {
                StopTimer();
                string sPid = FENSATIXSession.ProcessID;
                Process parentProcess = Process.GetProcessById(Convert.ToInt32(sPid));
                Logger.Shutdown();            // cerrar log
                Environment.Exit(0);          // forzar cierre total
            }
            else
            {
                txtSearch.Text = "¿Qué estás buscando?";
                Logger.Escribir("Antes txtSearch-MenuFENSATIX_Closing|" + ObtenerTimer(1).ToString() + "");
                txtSearch.Focus();
                Logger.Escribir("Despues txtSearch-MenuFENSATIX_Closing|" + ObtenerTimer(2).ToString() + "");

                e.Cancel = true;
            }
        }

        // S600 Notificaciones Menu
        private void EjecutarMensaje()
        {
            // Errors from the S600 call are swallowed so the constructor goes on to S605.
            try
            {
                String sProgr = "S600";
                String sParamet = "000000";
                String sNiveles = "";
                FENSATIXLauncher.ExecuteCall(sProgr, sParamet, sNiveles);
            }
            catch
            {

            }
        }

        // S605 Notificaciones PopUp Menu
        private void EjecutarPrograma()
        {
            // Errors from S605 are swallowed too; this is the last start-up step.
            try
            {
                String sProgr = "S605";
                String sParamet = "000000";
                String sNiveles = "";
                FENSATIXLauncher.ExecuteCall(sProgr, sParamet, sNiveles);
            }
            catch
            {

            }
        }

        private void EjecutarActualizador()
        {
        }

        #endregion



        #region EVENTOS

        /// <summary>
        /// Appends one line with the time, the button text and the CLAVES user to
        /// logs\\SyncFENSATIX.log under the working directory. It returns false after showing the
        /// error, and callers then skip the update step.
        /// </summary>
        private bool RegistrarLog()
        {
            // Both paths are relative to the current working directory; the timestamp uses
            // DateTime's current-culture format, and the logged process name is whatever txtUpdate
            // shows at that moment.
            try
            {
                string path = "logs";
                if (!Directory.Exists(path))
                {
                    DirectoryInfo Dir = Directory.CreateDirectory(path);
                }
                string dir = @".\logs\SyncFENSATIX.log";

                DateTime dn = DateTime.Now;
                string scontenido = Convert.ToString(dn) + "     Proceso: " + txtUpdate.Text.Trim() + "      Usuario: " + FENSATIXSession.FindKey("CLAVES").Trim();
                StreamWriter sw = new StreamWriter(dir, true);
                sw.WriteLine(scontenido);
                sw.Flush();
                sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                string mensaje = "Se encontraron restricciones para la creación del directorio \\release\\logs y/o archivos en este directorio. Por favor revise los permisos del usuario.\n\n" + ex.Message;
                MessageBox.Show(mensaje, "ERROR", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

        }
        /// <summary>
        /// Runs Z015L with a zero parameter and shows any error as a message.
        /// </summary>
        private void btnLogo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                String sProg = "Z015L";
                String sParamet = "000000";
                String sNiveles = "";
                FENSATIXLauncher.ExecuteCall(sProg, sParamet, sNiveles);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// This and the following link buttons open URLs from UrlsNoticias through Process.Start
        /// and show any failure as a message.
        /// </summary>
        private void btnPago_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Utilities.UrlsNoticias.UrlCartera);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private void btnCopia_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Utilities.UrlsNoticias.UrlCopiaSeg);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void btnActualizate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Utilities.UrlsNoticias.UrlActualizate);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void btnUltimosCambios_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Utilities.UrlsNoticias.UrlNovedades01);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// txtUpdate.Text drives this switch. The up-to-date caption is first turned into the
        /// download caption, after deleting the Aldia marker, so clicking an up-to-date button
        /// starts a download. Download needs a non-empty ADMON, runs Z089, writes the sync log and
        /// starts QualeTra.exe; the apply caption asks for confirmation through MsgAplicar.
        /// Captions set elsewhere must match these cases exactly.
        /// </summary>
        private void btnUpdate_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Process process = null;
            ProcessStartInfo startInfo = null;

            if (txtUpdate.Text == "La versión de FENSATIX está al día")
            {
                File.Delete(sAldia);
                txtUpdate.Text = "Descarga la nueva versión de FENSATIX disponible";
            }

            switch (txtUpdate.Text)
            {
                case "Descarga la nueva versión de FENSATIX disponible":
                    if (FENSATIXSession.FindKey("ADMON").Trim() != "")
                    {
                        String sProg = "Z089";
                        String sParam = "000000";
                        String sNiveles = "";
                        FENSATIXLauncher.ExecuteCall(sProg, sParam, sNiveles);

                        // If the log cannot be written, RegistrarLog has already shown the error
                        // and QualeTra.exe is not started, although Z089 has already run.
                        if (RegistrarLog())
                        {

                            startInfo = new ProcessStartInfo("QualeTra.exe", "Update,DescargarActualizate");
                            process = Process.Start(startInfo);

                            btnUpdate.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#009DFF"));
                            txtUpdate.Foreground = new SolidColorBrush(Colors.White);
                            txtUpdate.Text = "Descarga en progreso";
                        }
                    }
                    else
                    {
                        MessageBox.Show("Usted no posee permisos para ingresar a esta opción, informe al Administrador de FENSATIX", "Advertencia", MessageBoxButton.OK);
                    }
                    break;
                case "Descarga en progreso":
                    break;
                case "Aplicar actualización":
                    {
                        btnUpdate.IsEnabled = true;

                        var msgApl = new MsgAplicar();

                        var reseltAlert = msgApl.ShowDialog();

                        // Button_id 1 is the confirming choice in MsgAplicar; any other value
                        // leaves the button as it was.
                        if (msgApl.Button_id == 1)
                        {

                            if (RegistrarLog())
                            {
                                // Applying is passed to QualeTra.exe. With UseShellExecute
                                // false, Process.Start ignores the "runas" verb, so the child runs
                                // with the menu's own rights.
                                startInfo = new ProcessStartInfo("QualeTra.exe", "Update,AplicarActualizate");
                                startInfo.Verb = "runas";
                                startInfo.WindowStyle = ProcessWindowStyle.Normal; // Opcional, por defecto es Normal
                                startInfo.UseShellExecute = false;

                                process = Process.Start(startInfo);

                                txtUpdate.Text = "Copiando actualización ...";
                                imgUpdate.Source = GetImage("/resources/pics/Aplicando.png");
                                btnUpdate.ToolTip = " Copiando los programas descargados a FENSATIX ";
                                btnUpdate.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#81AF00"));
                                txtUpdate.Foreground = new SolidColorBrush(Colors.White);
                                ProgrBar.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#81AF00"));
                                pProgrBar.Visibility = Visibility.Visible;
                                // Tells later ticks in state 2 to keep the applying look.
                                IbtnPaso = 1;
                            }
                        }
                    }
                    break;
                default:
                    {
                        break;
                    }
            }
        }

        private void pnlFrame_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            frmBody.Width = pnlFrame.ActualWidth;
        }

        /// <summary>
        /// Keeps the three left-hand panels 20 pixels narrower than pnlLeft.
        /// </summary>
        private void pnlLeft_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            pMenu.Width = pnlLeft.Width - 20;
            pMenOp.Width = pnlLeft.Width - 20;
            pTreeMenu.Width = pnlLeft.Width - 20;
        }

        /// <summary>
        /// The left panel gets what remains after the navigator, the frame and 50 pixels, and its
        /// width is saved to the user settings on every drag step.
        /// </summary>
        private void sMain_DragDelta(object sender, DragDeltaEventArgs e)
        {
            pnlLeft.Width = Main.Width - (pNavigator.ActualWidth + frmBody.ActualWidth + 50);
            iWidthMenu = Convert.ToInt32(pnlLeft.ActualWidth);
            clsFENSATIX_OS.SaveUserConfig(iLenFontTittle, iWidthMenu);
        }

        private void btnLogo_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void btnLogo_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        private void btnPago_MouseEnter(object sender, MouseEventArgs e)
        {
            btnPago.BorderBrush = Brushes.White;
            btnPago.Background = Brushes.DarkGray;
            txtPago.Foreground = Brushes.White;
        }

        /// <summary>
        /// Restores the orange background used while the pointer is outside the button.
        /// </summary>
        private void btnPago_MouseLeave(object sender, MouseEventArgs e)
        {
            btnPago.BorderBrush = Brushes.White;
            btnPago.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFF9000"));
            txtPago.Foreground = Brushes.White;
        }

        private void btnCopia_MouseEnter(object sender, MouseEventArgs e)
        {
            btnCopia.Background = Brushes.Transparent;
            txtCopia.Foreground = Brushes.Red;
        }

        private void btnCopia_MouseLeave(object sender, MouseEventArgs e)
        {
            btnCopia.Background = Brushes.Transparent;
            txtCopia.Foreground = Brushes.Blue;
        }

        private void btnActualizate_MouseEnter(object sender, MouseEventArgs e)
        {
            btnActualizate.Background = Brushes.Transparent;
            txtActualizate.Foreground = Brushes.Red;
        }

        private void btnActualizate_MouseLeave(object sender, MouseEventArgs e)
        {
            btnActualizate.Background = Brushes.Transparent;
            txtActualizate.Foreground = Brushes.Blue;
        }

        /// <summary>
        /// Focusing clears the box whatever it holds, and leaving it empty brings the placeholder
        /// back; that placeholder must match the string tested in btnBuscar_Click and
        /// txtSearch_KeyDown.
        /// </summary>
        private void txtSearch_GotFocus(object sender, RoutedEventArgs e)
        {
            txtSearch.Clear();
        }

        private void txtSearch_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtSearch.Text == "") txtSearch.Text = "¿Qué estás buscando?";
        }

        private void btnUltimosCambios_MouseEnter(object sender, MouseEventArgs e)
        {
            btnUltimosCambios.Background = Brushes.Transparent;
            txtUltimosCambios.Foreground = Brushes.Red;
        }

        private void btnUltimosCambios_MouseLeave(object sender, MouseEventArgs e)
        {
            btnUltimosCambios.Background = Brushes.Transparent;
            txtUltimosCambios.Foreground = Brushes.Blue;
        }

        private void ProgrBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
        }

        /// <summary>
        /// Creates dirPath when missing and adds a Modify rule for BUILTIN\Users; any failure, such
        /// as lacking rights to change the folder's access list, only shows a message asking for
        /// the administrator.
        /// </summary>
        private static void GrantAccess(string dirPath)
        {
            try
            {
                //create a new directory - if it is already exists, nothing happens
                bool exists = Directory.Exists(dirPath);
                if (!exists)
                {
                    DirectoryInfo Dir = Directory.CreateDirectory(dirPath);
                }

                //set the access rule for the local users
                var dirInfo = new DirectoryInfo(dirPath);
                DirectorySecurity dirSec = dirInfo.GetAccessControl();
                // Grants the local users modify rights, inherited by files and subfolders one level down.
                // NoPropagateInherit stops the rule from being passed further.
                dirSec.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.Modify,
                    InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                dirInfo.SetAccessControl(dirSec);
            }
            catch
            {
                MessageBox.Show("Por favor, solicite al administrador del sistema que le asigne permisos de lectura y escritura a la carpeta: " + dirPath + "\n",
                    "ValdaLio",
                    MessageBoxButton.OK,
                    MessageBoxImage.Information);
            }
        }


        /// <summary>
        /// Tests write access by creating a randomly named file with a one-byte buffer that is
        /// deleted on close; null, empty or missing paths and any exception give false.
        /// </summary>
        public static bool IsDirectoryWritable(string dirPath)
        {
            if (string.IsNullOrEmpty(dirPath)) return false;
            if (!Directory.Exists(dirPath)) return false;

            try
            {
                using (FileStream fs = File.Create(
                        Path.Combine(dirPath, Path.GetRandomFileName()),
                        1,
                        FileOptions.DeleteOnClose)) { }
                
                return true;
            }
            catch
            {
                return false; // no tiene permisos de escritura
            }

        }
        /// <summary>
        /// Returns true only when an Allow rule for BUILTIN\Users, explicit or inherited, includes
        /// every Modify bit. Deny rules and rules for other accounts are not weighed, and any error
        /// gives false.
        /// </summary>
        public static bool HasFolderWritePermission(string destDir)
        {
            if (string.IsNullOrEmpty(destDir) || !Directory.Exists(destDir)) return false;

            try
            {
                DirectorySecurity security = Directory.GetAccessControl(destDir);
                SecurityIdentifier builtinUsers = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);

                foreach (AuthorizationRule rule in
                         security.GetAccessRules(true, true, typeof(SecurityIdentifier)))
                {
                    if (rule.IdentityReference == builtinUsers)
                    {
                        var fileSystemRule = (FileSystemAccessRule)rule;
                        if (fileSystemRule.AccessControlType == AccessControlType.Allow)
                        {
                            if ((fileSystemRule.FileSystemRights & FileSystemRights.Modify) == FileSystemRights.Modify)
                                return true;
                        }
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        private void btnWhatsapp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Utilities.UrlsNoticias.UrlWhatsappPyme);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        #endregion EVENTOS
    }
}
