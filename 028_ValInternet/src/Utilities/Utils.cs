/*
 * Collects static helpers: writing and deleting files, trace writers, configurable message boxes,
 * padding of document names, starting external processes, a fixed-width error log and text
 * cleanup. Paths are joined with a backslash, and a blank path argument falls back to
 * AppDomain.CurrentDomain.BaseDirectory. ShowMsg reads its visibility switches through
 * AppConfigUtils, so appSettings entries decide which messages appear.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ValInternet.Enums;
using static ValInternet.Enums.ConnectorEnum;

namespace ValInternet.Utilities
{
    class Utils
    {
        #region WriteFile
        /// <summary>
        /// Overwrites any existing file after creating the folder, and rethrows every exception.
        /// For example, filePath "C:\logs\" and fileName "a.txt" give "C:\logs\a.txt".
        /// </summary>
        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            try
            {
                string basePath = AppDomain.CurrentDomain.BaseDirectory;
                // A path of only spaces counts as blank, but a non-blank path is used as given,
                // without trimming; a null filePath fails at Trim.
                if (!filePath.Trim().Equals(Null.NullString)) basePath = filePath;
                if (!Directory.Exists(basePath)) Directory.CreateDirectory(basePath);
                basePath = basePath.TrimEnd('\\');
                basePath = string.Format("{0}\\{1}", basePath.TrimEnd('\\'), fileName);

                StreamWriter oWriter = new StreamWriter(basePath, false);
                oWriter.Write(strData);
                oWriter.Close();
                return true;

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region DeleteFile

        /// <summary>
        /// Returns true both when the file was deleted and when it did not exist. With an empty
        /// fileName the target is the folder itself, which File.Exists reports as false, so nothing
        /// is deleted.
        /// </summary>
        public static bool DeleteFile(string filePath, string fileName)
        {
            try
            {

                string basePath = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString)) basePath = filePath;
                if (!string.IsNullOrEmpty(fileName)) basePath = string.Format("{0}\\{1}", basePath.TrimEnd('\\'), fileName);

                if (File.Exists(basePath))
                {
                    File.Delete(basePath);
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
        /// The caller owns the returned writer and must close it, or buffered lines may never reach
        /// the file. When saveTraceInFile is true the file is appended to; otherwise it is
        /// truncated.
        /// </summary>
        public static System.IO.StreamWriter CreateFileTrace(string fileName, string filePath)
        {

            try
            {
                string basePath = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString)) basePath = filePath;
                if (!Directory.Exists(basePath)) Directory.CreateDirectory(basePath);

                basePath = basePath.TrimEnd('\\');
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    basePath = string.Format("{0}\\{1}", basePath.TrimEnd('\\'), fileName);
                    return File.AppendText(basePath);
                }
                else
                {
                    string strFile = fileName.Trim();
                    basePath = string.Format("{0}\\{1}", basePath.TrimEnd('\\'), strFile);
                    StreamWriter oWriter = new StreamWriter(basePath);
                    return oWriter;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Does not flush, so the line may stay buffered until the writer is flushed or closed.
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

        public static void ShowMsg(string strMessage, MessageType type, string title = "")
        {
            // Only types with a label (Confirmation, Warning, Error) get the " - " separator
            // before a non-empty title.
            if (!GetBoxType(type).Equals(""))
                title = !title.Equals("") ? " - " + title : "";

            bool isValidToShow = false;
            string strTitle = "ValInternet: Verifica conexión a internet. " + GetBoxType(type) + title;

            // Debug depends only on ShowDebugMessages; ShowAllMessages does not enable it.
            if (type == MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages"))
                    isValidToShow = true;
            }
            else
            { 
                // For example, a Warning with title "Red" and ShowAllMessages set to true shows
                // the caption "ValInternet: Verifica conexión a internet. Advertencia - Red".
                if ((AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == MessageType.Error)
                    || type == MessageType.Mandatory)
                    isValidToShow = true;
            }

            if (isValidToShow)
            {
                // Mandatory has no label, so its title has no separator and becomes the whole
                // caption; an empty title gives an empty caption.
                if (type == MessageType.Mandatory) strTitle = title;
                // MessageBox.Show is modal, so execution waits here until the user closes the box.
                MessageBox.Show(strMessage, strTitle);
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

        /// <summary>
        /// Text without a dash and longer than 15 characters is cut to its first 15. Otherwise the
        /// first three dash-separated parts are joined: the first is trimmed, the second is
        /// zero-padded to 3 characters and the third to 11. For example, "F001-5-123" becomes
        /// "F001" + "005" + "00000000123", and any parts after the third are dropped.
        /// </summary>
        public static string GetDocumentName(string documentName)
        {
            if (documentName.Contains("-") == false && documentName.Length > 15)
            {
                return documentName.Substring(0, 15);
            }
            else
            {
                var data = documentName.Split('-');
                // Text with fewer than two dashes that did not take the first branch lacks a
                // second or third part, so indexing throws. The method then shows a Debug message
                // and returns an empty string.
                try
                {
                    StringBuilder documentNameNew = new StringBuilder();
                    documentNameNew.Append(data[0].ToString().Trim());
                    documentNameNew.Append(CompleteString(data[1].ToString(), 3, '0'));
                    documentNameNew.Append(CompleteString(data[2].ToString(), 11, '0'));

                    return documentNameNew.ToString();

                }
                catch (Exception)
                {
                    ShowMsg(string.Format("Error obteniendo nombre de documento: {0}", documentName), MessageType.Debug, "Error");
                    return "";
                }


            }
        }

        /// <summary>
        /// Trims, then prepends chr until the length reaches iLength. A value already that long or
        /// longer comes back trimmed but is never cut.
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
        /// Blocks until the started process exits and returns true whatever its exit code. False
        /// means the process could not be started, for example because the file was not found.
        /// </summary>
        public static bool ExecuteExternalApp(string fileName, string args)
        {

            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            psi.CreateNoWindow = false;
            psi.UseShellExecute = false;
            psi.FileName = fileName;
            psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            psi.Arguments = args;

            try
            {
                using (var exeProcess = System.Diagnostics.Process.Start(psi))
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
        /// Overwrites errorPath with one fixed-width record: DocNumber in 25 columns, ErrorDetail
        /// and ErrorSolution in 500 each, Origin in 50, then Data. It then appends ErrorDetail to
        /// an ErrorVoucher text file in the same folder. PadRight never truncates, so a longer
        /// value shifts the later columns; failures are printed to the console and not rethrown.
        /// </summary>
        public void AddMessagesLogFile(string DocNumber, string ErrorDetail, string ErrorSolution, string Origin, string Data, string errorPath, string sourcePath, bool licenseException)
        {
            if (string.IsNullOrEmpty(errorPath))
                return;
            try
            {
                string strPath = Path.GetFullPath(errorPath);
                // If errorPath has no folder part this is an empty string, so CreateDirectory
                // throws and the catch is reached before anything is written.
                string path = Path.GetDirectoryName(errorPath);
                if (!Directory.Exists(path))
                {
                    // Try to create the directory.
                    Directory.CreateDirectory(path);
                }
                ErrorDetail = RemoveAccentMark(ErrorDetail);
                ErrorSolution = RemoveAccentMark(ErrorSolution);
                Origin = RemoveAccentMark(Origin);
                var writer = new StreamWriter(strPath);
                if (ErrorDetail.Contains("|"))
                {
                    var ErrorDetailArray = ErrorDetail.Split('|');
                    foreach (var item in ErrorDetailArray)
                        writer.WriteLine(DocNumber.PadRight(25) + item.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                }
                else
                {
                    writer.WriteLine(DocNumber.PadRight(25) + ErrorDetail.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                }
                writer.Close();

                // For example, folder "C:\err" and sourcePath "D:\in\fact01.xml" give
                // "C:\err\ErrorVoucherfact01.txt".
                sourcePath = path + @"\ErrorVoucher" + sourcePath.Substring(sourcePath.LastIndexOf(@"\") + 1);
                // A name without a dot makes LastIndexOf return -1, which makes Substring throw.
                sourcePath = sourcePath.Substring(0, sourcePath.LastIndexOf(".")) + ".txt";

                var writer2 = new StreamWriter(sourcePath, true);
                writer2.WriteLine(ErrorDetail);
                writer2.Close();

                if (licenseException)
                {
                    // Replace changes every occurrence of ErrorVoucher, so the example above
                    // becomes "C:\err\LicenseExceptionfact01.txt".
                    string PathExceptionLic = sourcePath.Replace("ErrorVoucher", "LicenseException");
                    var writer3 = new StreamWriter(PathExceptionLic, true);
                    writer3.WriteLine(ErrorDetail);
                    writer3.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
            }
            finally
            {
                // Runs on every call that gets past the empty-path check, whether or not writing
                // failed.
                Console.WriteLine("Executing finally block.");
            }
        }

        /// <summary>
        /// Removes the acute accent from the five vowels in both cases and turns '|' into '.'.
        /// Other characters, such as ñ or ü, pass through, and null gives an empty string.
        /// </summary>
        public static string RemoveAccentMark(string data)
        {
            if (data != null)
                return data.Replace("á", "a")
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

            return string.Empty;
        }


        /// <summary>
        /// Drops every line feed, carriage return and tab and keeps all other characters in order;
        /// a null argument throws.
        /// </summary>
        public static string QuitarChar(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char ch in s)
            {
                switch (ch)
                {
                    case '\n':
                    case '\r':
                    case '\t':
                        // skip chars
                        break;
                    default:
                        // append chars
                        sb.Append(ch);
                        break;
                }
            }
            s = sb.ToString();
            return s;
        }


        public static string LimpiarEspacios(string cadena)
        {
            // Repeats because one Replace pass only shortens runs of spaces. For example, three
            // spaces become two, then one on the next pass.
            while (cadena.Contains("  "))
            {
                cadena = cadena.Replace("  ", " ");
            }
            // Removes carriage returns but leaves line feeds and tabs.
            while (cadena.Contains("\r"))
            {
                cadena = cadena.Replace("\r", "");
            }
            return cadena;
        }
    }


}
