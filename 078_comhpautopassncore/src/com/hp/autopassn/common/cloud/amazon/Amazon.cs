using System;
using com.hp.autopassn.common.cf.net;

namespace com.hp.autopassn.common.cloud.amazon
{
    /// <summary>Requests to the Amazon instance metadata service.</summary>
    public class Amazon
    {
        /// <summary>The metadata URL of the latest API version under <c>argBaseUrl</c> (a host or a URL).</summary>
        public static string costructAmazonLatestMetaDataURL(string argBaseUrl)
        {
            string baseUrl = argBaseUrl.Contains("://") ? argBaseUrl : "http://" + argBaseUrl;
            return baseUrl.TrimEnd('/') + "/latest/meta-data/";
        }

        public HttpResponse processGetRequest(Uri argUrl)
        {
            return new HttpClient().execute(argUrl, "GET", null, null, null);
        }
    }
}
