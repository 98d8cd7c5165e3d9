/*
 * Sends one XML document to SERES by running an external Java client and turns the client's
 * console reply into fields on the caller's AppResponse. LoadDocument first checks the XML file,
 * the SERES folder, the client jar and the Java installation, returning early with a specific
 * ExitCode when one is missing. It then writes an encoded copy of the XML into an uploads folder
 * and runs java.exe on that copy with a timeout. Next it deletes the copy and parses the
 * pipe-delimited output. QuoteArgument quotes each variable argument for the Windows command line.
 * The upload file must be written before the process starts, and it is removed only after the
 * process has exited.
 */
using eConnectorPeru.Enums;
using eConnectorPeru.Language;
using eConnectorPeru.Models;
using eConnectorPeru.Utilities;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace eConnectorPeru.Processes
{
    /// <summary>
    /// Has no fields: all state lives in the AppResponse passed to LoadDocument and in the upload
    /// file it writes.
    /// </summary>
    class Seres
    {
        /// <summary>
        /// Every failure path returns with Success false and a specific ExitCode; only reply code
        /// 500 leaves the initial Success state in place.
        /// </summary>
        public static AppResponse LoadDocument(AppResponse response, StreamWriter oWriter1)
        {
            // Read once and passed to every WriteLog call below, so a change to the setting during
            // a run has no effect until the next call.
            bool activeLog = AppConfigUtils.GetGlobalSettingBoolean("activeLog");
            string pas = string.Empty;
            string username = string.Empty;
            string oContent = string.Empty;
            string senderTypeId = string.Empty;
            string senderId = string.Empty;
            string receiverTyperId = string.Empty;
            string receiverId = string.Empty;
            string documentType = string.Empty;
            string documentName = string.Empty;
            // "F" is the default; the SetTests check below switches it to "T". The value is passed
            // unquoted as its own command argument.
            string para = "F"; //Por defecto enviara a producción el documento

            XmlDocument document = new XmlDocument();
            // The caller's object is cleared and filled in place, and that same instance is
            // returned, so any Message or MessageAnswer it carried before the call is lost.
            response.Message = "";
            response.Success = true;

            // Starts as success; reply code 500 keeps it and every other outcome replaces it.
            response.ExitCode = ConnectorEnum.SyncReturnEnum.Success.GetHashCode();
            response.MessageAnswer = "";

            try
            {
                Utils.WriteLog("----- Iniciando envio de archivo a Seres -----", DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                Utils.ShowMsg("Iniciando envio de archivo a Seres", ConnectorEnum.MessageType.Debug);


                Utils.ShowMsg("0.00  LoadDocument", ConnectorEnum.MessageType.Debug);
                Utils.ShowMsg("0.01  Tipo Operación: " + response.TypeOperation, ConnectorEnum.MessageType.Debug);
                Utils.ShowMsg("0.02  Proceso: " + response.Process, ConnectorEnum.MessageType.Debug);
                Utils.ShowMsg("0.03  Usuario: " + response.User, ConnectorEnum.MessageType.Debug);
                Utils.ShowMsg("0.04  Password: ********", ConnectorEnum.MessageType.Debug);
                Utils.ShowMsg("0.05  Archivo XML: " + response.FileXml, ConnectorEnum.MessageType.Debug);

                username = response.User.Trim();
                pas = response.Passwd.Trim();

                // The trimmed path is checked before anything is read or written, so a missing
                // file returns FileNotFound without creating folders or starting Java.
                if (!File.Exists(response.FileXml.Trim()))
                {
                    Utils.ShowMsg("No existe el archivo XML para enviar a SERES\r\nvuelve a intentarlo. ", ConnectorEnum.MessageType.Error);
                    Utils.WriteLog("No existe el archivo XML para enviar a SERES\r\nvuelve a intentarlo. ", DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                    response.Message = "No existe el archivo XML para enviar a SERES\r\nvuelve a intentarlo. ";
                    response.Success = false;
                    response.ExitCode = ConnectorEnum.SyncReturnEnum.FileNotFound.GetHashCode();
                    return response;
                }

                // ReadAllText picks the encoding from a byte order mark and falls back to UTF-8
                // when there is none.
                string sDocumento = File.ReadAllText(response.FileXml.Trim());

                // The encoded text, not the raw file, is parsed by LoadXml and later written to
                // the upload file. Malformed XML makes LoadXml throw an XmlException, which is not
                // an IOException, so the general catch reports it as SaveError.
                oContent = XmlUtils.XMLEncodeReservedCharacters(sDocumento, ConnectorEnum.EncodeTypeEnum.Text);

                //valida se xml from unicode encoding
                document.LoadXml(oContent);

                //validar si es ambiente de pruebas
                if (AppConfigUtils.GetGlobalSettingBoolean("SetTests"))
                {
                    // Only a true SetTests setting changes the destination; a false setting leaves
                    // "F".
                    para = "T";
                }

                Utils.ShowMsg("0.06  Set de pruebas: " + para, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("0.06  Set de pruebas --> " + para, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);

                //Obtiene el nombre del documento Serie-Numero factura
                documentName = String.Format("{0}-{1}",
                                    XmlUtils.ExtractXmlData(document, "XMLData/Billing/Global/D[@K=1125]"),
                                    XmlUtils.ExtractXmlData(document, "XMLData/Billing/Global/D[@K=8]")
                              );
                // The two extracted values are joined with a hyphen; for example "A1" and "7" give
                // "A1-7". That name becomes the upload file name, so two documents with the same
                // pair share, and overwrite, one upload file.
                Utils.ShowMsg("0.07  Nombre del documento: " + documentName, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("0.07  Nombre del documento --> " + documentName, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);

                //Busca el Id del emisor
                senderId = XmlUtils.ExtractXmlData(document, "XMLData/Billing/Global/D[@K=0003]");
                Utils.ShowMsg("0.08  SenderID: " + senderId, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("0.08  SenderID --> " + senderId, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);

                //Validacion del Tipo del Id del Emisor
                senderTypeId = XmlUtils.ExtractXmlData(document, "XMLData/Billing/Global/D[@K=1148]");
                Utils.ShowMsg("0.09  SenderTypeID: " + senderTypeId, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("0.09  SenderTypeID --> " + senderTypeId, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);

                //Busca el Id del receptor
                receiverId = XmlUtils.ExtractXmlData(document, "XMLData/Customer/Code");
                Utils.ShowMsg("0.10  ReceiverID: " + receiverId, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("0.10  ReceiverID --> " + receiverId, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);

                //Tipo de ID del Receptor
                receiverTyperId = XmlUtils.ExtractXmlData(document, "XMLData/Billing/Global/D[@K=1126]");
                Utils.ShowMsg("0.11  ReceiverTypeID: " + receiverTyperId, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("0.11  ReceiverTypeID --> " + receiverTyperId, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);

                //Tipo de documento del emisor
                documentType = XmlUtils.ExtractXmlData(document, "XMLData/Billing/Global/D[@K=10]");
                Utils.ShowMsg("0.12  DocumentType: " + documentType, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("0.12  DocumentType --> " + documentType, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);

                //por el momento hasta que SERES corrija este error al enviar a produccion
                if (senderId.Equals("")) senderId = "0";
                // Together with the line before it, an empty sender id or sender type becomes "0".
                // QuoteArgument returns an empty value unchanged, so without this a blank value
                // would put nothing between the spaces of the command.
                if (senderTypeId.Equals("")) senderTypeId = "0";

                string xmlenvio = "";
                string invoiceFile = "";
                // The same trimmed folder is checked here and later passed to the client as its
                // resources folder argument.
                string pathSeres = string.Format("{0}", response.FolderFensatix.Trim());
                Utils.ShowMsg("1.00  PathSeres: " + pathSeres, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("1.00  PathSeres --> " + pathSeres, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);

                //valida si existe path SERES si no genera mensaje y salir
                if (!Directory.Exists(pathSeres))
                {
                    Utils.ShowMsg("No tienes la carpeta con los recursos y certificados de SERES,\r\n(" + pathSeres.Trim() + "),\r\nrecuperala y vuelve a intentarlo. ", ConnectorEnum.MessageType.Error);
                    Utils.WriteLog("1.00  No tienes la carpeta con los recursos y certificados de SERES: " + pathSeres.Trim(), DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                    response.Message = " Función LoadDocument: No tienes la carpeta con los recursos y certificados de SERES: " + pathSeres.Trim();
                    response.Success = false;
                    // Returned before any upload file is written, so there is nothing to clean up.
                    response.ExitCode = ConnectorEnum.SyncReturnEnum.FolderNotFound.GetHashCode();
                    return response;
                }

                #region VERSIÓN PARA WINDOWS
                // FolderFensatix is concatenated without a separator, so it must end with a
                // backslash; for example "C:\\Seres\\" gives "C:\\Seres\\bin\\SeresWSCli-1.0.jar".
                string fileJar = string.Format("{0}bin\\SeresWSCli-1.0.jar", response.FolderFensatix.Trim());                
                Utils.ShowMsg("1.01  fileJar: " + fileJar, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("1.01  fileJar --> " + fileJar, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                // valida si existe el achivo para enviar a seres caso contrario mensaje de error
                if (!File.Exists(fileJar))
                {
                    Utils.ShowMsg("No tienes el archivo de comunicación con SERES\r\n(" + fileJar.Trim() + "),\r\nrecuperalo y vuelve a intentarlo. ", ConnectorEnum.MessageType.Error);
                    Utils.WriteLog("1.01  No tienes el archivo de comunicación con SERES: " + fileJar.Trim(), DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                    response.Message = " Función LoadDocument: No tienes el archivo de comunicación con SERES: " + fileJar.Trim();
                    response.Success = false;
                    // A missing jar reports FileNotFound, the same code as a missing XML file, so
                    // only Message tells the two cases apart.
                    response.ExitCode = ConnectorEnum.SyncReturnEnum.FileNotFound.GetHashCode();
                    return response;
                }
                #endregion

                #region VERSIÓN PARA MAC
                // The uploads area is derived from the folder of VarGlobal.FileName, not from
                // FolderFensatix.
                string pathSerMac = Path.GetDirectoryName(VarGlobal.FileName);
                // Substring needs a directory path of at least 11 characters. A shorter one throws
                // ArgumentOutOfRangeException, which the general catch turns into SaveError.
                string pathMac = string.Format("{0}", pathSerMac.Substring(0, 11));
                // Created if absent, so the first run on a machine does not fail here.
                if (!Directory.Exists(pathMac)) Directory.CreateDirectory(pathMac);
                Utils.ShowMsg("1.02  PathSeres: " + pathMac, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("1.02  PathSeres --> " + pathMac, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);

                // genera el archivo de salida para seres
                string outFile = string.Format("{0}uploads\\", pathMac);
                // "uploads\" is appended directly to pathMac, so pathMac must end with a separator
                // for uploads to be a subfolder. With documentName "A1-7" the file is
                // "<pathMac>uploads\A1-7.xml".
                invoiceFile = string.Format("{0}{1}.xml", outFile, documentName);
                // The folder must exist before the StreamWriter opens, because StreamWriter does
                // not create directories. A missing one would throw DirectoryNotFoundException, an
                // IOException.
                if (!Directory.Exists(outFile)) Directory.CreateDirectory(outFile);
                Utils.ShowMsg("1.03  UploadFile: " + invoiceFile, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("1.03  UploadFile --> " + invoiceFile, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                #endregion

                //Genera el archivo para enviarlo a Seres
                using (StreamWriter stream = new StreamWriter(invoiceFile, false, Encoding.GetEncoding("ISO-8859-1")))
                {
                    // The writer was opened with append false, so an earlier file of the same name
                    // is replaced. Characters outside ISO-8859-1 cannot be stored in that encoding
                    // and are replaced.
                    stream.Write(oContent);
                    stream.Close();
                }

                // Must resolve before launch because java.exe is located under this path. An empty
                // result returns JavaServerNotFound, and the upload file written above stays on
                // disk.
                string InstallationPath = XmlUtils.GetJavaInstallationPath();
                Utils.ShowMsg("1.04  Path instalación java: " + InstallationPath, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("1.04  Path instalación java --> " + InstallationPath, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);

                if (InstallationPath.Equals(""))
                {
                    Utils.ShowMsg("No tienes JAVA instalado, se requiere como minimo la versión JRE 1.7.0_79, instala JAVA y vuelve a intentarlo. ", ConnectorEnum.MessageType.Error);
                    Utils.WriteLog("1.04  No tiene instalado java ", DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                    response.Message = " Función LoadDocument: No tiene instalado java ";
                    response.Success = false;
                    response.ExitCode = ConnectorEnum.SyncReturnEnum.JavaServerNotFound.GetHashCode();
                    return response;
                }

                //Jalar el comando de Realizar operacion en Seres
                xmlenvio = string.Format("-Dhttps.protocols=\"TLSv1.2\" -jar {0} {1} {2} {3} {4} {5} {6} {7} {8}",
                                           QuoteArgument(fileJar),
                                           1,
                                           QuoteArgument(username),
                                           QuoteArgument(pas),
                                           QuoteArgument(senderTypeId),
                                           QuoteArgument(senderId),
                                           QuoteArgument(pathSeres.Trim()),
                                           para,
                                           QuoteArgument(invoiceFile.Trim()));
                // This uses the same format as the real command. After -jar, the client receives
                // the jar path, the literal 1, the user, the password, the sender type, the sender
                // id, the resources folder, para and the upload file, in that order.
                // -Dhttps.protocols comes before -jar, so Java treats it as a JVM system property,
                // not a client argument.
                string xmlenvioLog = string.Format("-Dhttps.protocols=\"TLSv1.2\" -jar {0} {1} {2} {3} {4} {5} {6} {7} {8}",
                                           QuoteArgument(fileJar),
                                           1,
                                           QuoteArgument(username),
                                           "********",
                                           QuoteArgument(senderTypeId),
                                           QuoteArgument(senderId),
                                           QuoteArgument(pathSeres.Trim()),
                                           para,
                                           QuoteArgument(invoiceFile.Trim()));
                // Only the masked copy is shown and logged. The string that carries the real
                // password goes only to ProcessStartInfo.
                Utils.ShowMsg("1.05  strArguments envio: " + xmlenvioLog, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("1.05  strArguments envio --> " + xmlenvioLog, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);

                string fileName = string.Empty;
                string error = string.Empty;

                //llamar al servidor de comunicación con Seres
                ProcessStartInfo seresExe = new ProcessStartInfo(InstallationPath + "\\bin\\java.exe", xmlenvio);
                // No console window is shown for java.exe.
                seresExe.CreateNoWindow = true;
                // UseShellExecute must be false for the standard output and error redirection set
                // on the next lines to work.
                seresExe.UseShellExecute = false;
                seresExe.RedirectStandardError = true;
                seresExe.RedirectStandardOutput = true;

                // The value is later passed to WaitForExit(int), which takes milliseconds, so the
                // TimeOut setting acts as milliseconds: a value of 30000 waits 30 seconds.
                int seconds = Convert.ToInt32(AppConfigUtils.GetGlobalSettingInteger("TimeOut"));
                Utils.ShowMsg("1.06  Enviando el archivo XML Timeout: " + seconds.ToString(), ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("1.06  Enviando el archivo XML Timeout: " + seconds.ToString(), DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);

                Process process = new Process();
                process.EnableRaisingEvents = false;
                // Start returns the running process. If java.exe cannot be started at the built
                // path, an exception is thrown and handled by the general catch as SaveError.
                process = Process.Start(seresExe);

                // Output and error are read while the client runs, so a large output cannot fill
                // the pipe buffer and block the client.
                var outputTask = process.StandardOutput.ReadToEndAsync();
                var errorTask = process.StandardError.ReadToEndAsync();
                // When the client exits in time, Result blocks until each stream reaches its end,
                // so fileName holds the complete output.
                if (process.WaitForExit(seconds))
                {
                    fileName = outputTask.Result;
                    error = errorTask.Result;
                }
                else
                {
                    // On timeout the client is killed and SeresError is returned with a localized
                    // MessageAnswer. The output is never read, and the upload file is not deleted.
                    process.Kill();
                    Utils.ShowMsg("1.07 Conexión con SERES: Error de comunicación con SERES, La conexión ha tomado demasiado tiempo, inténtalo mas tarde", ConnectorEnum.MessageType.Error);
                    Utils.WriteLog("1.07 Conexión con SERES: Error de comunicación con SERES, La conexión ha tomado demasiado tiempo, inténtalo mas tarde ", DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                    response.MessageAnswer = MSLanguageProvider.GetMessage(27053, "The connection with SERES has taken too long, try again later");
                    response.Message = " Función LoadDocument: Error de comunicación con SERES, La conexión ha tomado demasiado tiempo, inténtelo mas tarde ";
                    response.Success = false;
                    response.ExitCode = ConnectorEnum.SyncReturnEnum.SeresError.GetHashCode();
                    return response;
                }

                // Releases the process handle once it has exited. The upload copy is deleted only
                // after a finished run.
                process.Close();
                File.Delete(invoiceFile);

                string sLogin = "";
                // The reply is an optional prefix followed by "|code|rest". For example,
                // "ok|500|x" gives sLogin "ok" and leaves fileName as "|500|x".
                if (fileName.Contains("|"))
                {
                    // When the output already starts with a pipe, sLogin stays empty and fileName
                    // is parsed as it is.
                    if (!fileName.StartsWith("|"))
                    {
                        sLogin = fileName.Substring(0, fileName.IndexOf("|"));
                        fileName = fileName.Substring(fileName.IndexOf("|"));
                    }
                }
                else
                {
                    // With no pipe the whole output is a message and no result code came back, so
                    // nothing was loaded: the output, or the error stream when the output is
                    // empty, is reported as a SERES error.
                    sLogin = fileName;
                    fileName = "";
                    response.Message = " Función LoadDocument: Error de comunicación con SERES: " + (sLogin.Trim().Equals("") ? error : sLogin).Trim();
                    response.Success = false;
                    response.ExitCode = ConnectorEnum.SyncReturnEnum.SeresError.GetHashCode();
                }

                // Any prefix, or the whole output when it had no pipe, is shown and logged. This
                // happens both when a result code follows and when none does.
                if (!sLogin.Equals(""))
                {
                    Utils.ShowMsg("1.08  LoadDocument Error proceso: " + sLogin, ConnectorEnum.MessageType.Confirmation);
                    Utils.WriteLog("1.08  LoadDocument Error proceso --> " + sLogin, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                }

                // After the no-pipe branch fileName is empty, so the switch is skipped and the
                // SeresError set there remains.
                if (fileName.StartsWith("|"))
                {
                    int tmp = 0;
                    string errString = "";

                    fileName = fileName.Substring(1);
                    // The code is read between the first two pipes: "|503|text" becomes
                    // "503|text", tmp is 503 and fileName is "text". A non-numeric code throws
                    // FormatException, and a missing second pipe throws
                    // ArgumentOutOfRangeException. Both reach the general catch as SaveError.
                    tmp = Convert.ToInt32(fileName.Substring(0, fileName.IndexOf("|")));
                    fileName = fileName.Substring(fileName.IndexOf("|") + 1);
                    // Mapping: 500 is success, 501 and 502 give IncorrectMissingParams, 503 gives
                    // IncorrectPassword, 504 and 505 give SeresError, and 506 and every other code
                    // give SaveError.
                    switch (tmp)
                    {
                        case 500:
                            response.Message = "Resultado: Carga Correcta";
                            response.Success = true;
                            response.ExitCode = ConnectorEnum.SyncReturnEnum.Success.GetHashCode();
                            // For success the code shown in MessageAnswer comes from
                            // SignatureStateEnum.SendToSign, while ExitCode uses
                            // SyncReturnEnum.Success. Any text after the code is ignored.
                            response.MessageAnswer = "Código: " + ConnectorEnum.SignatureStateEnum.SendToSign.GetHashCode().ToString() + " - Resultado: Carga Correcta";
                            Utils.ShowMsg("1.09A  Resultado: " + response.MessageAnswer, ConnectorEnum.MessageType.Debug);
                            Utils.WriteLog("1.09A  Resultado:  " + response.MessageAnswer, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                            break;

                        case 504:
                            // 504 needs one more pipe-separated field. For "|504|E12|Texto",
                            // errString is "E12", Message is "Texto" and MessageAnswer is "Código:
                            // E12 - Error: Texto". Without that pipe, Substring throws and the
                            // general catch reports SaveError.
                            errString = fileName.Substring(0, fileName.IndexOf("|"));
                            fileName = fileName.Substring(fileName.IndexOf("|") + 1);
                            response.Message = fileName;
                            response.Success = false;
                            response.ExitCode = ConnectorEnum.SyncReturnEnum.SeresError.GetHashCode();
                            response.MessageAnswer = "Código: " + errString + " - Error: " + fileName;
                            Utils.ShowMsg("1.09B  Resultado: " + response.MessageAnswer, ConnectorEnum.MessageType.Debug);
                            Utils.WriteLog("1.09B  Resultado:  " + response.MessageAnswer, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                            break;

                        case 503:
                            response.Message = "Resultado: Contraseña incorrecta";
                            response.Success = false;
                            response.ExitCode = ConnectorEnum.SyncReturnEnum.IncorrectPassword.GetHashCode();
                            response.MessageAnswer = "Código: " + ConnectorEnum.SyncReturnEnum.IncorrectPassword.GetHashCode().ToString() + " - Resultado: Contraseña incorrecta";
                            Utils.ShowMsg("1.09C  Resultado: " + response.MessageAnswer, ConnectorEnum.MessageType.Debug);
                            Utils.WriteLog("1.09C  Resultado:  " + response.MessageAnswer, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                            break;

                        case 501:
                            response.Message = "Resultado: Parámetros faltantes";
                            response.Success = false;
                            response.ExitCode = ConnectorEnum.SyncReturnEnum.IncorrectMissingParams.GetHashCode();
                            response.MessageAnswer = "Código: " + ConnectorEnum.SyncReturnEnum.IncorrectMissingParams.GetHashCode().ToString() + " - Resultado: Parámetros faltantes";
                            Utils.ShowMsg("1.09D  Resultado: " + response.MessageAnswer, ConnectorEnum.MessageType.Debug);
                            Utils.WriteLog("1.09D  Resultado:  " + response.MessageAnswer, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                            break;

                        case 502:
                            response.Message = "Resultado: Parámetros incorrectos";
                            response.Success = false;
                            response.ExitCode = ConnectorEnum.SyncReturnEnum.IncorrectMissingParams.GetHashCode();
                            response.MessageAnswer = "Código: " + ConnectorEnum.SyncReturnEnum.IncorrectMissingParams.GetHashCode().ToString() + " - Resultado: Parámetros incorrectos";
                            Utils.ShowMsg("1.09E  Resultado: " + response.MessageAnswer, ConnectorEnum.MessageType.Debug);
                            Utils.WriteLog("1.09E  Resultado:  " + response.MessageAnswer, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                            break;

                        case 505:
                            // If the rest contains a pipe, the first field is dropped; "X|detail"
                            // becomes "detail". The detail goes only to Message, while
                            // MessageAnswer uses a fixed localized text.
                            if (fileName.Contains("|") && (fileName.Length >= (fileName.IndexOf("|") + 1)))
                                fileName = fileName.Substring(fileName.IndexOf("|") + 1);
                            response.Message = "Resultado: " + fileName;
                            response.Success = false;
                            response.ExitCode = ConnectorEnum.SyncReturnEnum.SeresError.GetHashCode();
                            response.MessageAnswer = "Código: " + ConnectorEnum.SyncReturnEnum.SeresError.GetHashCode().ToString() + " - Resultado: " + MSLanguageProvider.GetMessage(27054, "We have problems with our proxy server with Sunat");
                            Utils.ShowMsg("1.09F  Resultado: " + response.MessageAnswer, ConnectorEnum.MessageType.Debug);
                            Utils.WriteLog("1.09F  Resultado:  " + response.MessageAnswer, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                            break;

                        case 506:
                            response.Message = "Resultado: Error al guardar el archivo";
                            response.Success = false;
                            response.ExitCode = ConnectorEnum.SyncReturnEnum.SaveError.GetHashCode();
                            response.MessageAnswer = "Código: " + ConnectorEnum.SyncReturnEnum.SaveError.GetHashCode().ToString() + " - Resultado: Error al guardar el archivo";
                            Utils.ShowMsg("1.09G  Resultado: " + response.MessageAnswer, ConnectorEnum.MessageType.Debug);
                            Utils.WriteLog("1.09G  Resultado:  " + response.MessageAnswer, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                            break;

                        default:
                            // Unknown codes are reported exactly like 506, so a new client code is
                            // indistinguishable from a save error until a case is added.
                            response.Message = "Resultado: Error al guardar el archivo";
                            response.Success = false;
                            response.ExitCode = ConnectorEnum.SyncReturnEnum.SaveError.GetHashCode();
                            response.MessageAnswer = "Código: " + ConnectorEnum.SyncReturnEnum.SaveError.GetHashCode().ToString() + " - Resultado: Error al guardar el archivo";
                            Utils.ShowMsg("1.09H  Resultado: " + response.MessageAnswer, ConnectorEnum.MessageType.Debug);
                            Utils.WriteLog("1.09H  Resultado:  " + response.MessageAnswer, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                            break;
                    }
                }
            }
            catch (IOException ex)
            {
                Utils.ShowMsg("IOException: " + ex.Message + "\n" + ex.InnerException, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("IOException LoadDocument Error --> " + ex.Message, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                // IOException covers file and directory errors, including FileNotFoundException
                // and DirectoryNotFoundException. They get SaveFileError, which separates them
                // from the SaveError used for all other exceptions.
                response.Message = ": Error de IOException en LoadDocument XML: " + ex.Message;
                response.Success = false;
                response.ExitCode = ConnectorEnum.SyncReturnEnum.SaveFileError.GetHashCode();
                // The trace goes to the writer supplied by the caller. It is written only when
                // saveTraceInFile is on and is never closed here.
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string oResult = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "eConnectorPeru-LoadDocument", "errExcep-" + response.Message);
                    Utils.WriteFileTrace(oWriter1, oResult);
                }
            }
            catch (Exception ex)
            {
                Utils.ShowMsg("Exception: " + ex.Message + "\n" + ex.InnerException, ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("Exception LoadDocument Error --> " + ex.Message, DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
                // Everything else, including XML parse, number format, substring range and process
                // start failures, ends as SaveError. The message text of the exception is the only
                // detail kept.
                response.Message = ": Error de excepción en LoadDocument XML: " + ex.Message;
                response.Success = false;
                response.ExitCode = ConnectorEnum.SyncReturnEnum.SaveError.GetHashCode();
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string oResult = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "eConnectorPeru-LoadDocument", "errExcep-" + response.Message);
                    Utils.WriteFileTrace(oWriter1, oResult);
                }
            }
            finally
            {
                // The finally block also runs for the early returns inside the try, so every exit
                // from the try logs the end line.
                Utils.ShowMsg("Finalizo LoadDocument", ConnectorEnum.MessageType.Debug);
                Utils.WriteLog("-----Finalizo LoadDocument-------", DateTime.Now.ToString("yyyyMMdd"), "eConnectorPeru", activeLog);
            }

            // Reached after a completed run or a caught exception, and returns the same instance
            // the caller passed in.
            return response;
        }

        // Encierra un argumento entre comillas cuando contiene espacios o comillas
        private static string QuoteArgument(string value)
        {
            // Null is treated as an empty argument rather than throwing.
            if (value == null) value = string.Empty;
            // A value with no space, tab or quote is returned as it is, backslashes included,
            // because only quoted arguments need escaping. An empty value is also returned
            // unchanged.
            if (value.Length == 0 || value.IndexOfAny(new[] { ' ', '\t', '"' }) < 0) return value;

            StringBuilder quoted = new StringBuilder("\"");
            // Counts a run of backslashes without writing it, because their meaning depends on the
            // next character.
            int backslashes = 0;
            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (ch == '"')
                {
                    // Before a quote, the run is doubled and one more backslash escapes the quote,
                    // following the Windows command-line parsing rules. For example, a\"b becomes
                    // "a\\\"b".
                    quoted.Append('\\', backslashes * 2 + 1);
                    quoted.Append('"');
                }
                else
                {
                    // Before any other character, backslashes are literal and copied one for one:
                    // C:\My Dir stays C:\My Dir inside the quotes.
                    quoted.Append('\\', backslashes);
                    quoted.Append(ch);
                }
                backslashes = 0;
            }
            // A trailing run is doubled so that the closing quote is not escaped: C:\My Dir\
            // becomes "C:\My Dir\\".
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

    }
}
