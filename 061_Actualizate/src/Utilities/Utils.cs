/*
 * Helpers for the updater's console run: writing and deleting files, opening and writing the
 * per-run trace, message boxes gated by configuration, Spanish messages for network failures,
 * string padding and cleanup, and marking responses as failed. WriteFile, DeleteFile and
 * CreateFileTrace treat an empty path argument as the application's base directory. The switches
 * read here all go through AppConfigUtils.GetGlobalSettingBoolean, so a missing key counts as
 * false. The file and trace helpers rethrow their exceptions to the caller, while WriteLog and
 * AddMessagesLogFile keep theirs.
 */
using System;
using System.IO;
using System.Web.Script.Serialization;
using System.Text;
using Actualizate.Models;
using Actualizate.Enums;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;

namespace Actualizate.Utilities
{
    /// <summary>
    /// Clase comun de utilidades.
    /// </summary>
    internal class Utils
    {
        #region Log
        /// <summary>
        /// Appends one line to Log\&lt;processName&gt;\Result&lt;shortdate&gt;.txt under the base
        /// directory, creating the folder first. With active false nothing is written, and every
        /// exception is swallowed so logging never interrupts the caller.
        /// </summary>
        public static void WriteLog(string sMessage, string shortdate, string processName, bool active = true)
        {
            try
            {
                if (active)
                {
                    string dir = AppDomain.CurrentDomain.BaseDirectory.ToString();
                    dir = dir.TrimEnd('\\') + "\\Log";

                    if (!Directory.Exists(dir + "\\" + processName + "\\"))
                        Directory.CreateDirectory(dir + "\\" + processName + "\\");

                    StreamWriter oStreamWriter = new StreamWriter(dir + "\\" + processName + "\\Result" + shortdate + ".txt", true);
                    oStreamWriter.WriteLine(sMessage);
                    oStreamWriter.Close();
                }

            }
            catch (Exception) { }
        }
        #endregion

        #region Files
        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;

                // An empty or blank filePath selects the base directory; a null one throws
                // NullReferenceException, which is rethrown.
                if (!filePath.Trim().Equals(Null.NullString))
                    path = filePath;

                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                path = path.TrimEnd('\\');
                // Trailing backslashes are stripped before joining, so D:\out\ and a.txt give
                // D:\out\a.txt. Because append is false, the writer replaces any existing content.
                path = string.Format("{0}\\{1}", path.TrimEnd('\\'), fileName);
                StreamWriter oWriter = new StreamWriter(path, false);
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
        /// Deletes the file whose full path is in filePath, which is where callers pass it. An
        /// empty filePath makes the base directory the target; File.Exists is false for a
        /// directory, so nothing is deleted and true is returned.
        /// </summary>
        public static bool DeleteFile(string filePath, string fileName)
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;

                if (!filePath.Trim().Equals(Null.NullString))
                    path = filePath;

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
        #endregion

        #region Trace
        
        /// <summary>
        /// Opens the trace writer in filePath, or in the base directory when filePath is empty.
        /// With saveTraceInFile true, the file is appended to; otherwise it is created or
        /// overwritten, and Program deletes it at exit. The writer buffers its output, so it must
        /// be closed before the process exits for its lines to reach disk.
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

                    StreamWriter oWriter = File.AppendText(path);

                    return oWriter;
                }
                else
                {
                    string fileN = fileName.Trim();
                    path = string.Format("{0}\\{1}", path.TrimEnd('\\'), fileN);

                    StreamWriter oWriter = new StreamWriter(path);

                    return oWriter;
                }

               
 
            }
            catch (Exception)
            {
                throw;
            }

        }
        
       /// <summary>
       /// Writes one line to a writer from CreateFileTrace. On a closed writer this throws
       /// ObjectDisposedException, which is rethrown.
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
        #endregion

        #region Messages

        /// <summary>
        /// Debug messages appear only when ShowDebugMessages is true, Error and Mandatory always,
        /// and other types only when ShowAllMessages is true. Example: Warning with title X gives
        /// the caption Actualizate - Advertencia - X, and Debug with title Error gives Actualizate
        /// - Error.
        /// </summary>
        public static void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title = "")
        {
            if (!GetBoxType(type).Equals(""))
                title = title.Equals("") ? "" : " - " + title;
            bool show = false;
            string boxType = "Actualizate - " + GetBoxType(type) + title;

            if (type == ConnectorEnum.MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages"))
                    show = true;
            }
            else
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") == true || type == ConnectorEnum.MessageType.Error || type == ConnectorEnum.MessageType.Mandatory)
                    show = true;
            }

            if (show)
            {
                // Mandatory messages use the bare title as caption, which is empty when no title
                // is passed.
                if (type == ConnectorEnum.MessageType.Mandatory)
                    boxType = title;
                
                // MessageBox.Show blocks until the user closes the box, so a run with debug
                // messages enabled stops at each one.
                MessageBox.Show(strMessage, boxType);
            }
        }

        /// <summary>
        /// Maps connectivity-related WebException statuses to Spanish user messages; any other
        /// status returns null, which callers must handle.
        /// </summary>
        public static string ConvertWebException(WebException webException)
        {
            switch (webException.Status)
            {
                case WebExceptionStatus.NameResolutionFailure:
                case WebExceptionStatus.ConnectFailure:
                case WebExceptionStatus.ProxyNameResolutionFailure:
                    {
                        return "Falló la conexión a internet.";
                    }
                case WebExceptionStatus.ReceiveFailure:
                    {
                        return "Falló respuesta desde los servicios.";
                    }
                case WebExceptionStatus.SendFailure:
                    {
                        return "Falló solicitud de envío.";
                    }
                case WebExceptionStatus.RequestCanceled:
                    {
                        return "Falló solicitud a servicios fue cancelada.";
                    }
                case WebExceptionStatus.TrustFailure:
                    {
                        return "Falló de certificado no pudo ser validado.";
                    }
                case WebExceptionStatus.SecureChannelFailure:
                    {
                        return "Falló conexión usando la conexión SSL.";
                    }
                case WebExceptionStatus.Timeout:
                    {
                        return "Falló recibiendo la respuesta tiempo de espera agotado.";
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the Spanish caption for Confirmation, Warning and Error and an empty string for
        /// any other type; ShowMsg uses the empty string to decide whether to add a dash separator
        /// before the title.
        /// </summary>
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
            }
            return "";
        }
        #endregion

        #region functions

        /// <summary>
        /// A name without '-' and longer than 15 characters is cut to its first 15. Otherwise, the
        /// first three dash-separated parts are joined, with the second zero-padded to 3 and the
        /// third to 11. Example: F001-1-123 gives F001 + 001 + 00000000123. Fewer than three parts
        /// throws inside the try, shows a debug message and returns an empty string; parts after
        /// the third are ignored.
        /// </summary>
        public static string GetDocumentName(string documentName)
        {
            if (!documentName.Contains("-") && documentName.Length > 15)
                return documentName.Substring(0, 15);

            string[] parse = documentName.Split('-');
            try
            {
                StringBuilder sDocumentName = new StringBuilder();
                sDocumentName.Append(parse[0].ToString().Trim());
                sDocumentName.Append(CompleteString(parse[1].ToString(), 3, '0'));
                sDocumentName.Append(CompleteString(parse[2].ToString(), 11, '0'));

                return sDocumentName.ToString();
            }
            catch (Exception ex)
            {
                Utils.ShowMsg("Error obteniendo nombre de documento: " + documentName, ConnectorEnum.MessageType.Debug, "Error");
                return "";
            }
        }

        /// <summary>
        /// Trims the value and left-pads it with chr up to iLength, returning longer values whole:
        /// 7 with length 3 becomes 007, while 12345 stays 12345.
        /// </summary>
        public static string CompleteString(string value, int iLength, char chr)
        {
            value = value.Trim();
            while (value.Length < iLength)
            {
                value = chr.ToString() + value;
            }
            return value;
        }

        /// <summary>
        /// Runs the program hidden and waits with no time limit for it to exit. True means it
        /// started and exited, whatever its exit code; false means starting it threw.
        /// </summary>
        public static bool ExecuteExternalApp(string fileName, string args)
        {
            var processInfo = new ProcessStartInfo
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                FileName = fileName,
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = args
            };

            try
            {
                using (var process = Process.Start(processInfo))
                {
                    process.WaitForExit();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the error to errorPath as fixed-width columns and appends the detail to an
        /// ErrorVoucher text file in the same folder, plus a LicenseException copy when
        /// licenseException is true. An empty errorPath does nothing.
        /// </summary>
        public void AddMessagesLogFile(string DocNumber, string ErrorDetail, string ErrorSolution, string Origin, string Data, string errorPath, string sourcePath, bool licenseException)
        {
            if (string.IsNullOrEmpty(errorPath))
                return;

            try
            {
                string fileName = Path.GetFileNameWithoutExtension(errorPath);
                string directoryPath = Path.GetFullPath(errorPath);
                string pathFile = Path.GetDirectoryName(errorPath);

                if (!Directory.Exists(pathFile))
                {
                    DirectoryInfo di = Directory.CreateDirectory(pathFile);
                }

                ErrorDetail = RemoveAccentMark(ErrorDetail);
                ErrorSolution = RemoveAccentMark(ErrorSolution);
                Origin = RemoveAccentMark(Origin);

                // Opened without append, so each call replaces the error log's previous content.
                StreamWriter oWriterLogError = new StreamWriter(directoryPath);

                if (ErrorDetail.Contains("|"))
                {
                    string[] errorsDetail = ErrorDetail.Split('|');
                    foreach (string error in errorsDetail)
                        oWriterLogError.WriteLine(DocNumber.PadRight(25) + error.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                }
                else
                {
                    // Columns are padded to 25, 500, 500 and 50 characters; PadRight never
                    // truncates, so a longer value shifts every column after it.
                    oWriterLogError.WriteLine(DocNumber.PadRight(25) + ErrorDetail.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                }

                oWriterLogError.Close();

                // Takes the source file name after the last backslash, prefixes it with
                // ErrorVoucher, places it in the error log's folder and replaces its extension
                // with .txt. Example: errorPath D:\logs\err.txt and source D:\in\F001.xml give
                // D:\logs\ErrorVoucherF001.txt.
                sourcePath = pathFile + @"\ErrorVoucher" + sourcePath.Substring(sourcePath.LastIndexOf(@"\") + 1);
                sourcePath = sourcePath.Substring(0, sourcePath.LastIndexOf(".")) + ".txt";

                // Unlike the error log, this file is appended to across calls.
                StreamWriter ManageTxt = new StreamWriter(sourcePath, true);

                ManageTxt.WriteLine(ErrorDetail);
                ManageTxt.Close();


                if (licenseException)
                {
                    string licenseSourcePath = sourcePath.Replace("ErrorVoucher", "LicenseException");

                    StreamWriter ManageLicnseTxt = new StreamWriter(licenseSourcePath, true);

                    ManageLicnseTxt.WriteLine(ErrorDetail);
                    ManageLicnseTxt.Close();
                }

            }
            catch (Exception e)
            {
                // Failures are only printed to the console, not rethrown, so callers cannot tell
                // whether the files were written.
                Console.WriteLine("Exception: " + e.Message);
            }
            finally
            {
                Console.WriteLine("Executing finally block.");
            }
        }

        /// <summary>
        /// Replaces only the acute-accented vowels, and '|' with '.'; other characters such as ñ
        /// are kept, and null yields an empty string. Example: Versión|nueva becomes Version.nueva.
        /// </summary>
        public static string RemoveAccentMark (string data)
        {
            if (data != null)
                return data.Replace("á", "a").Replace("Á", "A")
                    .Replace("é", "e").Replace("É", "E")
                    .Replace("í", "i").Replace("Í", "I")
                    .Replace("ó", "o").Replace("Ó", "O")
                    .Replace("ú", "u").Replace("Ú", "U")
                    .Replace("|", ".");
            else
                return string.Empty;
        }

        #region Limpiar String

        /// <summary>
        /// Se eliminan los saltos de línea, retornos de carro y tabulaciones
        /// </summary>
        /// <param name="s">Cadena de entrada</param>
        /// <returns></returns>
        public  static string QuitarChar(string s)
        {
            // A null input throws NullReferenceException here. Example: a\tb\r\n gives ab.
            StringBuilder sb = new StringBuilder(s.Length);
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
        /// Quitar espacios innecesarios
        /// </summary>
        /// <param name="cadena">Cadena de entrada</param>
        /// <returns></returns>
        public static string LimpiarEspacios(string cadena)
        {
            // Repeated replacing collapses any run of spaces to one: four spaces become two, then
            // one. Tabs and line feeds stay; only carriage returns are removed.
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

        #endregion Limpiar String
        #endregion

        #region Exceptions
        /// <summary>
        /// Marks the response as failed with the given exit code and message; for AppResponse1,
        /// Program.ErrorPrograma later writes that message and exits with that code.
        /// </summary>
        public static void ExceptionError1(AppResponse1 response, string message, int ErrorCode)
        {
            response.Success = false;
            response.ExitCode = ErrorCode;
            response.Message = message;
        }

        public static void ExceptionError2(AppResponse2 response, string message, int ErrorCode)
        {
            response.Success = false;
            response.ExitCode = ErrorCode;
            response.Message = message;
        }
        #endregion
    }
}
