/*
 * Provides file and message helpers: opening and writing the trace log, writing or deleting files,
 * stripping acute accents, and showing MessageBox notices gated by appSettings flags. When a given
 * path is blank, the file helpers fall back to the AppDomain base directory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DianXML.Models;
using DianXML.Enums;

namespace DianXML.Utilities
{
    class Utils
    {
        /// <summary>
        /// Returns an open writer the caller must close. With saveTraceInFile true the file is
        /// appended to; otherwise it is created or overwritten, and Program deletes it at the end.
        /// </summary>
        public static StreamWriter CreateFileTrace(string fileName, string filePath)
        {
            try
            {
                string ruta = AppDomain.CurrentDomain.BaseDirectory;

                // si la ruta es diferente a vacío entonces la ruta es el parámetro pasado a la función
                if (!filePath.Trim().Equals(Null.NullString)) ruta = filePath;

                // verificar que exista el directorio, si no lo crea
                if (!System.IO.Directory.Exists(ruta)) System.IO.Directory.CreateDirectory(ruta);

                // Trimming and then adding one backslash avoids a doubled separator, e.g. C:\App\
                // and x.txt give C:\App\x.txt.
                ruta = ruta.TrimEnd('\\');

                //append
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    ruta = string.Format("{0}\\{1}", ruta.TrimEnd('\\'), fileName);  //compleata la ruta hasta con el nombre del archivo
                    return File.AppendText(ruta);
                }
                else
                {
                    string FileNameWithoutExtension = fileName.Trim();

                    ruta = string.Format("{0}\\{1}", ruta.TrimEnd('\\'), FileNameWithoutExtension);  //compleata la ruta hasta con el nombre del archivo
                    return new StreamWriter(ruta);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Only acute-accented vowels and the pipe change, e.g. "Año|Índice" becomes "Año.Indice";
        /// null gives an empty string.
        /// </summary>
        public static string RemoveAccentMark(string data)
        {
            if (data == null) return string.Empty;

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
        }

        /// <summary>
        /// Returns true after writing one line; failures, such as writing to a closed writer, reach
        /// the caller.
        /// </summary>
        public static bool WriteFileTrace(StreamWriter oWriter2, string strData)
        {
            try
            {
                oWriter2.WriteLine(strData);
                return true;
            }
            catch (IOException ex)
            {
                throw;
            }
        }

        /// <summary>
        /// The first argument is the full path, and fileName appears only in the error message. A
        /// blank path leaves the base directory as the target, which File.Exists reports as false,
        /// so nothing is deleted. Returns true whether or not a file was removed.
        /// </summary>
        public static bool DeleteFile(string filePath, string fileName)
        {
            try
            {
                string ruta = AppDomain.CurrentDomain.BaseDirectory;

                // si la ruta es diferente a vacío entonces la ruta es el parámetro pasado a la función
                if (!filePath.Trim().Equals(Null.NullString)) ruta = filePath;

                if (File.Exists(ruta))
                {
                    File.Delete(ruta);
                }
                return true;
            }
            catch (Exception ex)
            {
                Utils.ShowMsg(string.Format("Error utils DeleteFile: {0}", filePath + ", " + fileName), ConnectorEnum.MessageType.Debug, "Error");
                throw;
            }
        }

        /// <summary>
        /// Creates the folder if needed and overwrites the file, e.g. ("x", "", "Result.txt")
        /// writes x to Result.txt in the base directory.
        /// </summary>
        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            try
            {
                string ruta = AppDomain.CurrentDomain.BaseDirectory; 

                // si la ruta es diferente a vacío entonces la ruta es el parámetro pasado a la función
                if (!filePath.Trim().Equals(Null.NullString)) ruta = filePath;

                // verificar que exista el directorio, si no lo crea
                if (!System.IO.Directory.Exists(ruta)) System.IO.Directory.CreateDirectory(ruta);

                ruta = ruta.TrimEnd('\\');

                ruta = string.Format("{0}\\{1}", ruta.TrimEnd('\\'), fileName);  //compleata la ruta hasta con el nombre del archivo
                StreamWriter cs = new StreamWriter(ruta, false);
                cs.Write(strData);
                cs.Close();
                return true;
            }
            catch (DirectoryNotFoundException ex)
            {
                throw;
            }
        }
   
        /// <summary>
        /// Captions depend on the type: Error with title "X" gives "DianXML - Error - X", while
        /// Debug with title "Error" gives "DianXML - Error", because only captioned types get the "
        /// - " separator.
        /// </summary>
        public static void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title = "")
        {
            if (!GetBoxType(type).Equals("")) title = (!title.Equals("")) ? " - " + title : "";
            bool showMessage = false;
            string strNotice = "DianXML - " + GetBoxType(type) + title;

            if (type == ConnectorEnum.MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages")) showMessage = true;
            }
            else
            {
                // Error and Mandatory always show; other non-debug types show only with
                // ShowAllMessages. Missing settings read as false, so debug messages are hidden by
                // default.
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == ConnectorEnum.MessageType.Error || type == ConnectorEnum.MessageType.Mandatory) showMessage = true;
            }

            if (showMessage)
            {
                // Mandatory notices use the bare title as caption, without the DianXML prefix.
                if (type == ConnectorEnum.MessageType.Mandatory) strNotice = title;

                MessageBox.Show(strMessage, strNotice);
            }
        }

        public static bool ShowArch(ConnectorEnum.MessageType type, string title = "")
        {

            bool showFile = false;

            // True only for the File type when ShowFileHelp is set.
            if (type == ConnectorEnum.MessageType.File)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowFileHelp")) showFile = true;
            }

            return showFile;


        }

        /// <summary>
        /// Only three types get a caption word; all others map to empty, which changes how ShowMsg
        /// formats the title.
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
                default:
                    return "";
            }
        }
    }
}
