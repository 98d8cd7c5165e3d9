using System;
using System.Collections.Generic;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.core.config;

namespace com.hp.autopassn.core.license.lms
{
    /// <summary>
    /// Background task of an AutoPass group served by a licence management server (LMS): each
    /// run fetches the group's licences from the LMS and hands them to the data source callback.
    /// </summary>
    public class LMSScheduler : ICallable
    {
        private readonly string m_autopassGroup;
        private readonly string m_lmsDomainName;
        private readonly ILMSDataSourceCallback m_callback;

        public LMSScheduler(string argAutopassGroup, string argLmsDomainName, ILMSDataSourceCallback argCallback)
        {
            m_autopassGroup = argAutopassGroup;
            m_lmsDomainName = argLmsDomainName;
            m_callback = argCallback;
        }

        public void call()
        {
            LMSClientManager client = ConfigurationManager.getConfiguration(m_autopassGroup).LmsClientManager;
            if (client != null && m_callback != null)
            {
                List<string> licenses = client.getLicenses();
                if (licenses != null)
                {
                    m_callback.persistLicenses(licenses);
                }
            }
        }
    }
}
