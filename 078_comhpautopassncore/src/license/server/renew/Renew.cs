using com.hp.autopassn.bean;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.license.client;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.services.logger;
using System.Reflection;

namespace com.hp.autopassn.core.license.server.renew
{
    /// <summary>
    /// Sends a renew request to a license server
    /// </summary>
    public class Renew
    {
        /// <summary>
        /// Declared here but not read by call() in this class.
        /// </summary>
        public const long TIME_OUT = 10000;

        private static readonly Assembly PACKAGE;

        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        /// <summary>
        /// Class name
        /// </summary>
        private static readonly string CLASS = typeof(Renew).FullName;

        /// <summary>
        /// Logger instance
        /// </summary>
        private static Logger LOG = Logger.getLogger(CLASS);


        private string m_autopassGroup;


        private LicenseServer m_licenseServer = null;
        private Request m_request = null;
        private ProductDefinition m_renewpredDef = null;

        /// <summary>
        /// Constructor for building a Callable Client Request.
        /// </summary>
        /// <param name="argLicenseServer"> LicenseServer object containing details about the License Server </param>
        /// <param name="argRequest"> the request object to be processed </param>
        /// <param name="argprodDef"> the ProductDefinition against which the request is being made </param>
        /// <param name="argAutopassGroup"> the AutoPass group being used </param>
        public Renew(LicenseServer argLicenseServer, Request argRequest, ProductDefinition argprodDef, string argAutopassGroup)
        {
            m_licenseServer = argLicenseServer;
            m_request = argRequest;
            m_renewpredDef = argprodDef;
            m_autopassGroup = argAutopassGroup;
        }


        /// <summary>
        /// Processes the callable client request.
        /// </summary>
        /// <returns> the rendered response object </returns>
        public virtual Response call()
        {
            // A fresh handler is built on every call, bound to the stored request, product
            // definition and group, and pointed at the target server before processing.
            ClientRequestResponseHandler clientReqRespHandler = new ClientRequestResponseHandler(m_request, m_renewpredDef, m_autopassGroup);

            clientReqRespHandler.setLicenseServer(m_licenseServer);


            return clientReqRespHandler.processClientRequest();
        }
    }

}
