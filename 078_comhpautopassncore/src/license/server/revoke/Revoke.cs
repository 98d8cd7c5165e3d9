/*
 * Takes part in license server heartbeats for one configuration group. Before a heartbeat, it
 * collects the IDs of the group's unexpired floating licenses for that server and attaches them to
 * the outgoing request as a revoke request. After a heartbeat, it reads each client response with
 * code 200, matches the returned revoked IDs against the store, and removes those licenses. For
 * each feature, it then queues a FLOATING_REVOKE event to every event manager listening for that
 * event.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using com.hp.autopassn.bean;
using com.hp.autopassn.common.impl;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.net;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.license.server.revoke
{
    public class Revoke: HeartBeatListener
    {
        private static readonly Assembly PACKAGE = typeof(Revoke).Assembly;
        private static readonly String CLASS = typeof(Revoke).FullName;
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static Logger LOG = Logger.getLogger(CLASS);
        /// <summary>
        /// Key passed to ConfigurationManager.getConfiguration on every call, so the store and
        /// event managers used always belong to this group.
        /// </summary>
        private String m_autopassGroup;
        /// <summary>
        /// Action name sent on the request, taken from the enum's ToString.
        /// </summary>
        private static readonly String REVOKE= Request.Actions.REVOKE.ToString();
        public Revoke(String argGroupName)
        {
            m_autopassGroup = argGroupName; 
        }

        public void beforeHeartBeat(HeartBeat argArgHeartBeat,Request argArgRequest)
        {
            List<String> licenseIDList = new List<String>();
            LicenseServer argLicenseServer = argArgHeartBeat.LicenseServer;
            try
            {
                // If the store throws LicenseStoreException, the catch below keeps whatever IDs
                // were gathered so far; when the lookup itself fails, that is none, and the
                // request is left untouched.
                List<License> liveLicenseList = ConfigurationManager.getConfiguration(m_autopassGroup).getFloatingLicenseStore().getAllLicenses(argLicenseServer);
                for (int count = 0; count < liveLicenseList.Count; count++)
                {
                    // Expired licenses are checked against the current UTC time and left out, so
                    // only live licenses' IDs are sent.
                    if (!liveLicenseList[count].hasExpired(DateTime.UtcNow))
                    {
                        // Every entry in the floating store must be a FloatingLicense; any other
                        // type throws InvalidCastException, which the catch does not handle.
                        FloatingLicense aLicense = (FloatingLicense)liveLicenseList[count];
                        licenseIDList.Add(aLicense.LicenseID);
                    }
                }
            }
            catch (LicenseStoreException ) { }
            if (licenseIDList.Count != 0)
            {
                // An action already set on the request is kept; REVOKE is filled in only when none
                // is present.
                if (argArgRequest.Action == null)
                {
                    argArgRequest.Action = REVOKE;
                }
                argArgRequest.LocaleLanguage = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getUserDefinedLocale().ToString();
                RevokeRequest revokeRequest = new RevokeRequestImpl();
                // ClientRequest must already be set on the request, or the assignments below
                // throw.
                ClientRequest clientRequest = argArgRequest.ClientRequest;
                revokeRequest.LicenseIdList = licenseIDList;
                // Sends an empty unique ID and an empty custom properties array, not null.
                revokeRequest.UniqueID = "";
                revokeRequest.CustomProperties = new Properties[] { };
                clientRequest.RevokeRequest = revokeRequest;
                argArgRequest.ClientRequest = clientRequest;
            }
        }

        public void afterHeartBeat(HeartBeat argArgHeartBeat, Response argResponse)
        {
            LicenseStore floatingLicenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getFloatingLicenseStore();
            // A null response means nothing was returned, so nothing is removed.
            if(argResponse!=null)
            {
                List<ClientResponse> clientResponseList = argResponse.ClientResponse;
                foreach (ClientResponse aClientReponse in clientResponseList)
                {
                    LOG.info("Revoke : afterHeartBeat ", MESSAGES.getMessage("info.client.response.code") + aClientReponse.ClientResponseCode);
                    // Only code 200 is acted on; other codes are just logged above.
                    if (aClientReponse.ClientResponseCode == 200)
                    {
                        LicenseServer argLicenseServer = argArgHeartBeat.LicenseServer;
                        List<string> revokedLicenseIDList = aClientReponse.RevokedLicenseIDList;
                        if (revokedLicenseIDList != null && revokedLicenseIDList.Count != 0)
                        {
                            LOG.info("Revoke : afterHeartBeat ", MESSAGES.getFormattedMessage("info.licenses.revoked.from.server.side", revokedLicenseIDList.Count));
                            try
                            {
                                // Re-reads the store after the server answers, so matching runs
                                // against the licenses present now.
                                List<License> liveLicenseList = ConfigurationManager.getConfiguration(m_autopassGroup).getFloatingLicenseStore().getAllLicenses(argLicenseServer);
                                List<License> floatingLicenseList = getFloatingLicense(liveLicenseList, revokedLicenseIDList);
                                foreach (License aLicense in floatingLicenseList)
                                {
                                    // The lock is on this instance, so it orders removals only
                                    // among callers that share this Revoke object.
                                    lock (this)
                                    {
                                        floatingLicenseStore.removeLicense(aLicense, FloatingLicenseStatusManager.LicenseAction.REVOKE);
                                    }
                                }
                                // Events are queued once, after every removal succeeds, and all of
                                // them share one new Lock. If removeLicense throws partway,
                                // earlier removals stay and no events are queued.
                                queueFloatingEvent(EventType.FLOATING_REVOKE, floatingLicenseList, new Lock());
                            }
                            catch (LicenseStoreException logEx)
                            {
                                LOG.info("Revoke : LicenseStoreException ", logEx.Message);
                            }
                        }
                        else
                        {
                            LOG.info("Revoke : afterHeartBeat ", MESSAGES.getMessage("info.no.licenses.are.revoked.from.server"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the event managers for each license's feature ID and version. A license with
        /// two managers listening for the event type yields two separate FloatingEvent objects.
        /// </summary>
        private void queueFloatingEvent(EventType argEventType, List<License> licenseList, Lock argLock)
        {
            foreach (License license in licenseList)
            {
                List<AutopassEventManager> eventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(license.FeatureID, license.FeatureVersion);
                foreach (AutopassEventManager aManger in eventManagerList)
                {
                    if (aManger.isListeningTo(argEventType))
                    {
                        String productCode = aManger.getProductCode();
                        String productVersion = aManger.getProductVersion();
                        String productDesc = aManger.getProductDescription();
                        AutopassEvent anEvent = new FloatingEvent(argEventType, m_autopassGroup, productCode, productVersion, productDesc, license, license.FeatureID, license.FeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, argLock);
                        aManger.queueEvent(anEvent);
                    }
                }
            }
        }

        /// <summary>
        /// For each revoked ID, takes the first live license whose ID matches ignoring case and
        /// stops scanning for that ID; IDs with no match are dropped. The result follows the order
        /// of the revoked list. For example, revoked ["abc","XYZ","abc"] against live [ABC, xyz]
        /// gives [ABC, xyz, ABC], so a repeated ID leads to a second removal of the same license.
        /// </summary>
        private List<License> getFloatingLicense(List<License> argLiveLicenseList, List<string> argRevokedLicenseIDList)
        {
            List<License> floatingLicenseList = new List<License>();
            foreach (String licenseID in argRevokedLicenseIDList)
            {
                foreach (License aLicense in argLiveLicenseList)
                {
                    FloatingLicense aFloatLicense = (FloatingLicense)aLicense;
                    if (licenseID.Equals(aFloatLicense.LicenseID, StringComparison.InvariantCultureIgnoreCase))
                    {
                        floatingLicenseList.Add(aLicense);
                        break;
                    }
                }
            }
            return floatingLicenseList;
        }
    }
}
