/*
 * Runs a command-line connector. It rebuilds one semicolon-separated parameter string from the
 * arguments and derives the response and error file paths from the operation type. It then deletes
 * leftover output files and calls one TokenUtils operation: token plus balance by serial, token
 * plus client data by NIT, encoding of a data file, or reading a tag from an XML file. Most
 * failures are written as a one-line JSON object with success false and shown through
 * Utils.ShowMsg; when the saveTraceInFile setting is true they are also added to a daily trace
 * file. Each exit passes a code from ConnectorEnum or from the failing response. One trace writer
 * is opened first and passed into every TokenUtils call, and each exit path relies on
 * Environment.Exit never returning.
 */
using System;
using System.IO;
using System.Reflection;
using LannoNex.Enums;
using LannoNex.Models;
using LannoNex.Utilities;
using Newtonsoft.Json;

namespace LannoNex.Start
{
    internal class Connector
    {
        /// <summary>
        /// Entry point. Results reach the caller only through files and the process exit code. Each
        /// flag is reread from App.config through AppConfigUtils at every check, so a missing or
        /// malformed flag reads as false.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // These stay empty until the operation type is known, and the catch block tests
            // errorFilePath for empty to decide where to log.
            string errorFilePath = "";
            string responseFilePath = "";
            string token = "";
            string assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            // This name is later passed to string.Format as a format string. With no braces in the
            // assembly name it comes back unchanged, for example LannoNexLOG.txt.
            string logFileName = assemblyName + "LOG.txt";
            // A new trace file is started each day. For example, 2024_03_05_LannoNexTrace.txt when
            // the assembly is named LannoNex.
            string traceFileName = $"{DateTime.Now.ToString("yyyy_MM_dd")}_" + assemblyName + "Trace.txt";
            // The writer is created before the try block so that every exit path, the catch block
            // included, writes to the same trace.
            StreamWriter traceWriter = Utils.CreateFileTrace(traceFileName, "");
            try
            {
                // This flag is read once. Only the parameter-validation exits pause for Enter; the
                // service-failure, success and exception exits never consult it.
                bool pauseOnExit = AppConfigUtils.GetGlobalSettingBoolean("PauseOnExit");
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex-Ini"} -- msg:{"inicio programa"}";
                    Utils.WriteFileTrace(traceWriter, traceMessage);
                }
                Utils utils = new Utils();
                // With no arguments there is no response path yet, so the error JSON goes to the
                // log file name with an empty directory argument.
                if (args.Length < 1)
                {
                    Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Faltan parametros de entrada\"}", "", string.Format(logFileName, (object)""));
                    Utils.ShowMsg("ERROR:Faltan parametros de entrada", ConnectorEnum.MessageType.Debug, "");
                    if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex-Error:"} -- msg:{" Faltan parametros de entrada "}";
                        Utils.WriteFileTrace(traceWriter, traceMessage);
                        traceWriter.Close();
                    }
                    if (pauseOnExit)
                    {
                        Console.WriteLine("Presione <Enter> para continuar... ");
                        Console.ReadLine();
                    }
                    // Environment.Exit ends the process here, so the parsing below never runs
                    // without arguments.
                    Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                }
                // The arguments are rejoined with single spaces, which restores a parameter string
                // the shell split on spaces before it is split on semicolons. For example, args
                // 1;ABC and DEF;x become 1;ABC DEF;x, which gives the parts 1, ABC DEF and x.
                string joinedArgs = "";
                for (int index = 0; index < args.Length; ++index)
                    joinedArgs = joinedArgs + args[index] + " ";
                // Trim drops the space appended after the last argument.
                string parameterText = joinedArgs.Trim();
                char[] separators = new char[1] { ';' };
                // Empty entries are kept, so a sequence such as ;; still leaves every later part
                // at its expected position.
                string[] parameters = parameterText.Split(separators);
                UserInfo userInfo = new UserInfo();
                int operationType = 0;
                int nitCliente = 0;
                // Each part is picked by the hash code of a ParameterEnum member. If a part is
                // missing, an IndexOutOfRangeException reaches the catch block. A non-numeric
                // operation type or NIT leaves 0; for example, an operation text of x becomes 0
                // and fails the check below.
                int.TryParse(parameters[ConnectorEnum.ParameterEnum.TipoOperacion.GetHashCode()], out operationType);
                string datoConsulta = parameters[ConnectorEnum.ParameterEnum.DatoConsulta.GetHashCode()].ToString();
                string fileRespPath = parameters[ConnectorEnum.ParameterEnum.FileRespPath.GetHashCode()].ToString();
                int.TryParse(parameters[ConnectorEnum.ParameterEnum.NitCliente.GetHashCode()], out nitCliente);
                string archivoDatos = parameters[ConnectorEnum.ParameterEnum.ArchivoDatos.GetHashCode()].ToString();
                // Only operations 1 to 4 set both paths; any other value leaves them empty.
                switch (operationType)
                {
                    case 1:
                        // The path is joined without a separator, so fileRespPath must already end
                        // in a directory separator. For example, C:\out\ gives C:\out\LannoNex.txt.
                        responseFilePath = fileRespPath + assemblyName + ".txt";
                        errorFilePath = fileRespPath + assemblyName + "Error.txt";
                        break;
                    case 2:
                        // The response part is taken as a full file name, and its last four
                        // characters, such as .txt, are replaced. For example, C:\out\resp.txt
                        // gives C:\out\respError.txt. A path shorter than four characters makes
                        // Substring throw, and the catch block handles it.
                        responseFilePath = fileRespPath;
                        errorFilePath = responseFilePath.Substring(0, responseFilePath.Length - 4) + "Error.txt";
                        break;
                    case 3:
                        responseFilePath = fileRespPath;
                        errorFilePath = responseFilePath.Substring(0, responseFilePath.Length - 4) + "Error.txt";
                        break;
                    case 4:
                        responseFilePath = fileRespPath;
                        errorFilePath = responseFilePath.Substring(0, responseFilePath.Length - 4) + "Error.txt";
                        break;
                }
                // Operation 3 skips this check, so it goes on even with an empty query value or
                // path. For every other type, an empty path or query value, or an operation of 0,
                // stops the run here. Operations outside 1 to 4 also stop here because their paths
                // stayed empty.
                if ((errorFilePath.Equals("") || responseFilePath.Equals("") || datoConsulta.Equals("") || operationType.Equals(0)) && operationType != 3)
                {
                    Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Valores no permitidos en parametros de entrada\"}", "", string.Format(logFileName, (object)""));
                    Utils.ShowMsg("ERROR: valores no permitidos en parametros de entrada ", ConnectorEnum.MessageType.Debug, "");
                    if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        string operationInfo = $" Operación-{operationType.ToString()} SERIAL-{datoConsulta}";
                        string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex-Error:"} -- msg:{" valores no permitidos en parametros de entrada " + operationInfo}";
                        Utils.WriteFileTrace(traceWriter, traceMessage);
                        traceWriter.Close();
                    }
                    if (pauseOnExit)
                    {
                        Console.WriteLine("Presione <Enter> para continuar... ");
                        Console.ReadLine();
                    }
                    Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                }
                // Output files left by an earlier run are removed before any service call. For
                // example, with C:\out\resp.txt this removes respA.txt, respB.txt, respC.txt,
                // respError.txt and respxmlA.txt, among others, in C:\out.
                Utils.DeleteFile(responseFilePath.Substring(0, responseFilePath.Length - 4) + "A.txt", "");
                Utils.DeleteFile(responseFilePath.Substring(0, responseFilePath.Length - 4) + "B.txt", "");
                Utils.DeleteFile(responseFilePath.Substring(0, responseFilePath.Length - 4) + "C.txt", "");
                Utils.DeleteFile(responseFilePath.Substring(0, responseFilePath.Length - 4) + "Error.txt", "");
                Utils.DeleteFile(responseFilePath.Substring(0, responseFilePath.Length) + "xml.txt", "");
                Utils.DeleteFile(responseFilePath.Substring(0, responseFilePath.Length - 4) + "xmlA.txt", "");
                string serial = "";
                // Only for LoadSerial1 and LoadSerial2 must the query value be a serial of exactly
                // 14 characters. An empty value gets its own message, separate from the one for a
                // wrong length.
                if (operationType == ConnectorEnum.OperationEnum.LoadSerial1.GetHashCode() || operationType == ConnectorEnum.OperationEnum.LoadSerial2.GetHashCode())
                {
                    serial = datoConsulta;
                    if (serial.Equals("") || serial.Length != 14)
                    {
                        string errorDirectory = "";
                        string errorFileName = "";
                        // The error JSON goes to the folder and file name of the error path. When
                        // that path is empty it falls back to the log file name with an empty
                        // directory; the same rule repeats in each failure branch below.
                        if (!string.IsNullOrEmpty(errorFilePath))
                        {
                            errorDirectory = System.IO.Path.GetDirectoryName(errorFilePath);
                            errorFileName = System.IO.Path.GetFileName(errorFilePath);
                        }
                        else
                            errorFileName = logFileName;
                        if (serial.Equals(""))
                        {
                            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"El valor del parámetro SERIAL no puede ser vacio\"}", errorDirectory, string.Format(errorFileName, (object)""));
                            Utils.ShowMsg("ERROR: el SERIAL, no puede ser vacio ", ConnectorEnum.MessageType.Debug, "");
                        }
                        else
                        {
                            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"La longitud del parámetro SERIAL, no puede ser diferente a 14\"}", errorDirectory, string.Format(errorFileName, (object)""));
                            Utils.ShowMsg("ERROR: el SERIAL, no puede ser diferente a 14", ConnectorEnum.MessageType.Debug, "");
                        }
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex-Error:"} -- msg:{" El valor del parámetro SERIAL no puede ser vacio"}";
                            Utils.WriteFileTrace(traceWriter, traceMessage);
                            traceWriter.Close();
                        }
                        if (pauseOnExit)
                        {
                            Console.WriteLine("Presione <Enter> para continuar... ");
                            Console.ReadLine();
                        }
                        Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                    }
                }
                // formatValue is the empty string from Null.NullString and is passed to
                // string.Format along with the error file names below.
                string formatValue = Null.NullString;
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"Va a llamar a FensatixBalance"}";
                    Utils.WriteFileTrace(traceWriter, traceMessage);
                }
                // tokenResponse also carries the final exit code. Each successful case copies a
                // response ExitCode into it before the shared exit at the end.
                AppResponse1 tokenResponse = new AppResponse1();
                AppResponse2 balanceResponse = new AppResponse2();
                AppResponse3 clientResponse = new AppResponse3();
                switch (operationType)
                {
                    // Operation 1 first requests a token by serial, then uses that token to
                    // request the balance for the same serial, passing responseFilePath along.
                    case 1:
                        token = "";
                        tokenResponse.serial = datoConsulta;
                        tokenResponse.TipoOperacion = operationType;
                        tokenResponse = TokenUtils.GetTokenSerial(tokenResponse, traceWriter);
                        // If the token call fails, its message is written as JSON and the process
                        // exits with the response's own exit code, or with AuthorizationError when
                        // that code is 0.
                        if (!tokenResponse.Success)
                        {
                            string errorDirectory = "";
                            string errorFileName = "";
                            if (!string.IsNullOrEmpty(errorFilePath))
                            {
                                errorDirectory = System.IO.Path.GetDirectoryName(errorFilePath);
                                errorFileName = System.IO.Path.GetFileName(errorFilePath);
                            }
                            else
                                errorFileName = logFileName;
                            // Accents are stripped, then the message is escaped as a JSON string.
                            tokenResponse.Message = Utils.RemoveAccentMark(tokenResponse.Message);
                            Utils.WriteFile($"{{\"success\":\"false\", \"resultMessage\":{JsonConvert.ToString(tokenResponse.Message)}}}", errorDirectory, string.Format(errorFileName, (object)formatValue));
                            Utils.ShowMsg("ERROR:" + tokenResponse.Message, ConnectorEnum.MessageType.Debug, "");
                            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                            {
                                string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex-Error1:"} -- msg:{tokenResponse.Message}";
                                Utils.WriteFileTrace(traceWriter, traceMessage);
                            }
                            if (tokenResponse.ExitCode != 0)
                                Environment.Exit(tokenResponse.ExitCode);
                            else
                                Environment.Exit(ConnectorEnum.ExitCodeEnum.AuthorizationError.GetHashCode());
                        }
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"Regresa de llamar al Servicio de TOKEN"}";
                            Utils.WriteFileTrace(traceWriter, traceMessage);
                        }
                        // On success the token service returns the token itself in Message.
                        token = tokenResponse.Message;
                        balanceResponse.serial = datoConsulta;
                        balanceResponse = TokenUtils.GetBalanceSerial(balanceResponse, traceWriter, token, responseFilePath);
                        if (!balanceResponse.Success)
                        {
                            string errorDirectory = "";
                            string errorFileName = "";
                            if (!string.IsNullOrEmpty(errorFilePath))
                            {
                                errorDirectory = System.IO.Path.GetDirectoryName(errorFilePath);
                                errorFileName = System.IO.Path.GetFileName(errorFilePath);
                            }
                            else
                                errorFileName = logFileName;
                            // For a failed balance call, the JSON error file is written and shown
                            // only when ShowResultMessage is true; the trace entry and the exit
                            // happen either way.
                            if (AppConfigUtils.GetGlobalSettingBoolean("ShowResultMessage"))
                            {
                                balanceResponse.Message = Utils.RemoveAccentMark(balanceResponse.Message);
                                // JsonConvert.ToString adds the surrounding quotes, so a message
                                // such as say "hi" is stored as "say \"hi\"" and the file stays
                                // valid JSON.
                                Utils.WriteFile($"{{\"success\":\"false\", \"resultMessage\":{JsonConvert.ToString(balanceResponse.Message)}}}", errorDirectory, string.Format(errorFileName, (object)formatValue));
                                Utils.ShowMsg("ERROR:" + balanceResponse.Message, ConnectorEnum.MessageType.Debug, "");
                            }
                            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                            {
                                string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex-Error1:"} -- msg:{balanceResponse.Message}";
                                Utils.WriteFileTrace(traceWriter, traceMessage);
                            }
                            Utils.ShowMsg("Finaliza LannoNex", ConnectorEnum.MessageType.Debug, "");
                            // The exit code follows the same rule as for the token failure: the
                            // response's own nonzero code, otherwise AuthorizationError.
                            if (balanceResponse.ExitCode != 0)
                                Environment.Exit(balanceResponse.ExitCode);
                            else
                                Environment.Exit(ConnectorEnum.ExitCodeEnum.AuthorizationError.GetHashCode());
                        }
                        tokenResponse.ExitCode = clientResponse.ExitCode;
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"Regresa de llamar a FensatixBalance"}";
                            Utils.WriteFileTrace(traceWriter, traceMessage);
                        }
                        break;
                    // Operation 2 requests a token with both the serial and the NIT, then uses
                    // that token to look up client data by NIT, passing responseFilePath along.
                    case 2:
                        token = "";
                        tokenResponse.serial = datoConsulta;
                        // Operation 2 also sets the NIT; the operation type picks the token URL.
                        tokenResponse.Nit = nitCliente;
                        tokenResponse.TipoOperacion = operationType;
                        tokenResponse = TokenUtils.GetTokenSerial(tokenResponse, traceWriter);
                        if (!tokenResponse.Success)
                        {
                            string errorDirectory = "";
                            string errorFileName = "";
                            if (!string.IsNullOrEmpty(errorFilePath))
                            {
                                errorDirectory = System.IO.Path.GetDirectoryName(errorFilePath);
                                errorFileName = System.IO.Path.GetFileName(errorFilePath);
                            }
                            else
                                errorFileName = logFileName;
                            tokenResponse.Message = Utils.RemoveAccentMark(tokenResponse.Message);
                            Utils.WriteFile($"{{\"success\":\"false\", \"resultMessage\":{JsonConvert.ToString(tokenResponse.Message)}}}", errorDirectory, string.Format(errorFileName, (object)formatValue));
                            Utils.ShowMsg("ERROR:" + tokenResponse.Message, ConnectorEnum.MessageType.Debug, "");
                            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                            {
                                string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex-Error1:"} -- msg:{tokenResponse.Message}";
                                Utils.WriteFileTrace(traceWriter, traceMessage);
                            }
                            if (tokenResponse.ExitCode != 0)
                                Environment.Exit(tokenResponse.ExitCode);
                            else
                                Environment.Exit(ConnectorEnum.ExitCodeEnum.AuthorizationError.GetHashCode());
                        }
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"Regresa de llamar al Servicio de TOKEN"}";
                            Utils.WriteFileTrace(traceWriter, traceMessage);
                        }
                        token = tokenResponse.Message;
                        clientResponse.nit = nitCliente;
                        clientResponse = TokenUtils.GetSerialCliente(clientResponse, traceWriter, token, responseFilePath);
                        if (!clientResponse.Success)
                        {
                            string errorDirectory = "";
                            string errorFileName = "";
                            if (!string.IsNullOrEmpty(errorFilePath))
                            {
                                errorDirectory = System.IO.Path.GetDirectoryName(errorFilePath);
                                errorFileName = System.IO.Path.GetFileName(errorFilePath);
                            }
                            else
                                errorFileName = logFileName;
                            // As for the balance call, this failure writes its JSON error only
                            // when ShowResultMessage is true.
                            if (AppConfigUtils.GetGlobalSettingBoolean("ShowResultMessage"))
                            {
                                clientResponse.Message = Utils.RemoveAccentMark(clientResponse.Message);
                                Utils.WriteFile($"{{\"success\":\"false\", \"resultMessage\":{JsonConvert.ToString(clientResponse.Message)}}}", errorDirectory, string.Format(errorFileName, (object)formatValue));
                                Utils.ShowMsg("ERROR:" + clientResponse.Message, ConnectorEnum.MessageType.Debug, "");
                            }
                            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                            {
                                string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex-Error1:"} -- msg:{clientResponse.Message}";
                                Utils.WriteFileTrace(traceWriter, traceMessage);
                            }
                            Utils.ShowMsg("Finaliza LannoNex", ConnectorEnum.MessageType.Debug, "");
                            if (clientResponse.ExitCode != 0)
                                Environment.Exit(clientResponse.ExitCode);
                            else
                                Environment.Exit(ConnectorEnum.ExitCodeEnum.AuthorizationError.GetHashCode());
                        }
                        tokenResponse.ExitCode = clientResponse.ExitCode;
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"Regresa de llamar a FensatixBalance"}";
                            Utils.WriteFileTrace(traceWriter, traceMessage);
                        }
                        break;
                    // Operation 3 needs no token. It passes the data file part and
                    // responseFilePath to GetEncoding and does not use the query value.
                    case 3:
                        AppResponse4 encodingResponse = new AppResponse4();
                        token = "";
                        encodingResponse.ArchivoDatos = archivoDatos;
                        encodingResponse = TokenUtils.GetEncoding(encodingResponse, traceWriter, responseFilePath);
                        if (!encodingResponse.Success)
                        {
                            string errorDirectory = "";
                            string errorFileName = "";
                            if (!string.IsNullOrEmpty(errorFilePath))
                            {
                                errorDirectory = System.IO.Path.GetDirectoryName(errorFilePath);
                                errorFileName = System.IO.Path.GetFileName(errorFilePath);
                            }
                            else
                                errorFileName = logFileName;
                            encodingResponse.Message = Utils.RemoveAccentMark(encodingResponse.Message);
                            Utils.WriteFile($"{{\"success\":\"false\", \"resultMessage\":{JsonConvert.ToString(encodingResponse.Message)}}}", errorDirectory, string.Format(errorFileName, (object)formatValue));
                            Utils.ShowMsg("ERROR:" + encodingResponse.Message, ConnectorEnum.MessageType.Debug, "");
                            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                            {
                                string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex-Error1:"} -- msg:{encodingResponse.Message}";
                                Utils.WriteFileTrace(traceWriter, traceMessage);
                            }
                            Utils.ShowMsg("Finaliza LannoNex", ConnectorEnum.MessageType.Debug, "");
                            if (encodingResponse.ExitCode != 0)
                                Environment.Exit(encodingResponse.ExitCode);
                            else
                                Environment.Exit(ConnectorEnum.ExitCodeEnum.AuthorizationError.GetHashCode());
                        }
                        // The encoding response's exit code becomes the process exit code through
                        // tokenResponse.
                        tokenResponse.ExitCode = encodingResponse.ExitCode;
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"Regresa de llamar al Servicio de ENCODING"}";
                            Utils.WriteFileTrace(traceWriter, traceMessage);
                        }
                        break;
                    // Operation 4 also needs no token. It reads the tag named by the query value
                    // from the XML file named by the data file part.
                    case 4:
                        AppResponse5 xmlResponse = new AppResponse5();
                        xmlResponse.FileXml = archivoDatos;
                        xmlResponse.TagXml = datoConsulta;
                        xmlResponse = TokenUtils.GetTagValueXml(xmlResponse, traceWriter, responseFilePath);
                        if (!xmlResponse.Success)
                        {
                            string errorDirectory = "";
                            string errorFileName = "";
                            if (!string.IsNullOrEmpty(errorFilePath))
                            {
                                errorDirectory = System.IO.Path.GetDirectoryName(errorFilePath);
                                errorFileName = System.IO.Path.GetFileName(errorFilePath);
                            }
                            else
                                errorFileName = logFileName;
                            xmlResponse.Message = Utils.RemoveAccentMark(xmlResponse.Message);
                            Utils.WriteFile($"{{\"success\":\"false\", \"resultMessage\":{JsonConvert.ToString(xmlResponse.Message)}}}", errorDirectory, string.Format(errorFileName, (object)formatValue));
                            Utils.ShowMsg("ERROR:" + xmlResponse.Message, ConnectorEnum.MessageType.Debug, "");
                            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                            {
                                string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex-Error1:"} -- msg:{xmlResponse.Message}";
                                Utils.WriteFileTrace(traceWriter, traceMessage);
                            }
                            Utils.ShowMsg("Finaliza LannoNex", ConnectorEnum.MessageType.Debug, "");
                            if (xmlResponse.ExitCode != 0)
                                Environment.Exit(xmlResponse.ExitCode);
                            else
                                Environment.Exit(ConnectorEnum.ExitCodeEnum.AuthorizationError.GetHashCode());
                        }
                        tokenResponse.ExitCode = xmlResponse.ExitCode;
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"Regresa de llamar al Servicio de ENCODING"}";
                            Utils.WriteFileTrace(traceWriter, traceMessage);
                        }
                        break;
                    // Writes a not-programmed error for the operation type and exits with
                    // NoEnoughParameters.
                    default:
                        string defaultDirectory = "";
                        string defaultFileName = "";
                        if (!string.IsNullOrEmpty(errorFilePath))
                        {
                            defaultDirectory = System.IO.Path.GetDirectoryName(errorFilePath);
                            defaultFileName = System.IO.Path.GetFileName(errorFilePath);
                        }
                        else
                            defaultFileName = logFileName;
                        Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Opcion no se ha programado\"}", defaultDirectory, string.Format(defaultFileName, (object)""));
                        Utils.ShowMsg("ERROR: Opcion no se ha programado ", ConnectorEnum.MessageType.Debug, "");
                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex-Error:"} -- msg:{" Opcion no se ha programado - " + operationType.ToString()}";
                            Utils.WriteFileTrace(traceWriter, traceMessage);
                            traceWriter.Close();
                        }
                        if (pauseOnExit)
                        {
                            Console.WriteLine("Presione <Enter> para continuar... ");
                            Console.ReadLine();
                        }
                        Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                        break;
                }
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex-FinOk:"} -- msg:{" Programa finalizo sin problemas "}";
                    Utils.WriteFileTrace(traceWriter, traceMessage);
                }
                // Closing the writer flushes any buffered trace text before the process ends.
                traceWriter.Close();
                Utils.ShowMsg("Finaliza LannoNex", ConnectorEnum.MessageType.Debug, "");
                // The run ends with the exit code copied into tokenResponse by the case that ran.
                Environment.Exit(tokenResponse.ExitCode);
            }
            catch (Exception ex)
            {
                // Exceptions go to the log file name next to the error file, and into the current
                // directory if no error path was resolved yet. The process then exits with a
                // nonzero code.
                string errorDirectory = "";
                if (!string.IsNullOrEmpty(errorFilePath))
                    errorDirectory = System.IO.Path.GetDirectoryName(errorFilePath);
                // The raw exception text is written under the log file name, not as JSON.
                Utils.WriteFile(ex.Message, errorDirectory, logFileName);
                Utils.ShowMsg("ERROR:" + ex.Message, ConnectorEnum.MessageType.Debug, "");
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string traceMessage = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex-Excep:"} -- msg:{ex.Message}";
                    Utils.WriteFileTrace(traceWriter, traceMessage);
                }
                traceWriter.Close();
                // Every unexpected exception ends with the same NoEnoughParameters code used for
                // bad input.
                Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
            }
        }
    }
}
