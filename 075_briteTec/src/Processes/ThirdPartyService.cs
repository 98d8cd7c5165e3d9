/*
 * Looks up an acquirer by identification type and number on a remote service. The result is
 * written as one pipe-delimited line to the file at ResponsePath, and the same line is returned as
 * the AppResponse message. The request carries an HMAC-SHA256 signature of the document number
 * produced by GenerateHMACSHA256. Success lines start with 0 followed by name, email and
 * fictitious flag. Failure lines start with 1 and a code: 99034 when nothing matched, 99035
 * otherwise.
 */
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;

namespace briteTec.Processes
{
    public class ThirdPartyService : IThirdPartyService
    {
        /// <summary>
        /// Shared serializer with MaxJsonLength raised to int.MaxValue, so large response bodies
        /// are not rejected by the default limit.
        /// </summary>
        private static readonly JavaScriptSerializer jsSerializer = new JavaScriptSerializer { MaxJsonLength = 2147483647 };
        /// <summary>
        /// Used only as the HMAC key for the request signature; it is never sent as a name.
        /// </summary>
        private const string THIRD_PARTY_NAME = "<HMAC_SECRET_KEY>";

        public AppResponse GetThirdPartyData(string ResponsePath, string documentType, string documentNumber)
        {
            AppResponse response = new AppResponse();
            Stream responseStream = null;

            if (string.IsNullOrEmpty(ResponsePath))
            {
                response.Success = false;
                response.Message = "El directorio no puede estar vacío";
                return response;
            }


            // The file is opened and truncated before the request, so its previous contents are
            // replaced even when the lookup later fails.
            var streamWriter = new StreamWriter(ResponsePath, false);
            try
            {
                var baseUrl = AppConfigUtils.GetGlobalSetting("ThirdParty");
                var hmac = GenerateHMACSHA256(documentNumber, THIRD_PARTY_NAME);
                var requestAccounting = (HttpWebRequest)WebRequest.Create(baseUrl.TrimEnd('/') +
                    $"/api/v1/thirdpartydian/getacquirerlegacy?IdentificationType={documentType}&IdentificationNumber={documentNumber}");
                requestAccounting.Method = "GET";
                requestAccounting.Accept = "application/json";
                requestAccounting.ContentType = "application/json";
                requestAccounting.Headers["Access-Control-Allow-Origin"] = "*";
                // The signature covers documentNumber only; documentType is not part of it.
                requestAccounting.Headers["X-HMAC-SIGNATURE"] = hmac;
                requestAccounting.Timeout = Utils.GetTimeout();
                using (var httpResponse = (HttpWebResponse)requestAccounting.GetResponse())
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        responseStream = httpResponse.GetResponseStream();
                        using (StreamReader stream = new StreamReader(responseStream))
                        {
                            responseStream = null;
                            var thirdPartyResponse = jsSerializer.Deserialize<ThirdPartyResponseModel>(stream.ReadToEnd());
                            // With name N, email E and flag false the line is '0|N|E|False', and a
                            // missing ThirdPartyAcquirer gives '0|||'. A null deserialization
                            // writes nothing and leaves Message unset, yet still reports success
                            // with exit code 0.
                            if (thirdPartyResponse != null)
                            {
                                var message = $"0|{thirdPartyResponse.ThirdPartyAcquirer?.ReceiverName}|{thirdPartyResponse.ThirdPartyAcquirer?.ReceiverEmail}|{thirdPartyResponse.ThirdPartyAcquirer?.IsFictitious}";
                                response.Message = message;
                                streamWriter.WriteLine(message);
                            }
                        }
                        response.Success = true;
                        response.ExitCode = 0;
                    }
                    else if (httpResponse.StatusCode == HttpStatusCode.NoContent)
                    {
                        response.Message = $"1|99034|No se encontraron datos asociados a la combinación enviada de tipo y número de identificación.";
                        response.ExitCode = 99034;
                        response.Success = false;
                        streamWriter.WriteLine(response.Message);
                    }
                    else
                    {
                        response.Message = $"1|99035|No fue posible consultar la información en este momento por indisponibilidad del servicio.";
                        response.Success = false;
                        response.ExitCode = 99035;
                        streamWriter.WriteLine(response.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // HttpWebRequest throws a WebException for error statuses, so 4xx and 5xx answers
                // land here. A 422 is recognised only from the exception message text, and it adds
                // a hint to check the parameters. The message echoes both parameters and ends with
                // the exception message.
                string parametersMessage = ex.Message.Contains("(422) Unprocessable Entity") ? 
                    $"Verifique que los parámetros enviados sean correctos." : string.Empty;
                response.Message = $"1|99035|No fue posible consultar la información en este momento por indisponibilidad del servicio.{parametersMessage} " +
                    $"Parámetros enviados: Tipo de Documento:{documentType}, Número de Documento:{documentNumber}. " + ex.Message;
                response.Success = false;
                response.ExitCode = 99035;
                streamWriter.WriteLine(response.Message);
            }
            finally
            {
                // The output file is closed on every path, which flushes the line written above.
                streamWriter.Close();
                responseStream?.Dispose();
            }
            return response;
        }

        /// <summary>
        /// Returns the lowercase hexadecimal HMAC-SHA256 of mensaje keyed by clave, with both
        /// encoded as UTF-8. The 32-byte hash becomes 64 hex characters once BitConverter's dashes
        /// are removed.
        /// </summary>
        public static string GenerateHMACSHA256(string mensaje, string clave)
        {
            var keyBytes = Encoding.UTF8.GetBytes(clave);
            var messageBytes = Encoding.UTF8.GetBytes(mensaje);

            using (var hmac = new HMACSHA256(keyBytes))
            {
                var hash = hmac.ComputeHash(messageBytes);
                return BitConverter.ToString(hash).Replace("-", "").ToLower();
            }
        }
    }

}
