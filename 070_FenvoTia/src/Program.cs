/*
 * Runs one export as a command-line step. Main opens a timestamped trace file and joins the
 * arguments. It splits them on semicolons into country, input file, XML data and output file,
 * deletes any old output file, and passes these in an AppResponse to
 * ModExportarPlano.ExportarPlano with the shared trace writer. Every path ends in
 * Environment.Exit: bad arguments and exceptions write a result file and exit with their codes, a
 * failed response goes to ErrorPrograma, and success exits with the OK code. The static fields
 * hold the parsed parameters, paths and trace line shared by Main and ErrorPrograma.
 */
using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using Utils = FenvoTia.Utilities.Utils;
using Null = FenvoTia.Utilities.Null;
using AppResponse = FenvoTia.Models.AppResponse1;
using VarGlobal = FenvoTia.Models.VarGlobal;
using ModExportarPlano = FenvoTia.Modules.ModExportarPlano;
using AppConfigUtils = FenvoTia.Utilities.AppConfigUtils;
using ConnectorEnum = FenvoTia.Enums.ConnectorEnum;

namespace FenvoTia
{
    static class Program
    {
        /// <summary>
        /// Indexed by ConnectorEnum.ParameterEnum values, so an argument string with too few
        /// semicolon-separated parts throws IndexOutOfRangeException and ends in the catch block.
        /// </summary>
        public static string[] parameters;
        public static string traceLine = "";
        public static string sFullArgs = "";
        public static string FenvoTiaErrorPath = "";
        public static string enameFilePath = "";
        public static string FensatixXMLErrorPath = "";
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        static void Main(string[] args)
        {
            VarGlobal.appName = Assembly.GetExecutingAssembly().GetName().Name;
            // Timestamp prefix to milliseconds keeps each run's trace name distinct, e.g.
            // 20240101_093015123_FenvoTiaTrace.txt.
            VarGlobal.fielName = string.Format("{0}"+ "_" + VarGlobal.appName +  "Trace.txt", DateTime.Now.ToString("yyyyMMdd_HHmmssfff"));
            // Opened before any check so the exit paths below can close it; CreateFileTrace
            // decides from saveTraceInFile whether it appends or overwrites.
            StreamWriter oWriterTrace = Utils.CreateFileTrace(VarGlobal.fielName, "");
            
            try
            {

                // With no arguments this writes the error file and stops.
                if (args.Length < 1)
                {
                    // The folder argument is empty, so Utils.WriteFile picks the folder, and
                    // resultFileName is formatted with an empty argument.
                    Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Faltan parametros de entrada\"}", "", string.Format(VarGlobal.resultFileName, ""));
                    Utils.ShowMsg("ERROR: Faltan parametros de entrada", ConnectorEnum.MessageType.Debug, "");
                    // Closing before Environment.Exit flushes buffered trace text, since the
                    // process ends at the next line.
                    oWriterTrace.Close();
                    Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                }

                // Arguments are rejoined with a space after each, so one parameter string may span
                // several args: "1;a.txt" and "b.xml;c.txt" give "1;a.txt b.xml;c.txt ", which
                // splits into "1", "a.txt b.xml" and "c.txt ".
                sFullArgs = "";
                for (int i = 0; i < args.Length; i++)
                {
                    sFullArgs = sFullArgs + args[i] + " ";
                }

                // Parts keep their spaces, and the last part always ends with the appended space,
                // which is why the output path is trimmed before deletion.
                parameters = sFullArgs.Split(';');
                var pais = parameters[(int)ConnectorEnum.ParameterEnum.Pais].ToString();
                var fileEntrada = parameters[(int)ConnectorEnum.ParameterEnum.ArchEnt].ToString();
                var dataXML = parameters[(int)ConnectorEnum.ParameterEnum.ArchXML].ToString();
                var fileSalida = parameters[(int)ConnectorEnum.ParameterEnum.ArchSal].ToString();

                // Fails when the input file or XML data is empty, or the output file is empty;
                // like the check above, execution stops after writing the error.
                if(!(!fileEntrada.Equals("") && !dataXML.Equals("")) || fileSalida.Equals(""))
                {
                    Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Valores no permitidos en parametros de entrada\"}" , "", string.Format(VarGlobal.resultFileName, ""));
                    Utils.ShowMsg("ERROR: valores no permitidos en parametros de entrada ", ConnectorEnum.MessageType.Debug, "");
                    oWriterTrace.Close();
                    Environment.Exit(ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                }
                // DeleteFile treats the trimmed value as a full file path, so a file from an
                // earlier run is removed before the export; a missing file is not an error.
                Utils.DeleteFile(fileSalida.Trim(), "");
                VarGlobal.documentName = Null.NullString;
               
                AppResponse response = new AppResponse();
                response.FileXml = dataXML;
                response.FileEntrada = fileEntrada;
                response.FileSalida = fileSalida;
                // int.Parse allows surrounding whitespace but throws on other non-numeric text,
                // which leads to the LoadDocumentException exit.
                response.Pais = int.Parse(pais);
                // The writer must still be open after this call, because Main and ErrorPrograma
                // write trace lines to it afterwards.
                response = ModExportarPlano.ExportarPlano(response, oWriterTrace);

                if (!response.Success)
                {
                    // ErrorPrograma ends with Environment.Exit and never returns, so the trace
                    // line and OK exit below run only on success.
                    ErrorPrograma("ExportarPlano", response, oWriterTrace);
                }

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    traceLine = "";
                    // Gives e.g. "09:30:15 => title:FenvoTia -- msg:Regresa de llamar la función
                    // ExportarPlano", with a double space because the third argument ends in one.
                    traceLine = string.Format("{0} => title:{1} -- msg:{2} {3}",
                        DateTime.Now.ToString("HH:mm:ss"),
                        "FenvoTia",
                        "Regresa de llamar la función ",
                        "ExportarPlano");
                    Utils.WriteFileTrace(oWriterTrace, traceLine);
                }

                oWriterTrace.Close();
                Environment.Exit(ConnectorEnum.ExitCodeEnum.OK.GetHashCode());
            }
            catch (Exception ex)
            {
                // The catch block writes the raw exception message (not JSON), never closes the
                // trace writer, and ends the process with LoadDocumentException.
                FensatixXMLErrorPath = "";
                if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
                    FensatixXMLErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);
                Utils.WriteFile(ex.Message, FensatixXMLErrorPath, string.Format(VarGlobal.resultFileName, ""));
                Utils.ShowMsg("ERROR: PROGRAM-3 -> " + ex.Message, ConnectorEnum.MessageType.Debug, "");
                Environment.Exit(ConnectorEnum.ExitCodeEnum.LoadDocumentException.GetHashCode());
            }
        }

        /// <summary>
        /// Reports a failed step and ends the process with response.ExitCode after writing a JSON
        /// result, showing a debug message, tracing when enabled and closing the writer.
        /// </summary>
        private static void ErrorPrograma(string vFuncionEjecuX, AppResponse response, StreamWriter oWriter1)
        {
            FenvoTiaErrorPath = "";
            enameFilePath = "";
            // With ErrorPath "C:\err\out.json" the folder is "C:\err" and the name "out.json";
            // without it the folder stays empty and resultFileName is used. Either name is then
            // formatted with VarGlobal.documentName.
            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
            {
                FenvoTiaErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);
                enameFilePath = Path.GetFileName(VarGlobal.ErrorPath);
            }
            else
            {
                enameFilePath = VarGlobal.resultFileName;
            }

            // Accents are stripped and "|" becomes "." before the message is escaped into the
            // hand-built JSON string.
            response.Message = Utils.RemoveAccentMark(response.Message);
            // For vFuncionEjecuX "ExportarPlano" and message "Falló|x", resultMessage becomes
            // "ExportarPlanoFallo.x", joined with no separator; JavaScriptStringEncode escapes
            // quotes and backslashes inside the JSON value.
            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(vFuncionEjecuX.Trim() + response.Message) + "\"}", FenvoTiaErrorPath, string.Format(enameFilePath, VarGlobal.documentName));
            Utils.ShowMsg("ERROR: " + response.Message, ConnectorEnum.MessageType.Debug, "");

            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                traceLine = "";
                traceLine = string.Format("{0} => title:{1} -- msg:{2}",
                    DateTime.Now.ToString("HH:mm:ss"),
                    "FenvoTia" + "-Error: " + vFuncionEjecuX.Trim(),
                    response.Message);
                Utils.WriteFileTrace(oWriter1, traceLine);
            }

            // Closing comes before the deletion below so this process no longer holds the trace
            // file open.
            oWriter1.Close();

            if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                Utils.DeleteFile(VarGlobal.fielName.Trim(), "");
            }
            Environment.Exit(response.ExitCode);
           
        }
    }
}
