using InstaladorSetup.Utilities;
using System;
using System.Windows.Forms;
using InstaladorSetup.Forms;
using System.IO;
using InstaladorSetup.Enums;
using static InstaladorSetup.Enums.InstaladorEnum;

namespace InstaladorSetup
{
    /// <summary>
    /// Decides which window to show from marker files in the download folder; each early check ends
    /// the process with its own exit code before any window is created.
    /// </summary>
    static class Program
    {
        public static string programDownload;
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // With no arguments there is nothing to split, so the process exits before items[0] is
            // read.
            if (args.Length < 1)
            {
                Utils.ShowMsg("ERROR: Faltan parametros de entrada", MessageType.Debug);
                Environment.Exit((int)ExitCodeEnum.NoEnoughParameters);
            }

            string str = "";
            // Arguments are rejoined with spaces because a path or file name with spaces arrives
            // split across several args; the real separator is the comma.
            for (int i = 0; i < args.Length; i++)
            {
                str = str + args[i] + " ";
            }
            str = str.Trim();

            // Expects "folder,file"; with no comma items has one element and items[1] throws.
            string[] items = str.Split(',');
            Utils.ShowMsg(@"Inicio del programa InstaladorSetup", MessageType.Debug);

            string downloadInstaller = items[0]; // ruta correcta, ejemplo: ".dev\iNTERFASES-TST\x64\Download"
            programDownload = items[1]; // nombre del programa, ejemplo: "Agil_2025.1.0.1 (Build 180).exe"
            Utils.ShowMsg($"Parámetros iniciales, Carpeta descarga: { downloadInstaller }, Programa a descargar: { programDownload }", MessageType.Debug);

            if (!Directory.Exists(downloadInstaller))
            {
                Directory.CreateDirectory(downloadInstaller); // Crea la carpeta si no existe
            }

            string programPath = Path.Combine(downloadInstaller, programDownload);

            // The in-progress, lock and no-show markers have no machine name in their names, so
            // every machine sharing this folder sees them.
            string inProgressFlag = Path.Combine(downloadInstaller, "download_in_progress.flag");
            string lockFlag = Path.Combine(downloadInstaller, "download_lock.flag");
            string noMostrarMasFlag = Path.Combine(downloadInstaller, "no_mostrar_mas.flag");

            // Chequeo de ejecuciones concurrentes en la misma máquina
            string machine = Environment.MachineName;
            // Installed and install-postponed markers carry the machine name, so each machine
            // tracks its own state in the shared folder.
            string flagFile = Path.Combine(downloadInstaller, $"installed_{machine}.flag");

            // Flag para aplazamiento general
            string postponeFlag = Path.Combine(downloadInstaller, "postpone_download.flag");
            // Flag para aplazamiento de instalación EXE
            string installPostponeFlag = Path.Combine(downloadInstaller, $"postpone_install_{machine}.flag");

            // 1. Si el flag indica que NO mostrar más, salir inmediatamente
            if (File.Exists(noMostrarMasFlag))
            {
                Utils.ShowMsg("El programa no debe mostrarse más. Saliendo...", MessageType.Debug);
                Environment.Exit((int)ExitCodeEnum.NoShowMore);
            }

            // 2. Si existe aplicativo ya instalado
            if (File.Exists(flagFile))
            {
                Utils.ShowMsg("La aplicación ya está instalada. Saliendo...", MessageType.Debug);
                Environment.Exit((int)ExitCodeEnum.InstalledApplication);
            }

            // 2a. Manejo de aplazamiento específico para por máquina (instalación EXE)
            if (File.Exists(installPostponeFlag))
            {
                // An unreadable or past date is ignored and the flag stays on disk; only a future
                // or current date ends the process.
                if (DateTime.TryParse(File.ReadAllText(installPostponeFlag), out DateTime installUntil) && installUntil >= DateTime.Now)
                {
                    Utils.ShowMsg($"Instalación aplazada hasta {installUntil}. Saliendo...", MessageType.Debug);
                    Environment.Exit((int)ExitCodeEnum.InstallPostponed);
                }
            }

            // 3. Si está bloqueada por otra máquina, salir
            if (File.Exists(lockFlag) && File.ReadAllText(lockFlag) != machine)
            {
                Utils.ShowMsg("La descarga se está realizando en otra máquina. Saliendo...", MessageType.Debug);
                Environment.Exit((int)ExitCodeEnum.DownloadOtherMachine);
            }

            Form formToRun = null;

            // 4. Si ya hay descarga en progreso, abrir DownloadWindow
            if (File.Exists(inProgressFlag))
            {
                Utils.ShowMsg("Descarga en progreso detectada. Abriendo DownloadWindow...", MessageType.Debug);
                formToRun = new DownloadWindow(programPath);
            }
            // 5. Si ya existe el archivo EXE, abrir InstallWindow y no borrar el EXE
            else if (File.Exists(programPath))
            {
                Utils.ShowMsg("Archivo de instalación encontrado. Abriendo InstallWindow...", MessageType.Debug);
                formToRun = new InstallWindow(programPath);
            }
            // 6. Si hay un aplazamiento y ya se cumplió el tiempo
            else if (File.Exists(postponeFlag) && DateTime.TryParse(File.ReadAllText(postponeFlag), out DateTime postponeUntil))
            {
                if (postponeUntil >= DateTime.Now)
                {
                    Utils.ShowMsg($"Descarga aplazada hasta {postponeUntil}. Saliendo...", MessageType.Debug);
                    Environment.Exit((int)ExitCodeEnum.DownloadPostponed);
                }
                else
                {
                    // El aplazamiento terminó, mostrar MainWindow
                    File.Delete(postponeFlag);
                    Utils.ShowMsg("Descarga aplazada terminada. Abriendo MainWindow...", MessageType.Debug);
                    formToRun = new MainWindow(programPath);
                }
            }
            // 7. Si no hay nada previo, mostrar MainWindow
            else
            {
                Utils.ShowMsg("No hay descarga en progreso. Abriendo MainWindow...", MessageType.Debug);
                formToRun = new MainWindow(programPath);
            }

            if (formToRun != null)
            {
                Utils.ShowMsg($"Ejecutando ventana: {formToRun.GetType().Name}", MessageType.Debug);
                Application.Run(formToRun);
                Environment.Exit((int)ExitCodeEnum.OK);
            }
            else
            {
                Utils.ShowMsg("Error: No se seleccionó ninguna ventana para ejecutar.", MessageType.Debug);
                Environment.Exit((int)ExitCodeEnum.NoChoseWindow);
            }


        }
    }
}
