/*
 * Talks to two remote services over HTTP. It gets an access token from an identity service using
 * the OAuth 2.0 password grant, checks a user's password against a general API, and looks up a
 * company key from a tenant code. Each call builds its own HttpWebRequest, posts a body, and reads
 * the reply only when the status is 200 OK. Every method holds the response stream in a local so
 * its finally block can dispose it if reading never started. GetToken chooses a Basic client
 * credential from the operation and hands the HTTP exchange to CallGetToken, which fills the
 * shared AppResponse and the reply text through ref parameters.
 */
using briteTec.Enums;
using briteTec.Models;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace briteTec.Utilities
{
    public static class TokenUtils
    {
        /// <summary>
        /// Basic client credentials sent in the Authorization header of the token request; GetToken
        /// picks one of these four per operation.
        /// </summary>
        private const string AUTHORIZATIONESIIGOPYME_INVOICE = "Basic <INVOICE_CLIENT_CREDENTIALS>";
        private const string AUTHORIZATIONPAYROLLPT = "Basic <PAYROLL_CLIENT_CREDENTIALS>";
        private const string AUTHORIZATIONGENERICPT = "Basic <GENERIC_CLIENT_CREDENTIALS>";
        private const string AUTHORIZATIONESIIGOPYME_POS = "Basic <POS_CLIENT_CREDENTIALS>";

        /// <summary>
        /// Returns the filled AppResponse on success or on a non-token reply, but null whenever any
        /// exception is thrown, so callers must check for null before reading Token or Message.
        /// </summary>
        public static AppResponse GetToken(UserInfo userInfo, ConnectorEnum.Operation operation)
        {
            AppResponse res = new AppResponse();
            string strContent = "";
            Stream content = null;
            try
            {
                string authorization;
                string user = userInfo.UserName;
                if (!string.IsNullOrEmpty(userInfo.CompanyKey))
                {
                    user = userInfo.CompanyKey + "\\" + userInfo.UserName;
                }
                StringBuilder sb = new StringBuilder();
                sb.Append("grant_type=password");
                // Percent-escaping keeps an & or = inside a user name or password from splitting
                // the form fields; a null value is sent as an empty field.
                sb.Append("&username=" + Uri.EscapeDataString(user ?? ""));
                sb.Append("&password=" + Uri.EscapeDataString(userInfo.Password ?? ""));
                sb.Append("&scope=WebApi offline_access");

                // The endpoint path is appended without a separator, so the UrlIdentityService
                // setting must already end with a slash.
                res.Url = AppConfigUtils.GetGlobalSetting("UrlIdentityService") + "connect/token";
                switch (operation)
                {
                    case ConnectorEnum.Operation.PayrollLoadDocument:
                    case ConnectorEnum.Operation.PayrollCheckDocumentStatus:
                    case ConnectorEnum.Operation.PayrollGetURLs:
                    case ConnectorEnum.Operation.GetMaxConsecutiveByPrefix:
                        authorization = AUTHORIZATIONPAYROLLPT;
                        break;
                    case ConnectorEnum.Operation.GetBalance:
                    case ConnectorEnum.Operation.UpdateCompany:
                    case ConnectorEnum.Operation.EnableElectronicService:
                    case ConnectorEnum.Operation.GetActiveUsers:
                        authorization = AUTHORIZATIONGENERICPT;
                        break;
                    case ConnectorEnum.Operation.LoadFEPosV4:
                    case ConnectorEnum.Operation.GetFEResponsePosV4:
                        authorization = AUTHORIZATIONESIIGOPYME_POS;
                        break;
                    case ConnectorEnum.Operation.LoadFEBillV4:
                    case ConnectorEnum.Operation.GetFEResponseBillV4:
                        authorization = AUTHORIZATIONESIIGOPYME_INVOICE;
                        break;
                    // Any operation not listed above uses the invoice credential, the same one as
                    // LoadFEBillV4 and GetFEResponseBillV4.
                    default:
                        authorization = AUTHORIZATIONESIIGOPYME_INVOICE;
                        break;
                }
                // The stream is passed by ref so that, if reading fails before the reader takes it
                // over, the finally block below still disposes it.
                CallGetToken(res, ref strContent, ref content, authorization, sb);
                
            }
            catch (WebException w)
            {
                res.Message = Utils.ConvertWebException(w);
                res.Success = false;
                // For an enum, GetHashCode yields its underlying integer value, so ExitCode holds
                // the numeric code of ConnectionFailed.
                res.ExitCode = ConnectorEnum.ExitCode.ConnectionFailed.GetHashCode();
                return null;
            }
            catch (Exception ex)
            {
                res.Success = false;
                res.Message = ex.Message;
                res.ExitCode = ConnectorEnum.ExitCode.ConnectionFailed.GetHashCode();
                return null;
            }
            finally
            {
                if (null != content)
                {
                    content.Dispose();
                }
            }
            // Strips every backslash and any surrounding quotes, so a quoted reply such as "abc"
            // becomes abc; an empty or "null" reply leaves Token as an empty string.
            res.Token = strContent.Replace("\\", "").TrimStart('"').TrimEnd('"');
            return res;
        }

        private static void CallGetToken(AppResponse response, ref string strContent, ref Stream content, string authorization, StringBuilder sb)
        {
            // The form text is plain ASCII at this point because user and password were
            // percent-escaped. ContentLength must equal this byte count.
            byte[] buf = Encoding.ASCII.GetBytes(sb.ToString());
            var httpRequest = (HttpWebRequest)WebRequest.Create(response.Url);
            httpRequest.Method = "POST";
            httpRequest.Accept = "application/json";
            httpRequest.ContentType = "application/x-www-form-urlencoded";
            httpRequest.Headers.Add(HttpRequestHeader.Authorization, authorization);
            httpRequest.ContentLength = buf.Length;
            httpRequest.Timeout = Utils.GetTimeout();
            // The request stream has to be written and closed before GetResponse, or the body is
            // not sent.
            using (var stream = httpRequest.GetRequestStream())
            {
                stream.Write(buf, 0, buf.Length);
            }

            using (HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse())
            {
                // GetResponse throws WebException for error statuses, which GetToken catches.
                // Other non-OK success codes leave strContent empty and Success unchanged.
                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    content = httpResponse.GetResponseStream();

                    using (StreamReader contentReader = new StreamReader(content))
                    {
                        // Clearing the caller's reference hands ownership to the reader, which
                        // disposes the stream, so the caller's finally does not dispose it a
                        // second time.
                        content = null;
                        strContent = contentReader.ReadToEnd();
                        // A literal null in any casing is treated the same as an empty body,
                        // meaning no token was issued.
                        if (string.IsNullOrEmpty(strContent) || strContent.ToLower().Equals("null"))
                        {
                            strContent = "";
                            response.Success = false;
                        }
                        else
                        {
                            response.Success = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always returns an AppResponse, never null. On exceptions only Message is set, and
        /// Success keeps its default.
        /// </summary>
        public static AppResponse ValidateUser(UserInfo userInfo)
        {
            AppResponse res = new AppResponse();
            string strContent = "";
            Stream content = null;
            try
            {
                string password = userInfo.Password;
                StringBuilder sb = new StringBuilder();
                sb.Append("{");
                // JavaScriptStringEncode escapes quotes and backslashes, so a password containing
                // " cannot break out of the hand-built JSON object.
                sb.Append("\"UserName\":\"" + HttpUtility.JavaScriptStringEncode(userInfo.UserName) + "\",");
                sb.Append("\"Password\":\"" + HttpUtility.JavaScriptStringEncode(password) + "\",");
                sb.Append("\"CompanyKey\":\"" + HttpUtility.JavaScriptStringEncode(userInfo.CompanyKey) + "\"");
                sb.Append("}");

                // TrimEnd('/') lets the GeneralAPI setting be written with or without a trailing
                // slash.
                var httpRequest = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("GeneralAPI").TrimEnd('/') + "/Password/ValidatePassword");
                httpRequest.Method = "POST";
                httpRequest.Accept = "application/json";
                httpRequest.ContentType = "application/json";
                httpRequest.Timeout = Utils.GetTimeout();
                using (var streamWriter = new StreamWriter(httpRequest.GetRequestStream()))
                {
                    streamWriter.Write(sb.ToString());
                }

                using (HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse())
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        content = httpResponse.GetResponseStream();

                        using (StreamReader contentReader = new StreamReader(content))
                        {
                            content = null;
                            strContent = contentReader.ReadToEnd();
                            if (string.IsNullOrEmpty(strContent) || strContent.ToLower().Equals("null"))
                            {
                                res.Success = false;
                            }
                            else
                            {
                                bool isValid;
                                // TryParse accepts only true or false, ignoring case and
                                // surrounding whitespace. A quoted "true" or any other text leaves
                                // isValid false, giving the failure message.
                                bool.TryParse(strContent, out isValid);
                                res.Message = !isValid ? "Verifique su usuario y contraseña" : "";
                                res.Success = isValid;
                            }
                        }
                    }
                }
                

            }
            catch (WebException w)
            {
                string wE = Utils.ConvertWebException(w);
                // The error text is prefixed so the caller can show it directly.
                res.Message = "Error al invocar validacion de contraseña: " + wE;
                
            }
            catch (Exception ex)
            {
                res.Message = ex.Message;
            }
            finally
            {
                if (null != content)
                {
                    content.Dispose();
                }
            }
            return res;
        }

        /// <summary>
        /// Shared by every call in this class. The maximum length lifts the serializer's default
        /// size limit on both serializing and deserializing.
        /// </summary>
        private static readonly JavaScriptSerializer jsSerializer = new JavaScriptSerializer()
        {
            MaxJsonLength = Int32.MaxValue
        };

        /// <summary>
        /// Returns the company key carried in InternalMessage when the service reports success.
        /// Otherwise it returns an empty string, and errors only go to a debug message.
        /// </summary>
        public static string GetCompanyKey(string tenantCode)
        {
            string strContentRes = "";
            Stream stream = null;
            ResponseModel res = new ResponseModel { Success = false };
            try
            {
                var httpRequest = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("GeneralAPI").TrimEnd('/') + "/Supply/GetCompanyKey");
                httpRequest.Method = "POST";
                httpRequest.Accept = "application/json";
                httpRequest.ContentType = "application/json";
                httpRequest.Timeout = Utils.GetTimeout();
                // The tenant code travels as the Data property of the serialized model.
                LoadDocumentModel model = new LoadDocumentModel { Data = tenantCode };
                using (var streamWriter = new StreamWriter(httpRequest.GetRequestStream()))
                {
                    streamWriter.Write(jsSerializer.Serialize(model));
                }

                using (HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse())
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        stream = httpResponse.GetResponseStream();
                        using (StreamReader contentReader = new StreamReader(stream))
                        {
                            stream = null;
                            strContentRes = contentReader.ReadToEnd();
                            // When the body deserializes to null, for example a literal null, the
                            // ?? keeps the earlier response with Success false, so the method
                            // returns an empty string.
                            res = jsSerializer.Deserialize<ResponseModel>(strContentRes) ?? res;

                        }
                    }
                }
            }
            catch (WebException w)
            {
                Utils.ShowMsg(Utils.ConvertWebException(w), ConnectorEnum.MessageType.Debug);
            }
            catch (Exception ex)
            {
                Utils.ShowMsg("Error obteniendo company" + "\n" + ex.Message, ConnectorEnum.MessageType.Debug);
            }
            finally
            {
                if (null != stream)
                {
                    stream.Dispose();
                }
            }
            // Callers cannot tell a failed call from a tenant without a key, since both yield an
            // empty string.
            return res.Success ? res.InternalMessage : "";
        }
    }
}
