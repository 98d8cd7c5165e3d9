/*
 * Keeps, for one AutoPass group, a set of license servers without duplicates, taken from that
 * group's floating license store, and lets callers swap their own server objects for the matching
 * cached ones. getServerList fills the set that getUpdatedServerList reads; until getServerList
 * has run, the set is empty and getUpdatedServerList hands every server back unchanged.
 */
using com.hp.autopassn.bean;
using com.hp.autopassn.core.config;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.net;
using com.hp.autopassn.services.logger;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license.server
{
    /// <summary>
    /// BeanClass to hold the server objects
    /// </summary>
    public class LicenseServerList : HeartBeatServerList
    {
        /// <summary>
        /// Class name
        /// </summary>
        private static readonly string CLASS;

        private static readonly Logger LOG;

        /// <summary>
        /// List of license server objects.
        /// </summary>
        private static LicenseServerList s_licenseServerList = new LicenseServerList();

        private string m_autopassGroup;


        /// <summary>
        /// Default constructor
        /// </summary>

        protected internal LicenseServerList()
        {
        }

        /// <summary>
        /// The group name picks the configuration whose floating license store getServerList reads.
        /// </summary>
        public LicenseServerList(string argAutopassGroupName)
        {

            m_autopassGroup = argAutopassGroupName;
        }

        static LicenseServerList()
        {
            CLASS = typeof(LicenseServerList).FullName;
            LOG = Logger.getLogger(CLASS);
        }
        /// <summary>
        /// Only getServerList fills this set; duplicates collapse according to LicenseServer's
        /// equality.
        /// </summary>
        private HashSet<LicenseServer> m_normalLicenseServerSet = new HashSet<LicenseServer>();

        public List<LicenseServer> getServerList()
        {
            try
            {
                List<LicenseServer> licenseServerList = ConfigurationManager.getConfiguration(m_autopassGroup).getFloatingLicenseStore().getAllLicenseServer();
                // Cleared only after getAllLicenseServer has returned, so if that call throws
                // LicenseStoreException the previous set is kept and returned.
                m_normalLicenseServerSet.Clear();
                for (int numLicense = licenseServerList.Count, i = 0; i < numLicense; i++)
                {
                    m_normalLicenseServerSet.Add(licenseServerList[i]);
                }
            }
            catch (LicenseStoreException e)
            {
                LOG.debug("getServerList", "Exception " + e.Message);
            }
            // A new list is returned on each call, so callers cannot change the cached set through
            // it; its order is the hash set's enumeration order, not the store's.
            return new List<LicenseServer>(m_normalLicenseServerSet);
        }

        public List<LicenseServer> getUpdatedServerList(List<LicenseServer> argLicenseServer)
        {
            // Snapshot of the servers cached by the last getServerList; IndexOf matches by Equals,
            // so a match returns the cached instance with its current fields instead of the
            // caller's copy.
            List<LicenseServer> verifiedList = new List<LicenseServer>(m_normalLicenseServerSet);
            List<LicenseServer> returnList = new List<LicenseServer>();
            int licenseServerIndex = 0;
            // A null argument gives an empty list; otherwise the result has one entry per
            // argument, in the same order.
            if (argLicenseServer != null)
            {
                foreach (LicenseServer evaluationServer in argLicenseServer)
                {
                    licenseServerIndex = verifiedList.IndexOf(evaluationServer);
                    if (licenseServerIndex != -1)
                    {
                        /// example get updated for enabled = false ,trustLevel = 1
                        returnList.Add(verifiedList[licenseServerIndex]);
                    }
                    else
                    {
                        /// example 1) some server goes down 2) update not done
                        returnList.Add(evaluationServer);
                    }
                }
            }
            return returnList;
        }




    }
}
