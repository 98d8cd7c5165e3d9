/*
 * Runs the separate steps of an updater and reports each result through an AppResponse2. Every
 * step except HandleError resets the response to success, and on failure passes it to
 * ExceptionError2 with an exit code. ValInternet tries three connection checks in turn, which read
 * their address and timeout from static fields it fills. GetStatusPymeBySerial posts the client's
 * serial as JSON. DownloadFiles pulls the version's blob container, verifies it against an MD5
 * list and copies the files to the release folder. killOnprogress ends configured processes, and
 * HandleError writes a JSON error file and ends the process; paths come from VarGlobal, which must
 * be filled first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Actualizate.Enums;
using Actualizate.Models;
using Actualizate.Utilities;
using static Actualizate.Utilities.Utils;

namespace Actualizate.Modules
{
    /// <summary>
    /// The steps of the update: folder checks, internet check, the client's status in SYNERGY, the
    /// download of the release container with its MD5 check, and the end of running processes.
    /// Addresses and the storage connection come from App.config.
    /// </summary>
    internal class ModFunction
    {
        /// <summary>
        /// Estado, UrlVerificar, Timeoutg, resultado and Status carry ValInternet's progress
        /// between it and the Check helpers. Calling a Check method on its own uses whatever
        /// address and timeout ValInternet last left in these fields.
        /// </summary>
        public static string Estado = "";
        public static string UrlVerificar = "";
        public static int Status = 0;
        public static int Timeoutg = 0;
        public static bool resultado = false;

        /// <summary>
        /// Leaves an existing folder as it is and creates a missing one. A failure to create it
        /// turns the response into a FolderExistsError.
        /// </summary>
        public static AppResponse2 FolderExists(DirectoryInfo vOrigen, AppResponse2 response)
        {
            // Resetting every field means a response object reused from an earlier failed step
            // does not carry that failure into this one.
            response.Success = true;
            response.Message = "";
            response.strTexto = "";
            response.ExitCode = (int)ConnectorEnum.ExitCodeEnum.OK;

            try
            {
                if (!vOrigen.Exists)
                {
                    vOrigen.Create();
                }
            }
            catch (Exception ex)
            {
                ExceptionError2(response, "Error en función FolderExists Error: " + ex.Message, (int)ConnectorEnum.ExitCodeEnum.FolderExistsError);
            }

            return response;
        }

        /// <summary>
        /// Tries the configured address by HttpWebRequest, then by WebRequest, then a ping to the
        /// configured host.
        /// </summary>
        public static AppResponse2 ValInternet(AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            response.strTexto = "";
            response.ExitCode = (int)ConnectorEnum.ExitCodeEnum.OK;

            try
            {
                // The value is used as milliseconds, both by HttpWebRequest.Timeout and by
                // Ping.Send.
                Timeoutg = AppConfigUtils.GetGlobalSettingInteger("TimeOut");
                UrlVerificar = AppConfigUtils.GetGlobalSetting("UrlInternet");
                Estado = "Verificar conexión a internet por HttpWebRequest a: " + UrlVerificar;
                ShowMsg(Estado, ConnectorEnum.MessageType.Debug);
                resultado = CheckInternetConnectionHttpWebRequest();
                // The second check sets no timeout on its request, so it waits for the library
                // default rather than Timeoutg.
                if (!resultado)
                {
                    Estado = "Verificar conexión a internet por WebRequest a: " + UrlVerificar;
                    ShowMsg(Estado, ConnectorEnum.MessageType.Debug);
                    resultado = CheckInternetConnectionWebRequest();
                }
                if (!resultado)
                {
                    // Ping.Send takes a host name or address rather than a URL, so the ping uses
                    // its own setting instead of UrlInternet.
                    UrlVerificar = AppConfigUtils.GetGlobalSetting("UrlPingInternet");
                    Estado = "Verificar conexión a internet por Ping a: " + UrlVerificar;
                    ShowMsg(Estado, ConnectorEnum.MessageType.Debug);
                    resultado = CheckInternetConnectionPing();
                }
                // Status 0 means one of the three checks succeeded. The checks run in order and
                // stop at the first success.
                Status = resultado ? 0 : 1;
            }
            catch (Exception ex)
            {
                Estado = "No se pudo verificar conexión a Internet - Error por Catch, " + ex.Message;
                ShowMsg("Error: " + Estado, ConnectorEnum.MessageType.Debug);
                Status = 1;
            }

            // Only one error is reported, after all checks have run, whether they failed or a
            // setting read threw.
            if (Status != 0)
            {
                ExceptionError2(response, "No se pudo verificar conexión a internet, ni por Http, ni por Web, ni por Ping", (int)ConnectorEnum.ExitCodeEnum.ConnectionFailed);
            }
            return response;
        }

        public static bool CheckInternetConnectionHttpWebRequest()
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(UrlVerificar);
                req.Timeout = Timeoutg;
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    // Status codes 4xx and 5xx make GetResponse throw, and the catch turns that
                    // into false. Other success codes such as 204 also give false here, since only
                    // 200 counts.
                    return res.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool CheckInternetConnectionWebRequest()
        {
            try
            {
                WebRequest req = WebRequest.Create(new Uri(UrlVerificar));
                // Any response that does not throw counts as connected. Closing the response
                // releases the connection.
                req.GetResponse().Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool CheckInternetConnectionPing()
        {
            try
            {
                // Sends a 32-byte zero payload with default PingOptions, and succeeds only when
                // the reply status is Success.
                PingReply reply = new Ping().Send(UrlVerificar, Timeoutg, new byte[32], new PingOptions());
                return reply.Status == IPStatus.Success;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Posts the client's serial to SYNERGY and leaves the raw JSON reply in strTexto.
        /// </summary>
        public static async Task<AppResponse2> GetStatusPymeBySerial(AppResponse2 response, StreamWriter oWriter1)
        {
            response.Success = true;
            response.Message = "";
            response.strTexto = "";
            response.ExitCode = (int)ConnectorEnum.ExitCodeEnum.OK;

            try
            {
                var invoice = new Invoice { Serial = VarGlobal.vSerialCliente, ServiceKey = AppConfigUtils.GetGlobalSetting("ServiceKey") };
                string body = Newtonsoft.Json.JsonConvert.SerializeObject(invoice);
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    WriteFileTrace(oWriter1, string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "Función-GetStatusPymeBySerial: ", body));
                }

                // Uses the same TimeOut setting in milliseconds. An HttpClient timeout surfaces as
                // a cancellation exception without a WebException inside, so the catch reports
                // ex.Message.
                using (var client = new HttpClient { Timeout = TimeSpan.FromMilliseconds(AppConfigUtils.GetGlobalSettingInteger("TimeOut")) })
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var res = await client.PostAsync(AppConfigUtils.GetGlobalSetting("UrlStatusPyme"), content).ConfigureAwait(false))
                {
                    // The body is read before the status check so that an error message can quote
                    // it; on success the caller parses this raw JSON.
                    response.strTexto = await res.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!res.IsSuccessStatusCode)
                    {
                        // Every non-success status, including server errors, is reported as
                        // AccessNotAllowed.
                        ExceptionError2(response, "SYNERGY respondió " + (int)res.StatusCode + ": " + response.strTexto, (int)ConnectorEnum.ExitCodeEnum.AccessNotAllowed);
                    }
                }
            }
            catch (Exception ex)
            {
                // Uses ConvertWebException's text when the inner exception is a WebException, and
                // falls back to its Message if that returns null.
                string msg = ex.InnerException is WebException wex ? ConvertWebException(wex) ?? wex.Message : ex.Message;
                ExceptionError2(response, "Error en función GetStatusPymeBySerial: " + msg, (int)ConnectorEnum.ExitCodeEnum.ConnectionFailed);
            }
            return response;
        }

        /// <summary>
        /// Downloads the blobs of the version's container into the update folder, checks each one
        /// against the MD5 list the container carries (MD5.txt, lines "file|md5"), and copies the
        /// checked files into the release folder.
        /// </summary>
        public static AppResponse2 DownloadFiles(bool todofiles, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            response.strTexto = "";
            response.ExitCode = (int)ConnectorEnum.ExitCodeEnum.OK;

            try
            {
                CloudStorageAccount storageAccount = CloudStorageAccount.Parse(AppConfigUtils.GetGlobalSetting("StorageConnectionString"));
                // The container is named after the software version, so each version's files live
                // in their own container.
                CloudBlobContainer container = storageAccount.CreateCloudBlobClient().GetContainerReference(VarGlobal.vVersionSoftware);
                ShowMsg("DownloadFiles: contenedor " + VarGlobal.vVersionSoftware, ConnectorEnum.MessageType.Debug);

                VarGlobal.fileMD5Arch = Path.Combine(VarGlobal.vFolderUpdate, "MD5.txt");
                VarGlobal.fileGetMD5 = Path.Combine(VarGlobal.vFolderUpdate, "GetMD5.txt");

                var blobs = container.ListBlobs(null, true).OfType<CloudBlockBlob>()
                    .Where(b => todofiles || b.Name.Equals("MD5.txt", StringComparison.OrdinalIgnoreCase)).ToList();
                foreach (CloudBlockBlob blob in blobs)
                {
                    string destino = Path.Combine(VarGlobal.vFolderUpdate, blob.Name);
                    // Blob names containing "/" such as "bin/a.dll" become subfolders of the
                    // update folder, which must exist before DownloadToFile.
                    Directory.CreateDirectory(Path.GetDirectoryName(destino));
                    ShowMsg("DownloadFiles: descargando " + blob.Name, ConnectorEnum.MessageType.Debug);
                    // FileMode.Create overwrites a copy left by a previous run.
                    blob.DownloadToFile(destino, FileMode.Create);
                }

                if (!File.Exists(VarGlobal.fileMD5Arch))
                {
                    ExceptionError2(response, "No se encontró la lista MD5 en el contenedor " + VarGlobal.vVersionSoftware, (int)ConnectorEnum.ExitCodeEnum.FileNotFound);
                    return response;
                }

                // Lines without "|", such as blank lines, are skipped. If nothing is left, the
                // step fails with EmptyArray.
                string[] lineas = File.ReadAllLines(VarGlobal.fileMD5Arch).Where(l => l.Contains("|")).ToArray();
                if (lineas.Length == 0)
                {
                    ExceptionError2(response, "La lista MD5 está vacía", (int)ConnectorEnum.ExitCodeEnum.EmptyArray);
                    return response;
                }
                VarGlobal.arrLineasMD5 = new string[lineas.Length, 2];
                var calculado = new StringBuilder();
                for (int i = 0; i < lineas.Length; i++)
                {
                    // Only the first two pieces are used: "app.exe|abc|x" gives file "app.exe" and
                    // hash "abc".
                    string[] partes = lineas[i].Split('|');
                    VarGlobal.arrLineasMD5[i, 0] = partes[0].Trim();
                    VarGlobal.arrLineasMD5[i, 1] = partes[1].Trim();
                    string archivo = Path.Combine(VarGlobal.vFolderUpdate, VarGlobal.arrLineasMD5[i, 0]);
                    // A listed file that is not on disk hashes to the empty string, which never
                    // equals a listed hash, so it fails the check.
                    string md5 = File.Exists(archivo) ? GetMD5(archivo) : "";
                    calculado.AppendLine(VarGlobal.arrLineasMD5[i, 0] + "|" + md5);
                    // The comparison ignores case because GetMD5 returns lowercase, while the list
                    // may use uppercase hex.
                    if (!md5.Equals(VarGlobal.arrLineasMD5[i, 1], StringComparison.OrdinalIgnoreCase))
                    {
                        // GetMD5.txt receives the hashes computed so far, including the failing
                        // one, and the step stops before anything reaches the release folder.
                        File.WriteAllText(VarGlobal.fileGetMD5, calculado.ToString());
                        ExceptionError2(response, "MD5 no coincide para el archivo " + VarGlobal.arrLineasMD5[i, 0], (int)ConnectorEnum.ExitCodeEnum.FileExistsError);
                        return response;
                    }
                }
                // Newtonsoft writes the two-dimensional array as nested arrays, one [file, md5]
                // pair per listed file; the caller receives this in strTexto.
                VarGlobal.sjsonMd5 = Newtonsoft.Json.JsonConvert.SerializeObject(VarGlobal.arrLineasMD5);
                File.WriteAllText(VarGlobal.fileGetMD5, calculado.ToString());

                // Copying starts only after every listed file has matched. Blobs missing from the
                // list are downloaded but never copied, and existing release files are
                // overwritten.
                for (int i = 0; i < VarGlobal.arrLineasMD5.GetLength(0); i++)
                {
                    string destino = Path.Combine(VarGlobal.vFolderRelease, VarGlobal.arrLineasMD5[i, 0]);
                    Directory.CreateDirectory(Path.GetDirectoryName(destino));
                    File.Copy(Path.Combine(VarGlobal.vFolderUpdate, VarGlobal.arrLineasMD5[i, 0]), destino, true);
                }
                response.strTexto = VarGlobal.sjsonMd5;
            }
            catch (Exception ex)
            {
                ExceptionError2(response, "Se produjo un error al descargar los archivos - " + ex.Message, (int)ConnectorEnum.ExitCodeEnum.ConnectionFailed);
            }
            return response;
        }

        private static string GetMD5(string archivo)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(archivo))
            {
                // BitConverter yields pairs like "9F-0A"; removing the dashes and lowercasing
                // gives "9f0a…", 32 characters for the 16-byte hash.
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>
        /// Ends the processes named in the killProcesses setting (comma-separated, without .exe).
        /// </summary>
        public static AppResponse2 killOnprogress(AppResponse2 response)
        {
            // Unlike the other steps, strTexto is not reset here.
            response.Success = true;
            response.Message = "";
            response.ExitCode = (int)ConnectorEnum.ExitCodeEnum.OK;

            try
            {
                // RemoveEmptyEntries drops the gaps from doubled or trailing commas, and Trim
                // removes spaces: "a, b," gives "a" and "b".
                foreach (string nombre in AppConfigUtils.GetGlobalSetting("killProcesses").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    foreach (Process proceso in Process.GetProcessesByName(nombre.Trim()))
                    {
                        ShowMsg("killOnprogress: terminando " + proceso.ProcessName, ConnectorEnum.MessageType.Debug);
                        // The catch wraps both loops, so the first Kill that throws, for example
                        // on a process that has already exited, skips every remaining process and
                        // name.
                        proceso.Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionError2(response, "Error en función killOnprogress: " + ex.Message, (int)ConnectorEnum.ExitCodeEnum.UnknownError);
            }
            return response;
        }

        /// <summary>
        /// Writes the JSON error file, closes the trace, removes the OnProgress control file and
        /// ends the process with ExitCode.
        /// </summary>
        public static void HandleError(string Cadena, int ExitCode, StreamWriter oWriter1)
        {
            VarGlobal.appName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            VarGlobal.resultFileName = $"{VarGlobal.appPath}{VarGlobal.appName}LOG.txt";
            // The paths are built by plain concatenation, so appPath must already end with a
            // directory separator.
            VarGlobal.ErrorPath = $"{VarGlobal.appPath}{VarGlobal.appName}Error.txt";
            VarGlobal.ActualizateErrorPath1 = Path.GetDirectoryName(VarGlobal.ErrorPath);
            VarGlobal.enameFilePath1 = Path.GetFileName(VarGlobal.ErrorPath);
            // JsonConvert.ToString quotes and escapes the accent-stripped message; note that
            // success is written as the string "false".
            WriteFile("{\"success\":\"false\", \"resultMessage\":" + Newtonsoft.Json.JsonConvert.ToString(RemoveAccentMark(Cadena)) + "}", VarGlobal.ActualizateErrorPath1, VarGlobal.enameFilePath1);
            ShowMsg("Actualizate-HandleError: " + Cadena, ConnectorEnum.MessageType.Debug);
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                WriteFileTrace(oWriter1, string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "Actualizate-HandleError: ", Cadena));
            }
            // The trace writer must not be null. It is closed before its file may be deleted on
            // the next step.
            oWriter1.Close();
            if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                // When traces are not kept, the trace file named by fielName is removed so that
                // only the error file remains.
                DeleteFile($"{VarGlobal.appPath.TrimEnd('\\')}\\{VarGlobal.fielName.Trim()}", "");
            }
            DeleteFile(VarGlobal.vFileControl.Trim(), "");
            // Environment.Exit ends the process, so no code after a HandleError call runs; an
            // ExitCode of 0 is replaced by the OK value.
            Environment.Exit(ExitCode != 0 ? ExitCode : (int)ConnectorEnum.ExitCodeEnum.OK);
        }
    }
}
