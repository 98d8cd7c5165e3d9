/*
 * Carries a menu selection number to subscribers: UpdateInfo wraps the value in CustomEventsArgs
 * and raises RaiseCustomEvent, and nothing happens when no handler is attached.
 */
using System;

namespace QuabeVex.OpenESQL
{
    public class CustomEventsArgs : EventArgs
    {
        public Int16 MnuItemSelected { get; set; }

        public CustomEventsArgs(Int16 s)
        {
            MnuItemSelected = s;
        }
    }

    public class ConfigUtilPublisher
    {
        public event EventHandler<CustomEventsArgs> RaiseCustomEvent;

        public void UpdateInfo(Int16 s)
        {
            OnRaiseCustomEvent(new CustomEventsArgs(s));
        }

        protected virtual void OnRaiseCustomEvent(CustomEventsArgs e)
        {
            // Reading the event into a local first means a handler removed between the null check
            // and the call cannot leave a null delegate to invoke.
            EventHandler<CustomEventsArgs> raiseEvent = RaiseCustomEvent;

            if (raiseEvent != null)
            {
                raiseEvent(this, e);
            }
        }
    }
}
