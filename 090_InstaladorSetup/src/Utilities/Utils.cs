/*
 * Gathers the installer's helpers for files, message boxes and string formatting. ShowMsg and
 * CreateFileTrace read appSettings flags through AppConfigUtils, so what appears on screen, and
 * whether a trace file is appended to or overwritten, depend on configuration. WriteFile,
 * DeleteFile and CreateFileTrace share one rule: a blank filePath falls back to the application
 * base directory, and the name is joined to it with a backslash. The remaining helpers normalise
 * text for fixed-width logs and document names, or run an external process and wait for it.
 */
using InstaladorSetup.Enums;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using static InstaladorSetup.Enums.InstaladorEnum;

namespace InstaladorSetup.Utilities
{
    class Utils
    {
        // Write a trace in a LOG file
        public static void WriteLog(string sMessage, string shortdate, string processName, bool active = true)
        {
            try
            {
                if (active)
                {
                    // Logs land in <base directory>\Log\<processName>\Result<shortdate>.txt and
                    // are appended to, so one file collects every message that shares a shortdate
                    // value.
                    string logpatch = AppDomain.CurrentDomain.BaseDirectory.ToString();
                    logpatch = logpatch.TrimEnd('\\') + "\\Log";
                    if (!Directory.Exists(logpatch + "\\" + processName + "\\")) Directory.CreateDirectory(logpatch + "\\" + processName + "\\");
                    StreamWriter oWriter2 = new StreamWriter(logpatch + "\\" + processName + @"\Result" + shortdate + ".txt", true);
                    oWriter2.WriteLine(sMessage);
                    oWriter2.Close();
                }
            }
            catch (Exception)  // Exit if the clue is in use
            {
                // Any failure, such as the file being held by another writer, silently drops the
                // message, so logging never throws to the caller.
                return;
            }
        }

        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            try
            {
                string fileLocation = AppDomain.CurrentDomain.BaseDirectory;

                // A filePath that is empty or only spaces keeps the base directory; a null
                // filePath throws here, and the catch rethrows it.
                if (!filePath.Trim().Equals(Null.NullString))
                    fileLocation = filePath;

                if (!Directory.Exists(fileLocation))
                    Directory.CreateDirectory(fileLocation);

                fileLocation = fileLocation.TrimEnd('\\');
                // Example: filePath "C:\Temp\" and fileName "a.txt" give "C:\Temp\a.txt"; the file
                // is overwritten, not appended to.
                fileLocation = string.Format("{0}\\{1}", fileLocation.TrimEnd('\\'), fileName);

                StreamWriter oWriter = new StreamWriter(fileLocation, false);
                oWriter.Write(strData);
                oWriter.Close();
                return true;
            }
            catch (Exception)// Exit if the clue is in use
            {
                throw;
            }
        }

        public static bool DeleteFile(string filePath, string fileName)
        {
            try
            {
                string fileLocation = AppDomain.CurrentDomain.BaseDirectory;

                if (!filePath.Trim().Equals(Null.NullString))
                    fileLocation = filePath;

                // fileName is joined to the folder, as in WriteFile, before checking and deleting;
                // a blank fileName means filePath already names the file itself.
                if (!String.IsNullOrWhiteSpace(fileName))
                    fileLocation = string.Format("{0}\\{1}", fileLocation.TrimEnd('\\'), fileName);
                // Returns true whether or not the file was there; failures surface as exceptions
                // rather than as false.
                if (File.Exists(fileLocation))  //  if the file exists 
                {
                    File.Delete(fileLocation);
                }
                return true;
            }
            catch (Exception)// Exit if the clue is in use
            {
                throw;
            }
        }

        // Create a file to put in events or / and erros 
        public static StreamWriter CreateFileTrace(string fileName, string filePath)
        {
            try
            {
                string fileLocation = AppDomain.CurrentDomain.BaseDirectory;

                if (!filePath.Trim().Equals(Null.NullString))
                    fileLocation = filePath;

                if (!Directory.Exists(fileLocation))
                    Directory.CreateDirectory(fileLocation);

                fileLocation = fileLocation.TrimEnd('\\');
                StreamWriter oWriter;

                // With saveTraceInFile true, the file is opened for appending so earlier traces
                // survive. When the key is false, missing or unreadable, the else branch trims
                // fileName and creates a writer that overwrites the file. The caller owns the
                // returned writer and must close it.
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    fileLocation = string.Format("{0}\\{1}", fileLocation.TrimEnd('\\'), fileName);
                    oWriter = System.IO.File.AppendText(fileLocation);    // Create a file and opened for writing
                    return oWriter;
                }
                else
                {
                    string fileName2 = fileName.Trim(); ;
                    fileLocation = string.Format("{0}\\{1}", fileLocation.TrimEnd('\\'), fileName2);
                    StreamWriter oWriter2 = new StreamWriter(fileLocation);
                    return oWriter2;
                }
            }
            catch (Exception)// Exit if the clue is in use
            {
                throw;
            }
        }

        public static bool WriteFileTrace(StreamWriter oWriter2, string strData)
        {
            try
            {
                // Writes one line through the caller's writer without flushing; the text reaches
                // disk when that writer is flushed or closed.
                oWriter2.WriteLine(strData);   // Write the header line
                return true;
            }
            catch (Exception)// Exit if the clue is in use
            {
                throw;
            }
        }

        public static void ShowMsg(string strMessage, MessageType type, string title = "")
        {
            // The " - " separator is added only for Confirmation, Warning and Error, whose box
            // type is non-empty. For example, Warning with title "Red" shows "InstaladorSetup -
            // Advertencia - Red".
            if (!GetBoxType(type).Equals(""))
                title = title.Equals("") ? "" : (" - " + title);

            bool bShow = false; //Define si el mensaje debe mostrarse o no
            string title2 = "InstaladorSetup - " + GetBoxType(type) + title;
            // Debug messages appear only when ShowDebugMessages is true. Other types appear when
            // ShowAllMessages is true, and Error and Mandatory appear regardless. Program.Main
            // reports each step as Debug, so its trace is visible only with that flag set.
            if (type == MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages")) //TRUE cuando se debe mostrar en pantalla los mensajes de depuracion
                    bShow = true;
            }
            else
            {
                if ((AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == MessageType.Error) || type == MessageType.Mandatory)
                    bShow = true;
            }

            if (bShow)
            {
                // Mandatory messages drop the "InstaladorSetup - " prefix and use the caller's
                // title unchanged, since GetBoxType adds no separator for them.
                if (type == MessageType.Mandatory)
                    title2 = title;
                MessageBox.Show(strMessage, title2);
            }
        }

        public static string ConvertWebException(WebException webException)
        {
            // Maps a network failure status to a Spanish user message; any other status, including
            // ProtocolError, returns null, so callers need their own fallback text.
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

        public static string GetBoxType(MessageType boxType)
        {
            switch (boxType)
            {
                case MessageType.Confirmation:
                    return "Confirmación";
                case MessageType.Warning:
                    return "Advertencia";
                case MessageType.Error:
                    return "Error";
                default:
                    return "";
            }
        }

        public static string GetDocumentName(string documentName)
        {
            // A name without '-' that is longer than 15 characters is cut to its first 15
            // characters.
            if (!documentName.Contains("-") && documentName.Length > 15)
                return documentName.Substring(0, 15);
            else
            {
                // Otherwise the name is read as dash-separated parts, of which only the first
                // three are used: "F1-7-345" becomes "F1" + "007" + "00000000345". Fewer than
                // three parts, including a short name without any dash, raise an index error,
                // which is caught and returns "".
                string[] name = documentName.Split('-');

                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(name[0].ToString().Trim());
                    sb.Append(CompleteString(name[1].ToString(), 3, '0'));
                    sb.Append(CompleteString(name[2].ToString(), 11, '0'));
                    return sb.ToString();
                }
                catch (Exception)
                {
                    Utils.ShowMsg(string.Format("Error obteniendo nombre de documento: {0}", documentName), MessageType.Debug, "Error");
                    return "";
                }
            }
        }

        public static string CompleteString(string value, int iLength, char chr)
        {
            value = value.Trim();
            // Left-pads the trimmed value with chr up to iLength, e.g. ("42", 5, '0') gives
            // "00042"; a value already longer is returned unchanged, not truncated.
            while (value.Length < iLength)
                value = string.Format("{0}{1}", chr.ToString(), value);
            return value;
        }

        public static bool ExecuteExternalApp(string fileName, string args)
        {
            ProcessStartInfo _ProcessInfo = new ProcessStartInfo()
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                FileName = fileName,
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = args
            };

            try
            {
                // Blocks until the process exits. true means only that it started and finished,
                // since the exit code is not read; any start failure, such as a missing file,
                // gives false.
                using (Process _Process = Process.Start(_ProcessInfo))
                {
                    _Process.WaitForExit();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Overwrites errorPath with the error record, then appends the detail to an ErrorVoucher
        /// file beside it, and to a LicenseException file when licenseException is set. A null or
        /// empty errorPath skips all output.
        /// </summary>
        public void AddMessagesLogFile(string DocNumber,
            string ErrorDetail,
            string ErrorSolution,
            string Origin,
            string Data,
            string errorPath,
            string sourcePath,
            bool licenseException)
        {
            if (string.IsNullOrEmpty(errorPath))
                return;

            try
            {
                string fileName = Path.GetFileNameWithoutExtension(errorPath);
                string fullPath = Path.GetFullPath(errorPath);
                string folderPath = Path.GetDirectoryName(errorPath);

                if (!Directory.Exists(folderPath))
                {
                    DirectoryInfo folderPathInfo = Directory.CreateDirectory(folderPath);
                }

                ErrorDetail = RemoveAccentMark(ErrorDetail);
                ErrorSolution = RemoveAccentMark(ErrorSolution);
                Origin = RemoveAccentMark(Origin);

                StreamWriter outfile = new StreamWriter(fullPath);

                if (ErrorDetail.Contains("|"))
                {
                    string[] detail = ErrorDetail.Split('|');

                    foreach (string error in detail)
                        outfile.WriteLine(DocNumber.PadRight(25)
                                + error.PadRight(500)
                                + ErrorSolution.PadRight(500)
                                + Origin.PadRight(50)
                                + Data);
                }
                else
                {
                    // Each record is one fixed-width line: document number in 25 columns, detail
                    // and solution in 500 each, origin in 50, then the raw data. PadRight never
                    // truncates, so longer values shift the later columns.
                    outfile.WriteLine(DocNumber.PadRight(25)
                                + ErrorDetail.PadRight(500)
                                + ErrorSolution.PadRight(500)
                                + Origin.PadRight(50)
                                + Data);
                }

                outfile.Close();

                // Example: errorPath "C:\Err\e.txt" and sourcePath "C:\In\doc1.xml" give
                // "C:\Err\ErrorVoucherdoc1.txt". A sourcePath without any '.' throws here and is
                // caught below, after errorPath has already been written.
                sourcePath = folderPath + "\\ErrorVoucher" + sourcePath.Substring(sourcePath.LastIndexOf("\\") + 1);
                sourcePath = sourcePath.Substring(0, sourcePath.LastIndexOf(".")) + ".txt";
                StreamWriter sourcefile = new StreamWriter(sourcePath, true);
                sourcefile.WriteLine(ErrorDetail);
                sourcefile.Close();

                if (licenseException)
                {
                    string exceptionpath = sourcePath.Replace("ErrorVoucher", "LicenseException");
                    StreamWriter exceptionfile = new StreamWriter(exceptionpath, true);
                    exceptionfile.WriteLine(ErrorDetail);
                    exceptionfile.Close();
                }
            }
            catch (Exception e)
            {
                // Failures are only printed to the console, so the caller cannot tell which files
                // were written; the finally block prints on every call.
                Console.WriteLine("Exception: " + e.Message);
            }
            finally
            {
                Console.WriteLine("Executing finally block.");
            }
        }

        public static string RemoveAccentMark(string data)
        {
            // A null input yields ""; only acute vowels are replaced, so ñ and ü pass through
            // unchanged.
            return data == null ? string.Empty : data.Replace("á", "a")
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
        public static string QuitarChar(string s)
        {
            // Drops every newline, carriage return and tab without putting a space in their place,
            // e.g. "a\r\nb" becomes "ab".
            System.Text.StringBuilder sb = new System.Text.StringBuilder(s.Length);
            foreach (char c in s)
            {
                switch (c)
                {
                    case '\n':
                    case '\r':
                    case '\t':
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            s = sb.ToString();
            return s;
        }
        public static string LimpiarEspacios(string cadena)
        {
            // Reemplazamos los espacios en blanco consecutivos
            // por un espacio sencillo.
            while (cadena.Contains("  "))
            {
                // Repeats until no double space remains, so four spaces collapse to one. Tabs and
                // '\n' are left in place; only '\r' is removed below.
                cadena = cadena.Replace("  ", " ");
            }

            // Quitamos los saltos de línea.
            while (cadena.Contains("\r"))
            {
                cadena = cadena.Replace("\r", "");
            }

            return cadena;
        }
    }
}
