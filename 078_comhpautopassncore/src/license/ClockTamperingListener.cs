using System;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// This interface handles the clock tampering callback.
    /// </summary>
    public interface ClockTamperingListener
    {
        /// <summary>
        /// This method adjusts the license accordingly
        /// </summary>
        /// <param name="lastAccessTime"></param>
        /// <param name="currentAccessTime"></param>
        void clockTamperingNotification(DateTime lastAccessTime, DateTime currentAccessTime);
    }
}
