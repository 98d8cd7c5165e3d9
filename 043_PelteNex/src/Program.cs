using System;
using System.Windows.Forms;

namespace PelteNex
{
    static class Program
    {
        /// <summary>
        /// PelteNex.exe [log.xml]: without a log the local machine is collected; with one the
        /// saved log is shown.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(args.Length > 0 ? new MainForm(args[0]) : new MainForm());
        }
    }
}
