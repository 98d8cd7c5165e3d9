/*
 * Static helpers for a batch process: they resolve and write files under a configurable folder,
 * open and write trace files, append error report files, show message boxes filtered by
 * configuration flags, read typed values from XML nodes, clean strings, start external programs,
 * grant folder permissions, check connectivity and turn web errors into Spanish messages. Folder
 * arguments fall back to the application's base directory when the trimmed value equals
 * Null.NullString. Settings are read through AppConfigUtils on every call, so nothing is cached
 * between calls. Trace output needs an order: CreateFileTrace returns an open writer,
 * WriteFileTrace writes lines to it, and the caller has to close it.
 */
using SelnoNix.Enums;
using System;
using System.IO;
using System.Xml;
using System.Diagnostics;

using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using SelnoNix.Models;
using System.Net;
using System.Net.NetworkInformation;

namespace SelnoNix.Utilities
{
    internal class Utils
    {
        /// <summary>
        /// Uses the given folder unless its trimmed value equals Null.NullString, creates the
        /// folder if needed, and joins it to fileName with one backslash, so "C:\out\" and "a.txt"
        /// give "C:\out\a.txt". Any existing file is overwritten. Returns true, or rethrows the
        /// exception. A null filePath throws on Trim.
        /// </summary>
        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString)) 
                    path = filePath;
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                path = path.TrimEnd('\\');
                path = string.Format("{0}\\{1}", path.TrimEnd('\\'), fileName);
                StreamWriter sw = new StreamWriter(path, false);
                sw.Write(strData);
                sw.Close();
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Resolves the folder the same way as WriteFile but never creates it. When fileName is
        /// empty the path stays the folder itself, and File.Exists returns false for a directory,
        /// so nothing is deleted and the method still returns true. A missing file also returns
        /// true.
        /// </summary>
        public static bool DeleteFile(string filePath, string fileName)
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString))
                    path = filePath;
                if (!string.IsNullOrEmpty(fileName))
                    path = string.Format("{0}\\{1}", path.TrimEnd('\\'), fileName);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns an open writer that the caller owns and must close. When saveTraceInFile is set,
        /// the full fileName is opened in append mode. Otherwise the 17 characters that start at
        /// index 11 of fileName become the file name, and that file is created or overwritten, so
        /// fileName must be at least 28 characters long or Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static StreamWriter CreateFileTrace(string fileName, string filePath)
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString))
                    path = filePath;
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                path = path.TrimEnd('\\');

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    path = string.Format("{0}\\{1}", path.TrimEnd('\\'), fileName);
                    return File.AppendText(path);
                }
                else
                {
                    string name = fileName.Substring(11, 17); // retornar nombre contiene fecha y minutos
                    path = string.Format("{0}\\{1}", path.TrimEnd('\\'), name);
                    return new StreamWriter(path);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes one line to a writer from CreateFileTrace without flushing, so the text reaches
        /// disk when the writer is flushed or closed. Exceptions propagate to the caller.
        /// </summary>
        public static bool WriteFileTrace(StreamWriter oWriter2, string strData)
        {
            try
            {
                oWriter2.WriteLine(strData);
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Muestra mensaje en pantalla al usuario
        /// </summary>
        /// <param name="strMessage">Texto de mensaje</param>
        /// <param name="type">Tipo mensaje (Error, Warning,Confirmación)</param>
        /// <param name="title">Sufijo para el título de la caja de mensaje</param>
        public static void ShowMsg(string strMessage, SelnoNixEnum.MessageType type, string title = "")
        {
            // GetBoxType returns an empty label for Debug, Mandatory and any unmapped type, and
            // then title is used unchanged. For mapped types a non-empty title gets a " - "
            // prefix, so Error with "Carga" gives "SelnoNix - Error - Carga".
            if (!GetBoxType(type).Equals(""))
                title = !title.Equals("") ? " - " + title : "";

            bool showDialog = false;
            string finalTitle = "SelnoNix - " + GetBoxType(type) + title;

            // Validar si muestra este tipo de mensajes en pantalla
            if (type == SelnoNixEnum.MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages")) showDialog = true;
            }
            else
            {
                // Error and Mandatory messages are always shown. Other non-Debug types appear only
                // when ShowAllMessages is set.
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") ||
                    type == SelnoNixEnum.MessageType.Error ||
                    type == SelnoNixEnum.MessageType.Mandatory)
                    showDialog = true;
            }

            if (showDialog)
            {
                // A Mandatory box shows only the caller's title, without the "SelnoNix - " prefix,
                // and that title can be empty.
                if (type == SelnoNixEnum.MessageType.Mandatory)
                    finalTitle = title;

                System.Windows.Forms.MessageBox.Show(strMessage, finalTitle);
            }
        }

        /// <summary>
        /// Maps a message type to the Spanish label used in box titles. Any type without a case
        /// gives an empty string, which ShowMsg uses to decide whether to add the " - " separator.
        /// </summary>
        public static string GetBoxType(SelnoNixEnum.MessageType boxType)
        {
            switch (boxType)
            {
                case SelnoNixEnum.MessageType.Confirmation:
                    return "Confirmación";
                case SelnoNixEnum.MessageType.Warning:
                    return "Advertencia";
                case SelnoNixEnum.MessageType.Error:
                    return "Error";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Corta nombre de archivo que se relaciona en interface asociada
        /// con documento en Fensatix generando AA0020202010000000001 (Generic)
        /// o VRRI2010000001 (V1.01)
        /// </summary>
        /// <param name="documentName">Nombre de archivo.V101 V000000-1.xml</param>
        /// <returns>Nose sabe que considera > 15: nombre inicial</returns>
        public static string GetDocumentName(string documentName)
        {
            // A name with no dash and longer than 15 characters is cut to its first 15. Otherwise
            // it is split on '-' and rebuilt from the trimmed first part, the second part
            // left-padded with '0' to 3 characters and the third to 11, so "AB-7-123" becomes
            // "AB00700000000123". Parts after the third are ignored, and longer parts are not
            // truncated.
            if (!documentName.Contains("-") && documentName.Length > 15)
                return documentName.Substring(0, 15);

            var orderDocument = documentName.Split('-');
            // With fewer than three parts, for example a dashless name of 15 characters or fewer,
            // indexing throws, and the catch returns an empty string.
            try
            {
                var orderName = new StringBuilder();
                orderName.Append(orderDocument[0].ToString().Trim());
                orderName.Append(CompleteString(orderDocument[1].ToString(), 3, '0')); // BillCue
                orderName.Append(CompleteString(orderDocument[2].ToString(), 11, '0')); //Number

                return orderName.ToString();
            }
            catch (Exception)
            {
                // Debug type means this box shows only when ShowDebugMessages is set. Because
                // Debug has no label, the title becomes "SelnoNix - Error".
                ShowMsg($"Error obteniendo nombre de documento: {documentName}", SelnoNixEnum.MessageType.Debug, "Error");
                return "";
            }
        }

        /// <summary>
        /// Coloca caracteres a la izquierda para completar longitud de un string
        /// Ej. CompleteString("9BVG01",8,'0') entrega 009BVG01
        /// </summary>
        /// <param name="value"></param>
        /// <param name="iLength"></param>
        /// <param name="chr"></param>
        public static string CompleteString(string value, int iLength, char chr)
        {
            // Trims, then prepends chr until the length reaches iLength. Values already at or past
            // that length are returned trimmed but not cut, so ("12345", 3, '0') stays "12345". A
            // null value throws.
            value = value.Trim();
            while (value.Length < iLength)
                value = string.Format("{0}{1}", chr.ToString(), value);
            return value;

        }

        public static bool ExecuteExternalApp(string fileName, string args)
        {

            // With UseShellExecute false, fileName is started directly as an executable rather
            // than through file associations.
            ProcessStartInfo startInfo = new ProcessStartInfo()
            {
                CreateNoWindow = false,
                UseShellExecute = false,
                FileName = fileName,
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = args
            };
            // Blocks until the process exits. Returns true whatever exit code the process gives,
            // and false when starting or waiting throws.
            try
            {
                using (Process exeProcess = Process.Start(startInfo))
                {
                    exeProcess.WaitForExit();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Obtiene el contenido de un nodo como Long.
        /// </summary>
        /// <param name="xpath">Nodo a consultar</param>
        /// <param name="oDocument">Documento XML</param>
        /// <returns>Valor en contenido en el nodo.</returns>
        public static long GetLongValue(string xpath, XmlDocument oDocument)
        {
            // SelectSingleNode returns the first match. A missing node gives -1, which a stored -1
            // cannot be told apart from. Text that is not a valid long throws a FormatException or
            // OverflowException, parsed with the current culture.
            var oNode = oDocument.SelectSingleNode(xpath);
            if (oNode != null) return long.Parse(oNode.InnerText);
            return -1;
        }
        /// <summary>
        /// Same as the document overload, but a relative xpath is evaluated from the given node.
        /// </summary>
        public static long GetLongValue(string xpath, XmlNode oxmlNode)
        {
            var oNode = oxmlNode.SelectSingleNode(xpath);
            if (oNode != null) return long.Parse(oNode.InnerText);
            return -1;
        }
     

        /// <summary>
        /// Obtiene el contenido de un nodo como Int.
        /// </summary>
        /// <param name="xpath">Nodo a consultar</param>
        /// <param name="oDocument">Documento XML</param>
        /// <returns>Valor en contenido en el nodo.</returns>
        public static int GetIntValue(string xpath, XmlDocument oDocument)
        {
            // Missing node gives -1. Text outside the int range throws OverflowException, and
            // non-numeric text throws FormatException.
            var oNode = oDocument.SelectSingleNode(xpath);
            if (oNode != null) return int.Parse(oNode.InnerText);
            return -1;
        }
        public static int GetIntValue(string xpath, XmlNode oxmlNode)
        {
            var oNode = oxmlNode.SelectSingleNode(xpath);
            if (oNode != null) return int.Parse(oNode.InnerText);
            return -1;
        }

        /// <summary>
        /// Obtiene el contenido de un nodo como String.
        /// </summary>
        /// <param name="xpath">Nodo a consultar</param>
        /// <param name="oDocument">Documento XML</param>
        /// <returns>Valor en contenido en el nodo.</returns>
        public static string GetStringValue(string xpath, XmlDocument oDocument)
        {
            // A missing node gives an empty string. InnerText joins the text of all descendant
            // nodes, so an element with children returns their text run together.
            var oNode = oDocument.SelectSingleNode(xpath);
            if (oNode != null) return oNode.InnerText;
            return "";
        }
        public static string GetStringValue(string xpath, XmlNode oxmlNode)
        {
            var oNode = oxmlNode.SelectSingleNode(xpath);
            if (oNode != null) return oNode.InnerText;
            return "";
        }
        /// <summary>
        /// Obtiene el contenido de un nodo como Decimal.
        /// </summary>
        /// <param name="xpath">Nodo a consultar</param>
        /// <param name="oDocument">Documento XML</param>
        /// <param name="allowNull">Indica si permite nulos</param>
        /// <returns>Valor en contenido en el nodo.</returns>
        public static decimal GetDecimalValue(string xpath, XmlDocument oDocument, bool allowNull = false)
        {
            // With allowNull a missing node gives zero. Without it, a missing node leads to a
            // NullReferenceException when InnerText is read. The decimal separator follows the
            // current culture, so "1.5" and "1,5" parse differently on different machines.
            var oNode = oDocument.SelectSingleNode(xpath);
            if (allowNull && (oNode == null)) return decimal.Zero;
            return decimal.Parse(oNode.InnerText);
        }
        public static decimal GetDecimalValue(string xpath, XmlNode oxmlNode, bool allowNull = false)
        {
            var oNode = oxmlNode.SelectSingleNode(xpath);
            if (allowNull && (oNode == null)) return decimal.Zero;
            return decimal.Parse(oNode.InnerText);
        }

        /// <summary>
        /// Obtiene el contenido de un nodo como datetime.
        /// </summary>
        /// <param name="xpath">Nodo a consultar</param>
        /// <param name="oDocument">Documento XML</param>
        /// <returns>Valor en contenido en el nodo.</returns>
        public static DateTime GetDatetimeValue(string xpath, XmlDocument oDocument)
        {
            // The node text must be exactly eight digits: year, month and day with no separators,
            // or ParseExact throws FormatException. A missing node gives DateTime.MinValue.
            XmlNode oNode = oDocument.SelectSingleNode(xpath);
            DateTime date = DateTime.MinValue;
            string[] formats = { "yyyyMMdd" };

            if (oNode != null) 
                return DateTime.ParseExact(oNode.InnerText, "yyyyMMdd", System.Globalization.CultureInfo.InstalledUICulture);
            return DateTime.MinValue;
        }
        public static DateTime GetDatetimeValue(string xpath, XmlNode oxmlNode)
        {
            XmlNode oNode = oxmlNode.SelectSingleNode(xpath);
            if (oNode != null) 
                return DateTime.ParseExact(oNode.InnerText, "yyyyMMdd",
                    System.Globalization.CultureInfo.InstalledUICulture);
            return DateTime.MinValue;
        }

        /// <summary>
        /// Appends one fixed-width row to the errorPath file: DocNumber padded to 25, the detail
        /// and the solution to 500 each, Origin to 50, then Data. PadRight never truncates, so a
        /// longer value shifts the following columns. It then appends the detail to a per-source
        /// text file and, for license exceptions, to a second one. An empty errorPath writes
        /// nothing.
        /// </summary>
        public void AddMessagesLogFile(string DocNumber, string ErrorDetail, string ErrorSolution, String Origin, string Data, string errorPath, string sourcePath, Boolean licenseException)
        {
            /* Función que genera archivo  con el reporte de errores */

            if (string.IsNullOrEmpty(errorPath)) return;
            try
            {
                string NombreErrores = Path.GetFileNameWithoutExtension(errorPath);
                string FullPathErrores = Path.GetFullPath(errorPath);
                string PathErrores = Path.GetDirectoryName(errorPath);

                if (!Directory.Exists(PathErrores)) // Create Directory If it not Exists
                {
                    DirectoryInfo di = Directory.CreateDirectory(PathErrores);
                }
                //FIlterlungage to prevent the  tab missing cuase the overlapping betwenn columns
                ErrorDetail = RemoveAccentMark(ErrorDetail);
                ErrorSolution = RemoveAccentMark(ErrorSolution);
                Origin = RemoveAccentMark(Origin);

                // Opened in append mode, so rows from earlier calls stay in the file.
                StreamWriter oWriter = new StreamWriter(FullPathErrores, true);
                if (ErrorDetail.Contains("|")) // In order to Support Multilines In the TxT File. Needed For validation Errors
                {
                    string[] Errors = ErrorDetail.Split('|');
                    foreach (var erroMsg in Errors)
                        oWriter.WriteLine(DocNumber.PadRight(25) + erroMsg.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                }
                else
                {
                    oWriter.WriteLine(DocNumber.PadRight(25) + ErrorDetail.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                }
                oWriter.Close();

                // Builds the per-source file in the error folder. With errorPath "C:\err\log.txt"
                // and sourcePath "C:\in\doc1.xml" the result is "C:\err\ErrorVoucherdoc1.xml",
                // then "C:\err\ErrorVoucherdoc1.txt". A source name with no '.' makes Substring
                // throw, and the catch below handles it.
                sourcePath = PathErrores + "\\ErrorVoucher" + sourcePath.Substring(sourcePath.LastIndexOf("\\") + 1);

                sourcePath = sourcePath.Substring(0, sourcePath.LastIndexOf(".")) + ".txt";
                StreamWriter oWriter1 = new StreamWriter(sourcePath, true);
                oWriter1.WriteLine(ErrorDetail);
                oWriter1.Close();

                if (licenseException)
                {
                    // Replace changes every occurrence of "ErrorVoucher" in the full path,
                    // including any in folder names.
                    string licenseExceptionPath = sourcePath.Replace("ErrorVoucher", "LicenseException");
                    StreamWriter oWriter2 = new StreamWriter(licenseExceptionPath, true);
                    oWriter2.WriteLine(ErrorDetail);
                    oWriter2.Close();
                }
            }
            catch (Exception Ex)
            {
                // Failures are only printed to the console, and the caller is not told that a
                // write failed.
                Console.WriteLine("Exception: " + Ex.Message);
            }
            finally
            {
                Console.WriteLine("Executing finally block.");
            }
        }
        /// <summary>
        /// Null gives an empty string. Only the acute-accented vowels are mapped to plain letters,
        /// so characters such as ñ or ü stay as they are, and every '|' becomes '.'.
        /// </summary>
        public static String RemoveAccentMark(String data)
        {   // Thsi removes accent marks from words FIControl XProvider Parsing Issue
            return (data != null)
                ? data.Replace("á", "a").Replace("Á", "A").Replace("é", "e").Replace("É", "E").Replace("í", "i").Replace("Í", "I").Replace("ó", "o").Replace("Ó", "O").Replace("ú", "u").Replace("Ú", "U").Replace("|", ".") //Aqui se quitan los tabuladores que generaban el problema de X Provider de FIControl.  
                : string.Empty;
        }

        /// <summary>
        /// Drops every line feed, carriage return and tab, so "a\tb\r\n" becomes "ab". Spaces are
        /// kept, and a null argument throws.
        /// </summary>
        public static String QuitarChar(String s)
        {   //some times there is a carry return character That should be eliminated
            var sb = new StringBuilder(s.Length);
            foreach (char ch in s)
            {
                switch (ch)
                {
                    case '\n':
                    case '\r':
                    case '\t':
                        continue;
                }

                sb.Append(ch);
            }
            s = sb.ToString();
            return s;
        }


        /// <summary>
        /// Limpiar mas de un espacio por solo uno, con el fin de poder parsear bien los valores letra a letra
        /// </summary>
        public static String LimpiarEspacios(String cadena)
        {
            // Replace works in one pass without overlaps, so runs of spaces shrink step by step:
            // four spaces become two, then one, before the loop stops.
            while (cadena.Contains("  "))
            {
                cadena = cadena.Replace("  ", " ");
            }
            // Only carriage returns are removed. Line feeds and tabs stay, so "\r\n" line ends
            // become "\n".
            while (cadena.Contains("\r"))
            {
                cadena = cadena.Replace("\r", "");
            }

            return cadena;
        }

        /// <summary>
        /// Uses APITimeout when it is greater than zero, otherwise 120. The value is multiplied by
        /// 1000 and used as HttpWebRequest.Timeout in milliseconds, so the default gives 120,000
        /// ms.
        /// </summary>
        public static int GetTimeout()
        {
            var minutes = AppConfigUtils.GetGlobalSettingInteger("APITimeout") > 0 ? AppConfigUtils.GetGlobalSettingInteger("APITimeout") : 120;

            return minutes * 1000;
        }

        /// <summary>
        /// Adds an Allow rule giving BUILTIN\Users Modify rights on the folder, inherited by its
        /// files and subfolders. Only UnauthorizedAccessException becomes AccessNotAllowed. Other
        /// errors, such as a missing folder, propagate to the caller.
        /// </summary>
        public static SelnoNixEnum.ExitCodeEnum GetAccess(string path)
        {
            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(path);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                IdentityReference users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);

                dSecurity.AddAccessRule(new FileSystemAccessRule(users,
                                        FileSystemRights.Modify,
                                        InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
                                        PropagationFlags.None,
                                        AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);

                return SelnoNixEnum.ExitCodeEnum.OK;
            }
            catch (UnauthorizedAccessException)
            {
                return SelnoNixEnum.ExitCodeEnum.AccessNotAllowed;
            }
        }

        /// <summary>
        /// Sends a GET to TasaQueryURL1, with trailing slashes removed, plus "/Test/TestCx". Status
        /// 200 gives OK only if the body parses as a boolean true, such as "true" or "True". Error
        /// statuses make GetResponse throw, which gives ConnectionFailed. Any other success status
        /// leaves the starting value OK.
        /// </summary>
        public static SelnoNixEnum.ExitCodeEnum TestCX()
        {
            var exitCode = SelnoNixEnum.ExitCodeEnum.OK;
            Stream receiveStream = null;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("TasaQueryURL1").TrimEnd('/') + "/Test/TestCx");

                request.Method = "GET";
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Headers["Access-Control-Allow-Origin"] = "*";
                request.Timeout = GetTimeout();

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        receiveStream = response.GetResponseStream();
                        using (StreamReader readStream = new StreamReader(receiveStream))
                        {
                            // Once the StreamReader owns the stream, disposing the reader also
                            // closes it. Setting the field to null keeps the finally block from
                            // disposing it a second time.
                            receiveStream = null;
                            bool respuesta = false;
                            var respuestaStr = readStream.ReadToEnd();
                            bool.TryParse(respuestaStr, out respuesta);
                            if (respuesta)
                                exitCode = SelnoNixEnum.ExitCodeEnum.OK;
                            else
                                exitCode = SelnoNixEnum.ExitCodeEnum.ConnectionFailed;
                        }
                    }
                }
            }
            catch (Exception)
            {
                exitCode = SelnoNixEnum.ExitCodeEnum.ConnectionFailed;
            }
            finally
            {
                if (receiveStream != null) receiveStream.Dispose();
            }

            return exitCode;
        }

        public static bool PingHost(string nameOrAddress)
        {
            // An empty or whitespace name falls back to a public host. A null argument throws on
            // Trim.
            if (nameOrAddress.Trim().Equals(string.Empty))
                nameOrAddress = "www.google.com";
            bool pingable = false;
            Ping pinger = null;
            // True only for an IPStatus.Success reply, using the default ping timeout.
            // PingException gives false, while other exceptions propagate after the Ping is
            // disposed.
            try
            {
                pinger = new Ping();
                PingReply reply = pinger.Send(nameOrAddress);
                pingable = reply.Status == IPStatus.Success;
            }
            catch (PingException)
            {
                // Discard PingExceptions and return false;
            }
            finally
            {
                if (pinger != null)
                {
                    pinger.Dispose();
                }
            }

            return pingable;
        }

        /// <summary>
        /// Returns a Spanish user message for network-level statuses. Any other status, such as
        /// ProtocolError, gives null, which callers must handle themselves.
        /// </summary>
        public static string ConvertWebException(WebException webException)
        {
        switch (webException.Status)
        {
            case WebExceptionStatus.NameResolutionFailure:
            case WebExceptionStatus.ConnectFailure:
            case WebExceptionStatus.ProxyNameResolutionFailure:
                return "Falló la conexión a internet.";
            case WebExceptionStatus.ReceiveFailure:
                return "Falló respuesta desde los servicios.";
            case WebExceptionStatus.SendFailure:
                return "Falló solicitud de envío.";
            case WebExceptionStatus.RequestCanceled:
                return "Falló solicitud a servicios fue cancelada.";
            case WebExceptionStatus.TrustFailure:
                return "Falló de certificado no pudo ser validado.";
            case WebExceptionStatus.SecureChannelFailure:
                return "Falló conexión usando la conexión SSL.";
            case WebExceptionStatus.Timeout:
                return "Falló recibiendo la respuesta tiempo de espera agotado.";
            default:
                return null;
            }
        }

        /// <summary>
        /// Marks the given response as failed and sets its exit code and message. A null response
        /// throws.
        /// </summary>
        public static void ExceptionError1(AppResponse1 response, string message, int ErrorCode)
        {
            response.Success = false;
            response.ExitCode = ErrorCode;
            response.Message = message;
        }
    }
}
