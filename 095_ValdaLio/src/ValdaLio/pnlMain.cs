using System.Windows.Controls;

namespace ValdaLio
{
    /// <summary>
    /// Main page of the menu's body frame (btnMain, LoadPanel 1): the company and user of the session.
    /// </summary>
    public class pnlMain : Page
    {
        public pnlMain()
        {
            Title = "Página principal";
            Content = new TextBlock { Text = WELTETEC.SESSION.FENSATIXSession.FindKey("NOMEMP").Trim(), Margin = new System.Windows.Thickness(10), FontSize = 16 };
        }
    }
}
