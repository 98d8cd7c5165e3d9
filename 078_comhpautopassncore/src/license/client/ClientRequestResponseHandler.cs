/*
 * Routes each call to the licence server through one of two paths. The client request is mapped to
 * an XML document and posted to the server's client-request path. The web-service calls go through
 * send, which uses sendForText to serialize any request object to XML, build the URL, add
 * credentials and check the status, then deserializes the answer into the wanted type. Calls that
 * return plain text stop at sendForText. Every path built by serverUri needs setLicenseServer
 * first; the usage and product-definition posts take a full URL instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using com.hp.autopassn.bean;
using com.hp.autopassn.common.axa;
using com.hp.autopassn.common.cf.common;
using com.hp.autopassn.common.cf.net;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.ls.web.service.bean;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.util;
using com.hp.autopassn.exception;
using com.hp.autopassn.ls.ws;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.xml;

namespace com.hp.autopassn.core.license.client
{
    using ProductFeature = com.hp.autopassn.ls.ws.ProductFeature;

    /// <summary>
    /// Sends a client's requests to its licence server over HTTP and returns the server's answers:
    /// the client request (check-out, check-in, renew, release, revoke) as the project's request
    /// XML to the server's client-request URL, and the web-service calls as XML to the service
    /// paths of AutopassServer. An answer other than HTTP 200 is an AutopassNException carrying the
    /// server's status.
    /// </summary>
    public class ClientRequestResponseHandler
    {
        private static readonly string CLASS = typeof(ClientRequestResponseHandler).FullName;
        private static readonly Logger LOG = Logger.getLogger(CLASS);
        /// <summary>
        /// Message source, used here only for the text of the missing-server error in serverUri.
        /// </summary>
        private static readonly MessageImpl MESSAGES = MessageFactory.getMessageSource();

        /// <summary>Error code of a request the licence server did not answer with HTTP 200.</summary>
        public const int SERVER_REFUSED_ERROR_CODE = 6002;

        /// <summary>
        /// Read only by processClientRequest, which sends it as the request document.
        /// </summary>
        private readonly Request m_request;
        private readonly ProductDefinition m_productDefinition;
        private readonly string m_autopassGroup;
        /// <summary>
        /// Null until setLicenseServer is called; while null, serverUri throws and authHeaders adds
        /// no header.
        /// </summary>
        private LicenseServer m_licenseServer = null;

        /// <summary>
        /// Leaves the product definition null.
        /// </summary>
        public ClientRequestResponseHandler(Request argRequest, string argAutopassGroup)
            : this(argRequest, null, argAutopassGroup)
        {
        }

        public ClientRequestResponseHandler(Request argRequest, ProductDefinition argProductDefinition, string argAutopassGroup)
        {
            m_request = argRequest;
            m_productDefinition = argProductDefinition;
            m_autopassGroup = argAutopassGroup;
        }

        /// <summary>
        /// Each call reads the field afresh, so a server set later applies to every following call.
        /// </summary>
        public void setLicenseServer(LicenseServer argLicenseServer)
        {
            m_licenseServer = argLicenseServer;
        }

        /// <summary>The Basic authorization value (base64 of user:password) of the server's credential.</summary>
        public static string getBasicAuthString(LicenseServer argLicenseServer)
        {
            // A null credential gives an empty user and password, so only ":" is encoded; user "a"
            // with password "b" encodes "a:b" as "YTpi".
            Credential credential = argLicenseServer.Credential;
            string userPassword = (credential == null ? "" : credential.UserName) + ":" + (credential == null ? "" : credential.Password);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(userPassword));
        }

        /// <summary>Posts the client request to the licence server and returns its response.</summary>
        public Response processClientRequest()
        {
            XmlDocument requestDocument = new ObjectToXmlMapping(m_request, typeof(Request)).Document;
            // The status is checked before the body is mapped, so a refused request never reaches
            // the response mapping.
            HttpResponse httpResponse = newClient().executePostMethod(serverUri(AutopassNPropertyKeys.CLIENT_REQUEST_URL), requestDocument, authHeaders());
            checkStatus(httpResponse, AutopassNPropertyKeys.CLIENT_REQUEST_URL);
            return (Response)new XmlToObjectProxy(httpResponse.Document, typeof(Response)).ImplementationObject;
        }

        public T processWSRequest<T>(string argContext, HttpMethod argMethod, T argObject) where T : class
        {
            // A GET never carries a body, even when argObject is given; argObject also fixes T,
            // the type the answer is read into.
            return send<T>(argMethod, argContext, argMethod == HttpMethod.GET ? null : argObject);
        }

        public TResponse processPostRequest<TRequest, TResponse>(TRequest argRequest, TResponse argResponse, string argContext, string argOperation) where TResponse : class
        {
            // The operation name is only logged; argResponse only fixes TResponse, and its value
            // is not read.
            LOG.debug("processPostRequest", argOperation + " " + argContext);
            return send<TResponse>(HttpMethod.POST, argContext, argRequest);
        }

        public ProductProperties getProductProperties(string argUniqueProductDefinitionKey)
        {
            return send<ProductProperties>(HttpMethod.GET, AutopassServer.URL_POST_FEATURE_CUMULATIVE + "?uniqueProductDefinitionKey=" + argUniqueProductDefinitionKey, null);
        }

        public com.hp.autopassn.core.ls.web.service.bean.ProductConfiguration getProductConfiguration(string argUniqueProductDefinitionKey)
        {
            // Same path and query parameter as getProductLicenseDetails, but the answer is read as
            // a ProductConfiguration.
            return send<com.hp.autopassn.core.ls.web.service.bean.ProductConfiguration>(HttpMethod.GET, AutopassServer.URL_GET_ENABLED_FEATURE_LIST + "?pdUniqueIdentifer=" + argUniqueProductDefinitionKey, null);
        }

        public List<License> getLicenseForToken(string argTokenID)
        {
            // The token id is escaped and a null id becomes empty.
            LicenseListResponse response = send<LicenseListResponse>(HttpMethod.GET, "/autopass/services/v1/license?tokenId=" + Uri.EscapeDataString(argTokenID ?? ""), null);
            // An answer with no licence list gives an empty list rather than null.
            return MapToCoreLicense.ConvertTokenLicenseToCoreLicense(response.license ?? new List<LicenseForToken>());
        }

        public List<string> processProductActivationCodes(string argContext)
        {
            string body = sendForText(HttpMethod.GET, AutopassServer.URL_GET_PRODUCT_ACTIVATION_CODES + argContext, null);
            List<string> codes = new List<string>();
            // Empty entries are dropped before trimming, so "A1,B2\r\nC3" gives A1, B2, C3, but
            // "A, ,B" gives A, an empty string and B.
            foreach (string code in body.Split(new[] { '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                codes.Add(code.Trim());
            }
            return codes;
        }

        /// <summary>Posts a usage report to the usage URL; the answer is returned whatever its status.</summary>
        public HttpResponse processSendUsage(string argAplsURL, string argXmlUsageRequest, string argAplsUserAuth)
        {
            List<RequestParam> headers = new List<RequestParam>();
            // The value is used as already encoded, placed straight after "Basic "; with no value
            // no header is sent.
            if (!string.IsNullOrEmpty(argAplsUserAuth))
            {
                RequestParam header = new RequestParam("Authorization");
                header.addParamValue("Basic " + argAplsUserAuth);
                headers.Add(header);
            }
            // The URL is taken whole, not joined to the server URL.
            return newClient().execute(new Uri(argAplsURL), "POST", Encoding.UTF8.GetBytes(argXmlUsageRequest), HttpUtils.XML_CONTENT_TYPE, headers);
        }

        /// <summary>Posts the product-definition file of <c>argProductDefinitionContext</c> to <c>argAplsURL</c>.</summary>
        public Response processProductDefinitionToServer(string argAplsURL, string argProductDefinitionContext)
        {
            // The whole file is read into memory and sent as raw bytes.
            byte[] file = File.ReadAllBytes(argProductDefinitionContext);
            // The credentials still come from the configured server; with none set, the post goes
            // without a header.
            HttpResponse httpResponse = newClient().execute(new Uri(argAplsURL), "POST", file, "application/octet-stream", authHeaders());
            checkStatus(httpResponse, argAplsURL);
            return (Response)new XmlToObjectProxy(httpResponse.Document, typeof(Response)).ImplementationObject;
        }

        public string processGetAutopassLicenseServerVersion()
        {
            // Trimmed so that a trailing line break is not part of the version.
            return sendForText(HttpMethod.GET, AutopassServer.URL_GET_VERSION, null).Trim();
        }

        public ReservationPoolResponse addReservationPool(ReservationPoolRequest argRequest)
        {
            return send<ReservationPoolResponse>(HttpMethod.POST, AutopassServer.URL_POST_ADD_POOL, argRequest);
        }

        public ReservationPoolResponse removeReservationPool(ReservationPoolRequest argRequest)
        {
            // A DELETE that carries the request as its XML body.
            return send<ReservationPoolResponse>(HttpMethod.DELETE, AutopassServer.URL_POST_REMOVE_POOL, argRequest);
        }

        public ResponsePoolFeatureReservation getPoolList(RequestPoolsForMap argRequest)
        {
            return send<ResponsePoolFeatureReservation>(HttpMethod.POST, AutopassServer.URL_POST_GET_POOL_FOR_MAP, argRequest);
        }

        public ReservationPoolList searchPool(RequestPoolSearch argRequest)
        {
            return send<ReservationPoolList>(HttpMethod.POST, AutopassServer.URL_POST_SEARCH_POOL, argRequest);
        }

        public ResponsePoolFeatureReservation disassociatePoolToFeature(PoolFeatureReservation argRequest)
        {
            return send<ResponsePoolFeatureReservation>(HttpMethod.POST, AutopassServer.URL_POST_DISASSOCIATE_POOL, argRequest);
        }

        public ResponsePoolFeatureReservation associatePoolToFeature(PoolFeatureReservation argRequest)
        {
            return send<ResponsePoolFeatureReservation>(HttpMethod.POST, AutopassServer.URL_POST_ASSOCIATE_POOL, argRequest);
        }

        public ResponsePoolFeatureReservation getReservationPoolDetails(string argPoolName, string argFeatureId, string argFeatureVersion, string argUniqueProductDefinitionKey)
        {
            // A null pool name or feature version becomes an empty value.
            return send<ResponsePoolFeatureReservation>(HttpMethod.GET, AutopassServer.URL_GET_FEATURE_DETAILS + "?poolName=" + Uri.EscapeDataString(argPoolName ?? "")
                + "&featureId=" + argFeatureId + "&featureVersion=" + Uri.EscapeDataString(argFeatureVersion ?? "")
                + "&uniqueProductDefinitionKey=" + argUniqueProductDefinitionKey, null);
        }

        public EnabledFeatureListResponse getProductLicenseDetails(string argUniqueProductDefinitionKey)
        {
            return send<EnabledFeatureListResponse>(HttpMethod.GET, AutopassServer.URL_GET_ENABLED_FEATURE_LIST + "?pdUniqueIdentifer=" + argUniqueProductDefinitionKey, null);
        }

        /// <summary>
        /// The context here and in the calls below is the whole path, query included, appended to
        /// the server URL.
        /// </summary>
        public licenseSummaryResponse getLicenseSummary(string argContext)
        {
            return send<licenseSummaryResponse>(HttpMethod.GET, argContext, null);
        }

        public FeatureListResponse getExplicitFeatureDetails(string argContext, bool argIsFeatureEndPoint)
        {
            return send<FeatureListResponse>(HttpMethod.GET, argContext, null);
        }

        public EnabledFeatureListResponse getEnabledFeatureList(string argContext)
        {
            return send<EnabledFeatureListResponse>(HttpMethod.GET, argContext, null);
        }

        public FeaturesResponse getActiveUserContexts(string argContext)
        {
            return send<FeaturesResponse>(HttpMethod.GET, argContext, null);
        }

        public LmsInstallInstantOnLicensesResponse installInstantOnLicense(string argContext)
        {
            // A POST with no body, since a null object is not serialized.
            return send<LmsInstallInstantOnLicensesResponse>(HttpMethod.POST, argContext, null);
        }

        public FeatureUsageListResponse getFeatureUsageDetails(string argContext)
        {
            return send<FeatureUsageListResponse>(HttpMethod.GET, argContext, null);
        }

        public LmsInstallInstantOnLicensesResponse disableInstantOnLicensePerInstance(instantDetailRequest argRequest, string argContext)
        {
            return send<LmsInstallInstantOnLicensesResponse>(HttpMethod.POST, argContext, argRequest);
        }

        /// <summary>Adds (POST), updates (PUT) or deletes (DELETE) named users, as <c>argAction</c> says.</summary>
        public responseNamedUser performNamedUserOperations(requestNamedUser argRequest, string argContext, string argAction)
        {
            // Matched without regard to case, so "Update" gives PUT; any other value, null
            // included, stays POST.
            HttpMethod method = HttpMethod.POST;
            if ("update".Equals(argAction, StringComparison.OrdinalIgnoreCase)) method = HttpMethod.PUT;
            else if ("delete".Equals(argAction, StringComparison.OrdinalIgnoreCase)) method = HttpMethod.DELETE;
            return send<responseNamedUser>(method, argContext, argRequest);
        }

        public responseNamedUserDetail getMappedNamedUsers(string argContext)
        {
            return send<responseNamedUserDetail>(HttpMethod.GET, argContext, null);
        }

        private T send<T>(HttpMethod argMethod, string argContext, object argBody) where T : class
        {
            // Any HTTP failure has already thrown here, so only a 200 answer is deserialized.
            string text = sendForText(argMethod, argContext, argBody);
            XmlReaderSettings settings = new XmlReaderSettings();
            // A DTD in the answer makes deserialization throw.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            using (XmlReader reader = XmlReader.Create(new StringReader(text), settings))
            {
                return (T)APXmlSerializerFactory.Instance.getXmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        private string sendForText(HttpMethod argMethod, string argContext, object argBody)
        {
            byte[] body = null;
            if (argBody != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // The serializer is chosen by the object's runtime type, not the declared one.
                    APXmlSerializerFactory.Instance.getXmlSerializer(argBody.GetType()).Serialize(stream, argBody);
                    body = stream.ToArray();
                }
            }
            // The method name is the enum name, such as "GET" or "DELETE".
            HttpResponse httpResponse = newClient().execute(serverUri(argContext), argMethod.ToString(), body, HttpUtils.XML_CONTENT_TYPE, authHeaders());
            checkStatus(httpResponse, argContext);
            return httpResponse.ResponseAsString;
        }

        private HttpClient newClient()
        {
            // A new client with the default timeouts is built for every call.
            return new HttpClient(null, HttpClient.DEFAULT_CONNECTION_TIMEOUT, HttpClient.DEFAULT_READ_TIMEOUT);
        }

        private Uri serverUri(string argContext)
        {
            if (m_licenseServer == null)
            {
                throw new AutopassNException(MESSAGES.getMessage("info.autodiscover.client.LS.null"));
            }
            // The context is appended as given, with no separator added, so the paths carry their
            // own leading slash.
            return new Uri(LicenseServer.getServerurl(m_licenseServer) + argContext);
        }

        private List<RequestParam> authHeaders()
        {
            List<RequestParam> headers = new List<RequestParam>();
            // The header is left out when the server's default credential is in use.
            if (m_licenseServer != null && !m_licenseServer.isDefaultCredentialUsed())
            {
                RequestParam header = new RequestParam("Authorization");
                header.addParamValue("Basic " + getBasicAuthString(m_licenseServer));
                headers.Add(header);
            }
            return headers;
        }

        private static void checkStatus(HttpResponse argResponse, string argContext)
        {
            // Only exactly 200 counts as success; 201 or 204 is refused too.
            if (argResponse.StatusCode != 200)
            {
                ErrorDetails errorDetails = new ErrorDetails();
                errorDetails.ErrorCode = SERVER_REFUSED_ERROR_CODE;
                // The message carries the path and the server's body text; it is logged before the
                // throw.
                errorDetails.ErrorMessage = "The licence server refused the request " + argContext + ": HTTP " + argResponse.StatusCode + " " + argResponse.ResponseAsString;
                LOG.error("checkStatus", errorDetails.ErrorMessage);
                throw new AutopassNException(errorDetails);
            }
        }
    }
}
