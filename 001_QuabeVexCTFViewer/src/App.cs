/*
 * Stores the startup command-line arguments in a static array that the main window later reads.
 */
using QuabeVex.CTF.Viewer;

namespace QuabeVex.CTF.Viewer
{
    public partial class App : System.Windows.Application
    {
        public static string[] Args;

        private void Application_Startup(object sender, System.Windows.StartupEventArgs e)
        {
            Args = e.Args;
        }
    }
}
