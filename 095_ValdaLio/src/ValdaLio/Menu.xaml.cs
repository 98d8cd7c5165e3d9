/*
 * Runs the main menu window. It builds a TreeView of programs from FENSATIXSession keys and
 * FENSATIXLauncher lists, launches the program coded in a node's Tag on double-click or Enter, and
 * tracks the update button's state. LoadMenuFENSATIX fills dMenu and passes it to CreateTreeMenu.
 * CreateTreeMenu applies the enabling and highlight rules by key prefix, then places each node
 * under the parent that loadItemFather computes, through AddItemMenuFENSATIX and AddItemChild. A
 * search rebuilds the tree from a filtered, key-sorted copy of dMenu. A five-second
 * dispatcherTimer polls oFENSATIXUpdate and rewrites the update text, which the button's click
 * handler reads back to choose between download and apply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Diagnostics;
using ValdaLio.Controls;
using ValdaLio.tools;
using ValdaLio.Utilities;
using WELTETEC.SESSION;
using System.Windows.Navigation;
using MITADOR.OTHERS;
using WELTETEC.TOOLS;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Threading;
using System.Threading;
using WELTETEC.DALVIVIO;

namespace ValdaLio
{
    public partial class Menu : Window
    {
        /// <summary>
        /// Shared by every Menu instance. ObtenerTimer(1) restarts it and ObtenerTimer(2) reads it,
        /// so each "Despues" log line measures from the most recent "Antes" call anywhere in this
        /// class, not from its own pair.
        /// </summary>
        static Stopwatch           sw = null;
        /// <summary>
        /// Ticks on the UI dispatcher only to write HEARTBEAT lines. A gap between those lines in
        /// the log shows that the UI thread was busy during that span.
        /// </summary>
        private DispatcherTimer heartbeatTimer;
        /// <summary>
        /// Reentry flag for dispatcherTimer_Tick. It is set while a tick runs and cleared in that
        /// tick's finally, so a tick arriving meanwhile is skipped and logged as OMITIDO.
        /// </summary>
        private bool _procesandoTimer = false;

        /// <summary>
        /// Created once with the window and reused by LoadPanel and the navigation handlers.
        /// Switching pages shows the same instances again instead of new ones.
        /// </summary>
        pnlMain oPageMain = new pnlMain();
        pnlSearch oPageSearch = new pnlSearch();
        /// <summary>
        /// Source of the update state. The constructor calls UpdateVisibility, and the timer and
        /// UpdateControl call RefreshState and then read _State, _Tittle and _Message.
        /// </summary>
        clsFENSATIXUpdate oFENSATIXUpdate = new clsFENSATIXUpdate();

        /// <summary>
        /// Keys are the 20-digit level codes and values are "name:key:program". btnBuscar can
        /// search all three parts, and CreateTreeMenu splits them back on ':'.
        /// </summary>
        private Dictionary<string, string> dMenu = new Dictionary<string, string>(); // Menu original
        private bool bEsNube = false;                                                // empresa es nube
        /// <summary>
        /// Roots use this size and every deeper level uses one point less. The font buttons keep it
        /// between 6 and 28.
        /// </summary>
        private int iLenFontTittle = 14;                                             // Tamaño de fuente según configuración
        private int iWidthMOrig = 400;                                               // Menu Width original
        /// <summary>
        /// Loaded from the user config in the constructor. It is saved back whenever the font
        /// changes or the splitter is dragged.
        /// </summary>
        private int iWidthMenu = 800;                                                // Menu Width según nuevo tamaño
        ArrayList aSessions = new ArrayList();                                       // Fecha,Hora,Duraccion,Equipo,Usuario,Empresa

        /// <summary>
        /// Set to 1 just before a program is launched through the default branch of
        /// pnlMenuItem_MouseClick, and reset to 0 when a click starts. treeMenuItem_KeyUp swallows
        /// one Enter release while it is 1.
        /// </summary>
        int ICont         = 0;
        /// <summary>
        /// Full path of the Aldia.LOG marker in the RAIZA + "00" folder. The constructor and
        /// btnUpdate_PreviewMouseLeftButtonDown delete it.
        /// </summary>
        string sAldia     = "";
        /// <summary>
        /// The RAIZA + "00" folder, which the constructor tests with IsDirectoryWritable before
        /// touching Aldia.LOG.
        /// </summary>
        string sSiiwi00   = "";
        /// <summary>
        /// Header of the last node that AddItemMenuFENSATIX highlighted. CreateTreeMenu clears it
        /// at each root and compares it when styling later children, so it depends on entries
        /// arriving parent first.
        /// </summary>
        string sOpcion    = "";
        /// <summary>
        /// After the constructor, both step fields hold the numerically larger of PASO-VAL-IDE-W
        /// and PASO-VAL-IDE-NOMINA-W. CreateTreeMenu reads the nomina copy.
        /// </summary>
        string sPasoValIde= "";
        string sPasoValIdeNom = "";
        /// <summary>
        /// Set to "S" when the RAIZA + "00" folder is not writable. It blocks both the deletion and
        /// the recreation of Aldia.LOG.
        /// </summary>
        string sMsgAlDia  = "";
        /// <summary>
        /// Stays 0 until the apply step launches QualeTra.exe, then becomes 1. dispatcherTimer_Tick
        /// uses it to show the applying look while the state is 2.
        /// </summary>
        int IbtnPaso       = 0;

    /// <summary>
    /// Startup order matters. The writable check decides whether Aldia.LOG is recreated, and the
    /// update timer starts only while btnUpdate is still enabled. The DTOTBL values are loaded
    /// before LoadMenuFENSATIX reads them, and the S600/S605 programs run last, once the tree
    /// exists.
    /// </summary>
    public Menu()
        {
            InitializeComponent();
        
            // Eventos después de InitializeComponent
            treeMenu.PreviewMouseDoubleClick += treeMenu_PreviewMouseDoubleClick;

            // LoadUserConfig returns the saved font size in [0] and the menu width in [1]. A value
            // of zero or less keeps the field defaults of 14 and 800.
            int[] iuc = new int[2];
            iuc = ValdaLio.tools.clsFENSATIX_OS.LoadUserConfig();
            if ( iuc[0] > 0)
            {
                iLenFontTittle = iuc[0];
                btnUpdate.FontSize = iLenFontTittle;
            }
            if (iuc[1] > 0)
            {
                iWidthMenu = Convert.ToInt32(iuc[1]);
            }
            // The heartbeat can only tick once the dispatcher is free, so its first HEARTBEAT line
            // appears after the constructor has returned.
            heartbeatTimer = new DispatcherTimer();
            heartbeatTimer.Interval = TimeSpan.FromSeconds(5);
            heartbeatTimer.Tick += heartbeatTimer_Tick;
            heartbeatTimer.Start();         
            sMsgAlDia = "";
            sSiiwi00 = Convert.ToString(FENSATIXSession.FindKey("RAIZA")).Trim() + "00";
            // When the check fails, the user is warned and sMsgAlDia is set. Neither the deletion
            // nor the recreation of Aldia.LOG below is then attempted.
            if (!IsDirectoryWritable(sSiiwi00))
            {
                MessageBox.Show("No se tienen los permisos de lectura y escritura necesarios para acceder a la carpeta:\n" + sSiiwi00 +
                                            "\n\nDetalle: Estos permisos son necesarios para realizar la actualización." +
                                            "\n\nPor favor contacte al administrador del sistema." ,"ValdaLio - Permisos insuficientes", MessageBoxButton.OK, MessageBoxImage.Warning);
                sMsgAlDia = "S";
            }
            // Aldia.LOG is deleted at startup when the folder is writable. It is recreated empty only when BTNUPD-LK is
            // not "1" and the folder is writable, so its presence marks this session as up to
            // date.
            sAldia = Convert.ToString(FENSATIXSession.FindKey("RAIZA")).Trim() + "00\\Aldia.LOG";
            if (sMsgAlDia != "S" && File.Exists(sAldia))
            {
                File.Delete(sAldia);
            }

            // Actualizar estratus de Fensatix
            string svupdt = Convert.ToString(FENSATIXSession.findKeyArea4("BTNUPD-LK")).Trim();
            // Any BTNUPD-LK value other than "1" shows the up-to-date look and disables the
            // button. A disabled button keeps the update timer block further down from running.
            if (svupdt != "1")
            {
                txtUpdate.Text = "La versión de FENSATIX está al día";
                imgUpdate.Source = GetImage("/resources/pics/AlDia.png");
                btnUpdate.Visibility = Visibility.Visible;
                btnUpdate.ToolTip = "La versión de FENSATIX está al día";
                txtUpdate.Foreground = new SolidColorBrush(Colors.Black);
                txtUpdate.Background = new SolidColorBrush(Colors.Transparent);
                btnUpdate.IsEnabled  = false;
                if (sMsgAlDia != "S")
                {
                    // Append mode followed by an immediate close creates an empty file, or leaves
                    // an existing one untouched.
                    StreamWriter swAldia = new StreamWriter(sAldia, true);
                    swAldia.Close();
                }
            }
            txtVersion.Text = "Versión 10.01. última Actualización " + FENSATIXFiles.ReadFECHAACT();
            MenuFENSATIX.Title = FENSATIXSession.FindKey("NOMEMP").Trim() + " - " + FENSATIXSession.findKeyArea3("EMPS-LK");
            btnUpdate1.Visibility = Visibility.Collapsed;  // No se usa

            ValdaLio.Utilities.Logger.Escribir("Antes btnUpdate.IsEnabled - Menu.XAML|" + ObtenerTimer(1).ToString());

            // Skipped whenever the branch above has disabled the button. In that case no
            // dispatcherTimer is created and the update state is never polled.
            if (btnUpdate.IsEnabled)
            {
                ValdaLio.Utilities.Logger.Escribir("Inicio btnUpdate.IsEnabled y btnUpdate.Click - Menu.XAML|" + ObtenerTimer(1).ToString());

                IbtnPaso = 0;
                // A running DispatcherTimer stays referenced by its dispatcher, so this local
                // timer keeps ticking after the constructor ends.
                DispatcherTimer dispatcherTimer = new DispatcherTimer();
                dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
                dispatcherTimer.Interval = TimeSpan.FromSeconds(5);
                dispatcherTimer.Start();
                // A non-empty ADMON key lets UpdateVisibility choose the look. Return values
                // outside 0 to 3 leave the button as the code above set it.
                if (FENSATIXSession.FindKey("ADMON").Trim() != "") 
                {
                    switch (oFENSATIXUpdate.UpdateVisibility())
                    {
                        case 0:     // Hay actualización. No ha sido descargado por cliente
                            btnUpdate.IsEnabled  = true;
                            btnUpdate.Visibility = Visibility.Visible;
                            btnUpdate.ToolTip    = oFENSATIXUpdate._Message;
                            break;
                        case 1:     // Hay actualización. Ya fue descargado por cliente. Ya puede confirmar e instalarlo cuando desee
                            imgUpdate.Source     = GetImage("/resources/pics/DownloadIng.png");
                            btnUpdate.Visibility = Visibility.Visible;
                            btnUpdate.ToolTip    = oFENSATIXUpdate._Message;
                            break;
                        case 2:     // Cualquier otro Estado. No se muestra el botón de actualización
                            btnUpdate.IsEnabled  = false;
                            btnUpdate.Visibility = Visibility.Collapsed;
                            break;
                        case 3:     // FENSATIX está al dia
                            imgUpdate.Source     = GetImage("/resources/pics/AlDia.png");
                            btnUpdate.Visibility = Visibility.Visible;
                            btnUpdate.ToolTip    = oFENSATIXUpdate._Message;
                            break;
                    }
                }
                else
                {
                    // No es administrador pero mostramos el botón, cuando le de clic le salía el mensaje.
                    btnUpdate.IsEnabled  = true;
                    btnUpdate.Visibility = Visibility.Visible;
                    btnUpdate.ToolTip    = oFENSATIXUpdate._Message;
                }
            }
            ValdaLio.Utilities.Logger.Escribir("Despues btnUpdate.IsEnabled - Menu.XAML|" + ObtenerTimer(1).ToString());

            // Factura electronica
            int sw_pais = Convert.ToInt32(FENSATIXSession.FindKey("PAIS"));
            // The first two characters of EMP give the company number, which is padded back to two
            // digits for the folder name. EMP starting "07" gives 7 and the path RAIZA +
            // "07\LOGS\LannoNexC.txt". Non-numeric characters make Convert.ToInt32 throw.
            int icod_emp= Convert.ToInt32(Convert.ToString(FENSATIXSession.FindKey("EMP")).Substring(0, 2));
            string svstr= Convert.ToString(FENSATIXSession.FindKey("RAIZA")).Trim();

            if (icod_emp < 10)
                svstr = svstr + "0" + Convert.ToString(icod_emp) + "\\LOGS\\LannoNexC.txt";
            else
                svstr = svstr + Convert.ToString(icod_emp) + "\\LOGS\\LannoNexC.txt";
            // pPagos stays visible only when that file exists and PAIS is 90 or below.
            if ( !File.Exists(svstr) || sw_pais > 90)
            {
                pPagos.Visibility = Visibility.Collapsed;
            }

            // bEsNube is read again later. LoadMenuFENSATIX uses it to leave out the predefined
            // vouchers branch, and pnlMenuItem_MouseClick uses it to skip the ZURL call before
            // opening a page.
            if (FENSATIXSession.FindKey("TPYME")  == "K" && FENSATIXSession.FindKey("TSIIGO") == "J" && sw_pais < 99 && icod_emp < 99)
            {
                bEsNube = true;
                // Both gradient stops get the same colour, so the header area becomes a flat fill.
                const byte R = 0x01,
                    G = 0xAB,
                    B = 0xFF;
                imgSuperior.Source = GetImage("/resources/pics/FENSATIXLogoNube.png");
                ColorIni.Color = Color.FromRgb(R, G, B);
                ColorFin.Color = Color.FromRgb(R, G, B);
            }
            if (sw_pais > 90)
            {
                imgWhatsapp.Visibility = Visibility.Hidden;
            }
            
        
            DTOTBL_Q_1 dtoTblQ = WELTETEC.SESSION.FENSATIXSession.getDTOTBLQ();
            // imgSuperior may be assigned several times, and the last rule that applies wins. PAIS
            // above 90 therefore overrides both the cloud image and the PAGOFACELECTO image.
            if (FENSATIXSession.findKeyCloud("PAGOFACELECTO") == "S") imgSuperior.Source = GetImage("/resources/pics/FENSATIXLogoFE.png");
            if (sw_pais > 90)
            {
                imgSuperior.Source = GetImage("/resources/pics/FENSATIXPeru.png");
                imgSuperior.Width = 160;
                // The margin is moved only while its left offset is still 319, so any other layout
                // value is left untouched.
                if (btnLogo.Margin.Left == 319)
                {
                    btnLogo.Margin = new Thickness(179, 37, 0, 0);
                }
                pMenNov.Visibility = Visibility.Collapsed;
            }

            // Cargar opciones Norma Niif
            DTOTBL_K_1 dtoTblK = WELTETEC.SESSION.FENSATIXSession.getDTOTBLK();

            // cmbFecha is prepared before RefreshFENSATIXDate pushes the session date into it.
            cmbFecha.setValidPermissions();
            cmbFecha.setFormatMenu();
            RefreshFENSATIXDate();
            cmbUsuario.setType(1);
            cmbAyuda.setType(2);
            cmbMoneda.setType(3);
            // cmbNorma is set up only when USANIIF-W is "S". Otherwise both the combo and its
            // label are hidden.
            if (FENSATIXSession.FindKey("USANIIF-W") == "S")
            {
                cmbNorma.setType(4);
                lblNorma.Visibility = Visibility.Visible;
            }
            else
            {
                cmbNorma.Visibility = Visibility.Hidden;
                lblNorma.Visibility = Visibility.Hidden;
            }

            if (FENSATIXSession.FindKey("TIP-ENV")  == "K" && FENSATIXSession.FindKey("TSIIGO") == "J")
            {
                const byte R = 0x01,
                    G = 0xAB,
                    B = 0xFF;
                ColorIni.Color = Color.FromRgb(R, G, B);
                ColorFin.Color = Color.FromRgb(R, G, B);
            }
            // && binds tighter than ||. The logo button hides when TIP-ENV is not "K", TSIIGO is
            // "J" and PAIS is not 94, or when TSIIGO is "K" and PAIS is 94.
            if ((FENSATIXSession.FindKey("TIP-ENV") != "K" && FENSATIXSession.FindKey("TSIIGO") == "J" && sw_pais != 94) || (FENSATIXSession.FindKey("TSIIGO") == "K" && sw_pais == 94)) btnLogo.Visibility = Visibility.Hidden;


            // Ocultar opciones cuando es nomina POS - PLUS
            sPasoValIde = FENSATIXSession.findKeyCloud("PASO-VAL-IDE-W");
            sPasoValIdeNom = FENSATIXSession.findKeyNomina("PASO-VAL-IDE-NOMINA-W");
            // Both strings are parsed as integers, so a non-numeric value throws here. Afterwards
            // both fields carry the larger value: "1" and "2" both become "2".
            if (Convert.ToInt32(sPasoValIde) > Convert.ToInt32(sPasoValIdeNom))
                sPasoValIdeNom = sPasoValIde;
            else
                sPasoValIde = sPasoValIdeNom;

            // Iniciar ocultando parte del menú
            pnlHamburger.IsOpen = true;

            ValdaLio.Utilities.Logger.Escribir("Antes LoadMenuFENSATIX-Menu.XAML|" + ObtenerTimer(1).ToString());

            // Cargar árbol del menú por empresa
            LoadMenuFENSATIX();

            ValdaLio.Utilities.Logger.Escribir("Despues LoadMenuFENSATIX-Menu.XAML|" + ObtenerTimer(2).ToString());

            // Cargar la primera página
            ValdaLio.Utilities.Logger.Escribir("Antes LoadPanel-Menu.XAML|" + ObtenerTimer(1).ToString());

            // Starts on the main page; LoadPanel(2) would show the search page instead.
            LoadPanel(1);

            ValdaLio.Utilities.Logger.Escribir("Despues LoadPanel-Menu.XAML|" + ObtenerTimer(2).ToString());

            // Colocar el foco en el Textbox de busquedas
            ValdaLio.Utilities.Logger.Escribir("Antes txtSearch-Menu.XAML|" + ObtenerTimer(1).ToString());

            txtSearch.Focus();

            ValdaLio.Utilities.Logger.Escribir("Despues txtSearch-Menu.XAML|" + ObtenerTimer(2).ToString());

            // Ejecutar el programa de mensajes de fensatix 
            ValdaLio.Utilities.Logger.Escribir("Antes EjecutarMensaje-S600|" + ObtenerTimer(1).ToString());

            // S600 and S605 run only after the tree and the first page exist. Their exceptions are
            // swallowed, so the window still opens if they fail.
            EjecutarMensaje();

            ValdaLio.Utilities.Logger.Escribir("Despues EjecutarMensaje-S600|" + ObtenerTimer(2).ToString());

            // Ejecutar el programa de Ejecucion Programa FENSATIX           
            ValdaLio.Utilities.Logger.Escribir("Antes EjecutarPrograma-S605|" + ObtenerTimer(1).ToString());

            EjecutarPrograma();

            ValdaLio.Utilities.Logger.Escribir("Despues EjecutarPrograma-S605|" + ObtenerTimer(2).ToString());

        }


        /// <summary>
        /// With veces 1, the shared stopwatch is created if needed, restarted and 0 is returned.
        /// Any other value returns the milliseconds since the last restart, or -1 if no restart has
        /// happened yet. Call it with 1 before a measured step and 2 after it.
        /// </summary>
        public long ObtenerTimer(int veces)
        {
            if (veces == 1)
            {
                if (sw == null)
                    sw = new Stopwatch();
                sw.Restart();
                return 0;
            }
            else
            {
                if (sw == null)
                    return -1; // no iniciado
                return sw.ElapsedMilliseconds;
            }
        }





        /// <summary>
        /// Logs the wall-clock time with milliseconds and the managed thread id. For a
        /// DispatcherTimer that id is the UI thread.
        /// </summary>
        private void heartbeatTimer_Tick(object sender, EventArgs e)
        {
            ValdaLio.Utilities.Logger.Escribir("HEARTBEAT|" + DateTime.Now.ToString("HH:mm:ss.fff") + "|Thread=" + System.Threading.Thread.CurrentThread.ManagedThreadId);
        }



        /// <summary>
        /// Refreshes oFENSATIXUpdate, then copies its title and message to the button only when the
        /// title differs from the current text. Repeated calls with no change leave the UI alone.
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
        /// Values other than 1 and 2 leave frmBody's content unchanged.
        /// </summary>
        private void LoadPanel(int iPanel)
        {
            switch (iPanel)
            {
                case 1: // Página principal
                    frmBody.Content = oPageMain;
                    break;
                case 2: // Página de búsqueda
                    frmBody.Content = oPageSearch;
                    break;
            }
        }

        
        /// <summary>
        /// The key is ten two-digit levels. The method finds the first pair after which every
        /// remaining character is zero, keeps the pairs before that last non-zero pair, and
        /// zero-fills the rest to 20 characters. For "01020300000000000000", positions 6–19 are
        /// zero, so the parent is "0102" plus 16 zeros. A top-level key returns "". A key whose
        /// last pair is non-zero matches no branch and also returns "". Keys shorter than 20
        /// characters throw.
        /// </summary>
        private string loadItemFather(string sItem)
        {
            string svRet = "";
            // Modulo Ppal
            if (sItem.Substring(2, 18) == "000000000000000000")
            {
                svRet = "";
            }
            // Modulo
            else if (sItem.Substring(4, 16) == "0000000000000000")
            {
                svRet = sItem.Substring(0, 2) + "000000000000000000";
            }
            // Grupo 1
            else if (sItem.Substring(6, 14) == "00000000000000")
            {
                svRet = sItem.Substring(0, 4) + "0000000000000000";
            }
            // Grupo 2
            else if (sItem.Substring(8, 12) == "000000000000")
            {
                svRet = sItem.Substring(0, 6) + "00000000000000";
            }
            // Grupo 3
            else if (sItem.Substring(10, 10) == "0000000000")
            {
                svRet = sItem.Substring(0, 8) + "000000000000";
            }
            // Grupo 4
            else if (sItem.Substring(12, 8) == "00000000")
            {
                svRet = sItem.Substring(0, 10) + "0000000000";
            }
            // Grupo 5
            else if (sItem.Substring(14, 6) == "000000")
            {
                svRet = sItem.Substring(0, 12) + "00000000";
            }
            // Grupo 6
            else if (sItem.Substring(16, 4) == "0000")
            {
                svRet = sItem.Substring(0, 14) + "000000";
            }
            // Grupo 7
            else if (sItem.Substring(18, 2) == "00")
            {
                svRet = sItem.Substring(0, 16) + "0000";
            }
            return svRet;
        }

        /// <summary>
        /// Points wbNotice at RAIZA + "01/HTML/news.html" when that file exists, and otherwise
        /// disables and hides it. Any exception is swallowed and leaves the browser as it was.
        /// </summary>
        private void LoadNews()
        {

          // Ubicar ruta del archivo
            try
            {
                string svNews = Convert.ToString(FENSATIXSession.FindKey("RAIZA")).Trim() + "01/HTML/news.html";
                if (File.Exists(svNews))
                {
                    wbNotice.Navigate(svNews);
                }
                else
                {
                    wbNotice.IsEnabled = false;
                    wbNotice.Visibility = Visibility.Hidden;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a BitmapImage from a path such as "/resources/pics/AlDia.png".
        /// UriKind.RelativeOrAbsolute lets the path itself decide whether the Uri is relative.
        /// </summary>
        private BitmapImage GetImage(string imageUri)
        {
            BitmapImage logo = new BitmapImage();
            logo.BeginInit();
            logo.UriSource = new Uri(imageUri, UriKind.RelativeOrAbsolute);
            logo.EndInit();
            return logo;
        }
        // Cargar menú por empresa
        private void LoadMenuFENSATIX()
        {
            // The tree is rebuilt from scratch. dMenu must be cleared first because Dictionary.Add
            // throws on a key that is already present.
            dMenu.Clear();
            treeMenu.Items.Clear();

            var prog = new TextBlock();
            prog.Inlines.Add("Favoritos");

            var treestack2 = new StackPanel { Orientation = Orientation.Horizontal };
            treestack2.Children.Add(prog);


            // The Favorites root gets a 34-zero Tag. Its program field "000000" is not blank, so
            // AddItemMenuFENSATIX does not search inside it. Character 21 is "0", so AddFavorite
            // and DelFavorite refuse it.
            TreeViewItem tFavorites = new TreeViewItem();
            TreeViewItem tFavoritesChilDren = new TreeViewItem();
            tFavorites.Foreground = System.Windows.Media.Brushes.DarkBlue;
            tFavorites.FontSize = iLenFontTittle;
            tFavorites.Header = treestack2;
            tFavorites.Tag = "" + new string('0', 34);
            tFavorites.FontSize = iLenFontTittle;
            tFavorites.FontWeight = FontWeights.Bold;
            treeMenu.Items.Add(tFavorites);

            // Each favorite string is split on ':' and needs at least four fields. [1] is the
            // header, and [0] + "-" + [2] + [3] is the Tag, which pnlMenuItem_MouseClick later
            // splits on '-' like a menu Tag. An array whose first element is null is treated as
            // empty.
            string[] aFavoritesAct = FENSATIXLauncher.LoadFavoritesAct();
            if (aFavoritesAct != null)
            {
                if (aFavoritesAct[0] != null)
                {
                    foreach (string sItemList in aFavoritesAct)
                    {
                        if (sItemList != null)
                        {
                            string[] itemList = Convert.ToString(sItemList).Split(':');
                            tFavoritesChilDren = new TreeViewItem();
                            tFavoritesChilDren.Header = itemList[1].Trim();
                            tFavoritesChilDren.Tag = itemList[0] + "-" + itemList[2] + itemList[3];
                            tFavoritesChilDren.FontWeight = FontWeights.Normal;
                            tFavoritesChilDren.Foreground = System.Windows.Media.Brushes.DarkBlue;
                            tFavorites.FontSize = iLenFontTittle - 1;
                            tFavoritesChilDren.MouseRightButtonUp += new MouseButtonEventHandler(pnlMenuItemFav_MouseRightClick);
                            tFavoritesChilDren.MouseDoubleClick += pnlMenuItem_MouseClick;
                            tFavoritesChilDren.KeyUp += treeMenuItem_KeyUp;
                            tFavorites.Items.Add(tFavoritesChilDren);
                        }
                    }
                }
            }

            
            // With bEsNube set, the predefined vouchers branch is left out entirely.
            if (!bEsNube)
            {
                // Predefinidos
                tFavorites = new TreeViewItem();
                tFavorites.Foreground = System.Windows.Media.Brushes.DarkBlue;
                tFavorites.Header = "Comprobantes Predefinidos";
                // The "TAR" prefix keeps this root's first 20 characters from equalling any
                // all-digit parent key, and its program field is "000000". AddItemMenuFENSATIX
                // therefore neither matches it nor searches inside it.
                tFavorites.Tag = "TAR" + new string('0', 34);
                tFavorites.FontSize = iLenFontTittle;
                tFavorites.FontWeight = FontWeights.Bold;
                treeMenu.Items.Add(tFavorites);

                // Each entry is "header:code". The Tag carries program "S220" padded to six
                // characters, and the parameter "00" plus the first four characters of the code.
                // pnlMenuItem_MouseClick stores that parameter in CODIGO-PRED while S220 runs.
                string[] aComprobantesAct = FENSATIXLauncher.LoadComprobantesAct();
                if (aComprobantesAct != null)
                {
                    if (aComprobantesAct[0] != null)
                    {
                        foreach (string sItemList in aComprobantesAct)
                        {

                            if (sItemList != null)
                            {
                                string[] itemList = Convert.ToString(sItemList).Split(':');
                                tFavoritesChilDren = new TreeViewItem();
                                tFavoritesChilDren.Header = itemList[0].Trim();
                                tFavoritesChilDren.Tag = "00000000000000000000-S220  00" + itemList[1];
                                tFavoritesChilDren.FontWeight = FontWeights.Normal;
                                tFavoritesChilDren.Foreground = System.Windows.Media.Brushes.DarkBlue;
                                tFavorites.FontSize = iLenFontTittle - 1;
                                tFavoritesChilDren.MouseDoubleClick += pnlMenuItem_MouseClick;
                                tFavorites.Items.Add(tFavoritesChilDren);
                            }
                        }
                    }
                    // When LoadComprobantesAct returns an array, both fixed entries (S208 to add,
                    // Z017CP for a new one) follow the stored vouchers, even if the first element
                    // is null. When it returns null, only the Z017CP entry is added.
                    tFavoritesChilDren = new TreeViewItem();
                    tFavoritesChilDren.Header = "Adicionar Comprobante Predefinido";
                    tFavoritesChilDren.Tag = "00000000000000000000-S208  000000";
                    tFavoritesChilDren.Foreground = System.Windows.Media.Brushes.DarkBlue;
                    tFavoritesChilDren.FontWeight = FontWeights.Normal;
                    tFavoritesChilDren.MouseDoubleClick += pnlMenuItem_MouseClick;
                    tFavorites.FontSize = iLenFontTittle - 1;
                    tFavorites.Items.Add(tFavoritesChilDren);
                    tFavoritesChilDren = new TreeViewItem();
                    tFavoritesChilDren.Header = "Nuevo Comprobante Predefinido";
                    tFavoritesChilDren.Tag = "00000000000000000000-Z017CP000000";
                    tFavoritesChilDren.Foreground = System.Windows.Media.Brushes.DarkBlue;
                    tFavoritesChilDren.FontWeight = FontWeights.Normal;
                    tFavoritesChilDren.MouseDoubleClick += pnlMenuItem_MouseClick;
                    tFavorites.FontSize = iLenFontTittle - 1;
                    tFavorites.Items.Add(tFavoritesChilDren);
                }
                else
                {
                    tFavoritesChilDren = new TreeViewItem();
                    tFavoritesChilDren.Header = "Nuevo Comprobante Predefinido";
                    tFavoritesChilDren.Tag = "00000000000000000000-Z017CP000000";
                    tFavoritesChilDren.Foreground = System.Windows.Media.Brushes.DarkBlue;
                    tFavoritesChilDren.FontWeight = FontWeights.Normal;
                    tFavoritesChilDren.MouseDoubleClick += pnlMenuItem_MouseClick;
                    tFavorites.FontSize = iLenFontTittle - 1;
                    tFavorites.Items.Add(tFavoritesChilDren);
                }
            }

        
            // Opciones del menú
            string[] aMenus = FENSATIXLauncher.LoadMenu();
            if (aMenus != null)
            {
                if (aMenus[0] != null)
                {
                    foreach (string sItemList in aMenus)
                    {
                        if (sItemList != null)
                        {
                            string[] itemList = Convert.ToString(sItemList).Split(':');
                            dMenu.Add(itemList[0], itemList[1] + ":" + itemList[0] + ":" + itemList[2]);
                        }
                    }
                    // CreateTreeMenu walks dMenu in enumeration order and can only attach a node
                    // whose parent is already in the tree. LoadMenu's output has to list parents
                    // before their children.
                    CreateTreeMenu(dMenu);
                }
                else
                {
                    MessageBox.Show("No se han encontrado Opciones de Menu", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("No se han encontrado Opciones de Menu", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// For each entry, builds a TreeViewItem and applies the rules marked for invoices,
        /// certificates and payroll, in that order, so a later rule can override an earlier one.
        /// The node then becomes a root when loadItemFather returns "", or goes to
        /// AddItemMenuFENSATIX otherwise. Nodes with a blank program field become groups without
        /// launch or right-click handlers.
        /// </summary>
        private void CreateTreeMenu(Dictionary<string, string> dItems)
        {
            string svEmpNomina = FENSATIXSession.FindKey("EsNominaNube");
            string svTipCntNom= FENSATIXSession.findKeyCloud("INDMENU");
            string svIndSoporte = FENSATIXSession.findKeyCloud("INDMENU-SOPORTE");
            foreach (KeyValuePair<string, string> itemMenu in dItems)
            {
                TreeViewItem itemTree = new TreeViewItem();
                string[] itemList = Convert.ToString(itemMenu.Value).Split(':');
                itemTree = new TreeViewItem();
                itemTree.Header = itemList[0].Trim();
                itemTree.Tag = itemList[1] + "-" + itemList[2];
                // A blank six-character program field marks a group node, which gets no
                // double-click or Enter handler.
                if (itemList[2].Substring(0, 6) != "      ")
                {
                    itemTree.MouseDoubleClick += pnlMenuItem_MouseClick;
                    itemTree.KeyUp +=  treeMenuItem_KeyUp;
                }
                
                // Computed before the enabling rules so the root and child styling at the end of
                // the loop can use it.
                string svItemPadre = loadItemFather(itemList[1]);
                // These four headers are disabled unless INDMENU is "1". The highlight rule for
                // them further down skips disabled nodes.
                if ((Convert.ToString(itemTree.Header) == "Aceptación de facturas de proveedores" ||
                     Convert.ToString(itemTree.Header) == "Enviar eventos" ||
                     Convert.ToString(itemTree.Header) == "Informe de eventos" ||
                     Convert.ToString(itemTree.Header) == "Número consecutivo de eventos") && svTipCntNom != "1") itemTree.IsEnabled = false;
                
                int sw_pais = Convert.ToInt32(FENSATIXSession.FindKey("PAIS"));
                // && binds tighter than ||. This is true for a 0101 entry below its module when
                // PAIS is under 90, or for a 0201, 0202 or 0103 entry when PAIS is under 90 and
                // TSIIGO is neither "J" nor "C". The first case does not look at TSIIGO.
                if ((itemList[1].Substring(0, 4) == "0101" && itemList[1].Substring(4, 2) != "00" && sw_pais < 90) ||
                (itemList[1].Substring(0, 4) == "0201" || itemList[1].Substring(0, 4) == "0202" || itemList[1].Substring(0, 4) == "0103") &&
                ((sw_pais < 90 && FENSATIXSession.FindKey("TSIIGO") != "J") && FENSATIXSession.FindKey("TSIIGO") != "C"))// Factura Electrónica
                {
                    // INDMENU "1" disables only the 010101 branch. "3" enables keys whose third
                    // pair is 01, keys with pairs 2–3 of 0106 or 0111, and anything under 0202.
                    // Any other value enables only 010101 and 010110.
                    switch (svTipCntNom)
                    {
                        case "1":  // NIIF plena
                            if (itemList[1].Substring(0, 6) == "010101")
                            {
                                itemTree.IsEnabled = false;
                            }
                            else
                            {
                                itemTree.IsEnabled = true;
                            }
                            break;
                        case "3":  // PYME  Grupo 1 también
                            if (itemList[1].Substring(4, 2) == "01" || itemList[1].Substring(2, 4) == "0106" || itemList[1].Substring(2, 4) == "0111" || itemList[1].Substring(0, 4) == "0202") //Facturación Electronica
                                itemTree.IsEnabled = true;
                            else
                                itemTree.IsEnabled = false;
                            break;
                        default:   // NIIF para Pymes
                            if (itemList[1].Substring(0, 6) == "010101" || itemList[1].Substring(0, 6) == "010110" )
                                itemTree.IsEnabled = true;
                            else
                                itemTree.IsEnabled = false;
                            break;
                    }
                }

                // Applies after the block above and regardless of PAIS: a 010200 key is disabled
                // whenever INDMENU is "2".
                if (itemList[1].Substring(0, 6) == "010200" && svTipCntNom == "2") // Código certificado antiguo que el cliente no puede activar lo desativa la api si está activado(previo a 2.1.0)
                    itemTree.IsEnabled = false;
                // Covers 0102 keys below their module, for PAIS under 90 and TSIIGO neither "J"
                // nor "C". INDMENU-SOPORTE "1" disables only 010201. "2" disables every such entry
                // when INDMENU is "2" and otherwise enables only 010201. Any other value enables
                // only 010201.
                if (itemList[1].Substring(0, 4) == "0102" && itemList[1].Substring(4, 2) != "00" && sw_pais < 90 &&
                ((sw_pais < 90 && FENSATIXSession.FindKey("TSIIGO") != "J") && FENSATIXSession.FindKey("TSIIGO") != "C"))// Certificados
                {
                    switch (svIndSoporte)
                    {
                        case "1": // Si es NIIF plena, habilite solo la opción 010201
                            if (itemList[1].Substring(0, 6) == "010201")
                                itemTree.IsEnabled = false;
                            else
                                itemTree.IsEnabled = true;
                            break;
                        case "2":  // Si es NIIF para pymes, habilite solo la opción 010201 si en DTOTBL tiene TIP-CNT-01 = 2.
                            if (itemList[1].Substring(0, 4) == "0102")
                            {
                                if (svTipCntNom == "2")
                                    itemTree.IsEnabled = false;
                                else  if (itemList[1].Substring(0, 6) == "010201")
                                    itemTree.IsEnabled = true;
                                else
                                    itemTree.IsEnabled = false;
                            }
                            else
                                itemTree.IsEnabled = true;
                            break;
                        default:   // De lo contrario, si es Grupo 1 o Grupo 2, habilite solo la opción 010201
                            if (itemList[1].Substring(0, 6) == "010201")
                                itemTree.IsEnabled = true;
                            else
                                itemTree.IsEnabled = false;
                            break;
                    }
                }

                // A nomina step of "2" enables every 0701 and 4701 entry. The payroll block right
                // after it can still disable them.
                if (sPasoValIdeNom == "2" && (itemList[1].Substring(0, 4) == "0701" || itemList[1].Substring(0, 4) == "4701"))
                    itemTree.IsEnabled = true;

                // For 0701 and 4701 keys with PAIS under 90 and TSIIGO neither "J" nor "C",
                // IND-MENU-NOMINA-W decides. "1" disables the 070101 and 470101 branches and
                // enables the rest. Any other value enables the module roots (third pair 00) and
                // keys whose third pair is 01, and disables the others.
                if ((( itemList[1].Substring(0, 4) == "0701" && sw_pais < 90 ) || 
                     ( itemList[1].Substring(0, 4) == "4701" && sw_pais < 90 )) &&
                ((sw_pais < 90 && FENSATIXSession.FindKey("TSIIGO") != "J") && FENSATIXSession.FindKey("TSIIGO") != "C"))// Nómina Electronica
                {
                    // svTipCntNom is overwritten here and never restored. Every later entry in
                    // this loop sees the payroll value in the INDMENU checks above.
                    svTipCntNom = FENSATIXSession.findKeyNomina("IND-MENU-NOMINA-W");
                    switch (svTipCntNom)
                    {
                        case "1":  // Nómina completa, habilite solo la opción 070101
                            if (itemList[1].Substring(0, 6) == "070101" || itemList[1].Substring(0, 6) == "470101")
                                itemTree.IsEnabled = false;
                            else
                                itemTree.IsEnabled = true;
                            break;
                        default:   // De lo contrario, si es nomina POS - PLUS
                            if (((itemList[1].Substring(0, 4) == "0701" || itemList[1].Substring(0, 4) == "4701") && itemList[1].Substring(4, 2) == "00") || itemList[1].Substring(4, 2) == "01")
                                itemTree.IsEnabled = true;
                            else
                                itemTree.IsEnabled = false;
                            break;
                    }
                }

                // Roots get the title size in bold. With TSIIGO neither "J" nor "C", the listed
                // root headers with the listed second pairs get the highlight colour and other
                // roots get black. Clearing sOpcion limits the payroll highlight to the children
                // of the current root.
                if (svItemPadre == "") // Es nodo padre
                {
                    itemTree.FontSize = iLenFontTittle;
                    itemTree.FontWeight = FontWeights.Bold;
                    if (FENSATIXSession.FindKey("TSIIGO") != "J" && FENSATIXSession.FindKey("TSIIGO") != "C")
                    {
                        if (Convert.ToString(itemTree.Header) == "Documentos electrónicos" && (itemList[1].Substring(2, 2) == "00" || itemList[1].Substring(2, 2) == "01" || itemList[1].Substring(2, 2) == "02") ||
                            Convert.ToString(itemTree.Header) == "Documentos" && (itemList[1].Substring(2, 2) == "01" || itemList[1].Substring(2, 2) == "02") ||
                            ((Convert.ToString(itemTree.Header) == "Nómina básica electrónica" || Convert.ToString(itemTree.Header) == "Nómina pyme electrónica") && itemList[1].Substring(2, 2) == "00")
                            ) // Facturación electrónica
                            itemTree.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(151, 191, 25));
                        else
                            itemTree.Foreground = System.Windows.Media.Brushes.Black;
                    }
                    sOpcion = "";
                    treeMenu.Items.Add(itemTree);
                }
                else
                {
                    // sOpcion is set by AddItemMenuFENSATIX when an earlier sibling was
                    // highlighted. This depends on entries arriving in code order.
                    if (FENSATIXSession.FindKey("TSIIGO") != "J" && FENSATIXSession.FindKey("TSIIGO") != "C" &&
                        sOpcion == "Nómina electrónica" && itemList[1].Substring(2, 2) == "01" && itemTree.IsEnabled)
                        itemTree.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(151, 191, 25));
                    // These event headers are highlighted only below the top level (second pair
                    // not "00") and only while enabled.
                    if ((Convert.ToString(itemTree.Header) == "Aceptación de facturas de proveedores" ||
                         Convert.ToString(itemTree.Header) == "Enviar eventos" ||
                         Convert.ToString(itemTree.Header) == "Informe de eventos" ||
                         Convert.ToString(itemTree.Header) == "Número consecutivo de eventos") && itemList[1].Substring(2, 2) != "00" && itemTree.IsEnabled) // Eventos resaltar
                        itemTree.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(151, 191, 25));
                    // Until the cutoff in this comparison, these two headers get the highlight
                    // colour and a red "Nuevo" tooltip. After it they look like any other child.
                    if ((Convert.ToString(itemTree.Header) == "Reglas por proveedor" || Convert.ToString(itemTree.Header) == "Causación DIAN") && System.DateTime.Today < System.Convert.ToDateTime("2027/02/28"))
                    {
                        itemTree.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(151, 191, 25));
                        ToolTip tooltip = new ToolTip();
                        tooltip.Background         = Brushes.White;
                        tooltip.Foreground         = Brushes.Red;
                        tooltip.BorderBrush        = Brushes.White;
                        tooltip.FontWeight         = FontWeights.Bold;
                        tooltip.Content            = "Nuevo";
                        tooltip.Height             = 25;
                        tooltip.Width              = 75;
                        tooltip.HorizontalContentAlignment = this.HorizontalAlignment;
                        itemTree.ToolTip=tooltip;
                    }
                    // Children are one point smaller than roots, matching what RefreshSizeFontMenu
                    // applies later.
                    itemTree.FontSize = iLenFontTittle - 1;
                    itemTree.FontWeight = FontWeights.Normal;
                    // Only launchable children open the menOpciones context menu on right click.
                    if (itemList[2].Substring(0, 6) != "      ")
                    {
                        itemTree.MouseRightButtonUp += new MouseButtonEventHandler(pnlMenuItem_MouseRightClick);
                    }
                    AddItemMenuFENSATIX(itemTree, svItemPadre);
                }
            }
        }
        /// <summary>
        /// Walks the root nodes in order. When a root's first 20 Tag characters equal sKey, the
        /// node goes there and the walk stops. Otherwise a root with a blank program field is
        /// searched by AddItemChild. A node whose parent is found nowhere is not added to the tree.
        /// The colouring test may run once per root visited.
        /// </summary>
        private void AddItemMenuFENSATIX(TreeViewItem oItem, String sKey)
        {
            string sProgOfContextMenu = " ";
            string sProgOfItem = " ";
            foreach (TreeViewItem itemTree in treeMenu.Items)
            {
                sProgOfContextMenu = Convert.ToString(itemTree.Tag);
                sProgOfItem = Convert.ToString(oItem.Tag);
                int sw_pais = Convert.ToInt32(FENSATIXSession.FindKey("PAIS"));
                if (sKey == sProgOfContextMenu.Substring(0, 20))
                {
                    // With TSIIGO neither "J" nor "C" and PAIS under 90, the node is coloured when
                    // it is under 01, under 0201 or 0202, or is a "Nómina electrónica" node with
                    // pairs 2–3 of 0100 or 0101. Enabled nodes get the highlight colour and
                    // disabled ones gray. sOpcion records the header each time the test passes.
                    if ((FENSATIXSession.FindKey("TSIIGO") != "J" && FENSATIXSession.FindKey("TSIIGO") != "C") && sw_pais < 90 && (
                        sProgOfItem.Substring(0, 2) == "01" ||
                        sProgOfItem.Substring(0, 2) == "02" && (sProgOfItem.Substring(0, 4) == "0201" || sProgOfItem.Substring(0, 4) == "0202") ||
                        (Convert.ToString(oItem.Header) == "Nómina electrónica" && ( sProgOfItem.Substring(2, 4) == "0100" || sProgOfItem.Substring(2, 4) == "0101"))))
                    {
                        sOpcion = Convert.ToString(oItem.Header);
                        if (oItem.IsEnabled)
                            oItem.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(151, 191, 25));
                        else
                            oItem.Foreground = System.Windows.Media.Brushes.Gray;
                    }
                    itemTree.Items.Add(oItem);
                    break;
                }
                // The same test repeats for roots that are not the parent, so nodes nested deeper
                // are coloured before the recursive search.
                if ((FENSATIXSession.FindKey("TSIIGO") != "J" && FENSATIXSession.FindKey("TSIIGO") != "C") && sw_pais < 90  && (
                        sProgOfItem.Substring(0, 2) == "01" ||
                        sProgOfItem.Substring(0, 2) == "02" && (sProgOfItem.Substring(0, 4) == "0201" || sProgOfItem.Substring(0, 4) == "0202") ||
                        (Convert.ToString(oItem.Header) == "Nómina electrónica" && ( sProgOfItem.Substring(2, 4) == "0100" || sProgOfItem.Substring(2, 4) == "0101"))))
                {
                    sOpcion = Convert.ToString(oItem.Header);
                    if (oItem.IsEnabled)
                        oItem.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(151, 191, 25));
                    else
                        oItem.Foreground = System.Windows.Media.Brushes.Gray;
                }
                
                // The Favorites and predefined roots have "000000" in this field, so they are
                // never searched.
                if (sProgOfContextMenu.Substring(21, 6) == "      ")
                {
                    if (!AddItemChild(itemTree, oItem, sKey))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Depth-first search below oItemF. The first child whose key equals sKey receives oItem
        /// and ends the loop at this level. Group children with a blank program field are searched
        /// recursively. The method returns true on every path, so callers move on to their next
        /// sibling after a recursive search.
        /// </summary>
        private bool AddItemChild(TreeViewItem oItemF, TreeViewItem oItem, String sKey)
        {
            string sItem = "";
            foreach (TreeViewItem itemChild in oItemF.Items)
            {
                sItem = Convert.ToString(itemChild.Tag);
                if (sKey == sItem.Substring(0, 20))
                {
                    itemChild.Items.Add(oItem);
                    break;
                }
                if (sItem.Substring(21, 6) == "      ")
                {
                    if (!AddItemChild(itemChild, oItem, sKey))
                    {
                        break;
                    }
                }
            }
            return true;
        }

        #region FindTreeItem

        /// <summary>
        /// Visits all descendants of oItemAct depth first. It adds "header;tag" for each header
        /// that contains txtSearch.Text, using the ordinal, case-sensitive string.Contains.
        /// </summary>
        private void FindValueTreeItem(TreeViewItem oItemAct, string sValue, ref ArrayList aFindResult)
        {
            // First Iteration through the main Tree Items
            foreach (TreeViewItem itemChild in oItemAct.Items)
            {
                if (Convert.ToString(itemChild.Header).Contains(txtSearch.Text))
                {
                    aFindResult.Add(itemChild.Header + ";" + itemChild.Tag);
                }
                FindValueTreeItem(itemChild, sValue, ref aFindResult);
            }
        }

        #endregion

        #region XpandNodes
        /// <summary>
        /// Sets IsExpanded true on the TreeViewItem and all descendant objects
        /// </summary>
        /// <param name="treeItem">The TreeViewItem that needs to expand or open</param>
        private void ExpandAllNodes(TreeViewItem treeItem)
        {
            treeItem.IsExpanded = true;
            foreach (TreeViewItem itemChild in treeItem.Items.OfType<TreeViewItem>())
            {
                ExpandAllNodes(itemChild);
            }
        }
        /// <summary>
        /// Sets IsExpanded false on the TreeViewItem and all descendant objects
        /// </summary>
        /// <param name="treeItem">The TreeViewItem that needs to collapse</param>
        private void CollapseAllNodes(TreeViewItem treeItem)
        {
            treeItem.IsExpanded = false;
            foreach (TreeViewItem itemChild in treeItem.Items.OfType<TreeViewItem>())
            {
                CollapseAllNodes(itemChild);
            }
        }
        #endregion

        #region Favorites
        private void AddFavorite(object sender, RoutedEventArgs e)
        {
            var itemSelect = (TreeViewItem)treeMenu.SelectedItem;
            if (itemSelect == null)
            {
                MessageBox.Show("Debe seleccionar una opción válida", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                // Character 21 is the first character of the program field: blank for groups and
                // "0" for the Favorites and predefined roots, so those are refused. This check
                // runs before the Header cast, which keeps the Favorites root and its StackPanel
                // header away from it.
                if (((string)itemSelect.Tag).Substring(21, 1) == " " || ((string)itemSelect.Tag).Substring(21, 1) == "0")
                {
                    MessageBox.Show("Debe seleccionar una opción válida", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else
                {
                    // Hyphens in the header become underscores, so the '-' characters in sProg
                    // come only from the separator and from the Tag itself.
                    string sProg = ((string)itemSelect.Header).Replace("-","_") + "-" + (string)itemSelect.Tag;
                    if (!FENSATIXLauncher.addFavorite(sProg))
                    {
                        MessageBox.Show("Error al Adicionar programa a Favoritos [" + (string)itemSelect.Tag + "]", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }

                // Once a node was selected, the tree is rebuilt whether or not addFavorite
                // succeeded.
                ValdaLio.Utilities.Logger.Escribir("Antes LoadMenuFENSATIX-AddFavorite|" + ObtenerTimer(1).ToString());

                LoadMenuFENSATIX();

                ValdaLio.Utilities.Logger.Escribir("Despues LoadMenuFENSATIX-AddFavorite|" + ObtenerTimer(2).ToString());
            }
        }

        private void DelFavorite(object sender, RoutedEventArgs e)
        {
            var itemSelect = (TreeViewItem)treeMenu.SelectedItem;
            if (itemSelect == null)
            {
                MessageBox.Show("No ha escogido una opción válida", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                if (((string)itemSelect.Tag).Substring(21, 1) == "0" || ((string)itemSelect.Tag).Substring(21, 1) == " ")
                {
                    MessageBox.Show("Debe seleccionar una opción válida", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else
                {
                    // Unlike AddFavorite, the header is used as it stands, without replacing
                    // hyphens.
                    string sProg = itemSelect.Header + "-" + (string)itemSelect.Tag;
                    if (!FENSATIXLauncher.DelFavorite(sProg))
                    {
                        MessageBox.Show("Error al Eliminar programa de Favoritos [" + (string)itemSelect.Tag + "]", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }

                ValdaLio.Utilities.Logger.Escribir("Antes LoadMenuFENSATIX-DelFavorite|" + ObtenerTimer(1).ToString());

                LoadMenuFENSATIX();

                ValdaLio.Utilities.Logger.Escribir("Despues LoadMenuFENSATIX-DelFavorite|" + ObtenerTimer(2).ToString());

            }
        }

        /// <summary>
        /// Up, Down and Top pass the same "header-tag" string to FENSATIXLauncher but, unlike add
        /// and delete, do not rebuild the tree. The Favorites branch shows the new order only after
        /// the next LoadMenuFENSATIX.
        /// </summary>
        private void UpFavorite(object sender, RoutedEventArgs e)
        {
            var itemSelect = (TreeViewItem)treeMenu.SelectedItem;
            string sProg = itemSelect.Header + "-" + (string)itemSelect.Tag;
            if (!FENSATIXLauncher.UpFavorite(sProg))
            {
                MessageBox.Show("Error al Adicionar programa a Favoritos [" + (string)itemSelect.Tag + "]", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
          
        }
        private void DownFavorite(object sender, RoutedEventArgs e)
        {
            var itemSelect = (TreeViewItem)treeMenu.SelectedItem;
            string sProg = itemSelect.Header + "-" + (string)itemSelect.Tag;
            if (!FENSATIXLauncher.DownFavorite(sProg))
            {
                MessageBox.Show("Error al Mover Opcion [" + (string)itemSelect.Tag + "]", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void TopFavorite(object sender, RoutedEventArgs e)
        {
            var itemSelect = (TreeViewItem)treeMenu.SelectedItem;
            string sProg = itemSelect.Header + "-" + (string)itemSelect.Tag;
            if (!FENSATIXLauncher.TopFavorite(sProg))
            {
                MessageBox.Show("Error al Mover Opcion  [" + (string)itemSelect.Tag + "]");
            }
        }
        private void BottomFavorite(object sender, RoutedEventArgs e)
        {
            var itemSelect = (TreeViewItem)treeMenu.SelectedItem;
            string sProg = itemSelect.Header + "-" + (string)itemSelect.Tag;
            if (!FENSATIXLauncher.addFavorite(sProg))
            {
                MessageBox.Show("Error al Adicionar programa a Favoritos [" + (string)itemSelect.Tag + "]", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        #endregion

        /// <summary>
        /// Copies the roots with ToList, then expands each root and all its descendants.
        /// </summary>
        private void ExpandItems(object sender, RoutedEventArgs e)
        {
            treeMenu.Items.OfType<TreeViewItem>().ToList().ForEach(ExpandAllNodes);
        }

        private void CollapseItems(object sender, RoutedEventArgs e)
        {
            treeMenu.Items.OfType<TreeViewItem>().ToList().ForEach(CollapseAllNodes);
        }

        /// <summary>
        /// Logs the type of the element that raised the preview double click. It runs before any
        /// node's MouseDoubleClick handler.
        /// </summary>
        private void treeMenu_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ValdaLio.Utilities.Logger.Escribir("PREVIEW DOUBLE CLICK|Source=" + e.Source.GetType().Name);
        }

        /// <summary>
        /// Enter launches the node through pnlMenuItem_MouseClick, with e null, only while ICont is
        /// 0. After a launch through the default branch leaves ICont at 1, the next Enter release
        /// only resets it. So the first Enter runs the program, the second is swallowed, and the
        /// third runs it again.
        /// </summary>
        private void treeMenuItem_KeyUp(object sender, KeyEventArgs e)
        {

            ValdaLio.Utilities.Logger.Escribir("treeMenuItem_KeyUp|Key=" + e.Key.ToString() + "|ICont=" + ICont.ToString());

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
        /// Launches the program coded in the node's Tag. aTag[0] is the level key passed as
        /// sNiveles, and aTag[1] holds the six-character program and the six-character parameter. e
        /// is null when this is called from treeMenuItem_KeyUp. treeMenu is disabled while the call
        /// runs and re-enabled in finally, and any exception is shown as a message.
        /// </summary>
        private void pnlMenuItem_MouseClick(object sender, MouseButtonEventArgs e)
        {
            ValdaLio.Utilities.Logger.Escribir("-------------------------------------------------------------------------------------------");
            ValdaLio.Utilities.Logger.Escribir("THREAD=" + Thread.CurrentThread.ManagedThreadId);
            ValdaLio.Utilities.Logger.Escribir("CHECKACCESS=" + Dispatcher.CheckAccess());
            ValdaLio.Utilities.Logger.Escribir("A - Entrada real al metodo - pnlMenuItem_MouseClick");
            System.Diagnostics.Debug.WriteLine("DBG-A1");
            ValdaLio.Utilities.Logger.Escribir("A1 - Handled - pnlMenuItem_MouseClick");
            System.Diagnostics.Debug.WriteLine("DBG-A1");
            if (e != null)
            {
                ValdaLio.Utilities.Logger.Escribir("A2 - Handled - pnlMenuItem_MouseClick");
                // Marking the double click handled keeps it from being processed again further
                // along the route.
                e.Handled = true;
                ValdaLio.Utilities.Logger.Escribir("A3 - Handled - pnlMenuItem_MouseClick");
            }
            ValdaLio.Utilities.Logger.Escribir("A4 - Handled - pnlMenuItem_MouseClick");
            try
            {
                ICont = 0;
                ValdaLio.Utilities.Logger.Escribir("B - Entro al try - pnlMenuItem_MouseClick");
                
                ValdaLio.Utilities.Logger.Escribir("INICIO pnlMenuItem_MouseClick|HashCode=" + sender.GetHashCode() + "|Tag=" + ((TreeViewItem)sender).Tag);

                ValdaLio.Utilities.Logger.Escribir("P1 - Antes cast sender");
                var itemMenu = (TreeViewItem)sender;


                ValdaLio.Utilities.Logger.Escribir("P2 - Despues cast sender");
                var iTag = (string)itemMenu.Tag;
                ValdaLio.Utilities.Logger.Escribir("P3 - Despues Split Tag");
                // A Tag of key + "-Z089  000000" splits into the key and "Z089  000000", giving
                // program "Z089  " and parameter "000000". A '-' inside either field would shift
                // the parts.
                string[] aTag = iTag.Split('-');

                // Group nodes have a blank program field and are ignored before the tree is
                // disabled.
                if (aTag[1].Substring(0, 6) == "      ")
                {
                    ValdaLio.Utilities.Logger.Escribir("EXIT - pnlMenuItem_MouseClick - Nodo padre ignorado. Tag=" + itemMenu.Tag);
                    return;
                }

                ValdaLio.Utilities.Logger.Escribir("Antes txtSearch-1-pnlMenuItem_MouseClick|" + ObtenerTimer(1).ToString());

                txtSearch.Focus();

                ValdaLio.Utilities.Logger.Escribir("Despues txtSearch-1-pnlMenuItem_MouseClick|" + ObtenerTimer(2).ToString());

                ValdaLio.Utilities.Logger.Escribir("P4 - Despues treeMenu.IsEnabled=false");
                treeMenu.IsEnabled = false;
                if (aTag[1].Substring(0, 6) != "      ")  // Si es nodo hijo lo ejecuta sin importar si esta habilitado o no
                {
                    var sValorTag = aTag[1];
                    ValdaLio.Utilities.Logger.Escribir("P5 - Despues obtener valorTag");
                    string sProgram = sValorTag.Substring(0, 6);
                    ValdaLio.Utilities.Logger.Escribir("\"P6 - Programa=\" + sProgram");
                    string sParamet = aTag[1].Substring(6, 6);
                    ValdaLio.Utilities.Logger.Escribir("P7 - Parametro=" + sParamet);
                    string sNiveles = aTag[0];
                    ValdaLio.Utilities.Logger.Escribir("P8 - Niveles=" + sNiveles);
                    // ZURL does nothing here and is handled below. Every other program except S220
                    // is launched directly with its own error message.
                    switch (sProgram.Trim())
                    {
                        case "ZURL":
                            break;
                        case "S220":    // No se puede modificar el parametro sParamet para S220 se debe abrir con el parametro 000000 como si estuviera en el menú
                            FENSATIXSession.UpdateKey("CODIGO-PRED", sParamet);
                            FENSATIXLauncher.ExecuteCall(sProgram, sParamet, sNiveles);
                            FENSATIXSession.UpdateKey("CODIGO-PRED", "0");
                            break;
                        default:
                            try
                            {
                                // Set before the call, so treeMenuItem_KeyUp ignores the next
                                // Enter release once.
                                ICont = 1;
                                ValdaLio.Utilities.Logger.Escribir("Antes ExecuteCall-pnlMenuItem_MouseClick-" + sProgram + "|" + ObtenerTimer(1).ToString()); 

                                FENSATIXLauncher.ExecuteCall(sProgram, sParamet, sNiveles);

                                ValdaLio.Utilities.Logger.Escribir("Despues ExecuteCall-pnlMenuItem_MouseClick-" + sProgram + "|" + ObtenerTimer(2).ToString());
                            }
                            catch (Exception exec)
                            {
                                MessageBox.Show("Ha ocurrido un error al cargar el programa: "
                                                        + exec.Message, "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            }
                            break;
                    }

                    // For companies without bEsNube, ZURL is called first and a return of "S"
                    // stops here. bEsNube companies skip that call and always continue, because
                    // sEndPoint stays "N".
                    if (sProgram.Trim() == "ZURL")
                    {
                    string sApiUrl = " ";
                    string sEndPoint = "N";

                    if (!bEsNube)
                    {
                        sProgram = "ZURL";
                        sEndPoint = FENSATIXLauncher.ExecuteCall(sProgram, sParamet, sNiveles);
                    }

                    if (sEndPoint != "S")
                    {
                        int iIdPage = 0;
                        // The first three parameter digits pick the page: "014000" gives 14.
                        // LoadURL returns the reference appended to the URL, and an empty
                        // reference leads to the messages further down.
                        iIdPage = Convert.ToInt32(sParamet.Substring(0, 3));
                        string sRef = FENSATIXLauncher.LoadURL(iIdPage);
                        if (sRef.Trim() != "")
                        {
                            try
                            {
                                
                                // Pages 14–19 always go through ZFELE. Pages 31, 26 and 58 go
                                // through it only when the level key starts with "01". A "P" or
                                // "T" answer from ZFELE lets RunUrl open the page. Every other
                                // page builds its URL from the nomina keys.
                                if ((iIdPage> 13 && iIdPage < 20) || (((iIdPage==31) || (iIdPage==26) || (iIdPage==58)) && sNiveles.Substring(0, 2) == "01"))// URL o Facturas electrónicas(Emitidas 14 a 19, Recibidas 31, Pagos electronicos 26 , Fact de Gastos DIAN 58)
                                {
                                    sProgram = "ZFELE";
                                    sEndPoint = FENSATIXLauncher.ExecuteCall(sProgram, sParamet, sNiveles);
                                    if (string.Equals(sEndPoint, "P") || string.Equals(sEndPoint, "T"))
                                    {
                                        sProgram = RunUrl(sParamet, sNiveles, sProgram, sRef);
                                    }
                                    else
                                    {
                                        sProgram = "Z169";
                                        sParamet = "100000";
                                        sNiveles = "";
                                        MessageBox.Show("No podemos mostrar tu consulta en estos momentos. Por favor intenta más tarde.", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    }
                                }
                                else // Nomina electronica o Pdf
                                {
                                    // The URL is URL-MAIN-NOMINA-W + "?t=" + URL-TOKEN-NOMINA-W +
                                    // "&op=" + the three page digits + the reference. Parameter
                                    // "070000" with reference R ends in "&op=070R".
                                    sApiUrl=Convert.ToString(FENSATIXSession.findKeyNomina("URL-MAIN-NOMINA-W")).Trim() + "?t=";
                                    sApiUrl=sApiUrl + Convert.ToString(FENSATIXSession.findKeyNomina("URL-TOKEN-NOMINA-W")).Trim() + "&op=";
                                    sApiUrl=sApiUrl + sParamet.Substring(0,3) + sRef.Trim();
                                    Process.Start(sApiUrl);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only pages 14–19 report a failure, through FENSATIXError.k.
                                // Failures for other pages end here without any message.
                                if (iIdPage > 13 && iIdPage < 20) // Factura Electronica
                                {
                                    string sMsgFact = "No fue posible realizar conexión con la plataforma de factura electrónica.  Por favor comuníquese con el área de servicio al cliente.\n\n" + ex.Message; 
                                    FENSATIXError.k(0, sMsgFact, Name, "pnlMenuItem_MouseClick");
                                }
                            }
                        }
                        else
                        {
                            // An empty reference shows the sync message when TPYME is not "K" and
                            // TSIIGO is "J", and the try-later message otherwise.
                            if (FENSATIXSession.FindKey("TPYME") != "K" && FENSATIXSession.FindKey("TSIIGO") == "J")
                                MessageBox.Show("No tiene empresa FENSATIX Nube disponible para sincronizar.\n\n", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            else
                            {
                                sProgram = "Z169";
                                sParamet = "100000";
                                sNiveles = "";
                                MessageBox.Show("No podemos mostrar tu consulta en estos momentos. Por favor intenta más tarde..", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            }
                        }
                    }
                    }
                }
                // Whatever was launched, the search box goes back to its placeholder and takes the
                // focus again.
                txtSearch.Text = "¿Qué estás buscando?";

                ValdaLio.Utilities.Logger.Escribir("Antes txtSearch-2-pnlMenuItem_MouseClick|" + ObtenerTimer(1).ToString());

                txtSearch.Focus();

                ValdaLio.Utilities.Logger.Escribir("Despues txtSearch-2-pnlMenuItem_MouseClick|" + ObtenerTimer(2).ToString());

                ValdaLio.Utilities.Logger.Escribir("EXIT pnlMenuItem_MouseClick|ICont=" + ICont.ToString());
                ValdaLio.Utilities.Logger.Escribir("FIN pnlMenuItem_MouseClick");


            }
            catch (Exception exc)
            {
                MessageBox.Show("Ha ocurrido un error al cargar el programa: "
                                            + exc.Message, "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            finally
            {
                treeMenu.IsEnabled = true;
                ValdaLio.Utilities.Logger.Escribir("C - Finally - pnlMenuItem_MouseClick");
            }

            ValdaLio.Utilities.Logger.Escribir("D - Fin real del metodo - pnlMenuItem_MouseClick");
        }

        /// <summary>
        /// Formats today as yyyyMMdd with zero padding, so month 3 becomes "03". If that differs
        /// from URL-FECHAVEN-W, Z078 runs first. The URL is URL-MAIN-W + "?t=" + URL-TOKEN-W +
        /// "&amp;op=" + the first three parameter digits + sURL. Returns "Z078" when that call ran,
        /// and sProg unchanged otherwise.
        /// </summary>
        private static String RunUrl(string sParamet, string sNiveles, string sProg, string sURL)
        {
            string sAnio=Convert.ToString(DateTime.Today.Year);
            string sMes=Convert.ToString(DateTime.Today.Month);
            string sDia=Convert.ToString(DateTime.Today.Day);
            if (Convert.ToInt32(sMes) < 10)
            {
                sMes = "0" + sMes;
            }
            if (Convert.ToInt32(sDia) < 10)
            {
                sDia = "0" + sDia;
            }
            string sDateVen=Convert.ToString(sAnio)+Convert.ToString(sMes)+Convert.ToString(sDia);
            string sUsVenceW= Convert.ToString(FENSATIXSession.findKeyCloud("URL-FECHAVEN-W")).Trim();
            if(sDateVen!=sUsVenceW)
            {
               sProg="Z078";
               FENSATIXLauncher.ExecuteCall(sProg, sParamet, sNiveles);
            }
            
            string sApiUrl=Convert.ToString(FENSATIXSession.findKeyCloud("URL-MAIN-W")).Trim() + "?t=";
            sApiUrl=sApiUrl + Convert.ToString(FENSATIXSession.findKeyCloud("URL-TOKEN-W")).Trim() + "&op=";
            sApiUrl=sApiUrl + sParamet.Substring(0,3) + sURL.Trim();
            Process.Start(sApiUrl);
            return sProg;
        }
        /// <summary>
        /// FindResource throws when "menOpciones" is not found, and that exception is shown as a
        /// message.
        /// </summary>
        private void pnlMenuItem_MouseRightClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var cm = this.FindResource("menOpciones") as ContextMenu;
                cm.IsOpen = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        /// <summary>
        /// Same as the handler above, but opens the "menFavoritos" resource for favorite nodes.
        /// </summary>
        private void pnlMenuItemFav_MouseRightClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var cm = this.FindResource("menFavoritos") as ContextMenu;
                cm.IsOpen = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        /// <summary>
        /// btnMain navigates frmBody to the main page. The hamburger item and btnPerson both
        /// navigate to the search page.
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
        /// When the panel is open, the menu column uses iWidthMenu, bounded below by iWidthMOrig
        /// and above by half the window, and the splitter is shown. When closed, the column and the
        /// left panel shrink to 60, the options and tree panels shrink to 0, and the splitter is
        /// hidden and disabled.
        /// </summary>
        private void pnlHamburger_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            GridLengthConverter gridLengthConverter = new GridLengthConverter();
            int iWidthV = 60;
            if (pnlHamburger.IsOpen)
            {
                iWidthV = iWidthMenu;
                cdpMenuCol1.MinWidth = iWidthMOrig;
                cdpMenuCol1.MaxWidth = this.Main.ActualWidth / 2;
                cdpMenuCol1.Width = (GridLength)gridLengthConverter.ConvertFromString(Convert.ToString(iWidthV));
                pnlLeft.Width = iWidthV;
                sMain.IsEnabled = true;
                sMain.Visibility = Visibility.Visible;
            }
            else
            {
                cdpMenuCol1.MinWidth = iWidthV;
                cdpMenuCol1.MaxWidth = this.Main.ActualWidth - pNavigator.ActualWidth;
                cdpMenuCol1.Width = (GridLength)gridLengthConverter.ConvertFromString(Convert.ToString(iWidthV));
                pnlLeft.Width = iWidthV;
                pMenOp.Width = 0;
                pTreeMenu.Width = 0;
                sMain.IsEnabled = false;
                sMain.Visibility = Visibility.Hidden;
            }
            // Validate the size of the lateral menu
            if (this.Main.ActualWidth > (pMenu.ActualWidth + pNavigator.ActualWidth + 20))
            {
                frmBody.Width = 0;
            }
            // Calculate the size of the body
            if ((pMenu.ActualWidth + pNavigator.ActualWidth + 20) < this.Main.ActualWidth)
            {
                // Whenever the window is wider than menu + navigator + 20, frmBody ends up with
                // the difference: 1600 − (820 + 60 + 20) = 700. Otherwise frmBody keeps its
                // previous width.
                frmBody.Width = this.Main.ActualWidth - (pMenu.ActualWidth + pNavigator.ActualWidth + 20);
            }
        }

        private void btnPerson_Selected(object sender, RoutedEventArgs e)
        {
            frmBody.Navigate(oPageSearch);
        }

        /// <summary>
        /// Fits the navigator to the window height below pTop. The tree gets the left panel height
        /// minus the stacked panels and 20. A negative size, which WPF rejects for Height and
        /// Width, throws and is only written to the console, leaving the earlier sizes in place.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                pNavigator.Height = this.Main.ActualHeight - pTop.ActualHeight;
                pMenu.Height = pNavigator.Height + 20;
                double hControls = pPagos.ActualHeight + pHamburguer.ActualHeight + pUpdate.ActualHeight + pMenNov.ActualHeight + pMenOp.ActualHeight + pProgrBar.ActualHeight +20;  
                treeMenu.Height = pnlLeft.ActualHeight - hControls;
                frmBody.Width = this.Main.ActualWidth - (pMenu.ActualWidth + 453 + pNavigator.ActualWidth + 40);

            }
            catch (Exception sexpr)
            {
                Console.WriteLine(sexpr);
            }
        }

        /// <summary>
        /// Restores the full tree, including the Favorites and predefined vouchers roots, which a
        /// search leaves out.
        /// </summary>
        private void btnLimpiar_Click(object sender, RoutedEventArgs e)
        {
            txtSearch.Text = "¿Qué estás buscando?";
            treeMenu.Items.Clear();

            ValdaLio.Utilities.Logger.Escribir("Antes LoadMenuFENSATIX-btnLimpiar_Click|" + ObtenerTimer(1).ToString());

            LoadMenuFENSATIX();

            ValdaLio.Utilities.Logger.Escribir("Despues LoadMenuFENSATIX-btnLimpiar_Click|" + ObtenerTimer(2).ToString());

        }

        /// <summary>
        /// Matches the whole "name:key:program" value case-insensitively, so typing a program code
        /// or key digits also finds entries. Each hit brings its ancestors along through
        /// loadItemFather until "" is returned. Sorting then puts parents first, because a parent
        /// key is its child's prefix padded with zeros: "0102" + zeros sorts before "010203" +
        /// zeros. The filtered tree is built and fully expanded, without the Favorites or
        /// predefined roots.
        /// </summary>
        private void btnBuscar_Click(object sender, RoutedEventArgs e)
        {
            if (txtSearch.Text != "¿Qué estás buscando?")
            {
                Dictionary<string, string> dFiltMenu = new Dictionary<string, string>();
                Dictionary<string, string> dFiltMenuOrder = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> itemMenu in dMenu)
                {
                    if (Convert.ToString(itemMenu.Value).ToUpper().Contains(txtSearch.Text.ToUpper()))
                    {
                        dFiltMenu.Add(itemMenu.Key, itemMenu.Value);
                        string svItemPadre = loadItemFather(itemMenu.Key);
                        while (svItemPadre != "")
                        {
                            // An ancestor missing from dMenu is skipped, but the walk still
                            // continues to that ancestor's own parent.
                            if (dMenu.ContainsKey(svItemPadre))
                            {
                                var itemFather = dMenu[svItemPadre];
                                if (!dFiltMenu.ContainsKey(svItemPadre))
                                {
                                    dFiltMenu.Add(svItemPadre, itemFather);
                                }
                            }
                            svItemPadre = loadItemFather(svItemPadre);
                        }
                    }
                }

                var keysList = dFiltMenu.Keys.ToList();
                keysList.Sort();
                foreach (var key in keysList)
                {
                    dFiltMenuOrder.Add(key, dFiltMenu[key]);
                }
                treeMenu.Items.Clear();
                CreateTreeMenu(dFiltMenuOrder);
                treeMenu.Items.OfType<TreeViewItem>().ToList().ForEach(ExpandAllNodes);
            }

        }
        /// <summary>
        /// The first key pressed while the placeholder is shown clears it. Enter with some text
        /// runs the search with null event arguments.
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
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #region Context Menu
        /// <summary>
        /// Each context-menu handler in this region opens one named ContextMenu resource. A missing
        /// resource makes FindResource throw, and the exception is shown as a message.
        /// </summary>
        private void btnMoneda_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ContextMenu cm = this.FindResource("menMoneda") as ContextMenu;
                cm.IsOpen = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        private void cmbNorma_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Point point = Mouse.GetPosition(this);
                double PointX = Mouse.GetPosition(this).X;
                double PointY = Mouse.GetPosition(this).Y;
                ContextMenu cm = this.FindResource("menNorma") as ContextMenu;
                var pointToWindow = cm.PointToScreen(point);
                cm.IsOpen = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        private void cmbFecha_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ContextMenu cm = this.FindResource("menFecha") as ContextMenu;
                cm.IsOpen = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        private void cmbAyuda_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ContextMenu cm = this.FindResource("menAyuda") as ContextMenu;
                cm.IsOpen = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        private void cmbUsuario_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ContextMenu cm = this.FindResource("menUsuario") as ContextMenu;
                cm.IsOpen = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }


        private void cmbNorma_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ContextMenu cm = this.FindResource("menNorma") as ContextMenu;
                cm.IsOpen = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmbNorma_MouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Windows.Point point = e.GetPosition(this.cmbNorma);
                double PointX = e.GetPosition(this.cmbNorma).X;
                double PointY = e.GetPosition(this.cmbNorma).Y;

                ContextMenu cm = this.FindResource("menNorma") as ContextMenu;
                cm.IsOpen = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion
        private void cmbUsuario_ChangeOption(object sender, EventArgs e)
        {
        }

        private void cmbAyuda_ChangeOption(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// IsExecutingApplication returning 0 allows the change. Any other result puts the session
        /// date back into cmbFecha through RefreshFENSATIXDate, undoing the user's pick.
        /// </summary>
        private void cmbFecha_ChangeDate(object sender, EventArgs e)
        {
            if (clsFENSATIX_OS.IsExecutingApplication(true, "Cambiar Fecha") == 0)
            {
                string sFecha=cmbFecha.getdateS();
                FENSATIXSession.UpdateKey("FECHA", sFecha);
                // The session date is yyyyMMdd, so characters 4–5 are the month passed to
                // MesLetFENSATIX.
                string sMes = sFecha.Substring(4, 2);
                FENSATIXSession.MesLetFENSATIX(sMes);
                MessageBox.Show("Se realizarón modificaciones en la fecha de Fensatix,  estos cambios sólo serán reflejados en las nuevas opciones que se usen y no en las opciones que se encuentran en ejecución", "Informacion", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                RefreshFENSATIXDate();
            }
        }
        private void cmbMoneda_ChangeOption(object sender, EventArgs e)
        {
     
        }
        /// <summary>
        /// EJENIIF-W "L" shows the local-norm label. Any other value, including an empty one, shows
        /// the international one.
        /// </summary>
        private void cmbNorma_ChangeOption(object sender, EventArgs e)
        {
            if (FENSATIXSession.FindKey("EJENIIF-W") == "L")
            {
                lblNorma.Text = "EJECUCION EN NORMA LOCAL";
                lblNorma.Foreground = Brushes.LightGreen;
            }
            else
            {
                lblNorma.Text = "EJECUCION EN NORMA INTERNACIONAL";
                lblNorma.Foreground = Brushes.Red;
            }
        }

        /// <summary>
        /// Reads the window's own Tag, not btnUpdate.Tag. While that Tag is empty, the text becomes
        /// the download prompt and btnUpdate.Tag is set.
        /// </summary>
        private void btnUpdate_Selected(object sender, RoutedEventArgs e)
        {
            if (Convert.ToString(Tag) == "")
            {
                txtUpdate.Text = "Descarga la nueva versión de FENSATIX disponible";
                btnUpdate.Tag = "Actualizate";
            }
        }

        /// <summary>
        /// Polls oFENSATIXUpdate. The button is restyled only when its text differs from _Tittle,
        /// and the switch then replaces that text with a fixed phrase for _State 0 to 3; other
        /// states keep _Tittle. Exceptions are logged, and the finally clears _procesandoTimer so
        /// later ticks still run.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            if (_procesandoTimer)
            {
                ValdaLio.Utilities.Logger.Escribir("dispatcherTimer_Tick OMITIDO");
                return;
            }

            try
            {
                _procesandoTimer = true;
                ValdaLio.Utilities.Logger.Escribir("dispatcherTimer_Tick Inicio");

                var sw = System.Diagnostics.Stopwatch.StartNew();
                oFENSATIXUpdate.RefreshState();
                sw.Stop();

                ValdaLio.Utilities.Logger.Escribir("RefreshState=" + sw.ElapsedMilliseconds);

                ValdaLio.Utilities.Logger.Escribir("dispatcherTimer_Tick Fin");


                if (txtUpdate.Text != oFENSATIXUpdate._Tittle)
                {
                    txtUpdate.Text = oFENSATIXUpdate._Tittle;
                    btnUpdate.ToolTip = oFENSATIXUpdate._Message;
                    // btnUpdate_PreviewMouseLeftButtonDown compares against these exact phrases,
                    // so changing one here requires the same change there.
                    switch (oFENSATIXUpdate._State)
                    {
                        case 0:
                            txtUpdate.Text = "Descarga la nueva versión de FENSATIX disponible";
                            imgUpdate.Source = GetImage("/resources/pics/DownloadWhite.png");
                            btnUpdate.Background = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#009DFF"));
                            txtUpdate.Foreground = new SolidColorBrush(System.Windows.Media.Colors.White);
                            btnUpdate.IsEnabled  = true;
                            pProgrBar.Visibility = Visibility.Collapsed;
                            break;
                        case 1:
                            txtUpdate.Text = "Descarga en progreso";
                            imgUpdate.Source = GetImage("/resources/pics/DownloadIng.png");
                            btnUpdate.Background = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#FF9000"));
                            txtUpdate.Foreground = new SolidColorBrush(System.Windows.Media.Colors.White);
                            ProgrBar.Foreground  = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#FF9000"));
                            pProgrBar.Visibility = Visibility.Visible;
                            break;
                        case 2:
                            txtUpdate.Text = "Aplicar actualización";
                            txtUpdate.Foreground = new SolidColorBrush(System.Windows.Media.Colors.White);
                            // IbtnPaso becomes 1 once the apply step has launched QualeTra.exe.
                            // State 2 then shows the applying image and the progress bar instead
                            // of the apply prompt.
                            if (IbtnPaso==0)
                            {
                                imgUpdate.Source = GetImage("/resources/pics/AplicarAct.png");
                                btnUpdate.Background = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#009DFF"));
                                pProgrBar.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                imgUpdate.Source = GetImage("/resources/pics/Aplicando.png");
                                btnUpdate.Background = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#81AF00"));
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
                ValdaLio.Utilities.Logger.Escribir("ERROR dispatcherTimer_Tick: " + ex.ToString());
            }
            finally
            {
                _procesandoTimer = false;
            }
        }

        /// <summary>
        /// Passes the link's absolute URI to Process.Start.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            Process.Start(e.Uri.AbsoluteUri);
        }

        /// <summary>
        /// Parses the session date as yyyyMMdd from positions 0–3, 4–5 and 6–7. A value shorter
        /// than 8 characters falls back to today, and non-digit characters make Convert.ToInt32
        /// throw.
        /// </summary>
        private void RefreshFENSATIXDate()
        {

            var sFecha = FENSATIXSession.FindKey("fecha");
            int iYear = System.DateTime.Today.Year;
            int iMonth = System.DateTime.Today.Month;
            int iDay = System.DateTime.Today.Day;
            if (sFecha.Length >= 8)
            {
                iYear = Convert.ToInt32(sFecha.Substring(0, 4));
                iMonth = Convert.ToInt32(sFecha.Substring(4, 2));
                iDay = Convert.ToInt32(sFecha.Substring(6, 2));
            }
            cmbFecha.setdate(iYear, iMonth, iDay);
        }

        /// <summary>
        /// Grows the font by one, up to 28. btnUpdate receives the size from before the increment:
        /// at 14, the button gets 14 and the tree gets 15.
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
        /// Shrinks the font by one, down to 6, without changing btnUpdate's size.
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
        /// Roots get iLenFontTittle and every deeper level gets one point less. The size and
        /// iWidthMenu are then saved through SaveUserConfig.
        /// </summary>
        private void RefreshSizeFontMenu()
        {
            // First Iteration through the main Tree Items
            foreach (TreeViewItem itemChild in treeMenu.Items)
            {
                itemChild.FontSize = iLenFontTittle;
                RefreshSizeFontMenu(itemChild);
            }
            clsFENSATIX_OS.SaveUserConfig(iLenFontTittle, iWidthMenu);
        }
        private void RefreshSizeFontMenu(TreeViewItem oItemP)
        {
            // Iteration through the childs
            foreach (TreeViewItem itemChild in oItemP.Items)
            {
                itemChild.FontSize = (iLenFontTittle - 1);
                RefreshSizeFontMenu(itemChild);
            }
        }
        /// <summary>
        /// When IsExecutingApplication returns 0, the logger is shut down and Environment.Exit(0)
        /// ends the process at once. Otherwise the close is cancelled and focus returns to the
        /// search box.
        /// </summary>
        private void MenuFENSATIX_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (clsFENSATIX_OS.IsExecutingApplication(true, "Salir") == 0)
            {
                var sPid = FENSATIXSession.ProcessID;
                var proceso = Process.GetProcessById(Convert.ToInt32(sPid));

                ValdaLio.Utilities.Logger.Shutdown();
                Environment.Exit(0);
            }
            else
            {
                txtSearch.Text = "¿Qué estás buscando?";

                ValdaLio.Utilities.Logger.Escribir("Antes txtSearch-MenuFENSATIX_Closing|" + ObtenerTimer(1).ToString());

                txtSearch.Focus();

                ValdaLio.Utilities.Logger.Escribir("Despues txtSearch-MenuFENSATIX_Closing|" + ObtenerTimer(2).ToString());

                e.Cancel = true;
            }
        }
        /// <summary>
        /// Runs S600 with parameter 000000 and no level key. Any exception is swallowed so startup
        /// continues.
        /// </summary>
        private void EjecutarMensaje()
        {
            try
            {
                string sProg = "S600";
                string sParamet = "000000";
                string sNiveles = "";
                FENSATIXLauncher.ExecuteCall(sProg, sParamet, sNiveles);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs S605 the same way as EjecutarMensaje runs S600, also swallowing any exception.
        /// </summary>
        private void EjecutarPrograma()
        {
            try
            {
                string sProg = "S605";
                string sParamet = "000000";
                string sNiveles = "";
                FENSATIXLauncher.ExecuteCall(sProg, sParamet, sNiveles);
            }
            catch
            {
            }
        }

        private void EjecutarActualizador()
        {
        }
        /// <summary>
        /// Appends one line with the time, the update step text and the CLAVES user to
        /// .\logs\SyncFENSATIX.log, relative to the working directory. It returns false after
        /// showing a message if the folder or file cannot be written.
        /// </summary>
        private bool RegistrarLog()
        {
            try
            {
                string sCarpeta = "logs";
                if (!Directory.Exists(sCarpeta))
                {
                    var di = Directory.CreateDirectory(sCarpeta);
                }
                string sLogFile = ".\\logs\\SyncFENSATIX.log";
                var sToday = DateTime.Now;
                var sLinea = Convert.ToString(sToday) + "     Proceso: " + txtUpdate.Text.Trim() +
                                                    "      Usuario: " + FENSATIXSession.FindKey("CLAVES").Trim();
                // Convert.ToString(DateTime) uses the current culture, so the time layout in the
                // log follows the machine's settings.
                StreamWriter sr = new StreamWriter(sLogFile, true);
                sr.WriteLine(sLinea);
                sr.Flush();
                sr.Close();
                return true;
            }
            catch (Exception e)
            {
                string sMsg = "Se encontraron restricciones para la creación del directorio \\release\\logs y/o archivos en este directorio. Por favor revise los permisos del usuario.\n\n" + e.Message;
                MessageBox.Show(sMsg, "ERROR", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
        }

        /// <summary>
        /// Launches Z015L with parameter 000000. The constructor hides this button for some
        /// TIP-ENV, TSIIGO and PAIS combinations.
        /// </summary>
        private void btnLogo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string sProgram = "Z015L";
                string sParamet = "000000";
                string sNiveles = "";
                FENSATIXLauncher.ExecuteCall(sProgram, sParamet, sNiveles);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// btnPago, btnCopia, btnActualizate and btnUltimosCambios each open one URL from
        /// UrlsNoticias through Process.Start and show any exception as a message.
        /// </summary>
        private void btnPago_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start(UrlsNoticias.UrlCartera);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void btnCopia_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start(UrlsNoticias.UrlCopiaSeg);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void btnActualizate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start(UrlsNoticias.UrlActualizate);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void btnUltimosCambios_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start(UrlsNoticias.UrlNovedades01);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }


        /// <summary>
        /// Drives the update button from its current text. Download requires a non-empty ADMON
        /// session key. Apply runs only after MsgAplicar returns Button_id 1. Both steps log to
        /// SyncFENSATIX.log first and do not start QualeTra.exe when that log cannot be written.
        /// </summary>
        private void btnUpdate_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Process procCorreoUpd = null;
            ProcessStartInfo psiUpd = null;

            // Clicking while the text says up to date deletes Aldia.LOG and switches to the
            // download prompt, so the switch below runs the download path in the same click.
            if (txtUpdate.Text == "La versión de FENSATIX está al día")
            {
                if (File.Exists(sAldia))
                {
                    File.Delete(sAldia);
                }
                txtUpdate.Text = "Descarga la nueva versión de FENSATIX disponible";
            }
            switch (txtUpdate.Text)
            {
                case "Descarga la nueva versión de FENSATIX disponible":
                case "Aplicar actualización":
                    if (txtUpdate.Text == "Descarga la nueva versión de FENSATIX disponible")
                    {
                        if (FENSATIXSession.FindKey("ADMON").Trim() != "") {
                            string sProgram = "Z089";
                            string sParamet = "000000";
                            string sNiveles = "";
                            // Z089 runs before the log line is written. QualeTra.exe is started
                            // with "Update,DescargarActualizate" only if RegistrarLog succeeds,
                            // and the text then shows the state 1 phrase until the timer polls
                            // again.
                            FENSATIXLauncher.ExecuteCall(sProgram, sParamet, sNiveles);

                            if (RegistrarLog())
                            {
                                psiUpd = new ProcessStartInfo("QualeTra.exe", "Update,DescargarActualizate");
                                procCorreoUpd = System.Diagnostics.Process.Start(psiUpd);
                                btnUpdate.Background = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#009DFF"));
                                txtUpdate.Foreground = new SolidColorBrush(Colors.White);
                                txtUpdate.Text = "Descarga en progreso";
                            }
                        }
                        else
                        {
                            System.Windows.MessageBox.Show("Usted no posee permisos para ingresar a esta opción, informe al Administrador de FENSATIX","Advertencia",MessageBoxButton.OK);
                        }
                    }
                    else
                    {
                        btnUpdate.IsEnabled = true;
                        // MsgAplicar is modal. Only Button_id 1 goes on to apply, and any other
                        // choice leaves the button as it was.
                        MsgAplicar ma = new MsgAplicar();
                        var result = ma.ShowDialog();
                        if (ma.Button_id == 1)
                        {
                            if (RegistrarLog())
                            {
                                psiUpd = new ProcessStartInfo("QualeTra.exe", "Update,AplicarActualizate");
                                psiUpd.Verb = "runas";
                                psiUpd.WindowStyle= ProcessWindowStyle.Normal;
                                psiUpd.UseShellExecute=false;
                                procCorreoUpd = System.Diagnostics.Process.Start(psiUpd);
                                txtUpdate.Text = "Copiando actualización ...";
                                imgUpdate.Source = GetImage("/resources/pics/Aplicando.png");
                                btnUpdate.ToolTip = " Copiando los programas descargados a FENSATIX ";
                                btnUpdate.Background = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#81AF00"));
                                txtUpdate.Foreground = new SolidColorBrush(Colors.White);
                                ProgrBar.Foreground  = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#81AF00"));
                                pProgrBar.Visibility = Visibility.Visible;
                                // Tells dispatcherTimer_Tick to keep the applying look while the
                                // polled state is still 2.
                                IbtnPaso = 1;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private void pnlFrame_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            frmBody.Width = pnlFrame.ActualWidth;
        }

        /// <summary>
        /// The menu, options and tree panels stay 20 narrower than the left panel.
        /// </summary>
        private void pnlLeft_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            pMenu.Width = pnlLeft.Width - 20;
            pMenOp.Width = pnlLeft.Width - 20;
            pTreeMenu.Width = pnlLeft.Width - 20;
        }


        /// <summary>
        /// Gives the left panel the width left over by the navigator and the body, less a 50
        /// margin. The width is saved on every drag step, so the next open of the hamburger panel
        /// uses it.
        /// </summary>
        private void sMain_DragDelta(object sender, DragDeltaEventArgs e)
        {
            pnlLeft.Width = this.Main.Width - (pNavigator.ActualWidth + frmBody.ActualWidth + 50);
            iWidthMenu = Convert.ToInt32(pnlLeft.ActualWidth);
            clsFENSATIX_OS.SaveUserConfig(iLenFontTittle, iWidthMenu);
        }

        /// <summary>
        /// Hovering swaps the camera image and the colours, and MouseLeave restores them.
        /// </summary>
        private void btnLogo_MouseEnter(object sender, MouseEventArgs e)
        {
            imgLogo.Source = new BitmapImage(new Uri("resources/pics/camara2.png", UriKind.Relative));
            btnLogo.Background = Brushes.White;
            txtLogo.Foreground = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#FF0088CC"));
        }
        private void btnLogo_MouseLeave(object sender, MouseEventArgs e)
        {
            imgLogo.Source = new BitmapImage(new Uri("resources/pics/camara1.png", UriKind.Relative));
            btnLogo.Background = Brushes.Transparent;
            txtLogo.Foreground = System.Windows.Media.Brushes.White;
        }

        private void btnPago_MouseEnter(object sender, MouseEventArgs e)
        {
            btnPago.BorderBrush=Brushes.White;
            btnPago.Background = Brushes.DarkGray;
            txtPago.Foreground = Brushes.White;
        }

        private void btnPago_MouseLeave(object sender, MouseEventArgs e)
        {
            btnPago.BorderBrush=Brushes.White;
            btnPago.Background = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#FFFF9000"));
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
        /// Every focus clears the box, including a typed query. LostFocus puts the placeholder back
        /// only when the box is left empty.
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
        /// Creates the folder if needed, then grants the local users modify rights. The rule is inherited
        /// by files and direct subfolders only, because of NoPropagateInherit. Any failure only
        /// shows a message.
        /// </summary>
        private static void GrantAccess(string dirPath)
        {
            try
            {
                bool exists = Directory.Exists(dirPath);
                if (!exists)
                {
                    var di = Directory.CreateDirectory(dirPath);
                }
                DirectoryInfo dInfo = new DirectoryInfo(dirPath);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.Modify, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);
            }
            catch
            {
                MessageBox.Show("Por favor, solicite al administrador del sistema que le asigne permisos de lectura y escritura a la carpeta: " + dirPath + "\n",  
                                  "ValdaLio", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// Tests write access by creating a randomly named file with a one-byte buffer and
        /// FileOptions.DeleteOnClose, so the file is removed when disposed. Null, empty or missing
        /// paths, and any exception, give false.
        /// </summary>
        public static bool IsDirectoryWritable(string dirPath)
        {  
            if (string.IsNullOrEmpty(dirPath) || !Directory.Exists(dirPath))
                return false;
            try
            {
                using (var fs = File.Create(
                    Path.Combine(dirPath, Path.GetRandomFileName()),
                    1,
                    FileOptions.DeleteOnClose)
                ) { }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads explicit and inherited rules from the ACL. It returns true on the first Allow rule
        /// for the built-in Users group whose rights contain every Modify bit. Rules for other
        /// identities are not considered, and any exception gives false.
        /// </summary>
        public static bool HasFolderWritePermission(string destDir)
        {
            if (string.IsNullOrEmpty(destDir) || !System.IO.Directory.Exists(destDir))
                return false;
            try
            {
                DirectorySecurity security = System.IO.Directory.GetAccessControl(destDir);
                SecurityIdentifier users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                foreach (AuthorizationRule rule in security.GetAccessRules(true, true, typeof(SecurityIdentifier)))
                {
                    if (rule.IdentityReference == users)
                    {
                        var rights = ((FileSystemAccessRule)rule).FileSystemRights;
                        var ctrlType = ((FileSystemAccessRule)rule).AccessControlType;

                        if (ctrlType == AccessControlType.Allow)
                        {
                            if ((rights & FileSystemRights.Modify) == FileSystemRights.Modify)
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
                Process.Start(UrlsNoticias.UrlWhatsappPyme);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
    }
}
