using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace QuabeVex.IDE.Util.Window
{
    /// <summary>
    /// Base class for view models: raises PropertyChanged through OnPropertyChanged.
    /// </summary>
    public class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string caller = null)
        {
            EventsHelper.Raise(PropertyChanged, this, new PropertyChangedEventArgs(caller));
        }
    }
}
