/*
 * Connects a local client to remote provisioning, company-profile and identity-validation HTTP
 * services, reading JSON input files from disk and reporting outcomes through response objects and
 * pipe-separated text files at caller-supplied paths. Most methods repeat one pattern: build an
 * HttpWebRequest from a base address in global settings, write a JSON body with the shared
 * jsSerializer, read the body of a 200 response, and turn exceptions into a failed response. The
 * file-based SupplyCompany overload runs three server calls in order (CheckCompany,
 * UserRegisteredWithAnotherPassword, then the overload that posts the document) and stops at the
 * first decisive answer, while ProvisioningByMs hands the parsed model straight to
 * SupplyCompanyByMs. ValidateTenantByNitByMs builds on GetTenantsByNitByMs, and the two
 * identity-code methods share GetLocalIp. ExistsNit and the identity-code methods each write one
 * line to parameters.operationData whose first field is 0 on success and 1 on failure.
 */
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace briteTec.Processes
{
    /// <summary>
    /// Implements ICompanyService and holds no state besides the serializer field, so each call
    /// builds its own request and response objects.
    /// </summary>
    public class CompanyService : ICompanyService
    {
        /// <summary>
        /// Used by most methods here; CreatePrivateUserByMs and GetTenantsByNitByMs declare a local
        /// serializer with the same name that hides it. MaxJsonLength is raised to int.MaxValue so
        /// that large bodies, such as a whole document carried as base64 inside LoadDocumentModel,
        /// are not rejected by the serializer's much smaller default limit.
        /// </summary>
        public JavaScriptSerializer jsSerializer = new JavaScriptSerializer()
        {
            MaxJsonLength = 2147483647
        };

        /// <summary>
        /// Provisions a company from the JSON file at documentPath. The version check runs first,
        /// then the file is parsed as SupplyCompanyModel. Unless the file already names a private
        /// user with both TenantId and Passwd, three server calls run in order and stop at the
        /// first decisive answer. Each successful path ends in Utils.WriteTenantCode, whose result
        /// becomes the returned response.
        /// </summary>
        public AppResponse SupplyCompany(string documentPath, UserInfo userInfo)
        {
            // Starts empty; every branch below either fills it or replaces it with the result of
            // another call.
            AppResponse response = new AppResponse();

            try
            {
                // An outdated connector ends the call here with the UpdateConnector exit code,
                // before the file is touched.
                if (!Version.CheckVersion())
                {
                    response.Success = false;
                    response.ExitCode = (int)ConnectorEnum.ExitCode.UpdateConnector;
                    response.Message = "Conector desactualizado. Actualizate por el boton ¨actualizate¨ de la parte superior izquierda de tu pantalla";
                    Utils.ShowMsg("Conector desactualizado", ConnectorEnum.MessageType.Debug, "Informacion");
                    return response;
                }
            }
            catch (Exception)
            {
                // If the version check itself throws, the error is discarded and processing
                // continues with a fresh response, so a check that cannot run does not block
                // provisioning.
                response = new AppResponse();
            }

            try
            {
                if (File.Exists(documentPath))
                {
                    Utils.GetAccess(documentPath);
                    // ISO-8859-1 maps each byte to exactly one character, so for a file without a
                    // byte order mark, reading and re-encoding with the same encoding gives back
                    // the file's own bytes. For example, byte 0xF1 reads as 'ñ' and encodes back
                    // to the single byte 0xF1. Those bytes, not a UTF-8 encoding, are what gets
                    // base64-encoded into the request below.
                    Encoding enc = Encoding.GetEncoding("iso-8859-1");
                    string data = File.ReadAllText(documentPath, enc);
                    byte[] bytes = enc.GetBytes(data);

                    if (bytes != null)
                    {
                        // The text is parsed into SupplyCompanyModel only to read the private-user
                        // fields; the server later receives the raw bytes, not a re-serialized
                        // model.
                        var jsonDocument = jsSerializer.Deserialize<SupplyCompanyModel>(data);
                        // The server path runs when the file does not mark a private user, or
                        // marks one but lacks TenantId or Passwd. Only a private user with both
                        // values set skips every network call and goes to the else branch.
                        if (!jsonDocument.IsPrivateUser || string.IsNullOrEmpty(jsonDocument.TenantId) || string.IsNullOrEmpty(jsonDocument.Passwd))
                        {
                            // Wraps the file as a JSON document whose Data is the base64 of the
                            // bytes read above, with the other fields set to fixed values. This
                            // one model is passed to both CheckCompany and the provisioning
                            // overload, so both see identical content.
                            LoadDocumentModel loadDocumentModel = new LoadDocumentModel()
                            {
                                DocumentName = "",
                                DocumentType = ConnectorEnum.DocumentType.JSON.ToString(),
                                Data = Convert.ToBase64String(bytes, Base64FormattingOptions.None),
                                Token = null,
                                SendNotification = false,
                                ContactName = null,
                                ContactEmail = null,
                                DocumentClass = -1
                            };

                            // CheckCompany reports Success false when its request fails, so a
                            // network error here is handled the same way as a company that is not
                            // yet registered, and the flow moves on to the user check.
                            var companyMachesKey = CheckCompany(loadDocumentModel);
                            if (companyMachesKey.Success)
                            {
                                // A successful check splits on InternalMessage. An empty string
                                // means the company exists under other credentials and nothing is
                                // written. A non-empty value is passed to WriteTenantCode as the
                                // tenant code, which ends the call without provisioning again.
                                if (companyMachesKey.InternalMessage.Equals(""))
                                {
                                    response.Success = false;
                                    response.ExitCode = (int)ConnectorEnum.ExitCode.CompanyAlreadyRegistered;
                                    response.Message = "La empresa ya se encuentra registrada con otro usuario y contraseña";
                                }
                                else
                                {
                                    response = Utils.WriteTenantCode(documentPath, companyMachesKey.InternalMessage);
                                }
                                return response;
                            }

                            // Reached only when the company check did not succeed. A true answer
                            // from the server stops provisioning with the
                            // UserAlreadyRegisteredWithAnotherPw exit code; a failed request
                            // yields Success false and lets provisioning go ahead.
                            var userAlreadyRegistered = UserRegisteredWithAnotherPassword(userInfo);
                            if (userAlreadyRegistered.Success)
                            {
                                response.Success = false;
                                response.ExitCode = (int)ConnectorEnum.ExitCode.UserAlreadyRegisteredWithAnotherPw;
                                response.Message = "El usuario ya se encuentra registrado con otra contaseña";
                                return response;
                            }
                            // Posts the document; on success that overload writes the returned
                            // tenant code itself, so nothing more is done here.
                            response = SupplyCompany(loadDocumentModel, documentPath);
                        }
                        else 
                        {
                            // Uses the values already in the file, joined with '|'. For example,
                            // TenantId "T1", UserName "u" and Passwd "p" give "T1|u|p". UserName
                            // is not checked, so an empty one yields "T1||p".
                            response = Utils.WriteTenantCode(documentPath, $"{jsonDocument.TenantId}|{jsonDocument.UserName}|{jsonDocument.Passwd}");
                        }
                    }
                    else
                    {
                        response.Success = false;
                        response.ExitCode = (int)ConnectorEnum.ExitCode.FailedToLoadPDFFile;
                        response.Message = "No se pudo cargar el archivo - " + documentPath;
                    }
                }
                else
                {
                    response.Success = false;
                    response.ExitCode = (int)ConnectorEnum.ExitCode.FileNotFound;
                    response.Message = "Archivo JSON no encontrado - " + documentPath;
                }

            }
            catch (WebException ee)
            {
                // Any exception from the file or parse steps, or one escaping a callee, becomes a
                // response with the SupplyCompanyException exit code instead of propagating. Web
                // errors get their details through Utils.ConvertWebException and are prefixed with
                // the method name.
                string message = "SupplyCompany :" + Utils.ConvertWebException(ee);
                Utils.ExceptionError(response, message, (int)ConnectorEnum.ExitCode.SupplyCompanyException);
            }
            catch (Exception ex)
            {
                Utils.ExceptionError(response, ex.Message, (int)ConnectorEnum.ExitCode.SupplyCompanyException);
            }

            return response;
        }

        /// <summary>
        /// Asks the server whether the user in userInfo is already registered with a different
        /// password. Success mirrors a plain-text boolean in a 200 body: "true" or "True" gives
        /// true. Anything that is not a boolean literal, such as JSON-quoted text, gives false,
        /// because TryParse's own result is ignored. Any exception, including a timeout or an error
        /// status, yields Success false with an explanatory InternalMessage.
        /// </summary>
        public ResponseModel UserRegisteredWithAnotherPassword(UserInfo userInfo)
        {
            ResponseModel response = new ResponseModel();
            Stream dataStream = null;
            try
            {
                // The endpoint is the GeneralAPI setting with any trailing '/' trimmed, so it
                // joins the path with exactly one slash. For example, a setting ending in "/"
                // followed by "/Password/CheckMultiUser" gives a single slash between them.
                HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("GeneralAPI").TrimEnd('/') + "/Password/CheckMultiUser");
                httpWReq.Method = "POST";
                httpWReq.Accept = "application/json";
                httpWReq.ContentType = "application/json";
                httpWReq.Headers["Access-Control-Allow-Origin"] = "*";
                // The value from Utils.GetTimeout bounds GetRequestStream and GetResponse.
                // Exceeding it raises a WebException that the catch below turns into Success
                // false.
                httpWReq.Timeout = Utils.GetTimeout();

                // Disposing the writer flushes the JSON into the request stream and closes it,
                // which has to happen before GetResponse sends the request.
                using (StreamWriter streamWriter = new StreamWriter(httpWReq.GetRequestStream()))
                {
                    streamWriter.Write(jsSerializer.Serialize(userInfo));
                }

                // GetResponse throws a WebException for error statuses such as 4xx and 5xx, so the
                // status check below only separates 200 from other success codes, which leave the
                // response unchanged.
                using (HttpWebResponse webResponse = (HttpWebResponse)httpWReq.GetResponse())
                {
                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        // Kept in dataStream so that finally can dispose it if the StreamReader
                        // constructor throws.
                        dataStream = webResponse.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            // The reader now owns the stream and disposes it along with itself, so
                            // clearing the local stops finally from disposing it a second time.
                            // Every method below that keeps a dataStream variable uses the same
                            // hand-over.
                            dataStream = null;
                            string data = reader.ReadToEnd();
                            bool.TryParse(data, out var boolData);
                            response.Success = boolData;
                        }
                    }
                }
            }
            catch (Exception)
            {
                response.Success = false;
                response.InternalMessage = "Error al consultar validez del usuario";
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }

        /// <summary>
        /// Posts the document to the provisioning endpoint. When the server reports success, it
        /// builds the tenant-file content from InternalMessage plus the optional private user name
        /// and password, and returns Utils.WriteTenantCode's result in place of the server's
        /// message. When the server reports failure, Message and Success come from the server body
        /// and ExitCode is left as constructed.
        /// </summary>
        public AppResponse SupplyCompany(LoadDocumentModel loadDocument, string documentPath)
        {
            AppResponse response = new AppResponse();
            string result = "";
            Stream dataStream = null;
            try
            {
                HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("GeneralAPI").TrimEnd('/') + "/Supply/SupplyCompany");
                httpWReq.Method = "POST";
                httpWReq.Accept = "application/json";
                httpWReq.ContentType = "application/json";
                httpWReq.Headers["Access-Control-Allow-Origin"] = "*";
                // The ContinueProcessPyme header with value "1" is sent here and by UpdateProfile,
                // but not by CheckCompany or UserRegisteredWithAnotherPassword.
                httpWReq.Headers.Add("ContinueProcessPyme", "1");
                httpWReq.Timeout = Utils.GetTimeout();

                using (StreamWriter streamWriter = new StreamWriter(httpWReq.GetRequestStream()))
                {
                    streamWriter.Write(jsSerializer.Serialize(loadDocument));
                }

                using (HttpWebResponse webResponse = (HttpWebResponse)httpWReq.GetResponse())
                {
                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = webResponse.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            result = reader.ReadToEnd();
                            // The body must parse as a ResponseModel. A body that does not parse
                            // throws and is reported through the catch with the generic
                            // provisioning error text.
                            ResponseModel resp = jsSerializer.Deserialize<ResponseModel>(result);
                            response.Message = resp.Message;
                            response.Success = resp.Success;
                            if (response.Success)
                            {
                                // The optional parts are appended only when non-empty, so field
                                // positions are not fixed. With InternalMessage "T1", name "u" and
                                // pass "p" the result is "T1|u|p"; with only the name it is
                                // "T1|u"; with only the pass it is "T1|p".
                                StringBuilder fileContent = new StringBuilder();
                                fileContent.Append(resp.InternalMessage);
                                if(!string.IsNullOrEmpty(resp.PrivateUserName))
                                {
                                    fileContent.Append($"|{resp.PrivateUserName}");
                                }
                                if (!string.IsNullOrEmpty(resp.PrivateUserPass))
                                {
                                    fileContent.Append($"|{resp.PrivateUserPass}");
                                }
                                // Replaces the whole response, so the server's Message is not
                                // returned on this path.
                                response = Utils.WriteTenantCode(documentPath, fileContent.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Timeouts, error statuses and unparseable bodies all end here, with the exception
                // text appended to a fixed message; ExitCode is not set.
                response.Success = false;
                response.Message = "Error en el proceso de aprovisionamiento, contacte a su asesor de servicios : " + ex.Message;
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }

        /// <summary>
        /// Asks the server whether the company in payload is already known. On a 200 the parsed
        /// body becomes the result as it is, so Success and InternalMessage come straight from the
        /// server. Any exception yields Success false with the error text in InternalMessage.
        /// </summary>
        public ResponseModel CheckCompany(LoadDocumentModel payload)
        {
            ResponseModel response = new ResponseModel();
            Stream dataStream = null;
            try
            {
                // The request setup matches the other GeneralAPI calls; the payload is the same
                // LoadDocumentModel that SupplyCompany later posts for provisioning.
                HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("GeneralAPI").TrimEnd('/') + "/Supply/CheckCompanyKey");
                httpWReq.Method = "POST";
                httpWReq.Accept = "application/json";
                httpWReq.ContentType = "application/json";
                httpWReq.Headers["Access-Control-Allow-Origin"] = "*";
                httpWReq.Timeout = Utils.GetTimeout();

                using (StreamWriter streamWriter = new StreamWriter(httpWReq.GetRequestStream()))
                {
                    streamWriter.Write(jsSerializer.Serialize(payload));
                }

                using (HttpWebResponse webResponse = (HttpWebResponse)httpWReq.GetResponse())
                {
                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = webResponse.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            string result = reader.ReadToEnd();
                            // Replaces rather than merges, so any field the server omits keeps the
                            // model's default.
                            response = jsSerializer.Deserialize<ResponseModel>(result);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Success false here is what lets SupplyCompany continue to the user check when
                // the lookup fails.
                response.Success = false;
                response.InternalMessage = "Error en consulta de disponibilidad de empresa: " + ex.Message;
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }

        /// <summary>
        /// Sends the file at profilepath, unchanged, to the company-profile endpoint using the
        /// caller's token. The file is read in full first, then parsed as UpdateCompanyModel purely
        /// as a format check; the parsed object is discarded and the raw text is posted. On a 200
        /// the result carries exit code OK with the server's Success and Message; in other cases it
        /// carries UpdateProfileError.
        /// </summary>
        public AppResponse UpdateProfile(string profilepath, AccessTokenModel accessTokenModel)
        {
            // Opened outside the try blocks, so a missing or unreadable file throws to the caller
            // rather than becoming an AppResponse. It is closed in the finally of the request
            // block.
            StreamReader file = new StreamReader(profilepath);
            string data = file.ReadToEnd();

            try
            {
                // Only whether this parse succeeds matters; a failure returns the format error
                // before any network call.
                UpdateCompanyModel d = jsSerializer.Deserialize<UpdateCompanyModel>(data);
            }
            catch
            {
                return new AppResponse(false, "El JSON provisto no cumple con el formato requerido para la actualización del perfil", ConnectorEnum.ExitCode.UpdateProfileError);
            }

            Stream dataStream = null;
            try
            {
                HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("GeneralAPI").TrimEnd('/') + "/Company/UpdateProfileByERP");
                httpWReq.Method = "POST";
                httpWReq.Accept = "application/json";
                httpWReq.ContentType = "application/json";
                httpWReq.Headers["Access-Control-Allow-Origin"] = "*";
                httpWReq.Headers.Add("ContinueProcessPyme", "1");
                // Authorization is "<Token_type> <Access_token>"; for example, type "Bearer" and
                // token "abc" give "Bearer abc".
                httpWReq.Headers["Authorization"] = string.Format("{0} {1}", accessTokenModel.Token_type, accessTokenModel.Access_token);
                httpWReq.Timeout = Utils.GetTimeout();

                using (StreamWriter streamWriter = new StreamWriter(httpWReq.GetRequestStream()))
                {
                    // The original file text is sent, so fields that UpdateCompanyModel does not
                    // map still reach the server.
                    streamWriter.Write(data);
                }

                using (HttpWebResponse webResponse = (HttpWebResponse)httpWReq.GetResponse())
                {
                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = webResponse.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            string result = reader.ReadToEnd();
                            ResponseModel resp = jsSerializer.Deserialize<ResponseModel>(result);

                            // ExitCode is OK whenever the server answered 200, even if the body
                            // reports Success false, so callers need to check Success as well.
                            return new AppResponse(resp.Success, resp.Message, ConnectorEnum.ExitCode.OK);
                        }
                    }
                    else
                    {
                        // Reached only for success statuses other than 200, because error statuses
                        // throw before this point.
                        return new AppResponse(false, "Error actualizando el perfil de la empresa", ConnectorEnum.ExitCode.UpdateProfileError);
                    }
                }
            }
            catch (WebException exception) when (exception.Response != null)
            {
                // An error status that carries a body lands here. The body is parsed as
                // ResponseModel so that the server's own Message is returned with
                // UpdateProfileError. Timeouts and connection failures have no Response and fall
                // through to the general catch.
                using (StreamReader reader = new StreamReader(((HttpWebResponse)exception.Response).GetResponseStream()))
                {
                    dataStream = null;
                    string result = reader.ReadToEnd();
                    ResponseModel resp = jsSerializer.Deserialize<ResponseModel>(result);

                    return new AppResponse(false, resp.Message, ConnectorEnum.ExitCode.UpdateProfileError);
                }
            }
            catch (Exception ex)
            {
                return new AppResponse(false, "Error actualizando el perfil de la empresa, contacte a su asesor de servicios : " + ex.Message, ConnectorEnum.ExitCode.UpdateProfileError);
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }

                // Closes the profile file on every exit from the request block, including the
                // returns inside it.
                file.Close();
            }
        }

        /// <summary>
        /// Follows the same flow as UpdateProfile, but targets the endpoint under the Company
        /// setting, omits the ContinueProcessPyme header, and parses responses as
        /// ResponseModelCompany. Its Message goes through string.Join with ';', so several entries
        /// such as "a" and "b" become "a;b". Error bodies that do not parse fall back to a fixed
        /// unavailability message followed by the exception text.
        /// </summary>
        public AppResponse UpdateProfileByMs(string profilepath, AccessTokenModel accessTokenModel)
        {
            string messageSeparator = ";";
            // In both fallback returns the exception text is appended directly after this
            // message's final period.
            string defaultExceptionMessage = "No fue posible actualizar la información en este momento por indisponibilidad del servicio.";

            StreamReader file = new StreamReader(profilepath);
            string data = file.ReadToEnd();

            try
            {
                UpdateCompanyModel d = jsSerializer.Deserialize<UpdateCompanyModel>(data);
            }
            catch
            {
                return new AppResponse(false, "El JSON provisto no cumple con el formato requerido para la actualización del perfil", ConnectorEnum.ExitCode.UpdateProfileError);
            }

            Stream dataStream = null;
            try
            {
                // Unlike UpdateProfile, the base address comes from the Company setting.
                HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("Company").TrimEnd('/') + "/api/v1/companyprofile/updateProfile");
                httpWReq.Method = "POST";
                httpWReq.Accept = "application/json";
                httpWReq.ContentType = "application/json";
                httpWReq.Headers["Access-Control-Allow-Origin"] = "*";
                httpWReq.Headers["Authorization"] = string.Format("{0} {1}", accessTokenModel.Token_type, accessTokenModel.Access_token);
                httpWReq.Timeout = Utils.GetTimeout();

                using (StreamWriter streamWriter = new StreamWriter(httpWReq.GetRequestStream()))
                {
                    streamWriter.Write(data);
                }

                using (HttpWebResponse webResponse = (HttpWebResponse)httpWReq.GetResponse())
                {
                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = webResponse.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            string result = reader.ReadToEnd();
                            ResponseModelCompany resp = jsSerializer.Deserialize<ResponseModelCompany>(result);

                            return new AppResponse(resp.Success, string.Join(messageSeparator, resp.Message), ConnectorEnum.ExitCode.OK);
                        }
                    }
                    else
                    {
                        return new AppResponse(false, "Error actualizando el perfil de la empresa", ConnectorEnum.ExitCode.UpdateProfileError);
                    }
                }
            }
            catch (WebException exception) when (exception.Response != null)
            {
                // The inner try lets an error body that is not a ResponseModelCompany, such as an
                // HTML error page, still produce an AppResponse instead of throwing out of the
                // catch block.
                using (StreamReader reader = new StreamReader(((HttpWebResponse)exception.Response).GetResponseStream()))
                {
                    dataStream = null;
                    string result = reader.ReadToEnd();
                    try
                    {
                        ResponseModelCompany resp = jsSerializer.Deserialize<ResponseModelCompany>(result);
                        return new AppResponse(false, string.Join(messageSeparator, resp.Message), ConnectorEnum.ExitCode.UpdateProfileError);
                    }
                    catch (Exception)
                    {
                        return new AppResponse(false, defaultExceptionMessage + exception.Message, ConnectorEnum.ExitCode.UpdateProfileError);
                    }
                }
            }
            catch (Exception ex)
            {
                return new AppResponse(false, defaultExceptionMessage + ex.Message, ConnectorEnum.ExitCode.UpdateProfileError);
            }
            finally
            {
                if (dataStream != null)
                    dataStream.Dispose();

                // As in UpdateProfile, the profile file is closed on every exit from the request
                // block.
                file.Close();
            }
        }

        /// <summary>
        /// A provisioning path that skips the version check and the company and user checks of
        /// SupplyCompany, and posts the parsed model straight to SupplyCompanyByMs. File reading
        /// and error mapping match SupplyCompany: FileNotFound for a missing file, and
        /// SupplyCompanyException for anything thrown, with the same "SupplyCompany :" prefix on
        /// web errors.
        /// </summary>
        public AppResponse ProvisioningByMs(string documentPath, UserInfo userInfo)
        {
            AppResponse response = new AppResponse();
            try
            {
                if (File.Exists(documentPath))
                {
                    Utils.GetAccess(documentPath);
                    Encoding enc = Encoding.GetEncoding("iso-8859-1");
                    string data = File.ReadAllText(documentPath, enc);
                    byte[] bytes = enc.GetBytes(data);

                    if (bytes != null)
                    {
                        var jsonDocument = jsSerializer.Deserialize<SupplyCompanyModel>(data);
                        // Only IsPrivateUser and Passwd decide the branch here; TenantId is not
                        // checked. A private user with a password but no TenantId therefore writes
                        // a code whose first field is empty, such as "|u|p".
                        if (!jsonDocument.IsPrivateUser || string.IsNullOrEmpty(jsonDocument.Passwd))
                        {
                            // Receives the already parsed model, which SupplyCompanyByMs
                            // serializes again, rather than the base64 document that SupplyCompany
                            // posts.
                            response = SupplyCompanyByMs(jsonDocument, documentPath);
                        }
                        else 
                        {
                            response = Utils.WriteTenantCode(documentPath, $"{jsonDocument.TenantId}|{jsonDocument.UserName}|{jsonDocument.Passwd}");
                        }
                    }
                    else
                    {
                        response.Success = false;
                        response.ExitCode = (int)ConnectorEnum.ExitCode.FailedToLoadPDFFile;
                        response.Message = "No se pudo cargar el archivo - " + documentPath;
                    }
                }
                else
                {
                    response.Success = false;
                    response.ExitCode = (int)ConnectorEnum.ExitCode.FileNotFound;
                    response.Message = "Archivo JSON no encontrado - " + documentPath;
                }
            }
            catch (WebException ee)
            {
                string message = "SupplyCompany :" + Utils.ConvertWebException(ee);
                Utils.ExceptionError(response, message, (int)ConnectorEnum.ExitCode.SupplyCompanyException);
            }
            catch (Exception ex)
            {
                Utils.ExceptionError(response, ex.Message, (int)ConnectorEnum.ExitCode.SupplyCompanyException);
            }

            return response;
        }

        /// <summary>
        /// Posts the model to the supplytenant endpoint under the supply setting. On success it
        /// writes the tenant file from CloudTenantCode plus the optional private user name and
        /// password, using the same '|' layout as the other provisioning overload. On failure the
        /// server's Message and Success are returned and ExitCode stays unset.
        /// </summary>
        public AppResponse SupplyCompanyByMs(SupplyCompanyModel supplyCompany, string documentPath)
        {
            AppResponse response = new AppResponse();
            string result;
            Stream dataStream = null;
            try
            {
                HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("EFensatixSupplyPt") + "/api/v1/supply/supplytenant");
                httpWReq.Method = "POST";
                httpWReq.Accept = "application/json";
                httpWReq.ContentType = "application/json";
                httpWReq.Headers["Access-Control-Allow-Origin"] = "*";
                httpWReq.Timeout = Utils.GetTimeout();

                using (StreamWriter streamWriter = new StreamWriter(httpWReq.GetRequestStream()))
                {
                    streamWriter.Write(jsSerializer.Serialize(supplyCompany));
                }

                using (HttpWebResponse webResponse = (HttpWebResponse)httpWReq.GetResponse())
                {
                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = webResponse.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            result = reader.ReadToEnd();
                            ResponseModel resp = jsSerializer.Deserialize<ResponseModel>(result);
                            response.Message = resp.Message;
                            response.Success = resp.Success;
                            if (response.Success)
                            {
                                StringBuilder fileContent = new StringBuilder();
                                // CloudTenantCode takes the place that InternalMessage has in the
                                // other overload; for example, code "C9" with name "u" and no pass
                                // gives "C9|u".
                                fileContent.Append(resp.CloudTenantCode);
                                if(!string.IsNullOrEmpty(resp.PrivateUserName))
                                {
                                    fileContent.Append($"|{resp.PrivateUserName}");
                                }
                                if (!string.IsNullOrEmpty(resp.PrivateUserPass))
                                {
                                    fileContent.Append($"|{resp.PrivateUserPass}");
                                }
                                response = Utils.WriteTenantCode(documentPath, fileContent.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = "Error en el proceso de aprovisionamiento, contacte a su asesor de servicios : " + ex.Message;
            }
            finally
            {
                dataStream?.Dispose();
            }
            return response;
        }

        /// <summary>
        /// Creates a private user for an existing cloud tenant and writes
        /// "CloudTenantCode|name|pass" to PrivateUserInfo.txt in ResponsePath. Either CompanyKey or
        /// nit must be non-empty, and CloudTenantCode must be set; otherwise NoEnoughParameters is
        /// returned without a request. When nit is given, the nit endpoint is used even if
        /// CompanyKey is also set.
        /// </summary>
        public AppResponse CreatePrivateUserByMs(string ResponsePath, string CompanyKey, string CloudTenantCode, string nit)
        {
            // A local serializer with the same settings hides the shared field inside this method.
            JavaScriptSerializer jsSerializer = new JavaScriptSerializer()
            {
                MaxJsonLength = Int32.MaxValue
            };

            // Starts as a failure, so any path that does not reach a successful write returns
            // Success false.
            AppResponse response = new AppResponse() { Success = false };

            string fileName = "PrivateUserInfo.txt";

            if (string.IsNullOrEmpty(ResponsePath))
            {
                response.Success = false;
                response.Message = "El directorio no puede estar vacío";
                return response;
            }

            // The parameter checks come first. For example, an empty CompanyKey with nit "900"
            // still passes, while both being empty fails here whatever CloudTenantCode holds.
            if (!string.IsNullOrEmpty(CompanyKey) || !string.IsNullOrEmpty(nit))
            {
                if (!string.IsNullOrEmpty(CloudTenantCode))
                {
                    try
                    {
                        // An empty nit selects the endpoint that takes CompanyKey and
                        // CloudTenantCode in the query; otherwise the other endpoint receives
                        // CloudTenantCode and Nit.
                        HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(string.IsNullOrEmpty(nit) ? AppConfigUtils.GetGlobalSetting("EFensatixSupplyPt").TrimEnd('/') + "/api/v1/user/createprivateuser?CompanyKey=" + CompanyKey + "&CloudTenantCode=" + CloudTenantCode : AppConfigUtils.GetGlobalSetting("EFensatixSupplyPt").TrimEnd('/') + "/api/v1/user/createprivateusersecure?CloudTenantCode=" + CloudTenantCode + "&Nit=" + nit);
                        httpWReq.Method = "POST";
                        httpWReq.Accept = "application/json";
                        httpWReq.ContentType = "application/json";
                        httpWReq.Headers["Access-Control-Allow-Origin"] = "*";
                        httpWReq.Timeout = Utils.GetTimeout();
                        using (StreamWriter streamWriter = new StreamWriter(httpWReq.GetRequestStream()))
                        {
                            // The POST has an empty body, because every input travels in the query
                            // string.
                            streamWriter.Write("");
                        }

                        using (HttpWebResponse webResponse = (HttpWebResponse)httpWReq.GetResponse())
                        {
                            if (webResponse.StatusCode == HttpStatusCode.OK)
                            {
                                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
                                {
                                    string result = reader.ReadToEnd();
                                    ResponseModel resp = jsSerializer.Deserialize<ResponseModel>(result);
                                    response.Message = resp.Message;
                                    response.Success = resp.Success;
                                    if (response.Success)
                                    {
                                        StringBuilder fileContent = new StringBuilder();
                                        // Uses the caller's CloudTenantCode rather than a value
                                        // from the response, followed by the optional name and
                                        // password as in the other tenant files.
                                        fileContent.Append(CloudTenantCode);
                                        if (!string.IsNullOrEmpty(resp.PrivateUserName))
                                        {
                                            fileContent.Append($"|{resp.PrivateUserName}");
                                        }
                                        if (!string.IsNullOrEmpty(resp.PrivateUserPass))
                                        {
                                            fileContent.Append($"|{resp.PrivateUserPass}");
                                        }
                                        try
                                        {
                                            // Success becomes whatever Utils.WriteFile returns, so
                                            // a false return yields Success false with the
                                            // server's message still in place, while an exception
                                            // replaces the message with its own text.
                                            response.Success = Utils.WriteFile(fileContent.ToString(), ResponsePath, fileName);
                                        }
                                        catch (Exception ex)
                                        {
                                            response.Message = ex.Message;
                                            response.Success = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Any request, status or parse failure ends here with a fixed message;
                        // ExitCode stays unset.
                        response.Success = false;
                        response.Message = "Error al crear el suaurio privado";
                    }
                }
                else
                {
                    response.Success = false;
                    response.ExitCode = (int)ConnectorEnum.ExitCode.NoEnoughParameters;
                    response.Message = "Información insuficiente para crear el usuario privado";
                }
            }
            else
            {
                response.Success = false;
                response.ExitCode = (int)ConnectorEnum.ExitCode.NoEnoughParameters;
                response.Message = "Información insuficiente para crear el usuario privado";
            }
            return response;
        }

        /// <summary>
        /// Fetches the tenants registered for nit. Success starts true and is cleared only for a
        /// 204 or an exception. A 200 fills lstTenantsbyNit, and any other non-error status returns
        /// Success true with the list as constructed. An exception puts its full ToString text,
        /// stack trace included, into Message.
        /// </summary>
        public TenantsByNitResponse GetTenantsByNitByMs(string nit)
        {
            TenantsByNitResponse response = new TenantsByNitResponse() { Success = true };

            Stream dataStream = null;
            // A local serializer with default limits hides the shared field.
            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            try
            {
                // A GET with the NIT in the query string; no body is written, so GetRequestStream
                // is never called.
                HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("EFensatixSupplyPt").TrimEnd('/') + "/api/v1/cloudtenants/tenantsinfobynit?Nit=" + nit);
                httpWReq.Method = "GET";
                httpWReq.Accept = "application/json";
                httpWReq.ContentType = "application/json";
                httpWReq.Headers["Access-Control-Allow-Origin"] = "*";
                httpWReq.Timeout = Utils.GetTimeout();

                using (HttpWebResponse webResponse = (HttpWebResponse)httpWReq.GetResponse())
                {
                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = webResponse.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            string result = reader.ReadToEnd();
                            response.lstTenantsbyNit = jsSerializer.Deserialize<List<TenantsbyNit>>(result);
                        }
                    }
                    else
                    if (webResponse.StatusCode == HttpStatusCode.NoContent)
                    {
                        // A 204 is how an empty result is reported, and it is one of the cases
                        // that ValidateTenantByNitByMs treats as needing no validation.
                        response.Success = false;
                        response.Message = "No se encontraron datos para el NIT " + nit;
                    }
                }
            }


            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.ToString();
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }

        /// <summary>
        /// Decides whether identity validation is needed for nit and records the decision in
        /// fileName. If tenants exist, validation is started through
        /// GeneralService.StartIdentityValidation and the message depends on the product types of
        /// those tenants. If the tenant lookup fails for any reason, including no tenants or a
        /// network error, the state stays NoPending. A failure to start validation returns early
        /// without writing the file.
        /// </summary>
        public AppResponse ValidateTenantByNitByMs(string nit, string serial, string fileName, ConnectorEnum.ProductSubTypeEnum productSubType = ConnectorEnum.ProductSubTypeEnum.ElectronicPayroll)
        {
            AppResponse response = new AppResponse();
            // GetHashCode on an enum returns the hash of its underlying value, which for an
            // int-backed enum is the value itself, so validationState holds the number written as
            // the first field of the file.
            int validationState = ConnectorEnum.IdentityValidationState.NoPending.GetHashCode();
            // Counts tenants per product type; below, only whether each count is zero matters.
            byte countSCI = 0;
            byte countPyme = 0;
            byte countNube = 0;

            string message = string.Empty;
            string product = string.Empty;
            string url = string.Empty;

            try
            {
                // The lookup catches its own errors, so every failure reaches this point as
                // Success false rather than as an exception.
                TenantsByNitResponse tenantResponse = GetTenantsByNitByMs(nit);
                if (tenantResponse.Success)
                {
                    // This response is kept and, on the success path, returned with Success forced
                    // to true after the file is written.
                    response = GeneralService.StartIdentityValidation(nit, serial, productSubType);
                    if (response.Success)
                    {
                        validationState = ConnectorEnum.IdentityValidationState.ValidationPending.GetHashCode();
                        foreach (TenantsbyNit tenant in tenantResponse.lstTenantsbyNit)
                        {
                            // ProductType goes through the same GetHashCode conversion: 4 counts
                            // toward countSCI, 0 toward countPyme and 1 toward countNube, and
                            // other values are ignored. For example, tenants with types 1, 1 and 4
                            // give countNube 2 and countSCI 1.
                            switch (tenant.ProductType.GetHashCode())
                            {
                                case 4:
                                    countSCI++;
                                    break;
                                case 0:
                                    countPyme++;
                                    break;
                                case 1:
                                    countNube++;
                                    break;
                                default:
                                    break;
                            }
                        }
                        
                        // Message parts are separated by '|'. When tenants of both the countSCI
                        // and countNube kinds exist, a single message with no trailing location
                        // part is used, so the file line has three fields.
                        if (countSCI != 0 && countNube != 0)
                        {
                            message = $"VALIDACION DE IDENTIDAD|Verifica tu identidad ingresando desde tu Fensatix donde facturas electrónicamente y ubica la opción de validación de identidad.";
                        }
                        else
                        {
                            // Otherwise one label and location are picked, checking countSCI first
                            // and then countNube; everything else, including tenants of ignored
                            // types, falls to the third label. For example, types 1 and 0 give
                            // countSCI 0 and countNube 1, so the second label is picked.
                            if (countSCI != 0)
                            {
                                product = "SCI";
                                url = "Documentos electrónicos - Documentos electrónicos con FENSATIX - Actualizar información empresa - Conexión PT Fensatix Nube";
                            }
                            else if (countNube != 0)
                            {
                                product = "Nube";
                                url = "https://portal.example/Login.aspx";
                            }
                            else
                            {
                                product = "Pyme";
                                url = "Fensatix Pyme";
                            }

                            // The first two labels share a message that asks the user to confirm
                            // identity, and the third gets a different text. Both end with '|' and
                            // the location, so the written line has four fields: state, title,
                            // text and location.
                            if (product != "Pyme")
                                message = $"VALIDACION DE IDENTIDAD|Hemos identificado que ya cuentas con documentos electrónicos en Fensatix {product}. Para continuar con el proceso, deberás confirmar tu identidad. Hazlo ingresando a la opción 'Configuración / Perfil de la organización'|{url}";
                            else
                                message = $"VALIDACION DE IDENTIDAD|Hemos identificado que ya cuentas con documentos electrónicos en Fensatix {product}. Por favor verifica esta información'|{url}";
                        }
                    }
                    else
                    {
                        string disposablemessage = "Error generando validación de identidad : " + nit;
                        // ExceptionError sets its own message and code. The two assignments after
                        // it override the message and keep Success false.
                        Utils.ExceptionError(response, disposablemessage, (int)ConnectorEnum.ExitCode.StartIdentityValidationError);
                        Utils.ShowMsg("Error iniciando validacion de identidad: " + disposablemessage, ConnectorEnum.MessageType.Debug, "");
                        response.Message = disposablemessage;
                        response.Success = false;
                        return response;
                    }
                }
                else
                {
                    message = "No debe realizar validación de identidad";   
                }
                // The response file is written unless validation failed to start, and whether or
                // not tenants were found. Its single line is "state|message". For example,
                // NoPending with no tenants gives "<NoPending value>|No debe realizar validación
                // de identidad". The file is opened with append set to false, so each run replaces
                // the previous content.
                StreamWriter streamwriter = new StreamWriter(fileName, false);
                string writeData = validationState.ToString() + "|" + message;
                streamwriter.WriteLine(writeData);
                streamwriter.Close();
                // Success is forced to true whenever the file is written, even when the tenant
                // lookup failed, so callers learn the outcome from the file rather than from
                // Success.
                response.Success = true;
                return response;
            }
            catch (Exception ex)
            {
                response.Message = ex.ToString();
                // Any exception, including one raised while writing the file, is reported the same
                // way as a failed start of validation: the StartIdentityValidationError code and a
                // fixed message naming the NIT.
                string disposablemessage = "Error generando validación de identidad : " + nit;
                Utils.ExceptionError(response, disposablemessage, (int)ConnectorEnum.ExitCode.StartIdentityValidationError);
                Utils.ShowMsg("Error iniciando validacion de identidad: " + disposablemessage, ConnectorEnum.MessageType.Debug, "");
                response.Message = disposablemessage;
                response.Success = false;
            }
            return response;
        }

        /// <summary>
        /// Asks the company service whether nit exists and writes the outcome as one line to
        /// parameters.operationData, replacing any earlier content. The line formats are "0|True"
        /// or "0|False" on a 200, "1|400|&lt;body&gt;" for a bad request, "1|503|&lt;exception
        /// message&gt;" for service unavailable, and "1|&lt;exception message&gt;" for anything
        /// else. Success is true only on the 200 path; ExitCode starts at 1 and becomes OK there.
        /// </summary>
        public AppResponse ExistsNit(ParametersModel parameters)
        {
            string nit = parameters.Nit;
            AppResponse response = new AppResponse { Success = false, Message = string.Empty, ExitCode = 1 };
            Stream dataStream = null;
            StreamWriter fileResponse = null;
            bool exists = false;
            // The request is created before the try, so a bad base address or a missing setting
            // throws to the caller instead of being written to the file.
            var myReq = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("Company").TrimEnd('/') + "/api/v1/companysearch/exists?nit=" + nit);
            // Setting the HTTP request method to GET.
            myReq.Method = "GET";
            // Setting the HTTP request Accept header to JSON.
            myReq.Accept = "application/json";
            // Setting the HTTP content type as JSON.
            myReq.ContentType = "application/json";
            myReq.Headers["Access-Control-Allow-Origin"] = "*";
            // Setting the connection timeout.
            myReq.Timeout = Utils.GetTimeout();
            try
            {
                // Created first inside the try so that the catches below can write to it; the
                // general catch uses ?. because opening this file can itself fail and leave it
                // null.
                fileResponse = new StreamWriter(parameters.operationData, false);
                using (var myResp = (HttpWebResponse)myReq.GetResponse())
                {
                    if (myResp.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = myResp.GetResponseStream();
                        using (var reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            // The body is a bare JSON boolean such as true, which string.Format
                            // later renders as True.
                            exists = jsSerializer.Deserialize<bool>(reader.ReadToEnd());
                            response.Success = true;
                            response.ExitCode = (int)ConnectorEnum.ExitCode.OK;
                            response.Message = string.Format("{0}|{1}", 0, exists);
                            fileResponse.WriteLine(response.Message);
                        }
                    }
                }
            }
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.BadRequest)
            {
                // A 400 body is copied into the line unparsed, after the status code.
                var httpResponse = (HttpWebResponse)ex.Response;
                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    string data = reader.ReadToEnd();
                    response.Message = string.Format("{0}|{1}|{2}", 1, (int)httpResponse.StatusCode, data);
                    fileResponse.WriteLine(response.Message);
                }
            }
            
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.ServiceUnavailable)
            {
                // For a 503 the body is not read and the WebException message is recorded instead.
                // Other error statuses fall to the general catch and lose their status code.
                var httpResponse = (HttpWebResponse)ex.Response;
                response.Message = string.Format("{0}|{1}|{2}", 1, (int)httpResponse.StatusCode, ex.Message);
                fileResponse.WriteLine(response.Message);
            }
            catch (Exception ex)
            {
                response.Message = string.Format("{0}|{1}", 1, ex.Message);
                fileResponse?.WriteLine(response.Message);
            }
            finally
            {
                // Closing the writer flushes the line to disk on every path.
                fileResponse?.Close();
                dataStream?.Dispose();
            }
            return response;
        }

        /// <summary>
        /// Requests a new identity-validation code for parameters.Nit and writes one result line to
        /// parameters.operationData. The serial comes from parameters.Contact, and the user comes
        /// from ContactMail, with a fixed default address when it is empty. The line formats are
        /// "0|&lt;message&gt;" on a 200, "1|404|&lt;message&gt;" when the server answers 404 with a
        /// JSON body, "1|503|&lt;exception message&gt;", and "1|&lt;exception message&gt;" for
        /// everything else.
        /// </summary>
        public AppResponse GenerateIdentityValidationCode(ParametersModel parameters)
        {
            string nit = parameters.Nit;
            string serial = parameters.Contact;
            string user = string.IsNullOrEmpty(parameters.ContactMail) ? "user.pyme.default@correo.com" : parameters.ContactMail;

            AppResponse response = new AppResponse { Success = false, Message = string.Empty, ExitCode = 1 };

            // ProductType is always sent as "0", and Ip is the first IPv4 address of this machine
            // as found by GetLocalIp.
            IdentityValidationRequestBase request = new IdentityValidationRequestBase
            {
                Nit = nit,
                ERPSerial = serial,
                ProductType = "0",
                Ip = GetLocalIp(),
                User = user
            };
            Stream dataStream = null;
            StreamWriter fileResponse = null;
            IdentityValidationGenerateCodeResponse result = new IdentityValidationGenerateCodeResponse();
            // Created before the try, as in ExistsNit, so errors while building the URL reach the
            // caller.
            var myReq = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("Company").TrimEnd('/') + "/api/v1/identityvalidation/create");
            myReq.Method = "POST";
            myReq.Accept = "application/json";
            myReq.ContentType = "application/json";
            myReq.Headers["Access-Control-Allow-Origin"] = "*";
            myReq.Timeout = Utils.GetTimeout();
            try
            {
                // Opened before the request is sent, so the result file is emptied even if the
                // request later fails; each catch then writes its own line.
                fileResponse = new StreamWriter(parameters.operationData, false);
                // The body is written and the stream closed before GetResponse sends the request.
                using (StreamWriter streamWriter = new StreamWriter(myReq.GetRequestStream()))
                    streamWriter.Write(jsSerializer.Serialize(request));

                using (var myResp = (HttpWebResponse)myReq.GetResponse())
                {
                    if (myResp.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = myResp.GetResponseStream();
                        using (var reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            result = jsSerializer.Deserialize<IdentityValidationGenerateCodeResponse>(reader.ReadToEnd());
                            response.Success = true;
                            response.ExitCode = (int)ConnectorEnum.ExitCode.OK;
                            response.Message = string.Format("{0}|{1}", 0, result.Message);
                            fileResponse?.WriteLine(response.Message);
                        }
                    }
                }
            }
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
            {
                var httpResponse = (HttpWebResponse)ex.Response;
                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    result = jsSerializer.Deserialize<IdentityValidationGenerateCodeResponse>(reader.ReadToEnd());
                    response.Message = string.Format("{0}|{1}|{2}", 1, (int)httpResponse.StatusCode, result.Message);
                    fileResponse?.WriteLine(response.Message);
                }
            }
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.ServiceUnavailable)
            {
                var httpResponse = (HttpWebResponse)ex.Response;
                response.Message = string.Format("{0}|{1}|{2}", 1, (int)httpResponse.StatusCode, ex.Message);
                fileResponse?.WriteLine(response.Message);
            }
            catch (Exception ex)
            {
                response.Message = string.Format("{0}|{1}", 1, ex.Message);
                fileResponse?.WriteLine(response.Message);
            }
            finally
            {
                fileResponse?.Close();
                dataStream?.Dispose();
            }
            return response;
        }

        /// <summary>
        /// Submits the code the user entered and, on a 200, writes the credentials the server
        /// returns. Inputs come from ParametersModel fields: Contact as the serial, attachments as
        /// the product subtype and entryType as the numeric code. A successful line has six fields,
        /// "0|CompanyKey|User|Password|TenantCode|Email"; failures produce "1|400|&lt;message&gt;",
        /// "1|503|&lt;exception message&gt;" or "1|&lt;exception message&gt;".
        /// </summary>
        public AppResponse ValidateIdentityValidationCode(ParametersModel parameters)
        {
            string nit = parameters.Nit;
            string serial = parameters.Contact;
            string user = string.IsNullOrEmpty(parameters.ContactMail) ? "user.pyme.default@correo.com" : parameters.ContactMail;
            string subType = parameters.attachments;
            int code = parameters.entryType;

            AppResponse response = new AppResponse { Success = false, Message = string.Empty, ExitCode = 1 };

            // Extends the base request with ProductSubtype and Code, while ProductType and Ip are
            // set as in GenerateIdentityValidationCode.
            IdentityValidationRequest request = new IdentityValidationRequest
            {
                Nit = nit,
                ERPSerial = serial,
                ProductType = "0",
                Ip = GetLocalIp(),
                User = user,
                ProductSubtype = subType,
                Code = code
            };
            Stream dataStream = null;
            StreamWriter fileResponse = null;
            IdentityValidationValidateCodeResponse result = new IdentityValidationValidateCodeResponse();
            var myReq = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("Company").TrimEnd('/') + "/api/v1/identityvalidation/validate");
            myReq.Method = "POST";
            myReq.Accept = "application/json";
            myReq.ContentType = "application/json";
            myReq.Headers["Access-Control-Allow-Origin"] = "*";
            myReq.Timeout = Utils.GetTimeout();
            try
            {
                fileResponse = new StreamWriter(parameters.operationData, false);
                using (StreamWriter streamWriter = new StreamWriter(myReq.GetRequestStream()))
                    streamWriter.Write(jsSerializer.Serialize(request));

                using (var myResp = (HttpWebResponse)myReq.GetResponse())
                {
                    if (myResp.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = myResp.GetResponseStream();
                        using (var reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            result = jsSerializer.Deserialize<IdentityValidationValidateCodeResponse>(reader.ReadToEnd());
                            response.Success = true;
                            response.ExitCode = (int)ConnectorEnum.ExitCode.OK;
                            // Null properties format as empty fields, so the line keeps six
                            // fields; for example, a missing Email gives a line that ends in '|'.
                            response.Message = string.Format("{0}|{1}|{2}|{3}|{4}|{5}", 
                                0, result.CompanyKey, result.User, result.Password, result.EsiigoCloudTenantCode, result.Email);
                            fileResponse?.WriteLine(response.Message);
                        }
                    }
                }
            }
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.BadRequest)
            {
                // Unlike GenerateIdentityValidationCode, which parses 404 bodies, this method
                // parses the body of a 400 so that its Message can be reported.
                var httpResponse = (HttpWebResponse)ex.Response;
                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    result = jsSerializer.Deserialize<IdentityValidationValidateCodeResponse>(reader.ReadToEnd());
                    response.Message = string.Format("{0}|{1}|{2}", 1, (int)httpResponse.StatusCode, result.Message);
                    fileResponse?.WriteLine(response.Message);
                }
            }
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.ServiceUnavailable)
            {
                var httpResponse = (HttpWebResponse)ex.Response;
                response.Message = string.Format("{0}|{1}|{2}", 1, (int)httpResponse.StatusCode, ex.Message);
                fileResponse?.WriteLine(response.Message);
            }
            catch (Exception ex)
            {
                response.Message = string.Format("{0}|{1}", 1, ex.Message);
                fileResponse?.WriteLine(response.Message);
            }
            finally
            {
                fileResponse?.Close();
                dataStream?.Dispose();
            }
            return response;
        }

        /// <summary>
        /// Returns the first IPv4 address listed for this host name and skips IPv6 entries. If none
        /// is listed, or the DNS lookup throws, the loopback address set below is returned.
        /// </summary>
        private string GetLocalIp()
        {
            string result = "127.0.0.1";
            try
            {
                string hostName = System.Net.Dns.GetHostName();
                foreach (System.Net.IPAddress address in System.Net.Dns.GetHostEntry(hostName).AddressList)
                {
                    if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        result = address.ToString();
                        // Stops at the first match, so on a machine with several IPv4 addresses
                        // the one reported depends on the order in which Dns lists them.
                        break;
                    }
                }
            }
            catch
            {
            }
            return result;
        }
    }
}
