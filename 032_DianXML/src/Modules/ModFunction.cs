using System;
using System.Windows.Forms;
using DianXML.Models;
using DianXML.Enums;
using DianXML.Utilities;
using System.IO;

namespace DianXML.Modules
{
    class ModFunction
    {
        /// <summary>
        /// Returns the same response object. Success is set only when the folder exists, and both
        /// failures use the UnknownParam exit code.
        /// </summary>
        public static AppResponse2 FolderExists(DirectoryInfo DestinationFolder, AppResponse2 response)
        {
            try
            {
                if (DestinationFolder == null)
                {
                    response.ExitCode = ConnectorEnum.ExitCodeEnum.UnknownParam.GetHashCode();
                    response.Message = "Se requiere el nombre de la carpeta: Nothing";
                    return response;
                }

                // Directory.Exists gives false, not an exception, for a missing path or one
                // without access, so that case also goes to UnknownParam.
                if (!Directory.Exists(DestinationFolder.ToString()))
                {
                    response.ExitCode = ConnectorEnum.ExitCodeEnum.UnknownParam.GetHashCode();
                    response.Message =  "Se require el nombre del archivo 1: " +  DestinationFolder.Name;
                    response.Message = response.Message.Trim();
                    return response;
                }

                response.Success = true;
                return response;

            }catch (Exception ex)
            {
                Utils.ShowMsg("Exeption en FolderExists " + ex.Message, ConnectorEnum.MessageType.Debug, "");
                throw;
            }
        }

        /// <summary>
        /// Writes the error text to a timestamped debug file, falling back to a second attempt and
        /// then a message box, and always ends the process with exitCode. It never returns to the
        /// caller.
        /// </summary>
        public static void HandleError(string cadena, int exitCode, StreamWriter oWriter2)
        {
            string fileDebug = string.Format("{0}_{1}_Debug.txt", DateTime.Now.ToString("yyyyMMdd_HHmmssfff"), VarGlobal.appName);
            // hay un error ... grabar un archivo txt
            string temp = "";
            try
            {

                // ErrorPath may be empty, which gives an empty directory part.
                // Path.GetDirectoryName can throw on an invalid path, which sends control to the
                // fallback below.
                temp = string.Format("{0}\\{1}", Path.GetDirectoryName(VarGlobal.ErrorPath), fileDebug);
                // hay un error ... grabar un archivo txt
                MakeFileError(fileDebug, cadena, Path.GetDirectoryName(VarGlobal.ErrorPath), temp, oWriter2);
            }
            catch (Exception ex1)
            {
                try
                {
                    //sólo puede pasar por aquí si no existe el directorio o no hay permiso escritura
                    MakeFileError(fileDebug, cadena, "", temp, oWriter2);
                }
                catch (Exception)
                {

                    // lo siguiente sólo ocurrisia si este proceso falla
                    MessageBox.Show(@"Error creando archivo de trace: " + cadena, VarGlobal.appName + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }

            Environment.Exit(exitCode);
        }

        /// <summary>
        /// fileDebug is a bare file name; it is written into ErrorDebugPath when that is set,
        /// otherwise into the current working directory.
        /// </summary>
        private static void MakeFileError(String fileDebug, String textError, String ErrorDebugPath, String TextDebugPath, StreamWriter oWriter2)
        {
            FileStream filestream = null;

            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile")) Utils.WriteFileTrace(oWriter2, string.Format("{0} => title:{1} -- msg:{2} Se ejecuta MakeFileError ", DateTime.Now.ToString("HH:mm:ss"), VarGlobal.appName, "Error ---------> " + textError));

            try
            {
                // grabar en el directorio especificado
                if (!ErrorDebugPath.Equals(""))
                {
                    // On failure this calls itself once with an empty path, which takes the else
                    // branch. That does not recurse again, so there is at most one retry.
                    try
                    {
                        filestream = new FileStream(Path.Combine(ErrorDebugPath, fileDebug), FileMode.Create, FileAccess.Write);
                        StreamWriter streamWriter = new StreamWriter(filestream);
                        streamWriter.WriteLine(textError);
                        streamWriter.Close();
                        Utils.ShowMsg("Debug en: " + ErrorDebugPath, ConnectorEnum.MessageType.Debug, "");
                    }
                    catch (Exception ex)
                    {
                        // Io exception puede acurrir, si es read-only o no existe el directorio, 
                        // intente grabar en el directorio del .exe
                        MakeFileError(fileDebug, textError, "", "", oWriter2);
                    }
                }
                else
                {
                    // de lo contrario graba el archivo en el directorio de ejecución
                    filestream = new FileStream(fileDebug, FileMode.Create, FileAccess.Write);
                    StreamWriter streamWriter = new StreamWriter(filestream);
                    streamWriter.WriteLine(textError);
                    streamWriter.Close();
                    TextDebugPath = fileDebug;
                    Utils.ShowMsg("Debug en: " + TextDebugPath, ConnectorEnum.MessageType.Debug, "");


                }
            }
            catch (Exception ex)
            {
                // Errors from the retry branch are caught here and only shown, so HandleError's
                // second try still goes on to exit.
                Utils.ShowMsg("Error al crear archivos de registro: " + ex.Message, ConnectorEnum.MessageType.Message, "");
            }


        }
    }
}
