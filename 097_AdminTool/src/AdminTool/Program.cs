/*
 * Entry point that attaches to the parent console, asks UIFactory for an interface chosen from the
 * command-line arguments, and runs it with the same arguments. A duplicate-instance exception ends
 * the program silently, and any other failure shows an error dialog.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AdminTool {
    /// <summary>
    /// The main class.
    /// </summary>
    internal class Program {

        [DllImport("kernel32", SetLastError = true)]
        static extern bool AttachConsole(int dwProcessId);
        /// <summary>
        /// -1 asks Windows for the console of the parent process. The result is ignored, so a
        /// launch without one still continues.
        /// </summary>
        static int ATTACH_PARENT_CONSOLE = -1;

        [STAThread]
        private static void Main(string[] args) 
        {
            // always attach parent console to enable dumping CLI output
            AttachConsole(ATTACH_PARENT_CONSOLE);
            Console.WriteLine("Launching CES Admin Tool");

            // Any non-null value, even an empty one, appends the stack trace to the error dialog.
            string enableStackTrace = Environment.GetEnvironmentVariable("CES_STACK_TRACE");
            try {
                UIFactory uif = new UIFactory();
                IAdminInterface gui = uif.GetUserInterface(args);
                gui.Execute(args);
            } catch (DuplicateApplicationExpcetion) {
                return;
            } catch (Exception ex) {
                MessageBox.Show(Properties.Resources.strErrContactMF + ex.Message +
                        "\n" +
                        (enableStackTrace == null ? "" : ex.StackTrace), Properties.Resources.strErrFailToLaunch,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
    }
}
