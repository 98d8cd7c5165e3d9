/*
 * Console entry point that joins its arguments, splits them on semicolons and runs the operation
 * named by the first field. Only OFFICE is handled: it asks RegisterUtil.GetVersionOffice for the
 * Office version. A failure is written as a small JSON result file, shown through Utils.ShowMsg
 * and turned into an exit code. A dated trace file is opened first and shared by every step, but
 * it gets entries only while the saveTraceInFile setting is on. Every path ends in
 * Environment.Exit, so the exit code is the result the caller sees.
 */
using System;
using System.IO;
using System.Reflection;
using SelnoNix.Utilities;
using SelnoNix.Enums;
using SelnoNix.Models;

namespace SelnoNix.Start
{
    class Connector
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // NombreArchivoErrorLog stays empty unless the operation is OFFICE; the error branches
            // test for empty to fall back to logName.
            string NombreArchivoErrorLog = "";
            string NombreArchivoSalidaLog = "";
            string NombreAplicacion = Assembly.GetExecutingAssembly().GetName().Name;
            string logName = NombreAplicacion + "LOG.txt";
            // The trace name is the date in yyyy_MM_dd form, an underscore, the assembly name and
            // Trace.txt, so runs on the same day share one name.
            string TraceProgram = string.Format("{0}_" + NombreAplicacion + "Trace.txt", DateTime.Now.ToString("yyyy_MM_dd"));

            // Created before the try so the catch block can still write to the trace and close it.
            StreamWriter traceArchive = Utils.CreateFileTrace(TraceProgram, "");
            try
            {
                // Read once; when true, the early exits wait for Enter so the console output stays
                // visible.
                bool bPauseOnExit = Utilities.AppConfigUtils.GetGlobalSettingBoolean("PauseOnExit");
                if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string missiveTrace = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "SelnoNix-Ini", "inicio programa");
                    Utils.WriteFileTrace(traceArchive, missiveTrace);
                }
                Utils oUtils = new Utils();

                if (args.Length < 1)
                {
                    // logName has no {0} placeholder, so string.Format returns it unchanged.
                    Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Faltan parametros de entrada\"}", "", string.Format(logName, ""));
                    Utils.ShowMsg("ERROR:Faltan parametros de entrada", SelnoNixEnum.MessageType.Debug, "");
                    if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        string missiveTrace = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "SelnoNix-Error:", " Faltan parametros de entrada ");
                        Utils.WriteFileTrace(traceArchive, missiveTrace);
                        traceArchive.Close();
                    }
                    if (bPauseOnExit)
                    {
                        Console.WriteLine("Presione <Enter> para continuar... ");
                        string sPagRet = Console.ReadLine();
                    }
                    // Environment.Exit ends the process, so nothing below runs without at least
                    // one argument; the code is NoEnoughParameters (1).
                    Environment.Exit(SelnoNixEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                }

                string[] aDatos;
                string cadena;

                cadena = "";
                // The runtime splits the command line on spaces, and rejoining with single spaces
                // lets the semicolon split see whole fields. For example, arguments "office;a" and
                // "b" become "office;a b", which yields the fields "office" and "a b".
                for (int it = 0; it < args.Length; it++)
                {
                    cadena = cadena + args[it] + " ";
                }
                cadena = cadena.Trim();

                aDatos = cadena.Split(';');

                // Split always returns at least one element, so index 0 exists. Upper-casing makes
                // office, Office and OFFICE all match the same case.
                var sTipoRegistro = aDatos[SelnoNixEnum.ParameterEnum.TipoOperacion.GetHashCode()].ToString().ToUpper();

                switch (sTipoRegistro)
                {
                    case "OFFICE":
                        // Both names come from the assembly name; an assembly called SelnoNix
                        // gives SelnoNix-OFFICE.txt and SelnoNix-OFFICE-Error.txt.
                        NombreArchivoSalidaLog = $"{NombreAplicacion}-{sTipoRegistro}.txt";
                        NombreArchivoErrorLog = $"{NombreAplicacion}-{sTipoRegistro}-Error.txt";
                        break;
                }

                // sIdArchivo is the {0} argument when the error log name is formatted on failure.
                string sIdArchivo = Null.NullString;

                if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string missiveTrace = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "SelnoNix", "Va a llamar al registro de windows");
                    Utils.WriteFileTrace(traceArchive, missiveTrace);
                }
                // Starts as a failure with ExitCode 0; GetVersionOffice returns the response that
                // the rest of the method reads.
                AppResponse1 oRespuesta = new AppResponse1();

                switch (sTipoRegistro)
                {
                    case "OFFICE":
                        // The trace writer is passed so the lookup can add its own entries to the
                        // same file.
                        oRespuesta = Utilities.RegisterUtil.GetVersionOffice(oRespuesta, traceArchive);

                        if (!oRespuesta.Success)
                        {
                            var sRutaArchivo = "";
                            var sNombreArchivo = "";

                            // The error log name has no folder part, so GetDirectoryName yields an
                            // empty string and GetFileName yields the whole name.
                            if (!string.IsNullOrEmpty(NombreArchivoErrorLog))
                            {
                                sRutaArchivo = Path.GetDirectoryName(NombreArchivoErrorLog);
                                sNombreArchivo = Path.GetFileName(NombreArchivoErrorLog);
                            }
                            else
                            {
                                sRutaArchivo = "";
                                sNombreArchivo = logName;
                            }

                            
                            // The JSON result file and message are produced only when
                            // ShowResultMessage is on; otherwise the failure shows only in the
                            // exit code and the trace.
                            if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("ShowResultMessage"))
                            {
                                // Accent marks are removed before the message is escaped into the
                                // JSON text.
                                oRespuesta.Message = Utils.RemoveAccentMark(oRespuesta.Message);
                                // JavaScriptStringEncode escapes quotes, backslashes and control
                                // characters so the message cannot break the JSON string.
                                Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(oRespuesta.Message) + "\"}", sRutaArchivo, string.Format(sNombreArchivo, sIdArchivo));
                                Utils.ShowMsg("ERROR:" + oRespuesta.Message, SelnoNixEnum.MessageType.Debug, "");
                            }
                            if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                            {
                                string missiveTrace = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "SelnoNix-Error1:", oRespuesta.Message);
                                Utils.WriteFileTrace(traceArchive, missiveTrace);
                            }
                            // A failure that carries no code of its own still exits nonzero, using
                            // AuthorizationError (2), so a caller never sees 0 for a failed
                            // lookup.
                            if (oRespuesta.ExitCode != 0)
                            {
                                Environment.Exit(oRespuesta.ExitCode);
                            }
                            else
                            {
                                Environment.Exit(SelnoNixEnum.ExitCodeEnum.AuthorizationError.GetHashCode());
                            }
                        }
                        if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            string missiveTrace = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "SelnoNix", "Regresa de llamar a FensatixBalance");
                            Utils.WriteFileTrace(traceArchive, missiveTrace);
                        }

                        break;
                    default:
                        // Only OFFICE sets NombreArchivoErrorLog, so in this branch it is always
                        // empty and the result is written to logName.
                        string sRutaArchivo2 = "";
                        string sNombreArchivo2 = "";

                        if (!string.IsNullOrEmpty(NombreArchivoErrorLog))
                        {
                            sRutaArchivo2 = Path.GetDirectoryName(NombreArchivoErrorLog);
                            sNombreArchivo2 = Path.GetFileName(NombreArchivoErrorLog);
                        }
                        else
                        {
                            sNombreArchivo2 = logName;
                        }
                        Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Opcion no se ha programado\"}", sRutaArchivo2, string.Format(sNombreArchivo2, ""));
                        Utils.ShowMsg("ERROR: Opcion no se ha programado ", SelnoNixEnum.MessageType.Debug, "");
                        if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                        {
                            string missiveTrace = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "SelnoNix-Error:", " Opcion no se ha programado - " + sTipoRegistro);
                            Utils.WriteFileTrace(traceArchive, missiveTrace);
                            traceArchive.Close();

                        }
                        if (bPauseOnExit)
                        {
                            Console.WriteLine("Presione <Enter> para continuar... ");
                            string sPagRet = Console.ReadLine();
                        }
                        // An unknown operation exits with NoEnoughParameters (1), the same code as
                        // a missing argument.
                        Environment.Exit(SelnoNixEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode());
                        break;
                }
                // Reached only after OFFICE succeeded, because every other path has already
                // exited.
                if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string missiveTrace = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "SelnoNix-FinOk:", " Programa finalizo sin problemas ");
                    Utils.WriteFileTrace(traceArchive, missiveTrace);
                }
                traceArchive.Close();
                // The process exits with whatever ExitCode the returned response holds; the
                // AppResponse1 constructor's default is 0.
                Environment.Exit(oRespuesta.ExitCode);
            }
            catch (Exception ex)
            {
                // After an exception the process ends with AuthorizationError (2), so the caller
                // does not read it as success. The message goes to logName.
                string sRutaArchivo = "";

                // Whether or not the error log name was set, its directory part is empty, so the
                // path passed here is empty in both cases.
                if (!string.IsNullOrEmpty(NombreArchivoErrorLog))
                    sRutaArchivo = Path.GetDirectoryName(NombreArchivoErrorLog);
                Utils.WriteFile(ex.Message, sRutaArchivo, logName);
                Utils.ShowMsg("ERROR:" + ex.Message, SelnoNixEnum.MessageType.Debug, "");
                if (Utilities.AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string missiveTrace = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "SelnoNix-Excep:", ex.Message);
                    Utils.WriteFileTrace(traceArchive, missiveTrace);
                }

                traceArchive.Close();
                Environment.Exit(SelnoNixEnum.ExitCodeEnum.AuthorizationError.GetHashCode());
            }
        }
    }
}
