/*
 * Caches one blacklist filter per product definition path. The map is static, so every store
 * instance shares it, whatever its autopass group, while each instance keeps its own group name
 * and the last LicenseNotification passed to getBlackListFilter. getBlackListFilter looks a path
 * up and otherwise builds a BlackListLicenseTextFileFilter, registers it as a listener and stores
 * it; removeBlacklistListener undoes both steps.
 */
using com.hp.autopassn.exception;
using com.hp.autopassn.core.license;
using com.hp.autopassn.common.util;
using System.Net.NetworkInformation;
using com.hp.autopassn.services.crypto;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.core.util;
using com.hp.autopassn.core.config;
using System.Collections.Generic;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.common.message;

namespace com.hp.autopassn.core.blacklist.license
{
    public class BlackListFilterStore 
    {
        private static Dictionary<string, BlackListFilter> blackListListenerMap = new Dictionary<string, BlackListFilter>();
        public static string pdFile = null;
        private static BlackListSignCallBack blCallBack = null;
        private LicenseNotification m_licenseNotification;
        string m_autopassGroup; 
        private List<License> lics = new List<License>();
        public BlackListFilterStore(string argAutopassGroup)
        {
            m_autopassGroup = argAutopassGroup;
        }

        /// <summary>
        /// Clears the shared static map, dropping the filters of every store instance, not only
        /// this group's.
        /// </summary>
        public void clearAll()
        {
            m_licenseNotification = null;
            blackListListenerMap.Clear();
        }
        /// <summary>
        /// A null path makes the dictionary lookup throw ArgumentNullException; a path already
        /// cached returns the existing filter without registering it with the new notification
        /// source.
        /// </summary>
        public BlackListFilter getBlackListFilter(LicenseNotification licenseFactory, string argProductDefinitionPath, BlackListSignCallBack argBlackListSign)
        {
            BlackListFilter blackListFilter = null;
            blackListListenerMap.TryGetValue(argProductDefinitionPath, out blackListFilter);
            m_licenseNotification = licenseFactory;
            // If the BlackListListener is not present in the map, create the instance
            if (blackListFilter == null)
            {
                blackListFilter = createBlackListFilter(licenseFactory, argProductDefinitionPath, argBlackListSign);
                // createBlackListFilter has already stored the filter under this key, so this
                // assignment rewrites the same entry.
                blackListListenerMap[argProductDefinitionPath] = blackListFilter;
            }
            return blackListFilter;
        }
        public BlackListFilter createBlackListFilter(LicenseNotification licenseFactory, string argProductDefinitionPath, BlackListSignCallBack argBlackListSign)
        {
            BlackListFilter blackListFilter = null;
            blackListFilter = new BlackListLicenseTextFileFilter(argProductDefinitionPath, argBlackListSign, m_autopassGroup);
            licenseFactory.registerListener(blackListFilter);
            if (blackListListenerMap.ContainsKey(argProductDefinitionPath))
            {
                blackListListenerMap[argProductDefinitionPath] = blackListFilter;
            }
            else
            {
                blackListListenerMap.Add(argProductDefinitionPath, blackListFilter);
            }
            return blackListFilter;
        }

        public void removeBlacklistListener(string argPdFile)
        {
            if (argPdFile != null)
            {
                if (m_licenseNotification != null)
                {
                    BlackListFilter blackListFilter;
                    blackListListenerMap.TryGetValue(argPdFile, out blackListFilter);
                    // The filter is unregistered only from the notification source recorded last;
                    // the map entry is removed even when no source was recorded, and removing a
                    // missing key does nothing.
                    m_licenseNotification.removeListener(blackListFilter);
                }
                blackListListenerMap.Remove(argPdFile);
            }
        }
        /// <summary>
        /// Returns the live shared map, which BlackListLicenseTextFileFilter.getFilteredLicenses
        /// checks for the configured PD file before filtering.
        /// </summary>
        public Dictionary<string,BlackListFilter> getBlackListListenerMap()
        {
            return blackListListenerMap;
        }
    }
}
