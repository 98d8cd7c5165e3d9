/*
 * Presents the license server as a license data source, while every read and write is served from
 * a wrapped local data source. Construction wraps a callback around that same local source and
 * creates an LMSClientManager with it. Any licenses pushed through the callback therefore end up
 * in the store this class reads from. None of the overrides contact the server themselves.
 */
using System;
using System.Collections.Generic;

using com.hp.autopassn.common.message;
using com.hp.autopassn.exception.license;

using com.hp.autopassn.services.logger;
using System.Reflection;

namespace com.hp.autopassn.core.license.lms
{
    public class LMSDataSource : LicenseDataSource
    {
        private static readonly Assembly PACKAGE = typeof(LMSDataSource).Assembly;
        private static readonly String CLASS = typeof(LMSDataSource).FullName;
        private static readonly MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static readonly Logger LOG = Logger.getLogger(CLASS);

        private LMSClientManager lmsClientManager = null;
        private LicenseDataSource localLicenseDataSource = null;
        private ILMSDataSourceCallback lmsDataSourceCallback = null;

        /// <summary>
        /// Order matters: the callback must exist before the client manager, whose constructor
        /// receives it and may hand it to a scheduled task. The callback's constructor also reads
        /// the local licenses to seed its ID cache.
        /// </summary>
        public LMSDataSource(String argApLmsDomainName, String argAutopassGroup, LicenseDataSource argLicenseDataSource)
        {
            localLicenseDataSource = argLicenseDataSource;
            lmsDataSourceCallback = new LMSDataSourceCallback(argLicenseDataSource);
            lmsClientManager = new LMSClientManager(argApLmsDomainName, argAutopassGroup, lmsDataSourceCallback);
        }

        /// <summary>
        /// get licenses from local cache
        /// </summary>
        /// <returns>list of licenses</returns>
        /// <exception cref="DataSourceNotFoundException"></exception>
        public override List<String> getLicenses()
        {
            // Returns the local store's licenses, not a fresh fetch from the server.
            return localLicenseDataSource.getLicenses();
        }

        public override bool persist(String argLicString)
        {
            return localLicenseDataSource.persist(argLicString);
        }

        public override bool persist(List<String> argLicenseList)
        {
            return localLicenseDataSource.persist(argLicenseList);
        }

        public override bool remove(String argLicString)
        {
            return localLicenseDataSource.remove(argLicString);
        }

        public override bool isDirty(long argLastSyncTime)
        {
            return localLicenseDataSource.isDirty(argLastSyncTime);
        }

        public override long CurrentAccessTime
        {
            get
            {
                return localLicenseDataSource.CurrentAccessTime;
            }
        }

        /// <summary>
        /// Locking is forwarded as well, so callers lock the same store that the callback writes
        /// to.
        /// </summary>
        public override void lockDataSource(bool argReadOnly)
        {
            localLicenseDataSource.lockDataSource(argReadOnly);
        }

        public override void releaseDataSource()
        {
            localLicenseDataSource.releaseDataSource();
        }

        public override bool removeLicenseSet(List<string> argLicenseList)
        {
            return localLicenseDataSource.removeLicenseSet(argLicenseList);
        }
    }
}
