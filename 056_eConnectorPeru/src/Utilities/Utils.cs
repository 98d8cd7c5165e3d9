/*
 * Helpers for the connector's file output and messages to the user. They write day-stamped process
 * logs, overwrite or delete files in a given folder or the application folder, and open trace
 * writers. Message boxes are shown or hidden by appSettings switches, and every message can also
 * be traced to a daily file. Error reports are written as fixed-width lines with per-voucher error
 * files beside them. ShowMsg and CreateFileTrace both depend on the saveTraceInFile setting read
 * through AppConfigUtils.
 */
#region Using
using System;
using System.IO;
using System.Windows.Forms;
using eConnectorPeru.Enums;
using eConnectorPeru.Models;
#endregion

namespace eConnectorPeru.Utilities
{
    /// <summary>
    /// Funciones de archivos, registro y mensajes del conector.
    /// </summary>
    class Utils
    {
        /// <summary>
        /// Appends one line to Log\&lt;processName&gt;\Result&lt;shortdate&gt;.txt under the
        /// application folder and creates the folders on first use. With active false it does
        /// nothing, and every exception is swallowed, so logging never reaches the caller.
        /// </summary>
        public static void WriteLog(string sMessage, string shortdate, string processName, bool active = true)
        {
            try
            {
                if (active)
                {
                    string sPathName = AppDomain.CurrentDomain.BaseDirectory.ToString();
                    // TrimEnd keeps the path from getting a doubled backslash when BaseDirectory
                    // already ends with one.
                    sPathName = sPathName.TrimEnd('\\') + "\\Log";

                    if (!Directory.Exists(sPathName + "\\" + processName + "\\")) Directory.CreateDirectory(sPathName + "\\" + processName + "\\");

                    StreamWriter sw = new StreamWriter(sPathName + "\\" + processName + "\\Result" + shortdate + ".txt", true);
                    sw.WriteLine(sMessage);
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes strData over fileName in filePath, or in the application folder when the trimmed
        /// filePath equals Null.NullString, creating the folder first. It returns true on success
        /// and rethrows any failure, so it never returns false.
        /// </summary>
        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            try
            {
                string sPath = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString))
                    sPath = filePath;

                if (!System.IO.Directory.Exists(sPath)) System.IO.Directory.CreateDirectory(sPath);

                sPath = sPath.TrimEnd('\\');
                sPath = string.Format("{0}\\{1}", sPath.TrimEnd('\\'), fileName);
                // append false truncates any existing file.
                StreamWriter sw = new StreamWriter(sPath, false);
                sw.Write(strData);
                sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Borra archivo
        /// </summary>
        /// <param name="filePath">Ruta</param>
        /// <param name="fileName">Nombre de archivo</param>
        /// <returns>Devuelve si pudo eliminar o no</returns>
        public static bool DeleteFile(string filePath, string fileName)
        {
            try
            {
                string sPath = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString))
                    sPath = filePath;

                // The existence check and the delete use sPath as built above. When sPath names a
                // directory or nothing, nothing is deleted and the method still returns true.
                if (File.Exists(sPath))
                {
                    File.Delete(sPath);
                }
                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns an open writer that the caller must close. With saveTraceInFile on, it appends
        /// to fileName, and File.AppendText creates the file if it is missing. Otherwise the first
        /// 11 characters of fileName are dropped and that file is created or overwritten. For
        /// example, "abcdefghijkdata.txt" becomes "data.txt", and a name shorter than 11 characters
        /// makes Substring throw.
        /// </summary>
        public static StreamWriter CreateFileTrace(string fileName, string filePath)
        {
            try
            {
                string sPath = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString))
                    sPath = filePath;

                if (!System.IO.Directory.Exists(sPath)) System.IO.Directory.CreateDirectory(sPath);

                // create file
                sPath = sPath.TrimEnd('\\');
                StreamWriter writer;

                // according to global configuration create different traces
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    sPath = string.Format("{0}\\{1}", sPath.TrimEnd('\\'), fileName);
                    writer = File.AppendText(sPath);
                    return writer;
                } 
                else
                {
                    // retrieve file
                    string originalFileName = fileName.Substring(11);
                    sPath = string.Format("{0}\\{1}", sPath.TrimEnd('\\'), originalFileName);
                    return new StreamWriter(sPath);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes strData and a newline to a writer from CreateFileTrace; it neither flushes nor
        /// closes the writer and rethrows any failure.
        /// </summary>
        public static bool WriteFileTrace(StreamWriter oWriter2, string strData)
        {
            try
            {
                oWriter2.WriteLine(strData);
                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title = "")
        {
            // adding specification in title
            if (!GetBoxType(type).Equals("")) title = !title.Equals("") ? " - " + title : "";
            // At this point title is " - " plus the caller title when the type has a label, ""
            // when it has a label and no title was given, and unchanged for unlabelled types such
            // as Debug. For example, Warning with "Envio" gives "eConnectorPeru - Advertencia -
            // Envio".
            bool opShow = false;

            // title behaviour
            string boxTitle = "eConnectorPeru - " + GetBoxType(type) + title;

            // show debugging messages
            if (type == ConnectorEnum.MessageType.Debug)
            {
                // Debug messages appear only with ShowDebugMessages; ShowAllMessages does not
                // affect them.
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages")) opShow = true;
            } else
            {
                // Error and Mandatory messages always show; other non-Debug types show only with
                // ShowAllMessages.
                if ((AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == ConnectorEnum.MessageType.Error) ||
                    type == ConnectorEnum.MessageType.Mandatory) opShow = true;
            }
                
            // show messages
            if (opShow)
            {
                // Mandatory messages drop the "eConnectorPeru - " prefix and use only the caller title.
                if (type == ConnectorEnum.MessageType.Mandatory) boxTitle = title;
                MessageBox.Show(strMessage, boxTitle);
            }

            // show tracing in file
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                // Messages are traced whether or not a box was shown, using boxTitle as it stands
                // after the Mandatory change. The file is yyyy_MM_dd_trace.txt in the application
                // folder, whatever folder CreateFileTrace was given.
                string traceFileName = string.Format("{0}_trace.txt", DateTime.Now.ToString("yyyy_MM_dd"));
                string traceMessage = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), boxTitle, strMessage);
                // The daily trace is appended to, one line per message.
                File.AppendAllText(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\'), traceFileName), traceMessage + Environment.NewLine);
            }
        }

        /// <summary>
        /// Converts string enum to a real mesage type
        /// </summary>
        /// <param name="boxType"></param>
        /// <returns></returns>
        public static string GetBoxType(ConnectorEnum.MessageType boxType)
        {
            // Only Confirmation, Warning and Error have a label; any other type gives "", which
            // makes ShowMsg leave the caller title without the " - " prefix.
            switch (boxType)
            {
                case ConnectorEnum.MessageType.Confirmation: return "Confirmación";
                case ConnectorEnum.MessageType.Warning: return "Advertencia";
                case ConnectorEnum.MessageType.Error: return "Error";
                default: return "";
            }
        }

        /// <summary>
        /// Splits the bare file name into a four-character series and a number that is
        /// integer-divided by 10000. For example, "F0011234560001.xml" gives F001 and 1234560001 /
        /// 10000 = 123456, so "F001-123456". A rest that does not parse gives "F001-0", and a name
        /// shorter than four characters throws, so the input is returned unchanged.
        /// </summary>
        public string GetDocumentNumber(string document)
        {
            try
            {
                string onlyDocument = Path.GetFileNameWithoutExtension(document);
                string serie = onlyDocument.Substring(0, 4);
                string number = onlyDocument.ToString().Substring(4);
                var intnumber = 0L;
                if (long.TryParse(number, out intnumber))
                {
                    intnumber = intnumber / 10000;
                }
                return serie + "-" + intnumber;
            }
            catch (Exception ex)
            {
                
                return document;
            }
        }

        /// <summary>
        /// Rewrites the report at errorPath and appends the raw ErrorDetail to an ErrorVoucher file
        /// beside it, plus a LicenseException file when licenseException is set. An empty errorPath
        /// writes nothing.
        /// </summary>
        public void AddMessagesLogFile(string DocNumber, string ErrorDetail, string ErrorSolution, string Origin, string Data, string errorPath, string sourcePath, bool licenseException)
        {
            if (string.IsNullOrEmpty(errorPath)) return;
            try
            {
                string fileName = Path.GetFileNameWithoutExtension(errorPath);
                string fullname = Path.GetFullPath(errorPath);
                string folder = Path.GetDirectoryName(errorPath);
                if (!Directory.Exists(folder))
                {
                    DirectoryInfo di = Directory.CreateDirectory(folder);
                }
                // RemoveAccentMark also turns null into "", so the Contains and PadRight calls
                // below do not fail on null values.
                ErrorDetail = RemoveAccentMark(ErrorDetail);
                ErrorSolution = RemoveAccentMark(ErrorSolution);
                Origin = RemoveAccentMark(Origin);
                StreamWriter sw = new StreamWriter(fullname);
                // Each '|'-separated part of ErrorDetail gets its own line with columns DocNumber
                // 25, detail 500, solution 500 and origin 50, followed by Data unpadded. PadRight
                // does not cut longer values, so those push the later columns to the right.
                if (ErrorDetail.Contains("|"))
                {
                    string[] valores = ErrorDetail.Split(Convert.ToChar("|"));
                    foreach (string dato in valores)
                        sw.WriteLine(DocNumber.PadRight(25) + dato.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                }
                else
                {
                    sw.WriteLine(DocNumber.PadRight(25) + ErrorDetail.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                }
                sw.Close();
                // With sourcePath C:\in\F001-1.xml and errorPath D:\err\log.txt, this gives
                // D:\err\ErrorVoucherF001-1.txt. A source name with no dot makes Substring throw.
                sourcePath = folder + "\\ErrorVoucher" + sourcePath.Substring(sourcePath.LastIndexOf(@"\") + 1);
                sourcePath = sourcePath.Substring(0, sourcePath.LastIndexOf(".")) + ".txt";
                StreamWriter swe = new StreamWriter(sourcePath, true);
                // The whole ErrorDetail, '|' included, is appended, so this file accumulates
                // across calls while the report above is rewritten each time.
                swe.WriteLine(ErrorDetail);
                swe.Close();

                if (licenseException)
                {
                    // For the example above, this gives D:\err\LicenseExceptionF001-1.txt, also
                    // opened for append.
                    string resLicenseException = sourcePath.Replace("ErrorVoucher", "LicenseException");
                    StreamWriter sww = new StreamWriter(resLicenseException, true);
                    sww.WriteLine(ErrorDetail);
                    sww.Close();
                }


            }
            catch (Exception e)
            {
                // Failures reach only the console, and files already written are kept.
                Console.WriteLine("Exception: " + e.Message);
            }
            finally
            {
                Console.WriteLine("Executing finally block.");
            }
        }

        /// <summary>
        /// Replaces lower- and upper-case á, é, í, ó and ú with plain vowels and deletes commas,
        /// while characters such as ñ or ü stay. Null gives "", and "Razón, S.A." gives "Razon
        /// S.A.".
        /// </summary>
        public static string RemoveAccentMark(string data) => data?.Replace("á", "a")
                                                                .Replace("Á", "A")
                                                                .Replace("é", "e")
                                                                .Replace("É", "E")
                                                                .Replace("í", "i")
                                                                .Replace("Í", "I")
                                                                .Replace("ó", "o")
                                                                .Replace("Ó", "O")
                                                                .Replace("ú", "u")
                                                                .Replace("Ú", "U")
                                                                .Replace(",", "") ?? "";
    }
}
