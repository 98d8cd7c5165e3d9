/*
 * Provides the file and message helpers for the program: creating the trace writer, writing and
 * deleting files, stripping accents from messages and showing MessageBox dialogs controlled by
 * appSettings flags. A folder that trims to Null.NullString falls back to the executable's base
 * directory, and file names are joined to folders with a backslash. File failures are rethrown to
 * the caller; DeleteFile shows a debug message first.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FenvoTia.Enums;

namespace FenvoTia.Utilities
{
    class Utils
    {
        /// <summary>
        /// Function to create a file with trace
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static StreamWriter CreateFileTrace(string fileName, string filePath)
        {
            try
            {
                // The folder is created if absent, and trailing backslashes are trimmed so the
                // join gives a single one, e.g. C:\app plus a trace name becomes
                // C:\app\20240101_093015123_FenvoTiaTrace.txt.
                string exeFolder = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString))
                    exeFolder = filePath;

                if (!Directory.Exists(exeFolder))
                    Directory.CreateDirectory(exeFolder);

                exeFolder = exeFolder.TrimEnd('\\');
                
                // With saveTraceInFile on, the file is opened for appending and keeps earlier
                // content; otherwise the trimmed name is created or overwritten. Either way a file
                // exists on disk, and the caller owns the returned writer and must close it.
                if(AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    exeFolder = string.Format("{0}\\{1}", exeFolder.TrimEnd('\\'), fileName);
                    return File.AppendText(exeFolder);
                }
                else
                {
                    string fileName2 = fileName.Trim().ToString();
                    exeFolder = string.Format("{0}\\{1}", exeFolder.TrimEnd('\\'), fileName2);
                    return new StreamWriter(exeFolder);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Elimina tildes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string RemoveAccentMark(string data)
        {
            // Only acute-accented vowels are replaced, so ñ or ü stay; "|" becomes "." too, e.g.
            // "Acción|Éxito" becomes "Accion.Exito", and null gives an empty string.
            return data != null ? data.Replace("á", "a").Replace("Á", "A").Replace("é", "e").Replace("É", "E").Replace("í", "i").Replace("Í", "I").Replace("ó", "o").Replace("Ó", "O").Replace("ú", "u").Replace("Ú", "U").Replace("|", ".") : string.Empty;
        }
        /// <summary>
        /// Funcion para escribir lineas(linea a linea) en un archivo de texto 
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static bool WriteFileTrace(StreamWriter oWriter2, string strData)
        {
            try
            {
                // Writes only to the writer's buffer, so the text reaches disk when the caller
                // closes the writer; the result is always true unless WriteLine throws.
                oWriter2.WriteLine(strData);
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método para borrar un archivo s¡existe
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool DeleteFile(string filePath, string fileName)
        {
            try
            {
                // filePath is the full path of the file to delete, and fileName appears only in
                // the error message. The base-directory fallback is a folder, which File.Exists
                // does not report as a file, so nothing is deleted then; relative paths resolve
                // against the current directory.
                string exeFolder = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString))
                    exeFolder = filePath;

                if (File.Exists(exeFolder))
                {
                    File.Delete(exeFolder);
                }
                return true;
            }
            catch (Exception)
            {
                ShowMsg( string.Format("Error utils DeleteFile: {0}", filePath + ", "+ fileName), ConnectorEnum.MessageType.Debug, "Error");
                throw;
            }
        }

        /// <summary>
        /// Function to generate files
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            try
            {
                string exeFolder = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString))
                    exeFolder = filePath;

                if (!Directory.Exists(exeFolder))
                    Directory.CreateDirectory(exeFolder);

                exeFolder = exeFolder.TrimEnd('\\');
                exeFolder = string.Format("{0}\\{1}", exeFolder.TrimEnd('\\'), fileName);

                // false overwrites any existing file rather than appending, so after each call the
                // file holds only strData.
                StreamWriter vWriter = new StreamWriter(exeFolder, false);
                vWriter.Write(strData);
                vWriter.Close();
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Función para visualizar los mensajes según la configuración del app.config
        /// </summary>
        /// <param name="strMessage"></param>
        /// <param name="type"></param>
        /// <param name="title"></param>
        public static void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title = "")
        {
            // GetBoxType returns text only for Confirmation, Warning and Error, so only those get
            // " - " before a non-empty title: Error with title "Read" shows "FenvoTia - Error -
            // Read", while Debug with title "Error" shows "FenvoTia - Error".
            if (!GetBoxType(type).Equals(""))
                title = !title.Equals("") ? " - " + title : "";

            bool showBox = false;
            string titleBox = "FenvoTia" + " - " + GetBoxType(type) + title;

            // Debug messages appear only when ShowDebugMessages is true; other types appear when
            // ShowAllMessages is true, and Error and Mandatory appear regardless.
            if (type == ConnectorEnum.MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages"))
                    showBox = true;
            }
            else
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == ConnectorEnum.MessageType.Error || type == ConnectorEnum.MessageType.Mandatory)
                    showBox = true;
            }

            if (showBox)
            {
                // Mandatory shows the caller's title alone, without the FenvoTia prefix;
                // MessageBox.Show blocks until the user closes the dialog.
                if (type == ConnectorEnum.MessageType.Mandatory)
                    titleBox = title;
                MessageBox.Show(strMessage, titleBox);
            }
        }

        public static bool ShowArch(ConnectorEnum.MessageType type, string title = "")
        {
            bool showBox = false;
          
            // Returns true only for the File type with ShowFileHelp set; the method itself
            // displays nothing.
            if (type == ConnectorEnum.MessageType.File)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowFileHelp"))
                    showBox = true;
            }            
            return showBox;
        }

        /// <summary>
        /// Retorno el Tipo de mensaje o caracter según la condición
        /// </summary>
        /// <param name="boxType"></param>
        /// <returns></returns>
        public static string GetBoxType(ConnectorEnum.MessageType boxType)
        {
            // Types not listed, such as Debug, Mandatory and File, get an empty label, which also
            // keeps ShowMsg from adding the title separator.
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
