/*
 * Sends this client's version to the general API and reads a boolean back. CheckVersion posts
 * CurrentVersion, wrapped in a payload, as JSON to the Supply/CheckVersion endpoint and parses the
 * reply body.
 */
using briteTec.Models;
using briteTec.Utilities;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;

namespace briteTec.Processes
{
    public static class Version
    {
        private static JavaScriptSerializer jsSerializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        public static readonly string CurrentVersion = "02.00.01";
        public static bool CheckVersion()
        {
            // Stays true if the reply has a success status other than 200, because parsing runs
            // only when the status is OK.
            bool response = true;
            // Trimming the trailing slash from the GeneralAPI setting keeps the path from getting
            // a double slash.
            var requestFile = (HttpWebRequest)WebRequest.Create($"{AppConfigUtils.GetGlobalSetting("GeneralAPI").TrimEnd('/')}/Supply/CheckVersion");
            requestFile.Method = "POST";
            requestFile.Accept = "application/json";
            requestFile.ContentType = "application/json";
            requestFile.Headers["Access-Control-Allow-Origin"] = "*";
            requestFile.Timeout = Utils.GetTimeout();

            var payLoad = new PayloadData { Request = CurrentVersion };
            using (var streamWriter = new StreamWriter(requestFile.GetRequestStream()))
            {
                streamWriter.Write(jsSerializer.Serialize(payLoad));
            }

            using (var httpResponse = (HttpWebResponse)requestFile.GetResponse())
            {
                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    using (var reader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        // TryParse accepts only true or false in any letter case; any other body,
                        // including a quoted JSON string, sets response to false.
                        bool.TryParse(reader.ReadToEnd(), out response);
                    }
                }
            }
            return response;
        }
    }
}
