using System;
using System.Collections.Generic;
using System.Text;
using com.hp.autopassn.common.cf.net;

namespace com.hp.autopassn.core.license.lms
{
    /// <summary>Posts a text body to a REST URL of the licence management server.</summary>
    public static class RestfulCaller
    {
        public static HttpResponse post(string argBody, string argUrl, string argContentType, string argCharset, List<RequestParam> argHeaders)
        {
            Encoding encoding = Encoding.GetEncoding(argCharset);
            return new HttpClient().execute(new Uri(argUrl), "POST", encoding.GetBytes(argBody ?? ""), argContentType + "; charset=" + argCharset, argHeaders);
        }
    }
}
