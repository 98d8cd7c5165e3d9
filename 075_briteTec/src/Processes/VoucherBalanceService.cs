/*
 * Queries a remote purchase service for a tenant's remaining document balance and expiration date,
 * returning them in IntValue and ValidationDateString as yyyyMMdd. The tenant code must parse as a
 * GUID before any request is made. Outcomes are sorted by HTTP status: 200 and 400 both carry a
 * balance body, and 204 means no purchase yet. 404, 503 and other WebException failures set
 * licenseExceptionV3.
 */
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;

namespace briteTec.Processes
{
    public class VoucherBalanceService : IVoucherBalanceService
    {
        /// <summary>
        /// Shared serializer with MaxJsonLength raised to int.MaxValue, so large bodies are not
        /// rejected by the default limit.
        /// </summary>
        private static readonly JavaScriptSerializer jsSerializer = new JavaScriptSerializer { MaxJsonLength = 2147483647 };

        public AppResponse GetBalanceAndExpirationDate(string cloudTenantCode)
        {
            Guid guidCode;
            AppResponse response = new AppResponse();
            Stream responseStream = null;

            // The GUID is only validated here; the original string, not guidCode, is placed in the
            // URL path.
            if (Guid.TryParse(cloudTenantCode, out guidCode))
            {
                try
                {
                    var url = AppConfigUtils.GetGlobalSetting("VoucherBalance");
                    var requestAccounting = (HttpWebRequest)WebRequest.Create(url.TrimEnd('/') + $"/api/v1/purchase/getpurchasequery/{cloudTenantCode}");
                    requestAccounting.Method = "GET";
                    requestAccounting.Accept = "application/json";
                    requestAccounting.ContentType = "application/json";
                    requestAccounting.Headers["Access-Control-Allow-Origin"] = "*";
                    requestAccounting.Timeout = Utils.GetTimeout();
                    using (var httpResponse = (HttpWebResponse)requestAccounting.GetResponse())
                    {
                        if (httpResponse.StatusCode == HttpStatusCode.OK)
                        {
                            responseStream = httpResponse.GetResponseStream();
                            using (StreamReader stream = new StreamReader(responseStream))
                            {
                                responseStream = null;
                                // The body is read as a loose dictionary. A missing balance or
                                // expirationDate key throws KeyNotFoundException, and a balance
                                // that is not a boxed int throws on the cast; both end in the
                                // generic catch below.
                                var responseResult = jsSerializer.Deserialize<Dictionary<string, object>>(stream.ReadToEnd());
                                if (responseResult != null)
                                {
                                    response.IntValue = (int)responseResult["balance"];
                                    if (!string.IsNullOrEmpty((string)responseResult["expirationDate"]))
                                    {
                                        var fechaVigencia = responseResult["expirationDate"].ToString();
                                        // Year, month and day are taken from fixed positions, so a
                                        // value shaped like yyyy-MM-ddThh:mm:ss becomes yyyyMMdd.
                                        // A string shorter than ten characters throws
                                        // ArgumentOutOfRangeException.
                                        response.ValidationDateString = fechaVigencia.Substring(0, 4) + fechaVigencia.Substring(5, 2) + fechaVigencia.Substring(8, 2);
                                    }
                                }
                            }
                            response.Success = true;
                        }

                        else if (httpResponse.StatusCode == HttpStatusCode.NoContent)
                        {
                            // With no purchase, the expiration is set to the day before today in
                            // yyyyMMdd with a zero balance, and the call still counts as
                            // successful.
                            response.ValidationDateString = DateTime.Now.AddDays(-1).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                            response.IntValue = 0;
                            response.Message = "Aún no cuentas con la compra de documentos. ";
                            response.Success = true;
                        }
                        else
                        {
                            response.IntValue = 0;
                            response.Message = "Error al consultar el saldo de comprobantes. ";
                            response.Success = false;
                        }
                    }
                }
                catch (WebException ex)
                {
                    // HttpWebRequest throws for 4xx and 5xx statuses, so those are sorted here by
                    // the attached response. With no response, as on a timeout or a connection
                    // failure, the status is null and the default branch applies.
                    var errorResponse = (HttpWebResponse)ex.Response;
                    switch (errorResponse?.StatusCode)
                    {
                        // A 400 answer is read exactly like a 200 one and is also reported as
                        // success with its balance and date.
                        case HttpStatusCode.BadRequest:
                            responseStream = errorResponse.GetResponseStream();
                            using (StreamReader stream = new StreamReader(responseStream))
                            {
                                responseStream = null;
                                var responseResult = jsSerializer.Deserialize<Dictionary<string, object>>(stream.ReadToEnd());
                                if (responseResult != null)
                                {
                                    response.IntValue = (int)responseResult["balance"];
                                    if (!string.IsNullOrEmpty((string)responseResult["expirationDate"]))
                                    {
                                        var fechaVigencia = responseResult["expirationDate"].ToString();
                                        response.ValidationDateString = fechaVigencia.Substring(0, 4) + fechaVigencia.Substring(5, 2) + fechaVigencia.Substring(8, 2);
                                    }
                                }
                            }
                            response.Success = true;
                            break;
                        case HttpStatusCode.NoContent:
                            response.IntValue = 0;
                            response.Message = $"Aún no cuentas con la compra de documentos. " + ex.Message;
                            response.Success = false;
                            break;
                        // 404 and 503 only set licenseExceptionV3; Success, IntValue and Message
                        // keep the values the AppResponse was created with.
                        case HttpStatusCode.NotFound:
                            response.licenseExceptionV3 = true;
                            break;
                        case HttpStatusCode.ServiceUnavailable:
                            response.licenseExceptionV3 = true;
                            break;
                        default:
                            response.licenseExceptionV3 = true;
                            response.IntValue = 0;
                            response.Message = "En este momento, no podemos confirmar el saldo de documentos para enviar tus documentos electrónicos. Intenta reenviar nuevamente.";
                            response.Success = false;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception, including parsing failures in the 200 branch, reports a
                    // zero balance with the exception message appended.
                    response.IntValue = 0;
                    response.Message = $"Error al consultar el saldo de comprobantes. " + ex.Message;
                    response.Success = false;
                }
                finally
                {
                    // Disposes the response stream only when no StreamReader took it over, since
                    // each reader clears responseStream once it owns the stream.
                    responseStream?.Dispose();
                }
            }
            else
            {
                // A tenant code that does not parse as a GUID fails without any request being
                // made.
                response.IntValue = 0;
                response.Message = "CloudTenantCode inválido";
                response.Success = false;
            }

            return response;
        }
    }
}
