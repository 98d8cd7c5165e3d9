using System;
using System.IO;

namespace ValdaLio.Utilities
{
    /// <summary>
    /// Trace log of the menu: each entry is one time-stamped line in ValdaLio.log beside the
    /// program. Entries come from the UI thread, timers and tasks, so writes are serialised.
    /// Shutdown closes the file; a later entry opens it again.
    /// </summary>
    public static class Logger
    {
        private static readonly object oLock = new object();
        private static StreamWriter oWriter;

        public static void Escribir(string sTexto)
        {
            lock (oLock)
            {
                if (oWriter == null)
                {
                    oWriter = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ValdaLio.log"), true);
                    oWriter.AutoFlush = true;
                }
                oWriter.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "|" + sTexto);
            }
        }

        public static void Shutdown()
        {
            lock (oLock)
            {
                if (oWriter != null)
                {
                    oWriter.Close();
                    oWriter = null;
                }
            }
        }
    }
}
