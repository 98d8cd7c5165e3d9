/*
 * Sends one HTTP request built from a URL, a method, an optional body and optional headers, and
 * returns the status code together with the whole body read into memory. Both executePostMethod
 * overloads turn an XmlDocument into UTF-8 bytes labelled text/xml and pass them to execute, which
 * does all the work. Each request uses this client's proxy when it has one, else the static
 * GlobalProxy. GlobalProxy is shared by every instance and read at send time, so changing it
 * affects later requests of clients that already exist. An error status the server answers with is
 * returned like a success; only failures with no HTTP response throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace com.hp.autopassn.common.cf.net
{
    /// <summary>
    /// Sends HTTP requests to a licence server or another AutoPass service and returns the
    /// server's answer, whatever its status.
    /// </summary>
    public class HttpClient
    {
        /// <summary>Connection timeout in milliseconds.</summary>
        public const int DEFAULT_CONNECTION_TIMEOUT = 60000;

        /// <summary>Read timeout in milliseconds.</summary>
        public const int DEFAULT_READ_TIMEOUT = 60000;

        /// <summary>The proxy that every client without one of its own uses.</summary>
        public static IWebProxy GlobalProxy = null;

        /// <summary>
        /// Proxy for this client alone; null means each request falls back to GlobalProxy as it
        /// stands at that moment.
        /// </summary>
        private readonly IWebProxy m_proxy;
        private readonly int m_connectionTimeout;
        private readonly int m_readTimeout;

        public HttpClient() : this(null, DEFAULT_CONNECTION_TIMEOUT, DEFAULT_READ_TIMEOUT)
        {
        }

        public HttpClient(IWebProxy argProxy, int argConnectionTimeout, int argReadTimeout)
        {
            m_proxy = argProxy;
            // A zero or negative timeout falls back to the default, e.g. new HttpClient(null, 0,
            // -5) waits 60000 ms for both the connection and the reads.
            m_connectionTimeout = argConnectionTimeout > 0 ? argConnectionTimeout : DEFAULT_CONNECTION_TIMEOUT;
            m_readTimeout = argReadTimeout > 0 ? argReadTimeout : DEFAULT_READ_TIMEOUT;
        }

        public HttpResponse executePostMethod(Uri argURL, XmlDocument argDocument)
        {
            return executePostMethod(argURL, argDocument, null);
        }

        public HttpResponse executePostMethod(Uri argURL, XmlDocument argDocument, List<RequestParam> argHeaders)
        {
            // The body is the document's OuterXml encoded as UTF-8, so a null document throws
            // before any connection is made.
            return execute(argURL, "POST", Encoding.UTF8.GetBytes(argDocument.OuterXml), "text/xml", argHeaders);
        }

        /// <summary>Sends <c>argBody</c> (none for a GET) and returns the server's answer.</summary>
        public HttpResponse execute(Uri argURL, string argMethod, byte[] argBody, string argContentType, List<RequestParam> argHeaders)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(argURL);
            request.Method = argMethod;
            // Timeout bounds GetRequestStream and GetResponse, while ReadWriteTimeout bounds each
            // write to and read from the streams.
            request.Timeout = m_connectionTimeout;
            request.ReadWriteTimeout = m_readTimeout;
            // When neither proxy is set, request.Proxy keeps the platform's default web proxy.
            IWebProxy proxy = m_proxy ?? GlobalProxy;
            if (proxy != null)
            {
                request.Proxy = proxy;
            }
            if (argHeaders != null)
            {
                foreach (RequestParam header in argHeaders)
                {
                    foreach (string value in header.ParamValues)
                    {
                        // Each value is added on its own, and WebHeaderCollection joins repeated
                        // names into one comma-separated header; restricted headers such as
                        // Content-Type make Add throw.
                        request.Headers.Add(header.ParamName, value);
                    }
                }
            }
            // With a null body no content type or length is set and the request stream is never
            // opened, which a GET requires, since opening it for a GET throws.
            if (argBody != null)
            {
                request.ContentType = argContentType;
                request.ContentLength = argBody.Length;
                using (Stream body = request.GetRequestStream())
                {
                    body.Write(argBody, 0, argBody.Length);
                }
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                // A 4xx or 5xx answer arrives as a WebException that carries the response, so its
                // status and body are returned normally; a DNS failure, timeout or refused
                // connection has no response and is rethrown.
                response = e.Response as HttpWebResponse;
                if (response == null)
                {
                    throw;
                }
            }
            // The response is disposed only after its body is copied, so the returned HttpResponse
            // no longer depends on the connection.
            using (response)
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream body = new MemoryStream())
            {
                if (stream != null)
                {
                    stream.CopyTo(body);
                }
                // The enum value becomes the numeric code, e.g. HttpStatusCode.NotFound gives 404.
                return new HttpResponse((int)response.StatusCode, body.ToArray());
            }
        }
    }
}
