/*
 * Console entry point that joins its command-line arguments into one pipe-separated parameter list
 * and acts on the operation named in it. It either sends an e-mail through
 * EDocument.MainSendEmail, or fetches a token and then runs a history query through
 * EHistory.HistoryEMail. Every outcome ends the process with Environment.Exit, and the input-error
 * paths write a JSON result file first. A daily trace writer is opened at the start and passed to
 * the token call and the error handlers; lines go into it only while saveTraceInFile is on.
 * VarGlobal.FileName and VarGlobal.ErrorPath are set per operation before the work and read later
 * when errors are reported.
 */
using System;
using System.Reflection;
using System.IO;

using EnvioMail.Utilities;
using EnvioMail.Models;
using EnvioMail.Enums;

using EnvioMail.Processes;
using Newtonsoft.Json;

namespace EnvioMail.Start
{
    /// <summary>
    /// Keeps the run's state in static fields shared by Main and the two error handlers.
    /// </summary>
    class Connector
    {
        /// <summary>
        /// Fields of the joined argument string split on '|'. Their positions come from the
        /// ParameterEnum and ParameterHistory values.
        /// </summary>
        public static string[] parameters;
        /// <summary>
        /// Cleared in the History branch before the token request; the token itself travels in
        /// tokenResponse.Message.
        /// </summary>
        public static string sToken = "";
        public static string traceLine="";
        public static string sFullArgs="";
        public static string cadena="";
        /// <summary>
        /// Receives the line read while the console waits for Enter before an exit.
        /// </summary>
        public static string r="";       
        /// <summary>
        /// Read from the PauseOnExit setting at the start. When it is true, the input-error exits
        /// and the unknown-operation exit wait for Enter before ending the process.
        /// </summary>
        public static bool pauseOnExit;

        /// <summary>
        /// Folder and file name for error output, worked out again from VarGlobal.ErrorPath in the
        /// default branch and in both error handlers. When ErrorPath is empty the folder stays
        /// empty and the name falls back to resultFileName.
        /// </summary>
        public static string EnvioMailErrorPath="";       
        public static string enameFilePath = "";

        /// <summary>
        /// Función principal
        /// </summary>        
        /// <param name="args">args</param>        
        static void Main(string[] args)
        {
            // Paths are cleared first, so the catch block and the error handlers see an empty
            // ErrorPath until an operation sets one.
            VarGlobal.ErrorPath = "";
            VarGlobal.FileName = "";

            VarGlobal.appName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;            
            // The assembly name followed by LOG.txt; the JSON result for missing or invalid input
            // is written to this file.
            VarGlobal.resultFileName = VarGlobal.appName+"LOG.txt";

            // Daily trace name made of the date as yyyy_MM_dd, an underscore, the assembly name
            // and Trace.txt. The writer is created before the try block so the catch block can
            // still write to it and close it.
            VarGlobal.fielName = string.Format(@"{0}_" + VarGlobal.appName + "Trace.txt",
                                                            DateTime.Now.ToString("yyyy_MM_dd"));
            StreamWriter oWriter1 = Utils.CreateFileTrace(VarGlobal.fielName, "");

            try
            {

                // Read before anything else, so every early exit below can honour it.
                pauseOnExit = AppConfigUtils.GetGlobalSettingBoolean("PauseOnExit");
                
                Utils.ShowMsg("EnvioMail: Versión 07.02 de Fecha 2026/09/14",
                                            ConnectorEnum.MessageType.Debug, "");

                // Each trace line has the same shape: the time as HH:mm:ss, then a title and a
                // message.
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    traceLine = "";
                    traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                                                                        "EnvioMail-Ini",
                                                                        "inicio programa");
                    Utils.WriteFileTrace(oWriter1, traceLine);
                }               

                var util = new Utils();

                // With no arguments at all, the run writes a failure JSON, traces the error, may
                // pause, and exits with NoEnoughParameters. Environment.Exit ends the process
                // here, so nothing below runs.
                if (args.Length < 1)          //Valida n° de parametros requeridos
                {
                    Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Faltan parametros de entrada\"}",
                                        "",
                                        string.Format(VarGlobal.resultFileName, ""));

                    Utils.ShowMsg("ERROR: Faltan parametros de entrada",
                                    ConnectorEnum.MessageType.Debug, "");

                    if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        traceLine = "";
                        traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                                                                            "EnvioMail-Error:",
                                                                            " Faltan parametros de entrada ");
                        Utils.WriteFileTrace(oWriter1, traceLine);
                        oWriter1.Close();
                    }

                    //Pausar la consola
                    if (pauseOnExit)
                    {
                        Console.WriteLine("Presione <Enter> para continuar... ");
                        r = Console.ReadLine();
                    };

                    // GetHashCode on the enum member yields its integer value, which becomes the
                    // process exit code; the other ConnectorEnum exits use the same pattern.
                    Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                }


                sFullArgs = "";
                for (int i = 0; i < args.Length; i++)
                {
                    args[i] = args[i].Replace("\r\n", "<br/>")
                                    .Replace("\n", "<br/>") 
                                    .Replace("\r", "<br/>");

                    sFullArgs = sFullArgs + args[i] + " ";                    
                }
                         

                sFullArgs = sFullArgs.Trim() + "|";

                //-----parametros------
                parameters = sFullArgs.Split('|');
                // The operation name is read at both enum positions before branching, so an index
                // past the end of the list throws whichever operation is named. vfunXX picks the
                // branch, and vfunHX is the name the History branch passes on.
                string vfunXX = parameters[ConnectorEnum.ParameterEnum.TypeOperationX.GetHashCode()].ToString();
                string vfunHX = parameters[ConnectorEnum.ParameterHistory.TypeOperationH.GetHashCode()].ToString();

                switch (vfunXX)
                {
                    // The operation name must match exactly, including case.
                    case "EMail":

                        //Parametros entrada
                        string contact = parameters[ConnectorEnum.ParameterEnum.ContactX.GetHashCode()].ToString();
                        string contactEmail = parameters[ConnectorEnum.ParameterEnum.ContactEMailX.GetHashCode()].ToString();
                        string subjectEmail = parameters[ConnectorEnum.ParameterEnum.SubjectEmailX.GetHashCode()].ToString();
                        string sender = parameters[ConnectorEnum.ParameterEnum.SenderX.GetHashCode()].ToString();
                        string senderEmail = parameters[ConnectorEnum.ParameterEnum.SenderEMailX.GetHashCode()].ToString();
                        string attachmentsPath = parameters[ConnectorEnum.ParameterEnum.AttachmentsPathX.GetHashCode()].ToString();
                        string bodyEmail = parameters[ConnectorEnum.ParameterEnum.BodyEMailX.GetHashCode()].ToString();
                        // A comma is appended to the send identifier before it is passed on.
                        string iDEnvioEMAil = parameters[ConnectorEnum.ParameterEnum.IDEnvioEMailX.GetHashCode()].ToString() + ",";                        

                        // Only contact, contact address and subject are required; sender,
                        // attachments path and body may be empty.
                        if (contact.Equals("") || contactEmail.Equals("") || subjectEmail.Equals(""))
                        {
                            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Valores no permitidos en parametros de entrada\"}", "", string.Format(VarGlobal.resultFileName, ""));
                            Utils.ShowMsg("ERROR: valores no permitidos en parametros de entrada ",
                                            ConnectorEnum.MessageType.Debug, "");

                            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                            {
                                traceLine = "";
                                cadena = "";
                                cadena = " Parametros: 1-" + vfunXX + "; 2-" + contact + "; 3-" + contactEmail;

                                traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                                                                                    "EnvioMail-Error:",                                                                                    
                                                                                    " valores no permitidos en parametros de entrada " + cadena);                                
                                oWriter1.Close();
                            }

                            //Pausar la consola
                            if (pauseOnExit)
                            {
                                Console.WriteLine("Presione <Enter> para continuar... ");
                                r = Console.ReadLine();
                            };

                            Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                        }

                        // Output and error files go into the directory of the attachments path
                        // when one is given, so C:\in\doc.pdf yields C:\in\<assembly>.txt and
                        // C:\in\<assembly>Error.txt. Without an attachments path they are plain
                        // names with no folder.
                        if (!string.IsNullOrEmpty(attachmentsPath))
                        {
                            VarGlobal.FileName = Path.GetDirectoryName(attachmentsPath) + "\\" + VarGlobal.appName + ".txt";
                            VarGlobal.ErrorPath = Path.GetDirectoryName(attachmentsPath) + "\\" + VarGlobal.appName + "Error.txt";
                        }
                        else
                        {
                            VarGlobal.FileName = VarGlobal.appName + ".txt";
                            VarGlobal.ErrorPath = VarGlobal.appName + "Error.txt";
                        };

                        Utils.DeleteFile(VarGlobal.FileName.Trim(), "");   //Se borra el archivo por seguridad 
                        Utils.DeleteFile(VarGlobal.ErrorPath.Trim(), "");  //Se borra el archivo por seguridad 

                        VarGlobal.documentName = Null.NullString;

                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            traceLine = "";
                            traceLine = string.Format("{0} => title:{1} -- msg:{2} {3}", DateTime.Now.ToString("HH:mm:ss"),
                                                                                        "EnvioMail",
                                                                                        "Va a llamar a la función ",
                                                                                        vfunXX);
                            Utils.WriteFileTrace(oWriter1, traceLine);
                        }

                        // All inputs are copied into one AppResponse, which acts as the request
                        // and, once the call returns, holds the result.
                        AppResponse vresponse = new AppResponse();
                        vresponse.TypeOperation = vfunXX;
                        vresponse.Contact = contact;
                        vresponse.ContactEMail = contactEmail;
                        vresponse.SubjectEMail = subjectEmail;
                        vresponse.Sender = sender;
                        vresponse.SenderEMail = senderEmail;
                        vresponse.AttachmentsPath = attachmentsPath;
                        vresponse.BodyEMail = bodyEmail;
                        vresponse.IDEnvioEMail = iDEnvioEMAil;

                        // Result blocks until the asynchronous send finishes. A failure inside it
                        // comes out wrapped in an AggregateException, which the catch block
                        // reports.
                        vresponse = EDocument.MainSendEmail(vresponse).Result;        

                        // ErrorPrograma ends the process, so the trace line below and the OK exit
                        // run only after a successful send.
                        if (!vresponse.Success)
                        {
                            ErrorPrograma(vfunXX, vresponse, oWriter1);
                        };

                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            traceLine = "";
                            traceLine = string.Format("{0} => title:{1} -- msg:{2} {3}", DateTime.Now.ToString("HH:mm:ss"),
                                                                                        "EnvioMail",
                                                                                        "Regresa de llamar la función MainSendEmail",
                                                                                        vfunXX);
                            Utils.WriteFileTrace(oWriter1, traceLine);
                        }

                        break;

                    case "History":

                        //Parametros entrada 
                        string serialhist = parameters[ConnectorEnum.ParameterHistory.SerialH.GetHashCode()].ToString();
                        string datoconHist = parameters[ConnectorEnum.ParameterHistory.DatoConsultaH.GetHashCode()].ToString();
                        string iDconsultaHist = parameters[ConnectorEnum.ParameterHistory.IDConsultaH.GetHashCode()].ToString();
                        string fileResponseHist = parameters[ConnectorEnum.ParameterHistory.FileResponseH.GetHashCode()].ToString();

                        // All four history fields are required.
                        if (serialhist.Equals("") || datoconHist.Equals("") || iDconsultaHist.Equals("") || fileResponseHist.Equals(""))
                        {
                            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Valores no permitidos en parametros de entrada\"}", "", string.Format(VarGlobal.resultFileName, ""));
                            Utils.ShowMsg("ERROR: valores no permitidos en parametros de entrada ",
                                            ConnectorEnum.MessageType.Debug, "");

                            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                            {
                                traceLine = "";
                                cadena = "";
                                cadena = " Parametros: 1-" + vfunHX + "; 2-" + serialhist + "; 3-" + datoconHist + "; 4-" + iDconsultaHist + "; 5-" + fileResponseHist;

                                traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                                                                                    "EnvioMail-Error:",
                                                                                    " valores no permitidos en parametros de entrada " + cadena);
                                oWriter1.Close();
                            }

                            //Pausar la consola
                            if (pauseOnExit)
                            {
                                Console.WriteLine("Presione <Enter> para continuar... ");
                                r = Console.ReadLine();
                            };
                            Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                        };

                        // The output and error names are placed in the response file's directory,
                        // so C:\out\resp.txt yields C:\out\<assembly>H.txt and
                        // C:\out\<assembly>HError.txt.
                        if (!string.IsNullOrEmpty(fileResponseHist))
                        {
                            VarGlobal.FileName = Path.GetDirectoryName(fileResponseHist) + "\\" + VarGlobal.appName + "H.txt";
                            VarGlobal.ErrorPath = Path.GetDirectoryName(fileResponseHist) + "\\" + VarGlobal.appName + "HError.txt";
                        }
                        else
                        {
                            VarGlobal.FileName = VarGlobal.appName + ".txt";
                            VarGlobal.ErrorPath = VarGlobal.appName + "Error.txt";
                        };

                        Utils.DeleteFile(VarGlobal.FileName, "");   //Se borra el archivo por seguridad 
                        // The last four characters, expected to be an extension such as .txt, are
                        // cut before HA.txt and HB.txt are added, so C:\out\resp.txt removes
                        // C:\out\respHA.txt and C:\out\respHB.txt. A name shorter than four
                        // characters makes Substring throw, and the run ends in the catch block.
                        Utils.DeleteFile(fileResponseHist.Substring(0, fileResponseHist.Length - 4) + "HA.txt", "");  //Se borra el archivo por seguridad 
                        Utils.DeleteFile(fileResponseHist.Substring(0, fileResponseHist.Length - 4) + "HB.txt", "");  //Se borra el archivo por seguridad 
                        Utils.DeleteFile(VarGlobal.ErrorPath, "");  //Se borra el archivo por seguridad 

                        VarGlobal.documentName = Null.NullString;

                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            traceLine = "";
                            traceLine = string.Format("{0} => title:{1} -- msg:{2} {3}", DateTime.Now.ToString("HH:mm:ss"),
                                                                                        "EnvioMail",
                                                                                        "Va a llamar a la función ",                                                                                        
                                                                                        vfunXX);
                            Utils.WriteFileTrace(oWriter1, traceLine);
                        }

                        string res = Null.NullString;

                        // The history request carries vfunHX as its operation name, along with the
                        // query fields.
                        AppResponse1 vresponseH = new AppResponse1();
                        vresponseH.TypeOperation = vfunHX;
                        vresponseH.Serial = serialhist;
                        vresponseH.DatoConsulta = datoconHist;
                        vresponseH.IDConsulta = iDconsultaHist;
                        vresponseH.FileResponse = fileResponseHist;                    
                        sToken = "";

                        // The token request carries the serial and a numeric operation kind chosen
                        // from the query: GetGroupId gives 1, GetExternalSendId gives 2 and
                        // GetBlackList gives 3. Any other query also gives 1.
                        AppResponse2 tokenResponse = new AppResponse2();
                        tokenResponse.Serial = serialhist;

                        switch (datoconHist)
                        {
                                case "GetGroupId":
                                tokenResponse.TipoOperacion = 1;
                                break;

                                case "GetExternalSendId":
                                tokenResponse.TipoOperacion = 2;
                                break;

                                case "GetBlackList":
                                tokenResponse.TipoOperacion = 3;
                                break;

                                default:
                                tokenResponse.TipoOperacion = 1;
                                break;
                        }

                        // The token call also receives the trace writer, and its result replaces
                        // tokenResponse.
                        tokenResponse = TokenUtils.GetTokenSerial(tokenResponse, oWriter1);

                        // On a token failure the message is written as JSON to ErrorPath's folder
                        // and file name, or to resultFileName when ErrorPath is empty. The message
                        // is then shown and traced, and the process exits.
                        if (!tokenResponse.Success)
                        {
                            string fileDirToken = "";
                            string fileNameToken = "";

                            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
                            {
                                fileDirToken = Path.GetDirectoryName(VarGlobal.ErrorPath);
                                fileNameToken = Path.GetFileName(VarGlobal.ErrorPath);
                            }
                            else
                            {
                                fileNameToken = VarGlobal.resultFileName;
                            }

                            tokenResponse.Message = Utils.RemoveAccentMark(tokenResponse.Message);
                            
                            // Accents are removed first, then the message is escaped as a JSON string.
                            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":" + JsonConvert.ToString(tokenResponse.Message) + "}", fileDirToken, string.Format(fileNameToken, res));

                            Utils.ShowMsg("ERROR:" + tokenResponse.Message, ConnectorEnum.MessageType.Debug, "");

                            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                            {
                                string typeErrorToken = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "EnvioMail-TokenError: ", tokenResponse.Message);
                                
                                Utils.WriteFileTrace(oWriter1, typeErrorToken);
                            };

                            // A non-zero exit code from the token service is used as it is; zero
                            // is replaced by AuthorizationError.
                            if(tokenResponse.ExitCode!=0)
                            {
                                Environment.Exit(tokenResponse.ExitCode);                                
                            }
                            else 
                            {
                                Environment.Exit(ConnectorEnum.ExitCodeEnum.AuthorizationError.GetHashCode());                             
                            }
                        };

                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            string datoToken = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                                                                                    "LannoNex",
                                                                                    "Regresa de llamar al Servicio de TOKEN");
                            Utils.WriteFileTrace(oWriter1, datoToken);
                        }

                        // On success the token text arrives in Message and is handed to the
                        // history request.
                        vresponseH.Token = tokenResponse.Message;
                        // Result blocks until the asynchronous history query finishes, and the
                        // returned object replaces the request.
                        vresponseH = EHistory.HistoryEMail(vresponseH).Result;

                        // ErrorProgramaH ends the process, so the steps after this run only after
                        // a successful query.
                        if (!vresponseH.Success)
                        {
                            ErrorProgramaH(vfunHX, vresponseH, oWriter1);
                        };

                        //Envio Historial                           
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            traceLine = "";
                            traceLine = string.Format("{0} => title:{1} -- msg:{2} {3}", DateTime.Now.ToString("HH:mm:ss"),
                                                                                        "EnvioMail",
                                                                                        "Regresa de llamar la función HistoryMail",
                                                                                        vfunHX);
                            Utils.WriteFileTrace(oWriter1, traceLine);
                        }

                        break;

                    // Any other operation name, including an empty one, ends here with
                    // NoEnoughParameters and no JSON result file. The run pauses first when
                    // PauseOnExit is set.
                    default:
                        EnvioMailErrorPath = "";
                        enameFilePath = "";

                        if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
                        {
                            EnvioMailErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);
                            enameFilePath = Path.GetFileName(VarGlobal.ErrorPath);
                        }
                        else
                        {
                            enameFilePath = VarGlobal.resultFileName;
                        }

                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            traceLine = "";
                            traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                                                                                "EnvioMail-Error:",                                                                                
                                                                                " Opcion no se ha programado - " + vfunXX);                            
                            oWriter1.Close();
                        }

                        //Pausar la consola
                        if (pauseOnExit)
                        {
                            Console.WriteLine("Presione <Enter> para continuar... ");
                            r = Console.ReadLine();
                        };

                        Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                        // The compiler does not treat Environment.Exit as leaving the case, so the
                        // case still needs its break.
                        break;
                }

                // Reached only by the EMail and History branches after their calls succeed.
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    traceLine = "";
                    traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                                                                        "EnvioMail - Ok:",
                                                                        " Programa finalizo sin problemas ");                                                                        
                    Utils.WriteFileTrace(oWriter1, traceLine);
                }

                // Closing the writer flushes any buffered trace lines before the process exits
                // with OK.
                oWriter1.Close();
                Environment.Exit(ConnectorEnum.ExitCodeEnum.OK.GetHashCode());
            }

            catch (Exception ex)
            {               
                // Every exception thrown in Main ends up here, including a bad parameter index, a
                // short response name and failures from the send, token or history calls. The
                // message is shown and traced, the writer is closed, and the process exits with
                // the exception object's hash code.
                EnvioMailErrorPath="";
                if (!string.IsNullOrEmpty(VarGlobal.ErrorPath)) EnvioMailErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);         
                Utils.ShowMsg("ERROR: " + ex.Message, ConnectorEnum.MessageType.Debug, "");

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {

                    traceLine = "";
                    traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                                                                        "EnvioMail-Excepcion:",
                                                                        ex.Message);
                    Utils.WriteFileTrace(oWriter1, traceLine);
                }

                oWriter1.Close();
                Environment.Exit(ex.GetHashCode());
            }
        }

        /// <summary>
        /// Función que controla errores de ejecucion del programa
        /// </summary>
        /// <param name="vFuncionEjecuX">Nombre de la función</param>
        /// <param name="response">Respuesta con el mensaje de error</param>
        private static void ErrorPrograma(string vFuncionEjecuX, AppResponse response, StreamWriter oWriter1)
        {
            // Works out the error folder and file name the same way as the default branch. It then
            // strips accents from the message, reports it as a Debug message and ends the process
            // with the response's own exit code.
            EnvioMailErrorPath="";
            enameFilePath = "";

            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
            {
                EnvioMailErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);
                enameFilePath = Path.GetFileName(VarGlobal.ErrorPath);
            }
            else
            {
                enameFilePath = VarGlobal.resultFileName;
            }

            // The cleaned message is stored back into the response, so later uses of
            // response.Message see it without accents.
            response.Message=Utils.RemoveAccentMark(response.Message);
            Utils.ShowMsg("ERROR: " + response.Message, ConnectorEnum.MessageType.Debug, "");

            if(AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                traceLine = "";
                traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                                                                    "EnvioMail-Error: "+ vFuncionEjecuX.Trim(),
                                                                    response.Message);
            }              

            // The exit code comes from the send result, not from ConnectorEnum.
            Environment.Exit(response.ExitCode);
        }

        /// <summary>
        /// Función que controla errores de ejecucion del programa
        /// </summary>
        /// <param name="vFuncionEjecuX">Nombre de la función</param>
        /// <param name="response">Respuesta con el mensaje de error</param>
        private static void ErrorProgramaH(string vFuncionEjecuX, AppResponse1 response, StreamWriter oWriter1)
        {
            // Does the same steps as ErrorPrograma for a history result, and also writes the error
            // to the trace writer when tracing is on.
            EnvioMailErrorPath="";
            enameFilePath = "";

            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
            {
                EnvioMailErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);
                enameFilePath = Path.GetFileName(VarGlobal.ErrorPath);
            }
            else
            {
                enameFilePath = VarGlobal.resultFileName;
            }

            response.Message=Utils.RemoveAccentMark(response.Message);
            Utils.ShowMsg("ERROR: " + response.Message, ConnectorEnum.MessageType.Debug, "");

            if(AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                traceLine = "";
                traceLine = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"),
                                                                    "EnvioMail-Error: " + vFuncionEjecuX.Trim(),
                                                                    response.Message);
                Utils.WriteFileTrace(oWriter1, traceLine);
            }        

            // The exit code comes from the history result.
            Environment.Exit(response.ExitCode);
        }
    }
}
