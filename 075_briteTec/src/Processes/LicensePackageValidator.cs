/*
 * Queries remote HTTP endpoints for four things: a tenant's voucher balance, that balance together
 * with an expiration date, whether the supply package has been paid, and the supply package cost.
 * Each method builds a URL from a base address read through AppConfigUtils.GetGlobalSetting. It
 * sends a JSON GET or POST with the timeout from Utils.GetTimeout and reads the body only when the
 * status is 200. Errors raised while sending or reading are caught and turned into a failed result
 * with a Spanish message, or, for the cost, into an error text passed back by reference. The two
 * instance methods add an Authorization header from an access token; the static methods send none.
 * The shared serializer is the only state.
 */
namespace briteTec.Processes
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Web.Script.Serialization;
    using global::briteTec.Models;
    using global::briteTec.Services;
    using global::briteTec.Utilities;

    /// <summary>
    /// The license pachage validator.
    /// </summary>
    public class LicensePackageValidator : ILicensePackageValidatorService
    {
        /// <summary>
        /// The jsSerializer.
        /// </summary>
        private static readonly JavaScriptSerializer jsSerializer = new JavaScriptSerializer { MaxJsonLength = 2147483647 };

        /// <summary>
        /// The get balance.
        /// </summary>
        /// <param name="tenantCode">The tenant code.</param>
        /// <returns>App response. intvalue.</returns>
        public static Models.AppResponse GetBalance(string tenantCode)
        {
            Models.AppResponse response = new Models.AppResponse();
            // Declared outside the try so that the finally block can dispose the stream if it
            // never reaches a StreamReader.
            Stream responseStream = null;
            // Only a tenant code that parses as a GUID is sent. Anything else, including null or
            // empty, returns at once with IntValue 0 and Success false, and no network call is
            // made.
            if (Guid.TryParse(tenantCode, out _))
            {
                try
                {
                    // The configured base is concatenated as is, with no slash trimmed or added,
                    // unlike the GeneralAPI calls below. A base of "X/" therefore gives
                    // "X/Balance/GetBalance?CloudTenantID=" followed by the code, so the setting
                    // must end in a slash.
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("LicensePackageValidator") + "Balance/GetBalance?CloudTenantID=" + tenantCode);
                    request.Method = "GET";
                    request.Accept = "application/json";
                    request.ContentType = "application/json";
                    request.Headers["Access-Control-Allow-Origin"] = "*";
                    // HttpWebRequest.Timeout is in milliseconds, so Utils.GetTimeout must return
                    // milliseconds.
                    request.Timeout = Utilities.Utils.GetTimeout();

                    // GetResponse throws WebException for error statuses, so those go to the
                    // catch. A success status other than 200 skips the read but still sets Success
                    // true, and IntValue stays as the constructor left it.
                    using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                    {
                        if (httpResponse.StatusCode == HttpStatusCode.OK)
                        {
                            responseStream = httpResponse.GetResponseStream();
                            using (var readResponse = new StreamReader(responseStream))
                            {
                                // Once the StreamReader owns the stream, the local is cleared so
                                // the finally block does not dispose it a second time; the reader
                                // disposes it when its using block ends.
                                responseStream = null;
                                // The body must be a bare integer: "125" gives IntValue 125. An
                                // empty or non-numeric body makes int.Parse throw, and the catch
                                // reports the failure.
                                response.IntValue = int.Parse(readResponse.ReadToEnd());
                            }
                        }
                    }

                    response.Success = true;
                }
                catch (Exception ex)
                {
                    // Every failure, whether network or parsing, resets IntValue to 0 and appends
                    // the exception text to a fixed Spanish prefix.
                    response.IntValue = 0;
                    response.Message = "Error al consultar el saldo de comprobantes. " + ex.Message;
                    response.Success = false;
                }
                finally
                {
                    if (responseStream != null)
                    {
                        responseStream.Dispose();
                    }
                }
            }
            else
            {
                response.IntValue = 0;
                response.Message = "CloudTenantCode inválido";
                response.Success = false;
            }

            return response;
        }

        /// <summary>
        /// The get balance and expiration date.
        /// </summary>
        /// <param name="tenantCode"> The tenant code.</param>
        /// <param name="token"> The token.</param>
        /// <returns> App response. </returns>
        public AppResponse GetBalanceAndExpirationDate(string tenantCode, AccessTokenModel token)
        {
            Models.AppResponse response = new Models.AppResponse();
            Stream responseStream = null;
            if (Guid.TryParse(tenantCode, out _))
            {
                try
                {
                    // Trimming "/" and then adding one normalises the base, so "X" and "X/" both
                    // give "X/VoucherPurchase/GetBalanceAndExpirationDate?CloudTenantCode="
                    // followed by the code.
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("GeneralAPI").TrimEnd('/') + "/VoucherPurchase/GetBalanceAndExpirationDate?CloudTenantCode=" + tenantCode);
                    request.Method = "GET";
                    request.Accept = "application/json";
                    // The header is built as "<type> <token>": type "Bearer" and token "abc" give
                    // "Bearer abc". A null token object throws inside the try and becomes a failed
                    // result.
                    request.Headers["Authorization"] = string.Format("{0} {1}", token.Token_type, token.Access_token);
                    request.ContentType = "application/json";
                    request.Headers["Access-Control-Allow-Origin"] = "*";
                    request.Timeout = Utilities.Utils.GetTimeout();

                    using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                    {
                        if (httpResponse.StatusCode == HttpStatusCode.OK)
                        {
                            responseStream = httpResponse.GetResponseStream();
                            using (var readResponse = new StreamReader(responseStream))
                            {
                                responseStream = null;
                                // The body is read as a loose key/value object, so both keys are
                                // looked up by name below. A missing key throws
                                // KeyNotFoundException, which the catch reports.
                                var result = jsSerializer.Deserialize<Dictionary<string, object>>(readResponse.ReadToEnd());

                                if (result != null)
                                {
                                    // The unboxing cast works only if the serializer produced an
                                    // int for "balance"; any other numeric type throws and is
                                    // reported as a failure.
                                    response.IntValue = (int)result["balance"];

                                    // The date is used only when it is a non-empty string. A null
                                    // or empty value leaves ValidationDateString unset, and a
                                    // non-string value makes the cast throw.
                                    if (!string.IsNullOrEmpty((string)result["expirationDate"]))
                                    {
                                        var date = result["expirationDate"].ToString();
                                        // Keeps characters 0–3, 5–6 and 8–9, so a value shaped
                                        // "YYYY-MM-DD…" becomes "YYYYMMDD". A string shorter than
                                        // 10 characters throws ArgumentOutOfRangeException.
                                        response.ValidationDateString = date.Substring(0, 4) + date.Substring(5, 2) + date.Substring(8, 2);
                                    }
                                }
                            }
                        }
                    }

                    response.Success = true;
                }
                catch (Exception ex)
                {
                    response.IntValue = 0;
                    response.Message = "Error al consultar el saldo de comprobantes. " + ex.Message;
                    response.Success = false;
                }
                finally
                {
                    if (responseStream != null)
                    {
                        responseStream.Dispose();
                    }
                }
            }
            else
            {
                response.IntValue = 0;
                response.Message = "CloudTenantCode inválido";
                response.Success = false;
            }

            return response;
        }

        /// <summary>
        /// The has supply package payed.
        /// </summary>
        /// <param name="token"> The token.</param>
        /// <returns> The <see cref="CheckStateResponseModel"/>.</returns>
        public CheckStateResponseModel HasSupplyPackagePayed(AccessTokenModel token)
        {
            // This default object is returned when the request fails. On success it is replaced by
            // the deserialized body, so Success and Message then come from the server.
            var response = new CheckStateResponseModel();
            Stream responseStream = null;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("GeneralAPI").TrimEnd('/') + "/VoucherPurchase/CheckSupplyState");
                request.Method = "POST";
                request.Accept = "application/json";
                request.Headers["Authorization"] = string.Format("{0} {1}", token.Token_type, token.Access_token);
                request.ContentType = "application/json";
                request.Headers["Access-Control-Allow-Origin"] = "*";
                request.Timeout = Utilities.Utils.GetTimeout();

                // The POST carries an empty body. The request stream is written and closed before
                // GetResponse is called, which HttpWebRequest requires once that stream has been
                // opened.
                using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(string.Empty);
                }

                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        responseStream = httpResponse.GetResponseStream();
                        using (var readResponse = new StreamReader(responseStream))
                        {
                            responseStream = null;
                            // The JSON is mapped by property name onto a new
                            // CheckStateResponseModel; fields missing from the body keep that
                            // type's defaults.
                            response = jsSerializer.Deserialize<CheckStateResponseModel>(readResponse.ReadToEnd());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message and flag are set on the object created at the top, because a throw
                // before deserialization leaves that object in place.
                response.Message = "Error al consultar el pago del paquete de aprovisionamiento. " + ex.Message;
                response.Success = false;
            }
            finally
            {
                if (responseStream != null)
                {
                    responseStream.Dispose();
                }
            }

            return response;
        }

        /// <summary>
        /// The get supply package cost.
        /// </summary>
        /// <param name="exMessage">The e x message.</param>
        /// <returns>The <see cref="decimal"/>.</returns>
        public static decimal GetSupplyPackageCost(ref string exMessage)
        {
            // The method returns the parsed cost, or 0 on any failure. Callers can tell an error
            // from a real zero only through exMessage, which is set only when an exception is
            // caught and otherwise keeps the caller's value.
            Stream responseStream = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("GeneralAPI").TrimEnd('/') + "/PackageInfo/GetSupplyCost");
                request.Method = "GET";
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Headers["Access-Control-Allow-Origin"] = "*";
                request.Timeout = Utilities.Utils.GetTimeout();

                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        responseStream = httpResponse.GetResponseStream();
                        using (var readResponse = new StreamReader(responseStream))
                        {
                            responseStream = null;
                            var responseText = readResponse.ReadToEnd();
                            decimal value = 0;

                            // decimal.TryParse uses the current culture, so "1500.50" parses as
                            // 1500.50 only where "." is the decimal separator. An empty or
                            // unparsable body falls through to return 0 without setting exMessage.
                            if (!string.IsNullOrEmpty(responseText) && decimal.TryParse(responseText, out value))
                            {
                                // Returning inside the using blocks still disposes the reader and
                                // the response and runs the finally block.
                                return value;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                exMessage = ex.Message;
            }
            finally
            {
                if (responseStream != null)
                {
                    responseStream.Dispose();
                }
            }

            return 0;
        }
    }
}
