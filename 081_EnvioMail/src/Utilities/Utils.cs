/*
 * Shared helpers for the mail connector: they write logs, traces and output files under the
 * application folder, show message boxes gated by global settings, hand a CUFE result to an
 * external program, read typed XML values, and probe the machine (folder rights, API reachability,
 * installed .NET Framework, ping). Settings read through AppConfigUtils steer several helpers, and
 * saveTraceInFile decides both whether ShowMsg appends a daily trace and how CreateFileTrace names
 * its file. UpdateCUFE chains ShowMsg, GetDocumentName (using CompleteString), WriteFile and
 * ExecuteExternalApp in that order. The three small classes at the end only carry values.
 */
#region Using
using System;
using EnvioMail.Enums;
using EnvioMail.Models;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;
using System.Diagnostics;
using Microsoft.Win32;
using System.Text;
using System.Xml.Serialization;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using EnvioMail.Processes;
#endregion

namespace EnvioMail.Utilities
{
    /// <summary>
    /// Most members are static, but GetDocumentNumber and AddMessagesLogFile are instance methods,
    /// so calling them needs a Utils object.
    /// </summary>
    class Utils
    {
        /// <summary>
        /// Appends one line to Log\&lt;processName&gt;\Result&lt;shortdate&gt;.txt under the
        /// application's base directory and creates the folder first. shortdate picks the file, so
        /// each distinct value gets its own file. With active false nothing is written. Any failure
        /// is swallowed, so logging never interrupts the caller.
        /// </summary>
        public static void WriteLog(string sMessage, string shortdate, string processName, bool active = true)
        {
            try
            {
                if (active)
                {
                    string sPathName = AppDomain.CurrentDomain.BaseDirectory.ToString();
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
        /// Overwrites fileName (append is false) inside filePath, or inside the base directory when
        /// filePath equals the Null.NullString sentinel, and creates the folder if needed. filePath
        /// must not be null because Trim is called on it. Returns true on success and rethrows any
        /// I/O error, so callers never receive false.
        /// </summary>
        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            try
            {
                string sPath = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(EnvioMail.Models.Null.NullString))
                    sPath = filePath;

                if (!System.IO.Directory.Exists(sPath)) System.IO.Directory.CreateDirectory(sPath);

                // Trailing backslashes are trimmed so that a folder given as out\ and one given as
                // out both yield out\<fileName>.
                sPath = sPath.TrimEnd('\\');
                sPath = string.Format("{0}\\{1}", sPath.TrimEnd('\\'), fileName);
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
                if (!filePath.Trim().Equals(EnvioMail.Models.Null.NullString))
                    sPath = filePath;

                // The existence test and the delete act on the resolved path itself, either
                // filePath or the base directory. A path that does not exist is not an error and
                // still returns true, while a failed delete is rethrown.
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
        /// Mensaje for exception to response
        /// </summary>
        /// <param name="response"></param>
        /// <param name="message"></param>
        public static void ExceptionError2(AppResponse2 response, string message, int ErrorCode)
        {
            // Only mutates the passed response, which must not be null. Nothing is thrown, so the
            // caller decides what happens after the failure is recorded.
            response.Success = false;
            response.ExitCode = ErrorCode;
            response.Message = message;
        }

        /// <summary>
        /// Returns an open StreamWriter that the caller owns and must close. With saveTraceInFile
        /// on, it appends to fileName in the resolved folder. Otherwise it creates or overwrites a
        /// file named by the 18 characters of fileName starting at index 11, so fileName must be at
        /// least 29 characters long. A shorter name makes Substring throw, and that exception is
        /// rethrown.
        /// </summary>
        public static StreamWriter CreateFileTrace(string fileName, string filePath)
        {
            try
            {
                string sPath = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(EnvioMail.Models.Null.NullString))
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
                    string originalFileName = fileName.Substring(11, 18);
                    // Unlike File.AppendText in the other branch, this constructor truncates an
                    // existing file of the same name.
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
        /// Writes strData plus a newline to a writer obtained from CreateFileTrace and leaves the
        /// writer open. I/O errors are rethrown, so true is the only value ever returned.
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

        /// <summary>
        /// Shows strMessage in a message box when the configured switches allow it. When
        /// saveTraceInFile is on, it also appends a timestamped line to a daily trace file in the
        /// base directory, whether or not the box was shown.
        /// </summary>
        public static void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title = "")
        {
            // adding specification in title
            if (!GetBoxType(type).Equals("")) title = !title.Equals("") ? " - " + title : "";
            // A type with a label has by now turned title into " - " + title, or into an empty
            // string when no title was given; Debug and Mandatory have no label and keep title as
            // passed. Example: Warning with title X gives the box title "EnvioMail - Advertencia -
            // X", and Debug with X gives "EnvioMail - X".
            bool opShow = false;

            // title behaviour
            string boxTitle = "EnvioMail - " + GetBoxType(type) + title;

            // show debugging messages
            if (type == ConnectorEnum.MessageType.Debug)
            {
                // Debug messages appear only when ShowDebugMessages is on; ShowAllMessages does
                // not enable them.
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages")) opShow = true;
            } else
            {
                // Error and Mandatory messages always show. Warning, Confirmation and any other
                // non-Debug type need ShowAllMessages.
                if ((AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == ConnectorEnum.MessageType.Error) ||
                    type == ConnectorEnum.MessageType.Mandatory) opShow = true;
            }
                
            // show messages
            if (opShow)
            {
                // Mandatory boxes drop the prefix and use the caller's title alone. opShow is
                // always true for Mandatory, so the trace line below records that bare title as
                // well.
                if (type == ConnectorEnum.MessageType.Mandatory) boxTitle = title;
                MessageBox.Show(strMessage, boxTitle);
            }

            // show tracing in file
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                // The file name carries only the current date, so every call on the same day lands
                // in one file, and each line starts with the time of day.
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
            // Returns the Spanish labels used in box titles. Debug, Mandatory and any other value
            // map to an empty string, which ShowMsg treats as having no label.
            switch (boxType)
            {
                case ConnectorEnum.MessageType.Confirmation: return "Confirmación";
                case ConnectorEnum.MessageType.Warning: return "Advertencia";
                case ConnectorEnum.MessageType.Error: return "Error";
                default: return "";
            }
        }

        /// <summary>
        /// Updates CUFE field after generation is ok
        /// </summary>
        /// <param name="CUFE">CUFE</param>
        /// <param name="documentName">Document Name</param>
        /// <param name="insuingId">Document unique identifier</param>
        /// <param name="emitted">Emitted flag</param>
        /// <returns>Status of response</returns>
        public static bool UpdateCUFE(string CUFE, string documentName, string insuingId, int emitted, string CompanyNr, string resultPath, string errorPath, int Balance = 0, string DateValidationString = "", string ExpirationDate = "")
        {
            // Find executable
            string appPath = AppConfigUtils.GetGlobalSetting("UpdateCUFEAppPath");
            // Nothing is written unless the executable named by UpdateCUFEAppPath exists.
            // Otherwise an Error box is shown (errors always show) and false is returned.
            if (File.Exists(appPath))
            {
                ShowMsg(string.Format("Cufe: {0} \nDocumento: {1}", CUFE, documentName),
                    ConnectorEnum.MessageType.Debug, "Generando CUFE");

                // build name according to rules
                var strData = new StringBuilder();
                // GetDocumentName returns an empty string for a malformed name, which gives the
                // file name CUFE_.txt.
                var documentFormattedName = GetDocumentName(documentName);
                var fileName = string.Format("CUFE_{0}.txt", documentFormattedName);

                // Builds a single line: formatted name|CUFE padded right with spaces to 40|Balance
                // left-padded with zeros to 9|DateValidationString|ExpirationDate. Example:
                // Balance 1234 gives 000001234, and -5 gives 0000000-5 because the padding applies
                // to the text. Values longer than their width are not cut.
                strData.Append(documentFormattedName);
                strData.Append("|");
                strData.Append(CUFE.PadRight(40, ' '));
                strData.Append("|");
                strData.Append(Balance.ToString().PadLeft(9, '0'));
                strData.Append("|");

                strData.Append(DateValidationString);
                strData.Append("|");
                strData.Append(ExpirationDate);

                // check if last character has no trailing slash
                if (!resultPath.EndsWith("\\")) resultPath += "\\";

                // resultPath now ends in a backslash, so resultPath + fileName on the next line
                // names the same file that WriteFile writes here. WriteFile errors propagate out
                // of this method.
                WriteFile(strData.ToString(), resultPath, fileName);
                // The external program receives five arguments joined with commas and not quoted:
                // insuingId, emitted, CompanyNr, the full path of the file just written, and
                // errorPath. The returned value only reports whether the program could be started
                // and waited on.
                return ExecuteExternalApp(appPath, string.Format("{0},{1},{2},{3},{4}", insuingId, emitted, CompanyNr, resultPath + fileName, errorPath));
            }
            else
            {
                ShowMsg("No se encuentra la aplicación para actualizar el CUFE, revise la ruta definida en la llave 'UpdateCUFEAppPath' del archivo App.config", ConnectorEnum.MessageType.Error);
                return false;
            }
        }

        /// <summary>
        /// A name with no dash that is longer than 15 characters is cut to its first 15. Any other
        /// name is split on dashes: the trimmed first part is followed by the second left-padded
        /// with zeros to 3 and the third left-padded to 11. Example: FE-1-123 gives FE + 001 +
        /// 00000000123 = FE00100000000123. Parts beyond the third are ignored.
        /// </summary>
        public static string GetDocumentName(string documentName)
        {
            if (!documentName.Contains("-") && documentName.Length > 15)
            {
                return documentName.Substring(0, 15);
            }

            // check dash
            var parts = documentName.Split('-');
            try
            {
                //PASO 1 SERIE  (CHAR-3)
                //PASO 2 PREFIJO (CHAR-3)
                //PASO 3 NUMERO (NUMERIC-11) 
                var documentToGen = new StringBuilder();
                documentToGen.Append(parts[0].ToString().Trim());
                documentToGen.Append(CompleteString(parts[1].ToString(), 3, '0'));
                documentToGen.Append(CompleteString(parts[2].ToString(), 11, '0'));
                return documentToGen.ToString();
            }
            catch (Exception ex)
            {
                // Fewer than three parts end up here, including a dash-free name of 15 characters
                // or less. A Debug message is shown and an empty string is returned.
                Utils.ShowMsg(string.Format("Error obteniendo nombre de documento: {0}", documentName), ConnectorEnum.MessageType.Debug, "Error");
                return "";
            }
        }

        /// <summary>
        /// Trims value and left-pads it with chr up to iLength; a longer value comes back whole.
        /// Example: (" 7", 3, '0') gives 007.
        /// </summary>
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
        /// Executes Application
        /// </summary>
        /// <param name="fileName">File Name</param>
        /// <param name="args">Arguments to be sent</param>
        /// <returns></returns>
        public static bool ExecuteExternalApp(string fileName, string args)
        {
            // With UseShellExecute false, FileName is started directly as an executable and
            // Arguments is passed as given.
            ProcessStartInfo psi = new ProcessStartInfo()
            {
                CreateNoWindow = false,
                UseShellExecute = false,
                FileName = fileName,
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = args
            };

            try
            {
                // Blocks until the child process exits. Its exit code is not inspected, so true
                // only means the program started and finished. Any exception while starting it
                // returns false.
                using (Process p = Process.Start(psi))
                {
                    p.WaitForExit();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        #region Document Writing

        /// <summary>
        /// Evaluates the XPath against the whole document. A missing node returns -1, and text that
        /// does not parse throws, so a missing node cannot be told apart from a literal -1.
        /// </summary>
        public static long GetLongValue(string xpath, XmlDocument oDocument)
        {
            XmlNode oxmlNode = oDocument.SelectSingleNode(xpath);
            if (oxmlNode != null) return long.Parse(oxmlNode.InnerText);
            else return -1;
        }
        /// <summary>
        /// Same rule as above, but the XPath is evaluated relative to the given node.
        /// </summary>
        public static long GetLongValue(string xpath, XmlNode oxmlNode)
        {
            XmlNode oxmlSubNode = oxmlNode.SelectSingleNode(xpath);
            if (oxmlSubNode != null) return long.Parse(oxmlSubNode.InnerText);
            else return -1;
        }

        /// <summary>
        /// Int variant with the same -1 rule for a missing node. Values outside the int range throw
        /// OverflowException.
        /// </summary>
        public static int GetIntValue(string xpath, XmlDocument oDocument)
        {
            XmlNode oxmlNode = oDocument.SelectSingleNode(xpath);
            if (oxmlNode != null) return int.Parse(oxmlNode.InnerText);
            else return -1;
        }

        public static int GetIntValue(string xpath, XmlNode oxmlNode)
        {
            XmlNode oxmlSubNode = oxmlNode.SelectSingleNode(xpath);
            if (oxmlSubNode != null) return int.Parse(oxmlSubNode.InnerText);
            else return -1;
        }

        /// <summary>
        /// A missing node yields an empty string, the same result as an empty element.
        /// </summary>
        public static string GetStringValue(string xpath, XmlDocument oDocument)
        {
            XmlNode oxmlNode = oDocument.SelectSingleNode(xpath);
            if (oxmlNode != null) return oxmlNode.InnerText;
            else return "";
        }

        public static string GetStringValue(string xpath, XmlNode oxmlNode)
        {
            XmlNode oxmlSubNode = oxmlNode.SelectSingleNode(xpath);
            if (oxmlSubNode != null) return oxmlSubNode.InnerText;
            else return "";
        }

        /// <summary>
        /// With allowNull, a missing node gives 0; without it, a missing node makes the InnerText
        /// access throw. decimal.Parse uses the current culture, so the accepted decimal separator
        /// depends on machine settings.
        /// </summary>
        public static decimal GetDecimalValue(string xpath, XmlDocument oDocument, bool allowNull = false)
        {
            XmlNode oxmlNode = oDocument.SelectSingleNode(xpath);
            if (allowNull && oxmlNode == null)
            {
                return decimal.Zero;
            }
            return decimal.Parse(oxmlNode.InnerText);
        }
        /// <summary>
        /// Node-relative variant with the same allowNull and culture rules.
        /// </summary>
        public static decimal GetDecimalValue(string xpath, XmlNode oxmlNode, bool allowNull = false)
        {
            XmlNode oxmlSubNode = oxmlNode.SelectSingleNode(xpath);
            if (allowNull && oxmlSubNode == null)
            {
                return decimal.Zero;
            }
            return decimal.Parse(oxmlSubNode.InnerText);
        }

        /// <summary>
        /// The text must match yyyyMMdd exactly. A missing node returns DateTime.MinValue, and any
        /// other text throws FormatException.
        /// </summary>
        public static DateTime GetDatetimeValue(string xpath, XmlDocument oDocument)
        {
            XmlNode oxmlNode = oDocument.SelectSingleNode(xpath);
            DateTime oStop = DateTime.MinValue;
            string[] dateFormats = { "yyyyMMdd" };
            if (oxmlNode != null) return DateTime.ParseExact(oxmlNode.InnerText, "yyyyMMdd", CultureInfo.InstalledUICulture);
            else return DateTime.MinValue;
        }

        /// <summary>
        /// Node-relative variant with the same format rule.
        /// </summary>
        public static DateTime GetDatetimeValue(string xpath, XmlNode oxmlNode)
        {
            XmlNode oxmlSubNode = oxmlNode.SelectSingleNode(xpath);
            if (oxmlSubNode != null) return DateTime.ParseExact(oxmlSubNode.InnerText, "yyyyMMdd", CultureInfo.InstalledUICulture);
            else return DateTime.MinValue;
        }

        /// <summary>
        /// The code is trimmed and upper-cased first, so " f " maps to Invoice. C and J both map to
        /// CreditNote, and unknown codes map to None. A null type throws.
        /// </summary>
        public static ConnectorEnum.DocumentClassEnum GetDocumentClass(string type)
        {
            switch (type.Trim().ToUpper())
            {
                case "F":
                    return ConnectorEnum.DocumentClassEnum.Invoice;
                case "C":
                case "J":
                    return ConnectorEnum.DocumentClassEnum.CreditNote;
                case "D":
                    return ConnectorEnum.DocumentClassEnum.DebitNote;
                default:
                    return ConnectorEnum.DocumentClassEnum.None;
            }
        }

        /// <summary>
        /// Splits a file name without its extension into a four-character series and a numeric
        /// rest, then divides the rest by 10000, which drops its last four digits. Example:
        /// ABCD000012340001.xml gives ABCD + "-" + 12340001 / 10000 = ABCD-1234. A rest that is not
        /// numeric leaves 0, giving ABCD-0. A name shorter than four characters throws, and the
        /// input is returned unchanged.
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
        /// Add a register in log file in async file process
        /// </summary>
        /// <param name="DocNumber"></param>
        /// <param name="ErrorDetail"></param>
        /// <param name="ErrorSolution"></param>
        /// <param name="Origin"></param>
        /// <param name="Data"></param>
        /// <param name="errorPath"></param>
        /// <param name="sourcePath"></param>

        public void AddMessagesLogFile(string DocNumber, string ErrorDetail, string ErrorSolution, string Origin, string Data, string errorPath, string sourcePath, bool licenseException)
        {
            // Without an error path, nothing is logged and the method returns at once.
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
                // RemoveAccentMark replaces only the acute vowels and drops commas, so "Código,
                // válido" becomes "Codigo valido"; it turns null into an empty string. Only these
                // three fields are cleaned, while DocNumber and Data are written as given.
                ErrorDetail = RemoveAccentMark(ErrorDetail);
                ErrorSolution = RemoveAccentMark(ErrorSolution);
                Origin = RemoveAccentMark(Origin);
                // The file at errorPath is overwritten, not appended, so it holds only this call's
                // entries.
                StreamWriter sw = new StreamWriter(fullname);
                // A detail holding several messages separated by | gives one line per message.
                // Each line is the document number padded to 25, the message to 500, the solution
                // to 500, the origin to 50, then Data unpadded. Longer values are not cut, so the
                // columns shift.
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
                // Derives a second file in the same folder: ErrorVoucher followed by the source
                // file's name, with its extension replaced by .txt. Example: a source named
                // FAC1.xml gives ErrorVoucherFAC1.txt. A sourcePath with no dot makes Substring
                // throw, and that is caught below.
                sourcePath = folder + "\\ErrorVoucher" + sourcePath.Substring(sourcePath.LastIndexOf(@"\") + 1);
                sourcePath = sourcePath.Substring(0, sourcePath.LastIndexOf(".")) + ".txt";
                // This file is appended to, unlike the error log, so repeated failures accumulate.
                // The whole detail is written as one line, pipes included.
                StreamWriter swe = new StreamWriter(sourcePath, true);
                swe.WriteLine(ErrorDetail);
                swe.Close();

                // License failures are also appended to a matching file whose path has
                // ErrorVoucher replaced by LicenseException.
                if (licenseException)
                {
                    string resLicenseException = sourcePath.Replace("ErrorVoucher", "LicenseException");
                    StreamWriter sww = new StreamWriter(resLicenseException, true);
                    sww.WriteLine(ErrorDetail);
                    sww.Close();
                }


            }
            catch (Exception e)
            {
                // Failures are reported only on the console, so the caller cannot tell whether any
                // file was written.
                Console.WriteLine("Exception: " + e.Message);
            }
            finally
            {
                Console.WriteLine("Executing finally block.");
            }
        }
        #endregion

        /// <summary>
        /// Remove accent mark in a string
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>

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
        /// <summary>
        /// Gets configured timeout
        /// </summary>
        /// <returns></returns>
        public static int GetTimeout()
        {
            // default timeout
            int timeOutSeconds = AppConfigUtils.GetGlobalSettingInteger("APITimeout") > 0 ? AppConfigUtils.GetGlobalSettingInteger("APITimeout") : 120;
            // Converts the seconds setting to milliseconds: an APITimeout of 30 gives 30000, and a
            // zero or negative value falls back to 120 seconds, 120000 ms.
            return timeOutSeconds * 1000;
        }

        /// <summary>
        /// Adds an inherited modify rule for the local users to the folder. Where the
        /// platform has no access-control lists there is nothing to set and OK is returned;
        /// UnauthorizedAccessException is mapped; other errors reach the caller.
        /// </summary>
        public static ConnectorEnum.ExitCodeEnum GetAccess(string path)
        { 
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(path);
                DirectorySecurity dSecurity = dirInfo.GetAccessControl();
                // The built-in Users group is looked up by its well-known SID, so it resolves
                // regardless of the system's display language.
                IdentityReference users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                // Grants Modify, inherited by both files and subfolders. AddAccessRule merges the
                // rule into the existing ones instead of replacing them, and SetAccessControl then
                // writes the result back to the folder.
                FileSystemAccessRule rule = new FileSystemAccessRule(users, FileSystemRights.Modify, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow);

                dSecurity.AddAccessRule(rule);
                dirInfo.SetAccessControl(dSecurity);

                return ConnectorEnum.ExitCodeEnum.OK;
            }
            catch (UnauthorizedAccessException ex)
            {
                return ConnectorEnum.ExitCodeEnum.AccessNotAllowed;
            }
            catch (PlatformNotSupportedException ex)
            {
                return ConnectorEnum.ExitCodeEnum.OK;
            }
        }

        /// <summary>
        /// Test CX sdo for connection
        /// </summary>
        /// <returns></returns>
        public static ConnectorEnum.ExitCodeEnum TestCX()
        {
            // Starts as OK, and only an exception changes it. A response that does not throw is
            // reported as OK even when its status is not 200.
            ConnectorEnum.ExitCodeEnum exitCode = ConnectorEnum.ExitCodeEnum.OK;

            Stream stream = null;
            try
            {
                // prepare headers and configure it
                HttpWebRequest oWebReq = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("GeneralAPI").TrimEnd('/') + "/Test/TestCx");
                // The URL is the GeneralAPI setting with any trailing slash removed, plus
                // /Test/TestCx.
                oWebReq.Method = "GET";
                oWebReq.Accept = "application/json";
                oWebReq.ContentType = "application/json";
                oWebReq.Headers["Access-Control-Allow-Origin"] = "*";
                // HttpWebRequest takes its timeout in milliseconds, which is the unit GetTimeout
                // returns.
                oWebReq.Timeout = Utils.GetTimeout();

                using (HttpWebResponse webResponse = (HttpWebResponse)oWebReq.GetResponse())
                {
                    // everything is ok
                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        stream = webResponse.GetResponseStream();
                        using (StreamReader sr = new StreamReader(stream))
                        {
                            // The reader now owns the stream and disposes it. Clearing the
                            // variable stops the finally block from disposing it a second time.
                            stream = null;
                            // read response
                            string response = sr.ReadToEnd();
                            // The body is read to the end but its content is not examined.
                            exitCode = ConnectorEnum.ExitCodeEnum.OK;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Error statuses, timeouts and name resolution failures all end here as
                // ConnectionFailed, and the specific cause is discarded.
                exitCode = ConnectorEnum.ExitCodeEnum.ConnectionFailed;
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }
            return exitCode;
        }

        /// <summary>
        /// Lists .NET Framework installs found under the 32-bit registry view of the NDP setup key,
        /// as text lines each ending in a carriage return. Each key starting with v contributes
        /// lines built from its Version, SP and Install values; when the key has no Version of its
        /// own, its subkeys are listed instead. A missing NDP key leaves ndpKey null, and the loop
        /// then throws.
        /// </summary>
        public static string GetVersionFromRegistry()
        {
            String value = "";
            using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine,
                RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
            {
                foreach (string versionKeyName in ndpKey.GetSubKeyNames())
                {
                    // v4 is skipped here; CheckFor45PlusVersion reads the Release value of its
                    // Full subkey instead.
                    if (versionKeyName == "v4")
                    {
                        continue;
                    }

                    if (versionKeyName.StartsWith("v"))
                    {
                        RegistryKey versionKey = ndpKey.OpenSubKey(versionKeyName);
                        string name = (string)versionKey.GetValue("Version", "");
                        string sp = versionKey.GetValue("SP", "").ToString();
                        string install = versionKey.GetValue("Install", "").ToString();

                        // An empty Install adds the plain line, and Install 1 with a service pack
                        // adds the SP form. Install 1 without a service pack adds nothing at this
                        // level.
                        if (string.IsNullOrEmpty(install))
                            value = value + versionKeyName + "  " + name + " \r";
                        else if (!string.IsNullOrEmpty(sp) && install == "1")
                        {
                            value = value + versionKeyName + "  " + name + "  SP" + sp + " \r";
                        }
                        // A key with its own Version is treated as complete; only keys without one
                        // are searched a level deeper.
                        if (!string.IsNullOrEmpty(name))
                        {
                            continue;
                        }

                        foreach (string subKeyName in versionKey.GetSubKeyNames())
                        {
                            RegistryKey subKey = versionKey.OpenSubKey(subKeyName);
                            name = (string)subKey.GetValue("Version", "");
                            // sp is refreshed only when the subkey has a Version, so otherwise the
                            // value read from the parent key is the one tested below.
                            if (!string.IsNullOrEmpty(name))
                                sp = subKey.GetValue("SP", "").ToString();
                            install = subKey.GetValue("Install", "").ToString();

                            if (string.IsNullOrEmpty(install))
                                value = value + versionKeyName + "  " + name + " \r";
                            else if (!string.IsNullOrEmpty(sp) && install == "1")
                            {
                                value = value + subKeyName + "  " + name + "  SP" + sp + " \r";
                            }
                            else if (install == "1")
                            {
                                // Installed subkeys without a service pack are listed with two
                                // leading spaces.
                                value = value + "  " + subKeyName + "  " + name + " \r";
                            }
                        }
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Reads the Release value of the v4 Full key in the 32-bit view and walks the thresholds
        /// from the highest down, returning the label of the first one met. Example: 400000 is
        /// below 460798 but at least 394802, giving v4.6.2. A missing key or value leaves 0 and
        /// yields an empty string.
        /// </summary>
        public static string CheckFor45PlusVersion()
        {
            int releaseKey = 0;

            using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine,
                RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
            {
                if (ndpKey != null && ndpKey.GetValue("Release") != null)
                {
                    releaseKey = (int)ndpKey.GetValue("Release");
                }
            }
            if (releaseKey >= 461808)
                return "v4.7.2 o superior";
            else if (releaseKey >= 461308)
                return "v4.7.1";
            else if (releaseKey >= 460798)
                return "v4.7";
            else if (releaseKey >= 394802)
                return "v4.6.2";
            else if (releaseKey >= 394254)
                return "v4.6.1";
            else if (releaseKey >= 393295)
                return "v4.6";
            else if (releaseKey >= 379893)
                return "v4.5.2";
            else if (releaseKey >= 378675)
                return "v4.5.1";
            else if (releaseKey >= 378389)
                return "v4.5";
            return "";
        }


        /// <summary>
        /// Sends one echo request and returns true only for IPStatus.Success; a blank name is
        /// replaced by a fixed default host. Only PingException is caught, and a null name throws
        /// from Trim before the try block.
        /// </summary>
        public static bool PingHost(string nameOrAddress)
        {
            if (nameOrAddress.Trim().Equals(string.Empty)) nameOrAddress = "www.google.com";

            bool pingable = false;
            Ping pinger = null;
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
                // Disposing in finally releases the Ping on both the success path and the
                // exception path.
                if (pinger != null)
                {
                    pinger.Dispose();
                }
            }
            return pingable;
        }

        /// <summary>
        /// Maps a WebException status to a Spanish message for the user. Name resolution, connect
        /// and proxy name failures share the connectivity message, and any unlisted status gets the
        /// general provider message.
        /// </summary>
        public static string ConvertWebException(WebException webException)
        {
            switch (webException.Status)
            {
                case WebExceptionStatus.NameResolutionFailure:
                case WebExceptionStatus.ConnectFailure:
                case WebExceptionStatus.ProxyNameResolutionFailure:
                    return "Falló la conexión a internet, intente nuevamente en unos segundos.";
                case WebExceptionStatus.ReceiveFailure: return "Falló respuesta desde los servicios.";
                case WebExceptionStatus.SendFailure: return "Falló solicitud de envío.";
                case WebExceptionStatus.RequestCanceled: return "Falló solicitud a servicios fue cancelada.";
                case WebExceptionStatus.TrustFailure: return "Falló de certificado no pudo ser validado.";
                case WebExceptionStatus.SecureChannelFailure: return "Falló conexión usando la conexión SSL.";
                case WebExceptionStatus.Timeout: return "Falló recibiendo la respuesta tiempo de espera agotado.";
                default: return "Falló general de acceso al servicio de proveedor tecnológico.";
            }
        }

        /// <summary>
        /// Mensaje for exception to response
        /// </summary>
        /// <param name="response"></param>
        /// <param name="message"></param>
        public static void ExceptionError(AppResponse response, string message, int ErrorCode)
        {
            // Performs the same three assignments as ExceptionError2, for AppResponse instead of
            // AppResponse2.
            response.Success = false;
            response.ExitCode = ErrorCode;
            response.Message = message;
        }
    }

    /// <summary>
    /// Validator Class
    /// </summary>
    public class TLSValidation
    {
        public string CloudTenant { get; set; } // unique identifier for me
        public bool isValid { get; set; } // result of validator TLS and OS
        public string TlsJSON { get; set; } // request

        public TLSValidation() { }

        /// <summary>
        /// Sets all three properties at once, whereas the parameterless constructor leaves them
        /// null and false.
        /// </summary>
        public TLSValidation(string CloudTenant, bool isValid, string TlsJSON)
        {
            this.CloudTenant = CloudTenant;
            this.isValid = isValid;
            this.TlsJSON = TlsJSON;
        }
    }

    /// <summary>
    /// Validator OS
    /// </summary>
    public class OSInformation
    {
        // unique identifier for me
        public string CloudTenant { get; set; }
        
        /// <summary>
        /// Determines whether the current operating system is a 64-bit operating system.
        /// </summary>
        public bool Is64BitOperatingSystem { get; set; }

        /// <summary>
        /// Determines whether the current process is a 64-bit process.
        /// </summary>
        public bool Is64BitProcess { get; set; }
        /// <summary>
        /// Machine name
        /// </summary>
        public string MachineName { get; set; }
        /// <summary>
        /// UserName logged
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// Installed OS Service Pack
        /// </summary>
        public string ServicePack { get; set; }
        /// <summary>
        /// OS Major
        /// </summary>
        public string OSVersion { get; set; }
        /// <summary>
        /// OS Desc (WIIndows W10)
        /// </summary>
        public string OSVersionDesc { get; set; }

        /// <summary>
        /// Validates if had a valid OS
        /// </summary>
        public bool IsValid { get; set; }
    }

    /// <summary>
    /// Plain result holder with a success flag, an integer code and a message. The constructor
    /// leaves them false, 0 and null, and nothing in this file fills them.
    /// </summary>
    public class TLSResponse
    {
        public bool Success { get; set; }
        public int WebExceptionCode { get; set; }
        public string Message { get; set; }

        public TLSResponse() {}   
    }
}
