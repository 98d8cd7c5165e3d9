using System;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.exception.core;

namespace com.hp.autopassn.core.license
{
    /// <summary> Implements the DataSourceScheduler of the LicenseServer.
    /// </summary>
    public abstract class LicenseDataSourceScheduler
    {
        /// <summary>
        /// Delay between data source refresh runs; the unit is set by whatever scheduler reads it.
        /// </summary>
        public virtual long LicenseSchedulerDelay
        {
            get
            {
                return licenseSchedulerDelay;
            }

            set
            {
                licenseSchedulerDelay = value;
            }

        }
        /// <summary> The scheduler used for scheduling tasks.</summary>
        internal long licenseSchedulerDelay = 10;

        /// <summary>
        /// Called with the license file path when a scheduled data source run fails.
        /// </summary>
        public abstract void handleDataSourceSchedulerException(System.String licfilePath, System.Exception ExceptionObj);
    }
}
