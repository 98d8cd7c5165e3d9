/*
 * Describes one license server by host, port, protocol, version and status, and holds the relative
 * REST paths and query parameter names used when calling it. getURL and getWEBURL build absolute
 * Uris from the protocol, trimmed host and port, and the second adds the product-features path.
 * toString packs the fields into one '~'-separated string, reducing the protocol to 1 for HTTPS
 * and 0 otherwise. Status starts as UNKNOWN, while the no-argument constructor leaves host,
 * protocol and version null and the port 0, so the string and Uri builders need those set first.
 */
using System;
using System.Text;

namespace com.hp.autopassn.bean
{
    /// <summary>
    /// AutopassServer bean class.
    /// This object holds the serevr information such as its hostName, port,protocol information.
    /// </summary>
    public class AutopassServer
    {
        /// <summary>
        /// The name of HTTPS, taken through ToString, is what toString compares the protocol string
        /// against.
        /// </summary>
        public enum Protocol
        {
            HTTP,

            HTTPS
        }

        public enum Status
        {
            DOWN,

            ACTIVE,

            INACTIVE,

            UNKNOWN,

            UNSUPPORTED,

            VERSION_MISMATCH,

            SERVER_CONFIGURED_FOR_OTHER_PRIMARY,

            UNREACHABLE,
            
            INCOMPATIBLE_APLS_VERSION,

            UP,

            CLOSED,

            INVALID,

            VALID,

            NOT_A_LICENSE_SERVER,

            VERSION_INCOMPATIBLE
        }

        private const string URL_GET_PRODUCT_FEATURES = "/autopass/cs/getProductFeatures";
        public const string URL_GET_PRODUCT_ACTIVATION_CODES = "/autopass/services/v10.5/productActivationCodes";
        public const string URL_POST_FEATURE_CUMULATIVE = "/autopass/services/v10.8/feature/cumulative";
        public const string URL_GET_VERSION = "/autopass/services/v10.1.1/version";
        public const string URL_POST_ADD_POOL = "/autopass/wsservices/v10.9/reservation/pool";
        public const string URL_POST_REMOVE_POOL = "/autopass/wsservices/v10.9/reservation/pool";
        public const string URL_POST_GET_POOL_FOR_MAP = "/autopass/wsservices/v10.9/reservation/pool/feature";
        public const string URL_POST_SEARCH_POOL = "/autopass/wsservices/v10.9/reservation/pool/search";
        public const string URL_POST_DISASSOCIATE_POOL = "/autopass/wsservices/v10.9/reservation/pool/feature/disassociatePool";
        public const string URL_POST_ASSOCIATE_POOL = "/autopass/wsservices/v10.9/reservation/pool/feature/associatePool";
        public const string URL_GET_FEATURE_DETAILS = "/autopass/wsservices/v10.9/reservation/featuremap/pool";

        public const string URL_GET_LICENSE_SUMMARY = "/autopass/services/v10.9.2/license/usage";
        public const string URL_GET_EXPLICIT_FEATURE_DETAILS = "/autopass/services/v1/product/features";
        public const string URL_GET_ENABLED_FEATURE_LIST = "/autopass/services/v10.8/product/features";

        public const string URL_GET_ACTIVE_USER_CONTEXTS = "/autopass/services/v10.9.2/features/active/userContext";
        public const string URL_GET_LICENSE_KEY_FEATURE_DETAILS = "/autopass/services/v10.9.2/product/features";
        /// <summary>
        /// These paths contain composite-format placeholders {0} and {1}, so they have to go
        /// through string.Format before use; the paths above contain none.
        /// </summary>
        public const string URL_POST_INSTALL_INSTANT_ON = "/autopass/services/v{0}/products/{1}/license/installInstantOn";
        public const string URL_GET_FEATURE_USAGE_DETAILS = "/autopass/services/v{0}/product/features";
        public const string URL_POST_DISABLE_INSTANT_ON_PER_INSTANCE = "/autopass/services/v{0}/products/license/instantOn/disable";
        public const string URL_POST_NAMED_USER = "/autopass/services/v{0}/nameduser";
        public const string URL_GET_MAPPED_NAMED_USER = "/autopass/services/v{0}/nameduser";
        public const string URL_POST_REQUEST_USER_CONTEXT = "/autopass/services/v{0}/license/requestcontext";
        /// <summary>
        /// Field separator written between the parts in toString.
        /// </summary>
        public const char SERVER_DELIMITER = '~';

        public const char REDUNDANT_SERVERS_DELIMITER = '#';

        /// <summary>
        /// Separator between host and port in getURL and getWEBURL.
        /// </summary>
        protected const string COLON = ":";

        protected const int DEFAULT_PORT = 443;
        public const string APLS_QUERY_PARAM_POOL_NAME = "poolName";
        public const string APLS_QUERY_PARAM_FEATURE_ID = "featureId";
        public const string APLS_QUERY_PARAM_FEATRUE_VERSION = "featureVersion";
        public const string APLS_QUERY_PARAM_UNIQUE_PROD_KEY = "uniqueProductDefinitionKey";
        public const string APLS_QUERY_PARAM_PD_UNIQUE_IDENTIFIER = "pdUniqueIdentifer";

        private string m_hostName;

        private int m_port;

        private com.hp.autopassn.common.util.Version m_version;

        private AutopassServer.Status m_status = AutopassServer.Status.UNKNOWN;

        private string m_protocol;
        public AutopassServer()
        {

        }

        /// <summary>
        /// parameterized constructor
        /// </summary>
        /// <param name="argHostName"></param>
        /// <param name="argPort"></param>
        /// <param name="argProtocol"></param>
        public AutopassServer(String argHostName, int argPort, String argProtocol)
        {
            m_hostName = argHostName;
            m_port = argPort;
            m_protocol = argProtocol;
        }

        public String HostName
        {
            get
            {
                return m_hostName;
            }
            set
            {
                m_hostName = value;
            }
        }

        public int Port
        {
            get
            {
                return m_port;
            }
            set
            {
                m_port = value;
            }
        }


        public com.hp.autopassn.common.util.Version Version
        {
            get
            {
                return m_version;
            }
            set
            {
                m_version = value;
            }
        }

        public string protocol
        {
            get
            {
                return m_protocol;
            }
            set
            {
                m_protocol = value;
            }
        }

        public AutopassServer.Status status
        {
            get
            {
                return m_status;
            }
            set
            {
                m_status = value;
            }
        }

        public String toString()
        {
            StringBuilder serverBuffer = new StringBuilder();
            serverBuffer.Append(m_hostName);
            serverBuffer.Append(SERVER_DELIMITER);
            serverBuffer.Append(m_port);
            serverBuffer.Append(SERVER_DELIMITER);

            // Case-insensitive comparison with "HTTPS", so "https" and "Https" both write 1. Any
            // other value, including "HTTP", writes 0, and a null protocol throws
            // NullReferenceException.
            if (m_protocol.Equals(Protocol.HTTPS.ToString(), StringComparison.InvariantCultureIgnoreCase))
                serverBuffer.Append(1);
            else
                serverBuffer.Append(0);

            serverBuffer.Append(SERVER_DELIMITER);
            // A null m_version throws here, and the status enum is appended by name. For host
            // "srv", port 443, protocol "https" and status ACTIVE, the result is "srv~443~1~"
            // followed by the version text and "~ACTIVE".
            serverBuffer.Append(m_version.ToString());
            serverBuffer.Append(SERVER_DELIMITER);
            serverBuffer.Append(status);
            return serverBuffer.ToString();
        }

        /// <summary>
        /// Method to get server url
        /// </summary>
        /// <returns></returns>
        public Uri getURL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(protocol);
            sb.Append("://");
            sb.Append(m_hostName.Trim());
            sb.Append(COLON);
            sb.Append(m_port);
            return new Uri(sb.ToString());
        }

        /// <summary>
        /// Method to get server url
        /// </summary>
        /// <returns></returns>
        public Uri getWEBURL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append( protocol );
            sb.Append("://");
            sb.Append( m_hostName.Trim() );
            sb.Append(COLON);
            sb.Append( m_port );
            sb.Append(URL_GET_PRODUCT_FEATURES);
            return new Uri(sb.ToString());
        }
    }
}
