/*
 * Console entry point that reads three comma-separated values (a container name, an unzip folder
 * and a download folder) and passes them in an AppResponse1 to
 * Modules.ModProcess.ProcesoConnectAzure. The process then ends with a code from C.ExitCodeEnum or
 * from the response. A timestamped trace file is opened before anything else, and its StreamWriter
 * is passed to the processing call and to the error paths. The "saveTraceInFile" setting decides
 * whether lines are written to that file and whether it is deleted before exit. Outcomes are
 * written as small JSON strings to a result file named after the assembly. The static string
 * fields are shared scratch buffers for message text.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.XPath;
using System.Reflection;
using Microsoft.WindowsAzure.Storage;
using C = ConnectAzure.Enums.ConnectorEnum;


namespace ConnectAzure
{
    class Program
    {
        /// <summary>
        /// Read from the "PauseOnExit" setting; only the two parameter-validation exits wait for
        /// Enter when it is true.
        /// </summary>
        public static bool pauseOnExit;
        public static void Main(string[] args)
        {
            // Starting ErrorPath empty matters to the catch block: if a failure happens before the
            // log paths are set, its error file falls back to the executable folder.
            Models.VarGlobal.ErrorPath = "";
            Models.VarGlobal.FileName = "";
            Models.VarGlobal.appName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            Models.VarGlobal.appPath = AppDomain.CurrentDomain.BaseDirectory;
            // With an assembly named ConnectAzure this gives "ConnectAzureLOG.txt"; later
            // string.Format calls on it leave it unchanged because it has no placeholders.
            Models.VarGlobal.resultFileName = Models.VarGlobal.appName + "LOG.txt";
            // The name follows the pattern yyyyMMdd_HHmmssfff_<appName>Trace.txt, so runs started
            // in different milliseconds get different trace files.
            Models.VarGlobal.fielName = string.Format("{0}_" + Models.VarGlobal.appName + "Trace.txt", DateTime.Now.ToString("yyyyMMdd_HHmmssfff"));
            // Created before the try, so a failure here is not caught below, and the catch block
            // can rely on the writer existing. CreateFileTrace creates the file even when tracing
            // is off, which is why every exit path deletes it in that case.
            StreamWriter oWriter1 = Utilities.Utils.CreateFileTrace(Models.VarGlobal.fielName, "");

            try
            {
                // Forzar TLS 1.2 para que se pueda invocar el webservice
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // Obtenemos la opcion "Presionar cualquier tecla de arranque..."
                pauseOnExit = Utilities.AppConfigUtils.GetGlobalSettingBoolean("PauseOnExit");

                // Trace lines use the shape "HH:mm:ss => title:<title> -- msg:<text>".
                if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    text = "";
                    text = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "ConnectAzure-Ini", "inicio programa");
                    Utilities.Utils.WriteFileTrace(oWriter1, text);
                }
                Utilities.Utils obj = new Utilities.Utils();

                // Validamos que haya llegado al menos un parametro en la invocacion
                if (args.Length < 1)
                {
                    // The empty filePath makes WriteFile put the JSON in the executable folder,
                    // overwriting any earlier result file.
                    Utilities.Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Faltan parametros de entrada\"}", "", string.Format(Models.VarGlobal.resultFileName, ""));
                    Utilities.Utils.ShowMsg("ERROR: Faltan parametros de entrada", C.MessageType.Debug);
                    if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        text = "";
                        text = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "ConnectAzure-Error:", " Faltan parametros de entrada ");
                        Utilities.Utils.WriteFileTrace(oWriter1, text);
                        oWriter1.Close();
                    }
                    if (pauseOnExit)
                    {
                        Console.WriteLine("Presione <Enter> para continuar... ");
                        r = Console.ReadLine();
                    }
                    oWriter1.Close();
                    if (!Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        // The trace file is removed when tracing is off, because it was created
                        // either way.
                        Utilities.Utils.DeleteFile(Models.VarGlobal.fielName.Trim(), "");
                    }
                    // For an int-backed enum, GetHashCode returns the underlying value, so this
                    // exits with NoEnoughParameters' number.
                    Environment.Exit(C.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                }

                // Definimos variables con los parametros recibidos.
                sFullArgs = "";
                // Arguments are rejoined with spaces before splitting on commas, so a folder path
                // broken at a space comes back together: args ["cont,C:\My", "Dir,D:\x"] become
                // "cont,C:\My Dir,D:\x", which splits into three values.
                for (int i = 0; i < args.Length; i++)
                {
                    sFullArgs = sFullArgs + args[i] + " ";
                }
                sFullArgs = sFullArgs.Trim();

                // Realizamos algunas validaciones basicas
                string[] actionParameters = sFullArgs.Split(',');
                // The position of each value comes from ParameterEnum; fewer than three
                // comma-separated parts throws IndexOutOfRangeException, which the catch block
                // handles.
                string vContenedorName = actionParameters[C.ParameterEnum.contenedorName.GetHashCode()].ToString();
                // Dots become hyphens, so "a.b" is used as "a-b".
                vContenedorName = vContenedorName.Replace('.', '-');
                Utilities.Utils.ShowMsg("Contenedor: " + vContenedorName, C.MessageType.Debug);
                string vFolderUnzipped = actionParameters[C.ParameterEnum.folderUnzipped.GetHashCode()].ToString();
                Utilities.Utils.ShowMsg("Carpeta Descompresion: " + vFolderUnzipped, C.MessageType.Debug);
                string vFolderDownload = actionParameters[C.ParameterEnum.folderDownload.GetHashCode()].ToString();
                Utilities.Utils.ShowMsg("Carpeta Descarga: " + vFolderDownload, C.MessageType.Debug);
                // Only fully empty values are rejected here; this path exits with the same code as
                // missing arguments.
                if ( vContenedorName.Equals("") || vFolderUnzipped.Equals("") || vFolderDownload.Equals("") )
                {
                    Utilities.Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Valores no permitidos en parametros de entrada\"}", "", string.Format(Models.VarGlobal.resultFileName, ""));
                    Utilities.Utils.ShowMsg("ERROR: valores no permitidos en parametros de entrada ", C.MessageType.Debug);
                    if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        text = "";
                        cadena = "";
                        cadena = " Contenedor-" + vContenedorName +
                            " CarpetaDescompresion-" + vFolderUnzipped + " CarpetaDescarga-" + vFolderDownload; 
                        text = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "ConnectAzure-Error:", " valores no permitidos en parametros de entrada " + cadena);
                        Utilities.Utils.WriteFileTrace(oWriter1, text);
                        oWriter1.Close();
                    }
                    if (pauseOnExit)
                    {
                        Console.WriteLine("Presione <Enter> para continuar... ");
                        r = Console.ReadLine();
                    }
                    oWriter1.Close();
                    if (!Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        Utilities.Utils.DeleteFile(Models.VarGlobal.fielName.Trim(), "");
                    }
                    Environment.Exit(C.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                }

                // Obtenemos las rutas de los archivos log.
                Models.VarGlobal.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs\\" + Models.VarGlobal.appName + ".txt");
                Utilities.Utils.ShowMsg("Carpeta logs: " + Models.VarGlobal.FileName, C.MessageType.Debug);
                Models.VarGlobal.ErrorPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs\\" + Models.VarGlobal.appName + "Error.txt");
                Utilities.Utils.ShowMsg("Carpeta logs-error: " + Models.VarGlobal.ErrorPath, C.MessageType.Debug);
                // Both log files are deleted up front so they only describe this run; from here
                // on, the catch block and ErrorPrograma write into the logs folder.
                Utilities.Utils.DeleteFile(Models.VarGlobal.FileName.Trim(), "");
                Utilities.Utils.DeleteFile(Models.VarGlobal.ErrorPath.Trim(), "");

                // Definimos el documentName
                Models.VarGlobal.documentName = string.Empty;
                // documentName stays empty; ErrorPrograma later passes it as the format argument
                // for the error file name.
                Utilities.Utils.ShowMsg("documentName: " + Models.VarGlobal.documentName, C.MessageType.Debug);

                if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    text = "";
                    text = string.Format("{0} => title:{1} -- msg:{2} {3}",
                    DateTime.Now.ToString("HH:mm:ss"), "ConnectAzure", "Va a llamar a la función ", vContenedorName);
                    Utilities.Utils.WriteFileTrace(oWriter1, text);
                }

                // Llamar a la funcion de descargar y descomprimir archivos de Azure
                Models.AppResponse1 response = new Models.AppResponse1();
                // The response object carries the three inputs into the process and brings back
                // Success, Message and ExitCode.
                response.contenedorName = vContenedorName;
                response.folderUnzipped = vFolderUnzipped;
                response.folderDownload = vFolderDownload;
                Utilities.Utils.ShowMsg("Antes de ejecutar ProcesoConnectAzure ", C.MessageType.Debug);
                // The trace writer is handed over so the process can add lines to the same file
                // before Main closes it.
                response = Modules.ModProcess.ProcesoConnectAzure(response, oWriter1);
                // ErrorPrograma ends the process, so the lines after this block only run on
                // success.
                if (!response.Success)
                {
                    ErrorPrograma(vContenedorName, response, oWriter1);
                }

                if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    text = "";
                    text = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "ConnectAzure-FinOk:", " Programa finalizo sin problemas ");
                    Utilities.Utils.WriteFileTrace(oWriter1, text);
                }
                oWriter1.Close();
                if (!Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile")) {
                    Utilities.Utils.DeleteFile(Models.VarGlobal.fielName.Trim(), "");
                    // Besides the bare file name (resolved against the current working directory),
                    // the trace file is also deleted by its full path in the executable folder,
                    // where CreateFileTrace created it.
                    var vRutaFileName2 = AppDomain.CurrentDomain.BaseDirectory;
                    vRutaFileName2 = string.Format("{0}\\{1}", vRutaFileName2.TrimEnd('\\'), Models.VarGlobal.fielName.Trim());
                    Utilities.Utils.DeleteFile(vRutaFileName2.Trim(), "");
                }

                // Exits with the value of ExitCodeEnum.OK.
                Environment.Exit(C.ExitCodeEnum.OK.GetHashCode());
            }
            catch (Exception ex)
            {
                // An empty ErrorPath means the failure came before the log paths were set;
                // WriteFile then uses the executable folder. The raw exception message is written,
                // not JSON.
                ConnectAzureErrorPath = "";
                if (!string.IsNullOrEmpty(Models.VarGlobal.ErrorPath))
                    ConnectAzureErrorPath = Path.GetDirectoryName(Models.VarGlobal.ErrorPath);
                Utilities.Utils.WriteFile(ex.Message, ConnectAzureErrorPath, Models.VarGlobal.resultFileName);
                Utilities.Utils.ShowMsg("ERROR: " + ex.Message, C.MessageType.Debug);
                if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    text = "";
                    text = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "ConnectAzure-Excepcion:", ex.Message);
                    Utilities.Utils.WriteFileTrace(oWriter1, text);
                }
                oWriter1.Close();
                if (!Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    Utilities.Utils.DeleteFile(Models.VarGlobal.fielName.Trim(), "");
                }
                Environment.Exit(ex.GetHashCode());
            }
        }

        /// <summary>
        /// Shared scratch buffers used by Main and ErrorPrograma for building trace and error text.
        /// </summary>
        public static string text = "";
        public static string sFullArgs = "";
        public static string cadena = "";
        public static string r = "";
        public static string ConnectAzureErrorPath= "";
        public static string enameFilePath = "";
        /// <summary>
        /// Writes the failure JSON, traces it, closes the trace writer, deletes the trace file when
        /// tracing is off, and exits with response.ExitCode, so it never returns to Main. The file
        /// goes into ErrorPath's folder under ErrorPath's file name, or into the executable folder
        /// as resultFileName when ErrorPath is empty.
        /// </summary>
        private static void ErrorPrograma(string vContenedorNameX, Models.AppResponse1 response, StreamWriter oWriter1)
        {
            ConnectAzureErrorPath = "";
            enameFilePath = "";
            if (!string.IsNullOrEmpty(Models.VarGlobal.ErrorPath)) {
                ConnectAzureErrorPath = Path.GetDirectoryName(Models.VarGlobal.ErrorPath);
                enameFilePath= Path.GetFileName(Models.VarGlobal.ErrorPath);
            }
            else {
                enameFilePath = Models.VarGlobal.resultFileName;
            }
                
            // Accented vowels are flattened and '|' becomes '.', so "falló" becomes "fallo".
            response.Message = Utilities.Utils.RemoveAccentMark(response.Message);
            // JavaScriptStringEncode escapes quotes and backslashes so the JSON stays well formed.
            // The container name is prepended with no separator: container "cont-1" and message
            // "fallo" give resultMessage "cont-1fallo".
            Utilities.Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(vContenedorNameX.Trim() + response.Message) + "\"}", ConnectAzureErrorPath, string.Format(enameFilePath, Models.VarGlobal.documentName));
            Utilities.Utils.ShowMsg("ERROR: " + response.Message, C.MessageType.Debug);
            if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                text = "";
                text = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "ConnectAzure-Error: " + vContenedorNameX.Trim(), response.Message);
                Utilities.Utils.WriteFileTrace(oWriter1, text);
            }
            oWriter1.Close();
            if (!Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                Utilities.Utils.DeleteFile(Models.VarGlobal.fielName.Trim(), "");
            }
            Environment.Exit(response.ExitCode);
        }
    }
}
