using briteTec.Enums;
using briteTec.Models;
using System;
using System.Linq;
using System.Net.Http;

namespace briteTec.Utilities
{
    /// <summary>
    /// A single process-wide HttpClient subclass; all requests share its DefaultRequestHeaders.
    /// </summary>
    public sealed class Client : HttpClient
    {
        private static Client _client;

        private Client()
        {
        }
        /// <summary>
        /// Lazy creation without locking: two threads calling this at the same moment could each
        /// build an instance.
        /// </summary>
        public static Client GetClient()
        {
            if (_client == null)
            {
                _client = new Client();
            }
            return _client;
        }

        /// <summary>
        /// Envia una solicitud a la api
        /// </summary>
        /// <param name="url">Url de la api a consumir</param>
        /// <param name="path">Path de la api a consumir</param>
        /// <param name="token">Token de la api a consumir</param>
        /// <param name="method">Método de consumo de la api</param>
        /// <param name="nameParameters">Nombre de los parámetros que se necesitan</param>
        /// <param name="parameters">Valores de los parámetros que se necesitan</param>
        /// <returns></returns>
        public CheckResultResponse SendRequest(string url, string path, string token, HttpMethod method, string[] nameParameters, string[] parameters)
        {
            CheckResultResponse CheckResultResponse = new CheckResultResponse();
            string authorization = "Authorization";
            // Names and values are paired by index, so parameters needs at least as many entries
            // as nameParameters. Values are not URL-encoded, and an empty name list still appends
            // a trailing "?".
            string parameterToSend = string.Join("&", nameParameters.Select((name, i) => $"{name}={parameters[i]}"));
            HttpRequestMessage request = new HttpRequestMessage(method, url + path + "?" + parameterToSend);
            HttpResponseMessage response = null;
            try
            {
                // The Authorization header is replaced on the shared instance instead of on the
                // request, so concurrent callers would overwrite each other's token.
                if (DefaultRequestHeaders.Contains(authorization))
                {
                    DefaultRequestHeaders.Remove(authorization);
                }
                DefaultRequestHeaders.Add(authorization, token);
                // The call blocks synchronously on the async send; the whole program is a
                // single-run console process.
                response = SendAsync(request).GetAwaiter().GetResult();

                if (response.IsSuccessStatusCode)
                {
                    CheckResultResponse = new CheckResultResponse(true, response.Content.ReadAsStringAsync().GetAwaiter().GetResult(), ConnectorEnum.ExitCode.OK);
                    Utils.ShowMsg(CheckResultResponse.Message, ConnectorEnum.MessageType.Debug, "");
                }
                else
                {
                    // Any non-success status is reported with the reason phrase only, and the
                    // response body is discarded.
                    CheckResultResponse = new CheckResultResponse(false, response.ReasonPhrase, ConnectorEnum.ExitCode.CheckPayrollException);
                }
            }
            catch (Exception ex)
            {
                CheckResultResponse = new CheckResultResponse(false, ex.Message, ConnectorEnum.ExitCode.CheckPayrollException);
            }
            return CheckResultResponse;
        }
    }
}
