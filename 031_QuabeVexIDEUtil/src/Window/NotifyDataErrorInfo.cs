/*
 * Adds per-property validation errors to NotifyPropertyChanged. Every property change first calls
 * Validate and then raises PropertyChanged. Subclasses override Validate to update Errors and call
 * RaiseErrorsChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuabeVex.IDE.Util.Window
{
    public class NotifyDataErrorInfo : NotifyPropertyChanged, INotifyDataErrorInfo
    {
        private Dictionary<string, List<string>> _errors = new Dictionary<string, List<string>>();

        protected Dictionary<string, List<string>> Errors
        {
            get { return _errors; }
        }

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public IEnumerable GetErrors(string propertyName)
        {
            List<string> l;

            // An unknown property name leaves l null, so null is returned; a null name makes the
            // dictionary throw ArgumentNullException.
            _errors.TryGetValue(propertyName, out l);

            return l;
        }

        public bool HasErrors
        {
            get
            {
                // Empty lists left in the dictionary do not count as errors.
                return _errors.Values.FirstOrDefault(l => l.Count > 0) != null;
            }
        }

        protected virtual void Validate(string propertyName)
        {

        }

        /// <summary>
        /// When called from a property setter, CallerMemberName supplies that property's name.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string caller = null)
        {
            Validate(caller);
            base.OnPropertyChanged(caller);
        }

        protected void RaiseErrorsChanged(string propertyName)
        {
            var handler = ErrorsChanged;

            if (handler == null)
                return;

            var e = new DataErrorsChangedEventArgs(propertyName);

            handler(this, e);
        }
    }
}
