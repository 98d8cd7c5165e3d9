/*
 * Talks to a license management server over HTTP for one AutoPass configuration group. The
 * constructor builds the license and lock endpoint URLs from the domain name and reads the product
 * definition to get an encoded product identifier. It also registers itself on the group's
 * configuration and may add a scheduled task that carries the data-source callback. getLock turns
 * a lock request into XML and sends it through doPost, then parses the reply and caches the
 * converted lock in serverLock, so only the first successful call reaches the server. getLicenses
 * returns a new empty list and sends no request.
 */
using System;
using System.Collections.Generic;
using System.IO;

using com.hp.autopassn.common.cf.net;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.task.scheduler;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.ls.web.service.bean;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.license;

using com.hp.autopassn.services.logger;
using System.Reflection;

namespace com.hp.autopassn.core.license.lms
{
    public class LMSClientManager : LMSClient
    {
        public const String APPLICATION_XML = "application/xml";
        public const String UTF_8 = "UTF-8";

        private static readonly Assembly PACKAGE = typeof(LMSClientManager).Assembly;
        private static readonly String CLASS = typeof(LMSClientManager).FullName;
        private static readonly MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static readonly Logger LOG = Logger.getLogger(CLASS);

        private String lmsDomainName = null;
        private String uniqueProductIdentifier = null;
        private String getLicenseUrl = null;
        private String getLockUrl = null;
        private String serverTimeStamp = "0";
        /// <summary>
        /// Holds the lock from the first successful getLock call; it stays null after a failure, so
        /// the next call sends the request again.
        /// </summary>
        private Lock serverLock = null;
        private String lastServerTimeStamp = "0";
        private String m_AutoPassGroup = "AUTOPASS_DEFAULT_GROUP";
        private string m_ProductDefinitionPath = "";

        /// <summary>
        /// Set only when the constructor's scheduler condition holds; otherwise it stays null.
        /// </summary>
        private LMSScheduler m_lmsScheduler = null;

        public LMSClientManager(String argLmsDomainName, String argAutopassGroup, ILMSDataSourceCallback argLMSDataSourceCallback)
        {
            lmsDomainName = argLmsDomainName;
            m_AutoPassGroup = argAutopassGroup;

            // Both endpoints are plain concatenations, so a domain name D yields
            // D/autopass/services/v1/license and D/autopass/services/v1/lock; a trailing slash on
            // D is kept as is.
            getLicenseUrl = argLmsDomainName + "/autopass/services/v1/license";
            getLockUrl = argLmsDomainName + "/autopass/services/v1/lock";

            ConfigurationBean config = ConfigurationManager.getConfiguration(argAutopassGroup);
            // The product definition path comes from the group's configuration key
            // autopassn.pd.file.path, and the identifier derived from it is sent in every lock
            // request.
            m_ProductDefinitionPath = config.getAutopassJConfigData().getValue("autopassn.pd.file.path");
            ProductDefinition prodDef = ConfigurationManager.getProductDefinitionStore().getProductDefinition(m_ProductDefinitionPath);
            uniqueProductIdentifier = ProductDefinitionUtility.getURLEncodedUniqueProductIdentifier(prodDef);

            // Publishes this instance on the group's configuration bean, so code holding that
            // configuration can reach it.
            config.LmsClientManager = this;

            SchedulerStarter schedulerStarter = ConfigurationManager.getConfiguration(m_AutoPassGroup).getSchedulerStarter();
            // The scheduled task is created only when the group has a scheduler starter and the
            // APLMS_DOMAIN_NAME environment variable is set; the variable's value is not read
            // here, and the domain passed in is used instead.
            if ((schedulerStarter != null) && (System.Environment.GetEnvironmentVariable("APLMS_DOMAIN_NAME") != null) )
            {
                m_lmsScheduler = new LMSScheduler(m_AutoPassGroup, argLmsDomainName, argLMSDataSourceCallback);
                // Adds the task only when the starter reports that it does not already contain it.
                if (!schedulerStarter.containsTask(m_lmsScheduler))
                {
                    schedulerStarter.addTask(m_lmsScheduler);
                    LOG.debug("LMSClientManager", "m_lmsScheduler is intilized");
                }
            }
            else
            {
                LOG.debug("LMSClientManager", "m_lmsScheduler is not intilized");
            }
        }

        /**
        * get license from lms
        * @return lic list
        */
        public List<String> getLicenses()
        {
            String methodName = "LMSClientManager.getLicenses()";
            List<String> licList = new List<string>(1);

            return (licList);
        }

        /**
        * get lock
        * @return lock
        */
        public Lock getLock()
        {
            String methodName = "LMSClientManager.getLock()";

            // The request is sent only while no lock is cached; after a success every call returns
            // the same Lock instance without network access.
            if (serverLock == null)
            {
		        LmsLockRequest lockRequest = new LmsLockRequest();
		        lockRequest.productUniqueId = uniqueProductIdentifier;

		        // doPost uses 11001 as the error code for each of its failures, and the parse
		        // failure below uses the same code, so callers see one code for any failed step of
		        // the lock request.
		        String aStr = doPost(methodName, lockRequest, getLockUrl, 11001);
                LmsLockResponse response = null;
                try
                {
                    // Only serialization, invalid-operation and XML parse errors are wrapped into
                    // AutopassNException; other exceptions pass through unchanged.
                    response = (LmsLockResponse)LMSClientUtil.fromXMLStringToObj(typeof(LmsLockResponse), aStr);
                }
                catch (Exception e) when (e is System.Runtime.Serialization.SerializationException || e is InvalidOperationException || e is System.Xml.XmlException)
                {
                    ErrorDetails errorDetails = new ErrorDetails();
                    errorDetails.ErrorCode = 11001;
                    String aMsg = MESSAGES.getFormattedMessage("exception.jaxb.xml.string.to.obj", (object)(e.Message));
                    errorDetails.ErrorMessage = aMsg;
                    LOG.error(methodName, aMsg);
                    throw new AutopassNException(errorDetails);
                }

                // Only the first lock entry of the reply is used; any further entries are ignored.
                lockDetailType lDType = response.@lock[0];
                serverLock = LMSClientUtil.convertLmsLockToAutoPassLock(lDType);
	        }

	        return serverLock;

        }

        /// <summary>
        /// Shared request path: serialize the request to XML, POST it as application/xml in UTF-8,
        /// and return the response body as text. Each failing step builds ErrorDetails with the
        /// caller's error code, logs under the caller's method name and throws AutopassNException.
        /// </summary>
        private String doPost<T>(String methodName, T request, String path, int errorCode)
        {
            String returnValue = null;

            try
            {
                // Only SerializationException from this step is converted; other exception types
                // propagate unchanged.
                returnValue = LMSClientUtil.fromObjToXMLString(request);
            }
            catch (System.Runtime.Serialization.SerializationException e)
            {
                ErrorDetails errorDetails = new ErrorDetails();
                errorDetails.ErrorCode = errorCode;
                String aMsg = MESSAGES.getFormattedMessage("exception.jaxb.obj.to.xml.string", (object)(e.Message));
                errorDetails.ErrorMessage = aMsg;
                LOG.error(methodName, aMsg);
                throw new AutopassNException(errorDetails);
            }

            HttpResponse httpResponse = null;

            try
            {
                // Only IOException from the call is converted into AutopassNException; other
                // exceptions propagate.
                httpResponse = RestfulCaller.post(returnValue, path, APPLICATION_XML, UTF_8, null);
            }
            catch (System.IO.IOException e)
            {
                ErrorDetails errorDetails = new ErrorDetails();
                errorDetails.ErrorCode = errorCode;
                String aMsg = MESSAGES.getFormattedMessage("exception.io.rest.post", (object)(e.Message));
                errorDetails.ErrorMessage = aMsg;
                LOG.error(methodName, aMsg);
                throw new AutopassNException(errorDetails);
            }

            // A response with no input stream yields null here, which becomes the no-response
            // error below; an empty body is returned unchanged and left to the caller's parsing.
            String aStr = LMSClientUtil.GetHttpResponseAsString(httpResponse);
            // The whole response body is written to the debug log.
            LOG.debug(methodName, "HttpResponse: " + aStr);

            if (aStr == null)
            {
                ErrorDetails errorDetails = new ErrorDetails();
                errorDetails.ErrorCode = errorCode;
                String aMsg = MESSAGES.getMessage("exception.rest.no.response");
                errorDetails.ErrorMessage = aMsg;
                LOG.error(methodName, aMsg);
                throw new AutopassNException(errorDetails);
            }

            return aStr;
        }

    }
}
