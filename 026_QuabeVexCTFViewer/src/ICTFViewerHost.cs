using System;
using System.Windows.Forms;

namespace QuabeVex.CTF.Viewer
{
    /// <summary>
    /// The form that hosts a CTFViewerControl; the control reports load progress, messages and
    /// bookmark or filter changes to it.
    /// </summary>
    public interface ICTFViewerHost
    {
        void UpdateControlState();

        void WriteToOutputWindow(string text);

        void UpdateProgressBar(string progressText, int progressPercent);

        void UpdateBookmarks();

        void UpdateFilters();

        void ShowMessageWindow(string message, MessageBoxIcon icon);
    }
}
