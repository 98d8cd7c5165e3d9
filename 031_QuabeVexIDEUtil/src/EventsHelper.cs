using System;

namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// Class to raise events in a safe way.
    /// </summary>
    public static class EventsHelper
    {
        /// <summary>
        /// Calls each delegate in the invocation list in turn, all with the same argument array.
        /// DynamicInvoke wraps an exception from a handler in TargetInvocationException, and
        /// handlers after the one that threw are not called.
        /// </summary>
        static void DoRaise(Delegate @event, params object[] args)
        {
            // A null delegate means the event has no subscribers, so raising it does nothing.
            if (@event == null) return;

            var handlers = @event.GetInvocationList();
            foreach (Delegate handler in handlers)
            {
                handler.DynamicInvoke(args);
            }
        }

        /// <summary>
        /// Raises a generic event.
        /// </summary>
        /// <param name="event">The event to be raised. May be null, in which case nothing happens.</param>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The arguments of the event.</param>
        public static void Raise(Delegate @event, object sender, EventArgs args)
        {
            DoRaise(@event, sender, args);
        }

        /// <summary>
        /// Raises a <see cref="EventHandler"/> event.
        /// </summary>
        /// <param name="event">The event to be raised. May be null, in which case nothing happens.</param>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The arguments of the event.</param>
        public static void Raise(EventHandler @event, object sender, EventArgs args)
        {
            DoRaise(@event, sender, args);
        }

        /// <summary>
        /// Raises a <see cref="EventHandler"/> event.
        /// </summary>
        /// <param name="event">The event to be raised. May be null, in which case nothing happens.</param>
        /// <param name="sender">The sender of the event.</param>
        public static void Raise(EventHandler @event, object sender)
        {
            // Supplies EventArgs.Empty, so handlers never get null arguments from this overload.
            DoRaise(@event, sender, EventArgs.Empty);
        }

        /// <summary>
        /// Raises a <see cref="EventHandler{TEventArgs}"/> event.
        /// </summary>
        /// <param name="event">The event to be raised. May be null, in which case nothing happens.</param>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The arguments of the event.</param>
        /// <typeparam name="TEventArgs">The type of the event args to raise the event with.</typeparam>
        public static void Raise<TEventArgs>(EventHandler<TEventArgs> @event, object sender, TEventArgs args) where TEventArgs : EventArgs
        {
            DoRaise(@event, sender, args);
        }
    }
}
