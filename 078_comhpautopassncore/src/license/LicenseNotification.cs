using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// This interface registers license listeners and notifies them.
    /// </summary>
    public interface LicenseNotification
    {
        /// <summary>
        /// Registers a listener.
        /// </summary>
        /// <param name="o"></param>
        void registerListener(LicenseListener o);

        /// <summary>
        /// Removes a listener.
        /// </summary>
        /// <param name="o"></param>
        void removeListener(LicenseListener o);

        /// <summary>
        /// Notifies the registered listeners with the licenses.
        /// </summary>
        /// <param name="license"></param>
        /// <returns></returns>
        List<License> notifyListeners(List<License> license);
    }
}
