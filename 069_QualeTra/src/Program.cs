/*
 * Parses one command line into an action, an option and a parameter, runs the matching operation
 * and ends the process through Environment.Exit. Main joins all arguments with spaces, splits the
 * text on "¬" if that character is present or on commas otherwise, and passes the first three
 * pieces to EjecutaAccion. EjecutaAccion lowercases the action and dispatches it to Functions,
 * DisplayManager or UrlsNoticias. A stopwatch started at entry is stopped, and its time optionally
 * shown, by ShowTimeProcess just before each exit. Exceptions thrown by an action become a message
 * and an ExitCodeEnum value through ShowErrorAndExit, while the other paths exit with
 * ExitCodeEnum.OK.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using QualeTra.Utilities;
using static QualeTra.Enums.ConnectorEnum;

namespace QualeTra
{
    internal class Program
    {
        /// <summary>
        /// Read once from the PauseOnExit app setting; when true, ShowErrorAndExit waits for Enter
        /// on the console before exiting, while the successful exits in Main never pause.
        /// </summary>
        public static bool pauseOnExit;
        /// <summary>
        /// Controls whether ShowTimeProcess shows the elapsed time; like pauseOnExit, a missing or
        /// unparsable setting yields false.
        /// </summary>
        public static bool bShowTimeProcess;
        /// <summary>
        /// Created and started at the top of Main, before any branch, because ShowTimeProcess calls
        /// Stop on it on every exit path and would fail if it were still null.
        /// </summary>
        public static Stopwatch sw;

        /// <summary>
        /// Single-threaded apartment is needed by the Windows Forms message boxes and folder dialog
        /// shown from the actions.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            pauseOnExit = AppConfigUtils.GetGlobalSettingBoolean("PauseOnExit");
            bShowTimeProcess = AppConfigUtils.GetGlobalSettingBoolean("ShowTimeProcess");

            sw = new Stopwatch();
            sw.Start();
            // Leer el argumento único y dividirlo por coma
            string input = string.Join(" ", Environment.GetCommandLineArgs().Skip(1)).Trim();

            // Arguments are rejoined with single spaces, so the text is split again below by its
            // own separators rather than by the way the shell grouped it; an empty or blank
            // command line falls to CreaPapel.
            if (string.IsNullOrWhiteSpace(input))
            {
                // Caso CreaPapel sin parámetros → se asume ejecución directa
                try
                {
                    Functions.CreaPapel();
                }
                catch (Exception ex)
                {
                    // The failure is only shown, and the process still exits with ExitCodeEnum.OK
                    // below.
                    Utils.ShowMsg($"Error al ejecutar CreaPapel por defecto: {ex.Message}", MessageType.Error);
                }

                ShowTimeProcess();
                // Environment.Exit ends the process here, so the parsing below never runs for an
                // empty command line.
                Environment.Exit(ExitCodeEnum.OK.GetHashCode());
            }

            // "¬" takes priority over commas, which lets the parameter itself contain commas:
            // "creatarea¬1¬user,pass,ruta,true" gives accion "creatarea", opcion "1" and parametro
            // "user,pass,ruta,true".
            if (input.Contains("¬"))
            {
                var parts = input.Split('¬');
                string accion = parts.Length > 0 ? parts[0].Trim() : string.Empty;
                string opcion = parts.Length > 1 ? parts[1].Trim() : string.Empty;
                // Any piece after the third is ignored, and missing pieces become empty strings.
                string parametro = parts.Length > 2 ? parts[2].Trim() : string.Empty;

                EjecutaAccion(accion, opcion, parametro);
                ShowTimeProcess();
                Environment.Exit(ExitCodeEnum.OK.GetHashCode());
            }
            else
            {
                // Without "¬", every comma starts a new piece, so "display,imprimir,Hola, mundo"
                // yields parametro "Hola" and the text after the last comma is dropped.
                string[] parts = input.Split(',').Select(p => p.Trim()).ToArray();

                if (parts.Length < 1)
                    ShowErrorAndExit("ERROR: Formato de parámetros no reconocido.", ExitCodeEnum.NoEnoughParameters);
                else
                {
                    string accion = parts[0];
                    string opcion = parts.Length > 1 ? parts[1].Trim() : string.Empty;
                    string parametro = parts.Length > 2 ? parts[2].Trim() : string.Empty;

                    EjecutaAccion(accion, opcion, parametro);
                    ShowTimeProcess();
                    Environment.Exit(ExitCodeEnum.OK.GetHashCode());
                }
            }
        }

        /// <summary>
        /// Action names are matched case-insensitively; any exception escaping a case reaches the
        /// handlers at the end, which end the process through ShowErrorAndExit.
        /// </summary>
        private static void EjecutaAccion(string vAccion, string vOpcion, string vParam)
        {
            if (string.IsNullOrWhiteSpace(vAccion))
            {
                // Debug messages appear only when the ShowDebugMessages setting is true, so this
                // path is normally silent.
                Utils.ShowMsg("Sin acción; no hay trabajo que ejecutar.", MessageType.Debug);
                return;
            }

            try
            {
                switch (vAccion.ToLowerInvariant())
                {
                    // ---- Comandos de Fensatix ----

                    case "llamaurl":
                        {
                            // Opción 1: UrlPrincipal, 2: UrlPreguntas, 99: URL del tercer parámetro
                            string url = QualeTra.Utilities.UrlsNoticias.UrlPrincipal; // valor por defecto
                            // The option is compared exactly; an unknown option, or "99" with an
                            // empty parameter, keeps the UrlPrincipal default. Reading a
                            // UrlsNoticias field decrypts it on first use, so a failure there is
                            // handled by the generic catch below.
                            if (!string.IsNullOrWhiteSpace(vOpcion))
                            {
                                switch (vOpcion)
                                {
                                    case "1": url = QualeTra.Utilities.UrlsNoticias.UrlPrincipal; break;
                                    case "2": url = QualeTra.Utilities.UrlsNoticias.UrlPreguntas; break;
                                    case "99":
                                        if (!string.IsNullOrWhiteSpace(vParam)) url = vParam.Trim();
                                        break;
                                }
                            }
                            Functions.OpenUrl(url);
                            break;
                        }
                    case "display":
                        {
                            // The option is trimmed and lowercased, so "Mostrar" and " MOSTRAR"
                            // both match, and "parametros" is turned into "mostrar" before the
                            // switch.
                            string op = (vOpcion ?? "").Trim().ToLowerInvariant();
                            if (op == "parametros") op = "mostrar"; // alias

                            // This inner handler turns display errors into a message only, so
                            // unlike other actions they never reach the outer catch and the
                            // process still exits with ExitCodeEnum.OK.
                            try
                            {
                                switch (op)
                                {
                                    case "mostrar":
                                        Functions.CreaDisplay();
                                        break;

                                    case "guardar":
                                        Display.DisplayManager.SaveFromCommand(vParam ?? "");
                                        Utils.ShowMsg("Parámetros de Display guardados.", MessageType.Debug);
                                        break;

                                    case "imprimir":
                                        // PrintLine reports failure through its return value,
                                        // which is why the result is checked here.
                                        if (!Display.DisplayManager.PrintLine(vParam ?? ""))
                                            Utils.ShowMsg("No se pudo imprimir en el display.", MessageType.Error);
                                        break;

                                    default:
                                        Utils.ShowMsg("Display: opción no reconocida. Use Mostrar | Parametros | Guardar | Imprimir.", MessageType.Warning);
                                        break;
                                }
                            }
                            catch (Exception dex)
                            {
                                Utils.ShowMsg("Error en Display: " + dex.Message, MessageType.Error);
                            }

                            break;
                        }


                    case "creapapel":
                        {
                            Functions.CreaPapel();
                            break;
                        }

                    case "creatarea":
                        {
                            // vOpcion = "1"; vParam = "user,pass,rutaTarea,esMedianoche"
                            if (vOpcion == "1" && !string.IsNullOrWhiteSpace(vParam))
                            {
                                // The four values are split on commas, so they must arrive through
                                // the "¬" form of the command line; fewer than four shows an
                                // error, extra ones are ignored, and any option other than "1"
                                // does nothing.
                                var parts = vParam.Split(',').Select(s => s.Trim()).ToArray();
                                if (parts.Length >= 4)
                                    Functions.CrearTareaSO_SCHTASK(parts[0], parts[1], parts[2], parts[3]);
                                else
                                    Utils.ShowMsg("CreaTarea: parámetros insuficientes.", MessageType.Error);
                            }
                            break;
                        }

                    case "ejecutarhide":
                        {
                            // vOpcion = comando interno; modo oculto (0)
                            Functions.EjecutaComando(vOpcion, 0);
                            break;
                        }

                    // The option wins over the parameter when both are given; adicionarimpresora
                    // below calls ExecuteShow the same way.
                    case "ejecutarshow":
                        {
                            // Para EjecutarShow primero mira vOpcion y como segunda opcion el vParam.
                            if (!string.IsNullOrWhiteSpace(vOpcion))
                                Functions.ExecuteShow(vOpcion);
                            else if (!string.IsNullOrWhiteSpace(vParam))
                                Functions.ExecuteShow(vParam);
                            else
                                Utils.ShowMsg("EjecutarShow requiere un comando.", MessageType.Error);
                            break;
                        }

                    case "verificaextfh":
                        {
                            // vOpcion = "3"; vParam = "" (aquí vParam no se usa)
                            if (vOpcion == "3")
                            {
                                // Runs only for option "3"; BorrarRegEXTFH runs before
                                // ProcesarEXTFH, and the EXTFH.CFG path is built from the
                                // application base directory, not the working directory.
                                Functions.BorrarRegEXTFH();

                                string rutaCFG = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EXTFH.CFG");
                                Functions.ProcesarEXTFH(rutaCFG);
                            }
                            break;
                        }

                    case "obtenerimpresoras":
                        {
                            // Firma actual: CargarImpresorasFile(string vOpcion)
                            Functions.CargarImpresorasFile(vOpcion);
                            break;
                        }

                    case "adicionarimpresora":
                        {
                            // Usa prefer vOpcion; si no, vParam
                            if (!string.IsNullOrWhiteSpace(vOpcion))
                                Functions.ExecuteShow(vOpcion);
                            else if (!string.IsNullOrWhiteSpace(vParam))
                                Functions.ExecuteShow(vParam);
                            else
                                Utils.ShowMsg("AdicionarImpresora requiere un comando.", MessageType.Error);
                            break;
                        }

                    case "establecerimpresora":
                        {
                            // vOpcion: nombre de la impresora a poner por defecto.
                            Functions.SetDefaultPrinter(vOpcion);
                            break;
                        }

                    case "impresoraespejo":
                    {
                        Functions.CreateMirrorPrinter(vOpcion, vParam);
                        break;
                    }

                    // ------  Actualizate / Aplicar actualización  ------
                    case "update":
                        {
                            // Matching is case-insensitive and accepts two spellings each for
                            // downloading and for applying; an InvalidOperationException thrown
                            // from here is mapped by the handler below.
                            string op = (vOpcion ?? string.Empty).ToLowerInvariant();
                            if (op == "actualizate" || op == "descargaractualizate")
                                Functions.DescargarActualizate();
                            else if (op == "aplicaractualizacion" || op == "aplicaractualizate")
                                Functions.AplicarActualizate();
                            else
                                Utils.ShowMsg("Update: opción inválida (use Actualizate/AplicarActualizacion).", MessageType.Error);
                            break;
                        }

                    case "browseforfolder":
                        {
                            // A null or empty result is reported as cancellation.
                            string selectedPath = Functions.BrowseForFolder("Seleccione una carpeta...", null);
                            if (!string.IsNullOrEmpty(selectedPath))
                                Utils.ShowMsg("Carpeta seleccionada: " + selectedPath, MessageType.Debug);
                            else
                                Utils.ShowMsg("Operación cancelada o sin selección.", MessageType.Debug);
                            break;
                        }

                    case "killprocesses":
                        {
                            // KillProcesses recibe vOpcion
                            Functions.KillProcessesByName(vOpcion);
                            break;
                        }

                    case "searchprocessid":
                        {
                            // Esta busca el ID del proceso por el nombre que esta dentro del vOpcion
                            int pid = Functions.SearchProcessID(vOpcion);
                            // A result of zero or less is reported as not found.
                            if (pid > 0)
                                Utils.ShowMsg("PID encontrado: " + pid, MessageType.Debug);
                            else
                                Utils.ShowMsg("Proceso no encontrado: " + vOpcion, MessageType.Debug);
                            break;
                        }

                    default:
                        // An unknown action is not an error: it shows a Debug message and the
                        // process still exits with ExitCodeEnum.OK.
                        Utils.ShowMsg("Acción no reconocida o UI no disponible: " + vAccion, MessageType.Debug);
                        break;
                }
            }
            catch (InvalidOperationException ex)
            {
                // Error esperado si no se encontró FensatixReleaseSetup.exe o falló el setup
                var msg = ex.Message ?? string.Empty;
                // An InvalidOperationException whose message contains this marker exits with
                // NoSetupFound (17), any other one with FileOpenError (11); this catch must stay
                // before catch (Exception), which would otherwise take these exceptions.
                if (msg.Contains("NO_SETUP_AVAILABLE_OR_RUN_FAILED"))
                {
                    ShowErrorAndExit("No se encontró o no se pudo ejecutar FensatixReleaseSetup*.exe", ExitCodeEnum.NoSetupFound);
                }
                else
                {
                    // Cualquier otro caso inválido también falla limpio
                    ShowErrorAndExit("Operación inválida durante el proceso de actualización", ExitCodeEnum.FileOpenError);
                }
            }
            catch (Exception ex)
            {
                // Exceptions of every other type, from any case except display, exit with
                // FileOpenError.
                ShowErrorAndExit("Error no controlado: " + ex.Message, ExitCodeEnum.FileOpenError);
            }
        }

        /// <summary>
        /// Shows the message as an Error, which ShowMsg always displays whatever ShowAllMessages
        /// says, optionally pauses, reports the time and exits; without an explicit code it uses
        /// InvalidArguments (2).
        /// </summary>
        private static void ShowErrorAndExit(string message, ExitCodeEnum exit = ExitCodeEnum.InvalidArguments)
        {
            Utils.ShowMsg(message, MessageType.Error);
            // The pause comes before the timer is stopped, so a reported time includes the wait at
            // the prompt.
            if (pauseOnExit)
            {
                Console.WriteLine("Presione <Enter> para continuar... ");
                Console.ReadLine();
            }
            ShowTimeProcess();
            // The process ends here, so control never returns to EjecutaAccion or Main after this
            // call.
            Environment.Exit(exit.GetHashCode());
        }

        /// <summary>
        /// Muestra el tiempo total que tardo todo el proceso
        /// </summary>
        private static void ShowTimeProcess()
        {
            // The timer is stopped even when the time is not shown; each call site is followed by
            // Environment.Exit, so this runs once per run.
            sw.Stop();

            if (bShowTimeProcess)
            {
                // Shown as a Debug message, so it also needs ShowDebugMessages; 1.5 seconds prints
                // as 00:00:01.500, and the backslashes escape the colons and the dot in the custom
                // TimeSpan format.
                Utils.ShowMsg($"Tiempo total de ejecución: {sw.Elapsed:hh\\:mm\\:ss\\.fff}", MessageType.Debug);
            }
        }
    }
}
