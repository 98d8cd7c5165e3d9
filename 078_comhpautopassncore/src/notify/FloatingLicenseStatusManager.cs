/*
 * A process-wide static registry of floating licence listeners. Register and unregister change the
 * shared list under its own lock. Each notify method works on a copy taken by getListeners and
 * calls the listeners in that copy in order, outside the lock. Add and remove notices give every
 * listener the same LicenseStatusEvent, holding the licences and the action. Renew notices pass
 * the old and new lists straight through. An exception thrown by a listener leaves the rest of
 * that pass uncalled.
 */
using System;
using System.Collections.Generic;
using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core.notify
{
    /// <summary>
    /// FloatingLicenseStatusManager keeps the registered floating licence listeners and tells them
    /// about every addition, removal and renewal of floating licences.
    /// </summary>
    public class FloatingLicenseStatusManager
    {
        /// <summary>
        /// The operation that caused a floating licence to be added or removed.
        /// </summary>
        public enum LicenseAction
        {
            /// <summary>
            /// The manager passes the action through to listeners in the event without reading it
            /// itself.
            /// </summary>
            EMPTY, ADD, CHECKOUT, CHECKIN, EXPIRY, REVOKE, RELEASE_ALL, REMOVE_ALL, REISSUE, SERVER_SYNC, INSTALL_COMMUTER
        }

        /// <summary>
        /// This list is also the lock object for every access to it, and it is static, so all
        /// callers in the process share one set of listeners.
        /// </summary>
        private static readonly List<FloatingLicenseStatusListener> s_listeners = new List<FloatingLicenseStatusListener>();

        public static void registerFloatingLicenseListener(FloatingLicenseStatusListener argListener)
        {
            lock (s_listeners)
            {
                // Null and listeners already present (by Equals) are ignored, so a listener
                // registered twice is still notified once.
                if (argListener != null && !s_listeners.Contains(argListener))
                {
                    s_listeners.Add(argListener);
                }
            }
        }

        public static void unregisterFloatingLicenseListener(FloatingLicenseStatusListener argListener)
        {
            lock (s_listeners)
            {
                // Duplicates are never added, so one Remove takes the listener out fully; removing
                // one that is not registered does nothing.
                s_listeners.Remove(argListener);
            }
        }

        public static void unregisterAllFloatingLicenseListener()
        {
            lock (s_listeners)
            {
                s_listeners.Clear();
            }
        }

        public static void notifyAddLicense(List<License> argLicenses, LicenseAction argAction)
        {
            // One event serves all listeners, so they see the same licence list; a null list
            // becomes an empty one inside LicenseStatusEvent.
            LicenseStatusEvent statusEvent = new LicenseStatusEvent(argLicenses, argAction);
            foreach (FloatingLicenseStatusListener listener in getListeners())
            {
                listener.notifyAddLicense(statusEvent);
            }
        }

        public static void notifyRemoveLicense(List<License> argLicenses, LicenseAction argAction)
        {
            LicenseStatusEvent statusEvent = new LicenseStatusEvent(argLicenses, argAction);
            foreach (FloatingLicenseStatusListener listener in getListeners())
            {
                listener.notifyRemoveLicense(statusEvent);
            }
        }

        public static void notifyRemoveLicense(License argLicense, LicenseAction argAction)
        {
            // A null licence gives a one-element list holding null, not an empty list.
            notifyRemoveLicense(new List<License> { argLicense }, argAction);
        }

        public static void notifyRenew(List<License> argOldLicenses, List<License> argNewLicenses)
        {
            foreach (FloatingLicenseStatusListener listener in getListeners())
            {
                listener.notifyRenew(argOldLicenses, argNewLicenses);
            }
        }

        public static void notifyAutoRenew(List<License> argOldLicenses, List<License> argNewLicenses)
        {
            foreach (FloatingLicenseStatusListener listener in getListeners())
            {
                listener.notifyAutoRenew(argOldLicenses, argNewLicenses);
            }
        }

        private static List<FloatingLicenseStatusListener> getListeners()
        {
            lock (s_listeners)
            {
                // The copy lets a listener register or unregister during a notification without
                // changing the list being walked; a listener added then first hears the next
                // notice.
                return new List<FloatingLicenseStatusListener>(s_listeners);
            }
        }
    }
}
