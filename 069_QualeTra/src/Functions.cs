/*
 * Collects static helpers for a Windows client: a file-handler configuration file (EXTFH.CFG),
 * printer management through the spooler API, WMI and shell tools, starting and ending processes,
 * and fetching and applying program updates from a shared folder. The update path begins with the
 * first line of FilePath.txt, which GetNetwork00BaseFromFilePath turns into a base folder. That
 * folder holds the Update and Release folders and the LOG control files. DescargarActualizate
 * fills Update through an external sync program, and AplicarActualizate unpacks its ZIPs into
 * Release; the control files mark which phase is under way. Many methods catch their own
 * exceptions, report them through Utils.ShowMsg and return false, 0, null or an empty string
 * instead of throwing.
 */
namespace QualeTra
{
    using System;
    using System.Linq;
    using System.IO;
    using System.IO.Compression; // ZipFile nativo .NET 4.5+
    using System.Diagnostics;
    using System.Threading;             // Para manejar hilos
    using System.Threading.Tasks;       // Para usar Task
    using System.Windows.Forms;         // Para Application.Run con frmCreaPapel
    using System.Drawing.Printing;      // Para imprimir
    using System.Drawing;               // Para PaperSize y dimensiones
    using QualeTra.Enums;                // Para usar ConnectorEnum
    using System.Management;            // WMI
    using QualeTra.Utilities;            // Para utilidades personalizadas
    using System.Runtime.InteropServices; // Para llamar a funciones de Print Spooler API
    using System.Collections.Generic;

    /// <summary>
    /// Stateless: it keeps no fields besides constants, so every method can be called in any order,
    /// and each call reads the file system, the spooler or the process table afresh.
    /// </summary>
    public static class Functions
    {
        private const uint PRINTER_ATTRIBUTE_SHARED = 0x00000008;
        private const uint PRINTER_ATTRIBUTE_LOCAL = 0x00000040;
        /// <summary>
        /// Information level passed to AddPrinter, telling the spooler that the buffer is a
        /// PRINTER_INFO_2 structure.
        /// </summary>
        private const uint PRINTER_LEVEL_2 = 0x00000002;      


        // Constantes de Print Spooler API
        private const uint STANDARD_RIGHTS_REQUIRED = 0x000F0000;

        // Mezclas frecuentes para PRINTER_DEFAULTS.DesiredAccess (QueryStatus/Use/Administer)
        // Nota: DO NOT mezclar con derechos de escritura.
        private const uint PRINTER_ACCESS_ADMINISTER = 0x00000004;
        private const uint PRINTER_ACCESS_USE = 0x00000008;
        /// <summary>
        /// Rights requested when RemovePrinter opens a printer. STANDARD_RIGHTS_REQUIRED includes
        /// the standard DELETE right, which DeletePrinter needs on the handle; the combined value
        /// is 0x000F000C.
        /// </summary>
        private const uint PRINTER_ALL_ACCESS = STANDARD_RIGHTS_REQUIRED | PRINTER_ACCESS_ADMINISTER | PRINTER_ACCESS_USE; // 0x000F000C

        // ------------------------- Utilidades ya migradas -------------------------
        public static string GetNetwork00BaseFromFilePath(string filePathTxtValue)
        {
            // Blank input, including the empty string that LeerArchivoTexto returns when
            // FilePath.txt is missing, is rejected here. Every caller of the update flow therefore
            // stops before touching any folder.
            if (string.IsNullOrWhiteSpace(filePathTxtValue))
                throw new ArgumentException("FilePath.txt está vacío o no es válido.");

            string normalized = filePathTxtValue.Trim().Replace('/', '\\');
            if (!normalized.EndsWith("\\")) normalized += "\\";
            // The length is checked after the trailing backslash is added. Example:
            // "X:/APPS/EMP01" becomes "X:\APPS\EMP01\" (14 characters), the first 8 are
            // "X:\APPS\", and the result is "X:\APPS\00\". An input such as "C:\a" becomes "C:\a\"
            // (5 characters) and throws.
            if (normalized.Length < 8)
                throw new InvalidOperationException("La ruta de FilePath.txt no cumple longitud mínima para aplicar la regla de 8 caracteres.");

            // Regla: primeros 8 caracteres + "00\"
            string first8 = normalized.Substring(0, 8);
            string result = first8 + "00\\";
            return result;
        }

        // Helpers estándar de rutas de trabajo
        public static string GetUpdateFolder(string base00) => Path.Combine(base00, "Update");
        public static string GetReleaseFolder(string base00) => Path.Combine(base00, "Release");
        /// <summary>
        /// Control files such as OnProgress.LOG and CtrlUpdate.LOG sit directly in base00, next to
        /// Update and Release, not inside either of them.
        /// </summary>
        public static string GetCtrlFile(string base00, string name) => Path.Combine(base00, name);

        /// <summary>
        /// Proves write access by actually creating a file: it creates the folder if needed, then
        /// opens a new file with a random name and CreateNew. Any exception, from the folder
        /// creation or the open, yields false instead of propagating.
        /// </summary>
        public static bool IsDirectoryWritableSafe(string directoryPath)
        {
            try
            {
                Directory.CreateDirectory(directoryPath);
                var probe = Path.Combine(directoryPath, Path.GetRandomFileName());
                // DeleteOnClose removes the probe file when the stream is disposed, so a
                // successful check leaves nothing behind. CreateNew guarantees the probe never
                // overwrites an existing file.
                using (new FileStream(probe, FileMode.CreateNew, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose)) { }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns the result of the write probe, not just whether the folder exists, so a
        /// read-only share counts as unavailable. With log set, success goes out as Debug and a
        /// missing write right as Error.
        /// </summary>
        public static bool EnsureDirectoryExistsSafe(string directoryPath, bool log = true)
        {
            try
            {
                Directory.CreateDirectory(directoryPath);
                bool writable = IsDirectoryWritableSafe(directoryPath);
                if (log)
                {
                    QualeTra.Utilities.Utils.ShowMsg(
                        writable
                          ? $"La carpeta {directoryPath} está disponible"
                          : $"Sin permisos de escritura en {directoryPath}",
                        writable ? ConnectorEnum.MessageType.Debug : ConnectorEnum.MessageType.Error, "");
                }
                return writable;
            }
            catch (Exception ex)
            {
                if (log) QualeTra.Utilities.Utils.ShowMsg($"Error al verificar o crear la carpeta: {ex.Message}", ConnectorEnum.MessageType.Error, "");
                return false;
            }
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task on every path, so the callers'
        /// .Wait() returns at once. Missing folders and per-item failures are not errors: they are
        /// logged at Debug level and the remaining items are still processed.
        /// </summary>
        public static Task ClearDirectoryContentsAsync(string folder, string fileToKeep = null)
        {
            try
            {
                var di = new DirectoryInfo(folder);
                if (!di.Exists) return Task.FromResult(0); // nada que borrar

                foreach (var file in di.GetFiles())
                {
                    // fileToKeep is compared case-insensitively, and only against files directly
                    // in the folder. A subfolder with the same name is still removed by the
                    // directory loop below.
                    if (!string.IsNullOrEmpty(fileToKeep) &&
                        file.Name.Equals(fileToKeep, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    try
                    {
                        // Resetting the attributes to Normal clears ReadOnly first, because
                        // FileInfo.Delete fails on read-only files.
                        file.Attributes = FileAttributes.Normal;
                        file.Delete();
                    }
                    catch (Exception exDel)
                    {
                        QualeTra.Utilities.Utils.ShowMsg($"No se pudo borrar {file.FullName}: {exDel.Message}", ConnectorEnum.MessageType.Debug,"");
                    }
                }

                // Each subfolder is deleted recursively with all its contents. A locked file
                // inside one makes that whole subfolder fail, and the error is only logged.
                foreach (var dir in di.GetDirectories())
                {
                    try { dir.Delete(true); }
                    catch (Exception exDir)
                    {
                        QualeTra.Utilities.Utils.ShowMsg($"No se pudo borrar {dir.FullName}: {exDir.Message}", ConnectorEnum.MessageType.Debug, "");
                    }
                }

                QualeTra.Utilities.Utils.ShowMsg(
                    $"Contenido de la carpeta {folder} ha sido borrado" +
                    (string.IsNullOrEmpty(fileToKeep) ? "" : $", excepto {fileToKeep}"), ConnectorEnum.MessageType.Debug,"");

                // The same completed task comes back whether or not every item was deleted, so
                // callers cannot tell a partial clean from a full one.
                return Task.FromResult(0);
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error al limpiar la carpeta: {ex.Message}", ConnectorEnum.MessageType.Debug,"");
                return Task.FromResult(0);
            }
        }

        /// <summary>
        /// Hands the string to the shell, so the default handler for its scheme or file type opens
        /// it, and the method returns without waiting. A failure to start is logged and reported as
        /// false.
        /// </summary>
        public static bool OpenUrl(string url)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(url))
                {
                    QualeTra.Utilities.Utils.ShowMsg("OpenUrl: URL vacía.", ConnectorEnum.MessageType.Error, "");
                    return false;
                }

                // Abre con el navegador/handler por defecto
                QualeTra.Utilities.Utils.ShowMsg($"Abriendo URL: {url}", ConnectorEnum.MessageType.Debug,"");
                // UseShellExecute must be true here. Without the shell, a URL is not an executable
                // and Process.Start would fail.
                Process.Start(new ProcessStartInfo { FileName = url, UseShellExecute = true });
                return true;
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error al abrir la URL '{url}':  {ex.Message}", ConnectorEnum.MessageType.Error, "");
                return false;
            }
        }
        /// <summary>
        /// Runs the text through cmd /c so shell syntax such as quoting, pipes and built-ins works.
        /// The call blocks until cmd exits, and only exit code 0 counts as success. vTipVentana 0
        /// hides the window; every other value, such as the 5 passed by LaunchNewFensatix, gives a
        /// normal window.
        /// </summary>
        public static bool EjecutaComando(string comando, int vTipVentana)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(comando))
                {
                    QualeTra.Utilities.Utils.ShowMsg("EjecutaComando: comando vacío.", ConnectorEnum.MessageType.Error, "");
                    return false;
                }

                //Tipo de ventana 0: Oculta, otro valor: Normal
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = "/c " + comando,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,

                };

                // WindowStyle and CreateNoWindow are set together from the same flag, so 0 maps to
                // hidden with no console, and anything else to a visible console.
                psi.WindowStyle = vTipVentana == 0 ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal;
                psi.CreateNoWindow = vTipVentana == 0 ? true : false;

                QualeTra.Utilities.Utils.ShowMsg($"Ejecutando comando: {comando}", ConnectorEnum.MessageType.Debug,"");
                using (var proc = Process.Start(psi))
                {
                    // Waits with no timeout. A command that starts a long-running program keeps
                    // the caller blocked until that program ends.
                    proc.WaitForExit();
                    if (proc.ExitCode == 0) return true;

                    QualeTra.Utilities.Utils.ShowMsg($"Comando terminó con código: {proc.ExitCode}", ConnectorEnum.MessageType.Error, "");
                    return false;
                }

            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error en EjecutaComando: {ex.Message}", ConnectorEnum.MessageType.Error, "");
                return false;
            }

        }

        /// <summary>
        /// Starts a program without waiting for it and without reporting a result; failures only
        /// reach the log. The shell is used so the program gets its own normal, interactive window.
        /// </summary>
        public static void ExecuteShow(string cmdLine)
        {
            try
            {

                if (string.IsNullOrWhiteSpace(cmdLine))
                {
                    QualeTra.Utilities.Utils.ShowMsg("Comando vacío en ExecuteShow.",
                        ConnectorEnum.MessageType.Error, "");
                    return;
                }

                cmdLine = cmdLine.Trim();

                // FileName = primer token (exe), Arguments = resto
                string fileName, arguments;
                // Splits at the first space only. Example: "notepad.exe C:\a.txt" gives FileName
                // "notepad.exe" and Arguments "C:\a.txt". A line with no space is used whole as
                // FileName with empty arguments. The earlier Trim ensures posSpace is never 0.
                int posSpace = cmdLine.IndexOf(" ");

                if (posSpace > 0)
                {
                    fileName = cmdLine.Substring(0, posSpace).Trim();
                    arguments = cmdLine.Substring(posSpace + 1).Trim();
                }
                else
                {
                    fileName = cmdLine;
                    arguments = "";
                }

                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = fileName,       // .exe
                    Arguments = arguments,     // parámetros
                    UseShellExecute = true,    // 🔥 Shell = interacción con usuario
                    CreateNoWindow = false,
                    WindowStyle = ProcessWindowStyle.Normal
                };

                // The Process object is not kept, so the launched program keeps running
                // independently of this one.
                Process.Start(psi);

                QualeTra.Utilities.Utils.ShowMsg($"Ejecutado: {cmdLine}",
                    ConnectorEnum.MessageType.Debug, "");
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error en ExecuteShow: {ex.Message}",
                    ConnectorEnum.MessageType.Error, "");
            }
        }

        /// <summary>
        /// Removes the EXTFH variable from both the current process environment and the user's
        /// persistent environment. Programs started afterwards by this process, and new user
        /// sessions, no longer inherit it.
        /// </summary>
        public static void BorrarRegEXTFH()
        {
            try
            {
                Environment.SetEnvironmentVariable("EXTFH", null, EnvironmentVariableTarget.Process);
                // The User target writes the user's stored environment, so the removal outlives
                // this process. Processes that are already running keep their own copy.
                Environment.SetEnvironmentVariable("EXTFH", null, EnvironmentVariableTarget.User);
                QualeTra.Utilities.Utils.ShowMsg("Variable EXTFH eliminada (proceso/usuario).", ConnectorEnum.MessageType.Debug, "");
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error al eliminar EXTFH: {ex.Message}",ConnectorEnum.MessageType.Error, "");
            }
        }

        /// <summary>
        /// Makes sure the configuration file holds the required settings, and restarts the
        /// companion program when it had to write the file. First it checks that the base folder is
        /// writable; then, if the file is missing, it writes defaults; if the file fails
        /// VerificaEXTFH, it rewrites it. It returns false only when the folder is not writable or
        /// writing throws. A file that already passes is left untouched, and true is returned.
        /// </summary>
        public static bool ProcesarEXTFH(string vPathExtfh)
        {
            string vExtfhLocal = GetExtfhPath(vPathExtfh);
            string vTestFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VFATM.txt");

            // CreaFile writes and deletes a probe in the base folder; failure means the config
            // file could not be written either. The companion process is closed before giving up.
            if (!CreaFile(vTestFile))
            {
                QualeTra.Utilities.Utils.ShowMsg("Directorio " + AppDomain.CurrentDomain.BaseDirectory +
                    " sin permisos de escritura, se requiere habilitar permisos",
                    ConnectorEnum.MessageType.Error, "");
                CloseProcessByName("Newsiigo");
                return false;
            }

            try
            {
                // Defaults EXTFH v9 en MAYÚSCULAS
                var defaultLines = BuildDefaultExtfhLinesV9(); // Print == false no se imprime

                // Si no existe EXTFH.CFG -> crear con defaults y abrir Newsiigo
                if (!File.Exists(vExtfhLocal))
                {
                    // The running companion process is killed before writing, so it cannot hold
                    // the file open. After writing, it is started again; that launch blocks until
                    // the program exits, because EjecutaComando waits.
                    CloseProcessByName("Newsiigo");
                    WriteExtfhFromDefaults(vExtfhLocal, defaultLines); // respeta Print == false (omite lineas que no se deben imprimir en estos casos)
                    LaunchNewFensatix();
                    return true;
                }

                // Si existe pero no tiene la configuración estándar v9 => reescribir e iniciar Newsiigo
                if (!VerificaEXTFH(vExtfhLocal, "9"))
                {
                    CloseProcessByName("Newsiigo");
                    // The fixed two-second pause gives the killed process time to release its
                    // handles. The loop below then polls every 100 ms until ArchivoEnUso can open
                    // the file exclusively, and only then overwrites it.
                    Thread.Sleep(2000);
                    while (ArchivoEnUso(vExtfhLocal)) Thread.Sleep(100);

                    WriteExtfhFromDefaults(vExtfhLocal, defaultLines);
                    LaunchNewFensatix();
                }

                // Si existe y ya cumple la configuración XFH9: continuar.
                return true;
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg("No es posible modificar o crear EXTFH.CFG en el directorio: " +
                    AppDomain.CurrentDomain.BaseDirectory + ". Error: " + ex.Message,
                    ConnectorEnum.MessageType.Error, "");
                return false;
            }
        }

        // 2) Función para escribir un EXTFH nuevo a partir de los valores por defecto en MAYÚSCULAS
        private static void WriteExtfhFromDefaults(string extfhPath, List<ExtfhDefLine> defaults)
        {
            // Se escribe en ASCII respetando MAYÚSCULAS de los defaults
            using (var sw = new StreamWriter(extfhPath, false, System.Text.Encoding.ASCII))
            {
                foreach (var line in defaults)
                    if(line.Print) //Si la linea esta explicitamente marcada como no imprimible se omite para evitar que quede grabada vacía en el .cfg
                         sw.WriteLine(line.Text);
            }
        }

        /// <summary>
        /// Accepts the file only when every required token appears somewhere in its non-blank,
        /// trimmed lines. Tokens may be in any order and any line, and matching is a
        /// case-insensitive substring test, so "SEQDATBUF=81920" also satisfies "SEQDATBUF=8192".
        /// WRITETHRU is not checked, so files with or without it pass.
        /// </summary>
        private static bool VerificaEXTFH(string extfhPath, string verFensatix)
        {
            if (!File.Exists(extfhPath)) return false;

            // Lines are trimmed and blank ones dropped before matching, so indentation and empty
            // lines never affect the result. A missing file has already returned false above.
            var lines = File.ReadAllLines(extfhPath)
                            .Select(s => s.Trim())
                            .Where(s => !string.IsNullOrWhiteSpace(s))
                            .ToList();

            // Comparación case-insensitive de tokens en MAYÚSCULAS
            Func<string, bool> has = token => lines.Any(l => l.IndexOf(token, StringComparison.OrdinalIgnoreCase) >= 0);

            // FILEMAXSIZE may be 4 or 8; every other token must be present as written. The
            // defaults written by WriteExtfhFromDefaults contain each of these tokens, so a
            // freshly written file passes on the next check.
            bool licOk =
                has("[XFH-DEFAULT]") &&
                has("IGNORELOCK=ON") &&
                 has("IDXFORMAT=8") &&                 // XFH9 → IDXFORMAT=8
                 (has("FILEMAXSIZE=8") || has("FILEMAXSIZE=4")) &&
                 has("INDEXCOUNT=32") &&
                 has("SEQDATBUF=8192") &&
                 has("FASTREAD=ON") &&
                 has("KEYCHECK=OFF") &&
                 has("READSEMA=OFF");

            return licOk;
        }

        // 3) Defaults EXTFH v9 en MAYÚSCULAS
        private static List<ExtfhDefLine> BuildDefaultExtfhLinesV9()
        {
            // The order here is the line order in the written file, with [XFH-DEFAULT] first as
            // the section header. WRITETHRU=ON has Print = false, so it is never written.
            var lines = new List<ExtfhDefLine>
            {
                new ExtfhDefLine { Text = "[XFH-DEFAULT]", Print = true },
                new ExtfhDefLine { Text = "IGNORELOCK=ON", Print = true },
                new ExtfhDefLine { Text = "IDXFORMAT=8", Print = true },
                new ExtfhDefLine { Text = "FILEMAXSIZE=8", Print = true },
                new ExtfhDefLine { Text = "WRITETHRU=ON", Print = false },
                new ExtfhDefLine { Text = "INDEXCOUNT=32", Print = true },
                new ExtfhDefLine { Text = "SEQDATBUF=8192", Print = true },
                new ExtfhDefLine { Text = "FASTREAD=ON", Print = true },
                new ExtfhDefLine { Text = "KEYCHECK=OFF", Print = true },
                new ExtfhDefLine { Text = "READSEMA=OFF", Print = true },
            };
            return lines;
        }

        /// <summary>
        /// One candidate configuration line; Print decides whether WriteExtfhFromDefaults emits it.
        /// </summary>
        private class ExtfhDefLine
        {
            public string Text { get; set; }
            public bool Print { get; set; }
        }

        /// <summary>
        /// An explicit non-blank path wins. Otherwise the file is EXTFH.CFG in the application's
        /// base directory, the same folder whose write access ProcesarEXTFH probes.
        /// </summary>
        private static string GetExtfhPath(string vPathExtfhParam)
        {
            if (!string.IsNullOrWhiteSpace(vPathExtfhParam)) return vPathExtfhParam;
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EXTFH.CFG");
        }
        /// <summary>
        /// Treats a file as in use when it cannot be opened for reading with FileShare.None. Any
        /// failure counts, including access denied as well as sharing violations, so a file this
        /// process may not read also reports true. A missing file reports false.
        /// </summary>
        public static bool ArchivoEnUso(string filePath)
        {
            try
            {
                if (!File.Exists(filePath)) return false;
                // Si se puede abrir con FileShare.None, no está en uso
                using (new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None)) { }
                return false;
            }
            catch (IOException) { return true; }
            catch { return true; }
        }
        /// <summary>
        /// Returns true when a file can be created at the given path, and leaves no file behind. An
        /// existing file at that path is truncated by FileMode.Create and then removed on close by
        /// DeleteOnClose.
        /// </summary>
        public static bool CreaFile(string testFilePath)
        {
            try
            {
                // Path.GetDirectoryName returns null for a root path; the base directory is then
                // created instead.
                Directory.CreateDirectory(Path.GetDirectoryName(testFilePath) ?? AppDomain.CurrentDomain.BaseDirectory);
                // Buffer size 1 and DeleteOnClose make this a pure write test: the bytes reach the
                // file and the file is deleted as the stream closes.
                using (var fs = new FileStream(testFilePath, FileMode.Create, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose))
                {
                    var bytes = System.Text.Encoding.ASCII.GetBytes("10101010");
                    fs.Write(bytes, 0, bytes.Length);
                }
                return true; // se creó y se "auto-borra" al cerrar
            }
            catch { return false; }
        }
        /// <summary>
        /// Starts the executable from the base directory only if it exists there; otherwise it logs
        /// at Debug level and does nothing. Errors are logged and never thrown to ProcesarEXTFH.
        /// </summary>
        private static void LaunchNewFensatix()
        {
            try
            {
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Newsiigo.exe");
                if (File.Exists(exe))
                {
                    QualeTra.Utilities.Utils.ShowMsg("Lanzando Newsiigo.exe...", ConnectorEnum.MessageType.Debug, "");
                    // The path is wrapped in quotes so spaces survive cmd /c. Window type 5 is not
                    // 0, so the window is normal, and the call waits for the program to exit.
                    Functions.EjecutaComando($"\"{exe}\"", 5);
                }
                else
                {
                    QualeTra.Utilities.Utils.ShowMsg("Newsiigo.exe no encontrado en la carpeta base. Se omite la ejecución.",
                        ConnectorEnum.MessageType.Debug, "");
                }
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error al lanzar Newsiigo.exe: {ex.Message}", ConnectorEnum.MessageType.Error, "");
            }
        }

        /// <summary>
        /// Writes the installed printer names, one per line, replacing any existing file and
        /// creating its folder first. With no printers installed, the file is still created, and it
        /// is empty.
        /// </summary>
        public static void CargarImpresorasFile(string outputPath)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(outputPath))
                {
                    QualeTra.Utilities.Utils.ShowMsg("Ruta de salida no especificada para CargarImpresorasFile.", ConnectorEnum.MessageType.Error, "");
                    return;
                }

                var dir = Path.GetDirectoryName(outputPath);
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);

                // The append flag is false, so the list always replaces the previous content
                // instead of adding to it.
                using (var sw = new StreamWriter(outputPath, false))
                {
                    foreach (string printer in PrinterSettings.InstalledPrinters)
                        sw.WriteLine(printer);
                }

                QualeTra.Utilities.Utils.ShowMsg($"Se generó el listado de impresoras en: {outputPath}", ConnectorEnum.MessageType.Debug,"");
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error al cargar impresoras: {ex.Message}", ConnectorEnum.MessageType.Error, "");
            }
        }
        /// <summary>
        /// Resolves the name against the installed printers, tries the spooler API, falls back to
        /// printui, and then confirms through WMI. Input such as "[Office Laser]" is trimmed and
        /// stripped of brackets to "Office Laser". The method returns nothing; an unconfirmed
        /// change ends with a Warning, not an exception.
        /// </summary>
        public static void SetDefaultPrinter(string printerName)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(printerName))
                {
                    QualeTra.Utilities.Utils.ShowMsg("SetDefaultPrinter: nombre vacío.", ConnectorEnum.MessageType.Error, "");
                    return;
                }

                // 1) Limpieza entrada
                string target = printerName.Trim().Trim('[', ']');

                // 2) Validar instaladas
                var installed = PrinterSettings.InstalledPrinters.Cast<string>().ToList();

                // 3) Búsqueda exacta (case-insensitive), y fallback por prefijo
                var resolved = installed.FirstOrDefault(p => string.Equals(p, target, StringComparison.OrdinalIgnoreCase));
                // An exact, case-insensitive match is preferred. Only without one does the prefix
                // rule apply, and it takes the first installed printer that starts with the text.
                // Example: "HP" against "HP LaserJet" and "HP Color", in that order, picks "HP
                // LaserJet".
                if (resolved == null)
                {
                    // Fallback útil cuando el AnsPrint viene abreviado
                    resolved = installed.FirstOrDefault(p => p.StartsWith(target, StringComparison.OrdinalIgnoreCase));
                }

                if (resolved == null)
                {
                    QualeTra.Utilities.Utils.ShowMsg($"SetDefaultPrinter: impresora no encontrada: {target}", ConnectorEnum.MessageType.Error, "");
                    QualeTra.Utilities.Utils.ShowMsg($"Instaladas: {string.Join(" | ", installed)}", ConnectorEnum.MessageType.Debug, "");
                    return;
                }

                // 4) Intentar primero con la API Win32 (más fiable que PrinterSettings)
                bool ok = NativePrinting.SetDefaultPrinter(resolved);
                
                if (!ok)
                {
                    // GetLastWin32Error is meaningful here because the import sets SetLastError =
                    // true; it must be read before any other native call overwrites the value.
                    int win32 = Marshal.GetLastWin32Error();
                    QualeTra.Utilities.Utils.ShowMsg($"SetDefaultPrinter falló (Win32={win32}). Intentando método alterno…", ConnectorEnum.MessageType.Debug, "");

                    // 5) Fallback para overrides por-usuario:
                    // rundll32 printui.dll,PrintUIEntry /y /n "Nombre exacto"
                    try
                    {
                        // printui's /y sets the default printer and /n names it. The resolved name
                        // is quoted so names with spaces are passed as one argument. The process
                        // is awaited, so the WMI check below sees its effect.
                        var psi = new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = "rundll32",
                            Arguments = $@"printui.dll,PrintUIEntry /y /n ""{resolved}""",
                            UseShellExecute = true, // requerido para rundll32
                            CreateNoWindow = false,
                            WindowStyle = ProcessWindowStyle.Normal
                        };
                        using (var proc = System.Diagnostics.Process.Start(psi))
                        {
                            if (proc != null) proc.WaitForExit();
                        }
                    }
                    catch (Exception exFallback)
                    {
                        QualeTra.Utilities.Utils.ShowMsg($"Fallback PrintUIEntry falló: {exFallback.Message}", ConnectorEnum.MessageType.Error, "");
                    }
                }

                // 6) Verificación funcional 

                // 6.1) Por WMI (fuente de verdad para impresora predeterminada)
                // En algunos equipos con sesión estricta, este get puede demorar un instante; reintentamos hasta 2 veces.
                string def = TryGetDefaultPrinterNameWmi();
                // Success is judged only by WMI's Default flag, not by the API result, so a call
                // that returned true but did not stick still goes on to the retry and the warning.
                if (!string.IsNullOrEmpty(def) && string.Equals(def, resolved, StringComparison.OrdinalIgnoreCase))
                {
                    QualeTra.Utilities.Utils.ShowMsg($"Impresora predeterminada establecida: {resolved}", ConnectorEnum.MessageType.Debug, "");
                    return;
                }

                // Reintento corto por si el SO tarda un poquito en publicar “Default”
                System.Threading.Thread.Sleep(500);
                // A single retry after 500 ms. If WMI still reports another printer, or none, def
                // holds that value for the warning.
                def = TryGetDefaultPrinterNameWmi();
                if (!string.IsNullOrEmpty(def) && string.Equals(def, resolved, StringComparison.OrdinalIgnoreCase))
                {
                    QualeTra.Utilities.Utils.ShowMsg($"Impresora predeterminada establecida: {resolved}", ConnectorEnum.MessageType.Debug, "");
                    return;
                }

                // 6.2) Aviso no bloqueante si sigue sin poder confirmar
                QualeTra.Utilities.Utils.ShowMsg(
                    $"No se pudo confirmar el cambio de impresora predeterminada. Actual: {def ?? "(desconocida)"}",
                    ConnectorEnum.MessageType.Warning, "");

                // Pista adicional para el operador
                QualeTra.Utilities.Utils.ShowMsg(
                    "Sugerencia: Desactivar 'Windows administra mi impresora predeterminada' en Configuración > Dispositivos > Impresoras.",
                    ConnectorEnum.MessageType.Debug, "");
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error al establecer impresora: {ex.Message}", ConnectorEnum.MessageType.Error, "");
            }
        }

        // --- Utilidades privadas nuevas ---
        private class PrinterWmiProps
        {
            /// <summary>
            /// Values copied from one Win32_Printer instance; a missing WMI property becomes an
            /// empty string, never null.
            /// </summary>
            public string PortName;
            public string DriverName;
            public string PrintProcessor;
            public string ShareName;
        }

        /// <summary>
        /// Scans every Win32_Printer instance and returns the first whose name matches
        /// case-insensitively. It returns null when there is no match or when WMI fails, so
        /// CreateMirrorPrinter cannot tell those two cases apart.
        /// </summary>
        private static PrinterWmiProps GetPrinterPropertiesWmi(string printerName)
        {
            try
            {
                var scope = new ManagementScope(@"\\.\root\cimv2");
                var q = new SelectQuery("SELECT Name, PortName, DriverName, PrintProcessor, ShareName FROM Win32_Printer");
                using (var searcher = new ManagementObjectSearcher(scope, q))
                using (var col = searcher.Get())
                {
                    foreach (ManagementObject mo in col)
                    {
                        var name = (mo["Name"] ?? "").ToString();
                        // The name comparison is case-insensitive, so "office laser" finds "Office
                        // Laser". Only the first match is returned.
                        if (string.Equals(name, printerName, StringComparison.OrdinalIgnoreCase))
                        {
                            return new PrinterWmiProps
                            {
                                PortName = (mo["PortName"] ?? "").ToString(),
                                DriverName = (mo["DriverName"] ?? "").ToString(),
                                PrintProcessor = (mo["PrintProcessor"] ?? "").ToString(),
                                ShareName = (mo["ShareName"] ?? "").ToString() // cuando está Shared
                            };
                        }
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Returns the host part of a UNC-style printer name, and an empty string for local names.
        /// Example: "\\PRINTSRV\Laser" splits into "", "", "PRINTSRV", "Laser", so parts[2] is
        /// "PRINTSRV".
        /// </summary>
        private static string ExtractServerFromPrinterName(string name)
        {
            // Admite "\\SERVIDOR\Impresora"
            if (string.IsNullOrWhiteSpace(name)) return "";
            if (name.StartsWith(@"\\"))
            {
                // Formato UNC de servidor compartido
                var parts = name.Split('\\');
                // A name of just "\\" splits into three empty parts; the empty check then sends it
                // to the local branch.
                if (parts.Length >= 3 && !string.IsNullOrEmpty(parts[2])) return parts[2];
            }
          
            return ""; // Todo lo demás queda local
        }

        /// <summary>
        /// Overwrites the answer file with one line of text. Write failures are swallowed, so the
        /// boolean result of CreateMirrorPrinter is the only outcome a caller can rely on.
        /// </summary>
        private static void WriteAnswer(string path, string text)
        {
            try
            {
                // Encoding.UTF8 makes StreamWriter emit a byte-order mark before the text.
                using (var sw = new StreamWriter(path, false, System.Text.Encoding.UTF8))
                {
                    sw.WriteLine(text);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the trimmed name of the first printer WMI flags as default, or null when none is
        /// flagged or the query fails. SetDefaultPrinter relies on null meaning "unknown".
        /// </summary>
        private static string TryGetDefaultPrinterNameWmi()
        {
            try
            {
                var scope = new ManagementScope(@"\\.\root\cimv2");
                var q = new SelectQuery("SELECT Name, Default FROM Win32_Printer WHERE Default = TRUE");
                using (var searcher = new ManagementObjectSearcher(scope, q))
                using (var col = searcher.Get())
                {
                    foreach (ManagementObject mo in col)
                    {
                        var name = (mo["Name"] ?? "").ToString();
                        // The Default flag and the name are checked again after the WQL filter, so
                        // an instance with an empty name is skipped instead of returned.
                        if (mo["Default"] != null && (bool)mo["Default"] && !string.IsNullOrWhiteSpace(name))
                            return name.Trim();
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Creates a local printer with a fixed name that prints through the source printer's
        /// share, reusing its driver and print processor. The result goes to the answer file as
        /// "OK", "NC" when the source is not shared, or an error text that may include a Win32
        /// code; the return value is true only for "OK".
        /// </summary>
        public static bool CreateMirrorPrinter(string sourcePrinterName, string answerFilePath)
        {
            string sAnswer = "";
            try
            {
                // Leer propiedades de la impresora
                var props = GetPrinterPropertiesWmi(sourcePrinterName);
                if (props == null)
                {
                    sAnswer = "Error al crear impresora espejo (impresora fuente no encontrada)";
                    WriteAnswer(answerFilePath, sAnswer);
                    return false;
                }

                // Validar Shared
                if (string.IsNullOrWhiteSpace(props.ShareName))
                {
                    sAnswer = "NC";
                    WriteAnswer(answerFilePath, sAnswer);
                    return false;
                }

                // Construir Port de red apuntando a \\Server\Share
                var server = ExtractServerFromPrinterName(sourcePrinterName);
                // A UNC source keeps its server; a local source uses this machine's name. Example:
                // "\\PRINTSRV\Laser" shared as "LaserShr" gives "\\PRINTSRV\LaserShr". A local
                // printer shared as "Lsr" on machine PC01 gives "\\PC01\Lsr".
                var networkPort = string.IsNullOrWhiteSpace(server)
                    ? @"\\" + Environment.MachineName + @"\" + props.ShareName
                    : @"\\" + server + @"\" + props.ShareName;

                // Crear impresora local espejo con el mismo driver (PRINTER_INFO_2)
                var info = new PRINTER_INFO_2
                {
                    pServerName = null,
                    pPrinterName = "Fensatix",
                    pShareName = "Fensatix",
                    pPortName = networkPort,   // apunta a la fuente remota (impresión real)
                    pDriverName = props.DriverName,
                    pComment = "Impresora para Fensatix",
                    pLocation = "Equipo " + networkPort,
                    pDevMode = IntPtr.Zero,
                    pSepFile = null,
                    pPrintProcessor = string.IsNullOrWhiteSpace(props.PrintProcessor) ? "WinPrint" : props.PrintProcessor,
                    pDatatype = "RAW",
                    pParameters = null,
                    pSecurityDescriptor = IntPtr.Zero,
                    Attributes = PRINTER_ATTRIBUTE_LOCAL,
                    Priority = 0,
                    DefaultPriority = 0,
                    StartTime = 0,
                    UntilTime = 0,
                    Status = 0,
                    cJobs = 0,
                    AveragePPM = 0
                };

                // A null server name creates the printer on the local machine. Level 2 matches the
                // PRINTER_INFO_2 layout passed by reference.
                IntPtr hPrinter = Winspool.AddPrinter(null, PRINTER_LEVEL_2, ref info);
                if (hPrinter != IntPtr.Zero)
                {
                    // The returned handle is only needed as a success marker, so it is closed at
                    // once, so it cannot leak a spooler handle.
                    Winspool.ClosePrinter(hPrinter);
                    sAnswer = "OK";
                    WriteAnswer(answerFilePath, sAnswer);
                    return true;
                }
                else
                {
                    // Read immediately after AddPrinter fails, while the error code from that call
                    // is still current.
                    int err = Marshal.GetLastWin32Error();
                    sAnswer = "Error al crear impresora espejo " + err.ToString();
                    WriteAnswer(answerFilePath, sAnswer);
                    return false;
                }
            }
            catch (Exception ex)
            {
                sAnswer = "Error al crear impresora espejo: " + ex.Message;
                WriteAnswer(answerFilePath, sAnswer);
                return false;
            }
        }



        //Elimina una impresora instalada en Windows por su nombre visible.
        public static bool RemovePrinter(string printerDisplayName)
        {
            // Deletes a printer by its display name through the spooler: it opens a handle, calls
            // DeletePrinter, and closes the handle in finally on every path. Each failure is
            // logged and returns false.
            if (string.IsNullOrWhiteSpace(printerDisplayName))
            {
                QualeTra.Utilities.Utils.ShowMsg("RemovePrinter: nombre de impresora vacío.", ConnectorEnum.MessageType.Error, "");
                return false;
            }

            IntPtr hPrinter = IntPtr.Zero;
            try
            {
                // 1) Intentar con PRINTER_DEFAULTS (más robusto)
                var pd = new PRINTER_DEFAULTS
                {
                    pDatatype = "RAW",
                    pDevMode = IntPtr.Zero,
                    DesiredAccess = PRINTER_ALL_ACCESS
                };

                // The first attempt asks for full access, which includes the delete right
                // DeletePrinter requires.
                bool opened = Winspool.OpenPrinter(printerDisplayName, out hPrinter, ref pd);

                // 2) Fallback: OpenPrinter con pDefault=NULL
                if (!opened)
                {                  
                    // The second attempt passes no defaults, so the spooler grants whatever access
                    // the caller normally gets. DeletePrinter may then fail with an access error,
                    // which is reported below.
                    opened = Winspool.OpenPrinter(printerDisplayName, out hPrinter, IntPtr.Zero);
                }

                // Both the return value and the handle are checked, so a zero handle is never
                // passed to DeletePrinter.
                if (!opened || hPrinter == IntPtr.Zero)
                {
                    QualeTra.Utilities.Utils.ShowMsg($"RemovePrinter: no fue posible abrir la impresora '{printerDisplayName}'.", ConnectorEnum.MessageType.Error, "");
                    return false;
                }

                // 3) Borrar la impresora (esto mata su cola y elimina la "conexión" del spooler)
                if (!Winspool.DeletePrinter(hPrinter))
                {
                    int err = Marshal.GetLastWin32Error();
                    QualeTra.Utilities.Utils.ShowMsg($"RemovePrinter: DeletePrinter falló. Código: {err}", ConnectorEnum.MessageType.Error, "");
                    return false;
                }

                QualeTra.Utilities.Utils.ShowMsg($"Impresora '{printerDisplayName}' eliminada correctamente.", ConnectorEnum.MessageType.Debug,"");
                return true;
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error en RemovePrinter: {ex.Message}", ConnectorEnum.MessageType.Error, "");
                return false;
            }
            finally
            {
                // Runs after success, failure and exceptions alike, so the handle is always
                // released. Errors from closing are ignored so they cannot replace the method's
                // result.
                if (hPrinter != IntPtr.Zero)
                {
                    try { Winspool.ClosePrinter(hPrinter); } catch { /* noop */ }
                }
            }
        }

        // Crea una tarea programada del sistema operativo usando schtasks.exe
        public static bool CrearTareaSO_SCHTASK(string nombreTarea, string triggerSwitches, string programa, string argumentos)
        {
            try
            {
                // Registers a task through schtasks.exe with /F, so an existing task with the same
                // name is replaced. A blank name or program is rejected; blank trigger switches
                // default to a daily run at 02:00. The result is true only when schtasks exits
                // with 0.
                if (string.IsNullOrWhiteSpace(nombreTarea) || string.IsNullOrWhiteSpace(programa))
                {
                    QualeTra.Utilities.Utils.ShowMsg("CrearTareaSO_SCHTASK: parámetros insuficientes.", ConnectorEnum.MessageType.Error, "");
                    return false;
                }

                // Disparador por defecto: diario a las 02:00
                if (string.IsNullOrWhiteSpace(triggerSwitches))
                    triggerSwitches = "/SC DAILY /ST 02:00";

                // The program path is always quoted, and the trimmed arguments follow after a
                // space. Example: "C:\App\x.exe" with "-run" gives "\"C:\App\x.exe\" -run".
                string comandoTarea = $"\"{programa}\"";
                if (!string.IsNullOrWhiteSpace(argumentos))
                    comandoTarea += " " + argumentos.Trim();

                string tarea = nombreTarea.Replace("\"", "");
                // Quotes are removed from the task name so it stays a single quoted token. The
                // whole task command then goes through EscapeArgument as the /TR value, because
                // schtasks expects it as one argument.
                string schArgs = $"/Create /TN \"{tarea}\" /TR {EscapeArgument(comandoTarea)} {triggerSwitches} /F";

                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = "schtasks.exe",
                    Arguments = schArgs,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                QualeTra.Utilities.Utils.ShowMsg($"Creando tarea programada con: schtasks {schArgs}", ConnectorEnum.MessageType.Debug, "");
                using (var proc = Process.Start(psi))
                {
                    // Both streams are read to the end before WaitForExit, so the process can
                    // finish writing. Only standard error is logged on failure.
                    string salida = proc.StandardOutput.ReadToEnd();
                    string error = proc.StandardError.ReadToEnd();
                    proc.WaitForExit();

                    if (proc.ExitCode == 0)
                    {
                        QualeTra.Utilities.Utils.ShowMsg("Tarea creada correctamente.", ConnectorEnum.MessageType.Debug, "");
                        return true;
                    }

                    QualeTra.Utilities.Utils.ShowMsg($"Error creando tarea: {error}", ConnectorEnum.MessageType.Error, "");
                    return false;
                }
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error en CrearTareaSO_SCHTASK: {ex.Message}", ConnectorEnum.MessageType.Error, "");
                return false;
            }
        }

        // Encierra un argumento entre comillas si aún no lo está
        private static string EscapeArgument(string arg)
        {
            // Blank input becomes an empty quoted pair, so /TR still gets a value.
            if (string.IsNullOrWhiteSpace(arg)) return "\"\"";
            // A string already wrapped in exactly one pair of quotes is returned unchanged.
            // Example: "\"C:\App\x.exe\"" passes through as is, because its only inner quote is
            // the last character.
            if (arg.Length > 1 && arg.StartsWith("\"") && arg.EndsWith("\"") && arg.IndexOf('"', 1) == arg.Length - 1) return arg;
            // Everything else is wrapped in quotes, with inner quotes escaped as \". Example:
            // "\"C:\App\x.exe\" -run" becomes "\"\\\"C:\App\x.exe\\\" -run\"".
            return "\"" + arg.Replace("\"", "\\\"") + "\"";
        }

        // Estructuras para PRINTER_INFO_2
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct PRINTER_INFO_2
        {
            /// <summary>
            /// The field order and types must match the native PRINTER_INFO_2 exactly, because
            /// Sequential layout maps them by position. Strings are marshaled as UTF-16 pointers
            /// through CharSet.Unicode.
            /// </summary>
            public string pServerName;
            public string pPrinterName;
            public string pShareName;
            public string pPortName;
            public string pDriverName;
            public string pComment;
            public string pLocation;
            public IntPtr pDevMode;
            public string pSepFile;
            public string pPrintProcessor;
            public string pDatatype;
            public string pParameters;
            public IntPtr pSecurityDescriptor;
            public uint Attributes;
            public uint Priority;
            public uint DefaultPriority;
            public uint StartTime;
            public uint UntilTime;
            public uint Status;
            public uint cJobs;
            public uint AveragePPM;
        }

        //Estructuras para PRINTER_DEFAULTS (para OpenPrinter con DesiredAccess)
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct PRINTER_DEFAULTS
        {
            /// <summary>
            /// Mirrors the native PRINTER_DEFAULTS. DesiredAccess sets the rights of the handle
            /// OpenPrinter returns.
            /// </summary>
            public string pDatatype;
            public IntPtr pDevMode;
            public uint DesiredAccess;
        }

        // Winspool Native Methods expandido
        internal static class Winspool
        {
            /// <summary>
            /// All imports use the Unicode entry points and SetLastError = true, so callers can
            /// read Marshal.GetLastWin32Error after a failure.
            /// </summary>
            [DllImport("winspool.drv", EntryPoint = "AddPrinter", CharSet = CharSet.Unicode, SetLastError = true)]
            public static extern IntPtr AddPrinter(string pName, uint Level, ref PRINTER_INFO_2 pPrinter);

            [DllImport("winspool.drv", EntryPoint = "ClosePrinter", CharSet = CharSet.Unicode, SetLastError = true)]
            public static extern bool ClosePrinter(IntPtr hPrinter);

            // Sobrecargas confiables de OpenPrinter
            [DllImport("winspool.drv", EntryPoint = "OpenPrinter", CharSet = CharSet.Unicode, SetLastError = true)]
            public static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, ref PRINTER_DEFAULTS pDefault);

            /// <summary>
            /// The IntPtr overload allows a null default pointer, which the ref struct overload
            /// cannot express.
            /// </summary>
            [DllImport("winspool.drv", EntryPoint = "OpenPrinter", CharSet = CharSet.Unicode, SetLastError = true)]
            public static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

            // Borrar impresora
            [DllImport("winspool.drv", EntryPoint = "DeletePrinter", CharSet = CharSet.Unicode, SetLastError = true)]
            public static extern bool DeletePrinter(IntPtr hPrinter);
        }


        // ========================================================================
        // Helpers nativos para “predeterminada” (robusta en Windows 10/11)
        // ========================================================================
        internal static class NativePrinting
        {
            /// <summary>
            /// CharSet.Auto binds to the Unicode export on current Windows. The boolean result is
            /// what SetDefaultPrinter checks before falling back.
            /// </summary>
            [DllImport("winspool.drv", EntryPoint = "SetDefaultPrinter",
                CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool SetDefaultPrinter(string pszPrinter);
        }
        /// <summary>
        /// Provides a window handle that is on top but invisible, to serve as dialog owner, so a
        /// dialog opened from a process with no visible window appears in front of other windows.
        /// </summary>
        public class TopMostWindow : IWin32Window
        {
            public IntPtr Handle { get; private set; }

            /// <summary>
            /// Builds a borderless form with zero opacity that is kept out of the taskbar; Load
            /// moves it far off-screen before it can paint.
            /// </summary>
            public TopMostWindow()
            {
                var f = new Form
                {
                    ShowInTaskbar = false,
                    FormBorderStyle = FormBorderStyle.None,
                    StartPosition = FormStartPosition.Manual,
                    Opacity = 0.0,
                    TopMost = true
                };

                // Colócalo MUY lejos y evita el primer repintado visible
                f.Load += (s, e) => { f.Left = -20000; f.Top = -20000; };
                // Show forces the native window handle to be created; Hide right after keeps it
                // invisible while the handle stays valid.
                f.Show();     // crea el HWND
                f.Hide();     // lo oculta de inmediato

                // The handle is read after Hide; hiding does not destroy the native window, so the
                // handle remains usable as an owner.
                Handle = f.Handle;
            }
        }

        /// <summary>
        /// Returns the chosen folder path, or an empty string when the user cancels or the dialog
        /// throws, so callers test for empty instead of catching.
        /// </summary>
        public static string BrowseForFolder(string description, string initialPath = null)
        {
            try
            {
                using (var dlg = new FolderBrowserDialog())
                {
                    dlg.Description = description;
                    dlg.ShowNewFolderButton = true; // como en VFP
                    if (!string.IsNullOrWhiteSpace(initialPath) && Directory.Exists(initialPath))
                        dlg.SelectedPath = initialPath;

                    // The owner handle comes from an invisible TopMost window, which brings the
                    // folder dialog in front of other applications.
                    var owner = new TopMostWindow();      
                    DialogResult res = dlg.ShowDialog(owner);
                    if (res == DialogResult.OK)
                        return dlg.SelectedPath;

                    return string.Empty; // devuelve vacío si Cancelan
                }
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error en BrowseForFolder: {ex.Message}",
                    ConnectorEnum.MessageType.Error, "");
                return string.Empty;
            }
        }

        //Mata procesos por nombre.
        //Aceptar 'miapp' o 'miapp.exe'.
        //Termina todas las instancias con ese nombre.
        public static void KillProcessesByName(string processName)
        {
            // Kills every process whose name matches the normalized key, so "app" and "app.exe"
            // are treated alike. Each kill failure is logged and the loop goes on; the final count
            // includes only processes whose Kill call succeeded.
            try
            {
                string key = NormalizeProcessKey(processName);
                if (string.IsNullOrEmpty(key))
                {
                    QualeTra.Utilities.Utils.ShowMsg("KillProcesses: nombre vacío.", ConnectorEnum.MessageType.Error, "");
                    return;
                }

                // The direct lookup runs first. The full scan below, with a case-insensitive
                // compare, runs only when it finds nothing.
                var procs = Process.GetProcessesByName(key);
                if (procs == null || procs.Length == 0)
                {
                    procs = Process.GetProcesses()
                                   .Where(p => NameEquals(p.ProcessName, key))
                                   .ToArray();
                }

                if (procs.Length == 0)
                {
                    QualeTra.Utilities.Utils.ShowMsg($"No se encontraron procesos {(processName)}.", ConnectorEnum.MessageType.Debug, "");
                    return;
                }

                int killed = 0;
                foreach (var p in procs)
                {
                    try
                    {
                        p.Kill();                
                        // Waits up to 5 seconds for each process to end. The wait result is
                        // ignored, so a process still exiting is counted as terminated.
                        p.WaitForExit(5000);       
                        killed++;
                        QualeTra.Utilities.Utils.ShowMsg($"Proceso {p.ProcessName} (PID {p.Id}) terminado.", ConnectorEnum.MessageType.Debug, "");
                    }
                    catch (Exception exP)
                    {
                        QualeTra.Utilities.Utils.ShowMsg($"No se pudo terminar {p.ProcessName}({p.Id}): {exP.Message}",
                            ConnectorEnum.MessageType.Debug, "");
                    }
                }

                QualeTra.Utilities.Utils.ShowMsg($"Procesos '{processName}' terminados: {killed}", ConnectorEnum.MessageType.Debug, "");
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error en KillProcesses: {ex.Message}", ConnectorEnum.MessageType.Error, "");
            }
        }

        //
        //Busca procesos por nombre y retorna el PID del primero encontrado.
        //Aceptar con o sin .exe
        //Retorna siempre int.
        //Si no hay procesos o hay error, retorna 0.
        public static int SearchProcessID(string processName)
        {
            // Uses the same two-step lookup as KillProcessesByName but only reads. It returns the
            // first PID found, or 0 for a blank name, no match or an error. Every match is logged,
            // so duplicates are visible even though only one PID is returned.
            try
            {
                string key = NormalizeProcessKey(processName);
                if (string.IsNullOrEmpty(key))
                {
                    QualeTra.Utilities.Utils.ShowMsg("SearchProcessID: nombre vacío.", ConnectorEnum.MessageType.Error, "");
                    return 0;
                }

                var procs = Process.GetProcessesByName(key);
                if (procs == null || procs.Length == 0)
                {
                    procs = Process.GetProcesses()
                                   .Where(p => NameEquals(p.ProcessName, key))
                                   .ToArray();
                }

                if (procs.Length == 0)
                {
                    QualeTra.Utilities.Utils.ShowMsg($"No se encontraron procesos con nombre '{processName}'.", ConnectorEnum.MessageType.Debug, "");
                    return 0;
                }

                foreach (var p in procs)
                    QualeTra.Utilities.Utils.ShowMsg($"Encontrado: {p.ProcessName} (PID {p.Id})", ConnectorEnum.MessageType.Debug, "");

                // With several instances, the PID returned depends on the order in which the
                // process list was enumerated.
                return procs[0].Id; // primer PID encontrado
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error en SearchProcessID: {ex.Message}", ConnectorEnum.MessageType.Error, "");
                return 0;
            }
        }

        /// <summary>
        /// Returns the trimmed name without one trailing ".exe", compared case-insensitively, or an
        /// empty string for blank input. Example: "App.EXE" gives "App", and "app.exe.exe" gives
        /// "app.exe".
        /// </summary>
        private static string NormalizeProcessKey(string nameOrExe)
        {
            if (string.IsNullOrWhiteSpace(nameOrExe)) return string.Empty;
            string key = nameOrExe.Trim();
            if (key.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                key = key.Substring(0, key.Length - 4);
            return key;
        }

        /// <summary>
        /// Null on either side is treated as an empty string, so the comparison never throws.
        /// </summary>
        private static bool NameEquals(string a, string b)
        {
            return string.Equals(a ?? string.Empty, b ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Kills all processes with the given name and waits up to 5 seconds for each. Failures per
        /// process are logged at Debug level, and blank input returns silently. Unlike
        /// KillProcessesByName, there is no fallback scan and no count.
        /// </summary>
        public static void CloseProcessByName(string processBaseName)
        {
            if (string.IsNullOrWhiteSpace(processBaseName)) return;
            // GetFileNameWithoutExtension removes any last extension, not only ".exe". Example:
            // "tool.exe" gives "tool", but "my.app" gives "my".
            string baseName = Path.GetFileNameWithoutExtension(processBaseName);

            var procs = Process.GetProcessesByName(baseName);
            foreach (var p in procs)
            {
                try
                {
                    p.Kill();
                    p.WaitForExit(5000);
                }
                catch (Exception ex)
                {
                    QualeTra.Utilities.Utils.ShowMsg($"No se pudo cerrar {p.ProcessName}({p.Id}): {ex.Message}", ConnectorEnum.MessageType.Debug, "");
                }
            }
        }




        //#########################################################################
        //Funciones para crear Papel y Display
        //#########################################################################

        // FUNCION UNIFICADA PARA CREAR PAPEL
        public static void CreaPapel()
        {      
            // Application.Run starts a message loop on the calling thread and blocks until the
            // form closes. It cannot run on a thread that already has a message loop; that
            // exception would be caught and logged here.
            try
            {
                Application.EnableVisualStyles();
                var frm = new frmCreaPapel();
                frm.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
                // The form's icon is extracted from the running executable, so the window shows
                // the same icon as the program.
                Application.Run(frm);
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error abriendo frmCreaPapel: {ex.Message}",
                    ConnectorEnum.MessageType.Error, "");
            }
        }


        /// <summary>
        /// Same pattern as CreaPapel. SetCompatibleTextRenderingDefault must be called before any
        /// window is created on the thread, so it comes before the form is built.
        /// </summary>
        public static void CreaDisplay()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                var frm = new QualeTra.Display.frmCreaDisplay();
                frm.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
                Application.Run(frm);
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error abriendo configuración de display: {ex.Message}",
                    ConnectorEnum.MessageType.Error, "");
            }
        }

        /// <summary>
        /// Download phase of the update. It writes its own timestamped log, needs the sync
        /// executable in the base folder, and derives base00 from FilePath.txt. OnProgress.LOG in
        /// base00 means a download is already running, and CtrlUpdate.LOG means the apply phase is
        /// running; either one prevents a new download. Otherwise it marks progress, empties
        /// Update, and runs the sync program to completion.
        /// </summary>
        public static void DescargarActualizate()
        {
            StreamWriter logWriter = null;

            try
            {
                string logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
                // The timestamp goes down to milliseconds, so each call gets its own log file
                // instead of appending to an earlier one.
                string logFileName = "QualeTra_" + DateTime.Now.ToString("yyyyMMdd-HHmmssfff") + ".log";
                logWriter = QualeTra.Utilities.Utils.CreateFileTrace(logFileName, logDir);

                QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "== INICIO DescargarActualizate ==");

                // Verificar que SyncFENSATIX.exe exista en el directorio actual
                string sPathfile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyncFENSATIX.exe");
                QualeTra.Utilities.Utils.WriteFileTrace(logWriter, $"Verificando SyncFENSATIX.exe en: {sPathfile}");

                if (!File.Exists(sPathfile))
                {
                    QualeTra.Utilities.Utils.ShowMsg($"No se encontró el programa: {sPathfile}", ConnectorEnum.MessageType.Debug, "");
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "SyncFENSATIX.exe no encontrado. DescargarActualizate finaliza.");
                    return;
                }

                // FilePath.txt -> 00\
                // Bases: 00\Update (descarga / control descarga)  y 00\Release (aplicar / control aplicar)
                string filePathTxt = LeerArchivoTexto("FilePath.txt");
                QualeTra.Utilities.Utils.WriteFileTrace(logWriter, $"FilePath.txt = '{filePathTxt}'");

                // An empty or too short FilePath.txt throws here. The catch below logs it, and
                // nothing is created or cleared.
                string base00 = GetNetwork00BaseFromFilePath(filePathTxt);           // ...\00
                string updateFolder = GetUpdateFolder(base00); // ...\00\Update
                QualeTra.Utilities.Utils.WriteFileTrace(logWriter, $"Rutas: base00='{base00}', Update='{updateFolder}'");

                // Verificar/crear carpeta Update para separarla del área de publicación.
                bool vOpenUpdate = EnsureDirectoryExistsSafe(updateFolder, true);

                if (!vOpenUpdate)
                {
                    QualeTra.Utilities.Utils.ShowMsg($"Error al asegurar la existencia del directorio: {updateFolder}", ConnectorEnum.MessageType.Debug, "");
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, $"EnsureDirectoryExistsSafe falló: {updateFolder}");
                    return;
                }

                // Archivos de control vecinos
                string onprogressFile = GetCtrlFile(base00, "OnProgress.LOG");
                string ctrlUpdateFile = GetCtrlFile(base00, "CtrlUpdate.LOG");
                QualeTra.Utilities.Utils.WriteFileTrace(logWriter,
                    $"Archivos de control: OnProgress='{onprogressFile}', CtrlUpdate='{ctrlUpdateFile}'");

                // The control files are checked in order: OnProgress.LOG wins over CtrlUpdate.LOG,
                // and only when both are missing does a new download start.
                if (File.Exists(onprogressFile))
                {
                    QualeTra.Utilities.Utils.ShowMsg("Se están descargando los programas Actualizados de FENSATIX en tu máquina", ConnectorEnum.MessageType.Debug, "");
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "Detectado OnProgress.LOG: descarga ya en progreso.");
                }
                else if (File.Exists(ctrlUpdateFile))
                {
                    QualeTra.Utilities.Utils.ShowMsg("Se están copiando los programas de 00\\Update a 00\\Release", ConnectorEnum.MessageType.Debug, "");
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "Detectado CtrlUpdate.LOG: ya en fase de copiado (Aplicar).");
                    VerificarError();
                }
                else
                {
                    // The marker is written before Update is cleared, so a second call started
                    // during the download sees OnProgress.LOG and does not start another.
                    CrearArchivoTexto(onprogressFile, "Inicio Proceso Descarga de Archivo de FENSATIX");
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, $"Limpiando carpeta Update: {updateFolder}");
                    // Update is emptied completely, with no file kept, so AplicarActualizate's ZIP
                    // count reflects only what this download brings.
                    ClearDirectoryContentsAsync(updateFolder).Wait();
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "Ejecutando SyncFENSATIX.exe ...");

                    // Blocks until the sync program exits, so the Update folder is complete when
                    // control continues.
                    ExecuteProgram(sPathfile);

                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "SyncFENSATIX.exe finalizó. VerificarError()...");
                    VerificarError();
                }

                QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "== FIN DescargarActualizate ==");
            }
        
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"ERROR Generado en la función DescargarActualizate: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
                QualeTra.Utilities.Utils.WriteFileTrace(logWriter, $"EXCEPCION: {ex}");
            }
            finally
            {
                // The log is flushed and closed on every exit path, including the early returns
                // inside try.
                if (logWriter != null)
                {
                    logWriter.Flush();
                    logWriter.Close();
                }
            }
        }


        /// <summary>
        /// Apply phase. It checks both folders, empties Release except FECHAACT.CFG, and sets
        /// CtrlUpdate.LOG while working. It requires exactly the expected number of ZIPs in Update
        /// and extracts each into Release, then checks that none of the extracted files is empty.
        /// On any failure it runs the setup program found in Update elevated. Each return after the
        /// ZIP check goes through ManejarArchivosDeControl, which replaces CtrlUpdate.LOG with
        /// CtrlQualeTra.LOG.
        /// </summary>
        public static void AplicarActualizate()
        {
            StreamWriter logWriter = null;

            try
            {
                string logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
                string logFileName = "QualeTra-" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss-fff") + ".log";
                logWriter = QualeTra.Utilities.Utils.CreateFileTrace(logFileName, logDir);

                QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "== INICIO AplicarActualizate ==");

                string filePathTxt = LeerArchivoTexto("FilePath.txt");
                // Covers both a missing FilePath.txt, which gives an empty string, and an empty
                // one, which gives null from LeerArchivoTexto.
                if (string.IsNullOrEmpty(filePathTxt))
                {
                    QualeTra.Utilities.Utils.ShowMsg("No se encontró el archivo FilePath.txt", ConnectorEnum.MessageType.Error, "");
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "FilePath.txt no encontrado; se aborta AplicarActualizate.");
                    return;
                }

                string base00 = GetNetwork00BaseFromFilePath(filePathTxt);   // ...\00
                string updateFolder = GetUpdateFolder(base00); // ...\00\Update
                string releaseFolder = GetReleaseFolder(base00); // ...\00\Release

                QualeTra.Utilities.Utils.WriteFileTrace(logWriter, $"Rutas: base00='{base00}', Update='{updateFolder}', Release='{releaseFolder}'");

                bool vOpenUpdate = EnsureDirectoryExistsSafe(updateFolder);

                if (!vOpenUpdate)
                {
                    QualeTra.Utilities.Utils.ShowMsg($"Error al asegurar la existencia del directorio: {updateFolder}", ConnectorEnum.MessageType.Error, "");
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, $"EnsureDirectoryExistsSafe(Update) = false");
                    return;
                }
                bool vOpenRelease = EnsureDirectoryExistsSafe(releaseFolder);
                if (!vOpenRelease)
                {
                    QualeTra.Utilities.Utils.ShowMsg($"Error al asegurar la existencia del directorio: {releaseFolder}", ConnectorEnum.MessageType.Error, "");
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, $"EnsureDirectoryExistsSafe(Release) = false");
                    return;
                }

                // --- Desempaquetar desde Update hacia Release (como en VFP) ---
                QualeTra.Utilities.Utils.ShowMsg($"Se inicia descompresión de archivos en {releaseFolder}", ConnectorEnum.MessageType.Debug, "");

                // Limpiar Release salvo FECHAACT.CFG
                QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "Limpiando Release (excepto FECHAACT.CFG)...");
                // Release must be emptied before extraction, because ZipFile.ExtractToDirectory
                // throws when a target file already exists. FECHAACT.CFG is kept so that Release
                // still has it if Update has none to copy.
                ClearDirectoryContentsAsync(releaseFolder, "FECHAACT.CFG").Wait();

                string ctrlUpdateFile = GetCtrlFile(base00, "CtrlUpdate.LOG");
                //Verificar si existe el archivo CtrlUpdate.LOG en la carpeta 00
                VerificarYEliminarArchivo(ctrlUpdateFile);
                // Deleting first and then writing means CtrlUpdate.LOG always holds this run's
                // timestamp. DescargarActualizate treats the file as the sign that the apply phase
                // is under way.
                CrearArchivoTexto(ctrlUpdateFile, "Inicio Proceso de descompresión de 00\\Update a 00\\Release");

                // --- ZIPs en Update ---
                var zipFiles = Directory.GetFiles(updateFolder, "*.zip");
                // A missing or non-positive setting falls back to 13, so the check below always
                // compares against a positive number.
                int iCanZip = QualeTra.Utilities.AppConfigUtils.GetGlobalSettingInteger("ExpectedZipCount");

                // si no hay config válida, usar default 13
                if (iCanZip <= 0) iCanZip = 13;

                QualeTra.Utilities.Utils.WriteFileTrace(logWriter,
                    $"ZIPs encontrados: {zipFiles.Length}, esperados: {iCanZip}");

                // The count must be exact. With 13 expected, both 12 and 14 ZIPs take the fallback
                // path, and nothing is extracted.
                if (!(zipFiles.Length == iCanZip))
                {
                    QualeTra.Utilities.Utils.ShowMsg($"Error: No estan todos los archivos ZIP en la carpeta fuente {updateFolder}", ConnectorEnum.MessageType.Debug, "");
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "Faltan ZIPs. Intentando fallback FensatixReleaseSetup*...");
                    ExecuteProgramOnFailure(updateFolder);
                    ManejarArchivosDeControl(filePathTxt);
                    return;
                }

                foreach (string zipFile in zipFiles)
                {
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, $"Descomprimiendo: {zipFile}");
                    // The first ZIP that fails to extract stops the loop; files already extracted
                    // from earlier ZIPs stay in Release.
                    if (!ExtractZipFile(zipFile, releaseFolder))
                    {
                        QualeTra.Utilities.Utils.WriteFileTrace(logWriter, $"Error al descomprimir '{zipFile}'. Fallback FensatixReleaseSetup*...");
                        ExecuteProgramOnFailure(updateFolder);
                        ManejarArchivosDeControl(filePathTxt);
                        return;
                    }
                }

                // Esperar un momento (TimeDelay) para asegurar que los archivos estén disponibles
                int timeDelay = QualeTra.Utilities.AppConfigUtils.GetGlobalSettingInteger("TimeDelay");
                // TimeDelay is read in milliseconds; zero or a negative value skips the pause.
                if (timeDelay > 0)
                {
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, $"Delay post-descompresión: {timeDelay} ms");
                    Thread.Sleep(timeDelay);
                }

                // Verificar que todos los archivos de la carpeta hayan sido descomprimidos (tamaño mayor que 0) // Usar Task para realizar esto de manera asincrónica
                QualeTra.Utilities.Utils.ShowMsg($"Inicia verificacion de archivos descomprimidos con cero(0) Bytes.", ConnectorEnum.MessageType.Debug, "");
                QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "Verificando archivos descomprimidos != 0 bytes...");
                // .Result blocks this thread until the background check finishes. Exceptions
                // inside it are already turned into false, so nothing is thrown here.
                if (!VerifyDecompressedFilesAsync(releaseFolder).Result)
                {
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "Verificación fallida; fallback FensatixReleaseSetup*...");
                    ExecuteProgramOnFailure(updateFolder);
                    ManejarArchivosDeControl(filePathTxt);
                    return;
                }

                // --- Copiar FECHAACT.CFG (si existe en Update) a Release ---
                string cfgSrc = Path.Combine(updateFolder, "FECHAACT.CFG");
                string cfgDst = Path.Combine(releaseFolder, "FECHAACT.CFG");
                if (File.Exists(cfgSrc))
                {
                    // The overwrite flag replaces the FECHAACT.CFG kept from the earlier clean. A
                    // missing source only logs and does not make the update fail.
                    File.Copy(cfgSrc, cfgDst, true);
                    QualeTra.Utilities.Utils.ShowMsg("Archivo FECHAACT.CFG copiado exitosamente.", ConnectorEnum.MessageType.Debug, "");
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "FECHAACT.CFG copiado OK.");
                }
                else
                {
                    QualeTra.Utilities.Utils.ShowMsg($"Error: El archivo FECHAACT.CFG no existe en la carpeta: {updateFolder}", ConnectorEnum.MessageType.Debug, "");
                    QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "FECHAACT.CFG no existe en Update.");
                }

                // On success too, the control files are switched last, so CtrlUpdate.LOG
                // disappears only after Release is complete.
                ManejarArchivosDeControl(filePathTxt);

                QualeTra.Utilities.Utils.WriteFileTrace(logWriter, "== FIN AplicarActualizate ==");
            }
         
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"ERROR Generado en la función AplicarActualizate: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
                QualeTra.Utilities.Utils.WriteFileTrace(logWriter, $"EXCEPCION: {ex}");
            }
            finally
            {
                if (logWriter != null)
                {
                    logWriter.Flush();
                    logWriter.Close();
                }
            }
        }

        /// <summary>
        /// Takes the FilePath.txt content, not a path, and from it rebuilds base00. It removes
        /// CtrlUpdate.LOG and writes CtrlQualeTra.LOG to mark the end of the apply phase. Any
        /// error, including an invalid base path, is logged at Debug level and not thrown.
        /// </summary>
        public static void ManejarArchivosDeControl(string sFileDatos)
        {
            try
            {
                // Base 00 (envía FilePath.txt, retorna ...\00\)
                string base00 = GetNetwork00BaseFromFilePath(sFileDatos);

                string sFileControl = GetCtrlFile(base00, "CtrlUpdate.LOG");
                VerificarYEliminarArchivo(sFileControl);

                sFileControl = GetCtrlFile(base00, "CtrlQualeTra.LOG");
                // CtrlQualeTra.LOG is overwritten on each run, so it holds only the time of the
                // most recent end of the apply phase.
                CrearArchivoTexto(sFileControl, "Termino proceso de descompresión de 00\\Update a 00\\Release");
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error al manejar los archivos de control: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
            }
        }

        /// <summary>
        /// Deletes the file if present; a missing file is not an error, and a failed delete is
        /// logged at Debug level but not thrown.
        /// </summary>
        public static void VerificarYEliminarArchivo(string archivoControl)
        {
            try
            {
                if (File.Exists(archivoControl))
                {
                    File.Delete(archivoControl);
                }
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error al eliminar el archivo: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
            }
        }
        /// <summary>
        /// Returns only the first line of the file, read from the base directory unless vPath is
        /// given. A missing file gives an empty string, while an existing empty file gives null,
        /// because FirstOrDefault finds no line.
        /// </summary>
        public static string LeerArchivoTexto(string vArchivo, string vPath = "")
        {
            // Si vPath está vacío, se utiliza el directorio actual
            vPath = string.IsNullOrEmpty(vPath) ? AppDomain.CurrentDomain.BaseDirectory : vPath;
            vArchivo = Path.Combine(vPath, vArchivo);

            // ReadLines reads lazily, so only the first line is read and the file is closed once
            // it is returned.
            return File.Exists(vArchivo) ? File.ReadLines(vArchivo).FirstOrDefault() : string.Empty;
        }

        /// <summary>
        /// Replaces the file with a single line, "[yyyy-MM-dd HH:mm:ss] ==&gt; " followed by the
        /// text. There is no catch, so a write failure reaches the caller.
        /// </summary>
        public static void CrearArchivoTexto(string vArchivo, string vTexto)
        {
            // Crea o sobrescribe el archivo
            using (var writer = new StreamWriter(vArchivo, false))
            {
                writer.WriteLine($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] ==> {vTexto}");
            }
        }

        /// <summary>
        /// Runs an existing program through the shell and waits for it to end. It returns false
        /// only when the file is missing or the start throws; any exit code counts as success.
        /// </summary>
        public static bool ExecuteProgram(string sPathfile)
        {
            try
            {
                if (!File.Exists(sPathfile)) return false;

                QualeTra.Utilities.Utils.ShowMsg($"Ejecuta el programa {sPathfile}", ConnectorEnum.MessageType.Debug, "");

                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = sPathfile,
                    UseShellExecute = true,
                    RedirectStandardOutput = false,        // no capturamos salida
                    CreateNoWindow = true
                };

                using (var proc = Process.Start(psi))
                {
                    // An unbounded wait, so the caller stays blocked as long as the program runs.
                    proc.WaitForExit();
                    return true;
                }
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error al ejecutar el programa {sPathfile}: {ex.Message}",ConnectorEnum.MessageType.Debug, "");
                return false;
            }
        }
        /// <summary>
        /// Starts the program with the runas verb, which asks Windows for elevation. If the user
        /// declines, Process.Start throws and the method returns false. After the program exits, it
        /// sleeps for TimeDelay milliseconds before returning true.
        /// </summary>
        public static bool ExecuteProgramRunAs(string sPathfile, string arguments)
        {
            try
            {
                if (!File.Exists(sPathfile)) return false;

                QualeTra.Utilities.Utils.ShowMsg($"Ejecuta el programa {sPathfile} con privilegios de administrador y argumentos: {arguments}", ConnectorEnum.MessageType.Debug, "");


                // Ejecutar el programa con privilegios de administrador
                var proc = Process.Start(new ProcessStartInfo
                {
                    FileName = sPathfile,
                    Arguments = arguments,
                    UseShellExecute = true,               // Requerido para usar Verb
                    Verb = "runas",                       // Ejecutar como administrador
                    RedirectStandardOutput = false,
                    CreateNoWindow = true
                });

                try
                {
                    proc.WaitForExit();
                    // A negative TimeDelay other than -1 makes Thread.Sleep throw, and the outer
                    // catch turns that into false. The value -1 waits forever.
                    Thread.Sleep(Convert.ToInt32(QualeTra.Utilities.AppConfigUtils.GetGlobalSettingInteger("TimeDelay")));
                    return true;
                }
                finally
                {
                    if (proc != null) proc.Dispose();
                }

             
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error al ejecutar el programa {sPathfile} con privilegios de administrador: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
                return false;
            }
        }






        // Función para verificar errores
        public static void VerificarError()
        {
        }

        // NUEVO: Extraer un archivo ZIP (usa ZipFile nativo)
        private static bool ExtractZipFile(string zipFile, string destinationFolder)
        {
            try
            {
                // Creates the destination if needed, and throws when an entry's target file
                // already exists. Two ZIPs with the same entry path therefore fail on the second.
                ZipFile.ExtractToDirectory(zipFile, destinationFolder);
                return true;
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error al descomprimir {zipFile}: {ex.Message}", ConnectorEnum.MessageType.Debug,"");
                return false;
            }
        }

        // Función asíncrona para verificar los archivos descomprimidos (usa PLINQ)
        private static Task<bool> VerifyDecompressedFilesAsync(string folder)
        {
            // Runs the check on the thread pool and returns its outcome; every exception inside is
            // turned into false, so the task never faults.
            return Task.Run(() =>
            {
                try
                {
                    var dirInfo = new DirectoryInfo(folder);
                    // Searches Release recursively and skips every file named FECHAACT.CFG at any
                    // depth. That file is kept across cleans and is not a product of extraction.
                    var decompressedFiles = dirInfo
                        .GetFiles("*", SearchOption.AllDirectories)
                        .Where(file => !file.Name.Equals("FECHAACT.CFG", StringComparison.OrdinalIgnoreCase))
                        .ToArray();

                    if (!decompressedFiles.Any())
                    {
                        QualeTra.Utilities.Utils.ShowMsg("Error: No se encontraron archivos descomprimidos.", ConnectorEnum.MessageType.Debug, "");
                        return false;
                    }

                    // LINQ paralelo real
                    bool allNonZero = decompressedFiles
                        .AsParallel()
                        .All(file => file.Length > 0);

                    // A Release folder with no files fails earlier; here, one empty file is enough
                    // to fail the whole check.
                    if (!allNonZero)
                    {
                        QualeTra.Utilities.Utils.ShowMsg("Error: Se encontraron archivos descomprimidos con cero(0) Bytes.", ConnectorEnum.MessageType.Debug, "");
                    }

                    return allNonZero;
                }
                catch (Exception ex)
                {
                    QualeTra.Utilities.Utils.ShowMsg($"Error al verificar los archivos descomprimidos: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
                    return false;
                }
            });
        }

        // Función para ejecutar el programa en caso de fallo (ejecutamos FensatixReleaseSetup*.exe en la carpeta 00\Update)
        private static bool ExecuteProgramOnFailure(string sourceFolder)
        {
            // Takes the first file matching FensatixReleaseSetup*.exe in Update. With several
            // matches, which one wins depends on the order GetFiles returns them in. With none, it
            // logs and returns false without running anything.
            var exeFile = Directory.GetFiles(sourceFolder, "FensatixReleaseSetup*.exe").FirstOrDefault();
            if (exeFile == null)
            {
                QualeTra.Utilities.Utils.ShowMsg($"No se encontró un archivo FensatixReleaseSetup*.exe en la carpeta: {sourceFolder}", ConnectorEnum.MessageType.Debug, "");
                return false;
            }

            // Ejecutar con parámetro /closeparam
            bool result = ExecuteProgramRunAs(exeFile, "/closeparam");
            // Success here means only that the elevated setup program started and exited; its exit
            // code is not checked.
            if (!result)
            {
                QualeTra.Utilities.Utils.ShowMsg("Error al ejecutar el programa FensatixReleaseSetup en el manejo de fallos.",ConnectorEnum.MessageType.Debug, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ejecuta un programa o comando asociado (shell execute) para que se abra en su ventana normal.
        /// </summary>
        /// <param name="programa">Ruta completa del ejecutable (.exe) o archivo/tipo registrado (ej: .txt, .pdf, .html).</param>
        /// <param name="parametros">Parámetros o argumentos opcionales.</param>
        /// <returns>True si se inició el proceso correctamente; false si ocurrió un error.</returns>
        public static bool EjecutaAplicacion(string programa, string parametros = "")
        {
            try
            {
                if (string.IsNullOrWhiteSpace(programa))
                {
                    QualeTra.Utilities.Utils.ShowMsg("EjecutaAplicacion: programa vacío.", ConnectorEnum.MessageType.Error, "");
                    return false;
                }

                // The "open" verb with shell execution lets documents and URLs open in their
                // associated application, not only executables.
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = programa,
                    Arguments = parametros ?? "",
                    UseShellExecute = true,  // 🔥 Shell = interacción con usuario
                    WindowStyle = ProcessWindowStyle.Normal,
                    Verb = "open"
                };

                QualeTra.Utilities.Utils.ShowMsg($"Ejecutando aplicación: {programa} {parametros}", ConnectorEnum.MessageType.Debug, "");

                // Returns without waiting. Disposing the Process object only releases this side's
                // handle; the started application keeps running. Process.Start can return null
                // when the shell reuses an existing process, and the using block accepts null.
                using (Process.Start(psi))
                {
                    // No se espera WaitForExit → la app queda interactuando con el usuario.
                    return true;
                }
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg($"Error en EjecutaAplicacion: {ex.Message}", ConnectorEnum.MessageType.Error, "");
                return false;
            }
        }

    }
}
