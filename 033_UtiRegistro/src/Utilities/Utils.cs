/*
 * File and message helpers: writing and deleting files, opening the trace writer that the entry
 * point passes around, and showing message boxes filtered by appSettings switches. Both file
 * creators fall back to the application's base folder when they get a blank path. Every file
 * helper rethrows its exceptions to the caller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using static UtiRegistro.Enums.ConnectorEnum;

namespace UtiRegistro.Utilities
{
    class Utils
    {
        #region WriteFile
        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            try
            {
                string basePath = AppDomain.CurrentDomain.BaseDirectory;
                // filePath is trimmed, so it must not be null, and a blank value keeps the base
                // folder. For example, Logs\ with a.txt gives Logs\a.txt, because TrimEnd drops
                // the trailing backslash before one is added back.
                if (!filePath.Trim().Equals(Null.NullString)) basePath = filePath;
                if (!Directory.Exists(basePath)) Directory.CreateDirectory(basePath);
                basePath = string.Format("{0}\\{1}", basePath.TrimEnd('\\'), fileName);

                // false makes the writer overwrite an existing file instead of appending.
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
        public static bool DeleteFile(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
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
        public static StreamWriter CreateFileTrace(string fileName, string filePath)
        {
            try
            {
                string basePath = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString)) basePath = filePath;
                if (!Directory.Exists(basePath)) Directory.CreateDirectory(basePath);
                basePath = string.Format("{0}\\{1}", basePath.TrimEnd('\\'), fileName.Trim());

                // When traces are kept, File.AppendText appends to a file of that name and creates
                // it if it is missing. Otherwise the new writer overwrites the file, and Program
                // deletes it at the end.
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    return File.AppendText(basePath);
                }
                else
                {
                    return new StreamWriter(basePath);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static bool WriteFileTrace(StreamWriter oWriter2, string strData)
        {
            try
            {
                // The line goes into the writer's buffer and reaches the file only when the writer
                // is flushed or closed.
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
            bool isValidToShow = false;
            // For example, type Error with title Paso gives "UtiRegistro: Registro de componentes.
            // Error - Paso"; with no title the dash part is left off.
            string strTitle = "UtiRegistro: Registro de componentes. " + GetBoxType(type) + (title.Equals("") ? "" : " - " + title);

            if (type == MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages"))
                    isValidToShow = true;
            }
            else
            {
                // Debug messages need ShowDebugMessages. Error and Mandatory messages always show,
                // and other types show only when ShowAllMessages is on.
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == MessageType.Error || type == MessageType.Mandatory)
                    isValidToShow = true;
            }

            if (isValidToShow)
            {
                // A Mandatory box uses only the caller's title, which is empty when none was
                // given.
                if (type == MessageType.Mandatory) strTitle = title;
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
                    // Debug, Mandatory and any unlisted type add nothing, so their caption ends
                    // right after the fixed prefix.
                    return "";
            }
        }
    }
}
