/*
 * Shows messages in a message box according to their type and configuration switches, and can
 * append each message to a daily trace file. It also writes whole text files into a chosen folder
 * or a default one. Both ShowMsg overloads end in the three-argument form, which uses GetBoxType
 * to label the caption and to decide how the title is joined to it.
 */
using System;
using System.IO;

using EnvioMail.Processes;
using EnvioMail.Models;
using System.Windows.Forms;
using EnvioMail.Enums;
using EnvioMail.Utilities;

namespace EnvioMail.Services
{
    public class LogUtilsService : ILogUtils
    {
        /// <summary>
        /// Overwrites fileName with strData inside filePath, or inside the application base
        /// directory when the trimmed filePath equals Null.NullString, and creates the directory if
        /// it is missing. Any failure is rethrown, so callers get an exception rather than a false
        /// result.
        /// </summary>
        public bool WriteFile(string strData, string filePath, string fileName)
        {

            try
            {
                string DirName = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString)) DirName = filePath;
                if (!Directory.Exists(DirName)) Directory.CreateDirectory(DirName);
                // Trailing backslashes are stripped before joining, so a folder C:\logs\ with
                // out.txt gives C:\logs\out.txt and not a doubled separator.
                DirName = DirName.TrimEnd('\\');
                DirName = string.Format(@"{0}\{1}", DirName.TrimEnd('\\'), fileName);

                StreamWriter r = new StreamWriter(DirName, false);
                r.Write(strData);
                r.Close();

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }


        public void ShowMsg(string strMessage, ConnectorEnum.MessageType type)
        {
            // A call as ShowMsg(msg, type) resolves to this overload, which forwards an empty
            // title.
            ShowMsg(strMessage, type, "");
        }

        public void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title = "")
        {
            // The title gets a " - " separator only when the type has a label. For a type with no
            // label the raw title follows the label separator directly, so Error with "Save" ends
            // in "- Error - Save" and Debug with "Save" ends in "- Save".
            if (!GetBoxType(type).Equals("")) title = !title.Equals("") ? " - " + title : "";

            bool show = false;
            string caption = "eFensatix" + " - " + GetBoxType(type) + title;

            // Debug messages depend only on ShowDebugMessages. Error and Mandatory messages are
            // always shown, and other types only when ShowAllMessages is set.
            if (type == ConnectorEnum.MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages")) show = true;
            }
            else
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == ConnectorEnum.MessageType.Error || type == ConnectorEnum.MessageType.Mandatory) show = true;
            }

            if (show)
            {
                // Mandatory messages use only the caller's title as the caption, without the
                // "eFensatix" prefix.
                if (type == ConnectorEnum.MessageType.Mandatory) caption = title;
                MessageBox.Show(strMessage, caption);
            }

            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                // The trace line is written whether or not the box was shown, into a file in the
                // base directory named after the current date.
                string fileName = string.Format(@"{0}_trace.txt", DateTime.Now.ToString("yyyy_MM_dd"));

                string strMsg = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), caption, strMessage);
                // Each message is appended, so this daily file keeps every message, like the
                // append-style trace in the connector.
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName), strMsg + Environment.NewLine);
            }
        }

        /// <summary>
        /// Maps a type to a Spanish caption label; every other type gets an empty label, which
        /// ShowMsg uses to leave the title without a separator.
        /// </summary>
        private string GetBoxType(ConnectorEnum.MessageType boxType)
        {
            switch (boxType)
            {
                case ConnectorEnum.MessageType.Confirmation: return "Confirmación";
                case ConnectorEnum.MessageType.Warning: return "Advertencia";
                case ConnectorEnum.MessageType.Error: return "Error";
                default: return "";
            };
        }
    }
}
