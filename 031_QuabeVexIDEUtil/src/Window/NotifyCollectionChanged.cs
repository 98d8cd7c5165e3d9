/*
 * Extends NotifyPropertyChanged with a CollectionChanged event; subclasses call
 * OnCollectionChanged, which passes the event, sender and arguments to EventsHelper.Raise.
 */
using System.Collections.Specialized;

namespace QuabeVex.IDE.Util.Window
{
    public class NotifyCollectionChanged : NotifyPropertyChanged, INotifyCollectionChanged
    {
        public virtual event NotifyCollectionChangedEventHandler CollectionChanged;

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            EventsHelper.Raise(CollectionChanged, this, e);
        }
    }
}
