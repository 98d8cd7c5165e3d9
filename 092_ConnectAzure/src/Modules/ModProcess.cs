/*
 * Runs the connector's whole sequence for one set of inputs. It copies the container and folder
 * names from the incoming AppResponse1 into VarGlobal, ensures the download and unzipped folders
 * exist, checks internet access, and then downloads and extracts the zip. Each step returns an
 * AppResponse2, and any failure goes to ModFunction.HandleError, which ends the process with that
 * step's exit code. Later steps therefore run only after the earlier ones succeed, and reaching
 * the end marks the response successful with exit code 0.
 */
using System;
using System.IO;
using ConnectAzure.Utilities;
using ConnectAzure.Enums;
using ConnectAzure.Models;
using static ConnectAzure.Enums.ConnectorEnum;

namespace ConnectAzure.Modules
{
    internal class ModProcess
    {

        public static int i;
        /// <summary>
        /// Holds the exit code of the failing step just before it is passed to HandleError.
        /// </summary>
        public static int ExitCode;

        /// <summary>
        /// Takes the trace writer so that the steps and HandleError can append to the same trace
        /// file. Exceptions the steps do not handle, for example Trim on a null contenedorName,
        /// folderUnzipped or folderDownload, are returned as UnknownError (13) instead of ending
        /// the process.
        /// </summary>
        public static AppResponse1 ProcesoConnectAzure(AppResponse1 response, StreamWriter oWriter1)
        {
            Stream stdout = null;
            var activeLog = AppConfigUtils.GetGlobalSettingBoolean("activeLog");
            var response2 = new AppResponse2();
            try
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    var msg = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"Función-ProcesoConnectAzure: "} -- msg:{"Ingreso a la función"}";
                    Utils.WriteFileTrace(oWriter1, msg);
                }
 
                // These globals must be set before the steps below, because DownloadFiles reads
                // them instead of taking parameters. The values are trimmed, so spaces around the
                // inputs are dropped.
                VarGlobal.vContenedorName = response.contenedorName.Trim();
                VarGlobal.vFolderUnzipped = response.folderUnzipped.Trim();
                VarGlobal.vFolderDownload = response.folderDownload.Trim();
                // Fixed name used both for the blob in the container and for the local zip file.
                VarGlobal.vFileUnzipped = "Respuesta.zip";

                //Verificar si existe el directorio
                Utils.ShowMsg("Verifica que exista el directorio: " + VarGlobal.vFolderDownload, ConnectorEnum.MessageType.Debug, "");
                DirectoryInfo Dorigen = new DirectoryInfo(VarGlobal.vFolderDownload);
                Utils.ShowMsg("Verifica que exista el directorioOrigen: " + Dorigen, ConnectorEnum.MessageType.Debug, "");
                // The download folder is where the zip's entries are extracted; DownloadFiles also
                // creates it if it is missing.
                response2 = ModFunction.FolderExists(Dorigen, response2);
                if (!response2.Success)
                {
                    VarGlobal.Cadena = response2.Message.Trim();
                    ExitCode = response2.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
               
                Utils.ShowMsg("Verifica que exista el directorio: " + VarGlobal.vFolderUnzipped, ConnectorEnum.MessageType.Debug, "");
                DirectoryInfo Ddestino = new DirectoryInfo(VarGlobal.vFolderUnzipped);
                Utils.ShowMsg("Verifica que exista el directorioDestino: " + Ddestino, ConnectorEnum.MessageType.Debug, "");
                // DownloadFiles writes the zip into the unzipped folder without creating it, so
                // this check must come before the download.
                response2 = ModFunction.FolderExists(Ddestino, response2);
                if (!response2.Success)
                {
                    VarGlobal.Cadena = response2.Message.Trim();
                    ExitCode = response2.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
 

                Utils.ShowMsg("Verifica que tenga conexión a internet", ConnectorEnum.MessageType.Debug, "");
                // A failed connectivity check ends the process inside ValInternet with code 3
                // before control returns here.
                response2 = ModFunction.ValInternet(response2);
                if (!response2.Success)
                {
                    VarGlobal.Cadena = response2.Message.Trim();
                    ExitCode = response2.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }

                Utils.ShowMsg("Comienza descarga de todos los archivos del contenedor de Azure", ConnectorEnum.MessageType.Debug, "");
                bool vTipoProceso = true;
                // A failure here comes back as ConnectionFailed (3) with the reason in Message,
                // which HandleError writes to the error file before exiting.
                response2 = ModFunction.DownloadFiles(vTipoProceso, response2);
                if (!response2.Success)
                {
                    VarGlobal.Cadena = response2.Message.Trim();
                    ExitCode = response2.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                 

                response.Message = "";
                response.ExitCode = ExitCodeEnum.OK.GetHashCode();
                response.Success = true;

            }
            catch (Exception catchErr)
            {
                Utils.ShowMsg($"Exception: {catchErr.Message}\n{catchErr.InnerException}", ConnectorEnum.MessageType.Debug, "");
                response.Message = ": Error al ejecutar Modulo de procesos: " + catchErr.Message;
                response.ExitCode = ExitCodeEnum.UnknownError.GetHashCode();
                response.Success = false;
                // The trace line is written only when saveTraceInFile is enabled, and here the
                // writer is left open for the caller.
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    var msg = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"ConnectAzure-ModuloProcesos"} -- msg:{"errExcep-" + response.Message}";
                    Utils.WriteFileTrace(oWriter1, msg);
                }
                return response;
            }
            finally
            {
                if (stdout != null) stdout.Dispose();
            }

            return response;

        }

    }
}
