using com.hp.autopassn.core.license;
using System.Linq;

namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// This class encapsulates the details about the life cycle event. This event should be fired when an AutopassN instance is 
    /// inserted or deleted to/from the Pool.        
    /// </summary> 
    public class LifeCycleEvent : AbstractAutopassEvent
    {
        /// <summary>
        /// The instance that was added to or removed from the pool. It is settable after
        /// construction.
        /// </summary>
        private AutopassN autopassN;

        /// <summary>
        /// Creates the LifeCycleEvent object
        /// </summary>
        /// <param name="argEventType">Type of the event like  AUTOPASSN_ADDED_TO_POOL_EVENT or AUTOPASSN_DELETED_TO_POOL_EVENT</param>
        /// <param name="argAutopassGroup">Group based on which the licensing is being done. This should be same for all Product Definitions.</param>
        /// <param name="argProductCode">The PC of the product for which the Product Definition is created.</param>
        /// <param name="argProductVersion">Version of the product for which the Product Definition is created.</param>
        /// <param name="argProductDescription">Description of the product for which the Product Definition is created.</param>
        /// <param name="anAutopassN">AutopassN instance which got inserted / deleted</param>
        public LifeCycleEvent(EventType argEventType, string argAutopassGroup, string argProductCode, 
            string argProductVersion, string argProductDescription, AutopassN anAutopassN)
            :   base (argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription)
        {       
            // This uses the base constructor without feature details, so the event carries no
            // feature id, version or lock.
            this.autopassN = anAutopassN;
        }
        public AutopassN AutopassN
        {
            get { return autopassN; }
            set { autopassN = value; }
        }
    }
}
