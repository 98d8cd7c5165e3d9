/*
 * Listens for floating-license status changes. When licenses are removed, it drops each one's
 * explicit feature from the explicit/implicit store of one autopass group. init must run first to
 * set the group name, and the add and renew callbacks do nothing.
 */
using System;
using System.Collections.Generic;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.core.license.server;

namespace com.hp.autopassn.core.autopassntracker
{
	public class TrackerLicenseExpiryListener : FloatingLicenseStatusListener
	{
		private String m_autopassGroupName;

		public void notifyRemoveLicense(LicenseStatusEvent argLicenseStatusEvent)
		{
			foreach (License lLicense in argLicenseStatusEvent.getLicenses())
			{
				// The store is looked up again for each license, using the group name stored by
				// init.
				ExplicitImplicitStore lExplicitImplicitStore = ConfigurationManager.getConfiguration(m_autopassGroupName).getExplicitImplicitStore();
				lExplicitImplicitStore.removeExplicitFeature(lLicense);
			}
		}

		public void notifyAddLicense(LicenseStatusEvent argLicenseStatusEvent)
		{
		}

		public void notifyAutoRenew(List<License> argOldLicense, List<License> argNewLicense)
		{
		}

		public void notifyRenew(List<License> argOldLicense, List<License> argNewLicense)
		{
		}

		public void init(String argAutopassGroupName)
		{
			m_autopassGroupName = argAutopassGroupName;
		}

	}
}
