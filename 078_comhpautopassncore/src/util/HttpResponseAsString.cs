using System;
using System.Runtime.ExceptionServices;
using System.IO;
using System.Text;
using com.hp.autopassn.common.cf.net;

namespace com.hp.autopassn.core.util
{
    /*
     *   Sets HttpResponse to String
     */
    public class HttpResponseAsString
    {

        /**
         * Returns the httpresponse as string
         *
         * @param httpResponse value of the httpresponse as input
         * @return String after converting the httpresponse to string
         */
        public static string GetHttpResponseAsString(HttpResponse httpResponse)
        {
            string retString = null;
            if (httpResponse.InputStream != null)
            {
                // Rewinds first so the whole body is read even if the stream was already consumed;
                // this requires a seekable stream.
                httpResponse.InputStream.Position = 0;
                // Disposing here closes the response's stream, so the body can be read only once
                // through this method. Returns null when there is no stream; a null response
                // throws.
                using (Stream stream = httpResponse.InputStream)
                {
                    // Always decodes as UTF-8, whatever charset the response declares.
                    StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                    retString = sr.ReadToEnd();
                }
            }
            return retString;
        }
    }
}
