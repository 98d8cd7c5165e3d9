/*
 * Sends one heartbeat request to a license server over HTTP and records the outcome on that server
 * object. Run calls the failover overload, which tries the configured server first and walks its
 * secondary list only when that attempt does not report an update. Each attempt builds a heartbeat
 * Request and shows it to the registered listeners. It then posts the request as XML, with an
 * optional Basic authorization header, and maps the XML reply back to a Response. The attempt sets
 * status, poll time and active time on the server held by this instance, then notifies the
 * listeners again; the timeout fields are static and so shared by every instance.
 */
using System;
using com.hp.autopassn.bean;
using com.hp.autopassn.common.cf.net;
using com.hp.autopassn.common.impl;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.license.client;
using com.hp.autopassn.net.impl;
using com.hp.autopassn.net.interfaces;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.util;
using com.hp.autopassn.common.util;
using Properties = com.hp.autopassn.common.interfaces.Properties;

namespace com.hp.autopassn.net
{
    public class HeartBeat : IThreadRunnable
    {
        private static com.hp.autopassn.services.logger.Logger LOG = com.hp.autopassn.services.logger.Logger.getLogger(
            typeof(HeartBeat).FullName);
        private static com.hp.autopassn.common.message.MessageImpl MESSAGES = com.hp.autopassn.common.message.MessageFactory
            .getMessageSource();

       

        /// <summary>
        /// Uses the process-wide proxy from HttpClient and the current shared connect timeout.
        /// </summary>
        public HeartBeat(LicenseServer argLicenseServer)
            : this(argLicenseServer, HttpClient.GlobalProxy)
        { }

        private LicenseServer m_licenseServer;

        private long m_lastHeartBeatTime;

        private System.Net.IWebProxy m_proxy;

        /// <summary>
        /// Static, so each constructor that takes a timeout overwrites it for every instance, and
        /// DEFAULT_HEARTBEAT_TIMEOUT returns the last value written rather than a fixed 60000.
        /// </summary>
        private static int m_hearBeatTimeOut = 60000;//'ms'

        /// <summary>
        /// Static like the connect timeout; only the four-argument constructor overwrites it, so
        /// DEFAULT_HEARTBEAT_READ_TIMEOUT returns the last read timeout passed in.
        /// </summary>
        private static int m_heartBeatReadTimeOut = 60000;//'ms'

        public static int DEFAULT_HEARTBEAT_TIMEOUT
        {
            get
            {
                return m_hearBeatTimeOut;
            }
        }

        public static int DEFAULT_HEARTBEAT_READ_TIMEOUT
        {
            get
            {
                return m_heartBeatReadTimeOut;
            }
        }
        public HeartBeat(LicenseServer argLicenseServer, int argDefaultTimeOut) : this(argLicenseServer, HttpClient.GlobalProxy, argDefaultTimeOut)
        { }

        public HeartBeat(LicenseServer argLicenseServer, int argDefaultTimeOut,int argreadTimeOut)
            : this(argLicenseServer, HttpClient.GlobalProxy, argDefaultTimeOut, argreadTimeOut)
        { }


        /// <summary>
        /// Passes the current static connect timeout back into the three-argument constructor, so
        /// the shared value stays as it was.
        /// </summary>
        public HeartBeat(LicenseServer argLicenseServer, System.Net.IWebProxy argProxy) : this(argLicenseServer, argProxy, HeartBeat.m_hearBeatTimeOut) { }

        /// <summary>
        /// Replaced wholesale by setHearttBeatListener, so this may become a list owned and later
        /// extended by the caller.
        /// </summary>
        private System.Collections.Generic.List<HeartBeatListener> m_heartBeatListenersList = null;

        public HeartBeat(LicenseServer argLicenseServer, System.Net.IWebProxy argProxy, int argTimeOut)
        {
            m_licenseServer = argLicenseServer;
            m_proxy = argProxy;
            m_hearBeatTimeOut = argTimeOut;
            m_heartBeatListenersList = new System.Collections.Generic.List<HeartBeatListener>();
        }

        public HeartBeat(LicenseServer argLicenseServer, System.Net.IWebProxy argProxy, int argTimeOut, int readtimeout)
        {
            m_licenseServer = argLicenseServer;
            m_proxy = argProxy;
            m_hearBeatTimeOut = argTimeOut;
            m_heartBeatReadTimeOut = readtimeout;
            m_heartBeatListenersList = new System.Collections.Generic.List<HeartBeatListener>();
        }

        /// <summary>
        /// Entry point for a pool thread. Any exception, including one thrown by a listener in
        /// beforeHeartBeat, is logged at debug level and swallowed here, so it never reaches the
        /// scheduler.
        /// </summary>
        public virtual void Run()
        {
            try
            {
                sendHeartBeat(m_licenseServer, true);
            }
            catch (System.Exception e)
            {
                LOG.debug("HeartBeat:Run", e.StackTrace);
            }
        }

        /// <summary>
        /// The first attempt's result decides failover: secondaries are tried only when it returns
        /// false, which happens on a 577 reply or on any caught failure. Secondaries with a null
        /// HostName are skipped, and the loop stops at the first one whose attempt returns true.
        /// The second parameter is not read.
        /// </summary>
        private void sendHeartBeat(LicenseServer argLicenseServer, bool argTryRedundant)
        {
            bool ret = sendHeartBeat(argLicenseServer);

            if (!ret)
            {
                System.Collections.Generic.List<LicenseServer> lSL = argLicenseServer.getSecondaryList();
                int size = lSL.Count;
                LicenseServer server = null;

                for (int i = 0; i < size; i++)
                {
                    server = lSL[i];
                    if (server.HostName != null)
                    {
                        ret = sendHeartBeat(server);
                    }
                    
                    if (ret)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when a reply was parsed and its code is neither 9500 nor 577. Every
        /// status change is written to the instance's own server, not to argLicenseServer, even
        /// when a secondary or redirected server is being contacted.
        /// </summary>
        private bool sendHeartBeat(LicenseServer argLicenseServer)
        {
            LOG.debug("sendHeartBeat",
                    MESSAGES.getFormattedMessage(
                            "Sending.HeartBeat.for.License.Server", argLicenseServer));

            LOG.debug("hearBeatTimeOut values is", Convert.ToString(m_hearBeatTimeOut) + "------" + Convert.ToString(m_hearBeatTimeOut));

            // A new client is built per attempt from the shared connect and read timeouts and the
            // current proxy.
            HttpClient client = new HttpClient(m_proxy, m_hearBeatTimeOut, m_heartBeatReadTimeOut);

            com.hp.autopassn.common.impl.RequestImpl request = new com.hp.autopassn.common.impl.RequestImpl();

            request.RequestProperties = new Properties[] { new ClientProperties().getDefaultClientProperties() };

            request.SubAction = Request.Actions.HEARTBEAT.ToString(); 

            com.hp.autopassn.common.impl.ClientRequestImpl clientRequestImpl = new ClientRequestImpl();

            request.ClientRequest = clientRequestImpl;

            HeartBeatRequest heartBeatRequest = new HeartBeatRequestImpl();

            ((ClientRequest)clientRequestImpl).HeartBeatRequest = heartBeatRequest;

            // notify beforeHeartBeat
            notifyBeforeHeartBeat(request);

            //#...................construct request complete.

            //#.....convert Request to XML to send with request.....
            com.hp.autopassn.common.axa.ObjectToXmlMapping requestMapper
                                = new com.hp.autopassn.common.axa.ObjectToXmlMapping(request, typeof(Request));

            System.Xml.XmlDocument requestDocument = null;

            bool success = false;

            bool needUpdate = false;
            
            Response resp = null;

            try
            {
                // Mapping the request to XML happens inside the try, so a mapping failure is
                // caught like a network failure and marks the server DOWN.
                requestDocument = requestMapper.Document;

                //#**************SENDING HEARTBEAT**********
                System.Uri argURL = getHeartBeatURL(argLicenseServer);

                LOG.debug("sendHeartBeat ", " Heart beat is sending to "+argURL.ToString()); 

                HttpResponse httpResponse = null;

                // With default credentials the request goes out with no extra headers. Otherwise
                // an Authorization header is added, made of "Basic " followed by the string from
                // getBasicAuthString.
                if (argLicenseServer.isDefaultCredentialUsed())
                {
                    httpResponse = client.executePostMethod(argURL, requestDocument);
                }
                else
                {
                    String authHeaderString = ClientRequestResponseHandler.getBasicAuthString(argLicenseServer);
                    System.Collections.Generic.List<RequestParam> headerList = new System.Collections.Generic.List<RequestParam>();
                    RequestParam header = new RequestParam("Authorization");
                    header.addParamValue("Basic " + authHeaderString);
                    headerList.Add(header);
                    httpResponse = client.executePostMethod(argURL, requestDocument, headerList);
                }

                if (null != httpResponse)
                {
                    //write log message at HTTP status code        
                    LOG.info("HeartBeat.sendHeartBeat()", "httpResponse Status Code: " + httpResponse.StatusCode);
                }

                // A null httpResponse is only guarded for logging; here it raises an exception
                // that the general catch below turns into DOWN.
                System.Xml.XmlDocument responsedocument = httpResponse.Document;
                com.hp.autopassn.common.axa.XmlToObjectProxy proxy = new com.hp.autopassn.common.axa.XmlToObjectProxy(
                        responsedocument, typeof(Response));

                resp = (Response)proxy.ImplementationObject;

                // Code 9500 carries a colon-separated CustomMessage in the first client response.
                // Its fields 1, 2 (parsed as an integer) and 0 build a new LicenseServer, which is
                // contacted recursively, and a message with fewer than three fields throws into
                // the general catch. Returning from inside the try skips success = true, so the
                // finally block records only the poll time and no after-heartbeat listener is
                // notified for this attempt.
                if (resp!=null && resp.ResponseCode == 9500)
                {
                    resp = getResponse(httpResponse);
                    String[] values = resp.ClientResponse[0].CustomMessage.Split(':');
                    LicenseServer primaryLicServer = new LicenseServer(values[1],Convert.ToInt32 (values[2]),values[0]);
                    LOG.debug("HeartBeat.sendHeartBeat()", "Contact Primary " + primaryLicServer.ToString());
                    return sendHeartBeat(primaryLicServer);
                }
                else
                {
                    //if everyting is ok, set licserver status to up
                    m_licenseServer.status = LicenseServer.Status.UP;
                    //check for different response code for which we need to update the DB
                    LOG.debug("sendHeartBeat ", " Response Code in heartbeat is " + resp.ResponseCode);
                    // 577 marks the server INVALID and leaves needUpdate false, which makes the
                    // failover overload move on to the secondaries. Any other code leaves the
                    // server UP and requests an update.
                    if (resp.ResponseCode == 577)
                    {
                        m_licenseServer.status = LicenseServer.Status.INVALID;
                    }
                    else
                    {
                        m_licenseServer.status = LicenseServer.Status.UP;
                        needUpdate = true;
                    }
                }
                // Reached only when no exception was thrown and the reply was not a 9500 redirect.
                success = true;
            }

            catch (UriFormatException ex)
            {
                LOG.debug("HeartBeat.sendHeartBeat()", ex.ToString(),
                        MESSAGES.getMessage("exception.client.connection.to.server.timed.out"));
                // CLOSED is used only for a malformed URL; every other caught exception maps to
                // DOWN.
                m_licenseServer.status = LicenseServer.Status.CLOSED;
            }
            catch (System.IO.IOException ex)
            {
                LOG.debug("sendHeartBeat ", ex.Message);
                //if there is any HttpException/IOException, then license is not in UP state
                m_licenseServer.status = LicenseServer.Status.DOWN;
            }
            catch (System.IO.InvalidDataException ex)
            {
                LOG.debug("sendHeartBeat", ex.Message);
                m_licenseServer.status = LicenseServer.Status.DOWN;
            }
            catch (System.Exception ex)
            {
                LOG.debug("sendHeartBeat ", ex.Message);
                m_licenseServer.status = LicenseServer.Status.DOWN;
            }
            finally
            {
                // Runs on every path, including the 9500 return. LastPollTime therefore advances
                // on each attempt, while LastActiveTime moves only when success is true.
                long timestamp = AutopassNDate.currentTimeMillis();
                m_licenseServer.LastPollTime = timestamp;

                if (success)
                {
                    m_licenseServer.LastActiveTime = timestamp;
                }
            }

            LOG.debug("sendHeartBeat",
                    MESSAGES
                            .getFormattedMessage(
                                    "Result.of.HeartBeat.for.License.Server.argLicenseServer.isSuccess",
                                    argLicenseServer, success));

            // notify afterHeartBeat
            try
            {
                // resp is still null when the request failed before a reply was parsed. Exceptions
                // from after-heartbeat listeners are discarded, so they cannot change the return
                // value.
                notifyAfterHeartBeat(resp);
            }
            catch (Exception)
            { }

            return needUpdate;
        }

        /// <summary>
        /// Repeats the XML-to-Response mapping of the reply; used only by the 9500 branch.
        /// </summary>
        private Response getResponse(HttpResponse httpResponse)
        {
            System.Xml.XmlDocument responsedocument = httpResponse.Document;
            com.hp.autopassn.common.axa.XmlToObjectProxy proxy = new com.hp.autopassn.common.axa.XmlToObjectProxy(
                    responsedocument, typeof(Response));

            Response resp = (Response)proxy.ImplementationObject;

            return resp;
        }

        /// <summary>
        /// Listeners are called in list order on the calling thread, before the request is
        /// serialized, so changes they make to it are sent. An exception here is not caught in
        /// sendHeartBeat; it ends the whole heartbeat, failover included, and is logged by Run.
        /// </summary>
        private void notifyBeforeHeartBeat(Request argRequest)
        {
            if (m_heartBeatListenersList != null && m_heartBeatListenersList.Count != 0)
            {
                foreach (HeartBeatListener command in m_heartBeatListenersList)
                {
                    command.beforeHeartBeat(this, argRequest);
                }
            }
        }

        /// <summary>
        /// Mirrors notifyBeforeHeartBeat but passes the parsed Response, or null after a failure.
        /// </summary>
        private void notifyAfterHeartBeat(Response argResponse)
        {
            if (m_heartBeatListenersList != null && m_heartBeatListenersList.Count != 0)
            {
                foreach (HeartBeatListener command in m_heartBeatListenersList)
                {
                    command.afterHeartBeat(this, argResponse);
                }
            }
        }

        /// <summary>
        /// Ignores this instance's server and returns the URL of the one passed in, which may be a
        /// secondary or a redirected server.
        /// </summary>
        public System.Uri getHeartBeatURL(LicenseServer argLicenseServer)
        {
            return argLicenseServer.URL;
        }

        /// <summary>
        /// Unlike getHeartBeatURL, this always refers to the instance's own server.
        /// </summary>
        public virtual System.Uri HeartBeatURL
        {
            get { return m_licenseServer.URL; }
        }


        /// <summary>
        /// Not written by sendHeartBeat; only the setter changes it.
        /// </summary>
        public virtual long LastHeartBeatTime
        {
            get { return m_lastHeartBeatTime; }
            set { m_lastHeartBeatTime = value; }
        }


        /// <summary>
        /// Read each time an attempt builds its HttpClient, so a new proxy applies from the next
        /// attempt onward.
        /// </summary>
        public virtual System.Net.IWebProxy Proxy
        {
            get { return m_proxy; }
            set { m_proxy = value; }
        }


        /// <summary>
        /// Stores the caller's list by reference without copying it, so listeners added to that
        /// list later are notified too.
        /// </summary>
        public void setHearttBeatListener(System.Collections.Generic.List<HeartBeatListener> argHeartBeatListenerList)
        {
            m_heartBeatListenersList = argHeartBeatListenerList;
        }

        public System.Collections.Generic.List<HeartBeatListener> getHeartBeatListeners()
        {
            return m_heartBeatListenersList;
        }

        private static readonly String CLASS = typeof(HeartBeat).FullName;

        /// <summary>
        /// Two heartbeats are equal when their servers compare equal through LicenseServer.equals;
        /// any object that is not a HeartBeat, including null, is unequal.
        /// </summary>
        public override bool Equals(System.Object argObject)
        {
            bool result = false;
            if (argObject is HeartBeat)
            {
                HeartBeat otherHearBeat = (HeartBeat)argObject;
                result = otherHearBeat.LicenseServer.equals(LicenseServer);
            }
            return result;

        }
        public override string ToString()
        {
            return m_licenseServer.ToString();
        }


        public virtual LicenseServer LicenseServer
        {
            get { return m_licenseServer; }
            set { m_licenseServer = value; }
        }
    }
}
