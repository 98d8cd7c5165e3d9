using System;
using System.Linq;
using System.Text;
using TorleRio.Enums;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using TorleRio.Models;

namespace TorleRio.Utilities
{
    class Utils
    {

        /// <summary>
        /// Escribe en un archivo la cadena en la ruta dada
        /// </summary>
        /// <param name="strData">Cadena a escribir en el archivo</param>
        /// <param name="filePath">Ruta donde se desea escribir el archivo</param>
        /// <param name="fileName">Nombre del archivo a escribir</param>
        /// <returns>Retorna el valor booleano true </returns>
        /// <exception cref="System.Exception">Cuando ocurre algún problema es retornado por la función, el error puede ser de acceso a la ruta o de sintaxis de la cadena</exception>
        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            try
            {
                // With an empty or blank filePath the file goes next to the executable. A null
                // filePath throws on Trim.
                string strRuta = AppDomain.CurrentDomain.BaseDirectory; // ruta del ejecutable
                // si existe ruta en parámetro se reemplaza ruta ejecutable por ruta en parámetro
                if (!filePath.Trim().Equals(Null.NullString))
                    strRuta = filePath;

                if (!Directory.Exists(strRuta))                             //valida si existe ruta de archivo de salida
                    Directory.CreateDirectory(strRuta);                      //si no existe la crea
                // The trailing backslash is trimmed before joining, so "C:\out\" and "C:\out" both
                // give "C:\out\name".
                strRuta = strRuta.TrimEnd('\\');
                strRuta = string.Format("{0}\\{1}", strRuta.TrimEnd('\\'), fileName);  // concatena el nombre del archivo a la ruta.

                // The second argument false overwrites any existing file rather than appending to
                // it.
                StreamWriter oWriter = new StreamWriter(strRuta, false);                              // objeto para escritura de archivo
                oWriter.Write(strData);
                oWriter.Close();

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Borra archivo de la ruta Dada
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool DeleteFile(string filePath, string fileName = "")
        {
            try
            {
                // filePath is treated as the full path of the file to delete; fileName is never
                // used. Callers pass the full path first and an empty string second.
                string strRuta = AppDomain.CurrentDomain.BaseDirectory; // ruta del ejecutable

                if (!filePath.Trim().Equals(Null.NullString))          // si existe ruta en parámetro se reemplaza ruta ejecutable por ruta en parámetro
                    strRuta = filePath;

                // File.Exists(BaseDirectory) is false, so an empty filePath deletes nothing.
                if (File.Exists(strRuta))
                {
                    File.Delete(strRuta);
                }

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Crea o adiciona un archivo en la ruta especificada
        /// </summary>
        /// <param name="fileName">Nombre del archivo o documento de trace </param>
        /// <param name="filePath">Ruta Donde se desea crear el archivo o el trace</param>
        /// <returns></returns>
        public static StreamWriter CreateFileTrace(string fileName, string filePath)
        {
            try
            {
                string strRuta = AppDomain.CurrentDomain.BaseDirectory; // ruta del ejecutable
                // si existe ruta en parámetro se reemplaza ruta ejecutable por ruta en parámetro
                if (!filePath.Trim().Equals(Null.NullString))
                    strRuta = filePath;

                if (!Directory.Exists(strRuta))                             //valida si existe ruta de archivo de salida
                    Directory.CreateDirectory(strRuta);                      //si no existe la crea

                strRuta = strRuta.TrimEnd('\\');
                StreamWriter oWriter2;

                // When saveTraceInFile is on, each run appends to the file. Otherwise the file is
                // truncated and is expected to be deleted at exit.
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    strRuta = string.Format("{0}\\{1}", strRuta.TrimEnd('\\'), fileName);  // concatena el nombre del archivo a la ruta.
                    oWriter2 = File.AppendText(strRuta);
                    return oWriter2;
                }
                else
                {
                    string filenameX = fileName.Trim();
                    strRuta = string.Format("{0}\\{1}", strRuta.TrimEnd('\\'), filenameX);  // concatena el nombre del archivo a la ruta.
                    // The caller owns the returned writer and must close it. Nothing is written to
                    // disk until it is flushed or closed.
                    return new StreamWriter(strRuta);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Escribe en un archivo la cadena en la ruta dada
        /// </summary>
        /// <param name="oWriter2">Objeto de tipo WriteStream, donde escribira los datos del trace</param>
        /// <param name="strData">Cadena a escribir en el archivo</param>
        /// <returns>Retorna el valor booleano true </returns>
        /// <exception cref="System.Exception">Cuando ocurre algún problema es retornado por la función, el error puede ser de acceso a la ruta o de sintaxis de la cadena</exception>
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
        /// Este método se encarga de mostrar los mensajes correspondientes segun el tipo
        /// </summary>
        /// <param name="strMessage">Mensaje que se quiere mostrar</param>
        /// <param name="title">Título que se mostrará en el mensaje</param>
        /// <param name="type">Tipo de mensaje: Error, ERROR o Advertencia, WARNING</param>
        public static void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title = "")
        {
            // Only typed boxes (Confirmation, Warning, Error) get " - " before a custom title.
            if (!GetBoxType(type).Equals(""))
                title = !title.Equals("") ? " - " + title : "";

            bool showMessage = false;

            string strTitle = "TorleRio - " + GetBoxType(type) + title;
            // Debug messages show only with ShowDebugMessages. Error and Mandatory always show.
            // Everything else needs ShowAllMessages.
            if (type == ConnectorEnum.MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages"))
                    showMessage = true;
            }
            else
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == ConnectorEnum.MessageType.Error || type == ConnectorEnum.MessageType.Mandatory)
                    showMessage = true;
            }
            if (showMessage)
            {
                // Mandatory has no type label, so its title is the bare custom title without the
                // "TorleRio - " prefix.
                if (type == ConnectorEnum.MessageType.Mandatory)
                    strTitle = title;

                MessageBox.Show(strMessage, strTitle);
            }
        }

        /// <summary>
        /// Obtiene el titulo de un messagebox dependiendo del tipo mandado por parámetros
        /// </summary>
        /// <param name="boxType">Tipo de mensaje: Error, ERROR o Advertencia, WARNING</param>
        /// <returns>Titulo del messagebox</returns>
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
                default: return "";
            }
        }

        public static string GetDocumentName(string documentName)
        {
            // A name with no dash and more than 15 characters is cut to 15. A name with no dash
            // and 15 characters or fewer fails at parts[1] and returns "".
            if (!documentName.Contains("-") && documentName.Length > 15)
                return documentName.Substring(0, 15);

            // Builds prefix + 3-digit part + 11-digit part. "FV-1-25" gives "FV00100000000025".
            // Fewer than three parts gives "", and parts beyond the third are dropped.
            string[] parts = documentName.Split('-');
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(parts[0].ToString().Trim());
                sb.Append(CompleteString(parts[1].ToString(), 3, '0'));
                sb.Append(CompleteString(parts[2].ToString(), 11, '0'));

                return sb.ToString();
            }
            catch (Exception)
            {
                ShowMsg(string.Format("Error obteniendo nombre de documento: {0}", documentName), ConnectorEnum.MessageType.Debug, "Error");
                return "";
            }
        }

        /// <summary>
        /// Completa una cadena con ceros a la izquierda.
        /// </summary>
        /// <param name="value">valor a completar</param>
        /// <param name="iLength">Tamaño final de la cadena</param>
        /// <param name="chr">Carácter que será usado para rellenar.</param>
        /// <returns>Retorna una cadena con el tamaño indicado</returns>
        public static string CompleteString(string value, int iLength, char chr)
        {
            value = value.Trim();
            // Only pads on the left. A value longer than iLength is returned untruncated, so
            // "12345" with length 3 stays "12345".
            while (value.Length < iLength)
                value = string.Format("{0}{1}", chr.ToString(), value);

            return value;
        }

        /// <summary>
        /// Ejecuta un archivo externo y espera a que termine su proceso.
        /// </summary>
        /// <param name="fileName">Nombre del archivo a ejecutar.</param>
        /// <param name="args">parametros a pasar al ejecutar</param>
        /// <returns>True si la ejecución fue satisfactoria, de lo contrario false.</returns>
        public static bool ExecuteExternalApp(string fileName, string args)
        {
            ProcessStartInfo startinfo = new ProcessStartInfo()
            {
                CreateNoWindow = false,
                UseShellExecute = false,
                FileName = fileName,
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = args
            };

            try
            {
                // Blocks until the child exits. Its exit code is not checked, so true means only
                // that the process started and ended.
                using (Process process = Process.Start(startinfo))
                {
                    process.WaitForExit();
                }
                return true;
            }
            catch { return false; }

        }

        public void AddMessagesLogFile(string DocNumber, string ErrorDetail, string ErrorSolution, string Origin, string Data, string errorPath, string sourcePath, bool licenseException)
        {
            // With no error path, nothing is logged at all, including the ErrorVoucher file.
            if (string.IsNullOrEmpty(errorPath))
                return;

            try
            {
                string NombreArchivo = Path.GetFileNameWithoutExtension(errorPath);
                string Archivo = Path.GetFullPath(errorPath);
                string RutaDestino = Path.GetDirectoryName(errorPath);
                StreamWriter file;

                if (!Directory.Exists(RutaDestino))
                {
                    DirectoryInfo di = Directory.CreateDirectory(RutaDestino);
                }

                // RemoveAccentMark also turns '|' into '.', so after this step the Contains("|")
                // branch below never splits.
                ErrorDetail = RemoveAccentMark(ErrorDetail);
                ErrorSolution = RemoveAccentMark(ErrorSolution);
                Origin = RemoveAccentMark(Origin);

                // Overwrites errorPath on every call. One row per '|'-separated detail, with
                // fixed-width columns of 25, 500, 500 and 50 followed by Data.
                file = new StreamWriter(Archivo);
                if (ErrorDetail.Contains("|"))
                {
                    var arrayOfErrors = ErrorDetail.Split(new[] { '|' });
                    foreach (var errorDetail in arrayOfErrors)
                        file.WriteLine(DocNumber.PadRight(25)
                            + errorDetail.PadRight(500)
                            + ErrorSolution.PadRight(500)
                            + Origin.PadRight(50)
                            + Data
                            );

                }
                else
                {
                    file.WriteLine(DocNumber.PadRight(25)
                        + ErrorDetail.PadRight(500)
                        + ErrorSolution.PadRight(500)
                        + Origin.PadRight(50)
                        + Data
                        );
                }
                file.Close();

                // The voucher file name comes from sourcePath. "C:\in\doc.xml" gives
                // "<errorDir>\ErrorVouchersdoc.txt", and that file is appended to. A sourcePath
                // with no '.' throws.
                sourcePath = RutaDestino + "\\ErrorVoucher" + sourcePath.Substring(sourcePath.LastIndexOf("\\") + 1);
                sourcePath = sourcePath.Substring(0, sourcePath.LastIndexOf(".")) + ".txt";
                StreamWriter sw = new StreamWriter(sourcePath, true);
                sw.WriteLine(ErrorDetail);
                sw.Close();

                if (licenseException)
                {
                    // The license log is the same path with "ErrorVoucher" replaced by
                    // "LicenseException".
                    var path = sourcePath.Replace("ErrorVoucher", "LicenseException");
                    StreamWriter swError = new StreamWriter(path, true);
                    swError.WriteLine(ErrorDetail);
                    swError.Close();
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to the console and never reach the caller.
                System.Console.WriteLine("Exception: " + ex.Message);
            }
            finally
            {
                System.Console.WriteLine("Executing finally block.");
            }
        }

        public static string RemoveAccentMark(string data)
        {
            // Only Spanish acute vowels are mapped. Characters such as ñ or ü pass through. Null
            // becomes empty.
            if (data != null)
                return data.Replace("á", "a").Replace("Á", "A").Replace("é", "e")
                    .Replace("É", "E").Replace("í", "i").Replace("Í", "I")
                    .Replace("ó", "o").Replace("Ó", "O")
                    .Replace("ú", "u").Replace("Ú", "U").Replace("|", ".");
            else
                return string.Empty;
        }

        public static string QuitarChar(string s)
        {
            StringBuilder buffer = new StringBuilder(s.Length);
            foreach (char ch in s)
            {
                switch (ch)
                {
                    case '\n':
                    case '\r':
                    case '\t':
                        break;
                    default:
                        buffer.Append(ch);
                        break;
                }
            }

            return s = buffer.ToString();
        }

        public static string LimpiarEspacios(string cadena)
        {
            // Collapses runs of spaces one pass at a time until single spaces remain, then removes
            // carriage returns. Newlines are kept.
            while (cadena.Contains("  ") == true)
            {
                cadena = cadena.Replace("  ", " ");
            }
            while (cadena.Contains("\r") == true)
            {
                cadena = cadena.Replace("\r", "");
            }
            return cadena;
        }

        /// <summary>
        /// Marks the response as failed. The caller's exit path then uses ExitCode as the process
        /// exit code.
        /// </summary>
        public static void ExceptionError1(AppResponse1 response, string message, int ErrorCode)
        {
            response.Success = false;
            response.ExitCode = ErrorCode;
            response.Message = message;
            return;
        }
    }
}
