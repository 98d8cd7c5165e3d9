/*
 * Wraps one client request so it can be processed later through call(). The constructor captures
 * the license server, request, product definition and group. call() hands them to a fresh
 * ClientRequestResponseHandler and returns its response.
 */
using System;
using System.Reflection;
using com.hp.autopassn.bean;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.license.client;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.license.server.checkin
{
    public class CheckIn
    {
        public const long TIME_OUT = 21100;

        private static readonly Assembly PACKAGE;
        private static readonly String CLASS = typeof(CheckIn).FullName;
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static Logger LOG = Logger.getLogger(CLASS);

        private String m_autopassGroup;
        private LicenseServer m_licenseServer = null;
        private Request m_request = null;
        private ProductDefinition m_prodDef = null;

        public CheckIn(LicenseServer argLicenseServer, Request argRequest, ProductDefinition argprodDef, String argAutopassGroup)
        {
            m_licenseServer = argLicenseServer;
            m_request = argRequest;
            m_prodDef = argprodDef;
            this.m_autopassGroup = argAutopassGroup;
        }

        /// <summary>
        /// Processes the client request against the license server.
        /// </summary>
        /// <returns>the response to the client request</returns>
        public virtual Response call()
        {
            // A new handler is built on every call, so no handler state carries over between
            // calls. The license server is attached before processClientRequest runs.
            ClientRequestResponseHandler clientRRHandler = new ClientRequestResponseHandler(m_request, m_prodDef, m_autopassGroup);
            clientRRHandler.setLicenseServer(m_licenseServer);
            // Exceptions from processing are not caught here and propagate to whoever invokes
            // call().
            return clientRRHandler.processClientRequest();
        }
    }

}
