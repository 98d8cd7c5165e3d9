using System;
using System.Windows.Forms;

namespace ConnectionEditor2
{
    static class Program
    {
        /// <summary>
        /// Start of the ADO.NET Connection Editor window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ConEditor2());
        }
    }
}
