using System;
using System.Text;
using System.Collections.Generic;
using com.hp.autopassn.bean;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.config.xml;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.license.client;
using com.hp.autopassn.core.enforce;
using com.hp.autopassn.core.usage.providers;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;
using System.Runtime.Serialization;
using com.hp.autopassn.core.autoDiscover ;
using System.Linq;
using com.hp.autopassn.util;
using System.IO;
using System.Threading;
using com.draroro.autopass.pas.core.client.beans;
namespace com.hp.autopassn.core.usage.providers
{
	/// <summary>
	/// This class act as a managed endpoint to send usage information to Autopass license server
	/// using APLS handlers.
	/// </summary>
	/// <seealso cref= UsageProvider
	/// </seealso>
	
	public class APLSProvider:UsageProvider
	{
		
		/// <summary>The m essages</summary>
		private static readonly MessageImpl MESSAGES  = MessageFactory.getMessageSource ();

        /// <summary>
        /// The CLAS s_ nam e_ str.
        /// </summary>
        private static readonly string CLASS = typeof(APLSProvider).FullName;

        /// <summary>
        /// The LO g_ ct.
        /// </summary>
        private static readonly Logger LOG = Logger.getLogger(CLASS);
		
		/// <summary>The license server url</summary>
		private string licenseServerURL;
		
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
		
		/// <summary>The unique pdid</summary>
		private string uniquePDID;
		
		/// <summary>The product definition path</summary>
		private string productDefinitionPath;
		
		/// <summary>The apls user auth</summary>
		private string aplsUserAuth;
		
		
		/// <summary> ***************************************************************************************<br>
		/// Public method to construct APLSProvider instance.<br>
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
		
		public APLSProvider(string argAutopassGroup, int argFeatureID, String argFeatureVersion, string argMetricName, double argMetricValue, string argMetricUOM, long argUsageTime, string argTenant)
		{
			
			// The constructor reads the group configuration and the product definition right away,
			// so a missing group or definition file fails here rather than at send time.
			this.autopassGroup = argAutopassGroup;
			this.featureID = argFeatureID;
			this.featureVersion = argFeatureVersion;
			this.metricName = argMetricName;
			this.metricValue = argMetricValue;
			this.metricUOM = argMetricUOM;
			this.usageTime = argUsageTime;
			this.tenant = argTenant;
			ConfigurationBean configurationBean = ConfigurationManager.getConfiguration(autopassGroup);
			this.productDefinitionPath = configurationBean.getAutopassJConfigData().getValue("autopassn.pd.file.path");
			ProductDefinition productDefinition = ConfigurationManager.getProductDefinitionStore().getProductDefinition(productDefinitionPath);
			this.uniquePDID = productDefinition.getUniqueProductDefinitionKey();
			// Basic auth value used for the send unless discovery finds a license server with
			// non-default credentials and replaces it.
			this.aplsUserAuth = Convert.ToBase64String(Encoding.UTF8.GetBytes("admin:<APLS_DEFAULT_PASSWORD>"));
		}


        /// <summary> ***************************************************************************************<br>
        /// Public method to find available APLS instance and store the licenseServerURL instance variable<br>
        /// *****************************************************************************************************<br>
        /// </summary>
        /// <returns> true - if APLS server is running and accessible through
        /// 				network.<br>
        /// </returns>
        /// <seealso cref= UsageProvider#discover()
        /// </seealso>
        public override bool discover()
        {
            // Discovery order is fixed: the APLMS_DOMAIN_NAME environment variable first, then the
            // first license server configured for the group.
            string methodName = "APLSProvider:discover()";
            if (isAplmsInstanceAvailable())
            {
                LOG.debug(methodName, "detected aplms url is : " + licenseServerURL);
                return true;
            }
            else
            {
                try
                {
                    LicenseServerManager manager = ConfigurationManager.getConfiguration(autopassGroup).getLicenseServerManager();
                    System.Collections.Generic.List<LicenseServer> licenseServerList = manager.getLicenseServers();
                    // Only the first configured server is used; the rest of the list is ignored.
                    if (licenseServerList != null && licenseServerList.Any() && licenseServerList.Count > 0)
                    {
                        LicenseServer licenseServer = licenseServerList[0];
                        // Auth is replaced only for servers with their own credentials; otherwise
                        // the value set in the constructor stays.
                        if (!licenseServer.isDefaultCredentialUsed())
                        {
                            aplsUserAuth = ClientRequestResponseHandler.getBasicAuthString(licenseServer);
                        }
                        licenseServerURL = LicenseServer.getServerurl(licenseServer);
                        LOG.debug(methodName, "retrieved apls url is : " + LicenseServer.getServerurl(licenseServer));
                        return true;
                    }
                }
                catch (Exception e)
                {
                    // Any failure while reading the server list makes discovery return false, so
                    // the caller moves on to the next provider.
                    LOG.debug(methodName, e.Message);
                }
                return false;
            }
        }


        /// <summary> ***************************************************************************************<br>
        /// Public method to send usage to Autopass license server instance.<br>
        /// *****************************************************************************************************<br>
        /// </summary>
        /// <seealso cref= UsageProvider#sendUsage()
        /// </seealso>
        public override void sendUsage()
        {
            // Only SerializationException is caught here; any other failure from the enforcer
            // reaches the caller.
            try
            {
                LicenseEnforcer licenseEnforcer = new LicenseEnforcer(autopassGroup, this.productDefinitionPath);
                // licenseServerURL is set only by a successful discover(), so discovery must run
                // before this call.
                licenseEnforcer.sendUsage(licenseServerURL, FeatureUsageUtility.getXmlStringUsageRequest(getUsageRequest()), aplsUserAuth);
            }
            catch (SerializationException e)
            {
                LOG.info("APLSProvider:sendUsage()", e.Message);
            }
        }


        /// <summary> ***************************************************************************************<br>
        /// Private method to fetch APLMS/APLS server instance from environment variable and construct a license server
        /// URL instance and store the licenseserverURLinstance variable<br>
        /// *****************************************************************************************************<br>
        /// </summary>
        /// <returns> true - if APLS server is accessible through network and valid url<br>
        /// </returns>
        private bool isAplmsInstanceAvailable()
        {
            // The variable must hold an absolute URI; a blank value skips this path, and a
            // malformed one throws inside the try and returns false.
            string urlString = System.Environment.GetEnvironmentVariable("APLMS_DOMAIN_NAME");
            if (!StringUtils.isNullOrWhitespace(urlString))
            {

                try
                {
                    Uri uri = new Uri(urlString);
                    // Only the exact scheme "http" maps to HTTP; every other scheme is treated as
                    // HTTPS. Uri.Port supplies the scheme's default port when none is given.
                    AutopassServer.Protocol protocol = uri.Scheme.Equals(AutopassServer.Protocol.HTTP.ToString().ToLower()) ? AutopassServer.Protocol.HTTP : AutopassServer.Protocol.HTTPS;
                    string host = uri.Host;
                    int port = uri.Port;
                    LicenseServer licenseServer = new LicenseServer(host, port, protocol.ToString());

                    if (licenseServer != null)
                    {
                        if (!licenseServer.isDefaultCredentialUsed())
                        {
                            aplsUserAuth = ClientRequestResponseHandler.getBasicAuthString(licenseServer);
                        }
                        licenseServerURL = LicenseServer.getServerurl(licenseServer);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    LOG.debug("isAplmsInstanceAvailable()", e.Message);
                }
        
            }
            return false;
        }


        /// <summary>
        /// Gets the usage request.
        /// </summary>
        /// <returns>The usage request.</returns>
        private com.draroro.autopass.pas.core.client.beans.usage getUsageRequest()
        {
            com.draroro.autopass.pas.core.client.beans.usage usageData = new com.draroro.autopass.pas.core.client.beans.usage();
            usageData.productIdentifier = uniquePDID;
            // A zero or negative feature id leaves featureId unset, so the request is treated as
            // metric usage.
            if (featureID > 0)
            {
                usageData.featureId = featureID.ToString();
            }
            usageData.featureVersion = featureVersion;
            usageData.usageValue = metricValue;
            usageData.metricName = metricName;
            usageData.usageTimeInMillis = usageTime;

            // A blank tenant is left out of the request rather than sent empty.
            if (!StringUtils.isNullOrWhitespace(tenant))
            {
                usageData.tenant = tenant;
            }

            return usageData;
        }
    }

    /// <summary>
    /// Keeps one reporter per usage type key. The lock fields are static, so directory creation and
    /// file writes are serialized across all reporters in the process.
    /// </summary>
    public class FeatureUsageReporter
    {

        /// <summary>
        /// The CLAS s_ nam e_ str.
        /// </summary>
        private static readonly string CLASS = typeof(FeatureUsageReporter).FullName;

        /// <summary>
        /// The LO g_ ct.
        /// </summary>
        private static readonly Logger LOG = Logger.getLogger(CLASS);

        private static FeatureUsageReporter FEATURE_USAGE_REPORTER = new FeatureUsageReporter("dummy");

        /// <summary>
        /// The feature.
        /// </summary>
        private string feature;

        /// <summary>
        /// The FEATUR e_ MAP.
        /// </summary>
        private static Dictionary<string, FeatureUsageReporter> FEATURE_MAP = new Dictionary<string, FeatureUsageReporter>();

        /// <summary>
        /// The reader writer lock.
        /// </summary>
        private static ReaderWriterLockSlim readWriteLock = new ReaderWriterLockSlim();

        /// <summary>
        /// The lockObject.
        /// </summary>
        private static readonly object LockObject = new object();

        private FeatureUsageReporter(string argFeature)
        {
            this.feature = argFeature;
        }

        public static FeatureUsageReporter getFeatureUsageReporter(string argString)
        {
            try
            {
                // Every read of the map is made under the upgradeable read lock, and the Add under
                // the write lock, so no read runs while another thread adds a key.
                readWriteLock.EnterUpgradeableReadLock();
                if (!FEATURE_MAP.ContainsKey(argString))
                {
                    readWriteLock.EnterWriteLock();
                    if (!FEATURE_MAP.ContainsKey(argString))
                    {
                        FeatureUsageReporter featureUsageReporter = new FeatureUsageReporter(argString);
                        FEATURE_MAP.Add(argString, featureUsageReporter);
                    }
                }
                return FEATURE_MAP[argString];
            }
            finally
            {
                // The write lock is held only if this thread added the key.
                if (readWriteLock.IsWriteLockHeld)
                {
                    readWriteLock.ExitWriteLock();
                }
                if (readWriteLock.IsUpgradeableReadLockHeld)
                {
                    readWriteLock.ExitUpgradeableReadLock();
                }
            }
        }

        /// <summary>
        /// verifies the feature consumption usage data directory existence.
        /// </summary>
        /// <returns>true - if found <br>
        /// false -  if not found. </returns>
        /// <param name="argUsageDirectory">Arg usage directory.</param>
        public bool verifyDirectoryExistance(string argUsageDirectory)
        {

            string methodName = "verifyDirectoryExistance()";

            // A static lock makes concurrent callers for any usage type create the directory only
            // once.
            lock (LockObject)
            {
                try
                {
                    if (!StringUtils.isNullOrWhitespace(argUsageDirectory))
                    {
                        if (!System.IO.Directory.Exists(argUsageDirectory))
                        {
                            System.IO.Directory.CreateDirectory(argUsageDirectory);
                            return true;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {

                    LOG.debug(methodName, "Exception occured with error message : " + e.Message);
                }
            }
            // Returns false for a blank path or when creation throws. The caller then skips the
            // write.
            return false;
        }

        /// <summary>
        /// Write the specified argFileName and argToWrite.
        /// </summary>
        /// <param name="argFileName">Arg file name.</param>
        /// <param name="argToWrite">Arg to write.</param>
        public void Write(string argFileName, string argToWrite)
        {
            try
            {
                // A blank file name or blank record writes nothing.
                if (!StringUtils.isNullOrWhitespace(argFileName) && !StringUtils.isNullOrWhitespace(argToWrite))
                {
                    // Process-wide write lock, combined with FileShare.None, keeps appended lines
                    // from interleaving.
                    readWriteLock.EnterWriteLock();
                    using (FileStream fileStream = new FileStream(argFileName, FileMode.Append, FileAccess.Write, FileShare.None))
                    {
                        fileStream.Lock(0, fileStream.Length);
                        fileStream.Write(Encoding.UTF8.GetBytes(argToWrite), 0, Encoding.UTF8.GetByteCount(argToWrite));
                        // Each record is one line ending in CRLF.
                        fileStream.Write(Encoding.UTF8.GetBytes("\r\n"), 0, Encoding.UTF8.GetByteCount("\r\n"));
                    }
                }
            }
            finally
            {
                if (readWriteLock.IsWriteLockHeld)
                {
                    readWriteLock.ExitWriteLock();
                }
            }
        }
    }
}
