/*
 * Connects local files to a remote resolution web API. Each public operation checks its inputs,
 * calls one HTTP endpoint under the configured base address with the caller's token, and writes
 * the outcome to a text file. The listing and last-consecutive lookups are GET requests whose
 * results go to a file path the caller supplies. The three update operations read a JSON body from
 * parameters.operationData, send it with PUT, and write the reply beside that input. The HTTP
 * helpers catch their exceptions and report them through Success and Message, and the only shared
 * state is the base address read once at construction.
 */
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;

namespace briteTec.Processes
{
    public class DianResolutionService : IDianResolutionService
    {
        /// <summary>
        /// Base address of the API with trailing slashes removed, so that each endpoint path, which
        /// begins with '/', joins it without a doubled slash.
        /// </summary>
        private readonly string pathApi;
        public DianResolutionService()
        {
            // TrimEnd('/') strips every trailing slash, so a setting ending in "api/" or "api//"
            // both become "api".
            pathApi = AppConfigUtils.GetGlobalSetting("DianResolution").TrimEnd('/');
        }

        #region Public Methods
        /// <summary>
        /// Lists resolutions, optionally filtered by parameters.entryType, and overwrites the file
        /// at parameters.operationData with them. Success mirrors the service call. The file is
        /// written even when the call failed, and in that case it holds the captured exception
        /// text.
        /// </summary>
        public AppResponse CreateDianResolutionsFile(ParametersModel parameters, AccessTokenModel accessToke)
        {
            AppResponse result = new AppResponse();
            DianResolutionListResponseMs responseFromServer = CallListDianResolutionsService(accessToke, parameters.entryType);
            StreamWriter file = new StreamWriter(parameters.operationData, false);
            // Covers a failed call, a 202 reply and a 200 reply with an empty list, because in
            // each the list stays empty. Message then carries the server or exception text, and a
            // null Message writes just an empty line.
            if (responseFromServer.lstResultions == null || responseFromServer.lstResultions.Count == 0)
            {
                string message = responseFromServer.Message;
                file.WriteLine(message);
            }
            else
            {
                foreach (DianResolutionMs item in responseFromServer.lstResultions)
                {
                    // Produces eight pipe-terminated fields per line, trailing pipe included. For
                    // type 1, number 100, prefix FE and range 1 to 500, the line reads
                    // "1|100|<auth>|FE|1|500|<start>|<end>|", where each date is an eight-digit
                    // yyyyMMdd value.
                    string strWrite = string.Format("{0}|{1}|{2}|", item.ResolutionType, item.Number, item.AuthorizationDate.ToString("yyyyMMdd")) +
                                        string.Format("{0}|{1}|{2}|{3}|{4}|", item.Prefix, item.StartNumber, item.EndNumber, item.StartDate.ToString("yyyyMMdd"), item.EndDate.ToString("yyyyMMdd"));
                    file.WriteLine(strWrite);
                }
            }

            // Close flushes the buffered lines to disk; without it the file could be left short or
            // empty.
            file.Close();

            result.Success = responseFromServer.Success;
            return result;
        }
        /// <summary>
        /// Writes only the Message of the lookup to fileName, overwriting it whether the call
        /// succeeded or failed, and returns the service result itself.
        /// </summary>
        public AppResponse GetLastConsecutiveResolution(AccessTokenModel accessToke, string number, string fileName)
        {
            AppResponse result = new AppResponse();
            result.Success = true;
            // This replaces the object built above, so Success comes only from the service call.
            result = CallLastConsecutiveResolutionService(accessToke, number);
            StreamWriter file = new StreamWriter(fileName, false);

            file.WriteLine(result.Message);

            file.Close();
            return result;
        }

        /// <summary>
        /// Runs the guard sequence that all three update operations share: null arguments, then an
        /// empty token part, then an unreadable input file. Each failure returns its own exit code
        /// before any request is sent, and no output file is written.
        /// </summary>
        public AppResponse SetEntryDianResolution(ParametersModel parameters, AccessTokenModel accessToken)
        {
            AppResponse result = new AppResponse
            {
                Success = true
            };
            if (parameters == null || accessToken == null)
            {
                return new AppResponse(false, "La operación no se puede ejecutar por falta de parámetros", ConnectorEnum.ExitCode.LoadPayrollParameterError);
            }
            if (string.IsNullOrEmpty(accessToken.Access_token) || string.IsNullOrEmpty(accessToken.Token_type))
            {
                return new AppResponse(false, "La operación requiere un token válido", ConnectorEnum.ExitCode.LoadPayrollAuthError);
            }

            LoadJsonContentResponse loadJsonResult = LoadJsonContent(parameters.operationData);
            if (!loadJsonResult.success)
            {
                return new AppResponse(false, loadJsonResult.content, ConnectorEnum.ExitCode.LoadPayrollJsonReaderError);
            }

            // The reply string, or the exception text on failure, is what gets written to the
            // output file next.
            result = CallSetEntryDianResolutionService(accessToken, loadJsonResult.content);

            // Output goes beside the input with its extension swapped, so data/res.json becomes
            // data/res.txt. The ?? keeps Combine from receiving null when GetDirectoryName returns
            // null.
            var folder = Path.GetDirectoryName(parameters.operationData);
            var fileName = Path.GetFileNameWithoutExtension(parameters.operationData);
            var file = $"{fileName}.txt";

            StreamWriter oWriter = new StreamWriter(Path.Combine(folder ?? string.Empty, file), false);

            oWriter.WriteLine(result.Message);

            oWriter.Close();

            return result;
        }
        /// <summary>
        /// Unlike the other update operations, this one writes no file itself.
        /// CallSetEntryTypesDianResolutionService writes it, and only when the server answers 200
        /// or 202. After an exception no file is produced and Message holds the exception text.
        /// </summary>
        public AppResponse SetEntryTypesDianResolution(ParametersModel parameters, AccessTokenModel accessToken)
        {
            AppResponse result = new AppResponse();
            result.Success = true;

            if (parameters == null || accessToken == null)
            {
                return new AppResponse(false, "La operación no se puede ejecutar por falta de parámetros", ConnectorEnum.ExitCode.LoadPayrollParameterError);
            }
            if (string.IsNullOrEmpty(accessToken.Access_token) || string.IsNullOrEmpty(accessToken.Token_type))
            {
                return new AppResponse(false, "La operación requiere un token válido", ConnectorEnum.ExitCode.LoadPayrollAuthError);
            }

            LoadJsonContentResponse loadJsonResult = LoadJsonContent(parameters.operationData);
            if (!loadJsonResult.success)
            {
                return new AppResponse(false, loadJsonResult.content, ConnectorEnum.ExitCode.LoadPayrollJsonReaderError);
            }

            return CallSetEntryTypesDianResolutionService(accessToken, loadJsonResult.content, parameters);
        }
        /// <summary>
        /// Uses the same guards and the same output-file naming as SetEntryDianResolution, but
        /// sends the JSON to the disassociation endpoint.
        /// </summary>
        public AppResponse DisassociateResolution(ParametersModel parameters, AccessTokenModel accessToken)
        {
            AppResponse result = new AppResponse
            {
                Success = true
            };

            if (parameters == null || accessToken == null)
            {
                return new AppResponse(false, "La operación no se puede ejecutar por falta de parámetros", ConnectorEnum.ExitCode.LoadPayrollParameterError);
            }
            if (string.IsNullOrEmpty(accessToken.Access_token) || string.IsNullOrEmpty(accessToken.Token_type))
            {
                return new AppResponse(false, "La operación requiere un token válido", ConnectorEnum.ExitCode.LoadPayrollAuthError);
            }

            LoadJsonContentResponse loadJsonResult = LoadJsonContent(parameters.operationData);
            if (!loadJsonResult.success)
            {
                return new AppResponse(false, loadJsonResult.content, ConnectorEnum.ExitCode.LoadPayrollJsonReaderError);
            }

            result = CallDisassociateResolution(accessToken, loadJsonResult.content);

            var folder = Path.GetDirectoryName(parameters.operationData);
            var fileName = Path.GetFileNameWithoutExtension(parameters.operationData);
            var file = $"{fileName}.txt";

            StreamWriter oWriter = new StreamWriter(Path.Combine(folder ?? string.Empty, file), false);

            oWriter.WriteLine(result.Message);

            oWriter.Close();

            return result;
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// The list starts empty, so callers see null only if a 200 body deserializes to null. A
        /// non-throwing status other than 200 or 202 leaves both the list and Message untouched.
        /// </summary>
        private DianResolutionListResponseMs CallListDianResolutionsService(AccessTokenModel accessToken, int resolutionType)
        {
            DianResolutionListResponseMs result = new DianResolutionListResponseMs
            {
                lstResultions = new List<DianResolutionMs>(),
                Success = true
            };
            Stream dataStream = null;
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            var filter = string.Empty;

            // Zero means no filter; a resolutionType of 2, for example, appends
            // "?resolutionType=2".
            if (resolutionType != 0)
            {
                filter = $"?resolutionType={resolutionType}";
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(pathApi + "/api/v1/dianresolutions/listdianresolutions" + filter);
                request.Method = "GET";
                request.Accept = "application/json";
                request.Headers["Authorization"] = string.Format("{0} {1}", accessToken.Token_type, accessToken.Access_token);
                request.ContentType = "application/json";
                request.Headers["Access-Control-Allow-Origin"] = "*";
                // HttpWebRequest measures Timeout in milliseconds; an expired timeout throws and
                // lands in the catch.
                request.Timeout = Utils.GetTimeout();

                // GetResponse throws a WebException for error statuses such as 401 or 500, so
                // those reach the catch rather than the status checks below.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = response.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            // The reader now owns the stream and disposes it along with itself.
                            // Clearing the local stops the finally block from disposing the stream
                            // a second time.
                            dataStream = null;
                            result.lstResultions = serializer.Deserialize<List<DianResolutionMs>>(reader.ReadToEnd());
                        }
                    }
                    if (response.StatusCode == HttpStatusCode.Accepted)
                    {
                        dataStream = response.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            // A 202 body is a JSON string literal, and deserializing it removes
                            // its quotes and escapes.
                            result.Message = serializer.Deserialize<string>(reader.ReadToEnd());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The full exception text, stack trace included, becomes Message, and
                // CreateDianResolutionsFile writes it to the output file.
                result.Success = false;
                result.Message = e.ToString();
            }
            finally
            {
                // This is non-null only if an exception struck between GetResponseStream and
                // handing the stream to the reader.
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike the other helpers, this builds the request outside the try, so an exception from
        /// WebRequest.Create reaches the caller. On a request failure it records only e.Message,
        /// without the stack trace.
        /// </summary>
        private AppResponse CallLastConsecutiveResolutionService(AccessTokenModel accessToken, string number)
        {
            AppResponse result = new AppResponse();
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // The number is joined into the query string exactly as given.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(pathApi + "/api/v1/dianresolutions/getlastconsecutive?number=" + number);
            request.Method = "GET";
            request.Accept = "application/json";
            request.Headers["Authorization"] = string.Format("{0} {1}", accessToken.Token_type, accessToken.Access_token);
            request.ContentType = "application/json";
            request.Headers["Access-Control-Allow-Origin"] = "*";
            request.Timeout = Utils.GetTimeout();

            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Accepted)
                    {
                        // The reader disposes this stream when its using block ends, so this
                        // helper needs no finally block.
                        var dataStream = response.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            result.Success = true;
                            result.Message = serializer.Deserialize<string>(reader.ReadToEnd());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = e.Message;
            }

            return result;
        }
        /// <summary>
        /// Sends the JSON text unchanged in a PUT request and returns the deserialized string reply
        /// as Message.
        /// </summary>
        private AppResponse CallSetEntryDianResolutionService(AccessTokenModel accessToken, string loadJsonResult)
        {
            AppResponse result = new AppResponse
            {
                Success = true
            };
            Stream dataStream = null;
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(pathApi + "/api/v1/dianresolutions/entrytypedianresolution");
            request.Method = "PUT";
            request.Accept = "application/json";
            request.Headers["Authorization"] = string.Format("{0} {1}", accessToken.Token_type, accessToken.Access_token);
            request.ContentType = "application/json";
            request.Headers["Access-Control-Allow-Origin"] = "*";
            request.Timeout = Utils.GetTimeout();

            try
            {
                // Disposing the writer flushes the body and closes the request stream, which must
                // happen before GetResponse sends the request.
                using (var writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(loadJsonResult);
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Accepted)
                    {
                        dataStream = response.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            result.Success = true;
                            result.Message = serializer.Deserialize<string>(reader.ReadToEnd());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = e.ToString();
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Starts with a success message and keeps it on success, because the reply items go to the
        /// file, not into Message.
        /// </summary>
        private AppResponse CallSetEntryTypesDianResolutionService(AccessTokenModel accessToken, string loadJsonResult, ParametersModel parameters)
        {
            AppResponse result = new AppResponse();
            result.Success = true;
            result.Message = "Operación exitosa";
            Stream dataStream = null;
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(pathApi + "/api/v1/dianresolutions/entrytypesdianresolution");
            request.Method = "PUT";
            request.Accept = "application/json";
            request.Headers["Authorization"] = string.Format("{0} {1}", accessToken.Token_type, accessToken.Access_token);
            request.ContentType = "application/json";
            request.Headers["Access-Control-Allow-Origin"] = "*";
            request.Timeout = Utils.GetTimeout();

            try
            {
                using (var writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(loadJsonResult);
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Accepted)
                    {
                        dataStream = response.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;

                            // The path is built the same way as in the public update methods: the
                            // input name with a .txt extension in the same folder.
                            var folder = Path.GetDirectoryName(parameters.operationData);
                            var fileName = Path.GetFileNameWithoutExtension(parameters.operationData);
                            var file = $"{fileName}.txt";
                            var fullPath = Path.Combine(folder ?? string.Empty, file);

                            // The file is created only after a 200 or 202 reply, and it overwrites
                            // any earlier output.
                            StreamWriter oWriter = new StreamWriter(fullPath, false);

                            // Each item's Message becomes one line. A null or empty list writes
                            // the single line "Error", yet the returned result still reports
                            // success.
                            List<EntryTypesResolutionResponse> response2 = serializer.Deserialize<List<EntryTypesResolutionResponse>>(reader.ReadToEnd());

                            if (response2 != null && response2.Count > 0)
                            {
                                response2.ForEach(item => oWriter.WriteLine(item.Message));
                            }
                            else
                            {
                                oWriter.WriteLine("Error");
                            }

                            oWriter.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = e.ToString();
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return result;
        }
        /// <summary>
        /// Sends a PUT request to the disassociation endpoint and, like
        /// CallSetEntryDianResolutionService, returns the deserialized string reply as Message.
        /// </summary>
        private AppResponse CallDisassociateResolution(AccessTokenModel accessToken, string loadJsonResult)
        {
            AppResponse result = new AppResponse
            {
                Success = true
            };
            Stream dataStream = null;
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(pathApi + "/api/v1/dianresolutions/disassociateresolutionlegacy");
            request.Method = "PUT";
            request.Accept = "application/json";
            request.Headers["Authorization"] = string.Format("{0} {1}", accessToken.Token_type, accessToken.Access_token);
            request.ContentType = "application/json";
            request.Headers["Access-Control-Allow-Origin"] = "*";
            request.Timeout = Utils.GetTimeout();

            try
            {
                using (var writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(loadJsonResult);
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Accepted)
                    {
                        dataStream = response.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            result.Success = true;
                            result.Message = serializer.Deserialize<string>(reader.ReadToEnd());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = e.ToString();
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return result;
        }
        /// <summary>
        /// Reads the whole file as text without parsing it, so its content is sent exactly as read.
        /// Each check's message is returned as the content of a failed response, which the callers
        /// pass on as their Message.
        /// </summary>
        private LoadJsonContentResponse LoadJsonContent(string jsonPath)
        {
            if (String.IsNullOrEmpty(jsonPath))
            {
                return new LoadJsonContentResponse(false, "La operación de envío de documentos requiere de un archivo json de entrada");
            }

            // File.Exists also returns false for a directory or a path the process cannot access,
            // so those cases take this branch too.
            if (!File.Exists(jsonPath))
            {
                return new LoadJsonContentResponse(false, "El archivo proporcionado para lectura de documento no existe" + jsonPath);
            }

            FileInfo fileJson = new FileInfo(jsonPath);

            string strJson;
            // StreamReader detects a byte-order mark if present and otherwise decodes the file as
            // UTF-8.
            StreamReader sr = new StreamReader(fileJson.FullName);
            strJson = sr.ReadToEnd();
            sr.Close();

            return new LoadJsonContentResponse(true, strJson);
        }
        #endregion Private Methods
    }
}
