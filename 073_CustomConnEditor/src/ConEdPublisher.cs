using System;

namespace CustomConnEditor
{
    public class CustomEventsArgs : EventArgs
    {
        public Int16 MnuItemSelected { get; set; }

        public CustomEventsArgs(Int16 s)
        {
            MnuItemSelected = s;
        }
    }

    /// <summary>
    /// Pub notifies the hosting window of the editor's state changes (0 = close).
    /// </summary>
    public class ConEdPublisher
    {
        public event EventHandler<CustomEventsArgs> RaiseCustomEvent;

        public void UpdateInfo(Int16 s)
        {
            OnRaiseCustomEvent(new CustomEventsArgs(s));
        }

        protected virtual void OnRaiseCustomEvent(CustomEventsArgs e)
        {
            EventHandler<CustomEventsArgs> raiseEvent = RaiseCustomEvent;
            if (raiseEvent != null)
            {
                raiseEvent(this, e);
            }
        }
    }
}
