using System.Windows.Controls;

namespace ValdaLio
{
    /// <summary>
    /// Search page of the menu's body frame (HamburgerMenuItem, btnPerson, LoadPanel 2); the search
    /// itself runs in the menu's own search box.
    /// </summary>
    public class pnlSearch : Page
    {
        public pnlSearch()
        {
            Title = "Búsqueda";
            Content = new TextBlock { Text = "¿Qué estás buscando?", Margin = new System.Windows.Thickness(10), FontSize = 16 };
        }
    }
}
