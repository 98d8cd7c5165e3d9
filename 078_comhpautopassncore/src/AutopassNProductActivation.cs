/*
 * Activates a license key at a requested capacity through the license handler configured for the
 * wrapped AutopassN's group, along with that AutopassN's product definition path.
 */
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.pa;

namespace com.hp.autopassn.core
{
	public class AutopassNProductActivation
	{
		private AutopassN m_autopassN = null;

		public AutopassNProductActivation(AutopassN argAutopassN)
		{
			m_autopassN = argAutopassN;
		}

		public Result activate(string argLicenseKey, int argCapacity)
		{
			return ConfigurationManager.getConfiguration(m_autopassN.getAutopassGroup()).getLicenseHandler().activate(argLicenseKey, argCapacity, m_autopassN.getProductDefinitionPath());
		}
	}
}
