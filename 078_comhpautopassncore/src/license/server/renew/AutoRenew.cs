/*
 * Renews floating licences shortly before they expire, as a heartbeat listener. At construction it
 * reads the group's auto-renew settings and fixes the renewal percentage. Before each heartbeat it
 * picks the licences of the heartbeat's server that have passed that share of their lifetime and
 * are inside the product's concurrent-expiry window, and rewrites the request as a renew request
 * carrying their raw licence strings. After the heartbeat it decrypts the licences returned in
 * successful responses, puts them in the floating license store in place of stored licences with
 * the same licence ID, and raises one auto-renew notification.
 */
using com.hp.autopassn.bean;
using com.hp.autopassn.common.impl;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.net;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.util;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace com.hp.autopassn.core.license.server.renew
{

    /// <summary>
    /// Implements HeartBeat Listener for doing Auto Renew functionality
    /// </summary>
    public class AutoRenew : HeartBeatListener
    {

        public AutoRenew(string argAutopassGroup)
        {

            m_autopassGroup = argAutopassGroup;

            // init must run after the group is set, because it reads that group's configuration.
            init();
        }


        private void init()
        {

            // The percentage is worked out only here, at construction; if auto-renew is off at
            // that moment, m_autoRenewalPercentage stays 0, even though beforeHeartBeat re-reads
            // the enabled flag on every heartbeat.
            isAutoRenewalEnabled = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().isAutoRenewEnabled();
            if (isAutoRenewalEnabled)
            {

                LOG.info("beforeHeartBeat", MESSAGES.getMessage("info.Auto.renew.is.enabled"));

                int percentage = (int)ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getAutoRenewalTime();
                int defaultPercentage = DefaultValues.getDefaultAutoRenewalTime();
                int defaultMaxPercentage = DefaultValues.getMaxDefaultAutoRenewalTime();

                m_autoRenewalPercentage = percentage;

                // Values below the default, or at or above the maximum, fall back to the default,
                // so the stored percentage is either a configured value inside that range or the
                // default.
                if (percentage < defaultPercentage || percentage >= defaultMaxPercentage)
                {

                    LOG.warn("AutoRenew.init()", MESSAGES.getFormattedMessage("warn.auto.renew.default.time.taken", defaultPercentage));

                    m_autoRenewalPercentage = defaultPercentage;

                    LOG.info("beforeHeartBeat", MESSAGES.getMessage("info.Auto.renewal.Percentage.is") + m_autoRenewalPercentage);

                }


            }
            else
            {


                LOG.info("beforeHeartBeat", MESSAGES.getMessage("info.Auto.renew.is.not.enabled"));

            }
        }

        public void beforeHeartBeat(HeartBeat argArgHeartBeat, Request argArgRequest)
        {

            ProductDefinition productDefinition = null;


            List<License> argAutoRenewList = null;

            // Read again on every heartbeat, so turning auto-renew on or off in the configuration
            // takes effect without a new listener.
            isAutoRenewalEnabled = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().isAutoRenewEnabled();

            if (isAutoRenewalEnabled)
            {

                try
                {

                    argAutoRenewList = new List<License>();
                    LicenseServer licenseServer = argArgHeartBeat.LicenseServer;
                    // Only licences served by the heartbeat's own license server are considered.
                    List<License> licenseList = ConfigurationManager.getConfiguration(m_autopassGroup).getFloatingLicenseStore().getAllLicenses(licenseServer);

                    foreach (License lic in licenseList)
                    {

                        FloatingLicense floatingLicense = (FloatingLicense)lic;

                        // Each iteration overwrites productDefinition, so after the loop it holds
                        // the definition of the last licence examined; that definition fills the
                        // product fields of the request.
                        productDefinition = ProductDefinitionCacheFactory.getProductDefinition(floatingLicense.ProductNumber);

                        // ConcurrentExpiryTime is in minutes and is converted to milliseconds
                        // here; for example, 30 minutes becomes 1,800,000 ms.
                        long concurrentExpiryTime = productDefinition.ConcurrentExpiryTime * 60 * 1000;
                        long startDate = floatingLicense.ExtStartDate;
                        long expiryDate = floatingLicense.ExtExpiryDate;
                        long diff = expiryDate - startDate;

                        // Share of the lifetime, in seconds, that must pass before renewal: with
                        // start 1,000, expiry 101,000 and percentage 80, diff is 100,000 and
                        // timeForAutoRenew is 80,000.
                        long timeForAutoRenew = (diff * m_autoRenewalPercentage) / 100;

                        // Licence dates are seconds counted from an epoch that differs from the
                        // local clock's by DifferenceInEpochInSeconds; subtracting that difference
                        // and multiplying by 1000 gives a threshold in local milliseconds that can
                        // be compared with currentTimeMillis.
                        long thresshold = (startDate + timeForAutoRenew - AutopassNDate.DifferenceInEpochInSeconds) * 1000;

                        long currentTimeInLocal = AutopassNDate.currentTimeMillis();

                        expiryDate -= AutopassNDate.DifferenceInEpochInSeconds;

                        long renewTime = (expiryDate) * 1000 - currentTimeInLocal;

                        // A licence is chosen only if it has not yet expired, has passed the
                        // threshold, and has no more time left than the concurrent-expiry window.
                        // For example, with a 1,800,000 ms window, a licence past its threshold
                        // with 1,200,000 ms left is chosen, while one with 2,000,000 ms left is
                        // not chosen yet.
                        if ((((expiryDate) * 1000) > currentTimeInLocal) && currentTimeInLocal >= thresshold && renewTime <= concurrentExpiryTime)
                        {

                            argAutoRenewList.Add(lic);
                        }

                    }

                }

                catch (LicenseStoreException e)
                {

                    // A store failure is only logged; licences already added to the list stay
                    // there and are still sent.
                    LOG.debug("AutoRenew", e.StackTrace);
                }

                /// if no licenses to auto renew DONOT send request.
                if (argAutoRenewList.Count != 0)
                {

                    // From here the caller's request object is rewritten in place as a renew
                    // request; when no licence qualifies, the request is left untouched.
                    argArgRequest.Action = RENEW;

                    argArgRequest.LocaleLanguage = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getUserDefinedLocale().ToString();

                    RenewRequest renewReq = new RenewRequestImpl();

                    ClientRequest cReq = argArgRequest.ClientRequest;

                    List<LicenseRequestData> licReqList = new List<LicenseRequestData>();
                    LicenseRequestData licReq = new LicenseRequestDataImpl();
                    licReq.ServerLicenses = getServerLicenseRawList(argAutoRenewList);


                    licReqList.Add(licReq);

                    renewReq.LicenseRequestData = licReqList;

                    // The renew request carries an empty unique ID and no custom properties, and
                    // its request time is the current local time in milliseconds.
                    renewReq.UniqueID = "";

                    renewReq.CustomProperties = new Properties[] { };

                    renewReq.RequestTime = AutopassNDate.currentTimeMillis();

                    // The existing ClientRequest is kept, only its RenewRequest is replaced, and
                    // it is then assigned back to the request.
                    cReq.RenewRequest =  renewReq;

                    argArgRequest.ClientRequest = cReq;

                    argArgRequest.PdfID = productDefinition.PdfId;
                    // Formatted with the invariant culture and one decimal place, so a version of
                    // 2 is sent as "2.0" whatever the user's locale.
                    argArgRequest.PdfCurrentVersion = productDefinition.PdfCurrentVersion.ToString("0.0", CultureInfo.InvariantCulture);
                    argArgRequest.ProductCode = productDefinition.ProductCode;
                    argArgRequest.ProductVersion = productDefinition.ProductCurrentVersionStr;
                    LOG.info("beforeHeartBeat : AutoRenew", (MESSAGES.getMessage("info.formed.the.Request.object.for.AutoRenewal")) + argArgRequest.ToString());
                }
                else
                {
                    LOG.debug("beforeHeartBeat", MESSAGES.getMessage("info.no.licenses.to.renew"));
                }

            }
            else
            {

                LOG.info("AutoRenew", MESSAGES.getMessage("warning.auto.renew.not.enabled"));
            }
        }

        private List<string> getServerLicenseRawList(List<License> argLicenseCheckInList)
        {

            List<string> serverLicenseRawList = new List<string>();
            foreach (License e in argLicenseCheckInList)
            {
                License tmp = (License)e;
                serverLicenseRawList.Add(tmp.RawLicense);
            }
            return serverLicenseRawList;
        }

        public void afterHeartBeat(HeartBeat argArgHeartBeat, Response argResponse)
        {

            isAutoRenewalEnabled = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().isAutoRenewEnabled();

            LicenseStore licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getFloatingLicenseStore();

            List<License> allLicensesList = null;
            List<License> removedLicenses = new List<License>();
            List<License> renewedLicenses = new List<License>();

            try
            {
                // Snapshot of the whole store, taken before any renewed licence is applied; the
                // matching below searches this snapshot, not the live store.
                allLicensesList = licenseStore.getAllLicenses();

                if(isAutoRenewalEnabled)
                {
                    if (argResponse != null)
                    {
                        List<ClientResponse> clientResponseList = argResponse.ClientResponse;

                        foreach(ClientResponse clientResponse in clientResponseList)
                        {
                            // Only responses with code 200 supply renewed licences; other
                            // responses are skipped, as are responses whose licence list is null
                            // or empty.
                            if(clientResponse.ClientResponseCode == 200) 
                            {
                                List<string> licenseList = clientResponse.Licenses;
                                if (licenseList != null)
                                {
                                    int licCount = licenseList.Count;
                                    if (licCount != 0)
                                    {
                                        // Licences that fail to decrypt are dropped here, so
                                        // renewedLicenseList can be shorter than licenseList.
                                        List<License> renewedLicenseList = getFloatingLicense(licenseList);
                                        renewedLicenses.AddRange(renewedLicenseList);

                                        int renewedLicenseSize = renewedLicenseList.Count;

                                        // Iterate through all the renwed license

                                        License license = null;
                                        License renewedLicense = null;

                                        // Locks this listener so that the remove and add steps of
                                        // overlapping afterHeartBeat calls on the same instance do
                                        // not interleave; the store still takes its own lock
                                        // inside each call.
                                        lock (this)
                                        {


                                            foreach (License olice in renewedLicenseList)
                                            {
                                                renewedLicense = (FloatingLicense)olice;
                                                foreach (License evaluationNodeLicense in allLicensesList)
                                                {
                                                    license = (FloatingLicense)evaluationNodeLicense;
                                                    // Renewed and stored licences are paired by
                                                    // LicenseID. The first stored match is removed and
                                                    // the search stops; a renewed licence with no match
                                                    // removes nothing but is still added below.
                                                    if (renewedLicense.LicenseID.Equals(license.LicenseID))
                                                    {
                                                        // The EMPTY action removes the licence without
                                                        // sending a status notification for it;
                                                        // notifyAutoRenew at the end reports the removal
                                                        // instead.
                                                        licenseStore.removeLicense(evaluationNodeLicense, FloatingLicenseStatusManager.LicenseAction.EMPTY);



                                                        // Add the license to removed list
                                                        removedLicenses.Add(evaluationNodeLicense);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (renewedLicenses.Count > 0)
                            {
                                lock (this)
                                {
                                    // Also uses EMPTY, so adding the renewed licences sends no
                                    // separate status notification.
                                    licenseStore.addLicense(renewedLicenses, FloatingLicenseStatusManager.LicenseAction.EMPTY);
                                }
                            }
                        }

                    }

                   
                }
            }
            catch (LicenseStoreException)
            {
                /* Nothing to be done */
            }
            // Runs even after a LicenseStoreException and reports whatever was removed or renewed
            // before the failure; nothing is sent when both lists are empty.
            if (removedLicenses.Count != 0 || renewedLicenses.Count != 0)
            {
                // Notify the renewal event
                FloatingLicenseStatusManager.notifyAutoRenew(removedLicenses, renewedLicenses);
            }
        }



        /// <summary>
        /// Helper method to get the list of License objects from a list of raw licenses
        /// </summary>
        private List<License> getFloatingLicense(List<string> argLicenseList)
        {
            List<License> licenseCollection = new List<License>();
            foreach (string rawLicense in argLicenseList)
            {
                // Each raw string is decrypted on its own: a failure on one does not stop the
                // others, and the order is kept.
                License license = getLicense(rawLicense);
                if (license != null)
                {
                    licenseCollection.Add(license);
                }
            }

            return licenseCollection;
        }

        /// <summary>
        /// Decrypt the license string passed into it
        /// </summary>
        /// <param name="argRawLicense"> the encrypted license string </param>
        /// <returns> the license object containing the basic fields which is populated
        ///         after decrypting the license string, or null if decryption fails </returns>
        private License getLicense(string argRawLicense)
        {
            License lic = new FloatingLicense(argRawLicense);
            try
            {
                // decrypt fills the licence's fields from the raw string; only
                // InvalidLicenseException is caught, and it becomes a null return plus a warning
                // that includes the raw string.
                lic.decrypt();
            }
            catch (InvalidLicenseException)
            {
                LOG.warn("AutoRenew", MESSAGES.getFormattedMessage("exception.lic.decrypt.fail", argRawLicense));
                return null;
            }

            return lic;

        }

        private static readonly Assembly PACKAGE = typeof(AutoRenew).Assembly;

        private static readonly string CLASS = typeof(AutoRenew).FullName;

        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        /// <summary>
        /// Logger instance
        /// </summary>
        private static Logger LOG = Logger.getLogger(CLASS);


        private static readonly string RENEW = Request.Actions.RENEW.ToString();
        private string m_autopassGroup;

        private bool isAutoRenewalEnabled = false;

        /// <summary>
        /// Percentage of a licence's lifetime after which it may be renewed; it stays 0 until init
        /// sets it.
        /// </summary>
        private int m_autoRenewalPercentage = 0;
    }

}
