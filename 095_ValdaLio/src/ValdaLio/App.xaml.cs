/*
 * Starts the application from a command-line handoff. It reads a session string through the first
 * argument, five lines from the file named by the second, and a process id from the third, loads
 * them into the static FENSATIXSession, then opens the Menu window. Bad input or any exception
 * shows an error box and exits the process. The constructor hooks the dispatcher, app-domain and
 * task-scheduler exception events and Exit, so errors and the exit time are written through
 * Logger, which is shut down last.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using System.Threading.Tasks;
using WELTETEC.SESSION;
using MITADOR.TELTETIA;
using ValdaLio.Utilities;

namespace ValdaLio
{ 
    public partial class App : Application
    {
        public App()
        {
            // Eventos globales
            this.DispatcherUnhandledException += App_DispatcherUnhandledException;
            // Receives exceptions from any thread, not only from the UI dispatcher.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            this.Exit += App_Exit;
        }

        void App_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                // Example: with only two arguments there is no process id at index 2, so the call
                // is rejected before any file is read.
                if (e.Args.Length < 3)
                {
                    MessageBox.Show("LLamado Incorrecto del programa, debe ingresar por NewFENSATIX", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    System.Environment.Exit(0);
                    App.Current.Shutdown();
                    return;
                }

                FENSATIXSession.ProcessID = e.Args[2];

                // Deja el INI.llamado activo
                BOLLA Bll = new BOLLA();
                string SirLL = Bll.CargarLlamadoDesdePath(e.Args[0]);

                // Lines are read in a fixed order: POS, Area3, Nube, Area4, Nomina. If the file
                // has fewer lines, ReadLine returns null for each missing one.
                StreamReader FileOt = new StreamReader(e.Args[1]);
                string SirPOS = FileOt.ReadLine();
                string SirArea3 = FileOt.ReadLine();
                string SirNube = FileOt.ReadLine();
                string SirArea4 = FileOt.ReadLine();
                string SirNomina = FileOt.ReadLine();
                FileOt.Close();

                // When this returns false, the else branch ends the process without deleting
                // either input file.
                if (FENSATIXSession.LoadLLAFromString(SirLL))
                {             
                        BOTBL_K_1 BOTBLK = new BOTBL_K_1();
                        // The K table is loaded with the value found under "CLAVES" in the session
                        // string just parsed, so this step depends on the check above succeeding.
                        WELTETEC.DALVIVIO.DTOTBL_K_1 objConfigEmpre = BOTBLK.Cargar(WELTETEC.SESSION.FENSATIXSession.FindKey("CLAVES"), " ");
                        WELTETEC.SESSION.FENSATIXSession.setDTOTBLK(objConfigEmpre);

                        BOTBL_Q_1 BOTBLQ = new BOTBL_Q_1();
                        WELTETEC.DALVIVIO.DTOTBL_Q_1 objConfigQ = BOTBLQ.Cargar();
                        WELTETEC.SESSION.FENSATIXSession.setDTOTBLQ(objConfigQ);

                        FENSATIXSession.LoadSessionPOSfromString(SirPOS);
                        FENSATIXSession.LoadSessionArea3fromString(SirArea3);
                        FENSATIXSession.LoadSessionNubefromString(SirNube);
                        FENSATIXSession.LoadSessionArea4fromString(SirArea4);
                        FENSATIXSession.LoadSessionNominafromString(SirNomina);

                        // The handoff files are removed only after every load succeeded, so the
                        // same arguments cannot be reused: opening the deleted second path would
                        // throw.
                        File.Delete(e.Args[0]);
                        File.Delete(e.Args[1]); 

                        Menu VentanaMenu = new Menu();
                        VentanaMenu.Show();
                    
                }
                else
                {
                    MessageBox.Show("Parametros Incorrectos al llamar a ValdaLio", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    System.Environment.Exit(0);
                    App.Current.Shutdown();
                    return;
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Error al llamar ValdaLio \n" + error.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                System.Environment.Exit(0);
                App.Current.Shutdown();
            }
        }

        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // The empty catch keeps a failing logger from throwing inside the exception handler
            // itself.
            try { Logger.Escribir("DispatcherUnhandledException|" + Environment.NewLine + e.Exception?.ToString()); } catch { }
            // Handled stays false, so the exception is only logged and then continues through the
            // normal unhandled path in WPF.
            e.Handled = false; // dejalo false para que no te esconda excepciones UI y WebView2
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try 
            {
                // ExceptionObject is typed as object and may not be an Exception. The cast then
                // gives null, and the log records that case.
                var ex = e.ExceptionObject as Exception;
                Logger.Escribir("CurrentDomain_UnhandledException|" + Environment.NewLine + (ex?.ToString() ?? "ExceptionObject=NULL"));
            } 
            catch 
            {
                // ignore
            }
        }

        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            try { Logger.Escribir("TaskScheduler_UnobservedTaskException|" + Environment.NewLine + e.Exception?.ToString()); } catch { }
            // The exception is marked observed only after it has been logged, so the runtime no
            // longer treats it as unobserved.
            e.SetObserved();
        }

        private void App_Exit(object sender, ExitEventArgs e)
        {
            // The exit line is written before Logger.Shutdown, so it is the last entry logged. A
            // failure in either call is swallowed so it cannot disturb the exit.
            try { Logger.Escribir("APP_EXIT|" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")); Logger.Shutdown(); } catch { }
        }

    }
}
