/*
 * Carries out the connector's steps: making sure folders exist, probing for internet access,
 * downloading one zip blob from Azure Blob Storage and extracting it, and the shared error exit.
 * ValInternet and the three Check methods share the static UrlVerificar and Timeoutg, so each
 * probe reads whatever URL and timeout ValInternet set just before calling it. DownloadFiles reads
 * the container, file and folder names from VarGlobal, so those must be filled first. It then
 * saves the blob into the unzipped folder, extracts it into the download folder through
 * WriteToDirectory, and deletes the zip. Failures are reported in the AppResponse2 passed in,
 * except that a failed ValInternet and every HandleError call end the process.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.NetworkInformation;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using ConnectAzure.Enums;
using ConnectAzure.Models;
using ConnectAzure.Utilities;
using static ConnectAzure.Enums.ConnectorEnum;
using static ConnectAzure.Utilities.Utils;

namespace ConnectAzure.Modules
{
    internal class ModFunction
    {

       /// <summary>
       /// Resets the response to success. On any failure it sets Success to false and ExitCode to
       /// ConnectionFailed (3), whether the blob download returned false or any step, extraction
       /// included, threw an exception.
       /// </summary>
       public static AppResponse2 DownloadFiles(bool vTipoProceso, AppResponse2 response)
       {

            response.Success = true;
            response.Message = "";
            response.strTexto = "";
            string nameFileDo = "";
            string filePath = "";
            string vFolderDownload = "";
            string connectionString = "";
            string tarde = "";
            bool downloadRresult = true;

            try
            {

                connectionString = "O1UjV5lTWV8vA2QupQNUlt0n7qh5BzCQoKc+4EjIJ0uxZnEjHoBKhhBHBRB+/pMcc8ZMluN3t9xkIGtJOwvtIhCNmpysiuHnpKffgw6yhOf9YmftvtWtGsjy9YhYwbnjzpYX4CurkfZ67Rpl5GT7VuiRKUg6SJ8oPA10ry49LV9fXjoosgcZhqB/XjPur2DaYsLMOF+/JP7WlXn4PzuN8Yyvj9FdQ708VHDqNBmTok3EZoCwj+lJHf43BOjBHJeb";
                // The stored literal is decrypted into the storage connection string that is
                // handed to DownloadFileFromAzure.
                tarde = AesEncryptor.Decrypt(connectionString);
                var vContenedorName = VarGlobal.vContenedorName;
                Estado = "Nombre contenedor: " + vContenedorName;
                ShowMsg("DownloadFiles: " + Estado, ConnectorEnum.MessageType.Debug, "");

                nameFileDo = VarGlobal.vFileUnzipped;
                Estado = "Descargando archivo - " + nameFileDo;
                ShowMsg("DownloadFiles: " + Estado, ConnectorEnum.MessageType.Debug, "");

                vFolderDownload = VarGlobal.vFolderDownload;
                Estado = "Carpeta de descarga - " + vFolderDownload;
                ShowMsg("DownloadFiles: " + Estado, ConnectorEnum.MessageType.Debug, "");

                //Creamos el directorio si no existe temporal
                DirectoryInfo Ddestino = new DirectoryInfo(vFolderDownload);
                // Only the extraction target is created here. The folder in vFolderUnzipped, where
                // the zip is written, must already exist, which ProcesoConnectAzure ensures
                // through FolderExists before calling this method.
                if (!Ddestino.Exists)
                {
                    Ddestino.Create();
                }
                
                // The zip goes into the unzipped folder, not the download folder. With
                // vFolderUnzipped set to C:\tmp and the name Respuesta.zip, the path is
                // C:\tmp\Respuesta.zip, and its entries are then extracted into vFolderDownload.
                filePath = Path.Combine(VarGlobal.vFolderUnzipped, nameFileDo);

                downloadRresult = DownloadFileFromAzure(tarde, vContenedorName, nameFileDo, filePath);

                // This message is logged even when the download returned false; the outcome is
                // decided by the check below.
                Estado = "Archivo descargado - " + filePath;
                ShowMsg("DownloadFiles: " + Estado, ConnectorEnum.MessageType.Debug, "");

                // Extraction runs only after the download reports success. An exception from it,
                // such as an entry resolving outside the target folder, is caught below and is
                // also reported as ConnectionFailed.
                if (downloadRresult)
                {
                    //Descomprimimos y Sobrescribimos los archivos
                    ExtractZipAndOverwrite(filePath, vFolderDownload);

                }
                else
                {
                    Estado = "Se produjo un error al descargar los archivos";
                    ShowMsg("DownloadFiles: " + Estado, ConnectorEnum.MessageType.Debug, "");
                    response.Message = Estado;
                    response.ExitCode = ExitCodeEnum.ConnectionFailed.GetHashCode();
                    response.Success = false;
                }


            }
            catch (Exception ex)
            {
                Estado = "Se produjo un error al descargar los archivos - " + ex.Message;
                ShowMsg("DownloadFiles: " + Estado, ConnectorEnum.MessageType.Debug, "");
                response.Message = Estado;
                response.ExitCode = ExitCodeEnum.ConnectionFailed.GetHashCode();
                response.Success = false;
            }


            // Runs after both success and failure, so the downloaded zip is removed while the
            // extracted files stay.
            if (System.IO.File.Exists(filePath))
            {
                Utils.DeleteFile(filePath.Trim(), "");
            }
       
            return response;
        }

        /// <summary>
        /// Returns true only when the whole blob has been written to the local file. A bad
        /// connection string, a missing container or blob, a network error or a file-open error is
        /// caught and becomes false, and no detail is kept.
        /// </summary>
        public static bool DownloadFileFromAzure(string vconnectionString, string vcontainerName, string vfileName, string vPathFileDownload)
        {

            try
            {

                CloudStorageAccount storageAccount = CloudStorageAccount.Parse(vconnectionString);
                CloudBlobClient blobClient = storageAccount.CreateCloudBlobClient();
                CloudBlobContainer container = blobClient.GetContainerReference(vcontainerName);
                CloudBlockBlob blockBlob = container.GetBlockBlobReference(vfileName);

                // The using block closes the file before the caller opens it as a zip archive.
                using (var fileStream = File.OpenWrite(vPathFileDownload))
                {
                    blockBlob.DownloadToStream(fileStream); // Descarga el contenido del Blob y lo guarda en el archivo
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the entries one by one. If one throws, the loop stops, the using block closes the
        /// archive, and the entries already extracted stay on disk.
        /// </summary>
        public static void ExtractZipAndOverwrite(string zipFilePath, string destinationDirectory)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipFilePath))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    WriteToDirectory(entry, destinationDirectory);
                }
            }
        }

        /// <summary>
        /// Places one archive entry under destDirectory, creating folders as needed and replacing
        /// an existing file of the same name.
        /// </summary>
        private static void WriteToDirectory(ZipArchiveEntry entry, string destDirectory)
        {
            if (entry == null) throw new ArgumentNullException(nameof(entry));
            if (string.IsNullOrWhiteSpace(destDirectory)) throw new ArgumentException("Directorio destino inválido.", nameof(destDirectory));

            // Normaliza destino (con separador final)
            string baseDir = Path.GetFullPath(destDirectory);
            // The trailing separator makes the prefix test below exact. Base C:\out becomes
            // C:\out\, so a resolved path C:\out2\a.txt does not match even though it begins with
            // C:\out.
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                baseDir += Path.DirectorySeparatorChar;

            // Convierte separadores del ZIP ('/' o '\') a nativo y calcula ruta completa
            var nameFromEntry = entry.FullName.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
            // GetFullPath resolves .. segments, so an entry named ../a.txt under C:\out\ becomes
            // C:\a.txt before the check.
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, nameFromEntry));

            // Protección ZipSlip
            var cmp = Environment.OSVersion.Platform == PlatformID.Win32NT ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            // A resolved path outside baseDir throws, which aborts the whole extraction. On
            // Windows the paths are compared without regard to case; on other systems they must
            // match exactly.
            if (!fullPath.StartsWith(baseDir, cmp))
                throw new InvalidOperationException("La entrada está fuera del directorio de destino: " + fullPath);

            // ¿Es carpeta?
            bool isDirectory = entry.FullName.EndsWith("/", StringComparison.Ordinal) || entry.Name.Length == 0;

            // Folder entries in a zip end in a slash and have an empty Name, so they only create
            // the folder and nothing is extracted.
            if (isDirectory)
            {
                Directory.CreateDirectory(fullPath);
                return;
            }

            // Asegura carpeta del archivo
            var parent = Path.GetDirectoryName(fullPath);
            // GetDirectoryName returns null only for a root path, and falling back to baseDir
            // keeps CreateDirectory from receiving null.
            Directory.CreateDirectory(parent ?? baseDir);

            // Sobrescribe si existe
            if (File.Exists(fullPath))
                File.Delete(fullPath);

            // Extrae preservando fecha
            entry.ExtractToFile(fullPath);
            // ExtractToFile without the overwrite flag throws when the file already exists, which
            // is why the file is deleted first. Copying the entry's timestamp is best effort: if
            // it fails, the file stays with the current time.
            try { File.SetLastWriteTime(fullPath, entry.LastWriteTime.DateTime); } catch { /* opcional */ }
        }

        //ValInternet
        public static string Estado = "";
        /// <summary>
        /// ValInternet sets UrlVerificar and Timeoutg (in milliseconds) before each probe, and the
        /// Check methods read them. Estado holds the latest status text and is also written by
        /// DownloadFiles. Status becomes 0 once a probe succeeds and 1 when all of them fail.
        /// </summary>
        public static string UrlVerificar = "";
        public static int Status = 0;
        public static int Timeoutg = 0;
        public static bool resultado = false;
        /// <summary>
        /// Tries up to six probes in order, each only if the previous one failed: WebRequest,
        /// WebRequest, Ping, HttpWebRequest, WebRequest, Ping. The first success sets Status to 0,
        /// and if all fail or anything throws, Status is 1. On success the response keeps Success
        /// true and ExitCode 0; on failure the process ends with exit code 3.
        /// </summary>
        public static AppResponse2 ValInternet(AppResponse2 response)
        {

            response.Success = true;
            response.Message = "";
            response.strTexto = "";

            try
            {

                // The TimeOut setting is used as milliseconds by both the HttpWebRequest timeout
                // and the Ping send timeout; the WebRequest probe does not use it.
                Timeoutg = Convert.ToInt32(AppConfigUtils.GetGlobalSettingInteger("TimeOut"));
                // UrlVerificar must be assigned before each probe, because the probes take no
                // arguments and read the URL from the static field.
                UrlVerificar = AesEncryptor.Decrypt("");
                Estado = "Verificar conexión a internet por HttpWebRequest a: " + UrlVerificar;
                ShowMsg($"{Estado}", ConnectorEnum.MessageType.Debug, "");
                resultado = CheckInternetConnectionWebRequest();
                if (!resultado)
                {
                    UrlVerificar = AesEncryptor.Decrypt("");
                    Estado = "Verificar conexión a internet por WebRequest a: " + UrlVerificar;
                    ShowMsg($"{Estado}", ConnectorEnum.MessageType.Debug, "");
                    resultado = CheckInternetConnectionWebRequest();
                    if (!resultado)
                    {
                        UrlVerificar = AesEncryptor.Decrypt("");
                        Estado = "Verificar conexión a internet por Ping con www a: " + UrlVerificar;
                        ShowMsg($"{Estado}", ConnectorEnum.MessageType.Debug, "");
                        resultado = CheckInternetConnectionPing();
                        if (!resultado)
                        {
                            UrlVerificar = AesEncryptor.Decrypt("");
                            Estado = "Verificar conexión a internet por HttpWebRequest a: " + UrlVerificar;
                            ShowMsg($"{Estado}", ConnectorEnum.MessageType.Debug, "");
                            resultado = CheckInternetConnectionHttpWebRequest();
                            if (!resultado)
                            {
                                UrlVerificar = AesEncryptor.Decrypt("");
                                Estado = "Verificar conexión a internet por WebRequest a: " + UrlVerificar;
                                ShowMsg($"{Estado}", ConnectorEnum.MessageType.Debug, "");
                                resultado = CheckInternetConnectionWebRequest();
                                if (!resultado)
                                {
                                    UrlVerificar = AesEncryptor.Decrypt("");
                                    Estado = "Verificar conexión a internet por Ping sin www a: " + UrlVerificar;
                                    ShowMsg($"{Estado}", ConnectorEnum.MessageType.Debug, "");
                                    resultado = CheckInternetConnectionPing();
                                    if (!resultado)
                                    {
                                        Estado = "No se pudo verificar conexión a internet, ni por Http, ni por Web, ni por Ping";
                                        ShowMsg("Error: " + Estado, ConnectorEnum.MessageType.Debug, "");
                                        Status = 1;
                                    }
                                    else
                                    {
                                        Estado = "Se establecio conexión a internet por Ping (sin www), correctamente.";
                                        ShowMsg($"{Estado}", ConnectorEnum.MessageType.Debug, "");
                                        Status = 0;
                                    }
                                }
                                else
                                {
                                    Estado = "Se establecio conexión a internet por WebRequest (http), correctamente.";
                                    ShowMsg($"{Estado}", ConnectorEnum.MessageType.Debug, "");
                                    Status = 0;
                                }
                            }
                            else
                            {
                                Estado = "Se establecio conexión a internet por HttpWebRequest (http), correctamente.";
                                ShowMsg($"{Estado}", ConnectorEnum.MessageType.Debug, "");
                                Status = 0;
                            }
                        }
                        else
                        {
                            Estado = "Se establecio conexión a internet por Ping (con www), correctamente.";
                            ShowMsg($"{Estado}", ConnectorEnum.MessageType.Debug, "");
                            Status = 0;
                        }
                    }
                    else
                    {
                        Estado = "Se establecio conexión a internet por WebRequest (https), correctamente.";
                        ShowMsg($"{Estado}", ConnectorEnum.MessageType.Debug, "");
                        Status = 0;
                    }
                }
                else
                {
                    Estado = "Se establecio conexión a internet por HttpWebRequest (https), correctamente.";
                    ShowMsg($"{Estado}", ConnectorEnum.MessageType.Debug, "");
                    Status = 0;
                }
            }
            catch (Exception catchErr)
            {
                Estado = "No se pudo verificar conexión a Internet - Error por Catch, " + catchErr.Message;
                ShowMsg("Error: " + Estado, ConnectorEnum.MessageType.Debug, "");
                Status = 1;

            }


            // Status is set on every path above, including the catch, so it reflects this call and
            // not a previous one.
            if (Status == 0)
            {
                Estado = "Codigo de retorno: " + ExitCodeEnum.OK.GetHashCode().ToString();
                ShowMsg("Exit - " + Estado, ConnectorEnum.MessageType.Debug, "");
                response.Message = Estado;
                response.ExitCode = ExitCodeEnum.OK.GetHashCode();
            }
            else
            {

                Estado = "Codigo de retorno: " + ExitCodeEnum.ConnectionFailed.GetHashCode().ToString();
                ShowMsg("Exit - " + Estado, ConnectorEnum.MessageType.Debug, "");
                // Terminates the process with ConnectionFailed (3) as the exit code.
                Environment.Exit(ExitCodeEnum.ConnectionFailed.GetHashCode());

                response.Message = Estado;
                response.ExitCode = ExitCodeEnum.ConnectionFailed.GetHashCode();
                response.Success = false;

            }

            return response;

        }

        /// <summary>
        /// Counts only an HTTP 200 response as connected, and any other success code returns false.
        /// Error statuses, timeouts after Timeoutg milliseconds and DNS failures surface as
        /// exceptions, which also return false.
        /// </summary>
        public static bool CheckInternetConnectionHttpWebRequest()
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(UrlVerificar);
                req.Timeout = Timeoutg; // tiempo de espera de la respuesta en milisegundos

                using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                        return true;
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Any response that GetResponse returns counts as connected, and it is closed at once. The
        /// Uri is built outside the try, so a malformed UrlVerificar throws up to ValInternet's
        /// catch, which skips the remaining probes and reports failure. No timeout is set, so the
        /// library default applies.
        /// </summary>
        public static bool CheckInternetConnectionWebRequest()
        {
            // obtenemos el sitio web al cual se hara ping   
            Uri objUrl = new Uri(UrlVerificar);
            // obtenemos el request a la pagina en cuestion  
            WebRequest objWebReq;
            objWebReq = WebRequest.Create(objUrl);
            try
            {
                //obtenemos la respuesta de la pagina  
                WebResponse objWebRes;
                objWebRes = objWebReq.GetResponse();
                //cerramos la respuesta  
                objWebRes.Close();
                objWebReq = null;
                return true;

            }
            catch (Exception Err)
            {
                //cerramos el request  
                objWebReq = null;
                return false;

            }
        }

        /// <summary>
        /// Sends one ICMP echo with a 32-byte buffer and default options to the host named in
        /// UrlVerificar, waiting up to Timeoutg milliseconds. Only IPStatus.Success counts as
        /// connected, and exceptions, such as a host that cannot be resolved, return false.
        /// </summary>
        public static bool CheckInternetConnectionPing()
        {

            try
            {
                //Creamos un ping  
                Ping png = new Ping();

                //realizamos el ping utilizano dnsname  
                string dnsname = UrlVerificar;
                byte[] buffer = new byte[32];
                PingOptions po = new PingOptions();

                //realizamos el envio  
                PingReply reply = png.Send(dnsname, Timeoutg, buffer, po);
                //analizamos la respuesta  
                if (reply.Status == IPStatus.Success)
                {

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception catchErr)
            {

                return false;
            }


        }

        /// <summary>
        /// Creates the folder when it is missing and reports success either way. Only a failed
        /// create returns FolderExistsError (8) with the exception message. The response is fully
        /// reset first, so the earlier step result passed in is discarded.
        /// </summary>
        public static AppResponse2 FolderExists(DirectoryInfo vOrigen, AppResponse2 response)
        {

            response.Success = true;
            response.Message = "";
            response.strTexto = "";
            response.ExitCode = ExitCodeEnum.OK.GetHashCode();

            try
            {


                if (!vOrigen.Exists)
                {
                    vOrigen.Create();
                }

            }
            catch (Exception catchErr)
            {
                response.Message = "Error en función FolderExists Error: " + catchErr.Message;
                response.ExitCode = ExitCodeEnum.FolderExistsError.GetHashCode();
                response.Success = false;
            }

            return response;
        }

        /// <summary>
        /// Only checks and creates nothing. A missing file returns FileExistsError (7). The path is
        /// trimmed for the check but appears untrimmed in the message, and a null path throws
        /// inside the try and is reported with the same code.
        /// </summary>
        public static AppResponse2 FileExists(string vFile, AppResponse2 response)
        {

            response.Success = true;
            response.Message = "";
            response.strTexto = "";
            response.ExitCode = ExitCodeEnum.OK.GetHashCode();


            try
            {

                if (!System.IO.File.Exists(vFile.Trim()))
                {
                    response.Message = " Función-FileExists: El Archivo de datos no existe - " + vFile;
                    response.ExitCode = ExitCodeEnum.FileExistsError.GetHashCode();
                    response.Success = false;
                }

                response.strTexto = "";


            }
            catch (Exception catchErr)
            {
                response.Message = "Error en función FileExists:  Error: " + catchErr.Message;
                response.ExitCode = ExitCodeEnum.FileExistsError.GetHashCode();
                response.Success = false;
            }

            return response;
        }

       /// <summary>
       /// Never returns. It writes a JSON error file, logs the message, closes the trace writer,
       /// removes temporary files, and then ends the process with ExitCode; a zero ExitCode still
       /// exits, with code 0.
       /// </summary>
       public static void HandleError(string Cadena, int ExitCode, StreamWriter oWriter1)
        {
            VarGlobal.appName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            // The paths are plain concatenations, so appPath must end with a separator. For
            // example, appPath C:\app\ and assembly name ConnectAzure give
            // C:\app\ConnectAzureLOG.txt and C:\app\ConnectAzureError.txt.
            VarGlobal.resultFileName = $"{VarGlobal.appPath}{VarGlobal.appName}LOG.txt";
            VarGlobal.ErrorPath = $"{VarGlobal.appPath}{VarGlobal.appName}Error.txt";
            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
            {
                // The error path is split into folder and file name because WriteFile takes them
                // separately. With the example above, these are C:\app and ConnectAzureError.txt.
                VarGlobal.ConnectAzureErrorPath1 = Path.GetDirectoryName(VarGlobal.ErrorPath);
                VarGlobal.enameFilePath1 = Path.GetFileName(VarGlobal.ErrorPath);
            }
            else
            {
                VarGlobal.enameFilePath1 = VarGlobal.resultFileName;
            }
            // JavaScriptStringEncode escapes quotes, backslashes and control characters in the
            // message, so a double quote in Cadena is written as a backslash followed by a quote
            // and the object stays valid JSON.
            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(Cadena) + "\"}", VarGlobal.ConnectAzureErrorPath1, string.Format(VarGlobal.enameFilePath1, Null.NullString));
            Utils.ShowMsg("ConnectAzure-HandleError: " + Cadena, ConnectorEnum.MessageType.Debug, "");
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                var msg = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "ConnectAzure-HandleError: ", Cadena);
                Utils.WriteFileTrace(oWriter1, msg);
                
                
            }
            // The writer passed in is closed here; the process ends below, so nothing writes to it
            // afterwards.
            oWriter1.Close();
            // Without tracing, the trace file is deleted twice over: once as named in
            // VarGlobal.fielName, relative to the working directory, and once under the
            // application base directory.
            if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                string archivo = VarGlobal.fielName.Trim();
                Utils.DeleteFile(archivo.Trim(), "");
                string ruta = System.AppDomain.CurrentDomain.BaseDirectory;
                ruta = $"{ruta.TrimEnd('\\')}\\{archivo.Trim()}";
                Utils.DeleteFile(ruta.Trim(), "");
            }
            // vFileUnzipped is a bare file name such as Respuesta.zip, so File.Exists resolves it
            // against the current working directory.
            if (File.Exists(VarGlobal.vFileUnzipped))
            {
                Utils.DeleteFile(VarGlobal.vFileUnzipped.Trim(), "");
            }
            if (ExitCode != 0)
            {
                Environment.Exit(ExitCode);

            }
            else
            {
                Environment.Exit(ExitCodeEnum.OK.GetHashCode());
            }

        }

    }
}
