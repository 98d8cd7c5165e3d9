using com.hp.autopassn.common.cf.net;
using System;
using System.Text;
using System.Collections.Generic;
using System.Net;
using System.Web;

namespace com.hp.autopassn.common.cf.common
{
    /// <summary>
    /// <P>Title: HttpUtils.cs
    /// </P>
    /// <P>Description: This class provides all utility methods/constants for Http.</P>
    /// </summary>
    public sealed class HttpUtils
    {
        private const string DEFAULT_ENCODING = "UTF-8";

        /// <summary>
        /// Constant for XML content type
        /// </summary>
        public const string XML_CONTENT_TYPE = "text/xml"; //$NON-NLS-1$

        /// <summary>
        /// Constant for content encoding
        /// </summary>
        public const string CONTENT_ENCODING = "Content-Encoding"; //$NON-NLS-1$

        /// <summary>
        /// Constant for gzip encoding
        /// </summary>
        public const string GZIP = "gzip"; //$NON-NLS-1$

        /// <summary>
        /// Constant for accepted encoding
        /// </summary>
        public const string ACCEPT_ENCODING = "Accept-Encoding"; //$NON-NLS-1$

        /// <summary>
        /// Constant for accepted encryption
        /// </summary>
        public const string ACCEPTED_ENCRYPTION = "Accepted-Encryption"; //$NON-NLS-1$

        /// <summary>
        /// Constant for content encryption
        /// </summary>
        public const string CONTENT_ENCRYPTION = "Content-Encryption"; //$NON-NLS-1$

        /// <summary>
        /// Constant for AutoPass client version
        /// </summary>
        public const string AP_CLIENT_VERSION = "APClient-Version"; //$NON-NLS-1$

        /// <summary>
        /// Constant for pass phrase encryption flag 
        /// </summary>
        public const string IS_PASS_PHRASE_ENCRYPTED = "IsPassPhraseEncrypted"; //$NON-NLS-1$

        /// <summary>
        /// Private constructor, this class only provides static members.
        /// </summary>
        private HttpUtils()
        {
        }

        /// <summary>
        /// formats the parameter value for request.
        /// </summary>
        /// <param name="argBuilder"> builder the parameter is appended to </param>
        /// <param name="argParamName"> parameter name </param>
        /// <param name="argParamValue"> value of the parameter </param>
        private static void formParamValue(StringBuilder argBuilder, String argParamName, String argParamValue)
        {
            argBuilder.Append(argParamName);
            argBuilder.Append('=');
            // Only the value is URL-encoded. The name is appended as given, so it must already be
            // URL-safe.
            argBuilder.Append(htmlEncode(argParamValue));
        }

        /// <summary>
        /// Returns the build post request parameters.
        /// </summary>
        /// <param name="argRequestParam"> request parameters </param>
        /// <returns> request parameters to be sent. </returns>
        public static String buildPostRequestParam(List<RequestParam> argRequestParam)
        {
            // Emits every value of every parameter as name=value, joined by '&', and a parameter
            // with several values repeats its name. Example: a with [1, 2] and b with [3] gives
            // "a=1&a=2&b=3". A parameter with no values adds nothing.
            StringBuilder requestParam = new StringBuilder();
            string[] values = null;
            int counter = 0;
            string name = null;
            foreach (RequestParam temp in argRequestParam)
            {
                name = temp.ParamName;
                values = temp.ParamValues;
                foreach (string value in values)
                {
                    // Counts emitted pairs, not parameters, so a leading parameter with no values
                    // never causes a leading '&'.
                    if (counter > 0)
                    {
                        requestParam.Append('&');
                    }
                    formParamValue(requestParam, name, value);
                    counter++;
                }
            }
            return requestParam.ToString();
        }

        /// <summary>
        /// Returns the new value of the string after URL encoding 
        /// </summary>
        /// <param name="argValue"> value of the request parameter </param>
        /// <returns> new value of the string </returns>
        public static string htmlEncode(string argValue)
        {
            try
            {
                // Form URL encoding in UTF-8 despite the method name: reserved characters are
                // percent-escaped and spaces become '+'. Example: "a b&c" becomes "a+b%26c". If
                // encoding throws, the value comes back unchanged.
                argValue = HttpUtility.UrlEncode(argValue, Encoding.UTF8);
            }
            catch (Exception)
            {
            }
            return argValue;
        }

        /// <summary>
        /// This method returns the cookie map from reponse header
        /// </summary>
        /// <param name="argResponseHeader">  response header</param>
        /// <returns>the cookie map</returns>
        public static IDictionary<string, string> getCookieMap(IDictionary<string, List<String>> argResponseHeader)
        {
            IDictionary<String, String> cookieMap = new Dictionary<String, String>();
            List<String> setCookieList;
            // Headers without Set-Cookie produce an empty map.
            argResponseHeader.TryGetValue("Set-Cookie", out setCookieList);
            if (setCookieList != null)
            {
                string[] tempCookie = null;
                string cookieName, cookieValue;
                int equalPos;
                foreach (string cookie in setCookieList)
                {
                    // Keeps only the text before the first ';', so attributes such as Path and
                    // Expires are dropped. Example: "id=42; Path=/" maps id to "42". The split is
                    // at the first '=', so a value may itself contain '='.
                    tempCookie = cookie.Split(new char[] {';'});
                    equalPos = tempCookie[0].IndexOf ('=');
                    // An entry with no '=' gives IndexOf -1, and Substring throws here.
                    cookieName = tempCookie[0].Substring(0, equalPos);
                    cookieValue = tempCookie[0].Substring(equalPos + 1);
                    // A cookie name seen twice makes Add throw ArgumentException.
                    cookieMap.Add(cookieName, cookieValue);
                }
            }
            return cookieMap;
        }
        
        /// <summary>
        /// This method returns the cookie map from reponse header collection
        /// </summary>
        /// <param name="argResponseHeader">  response header collection</param>
        /// <returns>the cookie map</returns>
        public static IDictionary<string, string> getCookieMap(WebHeaderCollection argResponseHeader)
        {
            IDictionary<String, String> cookieMap = new Dictionary<String, String>();
            List<String> setCookieList = new List<String>();
            string[] allKeys = argResponseHeader.AllKeys;
            foreach(string key in allKeys)
            {
                // Equals is ordinal and case-sensitive, so a key spelled in another case is not
                // read.
                if (key.Equals ("Set-Cookie"))
                {
                    setCookieList.AddRange(argResponseHeader.GetValues(key));
                }
            }
            if (setCookieList != null)
            {
                string[] tempCookie = null;
                string cookieName, cookieValue;
                int equalPos;
                foreach (string cookie in setCookieList)
                {
                    tempCookie = cookie.Split(new char[] { ';' });
                    equalPos = tempCookie[0].IndexOf('=');
                    // GetValues also splits at the comma of an Expires date; that tail names no cookie.
                    if (equalPos < 0)
                    {
                        continue;
                    }
                    cookieName = tempCookie[0].Substring(0, equalPos);
                    cookieValue = tempCookie[0].Substring(equalPos + 1);
                    // Same rule as the other overload: a repeated cookie name throws
                    // ArgumentException.
                    cookieMap.Add(cookieName, cookieValue);
                }
            }
            return cookieMap;
        }
    }
}
