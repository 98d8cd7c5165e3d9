/*
 * Console entry point that checks a single comma-separated argument list, prepares the trace, log
 * and control files, runs ModProcess.ProcesoActualizate and turns its result into a process exit
 * code. Main opens the trace writer first and passes it to the process and to ErrorPrograma. Each
 * exit path closes the writer and, unless saveTraceInFile is true, deletes the trace file.
 * Failures write a status file: a JSON object for bad arguments or a failed process, and the bare
 * exception message for an unexpected exception. Environment.Exit ends each of these paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Actualizate.Modules;
using Actualizate.Enums;
using Actualizate.Models;
using Actualizate.Utilities;
using Actualizate.Properties;

namespace Actualizate.Start
{
    class Program
    {
        /// <summary>
        /// Shared by Main and ErrorPrograma. pauseOnExit, read from PauseOnExit, makes only the two
        /// argument-check exits wait for Enter. The string fields are reused buffers for trace
        /// lines, error paths and console input.
        /// </summary>
        public static bool pauseOnExit;
        public static string ActualizateErrorPath = "";
        public static string text = "";
        public static string sFullArgs = "";
        public static string enameFilePath = "";
        public static string cadena = "";
        public static string r = "";
        public static void Main(string[] args)
        {
            #region VarGlobal
            VarGlobal.ErrorPath = ""; VarGlobal.FileName = "";
            VarGlobal.appName = Assembly.GetExecutingAssembly().GetName().Name;
            VarGlobal.appPath = AppDomain.CurrentDomain.BaseDirectory;

            // Name of the status file that argument failures and unexpected exceptions write to.
            VarGlobal.resultFileName = VarGlobal.appName + "LOG.txt";
            Utils.ShowMsg("Archivo log: " + VarGlobal.resultFileName, ConnectorEnum.MessageType.Debug);
            // The timestamp prefix, down to milliseconds, gives each run its own trace file, named
            // like yyyyMMdd_HHmmssfff_<appName>Trace.txt.
            VarGlobal.fielName = string.Format("{0}_" + VarGlobal.appName + "Trace.txt", DateTime.Now.ToString("yyyyMMdd_HHmmssfff"));
            Utils.ShowMsg("Arhivo trace: " + VarGlobal.fielName, ConnectorEnum.MessageType.Debug);
            // The trace file is opened in the base directory whatever saveTraceInFile says; when
            // the setting is false, every exit path deletes it again.
            StreamWriter oWriter = Utils.CreateFileTrace(VarGlobal.fielName,"");
            StreamWriter oWriter2 = null;
            #endregion

            // Environment.Exit inside this block ends the process at once, so no failure branch
            // below falls through to the later steps.
            try
            {
                // Configure levels of TLS (versions) use SecurityProtocol Tls12, Tls11, Tls
                // Permite el uso de TLS 1.0, 1.1 y 1.2 para aceptar comunicaciones seguras
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

                #region leer App.config
                // A missing PauseOnExit key reads as false.
                pauseOnExit = AppConfigUtils.GetGlobalSettingBoolean("PauseOnExit");
                Utils.ShowMsg("PuseonExit: "+ string.Concat(pauseOnExit), ConnectorEnum.MessageType.Debug);

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    text = ""; text = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                        "Actualizate-Ini", "inicio programa"); Utils.WriteFileTrace(oWriter, text);
                }
                #endregion

                #region Parametros de entrada
                Utils utils = new Utils();

                // With no arguments the run writes a JSON failure status to the base directory and
                // exits with the NoEnoughParameters code. The second Close after the trace branch
                // is harmless, because a StreamWriter may be closed more than once.
                if (args.Length < 1)
                {
                    Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Faltan parametros de entrada\"}", "", string.Format(VarGlobal.resultFileName, ""));
                    Utils.ShowMsg("ERROR: Faltan parametros de entrada", ConnectorEnum.MessageType.Debug);

                    if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        text = ""; text = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                            "Actualizate-Error:", " Faltan parametros de entrada "); Utils.WriteFileTrace(oWriter, text); oWriter.Close();
                    }

                    if (pauseOnExit)
                    {
                        Console.WriteLine("Presione <Enter> para continuar... ");
                        r = Console.ReadLine();
                    }
                    oWriter.Close();
                    if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile")) { Utils.DeleteFile(VarGlobal.fielName.Trim(),""); }
                    Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                }

                sFullArgs = "";

                // Arguments are joined with spaces and then split on commas, which undoes the
                // shell's splitting on spaces. Example: the arguments A1,2.0,D:\Sis\Rel, and
                // D:\Upd become A1,2.0,D:\Sis\Rel, D:\Upd, and the fourth field keeps a leading
                // space.
                for (int iArgc = 0; iArgc < args.Length; iArgc++)
                {
                    sFullArgs += args[iArgc] + " ";
                }

                sFullArgs = sFullArgs.Trim();

                // Field positions come from ParameterEnum. With too few commas an index throws
                // IndexOutOfRangeException, which the catch block handles.
                string[] getParameters = sFullArgs.Split(',');
                string vSerialClienteX = getParameters[(int)ConnectorEnum.ParameterEnum.SerialCliente].ToString();
                string vVersionSoftwareX = getParameters[(int)ConnectorEnum.ParameterEnum.VersionSoftware].ToString();
                // Dots become dashes, so 1.2.0 is passed on as 1-2-0.
                string vVersionSoftware = vVersionSoftwareX.Replace('.', '-');
                string vFolderReleaseX = getParameters[(int)ConnectorEnum.ParameterEnum.FolderRelease].ToString();
                string vFolderUpdateX = getParameters[(int)ConnectorEnum.ParameterEnum.FolderUpdate].ToString();

                // Only values that are exactly empty are rejected; a field holding only spaces
                // passes.
                if (vSerialClienteX.Equals("") || vVersionSoftware.Equals("") || vFolderReleaseX.Equals("") || vFolderUpdateX.Equals(""))
                {
                    Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Valores no permitidos en parametros de entrada\"}", "", string.Format(VarGlobal.resultFileName, ""));
                    Utils.ShowMsg("ERROR: valores no permitidos en parametros de entrada ", ConnectorEnum.MessageType.Debug);

                    if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        text = "";
                        cadena = ""; cadena = " Operación-" + vSerialClienteX + " Archivo-" + vVersionSoftware;

                        text = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                            "Actualizate-Error:", " valores no permitidos en parametros de entrada " + cadena); Utils.WriteFileTrace(oWriter, text); oWriter.Close();
                    }

                    if (pauseOnExit)
                    {
                        Console.WriteLine("Presione <Enter> para continuar... ");
                        r = Console.ReadLine();
                    }
                    oWriter.Close();
                    if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile")) { Utils.DeleteFile(VarGlobal.fielName.Trim(), ""); }
                    Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                }

                #endregion

                // nueva logica: se guardan los log AppName.txt y ErrorAppName.txt dentro de la carpeta logs

                VarGlobal.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs\\" + VarGlobal.appName + ".txt");

                Utils.ShowMsg("Carpeta logs: " + VarGlobal.FileName, ConnectorEnum.MessageType.Debug);

                VarGlobal.ErrorPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs\\" + VarGlobal.appName + "Error.txt");
                Utils.ShowMsg("Carpeta logs-error: " + VarGlobal.ErrorPath, ConnectorEnum.MessageType.Debug);

                // vacia contenido de los archivos de texto de salida
                Utils.DeleteFile(VarGlobal.FileName.Trim(), "");
                Utils.DeleteFile(VarGlobal.ErrorPath.Trim(), "");

                // The system folder is the first two backslash-separated parts of the release
                // folder. D:\Sis\Rel\v1 gives D:\Sis\ and the control file D:\Sis\OnProgress.LOG.
                // A path with fewer than two parts throws into the catch block.
                string[] arrFolderRelease = vFolderReleaseX.Trim().Split('\\');
                string vvFolderSistema = arrFolderRelease[0].Trim() + "\\" + arrFolderRelease[1].Trim() + "\\";
                VarGlobal.vFileControl = vvFolderSistema.Trim() + "OnProgress.LOG";

                // Opening in append mode and writing nothing creates the control file if it is
                // absent and leaves an existing one intact. The success, process-failure and
                // exception exits delete it.
                oWriter2 = new StreamWriter(VarGlobal.vFileControl, true);
                oWriter2.Write(""); oWriter2.Close();

                // documentName stays empty, and ErrorPrograma later puts it into the error file
                // name through string.Format.
                VarGlobal.documentName = String.Empty; Utils.ShowMsg("documentName: " + VarGlobal.documentName, ConnectorEnum.MessageType.Debug);

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    text = ""; text = string.Format("{0} => title:{1} -- msg:{2} {3}", DateTime.Now.ToString("HH:mm:ss"),
                        "Actualizate", "Va a llamar a la función ", vSerialClienteX); Utils.WriteFileTrace(oWriter, text);
                }

                AppResponse1 response = new AppResponse1() { serialCliente = vSerialClienteX, versionSoftware = vVersionSoftware, folderRelease = vFolderReleaseX,folderUpdate = vFolderUpdateX };
                Utils.ShowMsg("Antes de ejecutar ProcesoActualizate ", ConnectorEnum.MessageType.Debug);
                // The process gets the open trace writer and returns the response, whose Success,
                // Message and ExitCode decide the outcome.
                response = ModProcess.ProcesoActualizate(response,oWriter);

                // ErrorPrograma ends the process, so the success steps below run only when Success
                // is true.
                if (!response.Success)
                {
                    ErrorPrograma(vSerialClienteX, response, oWriter);
                }
                
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile")) {
                    text = ""; text = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                        "Actualizate-FinOk:", " Programa finalizo sin problemas "); Utils.WriteFileTrace(oWriter, text);
                }
                oWriter.Close();
                // The first delete uses the bare file name, which File.Exists resolves against the
                // current directory. The second uses the base directory, where CreateFileTrace
                // created the file, so the trace is removed even when the two directories differ.
                if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile")) {
                    Utils.DeleteFile(VarGlobal.fielName.Trim(), "");
                    string path = AppDomain.CurrentDomain.BaseDirectory;
                    path = string.Format("{0}\\{1}", path.TrimEnd('\\'), VarGlobal.fielName.Trim());
                    Utils.DeleteFile(path.Trim(), "");
                }
                Utils.DeleteFile(VarGlobal.fileGetMD5.Trim(), "");
                Utils.DeleteFile(VarGlobal.fileMD5Arch.Trim(), "");
                Utils.DeleteFile(VarGlobal.vFileControl.Trim(), "");
                Environment.Exit(ConnectorEnum.ExitCodeEnum.OK.GetHashCode());
            }
            catch (Exception ex)
            {
                ActualizateErrorPath = "";
                // If the exception came before ErrorPath was set, the directory stays empty and
                // WriteFile falls back to the base directory.
                if (!string.IsNullOrEmpty(VarGlobal.ErrorPath)) ActualizateErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);
                // Unlike the other failure paths, this writes the raw exception message rather
                // than a JSON object.
                Utils.WriteFile(ex.Message, ActualizateErrorPath, VarGlobal.resultFileName);
                Utils.ShowMsg("ERROR: " + ex.Message, ConnectorEnum.MessageType.Debug);
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    text = ""; text = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "Actualizate-Excepcion:", ex.Message); Utils.WriteFileTrace(oWriter, text);
                }
                oWriter.Close(); if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    Utils.DeleteFile(VarGlobal.fielName.Trim(), "");
                }
                // The exit code is the exception object's hash code, not an ExitCodeEnum value.
                Utils.DeleteFile(VarGlobal.vFileControl.Trim(), ""); Environment.Exit(ex.GetHashCode());
            }

        }

        /// <summary>
        /// Reports a failed process result and ends the run. It writes a JSON status to the error
        /// log path, traces the message, closes the trace writer, removes the control file and
        /// exits with response.ExitCode.
        /// </summary>
        private static void ErrorPrograma(string vSerialClienteX, AppResponse1 response, StreamWriter oWriter1)
        {
            #region manejo de error
            // ErrorPath is split into its directory and file name; when it is empty, these fall
            // back to the base directory and resultFileName.
            ActualizateErrorPath = ""; enameFilePath = "";
            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
            {
                ActualizateErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);
                enameFilePath = Path.GetFileName(VarGlobal.ErrorPath);
            }
            else
            {
                enameFilePath = VarGlobal.resultFileName;
            }
            // Besides removing acute accents, this turns any '|' into '.'.
            response.Message = Utils.RemoveAccentMark(response.Message);

            // The message is JSON-escaped so the status file stays valid JSON.
            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":" + Newtonsoft.Json.JsonConvert.ToString(vSerialClienteX.Trim() + response.Message) + "}", ActualizateErrorPath, string.Format(enameFilePath, VarGlobal.documentName));
            Utils.ShowMsg("ERROR: " + response.Message, ConnectorEnum.MessageType.Debug);
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                text = ""; text = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                    "Actualizate-Error: " + vSerialClienteX.Trim(), response.Message); Utils.WriteFileTrace(oWriter1, text);
            }
            // The writer is closed here because Environment.Exit below never returns control to
            // Main.
            oWriter1.Close();
            if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                Utils.DeleteFile(VarGlobal.fielName.Trim(), "");
            }
            Utils.DeleteFile(VarGlobal.vFileControl.Trim(), "");
            Environment.Exit(response.ExitCode);

            #endregion
        }



    }
}
