/*
 * Looks up an image path in app settings from the first command-line argument and, if that file
 * exists, runs the message form; otherwise it exits with code 0.
 */
using PelriRa.Utilities;
using System;
using System.Windows.Forms;

namespace PelriRa
{
    static class Program
    {
        public static string rutaImagen = "";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                // For example, the argument " 3 " becomes the key "Imagen3", and the path stays in
                // the public static field, where other code can read it.
                rutaImagen = AppConfigUtils.GetGlobalSetting("Imagen" + args[0].Trim());
                CargarImagen(rutaImagen);
            }
            else
            {
                Environment.Exit(0);
            }
        }

        private static void CargarImagen(string rutaImagen)
        {
            try
            {
                // Verificar si la imagen existe
                if (System.IO.File.Exists(rutaImagen))
                {
                    // Visual styles are configured only when the file exists.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new frmMensaje());
                }
                else
                {
                    Environment.Exit(0);
                }
            }
            catch (Exception ex)
            {
                // Only failures that throw show an error box before exiting.
                MessageBox.Show(
                   "Error al cargar la imagen: " + ex.Message,
                   "Error",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);

                Environment.Exit(0);
            }
        }
    }
}
