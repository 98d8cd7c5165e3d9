/*
 * Keeps a local license store in step with license lists fetched from the license server, tracking
 * which license IDs are already stored in an in-memory cache. The constructor seeds the cache from
 * the store's current licenses. persistLicenses writes only licenses whose IDs are not cached, and
 * deleteLicenses removes only those whose IDs are cached. Both decrypt each incoming license to
 * learn its ID and send the selected ones to the store as one XML list in a single call. They
 * update the cache only after that call returns without a caught exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using com.hp.autopassn.common.message;
using com.hp.autopassn.exception.crypto;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.services.crypto;

using com.hp.autopassn.services.logger;
using System.Reflection;

namespace com.hp.autopassn.core.license.lms
{
    public class LMSDataSourceCallback : ILMSDataSourceCallback
    {
 	    private static readonly Assembly PACKAGE = typeof(LMSDataSourceCallback).Assembly;
        private static readonly String CLASS = typeof(LMSDataSourceCallback).FullName;
        private static readonly MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static readonly Logger LOG = Logger.getLogger(CLASS);

        /// <summary>
        /// License IDs taken to be present in the local store; this list alone decides what gets
        /// persisted or removed, and the store is not read again after construction.
        /// </summary>
        private List<String> licenseCache = new List<string>();
        private LicenseDataSource localLicenseDataSource;

        public LMSDataSourceCallback(LicenseDataSource argLicenseDataSource)
        {
            String methodName = "LMSDataSourceCallback.ctor()";
            localLicenseDataSource = argLicenseDataSource;
            try
            {
                // If the store is missing or a license cannot be built, the failure is logged at
                // info level and the cache starts empty, so a later persist treats every fetched
                // license as new.
                licenseCache.AddRange(LicenseUtility.coreLicenseIdsExtractor(localLicenseDataSource.getLicenses()));
            }
            catch (DataSourceNotFoundException e)
            {
                String aMsg = MESSAGES.getFormattedMessage ("exception.data.source.not.found.exception", (object)(e.Message));
                LOG.info (methodName, aMsg);
            }
            catch (LicenseConstructException e)
            {
                String aMsg = MESSAGES.getFormattedMessage ("exception.license.construct.exception", (object)(e.Message));
                LOG.info (methodName, aMsg);
            }
        }

        /// <summary>
        /// persit licenses to local data source 
        /// </summary>
        /// <param name="argFetchedLicenseList">fetched licenses from LMS</param>
        /// <returns>persist result</returns>
        public bool persistLicenses(List<String> argFetchedLicenseList)
        {
            String methodName = "LMSDataSourceCallback.persistLicenses()";
            bool returnValue = true;
            List<String> persistLicenseList = new List<string>();
            List<String> persistedLicenseIdCache = new List<string>();

            foreach (String fetchedLicense in argFetchedLicenseList)
            {
                try
                {
                    // The license is decrypted only to read its ID; the encrypted text is what
                    // gets stored.
                    License license = HPCrypto.decryptLicense(fetchedLicense, 0);
                    if (!licenseCache.Contains(license.LicenseID))
                    {
                        persistLicenseList.Add(fetchedLicense);
                        persistedLicenseIdCache.Add(license.LicenseID);
                    }
                }
                catch (InvalidLicenseException ex)
                {
                    // A license that fails to decrypt is logged and skipped, and the rest of the
                    // batch still goes ahead.
                    LOG.error("persistLicenses() - Failed to get licese id = ", ex.StackTrace.ToString());
                }
                catch (CryptoException ex)
                {
                    LOG.error("persistLicenses() - Failed to get licese id = ", ex.StackTrace.ToString());
                }
            }

            // With nothing new, no store call is made and the result stays true; for example,
            // fetching IDs A and B when A is cached persists only B and adds B to the cache.
            if (persistLicenseList.Any())
            {
                try
                {
                    localLicenseDataSource.persist(LicenseUtility.xmlLicenseList(persistLicenseList));
                    // The cache grows only after the store call returns, so a failed persist
                    // leaves those IDs uncached and they are tried again on the next fetch.
                    licenseCache.AddRange(persistedLicenseIdCache);
                }
                catch (DataSourcePersistException e)
                {
                    // False means the store call failed; licenses that fail to decrypt do not on
                    // their own make the result false.
                    returnValue = false;
                    String aMsg = MESSAGES.getFormattedMessage("exception.data.source.persist.exception", (object)(e.Message));
                    LOG.info(methodName, aMsg);
                }
                catch (DataSourceNotFoundException e)
                {
                    returnValue = false;
                    String aMsg = MESSAGES.getFormattedMessage("exception.data.source.not.found.exception", (object)(e.Message));
                    LOG.info(methodName, aMsg);
                }
            }

            return (returnValue);
        }

        /// <summary>
        /// delete licenses from local data source
        /// </summary>
        /// <param name="argDeletedLicenseList">deleted licenses on LMS</param>
        public bool deleteLicenses(List<String> argDeletedLicenseList)
        {
            String methodName = "LMSDataSourceCallback.deleteLicenses()";
            bool returnValue = true;
            List<String> deleteLicenseList = new List<string>();
            List<String> deletedLicenseIdCache = new List<string>();

            foreach (String deletedLicense in argDeletedLicenseList)
            {
                try
                {
                    License license = HPCrypto.decryptLicense(deletedLicense, 0);
                    // Only IDs already cached are removed; a deleted license whose ID this
                    // instance never cached is ignored.
                    if (licenseCache.Contains(license.LicenseID))
                    {
                        deleteLicenseList.Add(deletedLicense);
                        deletedLicenseIdCache.Add(license.LicenseID);
                    }
                }
                catch (InvalidLicenseException ex)
                {
                    LOG.error("deleteLicenses() - Failed to get licese id = ", ex.StackTrace.ToString());
                }
                catch (CryptoException ex)
                {
                    LOG.error("deleteLicenses() - Failed to get licese id = ", ex.StackTrace.ToString());
                }
            }

            if (deleteLicenseList.Any())
            {
                try
                {
                    // All selected licenses go to the store as one set; on a caught failure the
                    // cache keeps their IDs, so the next deletion list tries them again.
                    localLicenseDataSource.removeLicenseSet(LicenseUtility.xmlLicenseList(deleteLicenseList));
                    foreach (String deletedLicenseId in deletedLicenseIdCache)
                    {
                        licenseCache.Remove(deletedLicenseId);
                    }
                }
                catch (DataSourcePersistException e)
                {
                    returnValue = false;
                    String aMsg = MESSAGES.getFormattedMessage("exception.data.source.persist.exception", (object)(e.Message));
                    LOG.info(methodName, aMsg);
                }
                catch (DataSourceNotFoundException e)
                {
                    returnValue = false;
                    String aMsg = MESSAGES.getFormattedMessage("exception.data.source.not.found.exception", (object)(e.Message));
                    LOG.info(methodName, aMsg);
                }
            }

            return (returnValue);
        }
    }
}
