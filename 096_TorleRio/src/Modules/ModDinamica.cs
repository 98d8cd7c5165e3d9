/*
 * Converts a delimited text file into an Excel workbook by running a fixed chain of ModFunction
 * steps. It parses the comma-separated execution parameters into VarGlobal settings and a
 * column-format table for ObjExcel. It then checks the input, gets the separator, removes a stale
 * intermediate workbook, loads Excel, imports the text, names the sheet, saves an intermediate
 * copy, autofits the columns, saves to the export path and cleans up. Most steps return an
 * AppResponse2, and a failed one is passed to ModFunction.HandleError. Any exception is recorded
 * in the caller's response, and Excel is released if it was loaded.
 */
using System;
using System.IO;
using System.Linq;

using TorleRio.Enums;
using TorleRio.Models;
using TorleRio.Utilities;

namespace TorleRio.Modules
{
    /// <summary>
    /// All state lives in static fields, so values persist between calls and each call to
    /// InterfaseDinamica overwrites them.
    /// </summary>
    class ModDinamica
    {
        
        public static string strLinea = "";
        public static string strLinea1 = "";
        public static string strLinea2 = "";
        public static string strLinea3 = "";
        public static string strLinea4 = "";
        /// <summary>
        /// Intermediate workbook path. It is vPathTempo plus ".xlsx" when that file exists, and
        /// otherwise vPathTempo plus ".xls". It is the target of the first SaveAs and is deleted at
        /// the end.
        /// </summary>
        public static string PathExcelOld = "";
        public static string PathExcelNew = "";
        /// <summary>
        /// Loop counters are static fields too, so they are shared with anything else that reads
        /// ModDinamica.i or ModDinamica.j.
        /// </summary>
        public static int i = 0;
        public static int j = 0;
        /// <summary>
        /// Holds the exit code of the most recent failing step, as handed to HandleError.
        /// </summary>
        public static int ExitCode = 0;
        public static int intNumPlano = 0;
        public static int intLinImp = 0;
        public static string[] arrParametros;
        public static string[] arrParameTmp;
        public static string[] arrLineas;
        public static string[] arrAutoFit;
        public static string[] arrTmpInfo;
        public static bool[] bolSeparador;
       
        /// <summary>
        /// Reads filePlano, FileAExportar, CerrarExcel and ParametrosEjec from response and writes
        /// trace lines to oWriter1 when saveTraceInFile is on. It returns the same response object,
        /// marked OK on success or unsuccessful with a message after an exception.
        /// </summary>
        public static AppResponse1 InterfaseDinamica(AppResponse1 response, StreamWriter oWriter1)

        {
            Stream stream = null;
            // True from the LoadExcel call until CleanUp, so the catch block knows whether Excel
            // must still be released.
            bool excelCargado = false;
            try
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == true)
                {
                    string strInfo = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "Función-InterfaseDinamica: ", "Ingreso a la función");
                    Utils.WriteFileTrace(oWriter1, strInfo);
                }

                // A null field here throws NullReferenceException, which ends in the catch block
                // like any other failure.
                VarGlobal.vPathTempo = response.filePlano.Trim();
                VarGlobal.vPathExcel = response.FileAExportar.Trim();
                VarGlobal.vQuitExcel = response.CerrarExcel.Trim();

                // At least five items are expected: titles flag, PDF flag, graph flag, title line
                // number and a '!'-separated list of column type codes. Fewer items throw
                // IndexOutOfRangeException.
                ModDinamica.arrParametros = response.ParametrosEjec.Trim().Split(',');
                
                VarGlobal.strTieneTitulos = ModDinamica.arrParametros[0];
                VarGlobal.strGeneraPdf = ModDinamica.arrParametros[1];
                VarGlobal.strGeneraGra = ModDinamica.arrParametros[2];
                // Convert.ToInt32 throws FormatException on non-numeric text, which ends the run
                // through the catch block.
                VarGlobal.intLinTitulo = Convert.ToInt32(ModDinamica.arrParametros[3]);
                ModDinamica.arrTmpInfo = ModDinamica.arrParametros[4].Split('!');

                // Example: a parameter string of "S,N,N,1,2!1!1" gives arrTmpInfo {"2","1","1"}
                // and intTotCol 3.
                VarGlobal.intTotCol = ModDinamica.arrTmpInfo.Count();

                // One row per column: column 0 holds the zero-based column index and column 1
                // holds the parsed type code. The example above yields {0,2},{1,1},{2,1}.
                int[,] tsp = new int[ModDinamica.arrTmpInfo.Count(), 2];
                j = 0;
                i = 0;
               
                for (i = 0;  (i <= ModDinamica.arrTmpInfo.Count() -1); i++)
                {
                    j = 0;

                    // The inner loop only picks which cell of row i to fill: the index when j is 0
                    // and the type code when j is 1.
                    for (j = 0 ; j <= 1; j++)
                    {
                        if (j == 0)
                        {
                            tsp[i, j] = i;
                        }

                        if (j == 1)
                        {
                            tsp[i, j] = Convert.ToInt32(ModDinamica.arrTmpInfo[i]);
                        }
                    }
                }

                // Hands the table to ObjExcel so the later text import can apply the per-column
                // formats.
                ObjExcel.oFieldInfo = tsp;

                AppResponse2 appResponseExcel= new AppResponse2();

                // Reset to 0 before the check and set to 1 only when the input text file is not
                // found.
                VarGlobal.intOpenExc = 0;   

                appResponseExcel = ModFunction.FileExists(VarGlobal.vPathTempo, appResponseExcel);
                if (appResponseExcel.Success == false)
                {
                    VarGlobal.intOpenExc = 1;   //-->Aqui identificamos si la apertura del programa fue exitosa o no...
                    VarGlobal.Cadena = appResponseExcel.Message.Trim();
                    ExitCode = appResponseExcel.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }


                appResponseExcel = ModFunction.GetSymbolSeparator(appResponseExcel);
                if (appResponseExcel.Success == false)
                {
                    VarGlobal.Cadena = appResponseExcel.Message.Trim();
                    ExitCode = appResponseExcel.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                
                // Tries the .xlsx name first and deletes it if present. Otherwise it switches to
                // .xls and deletes that file if present. If neither exists, PathExcelOld stays on
                // the .xls name.
                PathExcelOld = VarGlobal.vPathTempo.Trim() + ".xlsx";
                appResponseExcel = ModFunction.FileExists(PathExcelOld, appResponseExcel);
                if (appResponseExcel.Success == true)
                {
                    Utils.DeleteFile(PathExcelOld.Trim(), "");
                }
                else
                {
                    PathExcelOld = VarGlobal.vPathTempo.Trim() + ".xls";
                    appResponseExcel = ModFunction.FileExists(PathExcelOld, appResponseExcel);
                    if (appResponseExcel.Success == true)
                    {
                        Utils.DeleteFile(PathExcelOld.Trim(), "");
                    }
                }

                // The flag is set right after LoadExcel returns, even if it reported failure, so
                // an exception from here on still triggers cleanup.
                appResponseExcel = ModFunction.LoadExcel(appResponseExcel);
                excelCargado = true;
                if (appResponseExcel.Success == false)
                {
                    VarGlobal.Cadena = appResponseExcel.Message.Trim();
                    ExitCode = appResponseExcel.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }

                intLinImp = VarGlobal.intLinTitulo;
                bolSeparador = new bool[] { false, false, true, true, false, false };
                // The title line number from the fourth parameter is passed as the import start
                // line, along with six fixed flags.
                appResponseExcel = ModFunction.OpenTxtInExcel(VarGlobal.vPathTempo, intLinImp, bolSeparador, appResponseExcel);
                if (appResponseExcel.Success == false)
                {
                    VarGlobal.Cadena = appResponseExcel.Message.Trim();
                    ExitCode = appResponseExcel.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }


                // intNumHoja is a global that is only ever incremented here, so a second call in
                // the same process uses the next number. For example, 1 becomes 2 and the sheet is
                // named SheetName followed by "2".
                VarGlobal.intNumHoja = VarGlobal.intNumHoja + 1;
                appResponseExcel = ModFunction.LoadWorkBook(VarGlobal.intNumHoja, appResponseExcel);
                if (appResponseExcel.Success == false)
                {
                    VarGlobal.Cadena = appResponseExcel.Message.Trim();
                    ExitCode = appResponseExcel.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                
                VarGlobal.strNomHoja = VarGlobal.SheetName.ToString().Trim() + Convert.ToString(VarGlobal.intNumHoja);
                appResponseExcel = ModFunction.NameSheet(VarGlobal.strNomHoja, appResponseExcel);
                if (appResponseExcel.Success == false)
                {
                    VarGlobal.Cadena = appResponseExcel.Message.Trim();
                    ExitCode = appResponseExcel.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }

                // The imported sheet is saved under the intermediate path before any formatting is
                // applied.
                appResponseExcel = ModFunction.SaveAs(PathExcelOld, 0, appResponseExcel);
                if (appResponseExcel.Success == false)
                {
                    VarGlobal.Cadena = appResponseExcel.Message.Trim();
                    ExitCode = appResponseExcel.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }

                for (i = 0; i <= ModDinamica.arrTmpInfo.Count() - 1; i++)
                {
                    // GetLetterColumn takes a 1-based column number, so loop index 0 asks for
                    // column 1. The letter comes back in strTexto.
                    appResponseExcel = ModFunction.GetLetterColumn(i + 1, appResponseExcel);
                    if (appResponseExcel.Success == false)
                    {
                        VarGlobal.Cadena = appResponseExcel.Message.Trim();
                        ExitCode = appResponseExcel.ExitCode;
                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                    }
                    VarGlobal.strLetraColumn = appResponseExcel.strTexto.Trim();
                    
                    appResponseExcel = ModFunction.AutoFit(VarGlobal.strLetraColumn, appResponseExcel);
                    if (appResponseExcel.Success == false)
                    {
                        VarGlobal.Cadena = appResponseExcel.Message.Trim();
                        ExitCode = appResponseExcel.ExitCode;
                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                    }
                }

                // The window and scroll calls run before the final SaveAs.
                appResponseExcel = ModFunction.MaximizedMinimizedWindows(0, appResponseExcel);
                if (appResponseExcel.Success == false)
                {
                    VarGlobal.Cadena = appResponseExcel.Message.Trim();
                    ExitCode = appResponseExcel.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                
                appResponseExcel = ModFunction.DisplayScroll(0, appResponseExcel);
                if (appResponseExcel.Success == false)
                {
                    VarGlobal.Cadena = appResponseExcel.Message.Trim();
                    ExitCode = appResponseExcel.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                
                // The second SaveAs writes the formatted workbook to the export path named by
                // FileAExportar.
                PathExcelNew = Convert.ToString(VarGlobal.vPathExcel.Trim());
                appResponseExcel = ModFunction.SaveAs(PathExcelNew, 0, appResponseExcel);
                if (appResponseExcel.Success == false)
                {
                    VarGlobal.Cadena = appResponseExcel.Message.Trim();
                    ExitCode = appResponseExcel.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }

                // Only the exact trimmed value "S" quits Excel; the comparison is case-sensitive.
                if (VarGlobal.vQuitExcel == "S")
                {
                    appResponseExcel = ModFunction.CloseAndQuitExcel(appResponseExcel);
                    if (appResponseExcel.Success == false)
                    {
                        VarGlobal.Cadena = appResponseExcel.Message.Trim();
                        ExitCode = appResponseExcel.ExitCode;
                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                    }
                }
                
                // CleanUp runs whether or not Excel was quit. The flag is cleared before its
                // result is checked, so a later exception does not repeat cleanup.
                appResponseExcel = ModFunction.CleanUp(appResponseExcel);
                excelCargado = false;
                if (appResponseExcel.Success == false)
                {
                    VarGlobal.Cadena = appResponseExcel.Message.Trim();
                    ExitCode = appResponseExcel.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }

                // The intermediate file is deleted only after the workbook has been saved under
                // the export path.
                Utils.DeleteFile(PathExcelOld.Trim(), "");

                response.Message = "";
                // For an int-based enum, GetHashCode returns the underlying numeric value, so
                // ExitCode gets the OK code as a number.
                response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
                response.Success = true;
            }
            catch (Exception ex)
            {
                Utils.ShowMsg("Exception: " + ex.Message + "\n" + ex.InnerException, ConnectorEnum.MessageType.Debug, "");
                // The response carries the exception message with a fixed prefix, and Success is
                // false. ExitCode is not changed here.
                response.Message = ": Error al ejecutar InterfaseDinamica. " + ex.Message;
                response.Success = false;
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == true)
                {
                    string strInfo = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio-InterfaseDinamica", "errExcep-" + response.Message);
                    Utils.WriteFileTrace(oWriter1, strInfo);
                }
                if (excelCargado)
                {
                    // Cleanup here is best-effort: any exception from it is discarded so the
                    // original error message is the one returned.
                    try
                    {
                        AppResponse2 appResponseCierre = new AppResponse2();
                        if (VarGlobal.vQuitExcel == "S")
                        {
                            appResponseCierre = ModFunction.CloseAndQuitExcel(appResponseCierre);
                        }
                        appResponseCierre = ModFunction.CleanUp(appResponseCierre);
                    }
                    catch (Exception)
                    {
                    }
                }
                return response;
            }
            finally
            {
                stream?.Dispose();
            }
            // Reached only when the try block completes, since the catch block returns on its own.
            return response;
            
        }
    }
}
