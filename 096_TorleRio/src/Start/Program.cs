/*
 * Runs one operation per process launch: it rebuilds the command line into one semicolon-separated
 * string, checks the fields, and hands an AppResponse1 carrying them to one of four module
 * functions chosen by the operation name. A single trace StreamWriter, opened before anything
 * else, is passed to the modules and to ErrorPrograma and is closed before each Environment.Exit
 * call. When saveTraceInFile is off, the trace file is still created and then deleted before exit.
 * Every outcome, success or failure, ends in Environment.Exit. Failures also write a result file,
 * either JSON or, from the catch block, the raw exception message, and where it goes depends on
 * how far the run got.
 */
using System;
using TorleRio.Utilities;
using TorleRio.Modules;
using TorleRio.Models;
using System.IO;
using TorleRio.Enums;
using System.Reflection;
using System.IO.Compression;
using TorleRio.Processes;

namespace TorleRio.Start
{
    class Program
    {
        public static string[] parameters;
        /// <summary>
        /// Scratch buffer reused for every trace line built here and in ErrorPrograma; it is reset
        /// and formatted anew before each write.
        /// </summary>
        public static string traceLine = "";
        public static string sFullArgs = "";
        public static string cadena = "";
        public static string r = "";
        /// <summary>
        /// Directory and file name for the failure result, filled by the default case,
        /// ErrorPrograma and the catch block; an empty directory makes Utils.WriteFile fall back to
        /// the executable's folder.
        /// </summary>
        public static string TorleRioErrorPath = "";
        public static string enameFilePath = "";
        /// <summary>
        /// Read from the PauseOnExit setting; a missing or unparsable value gives false, so the run
        /// exits without waiting for Enter.
        /// </summary>
        public static bool pauseOnExit;

        static void Main(string[] args)
        {
            // Cleared first so the catch block can tell whether the query-file paths were already
            // built: an empty ErrorPath sends its error file to the executable's folder.
            VarGlobal.ErrorPath = "";
            VarGlobal.FileName = "";
            // The assembly name appears in the trace, LOG, output and error file names, so
            // renaming the assembly renames all of them.
            VarGlobal.appName = Assembly.GetExecutingAssembly().GetName().Name;
            VarGlobal.resultFileName = VarGlobal.appName + "LOG.txt";

            // The millisecond timestamp makes each run's trace name unique, for example
            // "20240101_093000123_TorleRioTrace.txt".
            VarGlobal.fielName = string.Format("{0}_" + VarGlobal.appName + "Trace.txt", DateTime.Now.ToString("yyyyMMdd_HHmmssfff")); // nombre de archivo de trace

            // Created outside the try, so a failure opening the trace file is not handled by the
            // catch below. With saveTraceInFile on, the file is opened for append; otherwise it is
            // overwritten and later deleted. Either way it lives in the executable's folder.
            StreamWriter oWriter = Utils.CreateFileTrace(VarGlobal.fielName, "");
            try
            {
                pauseOnExit = AppConfigUtils.GetGlobalSettingBoolean("PauseOnExit");

                // Debug messages only appear in a message box when ShowDebugMessages is true;
                // String.Concat joins the arguments with no separator, so this view differs from
                // sFullArgs.
                Utils.ShowMsg(String.Concat(args), ConnectorEnum.MessageType.Debug);

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    traceLine = "";
                    // Trace lines share one layout, time then title then message, e.g. "09:30:00
                    // => title:TorleRio-Ini -- msg:inicio programa".
                    traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio-Ini", "inicio programa");
                    Utils.WriteFileTrace(oWriter, traceLine);
                }

                Utils oUtils = new Utils();

                // With no arguments the failure JSON goes to the LOG file in the executable's
                // folder, since no query-file directory is known yet.
                if (args.Length < 1)
                {
                    Utils.WriteFile(@"{""success"":""false"", ""resultMessage"":""Faltan parametros de entrada""}", "", string.Format(VarGlobal.resultFileName, ""));
                    Utils.ShowMsg("ERROR: Faltan parametros de entrada", ConnectorEnum.MessageType.Debug);

                    if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        traceLine = "";
                        traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio-Error:", " Faltan parametros de entrada ");
                        Utils.WriteFileTrace(oWriter, traceLine);
                        oWriter.Close();
                    }
                    if (pauseOnExit)
                    {
                        Console.WriteLine("Presione <Enter> para continuar... ");
                        r = Console.ReadLine();
                    }
                    // Close may run a second time here after the trace branch above; closing an
                    // already closed StreamWriter has no further effect.
                    oWriter.Close();
                    if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        Utils.DeleteFile(VarGlobal.fielName.Trim(), "");
                    }
                    // Environment.Exit ends the process, so nothing after this block runs for an
                    // empty command line.
                    Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                }

                sFullArgs = "";
                // The runtime splits the command line on spaces, so the pieces are glued back with
                // single spaces to restore paths that contain them: args "ExportarInterfase;C:\My"
                // and "Files\q.txt;out.txt;S;x" rebuild "ExportarInterfase;C:\My
                // Files\q.txt;out.txt;S;x".
                for (int i = 0; i < args.Length; i++)
                {
                    sFullArgs = sFullArgs + args[i] + " ";                    
                }
                sFullArgs = sFullArgs.Trim();

                // The semicolon-separated fields are picked by ParameterEnum positions; if fewer
                // fields are present than an index needs, the array access throws and the catch
                // block handles the run as an exception.
                string[] parameters = sFullArgs.Split(';');
                var TipoOperacion = (parameters[(int)ConnectorEnum.ParameterEnum.TipoOperacion]).ToString();
                var FileConsulta = (parameters[(int)ConnectorEnum.ParameterEnum.FileConsulta]).ToString();
                var FileAExportar = (parameters[(int)ConnectorEnum.ParameterEnum.FileRespPath]).ToString();
                var CerrarExcel = (parameters[(int)ConnectorEnum.ParameterEnum.CierraExcel]).ToString();
                var ParametrosEjec = (parameters[(int)ConnectorEnum.ParameterEnum.ParameEjecu]).ToString();

                // Only operation, query file and export path are required; the Excel-closing flag
                // and execution parameters may be empty. For example
                // "ExportarInterfase;;out.txt;S;" stops here because the query file is empty.
                if (TipoOperacion.Equals("") || FileConsulta.Equals("") || FileAExportar.Equals(""))
                {                    
                    Utils.WriteFile(@"{""success"":""false"", ""resultMessage"":""Valores no permitidos en parametros de entrada""}", "", string.Format(VarGlobal.resultFileName, ""));
                    Utils.ShowMsg("ERROR: valores no permitidos en parametros de entrada ", ConnectorEnum.MessageType.Debug);

                    if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        traceLine = "";
                        cadena = "";
                        cadena = " Operación-" + TipoOperacion + " Archivo-" + FileConsulta;
                        traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio-Error:", " valores no permitidos en parametros de entrada " + cadena);
                        Utils.WriteFileTrace(oWriter, traceLine);
                        oWriter.Close();
                    }
                    if (pauseOnExit)
                    {
                        Console.WriteLine("Presione <Enter> para continuar... ");
                        r = Console.ReadLine();
                    }
                    oWriter.Close();
                    if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        Utils.DeleteFile(VarGlobal.fielName.Trim(), "");
                    }
                    Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                }

                // Output and error files are named from the query file's folder and a millisecond
                // timestamp, e.g. query "C:\data\q.txt" gives
                // "C:\data\<appName>20240101_093000123.txt"; the two DateTime.Now calls can land
                // on different milliseconds.
                VarGlobal.FileName = Path.GetDirectoryName(FileConsulta) + "\\" + VarGlobal.appName + DateTime.Now.ToString("yyyyMMdd_HHmmssfff") + ".txt";
                VarGlobal.ErrorPath = Path.GetDirectoryName(FileConsulta) + "\\" + VarGlobal.appName + "Error" + DateTime.Now.ToString("yyyyMMdd_HHmmssfff") + ".txt";

                // Any file already at either name is removed so the run starts with neither result
                // present.
                Utils.DeleteFile(VarGlobal.FileName.Trim(), "");
                Utils.DeleteFile(VarGlobal.ErrorPath.Trim(), "");

                // Reset before dispatch; ErrorPrograma passes it to string.Format when naming the
                // error file.
                VarGlobal.documentName = Null.NullString;

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    traceLine = "";
                    traceLine = string.Format("{0} => title:{1} -- msg:{2} {3}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio", "Va a llamar a la función ", TipoOperacion);
                    Utils.WriteFileTrace(oWriter, traceLine);
                }

                // Kept apart from response because each case replaces response with the object its
                // module returns, while the operation name is still needed for trace and error
                // text.
                string vFuncionEjecuX = TipoOperacion;
                // Carries the parsed fields into the module and brings back Success, Message and
                // ExitCode, which ErrorPrograma uses on failure.
                var response = new AppResponse1();
                response.funcionEjecuta = TipoOperacion;
                response.filePlano = FileConsulta;
                response.FileAExportar = FileAExportar;
                response.CerrarExcel = CerrarExcel;
                response.ParametrosEjec = ParametrosEjec;

                // Names are matched exactly and case-sensitively; each branch passes the shared
                // trace writer to its module.
                switch (TipoOperacion)
                {
                    case "ExportarInterfase":
                        // The module gets the same trace writer, so its lines interleave with
                        // Main's in one file.
                        response = ModExportar.ExportarInterfase(response, oWriter);
                        if (!response.Success)
                        {
                            // ErrorPrograma ends the process, so the return trace line below is
                            // written only when the module reports success.
                            ErrorPrograma(vFuncionEjecuX, response, oWriter);
                        }
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            traceLine = "";
                            traceLine = string.Format("{0} => title:{1} -- msg:{2} {3}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio", "Regresa de llamar la función ", vFuncionEjecuX);
                            Utils.WriteFileTrace(oWriter, traceLine);
                        }
                        break;
                    case "GenerarInformes":
                        response = ModInformes.GenerarInformes(response, oWriter);
                        if (!response.Success)
                        {
                            ErrorPrograma(vFuncionEjecuX, response, oWriter);
                        }
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            traceLine = "";
                            traceLine = string.Format("{0} => title:{1} -- msg:{2} {3}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio", "Regresa de llamar la función ", vFuncionEjecuX);
                            Utils.WriteFileTrace(oWriter, traceLine);
                        }
                        break;
                    case "ImportarInterfase":
                        response = ModImportar.ImportarInterfase(response, oWriter);
                        if (!response.Success)
                        {
                            ErrorPrograma(vFuncionEjecuX, response, oWriter);                            
                        }
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            traceLine = "";
                            traceLine = string.Format("{0} => title:{1} -- msg:{2} {3}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio", "Regresa de llamar la función ", vFuncionEjecuX);
                            Utils.WriteFileTrace(oWriter, traceLine);
                        }
                        break;
                    case "InterfaseDinamica":
                        response = ModDinamica.InterfaseDinamica(response, oWriter);
                        if (!response.Success)
                        {
                            ErrorPrograma(vFuncionEjecuX, response, oWriter);
                        }
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            traceLine = "";
                            traceLine = string.Format("{0} => title:{1} -- msg:{2} {3}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio", "Regresa de llamar la función ", vFuncionEjecuX);
                            Utils.WriteFileTrace(oWriter, traceLine);
                        }
                        break;
                    // An unrecognised operation is reported through ErrorPath, which is always set
                    // by this point, and exits with the same code as missing parameters.
                    default:
                        TorleRioErrorPath = "";
                        enameFilePath = "";
                        if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
                        {
                            TorleRioErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);
                            enameFilePath = Path.GetFileName(VarGlobal.ErrorPath);
                        }
                        else
                        {
                            enameFilePath = VarGlobal.resultFileName;
                        }

                        // JavaScriptStringEncode escapes quotes and backslashes in the operation
                        // name so the JSON text stays well-formed.
                        Utils.WriteFile(@"{""success"":""false"", ""resultMessage"":""Opcion no se ha programado " + System.Web.HttpUtility.JavaScriptStringEncode(vFuncionEjecuX.Trim()) + @"""}", TorleRioErrorPath, string.Format(enameFilePath, ""));
                        Utils.ShowMsg("ERROR: Opcion no se ha programado " + vFuncionEjecuX.Trim(), ConnectorEnum.MessageType.Debug);

                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            traceLine = "";
                            traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio-Error:", " Opcion no se ha programado - " + vFuncionEjecuX);
                            Utils.WriteFileTrace(oWriter, traceLine);
                            oWriter.Close();
                        }
                        if (pauseOnExit)
                        {
                            Console.WriteLine("Presione <Enter> para continuar... ");
                            r = Console.ReadLine();
                        }
                        oWriter.Close();
                        if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            Utils.DeleteFile(VarGlobal.fielName.Trim(), "");
                        }
                        Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                        break;
                }

                // Reached only when the chosen module succeeded, since every failure path above
                // exits the process.
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    traceLine = "";
                    traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio-FinOk:", " Programa finalizo sin problemas ");
                    Utils.WriteFileTrace(oWriter, traceLine);
                }
                oWriter.Close();
                if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    // The full path is rebuilt under the executable's folder, matching where
                    // CreateFileTrace placed the trace file.
                    String strRuta = AppDomain.CurrentDomain.BaseDirectory; // ruta del ejecutable
                    strRuta = string.Format("{0}\\{1}", strRuta.TrimEnd('\\'), VarGlobal.fielName.Trim());  // concatena el nombre del archivo a la ruta.
                    Utils.DeleteFile(strRuta.Trim(), "");
                }
                Environment.Exit(ConnectorEnum.ExitCodeEnum.OK.GetHashCode());

            }
            catch (Exception e)
            {
                // Exceptions raised before the query-file paths were built, including those from a
                // short parameter list, leave ErrorPath empty, so the message goes to the LOG file
                // in the executable's folder; the file holds the raw exception message rather than
                // JSON.
                TorleRioErrorPath = "";
                if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
                    TorleRioErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);
                Utils.WriteFile(e.Message, TorleRioErrorPath, VarGlobal.resultFileName);
                Utils.ShowMsg("ERROR: " + e.Message, ConnectorEnum.MessageType.Debug);
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    traceLine = "";
                    traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio-Excepcion:", e.Message);
                    Utils.WriteFileTrace(oWriter, traceLine);
                }
                oWriter.Close();
                if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    Utils.DeleteFile(VarGlobal.fielName.Trim(), "");
                }
                // The exit code is the exception object's hash code rather than a value from
                // ExitCodeEnum.
                Environment.Exit(e.GetHashCode());
            }
        }

        /// <summary>
        /// Writes the failure JSON for a module that returned Success false, traces the message,
        /// closes the shared trace writer and ends the process with response.ExitCode, so it never
        /// returns to Main. Utils.ExceptionError1 is the helper that sets Success, ExitCode and
        /// Message together on a response.
        /// </summary>
        private static void ErrorPrograma(string vFuncionEjecuX, AppResponse1 response, StreamWriter oWriter1)
        {
            TorleRioErrorPath = "";
            enameFilePath = "";
            // ErrorPath is normally set by Main before dispatch; the LOG file in the executable's
            // folder is the fallback.
            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
            {
                TorleRioErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);
                enameFilePath = Path.GetFileName(VarGlobal.ErrorPath);
            }
            else
            {
                enameFilePath = VarGlobal.resultFileName;
            }

            // Accents are removed and '|' is replaced before the message is escaped into the JSON
            // text.
            response.Message = Utils.RemoveAccentMark(response.Message);

            // The operation name and message are joined with no separator, e.g.
            // "ImportarInterfase" and "Archivo no existe" become "ImportarInterfaseArchivo no
            // existe", and the whole text is escaped for JSON.
            Utils.WriteFile(@"{""success"":""false"", ""resultMessage"":""" + System.Web.HttpUtility.JavaScriptStringEncode(vFuncionEjecuX.Trim() + response.Message) + @"""}", TorleRioErrorPath, string.Format(enameFilePath, VarGlobal.documentName));
            Utils.ShowMsg("ERROR: " + response.Message, ConnectorEnum.MessageType.Debug);

            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                traceLine = "";
                traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio-Error: " + vFuncionEjecuX.Trim(), response.Message);
                Utils.WriteFileTrace(oWriter1, traceLine);
            }
            // Closing here is final because Environment.Exit follows; Main never writes to this
            // writer again.
            oWriter1.Close();
            if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                Utils.DeleteFile(VarGlobal.fielName.Trim(), "");
            }
            Environment.Exit(response.ExitCode);
        }
    }
}
