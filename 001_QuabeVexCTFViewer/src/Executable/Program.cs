/*
 * Starts the viewer window with two temporary files as its output and error streams, and removes
 * those files on exit. Each file is created and opened read/write, then passed to CTFViewerFrame
 * along with the command-line arguments, and Application.Run blocks until that form closes. Any
 * exception is shown in message boxes, and the finally block closes and deletes both files.
 */
using System;
using System.IO;
using System.Windows.Forms;
using QuabeVex.CTF.Viewer.Properties;

namespace QuabeVex.CTF.Viewer.Executable {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            // GetTempFileName already creates an empty file on disk under this name.
            string defaultOutFileName = Path.GetTempFileName();
            FileStream defaultOutFileStream = null;
            string defaultErrorFileName = Path.GetTempFileName();
            FileStream defaultErrorFileStream = null;
            try {
                // FileMode.Create truncates the existing empty temp file rather than failing
                // because it exists.
                defaultOutFileStream = new FileStream(defaultOutFileName, FileMode.Create, FileAccess.ReadWrite);
                defaultErrorFileStream = new FileStream(defaultErrorFileName, FileMode.Create, FileAccess.ReadWrite);
                Application.EnableVisualStyles();
                Application.Run(new CTFViewerFrame(defaultOutFileStream, defaultErrorFileStream, args));
            } catch (Exception eME) {
                MessageBox.Show(eME.Message);
                // Only one level of inner exception is shown; deeper causes are not reported.
                if (eME.InnerException != null) {
                    MessageBox.Show(eME.InnerException.Message);
                }
            } finally {
                if (defaultOutFileStream != null) {
                    if (File.Exists(defaultOutFileName)) {
                        // The stream is closed before the delete, because the stream still holds
                        // the file open.
                        defaultOutFileStream.Close();
                        File.Delete(defaultOutFileName);
                    }
                }
                if (defaultErrorFileStream != null) {
                    if (File.Exists(defaultErrorFileName)) {
                        defaultErrorFileStream.Close();
                        File.Delete(defaultErrorFileName);
                    }
                }
            }
        }
    }
}
