/*
 * Runs as a hidden Windows Forms program that turns an XML document into a List & Label report.
 * The Load handler parses comma-separated command-line parameters, then opens the designer, shows
 * a preview, prints, or exports to PDF, and ends the process with an exit code. Report variables
 * come from the children of //Global nodes, and table fields come from //Detail//Item and
 * //Payments//Ven nodes, each element giving its name prefix and type code in its first two
 * attributes. For printing, each XML file in a numbered range is located by rewriting the
 * consecutive number in its file name, and a temporary copy of the template is made and optionally
 * patched for a half-letter paper size. The data rows are then pushed into the single listLabel1
 * print job.
 */
using System;
using System.Windows.Forms;
using NGenDoc.Utilities;
using NGenDocCS.Utilities;
using NGenDocCS.Enums;
using combit.ListLabel19;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing.Printing;

namespace NGenDocCSProject
{
    /// <summary>
    /// Form that is never shown to the user: all work happens inside the Load handler, which
    /// finishes by calling Environment.Exit.
    /// </summary>
    public class NGenDocCS : System.Windows.Forms.Form
    {
        /// <summary>
        /// Win32 call used only to make the form's window topmost; SWP_NOMOVE and SWP_NOSIZE keep
        /// its position and size unchanged.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOSIZE = 0x0001;
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

        /// <summary>
        /// List &amp; Label engine shared by every definition and print method; each method adds
        /// variables, fields or print calls to the job currently open on it.
        /// </summary>
        private ListLabel listLabel1;
        /// <summary>
        /// Help text entries gathered while defining variables and fields in design mode, looked up
        /// by ListLabel1_CmndVarHelptext by exact field name.
        /// </summary>
        private List<AyudaCampo> AyudaCampos = new List<AyudaCampo>();
        private string sArchivoXML;
        private string sPresentacion;
        private string sDebug;
        private string sTemplate;
        private string sPresentaPDF;
        private double dNumeroXMLD;
        private double dNumeroXMLH;
        private string mImprimeMediaCarta;
        /// <summary>
        /// Flags set after the first pass over globals, items and payments so that design-mode help
        /// entries are not added again on later passes.
        /// </summary>
        private bool mbCargoGlobales;
        private bool mbCargoItem;
        private bool mbCargoVen;
        /// <summary>
        /// Integer print-mode values that ImprimeDocumento casts to LlPrintMode.
        /// </summary>
        public const int LL_PRINT_EXPORT = 2048;
        public const int LL_PRINT_PREVIEW = 512;
        /// <summary>
        /// Value of LlPrintFields that keeps the repeat loops calling LlPrint until the current
        /// record has been printed.
        /// </summary>
        public const int LL_WRN_REPEAT_DATA = -998;
        public static bool pauseOnExit;
        public static bool bShowTimeProcess;
        /// <summary>
        /// Started in Load and stopped in ShowTimeProcess; ShowTimeProcess throws if Load has not
        /// set it.
        /// </summary>
        public static Stopwatch sw;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pairs a full field name such as "Prefix.Element" with its help description.
        /// </summary>
        private struct AyudaCampo
        {
            public string Campo;
            public string Descripcion;
        }

        public NGenDocCS()
        {
            // Inicializar los componentes de la ventana (necesario para Windows Forms Designer)
            InitializeComponent();

            // Inicializar cualquier código adicional aquí
            InitializeCustomComponents();
        }

        /// <summary>
        /// Called after InitializeComponent so that KeyPreview and the List &amp; Label engine are
        /// set up before Load runs.
        /// </summary>
        private void InitializeCustomComponents()
        {
            // Configurar eventos
            this.KeyPreview = true;

            // Inicializar listLabel1
            listLabel1 = new ListLabel();
            // The licensing string is stored encrypted in a resource and decrypted with
            // AesEncryptor before it is handed to the engine.
            listLabel1.LicensingInfo = AesEncryptor.Decrypt(global::NGenDocCS.Resources.GlobalVariables.licencialistlabel);
            listLabel1.Language = LlLanguage.Spanish;

            // Agregar listLabel1 a los controles del formulario
            this.Controls.Add(new System.Windows.Forms.Control()
            {
                Name = "listLabel1",
                Location = new System.Drawing.Point(0, 120),
                Size = new System.Drawing.Size(1296, 873)
            });
        }

        /// <summary>
        /// Does the whole run: reads settings, parses arguments, configures the engine, dispatches
        /// on the presentation type, then exits the process, so the form itself is never displayed.
        /// </summary>
        private void NGenDocCS_Load(object sender, EventArgs e)
        {
            // Both settings are read into statics that ShowErrorAndExit and ShowTimeProcess use
            // later.
            pauseOnExit = AppConfigUtils.GetGlobalSettingBoolean("PauseOnExit");
            bShowTimeProcess = AppConfigUtils.GetGlobalSettingBoolean("ShowTimeProcess");

            sw = new Stopwatch();
            sw.Start();

            SetWindowPos(this.Handle, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);

            this.Visible = false;
            this.Hide();

            // Skip(1) drops the executable path; the remaining tokens are joined with single
            // spaces, so a path with spaces that the shell split apart is rebuilt before the comma
            // split.
            string[] args = Environment.GetCommandLineArgs().Skip(1).ToArray();

            string sParameters = "";

            for (int i = 0; i < args.Length; i++)
            {
                sParameters += args[i] + " ";
            }

            sParameters = sParameters.Trim();

            // Parameters are positional and separated by commas. The usage example ends in three
            // commas, giving nine elements: XML, P, 0, template, two ranges and three empty
            // values.
            string[] arrParameters = sParameters.Split(',');

            // The element count must be exactly nine; the ninth element is never read.
            if (arrParameters.Length == 9)
            {
                if (String.IsNullOrEmpty(arrParameters[0]))
                {
                    Utils.ShowMsg("No se recibió el XML con la información", ConnectorEnum.MessageType.Debug);
                    // The enum's hash code serves as the process exit code for each outcome.
                    Environment.Exit(ConnectorEnum.ExitCodeEnum.XMLNotFound.GetHashCode());
                }
                else
                {
                    // Capturar Archivo XML
                    sArchivoXML = arrParameters[0];
                }

                // Presentation type must match one of the upper-case letters exactly; "p" or " P"
                // is rejected.
                if (!new string[] { "D", "P", "I", "E", "G" }.Contains(arrParameters[1]))
                {
                    Utils.ShowMsg("No se recibió el tipo de presentación", ConnectorEnum.MessageType.Debug);
                    Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                }
                else
                {
                    sPresentacion = arrParameters[1];
                }

                if (String.IsNullOrEmpty(arrParameters[2]))
                {
                    // An empty debug element is treated as "0", which later switches engine
                    // debugging off.
                    sDebug = "0";
                }
                else
                {
                    sDebug = arrParameters[2];
                }

                if (String.IsNullOrEmpty(arrParameters[3]))
                {
                    // A template is mandatory only for preview, print and export; design mode may
                    // start with no template and let the user pick one in the file dialog.
                    if (new string[] { "P", "I", "E" }.Contains(sPresentacion))
                    {
                        Utils.ShowMsg("No se recibió la ubicación y nombre del template", ConnectorEnum.MessageType.Debug);
                        Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                    }
                }
                else
                {
                    sTemplate = arrParameters[3];
                }

                if (new string[] { "P", "I", "E" }.Contains(sPresentacion))
                {
                    dNumeroXMLD = String.IsNullOrEmpty(arrParameters[4]) ? 0 : Convert.ToDouble(arrParameters[4]);
                    dNumeroXMLH = String.IsNullOrEmpty(arrParameters[5]) ? 0 : Convert.ToDouble(arrParameters[5]);
                }

                if (sPresentacion == "E")
                {
                    // Anything other than "0" or "1" leaves the PDF display flag empty, which
                    // ImprimeDocumento treats as "do not open the PDF".
                    sPresentaPDF = arrParameters[6] == "0" || arrParameters[6] == "1" ? arrParameters[6] : "";
                }

                // Only "S" turns on the half-letter paper patch in ImprimeDocumento; any other
                // value leaves it as an empty string.
                mImprimeMediaCarta = arrParameters[7] == "S" || arrParameters[7] == "N" ? arrParameters[7] : "";
            }
            else
            {
                // Shown when the count is not nine; the process then exits with the
                // NoEnoughParameters code.
                String sMensaje = "No se pasaron los parámetros adecuados, deben ser 8, todos separados por coma (,):" + Environment.NewLine + Environment.NewLine +
                    "1. Ruta y nombre del archivo XML" + Environment.NewLine +
                    "2. Tipo (D)iseño o (P)resentación o (I)mpresión) o (E)xportación a PDF" + Environment.NewLine +
                    "3. Debug (0) si No quiere prender la Depuración, (1) si quiere prender" + Environment.NewLine +
                    "4. Ruta y Nombre Template solo si segundo parámetro es (P) o (I) o (E), de lo contrario se envía vacío" + Environment.NewLine +
                    "5. Rango inicial del documento enviado si es único va en 00000000000" + Environment.NewLine +
                    "6. Rango final del documento enviado, si es único va en 00000000000" + Environment.NewLine +
                    "7. Si segundo parámetro es (E), enviar (0) si No se quiere presentar la exportación a PDF, (1) Si quiere presentar. Si no es (E) no colocar" + Environment.NewLine +
                    "8. Si quiere imprimir en hoja tamaño Media Carta (S), de lo contrario (N) o no colocar" + Environment.NewLine + Environment.NewLine +
                    "Ejemplo: " + Environment.NewLine +
                    @"S:\TORVIRO01\TEMP\F004000000049070000.XML,P,0,C:\FENSATIX01\TEMPLATES\FacturaDemo.lst,00000000000,00000000000,,,";
                System.Windows.Forms.MessageBox.Show(sMensaje, "Parámetros NGenDocCS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Hide();
                Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
            }

            // Only the literal "0" disables debugging; any other value, such as "1", enables it.
            if (sDebug == "0")
            {
                listLabel1.Debug = LlDebug.None;
            }
            else
            {
                listLabel1.Debug = LlDebug.Enabled;
            }

            listLabel1.Language = LlLanguage.Spanish;
            listLabel1.LicensingInfo = "YOUR_LICENSING_INFO";

            if (new string[] { "P", "I" }.Contains(sPresentacion))
            {
                // Applied to preview and print modes only; export and design keep the default
                // viewer actions.
                listLabel1.Core.LlViewerProhibitAction(115);
            }
            this.Text = "Vista Previa";

            this.Hide();

            // Summary of the parsed parameters, sent through the debug message channel.
            string ss = "Parámetros iniciales: " + Environment.NewLine + Environment.NewLine +
                "1. Archivo XML: " + sArchivoXML + Environment.NewLine +
                "2. Tipo Diseño: " + sPresentacion + Environment.NewLine +
                "3. Debug: " + sDebug + Environment.NewLine +
                "4. Template: " + sTemplate + Environment.NewLine +
                "5. Rango inicial: " + dNumeroXMLD.ToString() + Environment.NewLine +
                "6. Rango final: " + dNumeroXMLH.ToString() + Environment.NewLine +
                "7. Presenta PDF: " + sPresentaPDF + Environment.NewLine +
                "8. Media Carta: " + mImprimeMediaCarta + Environment.NewLine;

            Utils.ShowMsg(ss, ConnectorEnum.MessageType.Debug);

            // Each branch runs to completion before the process exits below; the print branches
            // all route to ImprimeDocumento with different modes and export flags.
            switch (sPresentacion)
            {
                case "D":
                    Utils.ShowMsg("Ingresa a funcion DisenaTemplate", ConnectorEnum.MessageType.Debug);
                    DisenaTemplate(sArchivoXML, sTemplate);
                    break;

                case "P":
                    Utils.ShowMsg("Ingresa a funcion MuestraTemplate", ConnectorEnum.MessageType.Debug);
                    MuestraTemplate(sArchivoXML, sTemplate, dNumeroXMLD, dNumeroXMLH);
                    break;

                case "I":
                    Utils.ShowMsg("Ingresa a funcion ImprimeTemplate", ConnectorEnum.MessageType.Debug);
                    ImprimeTemplate(sArchivoXML, sTemplate, dNumeroXMLD, dNumeroXMLH);
                    break;

                case "E":
                    Utils.ShowMsg("Ingresa a funcion ExportarTemplate", ConnectorEnum.MessageType.Debug);
                    ExportarTemplate(sArchivoXML, sTemplate, dNumeroXMLD, dNumeroXMLH, sPresentaPDF);
                    break;
            }

            this.Hide();

            // Stops the stopwatch and optionally reports elapsed time before the final exit.
            ShowTimeProcess();

            Utils.ShowMsg("Termina la ejecución de NGenDocCS", ConnectorEnum.MessageType.Debug);
            // The explicit exit ends the process from inside Load, so nothing after the form's
            // startup runs.
            Environment.Exit(ConnectorEnum.ExitCodeEnum.OK.GetHashCode());
        }

        /// <summary>
        /// Sends the message to the debug channel and, when PauseOnExit is set, blocks until Enter
        /// is pressed on the console.
        /// </summary>
        private static void ShowErrorAndExit(string message)
        {
            Utils.ShowMsg(message, ConnectorEnum.MessageType.Debug);
            if (pauseOnExit)
            {
                Console.WriteLine("Presione <Enter> para continuar... ");
                Console.ReadLine();
            }
        }

        /// <summary>
        /// Format hh:mm:ss.fff prints, for example, 83.5 seconds as 00:01:23.500.
        /// </summary>
        private static void ShowTimeProcess()
        {
            sw.Stop();
            if (bShowTimeProcess)
            {
                Utils.ShowMsg("Tiempo total de ejecución: " + sw.Elapsed.ToString(@"hh\:mm\:ss\.fff"), ConnectorEnum.MessageType.Debug);
            }
        }

        /// <summary>
        /// Releases the List &amp; Label engine when the form closes.
        /// </summary>
        private void NGenDocCS_Unload(object sender, FormClosingEventArgs e)
        {
            listLabel1.Dispose();
        }

        /// <summary>
        /// Opens the designer with the XML's variables and fields defined so they show up in the
        /// designer's lists. The flags are cleared before each definition call so that help entries
        /// are collected, and LeeTodo is false so no rows are printed.
        /// </summary>
        private void DisenaTemplate(string sAXML, string sRutaNomTemplate)
        {
            // Starting both definition lists clears earlier definitions before the XML contents
            // are added.
            listLabel1.Core.LlDefineVariableStart();
            listLabel1.Core.LlDefineFieldStart();

            Utils.ShowMsg("Carga los datos del archivo XML para el documento", ConnectorEnum.MessageType.Debug);

            mbCargoGlobales = false;
            // Carga variables globales del documento
            DefineVarGlobal(sAXML, esDiseno: true);

            mbCargoItem = false;
            // Carga información de los items del documento
            DefineCamposItem(sAXML, false, "//Detail//Item", true);

            mbCargoVen = false;
            // Carga información de los pagos del documento
            DefineCamposItem(sAXML, false, "//Payments//Ven", true);

            // The file dialog may replace this with the file the user picks; a null template from
            // the parameters starts the dialog with no preset file.
            string sFile = sRutaNomTemplate;

            Utils.ShowMsg("Muestra los templates a usar", ConnectorEnum.MessageType.Debug);
            // Muestra los templates a usar
            listLabel1.Core.LlSelectFileDlgTitleEx(this.Handle, "Design invoice", LlProject.List, ref sFile);

            Utils.ShowMsg("Muestra el diseñador", ConnectorEnum.MessageType.Debug);
            // Muestra el diseñador
            listLabel1.Core.LlDefineLayout(this.Handle, "Design invoice", LlProject.List, sFile);
        }

        /// <summary>
        /// Preview mode: passes the preview constant with export turned off.
        /// </summary>
        private void MuestraTemplate(string sAXML, string sntemplate, double dnumd, double dnumh)
        {
            ImprimeDocumento(LL_PRINT_PREVIEW, sAXML, sntemplate, false, dnumd, dnumh);
        }

        /// <summary>
        /// Print mode: passes the export constant with export turned off, so no PDF options are
        /// set.
        /// </summary>
        private void ImprimeTemplate(string sAXML, string sntemplate, double dnumd, double dnumh)
        {
            ImprimeDocumento(LL_PRINT_EXPORT, sAXML, sntemplate, false, dnumd, dnumh);
        }

        /// <summary>
        /// Export mode: passes the export constant with export turned on and forwards the flag that
        /// decides whether the PDF is opened afterwards.
        /// </summary>
        private void ExportarTemplate(string sAXML, string sntemplate, double dnumd, double dnumh, string sPresentaPDF)
        {
            ImprimeDocumento(LL_PRINT_EXPORT, sAXML, sntemplate, true, dnumd, dnumh, sPresentaPDF);
        }

        /// <summary>
        /// Prints every existing XML file whose consecutive number lies between dnumd and dnumh
        /// into one job. Only the first number starts the job and sets PDF options; later documents
        /// reuse it, with the project state reset between them. Temporary template copies are
        /// always deleted in finally, including when the locked-PDF check returns early.
        /// </summary>
        private void ImprimeDocumento(int PrintMode, string XML, string Template, bool Exporta, double dnumd, double dnumh, string PresentaPDF = "")
        {
            string sRutaExp = "";
            string sNomPdf = "";
            string sPrefijo = "";
            string sConsecutivo = "";
            string sExtension = "";
            double dIni = dnumd;
            // dIni and dFin both start at the first number; dIni always holds the number currently
            // written into sConsecutivo, so Replace can find and swap it.
            double dFin = dnumd;

            string sArchivoXML = XML;
            string sarchtemp = "";

            // Folder of the input XML including the trailing backslash; the other numbered files
            // are looked up there.
            string sCarpetaAXML = ObtieneRutaArchivo(sArchivoXML);

            string sNomArchivo = sArchivoXML.Substring(sArchivoXML.LastIndexOf(@"\") + 1);
            // The file name is split at fixed positions. For "F004000000049070000.XML" (23
            // characters) this gives prefix "F004", consecutive "00000004907" and extension
            // "0000.XML". Shorter names need at least 13 characters, for example "FA1234567.XML"
            // gives "FA", "1234567" and ".XML"; fewer make Substring throw here, before the try
            // block.
            if (sNomArchivo.Length > 22)
            {
                sPrefijo = sArchivoXML.Substring(sArchivoXML.LastIndexOf(@"\") + 1, 4);
                sConsecutivo = sArchivoXML.Substring(sArchivoXML.LastIndexOf(@"\") + 5, 11);
                sExtension = sArchivoXML.Substring(sArchivoXML.LastIndexOf(@"\") + 16, 8);
            }
            else
            {
                sPrefijo = sArchivoXML.Substring(sArchivoXML.LastIndexOf(@"\") + 1, 2);
                sConsecutivo = sArchivoXML.Substring(sArchivoXML.LastIndexOf(@"\") + 3, 7);
                sExtension = sArchivoXML.Substring(sArchivoXML.LastIndexOf(@"\") + 10, 4);
            }

            int i = 0;

            string[] lisplantilla = new string[0];

            LlPrintMode mode = (LlPrintMode)PrintMode;

            try
            {
                // With the range 4907 to 4909 the loop runs three times. With both limits 0 it
                // runs once and leaves the name unchanged, because the padded zero string is not
                // found in the consecutive number.
                while (dFin <= dnumh)
                {
                    // Swaps the zero-padded previous number for the zero-padded current one, for
                    // example "00000004907" becomes "00000004908". This still works after a
                    // missing file, because the name was already advanced.
                    sConsecutivo = sConsecutivo.Replace(dIni.ToString().PadLeft(sConsecutivo.Length, '0'), dFin.ToString().PadLeft(sConsecutivo.Length, '0'));
                    sarchtemp = sCarpetaAXML + sPrefijo + sConsecutivo + sExtension;

                    // Numbers whose XML file does not exist are skipped without error, but the
                    // range still advances.
                    if (System.IO.File.Exists(sarchtemp))
                    {
                        listLabel1.Core.LlDefineVariableStart();
                        listLabel1.Core.LlDefineFieldStart();

                        DefineVarGlobal(sarchtemp);

                        // LeeTodo is false here, so fields are only defined for the job, not
                        // printed; printing happens after LlPrint below.
                        DefineCamposItem(sarchtemp, false, "//Detail//Item");

                        DefineCamposItem(sarchtemp, false, "//Payments//Ven");

                        Random r = new Random();
                        // Random prefix from 1 to 999998 keeps temporary copies from overwriting
                        // each other.
                        long rInt = r.Next(1, 999999);

                        // Template temporal para no afectar el archivo template original
                        string[] ext = Template.Split('\\');
                        // Takes the template path's first two segments and its fourth segment as
                        // the file name. For example "C:\FENSATIX01\TEMPLATES\FacturaDemo.lst"
                        // becomes "C:\FENSATIX01\TEMP\123456FacturaDemo.lst". The path needs at
                        // least four segments or ext[3] throws.
                        string tx = string.Format(@"{0}\" + @"{1}\" + "TEMP" + @"\{2}{3}", ext[0], ext[1], rInt, ext[3]);

                        // Almacena en un array de string la ruta del template temporal
                        Array.Resize(ref lisplantilla, i + 1);
                        // Every copy is recorded so that finally can delete it even if printing
                        // fails later.
                        lisplantilla[i] = tx;

                        // copia el template padre al template temporal
                        System.IO.File.Copy(Template, tx, true);

                        if (mImprimeMediaCarta == "S")
                        {
                            // An empty result splits into a single element, which means the
                            // printer has no matching half-letter size; the helper executable is
                            // then run with CreaPapel, and the lookup is repeated once.
                            string[] arrTipoPapel = ObtenerTipoPapel().Split('|');
                            if (!(arrTipoPapel.Length > 1))
                            {
                                RunCommand(AppDomain.CurrentDomain.BaseDirectory + "FensatixVB.exe CreaPapel");
                            }

                            arrTipoPapel = ObtenerTipoPapel().Split('|');

                            if (arrTipoPapel.Length > 1)
                            {

                                // Result is "PaperFormat=n|PaperFormat.cx=n|PaperFormat.cy=n" with
                                // empty parts when absent. Only the format number and the height
                                // are replaced by the printer values; the width line is left as it
                                // is.
                                string[] arrPaper = BuscarPaperFormat(tx).Split('|');
                                ReemplazarTexto(tx, "ForcePaperFormat=True", "ForcePaperFormat=False");
                                ReemplazarTexto(tx, arrPaper[0], "PaperFormat=" + arrTipoPapel[0]);
                                ReemplazarTexto(tx, arrPaper[2], "PaperFormat.cy=" + arrTipoPapel[2]);
                            }
                        }

                        string sPath = tx;

                        // True only for the first number in the range, so the print job is started
                        // and export is configured exactly once.
                        if (dFin == dnumd)
                        {
                            // Genera el doc o pdf
                            listLabel1.Core.LlPrintWithBoxStart(LlProject.List, sPath, mode, LlBoxType.None, this.Handle, "Generando Documento");

                            if (Exporta == true)
                            {
                                // The PDF goes in the folder of the XML passed on the command line
                                // and is named after it, so the whole range is exported to one
                                // file.
                                sRutaExp = ObtieneRutaArchivo(XML);
                                sNomPdf = ObtieneNombreArchivo(XML);

                                string fileName1 = System.IO.Path.Combine(sRutaExp, sNomPdf);

                                // Verificar si el archivo está siendo utilizado
                                if (System.IO.File.Exists(fileName1) && IsFileLocked(fileName1))
                                {
                                    MessageBox.Show("El archivo PDF está actualmente abierto. Por favor, ciérrelo y vuelva a intentarlo.", "Archivo en uso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }

                                listLabel1.Core.LlPrintSetOptionString(LlPrintOptionString.Export, "PDF");
                                listLabel1.Core.LlXSetParameter(LlExtensionType.Export, "PDF", "Export.Path", sRutaExp);
                                listLabel1.Core.LlXSetParameter(LlExtensionType.Export, "PDF", "Export.File", sNomPdf);
                                // Replace overwrites an existing PDF and Quiet suppresses the
                                // export dialog.
                                listLabel1.Core.LlXSetParameter(LlExtensionType.Export, "PDF", "Export.Replace", "1");
                                listLabel1.Core.LlXSetParameter(LlExtensionType.Export, "PDF", "Export.Quiet", "1");
                            }
                        }
                        // Prints the variables for this document; the item and payment rows
                        // follow. LeeTodo true makes DefineCamposItem call LlPrintFields for each
                        // row.
                        listLabel1.Core.LlPrint();
                        // Each table is defined freshly so that one table's fields are not left on
                        // the other table's rows.
                        listLabel1.Core.LlDefineFieldStart();
                        DefineCamposItem(sarchtemp, true, "//Detail//Item");
                        listLabel1.Core.LlDefineFieldStart();
                        DefineCamposItem(sarchtemp, true, "//Payments//Ven");
                        listLabel1.Core.LlPrintFieldsEnd();

                        // Resetting is done only for real ranges, so each following document
                        // starts a new project state within the same job.
                        if (dnumh > dnumd)
                        {
                            listLabel1.Core.LlPrintResetProjectState();
                        }

                        i = i + 1;
                    }

                    // The current number becomes the one to search for in the next iteration.
                    dIni = dFin;
                    dFin = dFin + 1;
                }

                // Finaliza el reporte
                listLabel1.Core.LlPrintEnd(0);

                // Opens the exported PDF with the shell's default program only when display flag
                // "1" was passed.
                if (Exporta == true && PresentaPDF == "1")
                {
                    // Verifica que los valores no sean nulos o vacíos y maneja el caso nulo
                    if (!string.IsNullOrEmpty(sRutaExp) && !string.IsNullOrEmpty(sNomPdf))
                    {
                        // Combina la ruta y el nombre del archivo usando Path.Combine
                        string fileName = System.IO.Path.Combine(sRutaExp, sNomPdf);

                        if (System.IO.File.Exists(fileName))
                        {
                            try
                            {
                                // Abre el archivo PDF
                                Process.Start(fileName);
                            }
                            catch (Exception ex)
                            {
                                // Muestra un mensaje de error si ocurre algún problema
                                MessageBox.Show($"No se pudo mostrar el archivo PDF: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        // Muestra un mensaje de error si la ruta o el nombre del archivo son inválidos
                        MessageBox.Show("La ruta de exportación o el nombre del archivo no es válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                this.Hide();
            }
            catch (Exception ex)
            {
                // Any error during printing is reported in a message box; the temporary templates
                // are still removed in finally.
                MessageBox.Show("Error al imprimir documentos: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Borra todos los templates temporales
                for (int i1 = 0; i1 < lisplantilla.Length; i1++)
                {
                    // Verifica si la ruta del archivo no es nula ni vacía
                    if (!string.IsNullOrEmpty(lisplantilla[i1]) && System.IO.File.Exists(lisplantilla[i1]))
                    {
                        System.IO.File.Delete(lisplantilla[i1]);
                        // List & Label can leave a companion file next to the template; the name
                        // is derived by replacing ".lst" with ".LL", which only matches a
                        // lower-case ".lst" extension.
                        lisplantilla[i1] = lisplantilla[i1].Replace(".lst", ".LL");
                        // Verifica si la ruta del archivo .ll no es nula ni vacía
                        if (System.IO.File.Exists(lisplantilla[i1]))
                        {
                            System.IO.File.Delete(lisplantilla[i1]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tries to open the file for exclusive read and write access; an IOException means another
        /// process holds it. Other exceptions, such as missing permissions, are not caught here.
        /// </summary>
        private bool IsFileLocked(string filePath)
        {
            try
            {
                using (var stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                {
                    stream.Close();
                }
                return false;
            }
            catch (System.IO.IOException)
            {
                return true;
            }
        }

        /// <summary>
        /// Defines one report variable per child element of every //Global node. The first
        /// attribute is the name prefix and the second the type code; for example an element Fecha
        /// with attributes "Encabezado" and "DT" becomes variable "Encabezado.Fecha" holding the
        /// element text. Children with fewer than two attributes are skipped.
        /// </summary>
        private void DefineVarGlobal(string XML, bool esDiseno = false)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(XML);

                XmlNodeList xNodeList = xmlDoc.SelectNodes(@"//Global");
                if (!(xNodeList == null))
                {
                    foreach (XmlNode NodeList in xNodeList)
                    {
                        for (int k = 0; k < NodeList.ChildNodes.Count; k = k + 1)
                        {
                            XmlNode item = NodeList.ChildNodes[k];
                            if (item.Attributes != null && item.Attributes.Count > 1)
                            {
                                long lTipo = ObtieneTipoDato(item.Attributes[1].Value);
                                LlFieldType _args = (LlFieldType)(int)lTipo;
                                // mbCargoGlobales is set after the first //Global node, so help
                                // entries are added only for that node's children in design mode.
                                if (esDiseno && !mbCargoGlobales)
                                {
                                    AyudaCampos.Add(new AyudaCampo { Campo = item.Attributes[0].Value + "." + item.Name, Descripcion = item.InnerText });
                                }
                                listLabel1.Core.LlDefineVariableExt(item.Attributes[0].Value + "." + item.Name, item.InnerText, _args);
                            }
                        }
                        mbCargoGlobales = true;
                    }
                }
            }
            catch (XmlException err)
            {
                // XML parse errors and any other error are shown in a message box and swallowed,
                // so the caller continues with whatever variables were defined.
                System.Windows.Forms.MessageBox.Show(@"Información: Error al leer, definir y cargar las variables globales del XML: " + err.Message 
                    + "\n\nEste mensaje fue generado por una excepcion, en la funcion: DefineVarGlobal", @"Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(@"Información: Error al definir y cargar las variables globales: " + ex.Message 
                    + "\n\nEste mensaje fue generado por una excepcion, en la funcion: DefineVarGlobal", @"Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        //Lee los elementos item del xml
        private void DefineCamposItem(string XML, bool LeeTodo, string LeerNodo, bool esDiseno = false)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(XML);

                // Buscar los nodos indicados en LeerNodo
                XmlNodeList itemNodes = xmlDoc.SelectNodes(LeerNodo);

                if (itemNodes == null) return;

                foreach (XmlNode item in itemNodes)
                {
                    ProcesarNodos(item, esDiseno, LeeTodo, LeerNodo);
                }
            }
            catch (XmlException err)
            {
                System.Windows.Forms.MessageBox.Show(@"Información: Error al leer, definir y cargar las variables item del XML: " + err.Message 
                    + "\n\nEste mensaje fue generado por una excepcion, en la funcion: DefineCamposItem", @"Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(@"Información: Error al definir y cargar las variables item: " + ex.Message 
                    + "\n\nEste mensaje fue generado por una excepcion, en la funcion: DefineCamposItem", @"Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Defines each child of an item as a field, except Clasificaciones and Seriales
        /// containers, which produce their own rows. bImpClasSeri holds only the last child's
        /// result. With children Codigo, Cantidad and Seriales, no separate item row is printed:
        /// each Serial prints a row that still carries the item's fields.
        /// </summary>
        private void ProcesarNodos(XmlNode item, bool esDiseno, bool LeeTodo, string LeerNodo)
        {
            try
            {
                bool bImpClasSeri = false;
                for (int j = 0; j < item.ChildNodes.Count; j++)
                {
                    XmlNode childNode = item.ChildNodes[j];
                    string nodeName = childNode.Name;

                    if (nodeName == "Clasificaciones" || nodeName == "Seriales")
                    {
                        bImpClasSeri = true;
                        ProcesarNodosClasificacionesSeriales(childNode, esDiseno, LeeTodo, LeerNodo);
                    }
                    else
                    {
                        bImpClasSeri = false;
                        DefinirCampo(childNode, esDiseno);
                    }
                }

                FinalizarProcesamientoNodo(bImpClasSeri, LeeTodo, LeerNodo);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(@"Información: Error durante procesar Nodos: " + ex.Message 
                    + "\n\nEste mensaje fue generado por una excepcion, en la funcion: ProcesarNodos", @"Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        private void ProcesarNodosClasificacionesSeriales(XmlNode nodoPadre, bool esDiseno, bool LeeTodo, string LeerNodo)
        {
            try
            {
                // Only Clasificacion and Serial children are used; any other child of the
                // container is ignored.
                foreach (XmlNode subNode in nodoPadre.ChildNodes)
                {
                    if (subNode.Name == "Clasificacion" || subNode.Name == "Serial")
                    {
                        foreach (XmlNode campoNode in subNode.ChildNodes)
                        {
                            DefinirCampo(campoNode, esDiseno);
                        }

                        // Each sub-record is finalized right after its fields are defined, so each
                        // gets its own row when LeeTodo is true.
                        FinalizarProcesamientoNodoClasificacionesSeriales(LeeTodo, LeerNodo);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(@"Información: Error durante el proceso Nodos Clasificaciones Seriales: " + ex.Message 
                    + "\n\nEste mensaje fue generado por una excepcion, en la funcion: ProcesarNodosClasificacionesSeriales", @"Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Defines one table field named "prefix.ElementName", using the first attribute as prefix
        /// and the second as type code. In design mode the optional third attribute becomes the
        /// help description, or empty text when absent. Nodes with fewer than two attributes define
        /// nothing.
        /// </summary>
        private void DefinirCampo(XmlNode nodo, bool esDiseno)
        {
            try
            {
                if (nodo.Attributes != null && nodo.Attributes.Count > 1)
                {
                    long lTipo = ObtieneTipoDato(nodo.Attributes[1].Value);
                    LlFieldType tipoCampo = (LlFieldType)(int)lTipo;

                    // Help entries are added while either the item or the payment flag is still
                    // false.
                    if (esDiseno && (!mbCargoItem || !mbCargoVen))
                    {
                        AyudaCampos.Add(new AyudaCampo
                        {
                            Campo = nodo.Attributes[0].Value + "." + nodo.Name,
                            Descripcion = nodo.Attributes.Count > 2 ? nodo.Attributes[2].Value : string.Empty
                        });
                    }

                    string sf = nodo.Attributes[0].Value + ".";
                    listLabel1.Core.LlDefineFieldExt(sf + nodo.Name, nodo.InnerText, tipoCampo);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(@"Información: Error durante el proceso definir campo: " + ex.Message 
                    + "\n\nEste mensaje fue generado por una excepcion, en la funcion: DefinirCampo", @"Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        private void FinalizarProcesamientoNodo(bool bImpClasSeri, bool LeeTodo, string LeerNodo)
        {
            try
            {
                // Rows are printed only when reading everything and the item's last child was not
                // a Clasificaciones or Seriales container, since those already printed their own
                // rows.
                if (!bImpClasSeri && LeeTodo)
                {
                    // The loop repeats LlPrint while LlPrintFields returns the repeat value, and
                    // stops on any other result.
                    while (listLabel1.Core.LlPrintFields() == LL_WRN_REPEAT_DATA)
                    {
                        listLabel1.Core.LlPrint();
                    }
                }

                // Flags are keyed on the exact XPath string passed by the caller; any other
                // spelling sets neither flag.
                if (LeerNodo == "//Detail//Item")
                {
                    mbCargoItem = true;
                }
                else if (LeerNodo == "//Detail//Ven")
                {
                    mbCargoVen = true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(@"Información: Error durante el procesamiento del nodo: " + ex.Message 
                    + "\n\nEste mensaje fue generado por una excepcion, en la funcion: FinalizarProcesamientoNodo", @"Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Prints the current sub-record row when LeeTodo is true, using the same repeat loop as
        /// FinalizarProcesamientoNodo, and sets the same flags by exact XPath string.
        /// </summary>
        private void FinalizarProcesamientoNodoClasificacionesSeriales(bool LeeTodo, string LeerNodo)
        {
            try
            {
                if (LeeTodo)
                {
                    while (listLabel1.Core.LlPrintFields() == LL_WRN_REPEAT_DATA)
                    {
                        listLabel1.Core.LlPrint();
                    }
                }

                if (LeerNodo == "//Detail//Item")
                {
                    mbCargoItem = true;
                }
                else if (LeerNodo == "//Detail//Ven")
                {
                    mbCargoVen = true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(@"Información: Error durante el procesamiento del nodo de clasificaciones seriales: " + ex.Message 
                    + "\n\nEste mensaje fue generado por una excepcion, en la funcion: FinalizarProcesamientoNodoClasificacionesSeriales", @"Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        // Se utiliza para obtener el tipo de campo que se esta leyendo
        private long ObtieneTipoDato(string sValor)
        {
            // Tipo de datos 
            // ST = alfanumérico
            // DT = fecha
            // NU = numérico
            // DR = numérico doble precisión
            switch (sValor.Trim())
            {
                // Each code maps to a number that the callers cast to LlFieldType; any unknown
                // code, including an empty one, gets the same value as ST.
                case "ST":
                    return 268435456;
                case "NU":
                    return 134217728;
                case "DT":
                    return 67108871;
                case "DR":
                    return 536870912;
                default:
                    return 268435456;
            }
        }

        /// <summary>
        /// Returns everything up to and including the last backslash, for example "S:\TEMP\A.XML"
        /// gives "S:\TEMP\". With no backslash the result is empty, and a null argument also yields
        /// empty through the catch.
        /// </summary>
        public string ObtieneRutaArchivo(string sFile)
        {
            try
            {
                // Obtiene la ruta de la carpeta del archivo XML, la cual sera la misma del PDF
                return sFile.Substring(0, sFile.LastIndexOf(@"\") + 1);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Every "xml" in the file name, in any letter case, becomes "PDF"; "F004.xml" gives
        /// "F004.PDF".
        /// </summary>
        public string ObtieneNombreArchivo(string sFile)
        {
            try
            {
                // Obtiene el nombre del archivo a renombrar
                string sNombrePdf = sFile.Substring(sFile.LastIndexOf(@"\") + 1);
                // Cambiar la extension a la del PDF
                sNombrePdf = System.Text.RegularExpressions.Regex.Replace(sNombrePdf, "XML", "PDF", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                return sNombrePdf;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        // Carga las variables en los nodos principales del XML
        private void CargarDocumentos(string XML, string[] Tag)
        {
            XmlDocument xmlDoc_ = new XmlDocument();
            // A null resolver stops Load from fetching external DTDs or entities referenced by the
            // file.
            xmlDoc_.XmlResolver = null;
            xmlDoc_.Load(XML);

            if (xmlDoc_.DocumentElement == null) return;

            XmlNodeList xNode_ = xmlDoc_.DocumentElement.SelectNodes("//Global");

            if (xNode_ == null)
            {
                return;
            }
        }

        //Descripciones campos
        private void ListLabel1_CmndVarHelptext(string sName, ref string psHelptext)
        {
            for (int i = 0; i < AyudaCampos.Count; ++i)
            {
                if (sName == AyudaCampos[i].Campo.Trim())
                {
                    psHelptext = AyudaCampos[i].Descripcion.Trim();
                    break;
                }
            }
        }

        private bool DoesFileExist(string FilePath)
        {
            return System.IO.File.Exists(FilePath);
        }

        /// <summary>
        /// Rewrites the whole file with every occurrence of La_Cadena replaced. An empty search
        /// string returns early, because String.Replace throws on an empty old value, and
        /// BuscarPaperFormat returns empty parts when a key is missing.
        /// </summary>
        private void ReemplazarTexto(string El_Archivo, string La_Cadena, string Nueva_Cadena)
        {
            try
            {
                if (La_Cadena.Length == 0) return;
                string texto = System.IO.File.ReadAllText(El_Archivo);
                texto = texto.Replace(La_Cadena, Nueva_Cadena);
                System.IO.File.WriteAllText(El_Archivo, texto);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(@"Información: Error al reemplazar texto: " + ex.Message 
                    + "\n\nEste mensaje fue generado por una excepcion, en la funcion: ReemplazarTexto", @"Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns the full matched text, not just the digits, for the first occurrence of each
        /// key, so ReemplazarTexto can swap the whole "key=value" text. The pattern "PaperFormat="
        /// does not match the ".cx" or ".cy" lines because "=" must follow directly.
        /// </summary>
        public string BuscarPaperFormat(string archivo)
        {
            try
            {
                string texto = System.IO.File.ReadAllText(archivo);
                var buscaPaperFormat = System.Text.RegularExpressions.Regex.Match(texto, @"PaperFormat=(\d+)");
                var buscaPaperFormatCx = System.Text.RegularExpressions.Regex.Match(texto, @"PaperFormat\.cx=(\d+)");
                var buscaPaperFormatCy = System.Text.RegularExpressions.Regex.Match(texto, @"PaperFormat\.cy=(\d+)");

                string PaperFormat = buscaPaperFormat.Success ? buscaPaperFormat.Value : string.Empty;
                string PaperFormatCx = buscaPaperFormatCx.Success ? buscaPaperFormatCx.Value : string.Empty;
                string PaperFormatCy = buscaPaperFormatCy.Success ? buscaPaperFormatCy.Value : string.Empty;

                string PaperFormatFinal = PaperFormat + "|" + PaperFormatCx + "|" + PaperFormatCy;

                return PaperFormatFinal;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(@"Información: Error al buscar el formato del papel: " + ex.Message 
                    + "\n\nEste mensaje fue generado por una excepcion, en la funcion: BuscarPaperFormat", @"Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return string.Empty;
            }
        }

        /// <summary>
        /// Scans the default printer's paper sizes for the first one whose name contains the marker
        /// text and returns "RawKind|cx|cy". Width and height are in hundredths of an inch and are
        /// scaled by 14.4, so a width of 550 gives 7920. Returns empty when no size matches or on
        /// any error.
        /// </summary>
        public string ObtenerTipoPapel()
        {
            try
            {
                PrinterSettings settings = new PrinterSettings();
                foreach (PaperSize size in settings.PaperSizes)
                {

                    if (size.PaperName.Contains(@"MediaCartaFensatix"))
                    {
                        int cx = Convert.ToInt32(size.Width * 14.4);
                        int cy = Convert.ToInt32(size.Height * 14.4);

                        return string.Format(@"{0}|{1}|{2}", size.RawKind, cx, cy);
                    }
                }
                return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        // Redondea un numero con el numero de decimales del parametro dec
        private double Redondear(double dNumero, int iDecimales)
        {
            // No se debe aplicar mas de 9 decimales, para mitigar el error
            if (iDecimales > 9) iDecimales = 9;

            double factor = Math.Pow(10, iDecimales);
            return Math.Round(dNumero * factor) / factor;
        }

        /// <summary>
        /// Starts the program, waits until it ends and returns true; any failure to start returns
        /// false instead of throwing.
        /// </summary>
        public bool RunCommand(string program)
        {
            try
            {
                Process objProc = new Process();
                objProc.StartInfo.FileName = program;
                objProc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                objProc.Start();
                objProc.WaitForExit();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a zero-height client area and wires only the Load handler, where all the work runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NGenDocCS));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(120, 0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NGenDocCS";
            this.Text = "NGenDocCS";
            this.Load += new System.EventHandler(this.NGenDocCS_Load);
            this.ResumeLayout(false);
        }
    }
}
