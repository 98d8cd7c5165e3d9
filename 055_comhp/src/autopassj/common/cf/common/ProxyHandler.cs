using System;
using System.Net;

using System.Reflection;

using com.hp.autopassn.common.util;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.message;

namespace com.hp.autopassj.common.cf.common
{
    /**
	 * 
	 * This class is used to detect proxy in environment
	 * 
	 */
    public class ProxyHandler
    {
        private readonly static Assembly PACKAGE = typeof(ProxyHandler).Assembly;

        private readonly static string CLASS = typeof(ProxyHandler).FullName;

        private static com.hp.autopassn.common.message.MessageImpl MESSAGES = (com.hp.autopassn.common.message.MessageImpl)com.hp.autopassn.common.message.MessageFactory.getMessageSource(PACKAGE);



        private static com.hp.autopassn.services.logger.Logger LOG = com.hp.autopassn.services.logger.Logger.getLogger(CLASS);

        public ProxyHandler()
        {
        }



    public static IWebProxy getProxy(String proxyAddressStr, String proxyPortStr)
    {


        WebProxy proxy = null;

        // If user is provided with proxy information
        // use that, otherwise directly connect to the server
        if (!StringUtils.isNullOrWhitespace(proxyAddressStr) && !StringUtils.isNullOrWhitespace(proxyPortStr))
        {
            try
            {
                // A non-numeric or out-of-range port makes int.Parse throw FormatException or
                // OverflowException, which this catch does not handle, so the caller sees it.
                proxy = new WebProxy(proxyAddressStr, int.Parse(proxyPortStr));
                LOG.debug("getProxy", "Using PROXY = " + proxy.Address.ToString());
            }
            catch (UriFormatException e)
            {
                // A malformed address falls back to a direct connection instead of failing the
                // caller.
                LOG.debug("getProxy", e.Message);
                proxy = null; // direct connection

            }
        }


        return proxy;
    }

        /// <summary> detect default proxy settings in system, by default its direct </summary>
        /// <param name="uriResource"> the target uri to be checked for </param>
        /// <returns> WebProxy for default setting if exist else the direct connection
        /// @since 2.3 </returns>
        public static IWebProxy detectDefaultProxy(Uri uriResource)
        {

            //check for the default proxy setting
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // GetProxy returns the target URI itself when the system settings bypass the proxy for
            // that target.
            Uri uri = proxy.GetProxy(uriResource);
            // Equality here means no proxy applies, so an empty proxy is returned and the
            // connection goes direct.
            if (uri == uriResource)
            {
                // set direct connection since no proxy is used
                proxy = GlobalProxySelection.GetEmptyWebProxy();
            }


            // Logs "Direct Connection" when the chosen proxy maps the target to itself, otherwise
            // the proxy address.
            LOG.debug("detectDefaultProxy", "Using PROXY = " + (uriResource.AbsoluteUri.Equals(proxy.GetProxy(uriResource).AbsoluteUri) ? "Direct Connection" : proxy.GetProxy(uriResource).AbsoluteUri));

            return proxy;
        }

        /// <summary> detect default proxy settings in system, by default its direct </summary>
        /// <param name="url"> the target url to be checked for </param>
        /// <returns> WebProxy for default setting if exist else the direct connection
        /// @since 2.3. </returns>
        public static IWebProxy detectDefaultProxy(String url)
        {

            // Starts as an empty proxy so a null or malformed url still yields a direct connection
            // rather than null.
            IWebProxy proxy = GlobalProxySelection.GetEmptyWebProxy();

            try
            {

                // Throws ArgumentNullException for null and UriFormatException for a malformed
                // url; both are caught below.
                Uri uri = new Uri(url);
                proxy = detectDefaultProxy(uri);

            }
            catch (ArgumentNullException e)
            {
                LOG.debug("detectDefaultProxy", e.Message);
            }
            catch (UriFormatException e)
            {
                LOG.debug("detectDefaultProxy", e.Message);
            }

            return proxy;
        }
    }
}
