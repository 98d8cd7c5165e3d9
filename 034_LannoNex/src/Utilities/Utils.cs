/*
 * Helpers for files, trace logs, message boxes, text cleanup and error reporting in the connector.
 * WriteFile, DeleteFile and CreateFileTrace pick their location the same way: the application base
 * directory, unless the trimmed filePath differs from Null.NullString. CreateFileTrace hands out
 * an open writer that callers pass to WriteFileTrace one line at a time, and they must close it
 * themselves. ShowMsg builds its title from GetBoxType and reads display flags from
 * AppConfigUtils. ConvertWebException and the ExceptionError methods turn failures into a message
 * and exit code on a response object.
 */
#region Using
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using LannoNex.Enums;
using LannoNex.Models;
#endregion

namespace LannoNex.Utilities
{
    /// <summary>
    /// Funciones de archivos, mensajes y errores del conector.
    /// </summary>
    internal class Utils
    {
        /// <summary>
        /// Overwrites fileName in filePath, or in the application folder when filePath is empty;
        /// the folder is created first, and errors are rethrown to the caller.
        /// </summary>
        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            // A null filePath throws NullReferenceException at Trim before any file work starts.
            string sPath = AppDomain.CurrentDomain.BaseDirectory;
            if (!filePath.Trim().Equals(Null.NullString))
                sPath = filePath;

            // The folder must exist first, or the StreamWriter constructor throws
            // DirectoryNotFoundException.
            if (!Directory.Exists(sPath)) Directory.CreateDirectory(sPath);

            // TrimEnd stops a doubled separator: a folder of "C:\out\" with "a.xml" gives
            // "C:\out\a.xml".
            sPath = string.Format("{0}\\{1}", sPath.TrimEnd('\\'), fileName);
            // Opening with append set to false replaces any existing content of the file.
            StreamWriter sw = new StreamWriter(sPath, false);
            sw.Write(strData);
            sw.Close();
            return true;
        }

        /// <summary>
        /// Borra el archivo filePath si existe; fileName no se usa.
        /// </summary>
        public static bool DeleteFile(string filePath, string fileName)
        {
            string sPath = AppDomain.CurrentDomain.BaseDirectory;
            if (!filePath.Trim().Equals(Null.NullString))
                sPath = filePath;

            // Here filePath is the file itself, not a folder. When the base directory is used
            // instead, File.Exists returns false for a directory, so nothing is deleted.
            if (File.Exists(sPath)) File.Delete(sPath);
            return true;
        }

        /// <summary>
        /// Returns an open writer that the caller owns and must close: the daily trace file when
        /// saveTraceInFile is set, else the same name without its date prefix, overwritten.
        /// </summary>
        public static StreamWriter CreateFileTrace(string fileName, string filePath)
        {
            string sPath = AppDomain.CurrentDomain.BaseDirectory;
            if (!filePath.Trim().Equals(Null.NullString))
                sPath = filePath;

            if (!Directory.Exists(sPath)) Directory.CreateDirectory(sPath);

            // When saveTraceInFile is set, the dated file is appended to, so every run on the same
            // day adds to one trace. Otherwise the first 11 characters are cut off, and a fileName
            // shorter than that throws ArgumentOutOfRangeException.
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                return File.AppendText(string.Format("{0}\\{1}", sPath.TrimEnd('\\'), fileName));

            // "yyyy_MM_dd_" is 11 characters
            return new StreamWriter(string.Format("{0}\\{1}", sPath.TrimEnd('\\'), fileName.Substring(11)));
        }

        public static bool WriteFileTrace(StreamWriter oWriter, string strData)
        {
            // Nothing is flushed here; lines reach the disk when the caller flushes or closes the
            // writer.
            oWriter.WriteLine(strData);
            return true;
        }

        /// <summary>
        /// Shows the message according to configuration: Debug needs ShowDebugMessages, Error and
        /// Mandatory are always shown, any other type needs ShowAllMessages.
        /// </summary>
        public static void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title = "")
        {
            // The " - " separator is added only when the type has a label and a title was given.
            // For example, Warning with the title "Envío" gives "LannoNex - Advertencia - Envío",
            // while Debug with the title "X" gives "LannoNex - X".
            if (!GetBoxType(type).Equals("")) title = !title.Equals("") ? " - " + title : "";
            bool opShow = false;
            string boxTitle = "LannoNex - " + GetBoxType(type) + title;

            if (type == ConnectorEnum.MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages")) opShow = true;
            }
            else if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == ConnectorEnum.MessageType.Error ||
                     type == ConnectorEnum.MessageType.Mandatory) opShow = true;

            if (opShow)
            {
                // Mandatory has no label, so its title never got the " - " prefix, and the box
                // shows exactly the caller's title, which may be empty.
                if (type == ConnectorEnum.MessageType.Mandatory) boxTitle = title;
                MessageBox.Show(strMessage, boxTitle);
            }
        }

        public static string GetBoxType(ConnectorEnum.MessageType boxType)
        {
            // Only Confirmation, Warning and Error have labels. Every other type returns "", which
            // ShowMsg takes as "no label" when it builds the title.
            switch (boxType)
            {
                case ConnectorEnum.MessageType.Confirmation: return "Confirmación";
                case ConnectorEnum.MessageType.Warning: return "Advertencia";
                case ConnectorEnum.MessageType.Error: return "Error";
                default: return "";
            }
        }

        /// <summary>
        /// Remove accent mark in a string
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

        /// <summary>
        /// Maps connection-level statuses to user messages in Spanish.
        /// </summary>
        public static string ConvertWebException(WebException webException)
        {
            // Only connection-level statuses get specific text. ProtocolError, which covers HTTP
            // error responses, and all other statuses fall through to the general message.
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
        public static void ExceptionError1(AppResponse1 response, string message, int ErrorCode)
        {
            // The three ExceptionError variants differ only in response type. Each overwrites
            // Success, ExitCode and Message and leaves the request fields as they were.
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

        public static void ExceptionError3(AppResponse3 response, string message, int ErrorCode)
        {
            response.Success = false;
            response.ExitCode = ErrorCode;
            response.Message = message;
        }
    }
}
