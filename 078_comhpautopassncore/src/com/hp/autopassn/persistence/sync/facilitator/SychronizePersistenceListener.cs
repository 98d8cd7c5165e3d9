/*
 * Collects every AutopassEvent it is notified of, in arrival order, so events raised before a
 * usage store exists can later be read back and persisted by UsagePersistanceHandler.
 */
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.events;
using com.hp.autopassn.services.logger;
using System.Collections.Generic;

namespace com.hp.autopassn.persistence.sync.facilitator {
	public class SychronizePersistenceListener : AutopassEventListener {

	        private List<AutopassEvent> lstEvents = null;

	        public SychronizePersistenceListener() {
	

	                lstEvents = new List<AutopassEvent>();
	        }

		public void notifyAutopassEvent(AutopassEvent argAnAutopassEvent) {
	                        lstEvents.Add(argAnAutopassEvent);
		}

	       public List<AutopassEvent> getAutopassEvents() {
	                        // Returns the live list rather than a copy, so later notifications
	                        // also show up in it.
	                        return (lstEvents);
	        }
	}
}
