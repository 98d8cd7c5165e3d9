// Stand-in for the outside HamburgerMenu control library (assembly HamburgerMenu), which is not in
// the repo and no registry serves: a plain list of menu items that can be opened and closed, with
// only the members ValdaLio's Menu window uses.
using System.Windows;
using System.Windows.Controls;

namespace HamburgerMenu
{
    public class HamburgerMenu : ListBox
    {
        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register("IsOpen", typeof(bool), typeof(HamburgerMenu), new PropertyMetadata(false));

        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }
    }

    public class HamburgerMenuItem : ListBoxItem
    {
    }
}
