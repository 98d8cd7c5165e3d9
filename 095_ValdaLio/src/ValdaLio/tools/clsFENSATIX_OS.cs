using System.Diagnostics;
using System.Windows;
using WELTETEC.TOOLS;

namespace ValdaLio.tools
{
    /// <summary>
    /// Operating-system helpers of the menu: the user's display settings and the check for an
    /// application the menu started that is still running.
    /// </summary>
    public static class clsFENSATIX_OS
    {
        /// <summary>
        /// [font size, menu width]. The font size is the [FontSize] of FENSATIX.CFG; the width is
        /// not kept there, so it comes back as 0 and the menu keeps its default.
        /// </summary>
        public static int[] LoadUserConfig()
        {
            return new int[] { FENSATIXFiles.ReadSIIGOCFG(), 0 };
        }

        public static void SaveUserConfig(int iFontSize, int iWidthMenu)
        {
            FENSATIXFiles.WriteSIIGOCFG(iFontSize);
        }

        /// <summary>
        /// Returns how many QualeTra processes (the updater and mail tasks the menu starts) are
        /// still running; 0 lets the action go on. With bMensaje the user is told which action
        /// has to wait.
        /// </summary>
        public static int IsExecutingApplication(bool bMensaje, string sAccion)
        {
            int iCount = Process.GetProcessesByName("QualeTra").Length;
            if (iCount > 0 && bMensaje)
                MessageBox.Show("Hay procesos de FENSATIX en ejecución. Espere a que terminen para " + sAccion + ".",
                    "FENSATIX", MessageBoxButton.OK, MessageBoxImage.Information);
            return iCount;
        }
    }
}
