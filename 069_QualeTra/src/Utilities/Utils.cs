using QualeTra.Enums;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace QualeTra.Utilities
{
    class Utils
    {
        /// <summary>
        /// Excribe un log en la carpeta Logs dentro del directorio de la aplicacion
        /// </summary>
        /// <param name="shortdate">nombre result</param>
        /// <param name="sMessage">mensaje logueado</param>
        /// <param name="active">opcion que indica si escribe el log</param>
        /// <param name="processName">Carpeta donde se escriben los logs</param>
        public static void WriteLog(string sMessage, string shortdate, string processName, bool active = true)
        {
            try
            {
                if (active)
                {
                    string appStartPath = AppDomain.CurrentDomain.BaseDirectory.ToString();
                    appStartPath = appStartPath.TrimEnd('\\') + @"\Log";
                    if (!(Directory.Exists(appStartPath + @"\" + processName + @"\")))
                        Directory.CreateDirectory(appStartPath + @"\" + processName + @"\");
                    StreamWriter logWriter = new StreamWriter(appStartPath + @"\" + processName + @"\Result" + shortdate + ".txt", true);

                    logWriter.WriteLine(sMessage);
                    logWriter.Close();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Crear un archivo
        /// </summary>
        /// <param name="strData">Contenido del archivo</param>
        /// <param name="filePath">Ruta</param>
        /// <param name="fileName">Nombre del archivo</param>
        /// <returns>tipo bool si se creo con exito</returns>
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

                StreamWriter streamWriter = new StreamWriter(path, false);
                streamWriter.Write(strData);
                streamWriter.Close();

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Eliminar un archivo
        /// </summary>
        /// <param name="filePath">Ruta</param>
        /// <param name="fileName">Nombre del archivo</param>
        /// <returns>Tipo bool si se elimino con exito</returns>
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
        /// Crear archivo de trazabilidad en ruta
        /// </summary>
        /// <param name="fileName">nombre de archivo</param>
        /// <param name="filePath">Ruta de archivo</param>
        /// <returns>Tipo StreamWriter</returns>
        public static StreamWriter CreateFileTrace(string fileName, string filePath)
        {
            try
            {
                if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    return null;

                string path = AppDomain.CurrentDomain.BaseDirectory;

                if (!filePath.Trim().Equals(Null.NullString))
                    path = filePath;

                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                path = path.TrimEnd('\\');
                path = string.Format("{0}\\{1}", path, fileName);

                var streamWriter = File.AppendText(path);

                return streamWriter;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Crear archivo de trazabilidad en ruta
        /// </summary>
        /// <param name="oWriter2">Objeto StreamWriter</param>
        /// <param name="strData">Contenido del archivo</param>
        /// <returns>Tipo bool si se escribio con exito</returns>
        public static bool WriteFileTrace(StreamWriter oWriter2, string strData)
        {
            try
            {
                if (oWriter2 == null)
                    return true;

                oWriter2.WriteLine(strData);
                oWriter2.Flush();

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Muestra informacion sobre error ocurrido en aplicacion
        /// </summary>
        /// <param name="title">Titulo del Messagebox</param>
        /// <param name="strMessage">Mensaje mostrar</param>
        /// <param name="type">Tipo de mensaje</param>
        public static void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title = "")
        {
            if (!GetBoxType(type).Equals(""))
                title = (!title.Equals(""))
                            ? " - " + title
                            : "";

            bool show = false;
            string boxTitle = "QualeTra - " + GetBoxType(type) + title;

            if (type == ConnectorEnum.MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages"))
                    show = true;
            }
            else
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == ConnectorEnum.MessageType.Error || type == ConnectorEnum.MessageType.Mandatory)
                    show = true;
            }

            if (show)
            {
                if (type == ConnectorEnum.MessageType.Mandatory)
                    boxTitle = title;

                MessageBox.Show(strMessage, boxTitle);
            }
        }

        /// <summary>
        /// Transforma los webException en Mensajes string, exceptuando ciertos casos
        /// </summary>
        /// <param name="webException">Exception WebException</param>
        /// <returns>Tipo string con el mensaje a visualizar o nulo en caso de tratarse de una excepcion gestionable</returns>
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
        /// Proporciona acceso al tipo de caja de mensajes
        /// </summary>
        /// <param name="boxType">Box type</param>
        /// <returns></returns>
        public static string GetBoxType(ConnectorEnum.MessageType boxType)
        {
            switch (boxType)
            {
                case ConnectorEnum.MessageType.Confirmation:
                    return "Confirmación";
                case ConnectorEnum.MessageType.Warning:
                    return "Advertencia";
                case ConnectorEnum.MessageType.Error:
                    return "Error";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Obtiene el nombre del documento
        /// </summary>
        /// <param name="documentName">Document Name</param>
        /// <returns></returns>
        public static string GetDocumentName(string documentName)
        {
            //codigoSoftware-sucursal-numero

            /* Si documento no contiene "-", tomar los primeros 15 caracteres o todo el contenido si este es inferior a 15. */
            if (!documentName.Contains("-"))
                return documentName.Length > 15 ? documentName.Substring(0, 15) : documentName;
            else
            {
                string[] arrDocumentName = documentName.Split('-');
                try
                {
                    StringBuilder documentKey = new StringBuilder();
                    documentKey.Append(arrDocumentName[0].ToString().Trim());
                    documentKey.Append(CompleteString(arrDocumentName[1].ToString(), 3, '0'));
                    documentKey.Append(CompleteString(arrDocumentName[2].ToString(), 11, '0'));

                    return documentKey.ToString();
                }
                catch (Exception)
                {
                    ShowMsg(string.Format("Error obteniendo nombre de documento: {0}", documentName), ConnectorEnum.MessageType.Debug, "Error");
                    return "";
                }
            }
        }

        /// <summary>
        /// Completa la longitud de un string con "0" delante
        /// </summary>
        /// <param name="value"></param>
        /// <param name="iLength">longitud del string</param>
        /// <param name="chr">Caracter a completar la longitud de cadena</param>
        /// <returns>Objeto tipo string</returns>
        public static string CompleteString(string value, int iLength, char chr)
        {
            value = value.Trim();
            while (value.Length < iLength)
            {
                value = string.Format("{0}{1}", chr.ToString(), value);
            }
            return value;
        }

        /// <summary>
        /// Permite ejecutar aplicacion externa .exe 
        /// </summary>
        /// <param name="fileName">ruta del archivo ejecutable .exe</param>
        /// <param name="args">parametros de ejecucion de la aplicacion externa</param>
        /// <returns>tipo bool si se ejecuto con exito</returns>
        public static bool ExecuteExternalApp(string fileName, string args)
        {
            var startInfo = new ProcessStartInfo
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                FileName = fileName,
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = args
            };

            try
            {
                using (var exeProcess = Process.Start(startInfo))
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
        /// Escribe el detalle de errores de un documento en el archivo de errores y en el archivo ErrorVoucher
        /// </summary>
        /// <param name="DocNumber">Numero del documento</param>
        /// <param name="ErrorDetail">Detalle del error; varios errores separados por "|"</param>
        /// <param name="ErrorSolution">Solucion del error</param>
        /// <param name="Origin">Origen del error</param>
        /// <param name="Data">Datos adicionales</param>
        /// <param name="errorPath">Ruta del archivo de errores</param>
        /// <param name="sourcePath">Ruta del archivo origen</param>
        /// <param name="licenseException">Indica si se escribe tambien el archivo LicenseException</param>
        public void AddMessagesLogFile(string DocNumber, string ErrorDetail, string ErrorSolution, string Origin, string Data, string errorPath, string sourcePath, bool licenseException)
        {
            if (string.IsNullOrEmpty(errorPath))
                return;

            try
            {
                try
                {
                    string fullErrorPath = Path.GetFullPath(errorPath);
                    string errorFolder = Path.GetDirectoryName(errorPath);

                    if (!Directory.Exists(errorFolder))
                        Directory.CreateDirectory(errorFolder);

                    ErrorDetail = RemoveAccentMark(ErrorDetail);
                    ErrorSolution = RemoveAccentMark(ErrorSolution);
                    Origin = RemoveAccentMark(Origin);

                    StreamWriter errorWriter = new StreamWriter(fullErrorPath);
                    if (ErrorDetail.Contains("|"))
                    {
                        string[] details = ErrorDetail.Split('|');
                        foreach (string detail in details)
                            errorWriter.WriteLine(DocNumber.PadRight(25) + detail.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                    }
                    else
                    {
                        errorWriter.WriteLine(DocNumber.PadRight(25) + ErrorDetail.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                    }
                    errorWriter.Close();

                    sourcePath = errorFolder + "\\ErrorVoucher" + sourcePath.Substring(sourcePath.LastIndexOf("\\") + 1);
                    sourcePath = sourcePath.Substring(0, sourcePath.LastIndexOf(".")) + ".txt";

                    StreamWriter voucherWriter = new StreamWriter(sourcePath, true);
                    voucherWriter.WriteLine(ErrorDetail);
                    voucherWriter.Close();

                    if (licenseException)
                    {
                        string licensePath = sourcePath.Replace("ErrorVoucher", "LicenseException");
                        StreamWriter licenseWriter = new StreamWriter(licensePath, true);
                        licenseWriter.WriteLine(ErrorDetail);
                        licenseWriter.Close();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Exception: " + ex.Message);
                }
            }
            finally
            {
                Console.WriteLine("Executing finally block.");
            }
        }

        /// <summary>
        /// Remueve caracteres acentuados
        /// </summary>
        /// <param name="data">Input string</param>
        /// <returns>Returns a string without accent mark</returns>
        public static string RemoveAccentMark(string data)
        {
            if (data != null)
            {
                return data
                    .Replace("á", "a")
                    .Replace("Á", "A")
                    .Replace("é", "e")
                    .Replace("É", "E")
                    .Replace("í", "i")
                    .Replace("Í", "I")
                    .Replace("ó", "o")
                    .Replace("Ó", "O")
                    .Replace("ú", "u")
                    .Replace("Ú", "U")
                    .Replace("|", ".");
            }

            return string.Empty;
        }

        public static string QuitarChar(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char c in s)
                if ((c != 10) && (c != 13) && (c != 9)) sb.Append(c);

            s = sb.ToString();
            return s;
        }

        /// <summary>
        /// Método para reemplazar la cantidad de espacios de una cadena
        /// </summary>
        /// <param name="cadena">Cadena a reemplazar</param>
        /// <returns>Devuelve una cadena con la cantidad de espacios corregido</returns>
        public static string LimpiarEspacios(string cadena)
        {
            while (cadena.Contains("  "))
            {
                cadena = cadena.Replace("  ", " ");
            }
            while (cadena.Contains("\r"))
            {
                cadena = cadena.Replace("\r", "");
            }
            return cadena;
        }
    }
}
