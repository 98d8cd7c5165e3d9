using System;
using System.Net;
using System.Collections.Generic;
using System.Security.Cryptography;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.config.xml;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.license.host;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.usage.providers;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.util;

namespace com.hp.autopassn.core.usage.providers
{
	
	/// <summary>
	/// This class act as a managed endpoint to send usage information to Autopass schedulers
	/// which is a hub for various usage consumption providers.
	/// </summary>
	/// <seealso cref= UsageProvider
	/// </seealso>
	
	public class UsageHubProvider:UsageProvider
	{
		
		
		/// <summary>The m essages</summary>
		private static readonly MessageImpl MESSAGES  = MessageFactory.getMessageSource ();

        /// <summary>
        /// The CLAS s_ nam e_ str.
        /// </summary>
        private static readonly string CLASS = typeof(UsageHubProvider).FullName;

        /// <summary>
        /// The LO g_ ct.
        /// </summary>
        private static readonly Logger LOG = Logger.getLogger(CLASS);
		
		/// <summary>The host name</summary>
		private static string hostName = null;
		
		/// <summary>The host ip address list</summary>
		private static List<string> hostIpAddressList = new List<string>();
		
		/// <summary>the group</summary>
		private string autopassGroup;
		
		/// <summary>The feature id</summary>
		private int featureID;
		
		/// <summary>The feature version</summary>
		private string featureVersion;
		
		/// <summary>The metric name</summary>
		private string metricName;
		
		/// <summary>The metric value</summary>
		private double metricValue;
		
		/// <summary>The metric uom</summary>
		private string metricUOM;
		
		/// <summary>The usage time</summary>
		private long usageTime;
		
		/// <summary>The tenant</summary>
		private string tenant;
		
		/// <summary>The lock value return on native text call like windows host name , other then ip</summary>
		private const string LOCK_VALUE_OTHER_THAN_IP_HOST = "use_api_lock_value";
		
		/// <summary>
		/// Runs once per application domain, before first use, so host details are gathered only
		/// once.
		/// </summary>
		static UsageHubProvider()
		{
			initHostDetails();
		}
		
		
		/// <summary> ***************************************************************************************<br>
		/// Public method to construct UsageHubProvider.<br>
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
		
		public UsageHubProvider(string argAutopassGroup, int argFeatureID, string argFeatureVersion, string argMetricName, double argMetricValue, string argMetricUOM, long argUsageTime, string argTenant)
		{
			this.autopassGroup = argAutopassGroup;
			this.featureID = argFeatureID;
			this.featureVersion = argFeatureVersion;
			this.metricName = argMetricName;
			this.metricValue = argMetricValue;
			this.metricUOM = argMetricUOM;
			this.usageTime = argUsageTime;
			this.tenant = argTenant;
		}


        /// <summary> ***************************************************************************************<br>
        /// Public method to discover the hub switch value.<br>
        /// *****************************************************************************************************<br>
        /// </summary>
        /// <returns> true - if hub switch is true in the configuration<br>
        /// false - if hub switch is false in the configuration<br>
        /// </returns>
        /// <seealso cref= UsageProvider#discover()
        /// </seealso>
        public override bool discover()
        {
            ConfigurationBean configurationBean = ConfigurationManager.getConfiguration(autopassGroup);
            string hubSwitch = configurationBean.getAutopassJConfigData().getValue("autopassn.connector.switch.flag");
            bool returnFlag = false;
            if (!StringUtils.isNullOrWhitespace(hubSwitch))
            {
                // Convert.ToBoolean accepts "true"/"false" in any case; any other text throws
                // FormatException out of discover().
                returnFlag = Convert.ToBoolean(hubSwitch.Trim());
            }
            return returnFlag;
        }


        /// <summary> ***************************************************************************************<br>
        /// Public method to send usage of the autopass_notify_useage API.<br>
        /// *****************************************************************************************************<br>
        /// </summary>
        /// <seealso cref= UsageProvider#sendUsage()
        /// </seealso>
        public override void sendUsage()
        {
            try
            {
                ConfigurationBean configBean = ConfigurationManager.getConfiguration(autopassGroup);
                string pdFile = configBean.getAutopassJConfigData().getValue("autopassn.pd.file.path");
                ProductDefinition pdf = ConfigurationManager.getProductDefinitionStore().getProductDefinition(pdFile);

                EventAccessor eventAccessor = configBean.getEventAccessor(pdFile);
                int nodeType = FeatureUsageUtility.determineNodeType(pdf);
                // The node type decides which single lock attribute is sent with the usage.
                Lock nodeLock = formLockObject(nodeType);
                LOG.debug("UsageHubProvider:sendUsage()", "lock paremeters : " + nodeLock.ToString());

                Feature feature = getFeature(featureID, featureVersion);
                if (feature != null)
                {
                    // The usage date is passed only when a positive epoch-millisecond time was
                    // given.
                    if (usageTime > 0)
                    {
                        // The metric value is cast to int, so any fractional part is dropped.
                        eventAccessor.useFeature(feature, (int)metricValue, nodeLock, AutopassNDate.FromEpochMillisToDate(usageTime));
                    }
                    else
                    {
                        eventAccessor.useFeature(feature, (int)metricValue, nodeLock);
                    }
                }
                else if (!StringUtils.isNullOrWhitespace(metricName))
                {
                    // Without a valid feature, usage is sent as a custom metric event; with no
                    // metric name either, nothing is sent.
                    eventAccessor.notifyCustomEvent(null, null, null, (int)metricValue, metricName, null, null, null, null);
                }

            }
            catch (AutopassNException e)
            {
                LOG.info("UsageHubProvider:sendUsage()", "Error code : " + e.AutopassNErrorDetails.ErrorCode + "Error message : " + e.AutopassNErrorDetails.CustomMessage);
            }
            catch (Exception e)
            {
                LOG.info("UsageHubProvider:sendUsage()", e.Message);
            }
        }


        /// <summary> ***************************************************************************************<br>
        /// Private method to set/initialize the hostname and IP address uses in lock computation.<br>
        /// *****************************************************************************************************<br>
        /// </summary>
        private static void initHostDetails()
        {
            Host host = new Host();
            try
            {
                List<IPAddress> ipAddressList = host.getFilteredLocalHostInetAddresses();

                // Addresses are fetched before the host name, so an IPAddressException leaves
                // hostName null and the IP list empty.
                hostName = host.HostName;

                foreach (IPAddress inetAddress in ipAddressList)
                {
                    hostIpAddressList.Add(inetAddress.ToString());
                }
            }
            catch (IPAddressException)
            {
            }
        }


        /// <summary> ***************************************************************************************<br>
        /// Private method to gets the feature based on the feature id.<br>
        /// *****************************************************************************************************<br>
        /// </summary>
        /// <returns> The feature instance to send done usage transaction<br>
        /// </returns>
        /// <param name="argFeatureId">Arg feature id.</param>
        /// <param name="argFeatureVersion">Arg feature version.</param>
        private Feature getFeature(int argFeatureId, string argFeatureVersion)
        {
            Feature retFeature = null;
            if (argFeatureId > 0 && !StringUtils.isNullOrWhitespace(argFeatureVersion))
            {
                return retFeature = new Feature(argFeatureId, argFeatureVersion);
            }
            return retFeature;
        }


        /// <summary> ***************************************************************************************<br>
        /// Private method to form a lock object provided the node type .<br>
        /// *****************************************************************************************************<br>
        /// </summary>
        /// <returns>The lock object<br>
        /// </returns>
        /// <param name="argNodeType">Arg node type.</param>
        public static Lock formLockObject(int argNodeType)
        {
            // A node type outside the listed cases returns a lock with no value.
            Lock generatedLock = new Lock();

            switch (argNodeType)
            {
                case ((int)Lock.LockType.LOCK_IP_ADDDRESS):
                    generatedLock.putValue((int)Lock.LockType.LOCK_IP_ADDDRESS, hostIpAddressList);
                    break;

                case ((int)Lock.LockType.LOCK_HOST_NAME):
                    generatedLock.putValue((int)Lock.LockType.LOCK_HOST_NAME, hostName);
                    break;

                case ((int)Lock.LockType.LOCK_MAC_ADDRESS):
                    // MAC, VM and cloud locks carry a fixed marker string rather than a value
                    // computed here.
                    generatedLock.putValue((int)Lock.LockType.LOCK_MAC_ADDRESS, LOCK_VALUE_OTHER_THAN_IP_HOST);
                    break;

                case ((int)Lock.LockType.LOCK_VM_ID):
                    generatedLock.putValue((int)Lock.LockType.LOCK_VM_ID, LOCK_VALUE_OTHER_THAN_IP_HOST);
                    break;

                case ((int)Lock.LockType.LOCK_CLOUD_ID):
                    generatedLock.putValue((int)Lock.LockType.LOCK_CLOUD_ID, LOCK_VALUE_OTHER_THAN_IP_HOST);
                    break;
            }
            return generatedLock;
        }
    }
}
