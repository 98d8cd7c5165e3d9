using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// This class encapsulates the details about the Lock event. This event should be fired when an AutopassN instance is locked or unlocked.
    /// </summary> 
    public class LockEvent : AbstractAutopassEvent
    {
        /// <summary>
        /// The instance that was locked or unlocked, together with the lock involved. Both can be
        /// replaced through their properties.
        /// </summary>
        private AutopassN autopassN;
        private Lock Objlock;

        /// <summary>
        /// Creates the LockEvent object
        /// </summary>
        /// <param name="argEventType">Type of the event like AUTOPASSN_LOCKED_EVENT or AUTOPASSN_UNLOCKED_EVENT</param>
        /// <param name="argAutopassGroup">Group based on which the licensing is being done. This should be same for all Product Definitions.</param>
        /// <param name="argProductCode">The PC of the product for which the Product Definition is created.</param>
        /// <param name="argProductVersion">Version of the product for which the Product Definition is created.</param>
        /// <param name="argProductDescription">Description of the product for which the Product Definition is created.</param>
        /// <param name="anAutopassN">AutopassN instance which locked / unlocked</param>
        /// <param name="argLock">Lock instance which locked or unlocked an AutopassN</param>
        public LockEvent(EventType argEventType, string argAutopassGroup, string argProductCode,
            string argProductVersion, string argProductDescription, AutopassN anAutopassN, Lock argLock)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription)
        {
            this.autopassN = anAutopassN;
            // Only product details go to the base class. The lock is kept here instead, so it is
            // not passed to the base.
            this.Objlock = argLock;
        }

        public AutopassN AutopassN
        {
            get { return autopassN; }
            set { autopassN = value; }
        }

        public Lock Lock
        {
            get { return Objlock; }
            set { Objlock = value; }
        }
    }
}
