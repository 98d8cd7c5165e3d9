/*
 * A date picker control. It has year, month and day text boxes and a popup with year and month
 * combos and 31 day buttons, which RedistDays lays out as a month grid. Months run from 1 to 13,
 * and month 13 ("Cierre") is treated as December with 31 days. Typing in the boxes or changing a
 * combo keeps the boxes and combos in step and redraws the grid. Clicking a day commits the date:
 * it validates the fields, checks the year against session data and a per-year file, and then
 * raises ChangeDate. dFecIni holds the last committed date, which is restored on rejection, and
 * setValidPermissions disables parts of the control according to the session's permission string.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;


using System.IO;

using MITADOR.TELTETIA;
using MITADOR.OTHERS;
using WELTETEC.DALVIVIO;
using WELTETEC.SESSION;

namespace ValdaLio.Controls
{
    /// <summary>
    /// Lógica de interacción para uscCalendar.xaml
    /// </summary>
    public partial class uscCalendar : UserControl
    {
        /// <summary>
        /// Raised only from btnDia_Click, after both ValidChageDate and ValidChageDateFENSATIX
        /// return true.
        /// </summary>
        public event EventHandler ChangeDate;

        /// <summary>
        /// Last committed date, which starts as today. Only setdate assigns it after construction,
        /// and the validators pass it back to setdate to restore the text boxes when a chosen date
        /// is rejected.
        /// </summary>
        private DateTime dFecIni = DateTime.Today;

        #region =========================Métodos de la clase=========================
        public uscCalendar()
        {
            InitializeComponent();

            // Se desactivan los mensajes de ayuda.
            ToolTip _toolTip = new ToolTip();
            // A tooltip of zero width and height is attached so that hovering these controls shows
            // nothing visible.
            _toolTip.Width = 0;
            _toolTip.Height = 0;
            btnDrop.ToolTip = _toolTip;
            this.txtDatAno.ToolTip = _toolTip;
            this.txtDatMes.ToolTip = _toolTip;
            this.txtDatDia.ToolTip = _toolTip;

            //Se calcula el rango de años a ver
            int VfromYear = dFecIni.Year;
            int VtoYear = dFecIni.Year;
            // The year combo covers 30 years back and 20 years ahead of today, so it holds 51
            // entries.
            VtoYear += 20;
            InitializeComponent();

            // Se cargan los Meses.
            cmbMes.Items.Add("Enero");
            cmbMes.Items.Add("Febrero");
            cmbMes.Items.Add("Marzo");
            cmbMes.Items.Add("Abril");
            cmbMes.Items.Add("Mayo");
            cmbMes.Items.Add("Junio");
            cmbMes.Items.Add("Julio");
            cmbMes.Items.Add("Agosto");
            cmbMes.Items.Add("Septiembre");
            cmbMes.Items.Add("Octubre");
            cmbMes.Items.Add("Noviembre");
            cmbMes.Items.Add("Diciembre");
            // Items are added in month order so that SelectedIndex + 1 is the month number. Index
            // 12 therefore yields 13 for the closing period.
            cmbMes.Items.Add("Cierre");

            // Se carga el Combo de años.
            VfromYear -= 30;
            for (int I = VfromYear; I <= VtoYear; I++)
            {
                cmbAno.Items.Add(I);
            }

            // Se toma la fecha actual del SO para inicializar los datos del
            // control.
            txtDatAno.Text = Convert.ToString(dFecIni.Year);
            txtDatMes.Text = Convert.ToString(dFecIni.Month);
            txtDatDia.Text = Convert.ToString(dFecIni.Day);

            // The grid is laid out before MarkDay runs, so the highlighted button is already in
            // its final position.
            RedistDays(dFecIni.Year, dFecIni.Month); // Se reasignan los dias.
            MarkDay(dFecIni.Day);
        }


        /// <summary>
        /// Writes the three text boxes and stores the date in dFecIni. Month 13 is stored as
        /// December because DateTime has no thirteenth month, but the month box still shows 13. An
        /// invalid day for the month makes the DateTime constructor throw.
        /// </summary>
        public void setdate(int iAno, int iMes, int iDia)
        {
            txtDatAno.Text = Convert.ToString(iAno);
            txtDatMes.Text = Convert.ToString(iMes);
            txtDatDia.Text = Convert.ToString(iDia);

            if (iMes == 13)
            {
                dFecIni = new DateTime(iAno, 12, iDia);
            }
            else
            {
                dFecIni = new DateTime(iAno, iMes, iDia);
            }
        }


        /// <summary>
        /// Builds the result from the text boxes, not from dFecIni, so it reflects uncommitted
        /// typing. Month 13 becomes December. Empty or non-numeric text makes Convert.ToInt32
        /// throw.
        /// </summary>
        public DateTime getdate()
        {
            int vano = Convert.ToInt32(txtDatAno.Text);
            int vmes = Convert.ToInt32(txtDatMes.Text);
            int vdia = Convert.ToInt32(txtDatDia.Text);

            if (vmes == 13)
            {
                vmes = 12;
            }

            return new DateTime(vano, vmes, vdia);
        }

        /// <summary>
        /// Returns the fields as yyyyMMdd text by left-padding each with zeros; for example, year
        /// 987, month 3 and day 5 give "09870305". Unlike getdate, month 13 stays "13" here.
        /// </summary>
        public string getdateS()
        {
            string svar = "";

            string Sano = txtDatAno.Text.PadLeft(4, '0');
            string Smes = txtDatMes.Text.PadLeft(2, '0');
            string Sdia = txtDatDia.Text.PadLeft(2, '0');

            svar = Sano + Smes + Sdia;

            return svar;
        }


        /// <summary>
        /// Removes the border and turns the box texts and both separators white. Nothing here
        /// undoes that.
        /// </summary>
        public void setFormatMenu()
        {
            // Se oculta el borde del control.
            bContainer.BorderThickness = new Thickness(0);

            // Se cambia el color del texto en los componentes.
            txtDatAno.Foreground = Brushes.White;
            txtDatMes.Foreground = Brushes.White;
            txtDatDia.Foreground = Brushes.White;
            Separator1.Foreground = Brushes.White;
            Separator2.Foreground = Brushes.White;
        }

        /// <summary>
        /// The control is enabled first so that a previous disabled state does not persist. The
        /// administrator key skips all checks; every other user has controls switched off according
        /// to single characters of the permission string.
        /// </summary>
        public void setValidPermissions()
        {
            // Primero se deja habilitado temporalmente.
            this.IsEnabled = true;

            // Solo si no es el Administrador general se deben validar
            // los permisos.
            if (FENSATIXSession.FindKey("CLAVES") != "ADMON")
            {
                // The session's cached permissions are used first; only when none are cached are
                // they loaded with the "CLAVES" session key.
                DTOTBL_K_1 _dtotblk = FENSATIXSession.getDTOTBLK();
                if (_dtotblk == null)
                {
                    BOTBL_K_1 _botblk = new BOTBL_K_1();
                    _dtotblk = _botblk.Cargar(FENSATIXSession.FindKey("CLAVES"), " ");
                    if (_dtotblk == null)
                    {    // Si no encuentra los permisos, desactiva el control.
                        this.IsEnabled = false;
                        return;
                    }
                }

                // Se asignan los permisos.
                string _permisos = _dtotblk.getPermisos();

                // Dependiendo del valor que se asigne, así se desactiva el
                // área de escritura.
                if (_permisos.Substring(25, 1) == "N" && _permisos.Substring(26, 1) == "N")
                {
                    // Solo Lectura - Desactiva todo el control.
                    txtDatAno.IsEnabled = false;
                    txtDatMes.IsEnabled = false;
                    txtDatDia.IsEnabled = false;
                    btnDrop.IsEnabled = false;
                }
                else 
                {
                    // Index 0 governs the year box and year combo, index 25 the month box and
                    // month combo, and index 26 the day box and all 31 day buttons.
                    if (_permisos.Substring(0, 1) == "N")
                    {
                        txtDatAno.IsEnabled = false;
                        cmbAno.IsEnabled = false;
                    }
                    if (_permisos.Substring(25, 1) == "N")
                    {
                        txtDatMes.IsEnabled = false;
                        cmbMes.IsEnabled = false;
                    }
                    if (_permisos.Substring(26, 1) == "N")
                    {
                        txtDatDia.IsEnabled = false;
                        this.btnDia1.IsEnabled = false;
                        this.btnDia2.IsEnabled = false;
                        this.btnDia3.IsEnabled = false;
                        this.btnDia4.IsEnabled = false;
                        this.btnDia5.IsEnabled = false;
                        this.btnDia6.IsEnabled = false;
                        this.btnDia7.IsEnabled = false;
                        this.btnDia8.IsEnabled = false;
                        this.btnDia9.IsEnabled = false;
                        this.btnDia10.IsEnabled = false;
                        this.btnDia11.IsEnabled = false;
                        this.btnDia12.IsEnabled = false;
                        this.btnDia13.IsEnabled = false;
                        this.btnDia14.IsEnabled = false;
                        this.btnDia15.IsEnabled = false;
                        this.btnDia16.IsEnabled = false;
                        this.btnDia17.IsEnabled = false;
                        this.btnDia18.IsEnabled = false;
                        this.btnDia19.IsEnabled = false;
                        this.btnDia20.IsEnabled = false;
                        this.btnDia21.IsEnabled = false;
                        this.btnDia22.IsEnabled = false;
                        this.btnDia23.IsEnabled = false;
                        this.btnDia24.IsEnabled = false;
                        this.btnDia25.IsEnabled = false;
                        this.btnDia26.IsEnabled = false;
                        this.btnDia27.IsEnabled = false;
                        this.btnDia28.IsEnabled = false;
                        this.btnDia29.IsEnabled = false;
                        this.btnDia30.IsEnabled = false;
                        this.btnDia31.IsEnabled = false;
                    }
                }
            }
        }
        #endregion =========================Fin de métodos de la clase=========================


        #region =========================Métodos privados de la clase=========================

        /// <summary>
        /// loads an image from the given uri
        /// </summary>
        /// <param name="imageUri"></param>
        /// <returns></returns>
        private static BitmapImage GetImage(string imageUri)
        {
            // BitmapImage properties must be set between BeginInit and EndInit. The URI is
            // accepted whether relative or absolute.
            BitmapImage btImage = new BitmapImage();
            btImage.BeginInit();
            btImage.UriSource = new System.Uri(imageUri, UriKind.RelativeOrAbsolute);
            btImage.EndInit();
            return btImage;
        }
        /// <summary>
        /// allows to mark the selected day in the calendar
        /// </summary>
        /// <param name="iDay"></param>
        private void MarkDay(int iDay)
        {
            // Se controlan errores de entrada.
            if (iDay == 0 || iDay > 31)
            {
                return;
            }
            // Every button is reset first, so at most one day stays highlighted.
            clearbtnDays(); // Se limpia el color a todos los Dias.

            // Se Marca el boton del día.
            string nomBoton = "btnDia" + Convert.ToString(iDay);
            // Buttons are looked up by name, so the day number must match a "btnDiaN" name in the
            // markup.
            object DiaObj = this.FindName(nomBoton);
            Button DiaBot = (Button)DiaObj;
            DiaBot.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(92), Convert.ToByte(228), Convert.ToByte(13)));
        }
        /// <summary>
        /// allows to clean the bottom that is marked as day in the calendar
        /// </summary>
        private void clearbtnDays()
        {
            int iDay = 0;
            string nomBoton = "";

            // All 31 buttons are reset to a white background, including those hidden for shorter
            // months.
            for (iDay = 1; iDay <= 31; iDay++)
            {
                nomBoton = "btnDia" + Convert.ToString(iDay);
                object DiaObj = this.FindName(nomBoton);
                Button DiaBot = (Button)DiaObj;
                DiaBot.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(255)));
            }
        }
        /// <summary>
        /// distributes the days in the calendar
        /// </summary>
        /// <param name="vYear"></param>
        /// <param name="vMonth"></param>
        private void RedistDays(int vYear, int vMonth)
        {
            // Se controlan errores de entrada.
            if (vYear == 0 || vMonth == 0)
            {
                return;
            }
            // The closing period is drawn as December.
            if (vMonth == 13)
            {
                vMonth = 12;
            }

            //Se define el nombre de los controles a modificar
            string nomBoton = "btnDia";
            // The grid has 6 rows (a) of 7 columns (b), enough for a 31-day month starting in the
            // last column: 1 + 28 + 2 days across 6 rows.
            int a = 6;
            int b = 7;
            int inumDaysM = 0;


            int I = 0;
            int J = 1;
            int K = 1;
            int NDaysInMonth = 31;

            if (vMonth < 13)
            {
                NDaysInMonth = DateTime.DaysInMonth(Convert.ToInt32(vYear), Convert.ToInt32(vMonth)); // DEVUELVE: Cantidad de días del mes
            }
            DateTime datedsp = new DateTime(Convert.ToInt32(vYear), Convert.ToInt32(vMonth), 1); // DEVUELVE: El primer día del mes
            DayOfWeek diaSemana = datedsp.DayOfWeek;                                             // DEVUELVE: Día de la semana del primer día del més
            // DayOfWeek numbers Sunday as 0. It is moved to 7 so that columns run Monday = 1 to
            // Sunday = 7.
            inumDaysM = Convert.ToInt32(diaSemana);                                              // DEVUELVE: Número del día de la semana

            if (inumDaysM == 0)
            {
                inumDaysM = 7;
            }

            double vwidbtn = btnDia1.Width;
            double vheibtn = btnDia1.Height;
            // Each button is positioned by margins inside a grid area of 120 by 80. The right and
            // bottom margins are the area size minus the left and top offsets.
            int gridwidth = 120;
            int gridheight = 80;
            double margingridleft = 0;
            double margingridtop = 0;
            double margingridright = 0;
            double margingridbottom = 0;

            for (I = 1; I <= 31; I++)
            {
                for (J = 1; J <= a; J++)
                {
                    for (K = inumDaysM; K <= b; K++)
                    {
                        nomBoton = "btnDia" + Convert.ToString(I);
                        object mnuObj = this.FindName(nomBoton);
                        Button nomBoto = (Button)mnuObj;

                        // Offsets are zero-based multiples of the first button's size. Column K =
                        // 3 gives a left margin of two button widths.
                        margingridleft = K * vwidbtn - vwidbtn;
                        margingridtop = J * vheibtn - vheibtn;
                        margingridright = gridwidth - margingridleft;
                        margingridbottom = gridheight - margingridtop;

                        nomBoto.Margin = new Thickness(margingridleft, margingridtop, margingridright, margingridbottom);

                        // The seventh column is Sunday, shown in bold.
                        if (K == 7)
                        {
                            nomBoto.FontWeight = System.Windows.FontWeights.Bold;
                        }
                        else
                        {
                            nomBoto.FontWeight = System.Windows.FontWeights.Normal;
                        }


                        // Buttons past the month's length are hidden, not removed. In a non-leap
                        // February, days 29 to 31 are hidden, and they reappear on the next redraw
                        // for a longer month.
                        if (I > NDaysInMonth)
                        {
                            nomBoto.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            nomBoto.Visibility = Visibility.Visible;
                        }

                        I++;
                        if (I > 31)
                        {
                            // Setting all three counters past their limits ends the nested loops
                            // once the last button is placed.
                            I = 100;
                            J = 100;
                            K = 100;
                        }
                    }
                    // Only the first row starts at the weekday offset; later rows start in column
                    // 1.
                    inumDaysM = 1;
                }
            }
        }
        /// <summary>
        /// obtain the month name that has been understanded by its number
        /// </summary>
        /// <param name="iMes"></param>
        /// <returns></returns>
        private string ObtainMonthName(int iMes)
        {
            string sMonthN = "";
            switch (iMes)
            {
                case 1:
                    sMonthN = "Enero";
                    break;
                case 2:
                    sMonthN = "Febrero";
                    break;
                case 3:
                    sMonthN = "Marzo";
                    break;
                case 4:
                    sMonthN = "Abril";
                    break;
                case 5:
                    sMonthN = "Mayo";
                    break;
                case 6:
                    sMonthN = "Junio";
                    break;
                case 7:
                    sMonthN = "Julio";
                    break;
                case 8:
                    sMonthN = "Agosto";
                    break;
                case 9:
                    sMonthN = "Septiembre";
                    break;
                case 10:
                    sMonthN = "Octubre";
                    break;
                case 11:
                    sMonthN = "Noviembre";
                    break;
                case 12:
                    sMonthN = "Diciembre";
                    break;
                case 13:
                    sMonthN = "Cierre";
                    break;
            }

            return sMonthN;

        }

        /// <summary>
        /// validates that the date being enabled in the calendar is valid
        /// </summary>
        /// <returns></returns>
        private bool ValidChageDate()
        {
            bool vval = true;
            if (Convert.ToInt32(txtDatAno.Text) <= 1900)
            {
                MessageBox.Show("Año Invalido");
                vval = false;
            }
            if (Convert.ToInt32(txtDatMes.Text) > 13)
            {
                MessageBox.Show("Mes Invalido");
                vval = false;
            }

            int maxdays = 0;
            if (Convert.ToInt32(txtDatMes.Text) == 13)
            {
                maxdays = 31;
            }
            else
            {
                maxdays = DateTime.DaysInMonth(Convert.ToInt32(txtDatAno.Text), Convert.ToInt32(txtDatMes.Text));
            }
            if (Convert.ToInt32(txtDatDia.Text) > maxdays)
            {
                MessageBox.Show("Dia Invalido");
                vval = false;
            }
            // On any failure, the boxes are reset to the last committed date in dFecIni.
            if (vval == false)
            {
                setdate(dFecIni.Year, dFecIni.Month, dFecIni.Day);
            }

            return vval;
        }
        /// <summary>
        /// Valid if a date has been change according to the year.
        /// </summary>
        /// <returns>true if is valid otherwise false</returns>
        private bool ValidChageDateFENSATIX()
        {
            bool vval = true;
            string ftosearch = FENSATIXSession.FindKey("RAIZA") + FENSATIXSession.FindKey("EMP") + @"Z09" + txtDatAno.Text;
            if (File.Exists(ftosearch))
            {
                DTOTBL_Q_1 _dtotblq = FENSATIXSession.getDTOTBLQ();

             
                if (FENSATIXSession.FindKey("USANIIF-W") == "S" && FENSATIXSession.FindKey("EJENIIF-W") == "S")
                {
                    string ffechaIniNIIF = _dtotblq.getFechaIniNIIF();
                    // The start date is read as yyyyMMdd text: characters 0-3 give the year, 4-5
                    // the month, and 6-7 the day.
                    DateTime dFechIniEjePar = new DateTime(Convert.ToInt32(ffechaIniNIIF.Substring(0, 4)), Convert.ToInt32(ffechaIniNIIF.Substring(4, 2)), Convert.ToInt32(ffechaIniNIIF.Substring(6, 2)));

                    // Compares with getdate, so month 13 is compared as December.
                    if (dFechIniEjePar > this.getdate())
                    {
                        MessageBox.Show("No existe informacion de Norma Internacional para el Año Seleccionado");
                        setdate(dFecIni.Year, dFecIni.Month, dFecIni.Day);
                        vval = false;
                    }
                }
                if (_dtotblq.getFENSATIXArriendo() == "S")
                {//LLama el programa VALARRNETM
                    FENSATIXLauncher.ExecuteCall("VALARR", "000000", "00000000000000000000");
                }
                if (_dtotblq.getFENSATIXGratuito() == "S")
                {//llama el programa VALGRANETM
                    FENSATIXLauncher.ExecuteCall("VALGRA", "000000", "00000000000000000000");
                }
            }
            else
            {
                MessageBox.Show("No existe movimiento para ese año");
                setdate(dFecIni.Year, dFecIni.Month, dFecIni.Day);
                vval = false;
            }
            return vval;
        }
        #endregion

        #region =========================Eventos de objetos de la clase=========================
        /// <summary>
        /// allows to change the month selected in the day's calendar 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbMes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            txtDatMes.Text = Convert.ToString((cmbMes.SelectedIndex + 1));
            RedistDays(Convert.ToInt32(cmbAno.Text), Convert.ToInt32((cmbMes.SelectedIndex + 1)));
        }
        /// <summary>
        /// allows to change the year selected in the day's calendar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAno_SelectionChanged(object sender, SelectionChangedEventArgs e) // Se hace al cargar la pág.
        {
            // Text is written first, then SelectedValue overrides it when an item is selected. The
            // grid is redrawn from the combo's Text.
            txtDatAno.Text = Convert.ToString(cmbAno.Text);
            if (cmbAno.SelectedValue != null)
            {
                txtDatAno.Text = Convert.ToString(cmbAno.SelectedValue);
            }
            RedistDays(Convert.ToInt32(cmbAno.Text), Convert.ToInt32((cmbMes.SelectedIndex + 1)));
        }
        /// <summary>
        /// It validates the year entered and updates the calendar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDatAno_TextChanged(object sender, TextChangedEventArgs e)
        {

            #region Valida que sólo Ingrese numero y asigna el cambio.
            // The filter below keeps digits, control characters and the first '.'. Writing the
            // filtered text back raises TextChanged again, and that second pass has nothing to
            // strip. The caret is then clamped to the new length.
            TextBox textBox = sender as TextBox;
            int selectionStart = textBox.SelectionStart;
            int selectionLength = textBox.SelectionLength;
            String newText = String.Empty;
            int count = 0;


            foreach (Char c in textBox.Text.ToCharArray())
            {
                if (Char.IsDigit(c) || Char.IsControl(c) || c == '.' && count == 0)
                {
                    newText += c;
                    if (c == '.')
                        count += 1;
                }
            }
            textBox.Text = newText;
            textBox.SelectionStart = selectionStart <= textBox.Text.Length ? selectionStart : textBox.Text.Length;
            #endregion

            // Any text that int.Parse cannot read, such as an empty box or one holding "." or a
            // decimal, stops the handler before the combo or grid is touched.
            try
            {
                if (textBox.Text != null)
                    int.Parse(textBox.Text);
                else
                   double.Parse(textBox.Text.ToString());
            }
            catch
            {
                return;
            }

            // Keeps the year combo in step with typed text before redrawing the month.
            cmbAno.Text = txtDatAno.Text;
            RedistDays(Convert.ToInt32(cmbAno.Text), Convert.ToInt32((cmbMes.SelectedIndex + 1)));
            // After four digits, focus moves on to the month box.
            if (txtDatAno.Text.Length >= 4)
            {
                txtDatMes.Focus();
            }
        }
        /// <summary>
        /// It obtains the mes text  according to the value that is given
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDatMes_TextChanged(object sender, TextChangedEventArgs e)
        {

            #region Valida que sólo Ingrese numero y asigna el cambio.
            TextBox textBox = sender as TextBox;
            int selectionStart = textBox.SelectionStart;
            int selectionLength = textBox.SelectionLength;
            String newText = String.Empty;
            int count = 0;

            foreach (Char c in textBox.Text.ToCharArray())
            {
                if (Char.IsDigit(c) || Char.IsControl(c) || c == '.' && count == 0)
                {
                    newText += c;
                    if (c == '.')
                        count += 1;
                }
            }
            textBox.Text = newText;
            textBox.SelectionStart = selectionStart <= textBox.Text.Length ? selectionStart : textBox.Text.Length;
            #endregion

            // Month text is parsed as a double, so "1." passes this check but later fails
            // Convert.ToInt32 in the else branch.
            try
            {
                if (textBox.Text != null)
                    double.Parse(textBox.Text);
                else
                    double.Parse(textBox.Text.ToString());
            }
            catch
            {
                return;
            }
            // Months above 13 are rejected with a message, and the caret is restored; the text
            // itself is kept.
            if (double.Parse(textBox.Text.ToString()) > 13)
            {
                MessageBox.Show("Numero de Mes Invalido [1-13]");
                textBox.SelectionStart = selectionStart <= textBox.Text.Length ? selectionStart : textBox.Text.Length;
            }
            else
            {
                // The combo is set by month name, and the redraw then reads the month back from
                // the combo's SelectedIndex.
                cmbMes.Text = ObtainMonthName(Convert.ToInt32(txtDatMes.Text));

                RedistDays(Convert.ToInt32(cmbAno.Text), Convert.ToInt32((cmbMes.SelectedIndex + 1)));
                // Focus jumps to the day box only after two characters, so typing "1" waits in
                // case the month is 10 to 13, while "03" moves on.
                if (txtDatMes.Text.Length >= 2)
                {
                    txtDatDia.Focus();
                }
            }
        }
        /// <summary>
        /// It obtains the day when the date text is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDatDia_TextChanged(object sender, TextChangedEventArgs e)
        {
            int vDiaMes = 0;

            #region Valida que sólo Ingrese numero y asigna el cambio.
            TextBox textBox = sender as TextBox;
            int selectionStart = textBox.SelectionStart;
            int selectionLength = textBox.SelectionLength;
            String newText = String.Empty;
            int count = 0;


            foreach (Char c in textBox.Text.ToCharArray())
            {
                if (Char.IsDigit(c) || Char.IsControl(c) || c == '.' && count == 0)
                {
                    newText += c;
                    if (c == '.')
                        count += 1;
                }
            }
            textBox.Text = newText;
            textBox.SelectionStart = selectionStart <= textBox.Text.Length ? selectionStart : textBox.Text.Length;
            #endregion

            try
            {
                if (textBox.Text != null)
                    double.Parse(textBox.Text);
                else
                   double.Parse(textBox.Text.ToString());
            }
            catch
            {
                return;
            }

            // Month 13 allows 31 days. Otherwise the limit comes from the year combo's text and
            // the month combo's selection, not from the text boxes.
            if ((cmbMes.SelectedIndex + 1) == 13)
            {
                vDiaMes = 31;
            }
            else
            {
                vDiaMes = DateTime.DaysInMonth(Convert.ToInt32(cmbAno.Text), Convert.ToInt32((cmbMes.SelectedIndex + 1)));
            }
            if (double.Parse(textBox.Text.ToString()) > vDiaMes)
            {
                MessageBox.Show("Dia Invalido [1-" + Convert.ToString(vDiaMes) + "]");
                textBox.SelectionStart = selectionStart <= textBox.Text.Length ? selectionStart : textBox.Text.Length;
            }
            else
            {
                // The day is highlighted before the redraw; the redraw changes only position,
                // weight and visibility, so the highlight survives.
                MarkDay(Convert.ToInt32(txtDatDia.Text));

                RedistDays(Convert.ToInt32(cmbAno.Text), Convert.ToInt32((cmbMes.SelectedIndex + 1)));
                // This tests the month box's length, not the day box's, before moving focus to the
                // first day button.
                if (txtDatMes.Text.Length >= 2)
                {
                    this.btnDia1.Focus();
                }

            }

        }

        /// <summary>
        /// Every day button uses this handler. The day number comes from the button's name, so
        /// "btnDia17" gives 17. The popup is closed before validation, so any message boxes appear
        /// over the form.
        /// </summary>
        private void btnDia_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btnSelect = (Button)sender;

                int VselDia = Convert.ToInt32(btnSelect.Name.Replace("btnDia", ""));
                txtDatDia.Text = Convert.ToString(VselDia);

                Popup.IsOpen = false;
                if (ValidChageDate())
                {
                    if (ValidChageDateFENSATIX())
                    {
                        // ChangeDate is raised only after both validations pass.
                        ChangeDate(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrio un error al escoger la fecha \n" + ex.Message);
                txtDatAno.Focus();
            }
        }

        private void btnDrop_Click(object sender, RoutedEventArgs e) // EVENTO DEL BOTON
        {
            if (Popup.IsOpen == true)
            {
                Popup.IsOpen = false;
            }
            else
            {
                Popup.IsOpen = true;
            }
        }

        /// <summary>
        /// Selecting the whole text on focus makes typing replace the value instead of appending to
        /// it.
        /// </summary>
        private void txtDatAno_GotFocus(object sender, RoutedEventArgs e)
        {
            txtDatAno.SelectAll();
        }

        private void txtDatMes_GotFocus(object sender, RoutedEventArgs e)
        {
            txtDatMes.SelectAll();
        }

        private void txtDatDia_GotFocus(object sender, RoutedEventArgs e)
        {
            txtDatDia.SelectAll();
        }

        /// <summary>
        /// Enter moves focus from year to month, from month to day, and from day into the open
        /// popup.
        /// </summary>
        private void txtDatAno_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                txtDatMes.Focus();
            }
        }

        private void txtDatMes_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                txtDatDia.Focus();
            }
        }

        private void txtDatDia_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // The popup opens first so that the first day button is visible when focus moves
                // to it.
                Popup.IsOpen = true;
                this.btnDia1.Focus();
            }
        }

        private void UserControl_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Focus landing on the control itself is handed to the year box. Focus moving between
            // inner elements is left as it is.
            if (e.NewFocus == this)
            {
                txtDatAno.Focus();
            }
        }
        #endregion


        #region Métodos Públicos
        /// <summary>
        /// Lets host screens place focus on the year box, the control's first editable field.
        /// </summary>
        public void AceptaFoco()
        {
            //Manda el foco de la pantalla al primer campo modificable del control
            txtDatAno.Focus();
        }
        #endregion
    }
}
