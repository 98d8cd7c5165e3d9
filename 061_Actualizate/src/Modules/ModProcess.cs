/*
 * Runs one update pass. It copies the run parameters into VarGlobal, confirms the update and
 * release folders exist, checks internet access and asks the remote service for the client's
 * status. It downloads all files when that status allows it, then calls killOnprogress. One
 * AppResponse2 is passed through every step; after a step fails, its message goes to
 * VarGlobal.Cadena and its code to the shared static ExitCode before HandleError is called. An
 * exception ends the pass with Success false and the error text in Message.
 */
using System;
using System.IO;
using Actualizate.Models;

namespace Actualizate.Modules
{
    /// <summary>
    /// The static fields are process-wide, so ExitCode keeps the code of the last failing step
    /// after the method returns.
    /// </summary>
    internal class ModProcess
    {
        public static string strLinea = "";
        public static string strLinea1 = "";
        public static string strLinea2 = "";
        public static string strLinea3 = "";
        public static string strLinea4 = "";
        public static string PathExcelOld = "";
        public static string PathExcelNew = "";
        public static string strRango = "";
        public static string strRespTexto = "";

        public static int i = 0;
        public static int j = 0;

        public static int ExitCode = 0;

        public static int intNumPlano = 0;
        public static int intLinImp = 0;

       
       
        /// <summary>
        /// All four parameter strings in response must be non-null; a null one throws on Trim and
        /// lands in the catch block. After a full pass the same response object comes back with
        /// Success true, ExitCode 0 and an empty Message. oWriter1 gets trace lines only when
        /// saveTraceInFile is on.
        /// </summary>
        public static AppResponse1 ProcesoActualizate(AppResponse1 response, StreamWriter oWriter1)
        {

            Stream r = null;

            bool activeLogger = Utilities.AppConfigUtils.GetGlobalSettingBoolean("activeLog");
            AppResponse2 r2 = new AppResponse2();
            try
            {
                if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    // Produces a line such as "14:05:09 => title:Función-ImportarInterfase:  --
                    // msg:Ingreso a la función".
                    string line = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "Función-ImportarInterfase: ", "Ingreso a la función");
                    Utilities.Utils.WriteFileTrace(oWriter1, line);
                }

                Models.VarGlobal.vSerialCliente = response.serialCliente.Trim().ToString();
                Models.VarGlobal.vVersionSoftware = response.versionSoftware.Trim().ToString();
                Models.VarGlobal.vFolderRelease = response.folderRelease.Trim().ToString();
                Models.VarGlobal.vFolderUpdate = response.folderUpdate.Trim().ToString();

                Utilities.Utils.ShowMsg("Verifica que exista el directorio: " + Models.VarGlobal.vFolderUpdate, Actualizate.Enums.ConnectorEnum.MessageType.Debug);
                DirectoryInfo directory = new DirectoryInfo(Models.VarGlobal.vFolderUpdate);
                Utilities.Utils.ShowMsg("Verifica que exista el directorioOrigen: " + directory, Actualizate.Enums.ConnectorEnum.MessageType.Debug);
                // The update folder is checked first, then the release folder. If HandleError
                // returns, the method goes on to the next check and passes the same result object
                // along.
                r2 = ModFunction.FolderExists(directory, r2);
                if (r2.Success == false)
                {
                    (Models.VarGlobal.Cadena) = r2.Message.Trim();
                    (ExitCode) = r2.ExitCode;
                    ModFunction.HandleError(Models.VarGlobal.Cadena, ExitCode, oWriter1);
                }

                Utilities.Utils.ShowMsg("Verifica que exista el directorio: " + Models.VarGlobal.vFolderRelease, Actualizate.Enums.ConnectorEnum.MessageType.Debug);
                DirectoryInfo directory1 = new DirectoryInfo(Models.VarGlobal.vFolderRelease);
                Utilities.Utils.ShowMsg("Verifica que exista el directorioDestino: " + directory1, Actualizate.Enums.ConnectorEnum.MessageType.Debug);
                r2 = ModFunction.FolderExists(directory1, r2);
                if (r2.Success == false)
                {
                    (Models.VarGlobal.Cadena) = r2.Message.Trim();
                    (ExitCode) = r2.ExitCode;
                    ModFunction.HandleError(Models.VarGlobal.Cadena, ExitCode, oWriter1);
                }

                //Verificar si hay internet
                Utilities.Utils.ShowMsg("Verifica que tenga conexión a internet", Actualizate.Enums.ConnectorEnum.MessageType.Debug);
                r2 = ModFunction.ValInternet(r2);
                if (r2.Success == false)
                {
                    (Models.VarGlobal.Cadena) = r2.Message.Trim();
                    (ExitCode) = r2.ExitCode;
                    ModFunction.HandleError(Models.VarGlobal.Cadena, ExitCode, oWriter1);
                }

                Utilities.Utils.ShowMsg("Verifica status del cliente en SYNERGY", Actualizate.Enums.ConnectorEnum.MessageType.Debug);
                // GetStatusPymeBySerial returns a task, and reading Result blocks this thread
                // until it finishes. A fault inside the task surfaces here as an
                // AggregateException, which the catch reports along with its inner exception.
                var getStatusPymeBySerial = ModFunction.GetStatusPymeBySerial(r2, oWriter1);
                r2 = getStatusPymeBySerial.Result;
                if (r2.Success == false)
                {
                    (Models.VarGlobal.Cadena) = r2.Message.Trim();
                    (ExitCode) = r2.ExitCode;
                    ModFunction.HandleError(Models.VarGlobal.Cadena, ExitCode, oWriter1);
                }
                Utilities.Utils.ShowMsg("Respuesta de SYNERGY" + r2.strTexto, Actualizate.Enums.ConnectorEnum.MessageType.Debug);
                // strTexto must be JSON matching InvoiceJson; if Code is absent the Equals call
                // throws and the catch ends the pass. Only Code "10" with StatusDay true allows
                // the download; for example, Code "10" with StatusDay false takes the rejection
                // branch.
                var wsJson = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.InvoiceJson>(r2.strTexto);
                if (wsJson.Code.Equals("10") && wsJson.StatusDay)
                {
                    Utilities.Utils.ShowMsg("Comienza descarga de todos los archivos del contenedor de Azure", Actualizate.Enums.ConnectorEnum.MessageType.Debug);
                    bool todofiles = true;
                    r2 = ModFunction.DownloadFiles(todofiles, r2);
                    if (r2.Success == false)
                    {
                        (Models.VarGlobal.Cadena) = r2.Message.Trim();
                        (ExitCode) = r2.ExitCode;
                        ModFunction.HandleError(Models.VarGlobal.Cadena, ExitCode, oWriter1);
                    }
                }
                else
                {
                    Utilities.Utils.ShowMsg("Descarga de archivos rechazada por SYNERGY: " + r2.strTexto, Actualizate.Enums.ConnectorEnum.MessageType.Debug);
                    (Models.VarGlobal.Cadena) = r2.strTexto.Trim();
                    (ExitCode) = r2.ExitCode;
                    ModFunction.HandleError(Models.VarGlobal.Cadena, ExitCode, oWriter1);
                }


                Utilities.Utils.ShowMsg("Llamado funcion  killOnprogress", Actualizate.Enums.ConnectorEnum.MessageType.Debug);
                Utilities.Utils.WriteLog("Llamado funcion  killOnprogress Parametro: ", DateTime.Now.ToString("yyyyMMdd"), "Actualizate", activeLogger);
                // Runs after the status and download steps, including when one of them failed and
                // HandleError returned.
                r2 = ModFunction.killOnprogress(r2);
                if (r2.Success == false)
                {
                    (Models.VarGlobal.Cadena) = r2.Message.Trim();
                    (ExitCode) = r2.ExitCode;
                    ModFunction.HandleError(Models.VarGlobal.Cadena, ExitCode, oWriter1);
                }
                // Reached once every step above has run without an exception escaping.
                response.Message = "";
                (response.ExitCode) = (int)Actualizate.Enums.ConnectorEnum.ExitCodeEnum.OK;
                response.Success = true;
            }
            catch (Exception ex)
            {
                Utilities.Utils.ShowMsg("Exception: " + ex.Message + "\n" + ex.InnerException?.ToString(), Actualizate.Enums.ConnectorEnum.MessageType.Debug);
                // ExitCode is left untouched here, so the response keeps the code it already had,
                // which is 0 if the caller kept the constructor default.
                response.Message = ": Error al ejecutar Modulo de procesos: " + ex.Message;
                response.Success = false;
                if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string line = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "Actualizate-ModuloProcesos", "errExcep-" + response.Message);
                    Utilities.Utils.WriteFileTrace(oWriter1, line);
                }
                // Returning from the catch skips the final return, and the finally block still
                // runs before control leaves the method.
                return response;
            }
            finally
            {
                r?.Dispose();
            }
            return response;
        }
    }
}
