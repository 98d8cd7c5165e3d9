/*
 * Pairs a label and an arbitrary data object with a selection flag, raising PropertyChanged only
 * for IsSelected so bound controls follow that flag.
 */
using System.ComponentModel;

namespace QuabeVex.CTF.Viewer.UI
{
    public class SelectableItem : INotifyPropertyChanged
    {
        public SelectableItem(bool isSelected, string label, object data)
        {
            this.IsSelected = isSelected;
            this.Label = label;
            this.Data = data;
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // The event fires on every set, even when the value is unchanged; Label and Data
                // never raise it.
                isSelected = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("IsSelected"));
                }
            }
        }
        public string Label { get; set; }
        public object Data { get; set; }
        private bool isSelected;

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
