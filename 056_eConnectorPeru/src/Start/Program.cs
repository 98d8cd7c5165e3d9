/*
 * Runs a command-line connector that takes one pipe-delimited instruction, dispatches it by
 * operation name, and reports the outcome through a result file, console messages, an optional
 * daily trace file and the process exit code. Main joins the arguments, splits them on '|', checks
 * the fields of the only handled operation, EnvioSeres, sets output paths in VarGlobal and hands
 * an AppResponse to Seres.LoadDocument. A failed response goes to ErrorPrograma, which writes a
 * JSON failure record and ends the process with the response's exit code. Each branch of Main ends
 * in Environment.Exit, so code after a branch runs only if that branch has not exited.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using eConnectorPeru.Enums;
using eConnectorPeru.Models;
using eConnectorPeru.Processes;
using eConnectorPeru.Utilities;
using System.IO;

namespace eConnectorPeru.Start
{
    class Program
   {
       public static string sToken = "";
        public static string traceLine = "";
        /// <summary>
        /// Holds the instruction fields after the joined arguments are split on '|', indexed by
        /// ConnectorEnum.ParameterEnum positions.
        /// </summary>
        public static string[] parameters;
        public static string sFullArgs = "";
        public static string cadena = "";
        public static string r = "";
        /// <summary>
        /// Overwritten by the default branch and by both error helpers each time they run, to hold
        /// the directory and file name of the result record.
        /// </summary>
        public static string eConnectorPeruErrorPath = "";
        public static string enameFilePath = "";
        /// <summary>
        /// Read from the PauseOnExit setting; when true, the argument-error exits wait for Enter
        /// before the process ends.
        /// </summary>
        public static bool pauseOnExit;

        static void Main(string[] args)
        {
            VarGlobal.ErrorPath = "";
            VarGlobal.FileName = "";
            // The executing assembly's name is the base for the result log, the trace file and the
            // Temp file names built below.
            VarGlobal.appName = Assembly.GetExecutingAssembly().GetName().Name;
            VarGlobal.resultFileName = VarGlobal.appName + "LOG.txt";
            // The trace name is the date in yyyy_MM_dd form, an underscore, the app name and
            // Trace.txt, so all runs on one day use the same file name.
            VarGlobal.fielName = string.Format("{0}_" + VarGlobal.appName + "Trace.txt", DateTime.Now.ToString("yyyy_MM_dd"));
            // Created before the try block so the catch can still write the exception to it; the
            // same writer is passed to Seres.LoadDocument and to the error helpers.
            StreamWriter oWriter1 = Utils.CreateFileTrace(VarGlobal.fielName, "");

            try
            {
                // Setting lookups sit inside the try, so any exception they raise is handled by
                // the catch below.
                pauseOnExit = AppConfigUtils.GetGlobalSettingBoolean("PauseOnExit");

                //First show all args in the standard output to track the program from the brain
                //es la que se conecta con el gestor
                Utils.ShowMsg(string.Concat(args), ConnectorEnum.MessageType.Debug, "");

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    traceLine = "";
                    traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "eConnectorPeru-Ini", "inicio programa" );
                    Utils.WriteFileTrace(oWriter1, traceLine);
                }

                Utils rutils = new Utils();
                
                // With no arguments, a fixed JSON failure record goes to the result log name with
                // an empty directory argument, and the process exits with NoEnoughParameters.
                if (args.Length < 1)
                {
                    Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Faltan parametros de entrada\"}", "", string.Format(VarGlobal.resultFileName, ""));
                    Utils.ShowMsg("ERROR: Faltan parametros de entrada", ConnectorEnum.MessageType.Debug, "");
                    

                    if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        traceLine = "";
                        traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "eConnectorPeru-Error:", " Faltan parametros de entrada ");
                        Utils.WriteFileTrace(oWriter1, traceLine);
                        oWriter1.Close();
                    }
                    
                    if (pauseOnExit)
                    {
                        Console.WriteLine("Presione <Enter> para continuar... ");
                        r = Console.ReadLine();
                    }

                    Environment.Exit((int)ConnectorEnum.ExitCodeEnum.NoEnoughParameters);
                }

                // Arguments are joined with single spaces before splitting on '|', so a field
                // split across argv is rebuilt: ["EnvioSeres|P|ana", "x|a.xml|d"] becomes
                // "EnvioSeres|P|ana x|a.xml|d", giving fields EnvioSeres, P, "ana x", a.xml, d.
                sFullArgs = "";
                for (int i = 0; i < args.Length; i++)
                {
                    sFullArgs = sFullArgs + args[i] + " ";
                }
                sFullArgs = sFullArgs.Trim();
                parameters = sFullArgs.Split('|');

                // Indexing by the enum positions throws IndexOutOfRangeException when the
                // instruction has too few fields; the catch then writes the error.
                string vFuncionEjecuX = parameters[(int)ConnectorEnum.ParameterEnum.TypeOperationX].ToString();
                switch (vFuncionEjecuX)
                {
                    case "EnvioSeres":
                        {
                            string vProcessX = parameters[(int)ConnectorEnum.ParameterEnum.ProcessX].ToString();
                            string vUserX = parameters[(int)ConnectorEnum.ParameterEnum.UserX].ToString();
                            string vPasswdX = parameters[(int)ConnectorEnum.ParameterEnum.PasswdX].ToString();
                            string vFileXMLX = parameters[(int)ConnectorEnum.ParameterEnum.FilePathXMLX].ToString();
                            string vFolderFensatixX = parameters[(int)ConnectorEnum.ParameterEnum.CarpetaFensatixX].ToString();
                            // Only user, password and XML path must be non-empty; process and
                            // Fensatix folder may be empty.
                            if (vUserX.Equals("") || vPasswdX.Equals("") || vFileXMLX.Equals(""))
                            {
                                Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Valores no permitidos en parametros de entrada\"}", "", string.Format(VarGlobal.resultFileName, ""));
                                Utils.ShowMsg("ERROR: valores no permitidos en parametros de entrada ", ConnectorEnum.MessageType.Debug, "");
                                
                                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                                {
                                    traceLine = "";
                                    cadena = "";
                                    cadena = " Parametros: 1-" + vFuncionEjecuX + "; 2-" + vProcessX;
                                    // The trace records the password only as **** when one was
                                    // given.
                                    cadena = cadena + "; 3-" + vUserX + "; 4-" + (string.IsNullOrEmpty(vPasswdX) ? "" : "****") + "; 5-" + vFileXMLX;
                                    traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "eConnectorPeru-Error:", " valores no permitidos en parametros de entrada " + cadena);
                                    Utils.WriteFileTrace(oWriter1, traceLine);
                                    oWriter1.Close();
                                }

                                if (pauseOnExit)
                                {
                                    Console.WriteLine("Presione <Enter> para continuar... ");
                                    r = Console.ReadLine();
                                }
                                Environment.Exit((int)ConnectorEnum.ExitCodeEnum.NoEnoughParameters);
                            }

                            string vDirectory;
                            if (!string.IsNullOrEmpty(vFileXMLX))
                            {
                                // Substring(0, 10) needs a directory of at least ten characters,
                                // or it throws into the catch. Example: for C:\Data\In\x\doc.xml
                                // the directory C:\Data\In\x gives C:\Data\In, so FileName becomes
                                // C:\Data\In\Temp\ plus the app name and .txt.
                                vDirectory = Path.GetDirectoryName(vFileXMLX);
                                VarGlobal.FileName = vDirectory.Substring(0, 10) + "\\Temp\\" + VarGlobal.appName + ".txt";
                                VarGlobal.ErrorPath = vDirectory.Substring(0, 10) + "\\Temp\\" + VarGlobal.appName + "Error.txt";
                            }
                            else
                            {
                                VarGlobal.FileName = VarGlobal.appName + ".txt";
                                VarGlobal.ErrorPath = VarGlobal.appName + "Error.txt";
                            }


                            // Files at both paths are deleted before processing, so output from an
                            // earlier run at the same paths does not remain beside this run's
                            // results.
                            Utils.DeleteFile(VarGlobal.FileName.Trim(), "");
                            Utils.DeleteFile(VarGlobal.ErrorPath.Trim(), "");


                            // Reset so ErrorPrograma formats the error file name with whatever
                            // document name this run sets, not a leftover value.
                            VarGlobal.documentName = Null.NullString;
                            
                            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                            {
                                traceLine = "";
                                traceLine = string.Format("{0} => title:{1} -- msg:{2} {3}", DateTime.Now.ToString("HH:mm:ss"), "eConnectorPeru", "Va a llamar a la función ", vFuncionEjecuX);
                                Utils.WriteFileTrace(oWriter1, traceLine);
                            }

                            AppResponse response = new AppResponse();
                            response.TypeOperation = vFuncionEjecuX;
                            response.Process = vProcessX;
                            response.User = vUserX;
                            response.Passwd = vPasswdX;
                            response.FileXml = vFileXMLX;
                            response.FileXml = vFileXMLX;
                            response.FolderFensatix = vFolderFensatixX;
                            response.MessageAnswer = "";

                            // LoadDocument's returned response replaces the local one; on failure
                            // ErrorPrograma ends the process, so the trace line below is written
                            // only on success.
                            response = Seres.LoadDocument(response, oWriter1);
                            if (!response.Success)
                            {
                                ErrorPrograma(vFuncionEjecuX, response, oWriter1);
                            }

                            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                            {
                                traceLine = "";
                                traceLine = string.Format("{0} => title:{1} -- msg:{2} {3}", DateTime.Now.ToString("HH:mm:ss"), "eConnectorPeru", "Regresa de llamar la función LoadDocument", vFuncionEjecuX);
                                Utils.WriteFileTrace(oWriter1, traceLine);
                            }
                        }
                        break;


                    default:
                        // Any other operation name is rejected; VarGlobal.ErrorPath still holds
                        // the empty string set at start here, so the record goes to the result log
                        // name with an empty directory.
                        eConnectorPeruErrorPath = "";
                        enameFilePath = "";
                        if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
                        {
                            eConnectorPeruErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);
                            enameFilePath = Path.GetFileName(VarGlobal.ErrorPath);
                        }
                        else
                        {
                            enameFilePath = VarGlobal.resultFileName;
                        }
                       // JavaScriptStringEncode escapes quotes and backslashes in the operation
                       // name so the JSON record stays well formed.
                       Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Opcion no se ha programado " + System.Web.HttpUtility.JavaScriptStringEncode(vFuncionEjecuX.Trim()) + "\"}", eConnectorPeruErrorPath, string.Format(enameFilePath, ""));
                        Utils.ShowMsg("ERROR: Opcion no se ha programado " + vFuncionEjecuX.Trim(), ConnectorEnum.MessageType.Debug, "");
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            traceLine = "";
                            traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "eConnectorPeru-Error:", " Opcion no se ha programado - " + vFuncionEjecuX);
                            Utils.WriteFileTrace(oWriter1, traceLine);
                            oWriter1.Close();
                        }

                        if (pauseOnExit)
                        {
                            Console.WriteLine("Presione <Enter> para continuar... ");
                            r = Console.ReadLine();
                        }
                        Environment.Exit((int)ConnectorEnum.ExitCodeEnum.NoEnoughParameters);
                        break;
                }

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    traceLine = "";
                    traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "eConnectorPeru - Ok:", " Programa finalizo sin problemas ");
                    Utils.WriteFileTrace(oWriter1, traceLine);
                }
                // Success path: the trace writer is closed and the process exits with the OK code.
                oWriter1.Close();
                Environment.Exit((int)ConnectorEnum.ExitCodeEnum.OK);
            }
            catch (Exception ex)
            {
                // The exception message is written as plain text, not JSON, under the result log
                // name, in ErrorPath's directory once EnvioSeres has set it, or with an empty
                // directory before that.
                eConnectorPeruErrorPath = "";
                if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
                    eConnectorPeruErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);

                //Write the error to the specified file 
                Utils.WriteFile(ex.Message, eConnectorPeruErrorPath, VarGlobal.resultFileName);
                Utils.ShowMsg("ERROR: " + ex.Message, ConnectorEnum.MessageType.Debug, "");
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    traceLine = "";
                    traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "eConnectorPeru-Excepcion:", ex.Message);
                    Utils.WriteFileTrace(oWriter1, traceLine);
                }
                oWriter1.Close();

                // The exit code is the exception object's hash code, not a ConnectorEnum value, so
                // it can differ from run to run.
                Environment.Exit(ex.GetHashCode());
            }
        }

        /// <summary>
        /// Writes the JSON failure record for a failed response and ends the process with
        /// response.ExitCode, so it never returns to Main. The record goes to ErrorPath's directory
        /// and file name when set, else to the result log name.
        /// </summary>
        private static void ErrorPrograma(string vFuncionEjecuX, AppResponse response, StreamWriter oWriter1)
        {
            eConnectorPeruErrorPath = "";
            enameFilePath = "";
            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
            {
                eConnectorPeruErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);
                enameFilePath = Path.GetFileName(VarGlobal.ErrorPath);
            }
            else
            {
                enameFilePath = VarGlobal.resultFileName;
            }
            // Accent marks are removed before the message is escaped into the JSON text.
            response.Message = eConnectorPeru.Utilities.Utils.RemoveAccentMark(response.Message);
            // resultMessage is the trimmed operation name joined to the message with no separator;
            // MessageAnswer is the exit code, a dash and the answer, e.g. ExitCode 5 and answer
            // "rechazado" give "5-rechazado". The file name is formatted with documentName, which
            // fills a {0} placeholder if the name has one and otherwise leaves it unchanged.
            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(vFuncionEjecuX.Trim() + response.Message) + "\", \"MessageAnswer\":\"" + response.ExitCode.ToString() + "-" + System.Web.HttpUtility.JavaScriptStringEncode(response.MessageAnswer) + "\"}", eConnectorPeruErrorPath, string.Format(enameFilePath, VarGlobal.documentName));
            Utils.ShowMsg("ERROR: " + response.Message, ConnectorEnum.MessageType.Debug, "");
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                traceLine = "";
                traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "eConnectorPeru-Error: " + vFuncionEjecuX.Trim(), response.Message);
                Utils.WriteFileTrace(oWriter1, traceLine);
            }
            // The trace writer is not closed before this exit.
            Environment.Exit(response.ExitCode);
        }

        /// <summary>
        /// Same flow as ErrorPrograma for an AppResponse1, reporting MessageTech in place of
        /// MessageAnswer and exiting with the response's exit code.
        /// </summary>
        private static void ErrorProgramaH(string vFuncionEjecuX, AppResponse1 response, StreamWriter oWriter1)
        {
            eConnectorPeruErrorPath = "";
            enameFilePath = "";
            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
            {
                eConnectorPeruErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);
                enameFilePath = Path.GetFileName(VarGlobal.ErrorPath);
            }
            else
            {
                enameFilePath = VarGlobal.resultFileName;
            }
            response.Message = eConnectorPeru.Utilities.Utils.RemoveAccentMark(response.Message);
            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(vFuncionEjecuX.Trim() + response.Message) + "\", \"MessageTech\":\"" + response.ExitCode.ToString() + "-" + System.Web.HttpUtility.JavaScriptStringEncode(response.MessageTech) + "\"}", eConnectorPeruErrorPath, string.Format(enameFilePath, VarGlobal.documentName));
            Utils.ShowMsg("ERROR: " + response.Message, ConnectorEnum.MessageType.Debug, "");
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                traceLine = "";
                traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "eConnectorPeru-Error: " + vFuncionEjecuX.Trim(), response.Message);
                Utils.WriteFileTrace(oWriter1, traceLine);
            }
            Environment.Exit(response.ExitCode);
        }
    }
}
