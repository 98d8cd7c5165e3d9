/*
 * Keeps the listeners of one AutoPass group, whose name is fixed at construction. Unlike the
 * floating registry, each instance has its own list, so two managers for the same group do not
 * share listeners. Every change takes the lock of that list.
 */
using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.notify
{
    /// <summary>
    /// Keeps the licence server status listeners of one AutoPass group.
    /// </summary>
    public class LicenseServerStatusManager
    {
        /// <summary>
        /// Set once in the constructor and never changed afterwards; a null group name is accepted.
        /// </summary>
        private readonly string m_autopassGroup;
        private readonly List<LicenseServerStatusListener> m_listeners = new List<LicenseServerStatusListener>();

        public LicenseServerStatusManager(string argAutopassGroup)
        {
            m_autopassGroup = argAutopassGroup;
        }

        public void registerLicenseServerListener(LicenseServerStatusListener argListener)
        {
            lock (m_listeners)
            {
                // Null and duplicate listeners (by Equals) are skipped, so a single unregister
                // removes a listener completely.
                if (argListener != null && !m_listeners.Contains(argListener))
                {
                    m_listeners.Add(argListener);
                }
            }
        }

        public void unregisterLicenseServerListener(LicenseServerStatusListener argListener)
        {
            lock (m_listeners)
            {
                m_listeners.Remove(argListener);
            }
        }

        public void unregisterAllLicenseServerListener()
        {
            lock (m_listeners)
            {
                m_listeners.Clear();
            }
        }
    }
}
