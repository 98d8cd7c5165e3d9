using System;
using com.hp.autopassn.core.usage.providers;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.usage.providers
{
	/// <summary>
	/// This class acts as a usage provider manager which delegate to various endpoints endpoint(s) 
	/// where usage information is sent Example : Hub
	/// This class is used to sent usage information to the available end points.<br>
	/// </summary>
	/// <seealso cref= UsageProvider
	/// </seealso>
	
	public class UsageProviderManager
	{

        /// <summary>
        /// The M e_ ES s_ v_ bl.
        /// </summary>
        private static readonly MessageImpl MESSAGES = MessageFactory.getMessageSource();

        /// <summary>
        /// The CLAS s_ nam e_ str.
        /// </summary>
        private static readonly System.String CLASS = typeof(UsageProviderManager).FullName;

        /// <summary>
        /// The LO g_ ct.
        /// </summary>
        private static readonly Logger LOG = Logger.getLogger(CLASS);

        /// <summary>
		/// The m_autopassGroup.
		/// </summary>
		private string m_autopassGroup;
		
		/// <summary>
		/// The feature id.
		/// </summary>
		private int featureID;
		
		/// <summary>
		/// The feature version.
		/// </summary>
		private string featureVersion;
		
		/// <summary>
		/// The metric name.
		/// </summary>
		private string metricName;
		
		/// <summary>
		/// The metric value.
		/// </summary>
		private double metricValue;
		
		/// <summary>
		/// The metric uom.
		/// </summary>
		private string metricUOM;
		
		/// <summary>
		/// The usage time.
		/// </summary>
		private long usageTime;
		
		/// <summary>
		/// The tenant.
		/// </summary>
		private string tenant;
		
		/// <summary> 
		/// Public method to construct UsageProviderManager.<br> 
		/// *****************************************************************************************************<br>
		/// </summary>
		/// <param name="argAutopassGroup"></param>
		/// <param name="argFeatureID"></param>
		/// <param name="argFeatureVersion"></param>
		/// <param name="argMetricName"></param>
		/// <param name="argMetricValue"></param>
		/// <param name="argMetricUOM"></param>
		/// <param name="argUsageTime"></param>
		/// <param name="argTenant"></param>
		
		public UsageProviderManager(string argAutopassGroup, int argFeatureID, string argFeatureVersion, string argMetricName, double argMetricValue, string argMetricUOM, long argUsageTime, string argTenant)
		{
			this.m_autopassGroup = argAutopassGroup;
			this.featureID = argFeatureID;
			this.featureVersion = argFeatureVersion;
			this.metricName = argMetricName;
			this.metricValue = argMetricValue;
			this.metricUOM = argMetricUOM;
			this.usageTime = argUsageTime;
			this.tenant = argTenant;
		}



        /// <summary> 
        /// Public method to sent usage.<br> 
        /// *****************************************************************************************************<br>
        /// </summary>
        public void sendUsage()
        {
            string methodName = "UsageProviderManager:sendUsage()";

            // Usage is written locally before any provider is tried, so it is kept even when
            // nothing is available. persistUsage() logs its own failures.
            LocalUsageStore localUsageStore = new LocalUsageStore(m_autopassGroup, featureID, featureVersion, metricName, metricValue, metricUOM, usageTime, tenant);

            /*persist the usage locally first*/
            localUsageStore.persistUsage();
            LOG.debug(methodName, "local usage persistance end.");

            UsageProvider provider = getAvailableProviderInstance();

            // With no provider available, the usage stays only in the local file.
            if (provider == null)
            {
                LOG.debug(methodName, MESSAGES.getMessage("info.no.available.providers.found"));
                return;
            }
            provider.sendUsage();
        }

        /// <summary> 
        /// Public method to get the first available endpoint where the usage to be sent.<br> 
        /// *****************************************************************************************************<br>
        /// return - A managed endpoint instance to which usage informaiton is sent.
        /// </summary>
        /// <returns>The available provider instance.</returns>
        public UsageProvider getAvailableProviderInstance()
        {
            string methodName = "getAvailableProviderInstance()";

            // The APLS provider is tried before the hub, and the first available one is used.
            UsageProvider provider = new APLSProvider(m_autopassGroup, featureID, featureVersion, metricName, metricValue, metricUOM, usageTime, tenant);
            if (provider.isAvailableToSendUsage())
            {
                LOG.debug(methodName, MESSAGES.getFormattedMessage("info.available.provider.found", provider.GetType().Name));
                return provider;
            }

            provider = new UsageHubProvider(m_autopassGroup, featureID, featureVersion, metricName, metricValue, metricUOM, usageTime, tenant);
            if (provider.isAvailableToSendUsage())
            {
                LOG.debug(methodName, MESSAGES.getFormattedMessage("info.available.provider.found", provider.GetType().Name));
                return provider;
            }
            return null;
        }
	}
}
