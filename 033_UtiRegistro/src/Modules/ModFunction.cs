/*
 * Provides checks that report through an AppResponse2, plus an error handler that ends the
 * process. FolderExists creates a missing directory and FileExists tests a path. Each overwrites
 * the response it is given and returns it, so callers read Success and ExitCode instead of
 * catching exceptions. HandleError writes a one-line JSON failure record, traces the message and
 * closes the trace writer. It then removes working files when file tracing is off and exits with
 * the given code, sharing its paths with other modules through VarGlobal.
 */
using System;
using System.Reflection;
using System.IO;
using UtiRegistro.Enums;
using static UtiRegistro.Enums.ConnectorEnum;
using UtiRegistro.Models;
using UtiRegistro.Utilities;


namespace UtiRegistro.Modules
{
    internal class ModFunction
    {
        public static string Estado = "";
        public static string UrlVerificar = "";
        public static int Status = 0;
        public static int Timeoutg = 0;
        public static bool resultado = false;

        /// <summary>
        /// A missing folder is created along with any missing parents, as DirectoryInfo.Create
        /// does. An existing folder leaves the response at success with code 0, and any exception
        /// sets FolderExistsError (15).
        /// </summary>
        public static AppResponse2 FolderExists(DirectoryInfo vOrigen, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            response.strTexto = "";
            response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();

            try
            {
                if (!vOrigen.Exists)
                {
                    vOrigen.Create();
                }
            }
            catch (Exception ex)
            {
                response.Message = "Error en función FolderExists Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.FolderExistsError.GetHashCode();
                response.Success = false;
            }

            return response;
        }
        public static AppResponse2 FileExists(string vFile, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            response.strTexto = "";
            response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();

            try
            {
                // The path is trimmed for the check, but the message keeps the raw value. A
                // missing file is a normal result (FileExistsError 9, Success false), not an
                // exception.
                if (!File.Exists(vFile.Trim()))
                {
                    response.Message = " Función-FileExists: El Archivo de datos no existe - " + vFile;
                    response.ExitCode = ConnectorEnum.ExitCodeEnum.FileExistsError.GetHashCode();
                    response.Success = false;
                }

                response.strTexto = "";

            }
            catch (Exception ex)
            {
                response.Message = "Error en función FileExists:  Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.FileExistsError.GetHashCode();
                response.Success = false;
            }

            return response;
        }
        private static string JsonEscape(string s)
        {
            if (s == null) return "";
            var sb = new System.Text.StringBuilder();
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.ToString();
        }
        public static void HandleError(string Cadena, int ExitCode, StreamWriter oWriter1)
        {
            VarGlobal.appName = Assembly.GetExecutingAssembly().GetName().Name;
            // Both paths hang off appPath plus the assembly name. For example, appPath C:\App\ and
            // name UtiRegistro give C:\App\UtiRegistroLOG.txt and C:\App\UtiRegistroError.txt, so
            // the error file name carries no timestamp.
            VarGlobal.resultFileName = VarGlobal.appPath + VarGlobal.appName + "LOG.txt";
            VarGlobal.ErrorPath = VarGlobal.appPath + VarGlobal.appName + "Error.txt";
            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
            {
                VarGlobal.UtiRegistroErrorPath1 = Path.GetDirectoryName(VarGlobal.ErrorPath);
                VarGlobal.enameFilePath1 = Path.GetFileName(VarGlobal.ErrorPath);
            }
            else
            {
                VarGlobal.enameFilePath1 = VarGlobal.resultFileName;
            }
            // Cadena is escaped before being embedded, so quotes or control characters in the
            // message keep the record valid JSON.
            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"" + JsonEscape(Cadena) + "\"}", VarGlobal.UtiRegistroErrorPath1, string.Format(VarGlobal.enameFilePath1, Null.NullString));
            Utils.ShowMsg("UtiRegistro-HandleError: " + Cadena, MessageType.Debug);

            // The trace line is written only when saveTraceInFile is on, and the working files
            // below are deleted only when it is off.
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                var msg = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "UtiRegistro-HandleError: ", Cadena);
                Utils.WriteFileTrace(oWriter1, msg);
            }

            // The writer is closed here, so a caller cannot use oWriter1 after HandleError.
            oWriter1.Close();

            if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                Utils.DeleteFile(VarGlobal.fielName.Trim());
                Utils.DeleteFile(VarGlobal.resultFileName.Trim());

                // Ruta actual de la aplicación
                string appDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // Combinar la ruta con el nombre del archivo
                appDirectory = $"{appDirectory.TrimEnd(new char[] { '\\' })}\\{VarGlobal.fielName.Trim()}";
                // Example: base directory C:\App\ and fielName " run.txt " give C:\App\run.txt.
                // The trailing backslash is trimmed first so it is not doubled.
                Utils.DeleteFile(appDirectory.Trim());
            }
            // Environment.Exit ends the process, so HandleError never returns; a zero code exits
            // with OK, which is also 0.
            if (ExitCode != 0)
            {
                Environment.Exit(ExitCode);
            }
            else
            {
                Environment.Exit(ConnectorEnum.ExitCodeEnum.OK.GetHashCode());
            }
        }
    }
}
