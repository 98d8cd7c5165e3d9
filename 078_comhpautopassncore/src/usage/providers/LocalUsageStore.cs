using System;
using System.Globalization;
using System.Text;
using System.IO;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.config.xml;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.usage.providers;
using com.hp.autopassn.services.logger;
using  com.hp.autopassn.util;

namespace com.hp.autopassn.core.usage.providers
{
	/// <summary>
	/// This class is used to form the file name to store the feature consumption information.
	/// </summary>
	/// <seealso cref= UsageProvider
	/// </seealso>
	
	public class LocalUsageStore
	{
		private static readonly System.String CLASS  = typeof(LocalUsageStore).FullName;
		private static readonly Logger LOG  = Logger.getLogger (CLASS);
		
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
		/// The USAGE file initial.
		/// </summary>
		private const string usageFileInitial = "Usage_";

        /// <summary>
        /// The usage directory.
        /// </summary>
        private string usageDirectory;

        /// <summary>
		/// The default Usage history time period.
		/// </summary>
		private const int DEFAULT_USAGE_HISTORY_TIME_PERIOD_IN_MONTHS = 6;

        /// <summary>
		/// The usage history time period.
		/// </summary>
		private int usageHistoryTimePeriod;
		
		
		/// <summary> 
		/// Public method to construct the LocalUsageStore instance.<br>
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
		
		
		public LocalUsageStore(string argAutopassGroup, int argFeatureID, string argFeatureVersion, string argMetricName, double argMetricValue, string argMetricUOM, long argUsageTime, string argTenant)
		{
			this.m_autopassGroup = argAutopassGroup;
			this.featureID = argFeatureID;
			this.featureVersion = argFeatureVersion;
			this.metricName = argMetricName;
			this.metricValue = argMetricValue;
			this.metricUOM = argMetricUOM;
			this.usageTime = argUsageTime;
			this.tenant = argTenant;
			// The directory and retention period are read once, when the store is built.
			this.UsageDirectory = getUsageStoreDirectory();
			this.UsageHistoryTimePeriod = checkHistoryTimeperiod();
		}
		
		/// <summary>
		/// Gets or sets the usage directory.
		/// </summary>
		/// <value>The usage directory.</value>
		public string UsageDirectory {
            get { return this.usageDirectory; }
            set { this.usageDirectory = value; }
        }
		
		/// <summary>
		/// Gets or sets the usage history time period.
		/// </summary>
		/// <value>The usage history time period.</value>
		public int UsageHistoryTimePeriod {
            get {
                // A configured value of zero or less, including an unparsable one, falls back to 6
                // months.
                if (this.usageHistoryTimePeriod > 0) return this.usageHistoryTimePeriod;
                else return DEFAULT_USAGE_HISTORY_TIME_PERIOD_IN_MONTHS;
            }
            set { this.usageHistoryTimePeriod = value; }
        }

        /// <summary> 
        /// Public method to persist the usage information locally.<br>
        /// *****************************************************************************************************<br>
        /// </summary>
        public void persistUsage()
        {

            string methodName = "persistUsage()";
            try
            {
                // Each usage type gets its own subdirectory, e.g. <dir>\1001-2.0 for feature 1001
                // version 2.0.
                string usageStorageDirectory = UsageDirectory + Path.DirectorySeparatorChar + getUsageType();
                persistUsageInFile(usageStorageDirectory);
                // Pruning runs after the write and only covers this usage type's subdirectory.
                deleteUsageFilesOlderThanHistoryTimePeriod(DateTime.UtcNow, usageStorageDirectory);
            }
            catch (Exception e)
            {
                LOG.debug(methodName, "error occured while storing the usage locally with error message : " + e.Message);
            }
        }

        /// <summary> 
        /// Gets the usage store directory.<br> 
        /// *****************************************************************************************************<br>
        /// return direcotry string
        /// </summary>
        /// <returns>The usage store directory.</returns>
        private string getUsageStoreDirectory()
        {
            string method = "getUsageStoreDirectory()";
            string autopassDataDirectory = null;
            // The configured directory is trimmed; the fallback data directory is used exactly as
            // read.
            string usageDirectory = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getValue("autopassn.usage.directory");

            if (!StringUtils.isNullOrWhitespace(usageDirectory))
            {
                autopassDataDirectory = usageDirectory.Trim();
                LOG.debug(method, "usage directory set to configured " + autopassDataDirectory + " directory.");
            }
            else
            {
                autopassDataDirectory = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getValue("autopassn.data.dir");
                LOG.debug(method, "usage directory is not configured, hence by default set to autopass data directory " + autopassDataDirectory);
            }
            return autopassDataDirectory;
        }

        /// <summary> 
        /// Checks the history timeperiod.<br> 
        /// *****************************************************************************************************<br>
        /// return the time period 
        /// </summary>
        /// <returns>The history timeperiod.</returns>
        private int checkHistoryTimeperiod()
        {
            string method = "checkHistoryTimeperiod()";
            int historyTimePeriodInMonths = 0;
            try
            {
                string usageHistoryTimePeriodInMonths = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getValue("autopassn.usage.history.time.period.in.months");

                if (!StringUtils.isNullOrWhitespace(usageHistoryTimePeriodInMonths))
                {
                    // Non-numeric text gives 0, which means the default. A number beyond int range
                    // throws OverflowException, which this method does not catch.
                    historyTimePeriodInMonths = Convert.ToInt32(usageHistoryTimePeriodInMonths.Trim());
                    LOG.debug(method, "usage history timeperiod is set to configured value " + historyTimePeriodInMonths);
                }
            }
            catch (FormatException e)
            {
                LOG.debug(method, "number format exception occured with error message : " + e.Message);
            }
            return historyTimePeriodInMonths;
        }

        /// <summary> 
        /// Gets the usage type.<br> 
        /// *****************************************************************************************************<br>
        /// return usage type string format.
        /// </summary>
        /// <returns>The usage type.</returns>
        private string getUsageType()
        {
            // Feature id plus version takes precedence over metric name; "Unknown" is used when
            // neither is usable. This key also selects the FeatureUsageReporter.
            string usageType = "Unknown";
            if (featureID > 0 && !StringUtils.isNullOrWhitespace(featureVersion))
            {
                usageType = featureID.ToString() + "-" + featureVersion;
            }
            else if (!StringUtils.isNullOrWhitespace(metricName))
            {
                usageType = metricName;
            }
            return usageType;
        }

        /// <summary> 
        /// Persists the usage in file.<br> 
        /// *****************************************************************************************************<br>
        /// </summary>
        /// <param name="argUsageDirectory">Arg usage directory.</param>
        private void persistUsageInFile(string argUsageDirectory)
        {
            string methodName = "persistUsageInFile()";
            try
            {
                string usageFileNameWithPath = formUsageFileName(argUsageDirectory);

                FeatureUsageReporter featureUsageReporter = FeatureUsageReporter.getFeatureUsageReporter(getUsageType());

                if (featureUsageReporter.verifyDirectoryExistance(argUsageDirectory))
                {
                    featureUsageReporter.Write(usageFileNameWithPath, getUsageDataToPersist());
                }
            }
            catch (Exception e)
            {
                LOG.debug(methodName, "exception occured while persisting the usage data with error message : " + e.Message);
            }
        }

        /// <summary> 
        /// Forms the name of the usage file.<br> 
        /// *****************************************************************************************************<br>
        /// </summary>
        /// <param name="argUsageDirectory">Arg usage directory.</param>
        /// <returns>The usage file name.</returns>
        private string formUsageFileName(string argUsageDirectory)
        {
            string usageFilePathWithName = argUsageDirectory;

            // Invariant culture keeps English month names whatever the machine locale, e.g.
            // Usage_1001-2.0_March_<UTC year>.txt, so one file holds one month.
            string currMonth = getCurrentCalenderMonth(CultureInfo.InvariantCulture);

            if (!StringUtils.isNullOrWhitespace(currMonth))
            {
                usageFilePathWithName = (usageFilePathWithName + Path.DirectorySeparatorChar + usageFileInitial + getUsageType() + "_" + currMonth + "_" + DateTime.UtcNow.Year + ".txt");
            }
            LOG.debug("formUsageFileName()", "formed usage file name : " + usageFilePathWithName);
            return usageFilePathWithName;
        }

        /// <summary> 
        /// Gets the current calender month.<br> 
        /// *****************************************************************************************************<br>
        /// </summary>
        /// <param name="argCultureInfo">Arg culture info.</param>
        /// <returns>The current calender month.</returns>
        private string getCurrentCalenderMonth(CultureInfo argCultureInfo)
        {
            // Uses the UTC month, so near month end the file may differ from the local calendar
            // month.
            return argCultureInfo.DateTimeFormat.GetMonthName(DateTime.UtcNow.Month);
        }

        /// <summary> 
        /// Gets the usage data to persist.<br> 
        /// *****************************************************************************************************<br>
        /// </summary>
        /// <returns>The usage data to persist.</returns>
        private string getUsageDataToPersist()
        {
            ConfigurationBean configurationBean = ConfigurationManager.getConfiguration(m_autopassGroup);
            string productDefinitionPath = configurationBean.getAutopassJConfigData().getValue("autopassn.pd.file.path");
            ProductDefinition productDefinition = ConfigurationManager.getProductDefinitionStore().getProductDefinition(productDefinitionPath);
            string productCode = productDefinition.ProductCode;
            string productVersion = productDefinition.ProductVersion;

            StringBuilder stringBuilder = new StringBuilder();
            // Record layout is id:version~value~uom~time~tenant~productCode~productVersion, e.g.
            // 1001:2.0~5~GB~1700000000000~~PC~1.0. The value uses the current culture's number
            // format.
            stringBuilder.Append((featureID > 0 && !StringUtils.isNullOrWhitespace(featureVersion)) ? featureID.ToString() + ':' + featureVersion : metricName);
            stringBuilder.Append('~' + metricValue.ToString());
            stringBuilder.Append('~' + (!StringUtils.isNullOrWhitespace(metricUOM) ? metricUOM : ""));
            // A usage time of zero or less is replaced by the current UTC time in epoch
            // milliseconds.
            stringBuilder.Append('~' + (usageTime > 0 ? usageTime.ToString() : AutopassNDate.dateTimeInEpocMillis(DateTime.UtcNow).ToString()));
            stringBuilder.Append('~' + (!StringUtils.isNullOrWhitespace(tenant) ? tenant : ""));
            stringBuilder.Append('~' + productCode);
            stringBuilder.Append('~' + productVersion);
            return stringBuilder.ToString();
        }


        /// <summary> 
        /// Deletes the usage files older than history time period.<br> 
        /// *****************************************************************************************************<br>
        /// </summary>
        /// <param name="argDateTime">Arg date time.</param>
        /// <param name="argUsageDirectory">Arg usage directory.</param>
        private void deleteUsageFilesOlderThanHistoryTimePeriod(DateTime argDateTime, string argUsageDirectory)
        {
            string methodName = "deleteUsageFiles()";

            try
            {
                if (!StringUtils.isNullOrWhitespace(argUsageDirectory))
                {
                    string[] fileNameList = Directory.GetFiles(argUsageDirectory);

                    foreach (string fileName in fileNameList)
                    {
                        FileInfo fileInfo = new FileInfo(fileName);
                        // Age is judged by last access time, not by the month in the file name.
                        // With 6 months, every file in the directory not accessed in the last 6
                        // months is deleted.
                        if (fileInfo.LastAccessTimeUtc < DateTime.UtcNow.AddMonths(UsageHistoryTimePeriod * -1))
                        {
                            // A failed delete is logged and the loop continues with the next file.
                            try
                            {
                                fileInfo.Delete();
                                LOG.debug(methodName, "usage record " + fileInfo.Name + " deleted sucessfully.");
                            }
                            catch (Exception e)
                            {
                                LOG.debug(methodName, "exception occured while deleting the usage record " + fileInfo.Name + " with error message : " + e.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LOG.debug(methodName, "Exception occured with error message : " + e.Message);
            }
        }
    }
}
