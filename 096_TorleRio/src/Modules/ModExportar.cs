/*
 * Turns a delimited plain text file into a formatted Excel workbook through Excel automation, with
 * optional extra sheets for instructions and help. ExportarInterfase takes its paths and flags
 * from an AppResponse1 and rewrites the text file into a temporary copy that uses semicolon
 * separators. It keeps the format row and the comment row in memory. It then drives ModFunction to
 * open the copy in Excel, name, format, comment and autofit the sheet, and save it. All state sits
 * in static fields here and in VarGlobal and ObjExcel, so calls share it and overwrite it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using TorleRio.Models;
using TorleRio.Enums;
using TorleRio.Utilities;
using Microsoft.Office.Interop.Excel;

namespace TorleRio.Modules
{
    internal class ModExportar
    {
        /// <summary>
        /// Comma-separated values from ParametrosEjec; this class reads only the first item, which
        /// is the titles flag.
        /// </summary>
        public static string[] arrParametros = null;
        /// <summary>
        /// Exit code of the latest failing step, handed to ModFunction.HandleError together with
        /// the message in VarGlobal.Cadena.
        /// </summary>
        public static int ExitCode = 0;
        /// <summary>
        /// Number taken from the last four characters of the plain file path, passed to
        /// GetPlaneName to build the temporary file name.
        /// </summary>
        public static int intNumPlano = 0;
        /// <summary>
        /// Line of the temporary text file where the Excel import starts; set from the titles flag.
        /// </summary>
        public static int intLinImp = 0;
        /// <summary>
        /// Sheet row that receives the column comments; set from the titles flag.
        /// </summary>
        public static int intLinCom = 0;
        /// <summary>
        /// Position of ".xls" inside the Excel path, used to cut the extension off before saving.
        /// </summary>
        public static int intFound = 0;
        public static string strLinea = "";
        public static string strLinea1 = "";
        public static string strLinea2 = "";
        public static string strLinea3 = "";
        public static string strLinea4 = "";
        /// <summary>
        /// Header fields of input row 5, split on the character with code 190.
        /// </summary>
        public static string[] arrLinea5 = null;
        /// <summary>
        /// Upper-cased format codes from input row 6, one per column; their count sets
        /// VarGlobal.intTotCol. These arrays are static and are assigned only when the input
        /// reaches that row.
        /// </summary>
        public static string[] arrLinea6 = null;
        /// <summary>
        /// Comment texts from input row 7, one per column; an empty entry means that column gets no
        /// comment.
        /// </summary>
        public static string[] arrLinea7 = null;
        /// <summary>
        /// Path of a previous workbook to delete, tried first with ".xlsx" and then with ".xls".
        /// </summary>
        public static string PathExcelOld = "";
        public static string PathExcelNew = "";
        /// <summary>
        /// Static column counter shared by the loops below; it is 1-based, matching the positions
        /// passed to GetLetterColumn.
        /// </summary>
        public static int i = 0;
        public static int j = 0;
        /// <summary>
        /// Help file paths found by FileQFiles and read later by CreateHelpFiles.
        /// </summary>
        public static string[] arrFileNames = null;
        /// <summary>
        /// Six positional flags passed to ModFunction.OpenTxtInExcel; only the third one is set.
        /// </summary>
        public static bool[] bolSeparador = null;
        #region Exportar

        /// <summary>
        /// Runs the whole export and returns the same response object with Success, Message and
        /// ExitCode set. Each ModFunction step returns an AppResponse2. When a step fails, its
        /// message and code are stored in VarGlobal.Cadena and ExitCode and handed to
        /// ModFunction.HandleError. Any exception ends in the catch block, which sets Success to
        /// false and, if Excel was started, tries to quit and release it.
        /// </summary>
        public static AppResponse1 ExportarInterfase(AppResponse1 response, StreamWriter oWriter1)
        {
            Stream stream = null;
            // Marks that Excel has been started and not yet released, so the catch block knows
            // whether to close it.
            bool excelCargado = false;
            try
            {
                Utils.ShowMsg("Ingreso a ExportarInterfase ", ConnectorEnum.MessageType.Debug, "");
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string msg = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"Función-ExportarInterfase: "} -- msg:{"Ingreso a la función"}";
                    Utils.WriteFileTrace(oWriter1, msg);
                }
                // A null filePlano, FileAExportar, CerrarExcel or ParametrosEjec throws at its
                // Trim call and ends in the catch block.
                VarGlobal.vPathTempo = response.filePlano.Trim();
                VarGlobal.vPathExcel = response.FileAExportar.Trim();
                VarGlobal.vQuitExcel = response.CerrarExcel.Trim();
                // For example "S,X" gives ["S","X"] and sets the titles flag to "S"; only an exact
                // "S" turns titles on later.
                arrParametros = response.ParametrosEjec.Trim().Split(',');
                VarGlobal.strTieneTitulos = arrParametros[0];
                ObjExcel.oFieldInfo = ObjExcel.m_objOpt;
                AppResponse2 responseWrite = new AppResponse2();
                // Reset to 0 here; the file check below sets it to 1 only when the plain file is
                // not found.
                VarGlobal.intOpenExc = 0;
                responseWrite = ModFunction.FileExists(VarGlobal.vPathTempo, responseWrite);
                if (!responseWrite.Success)
                {
                    VarGlobal.intOpenExc = 1;
                    VarGlobal.Cadena = responseWrite.Message.Trim();
                    ExitCode = responseWrite.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                responseWrite = ModFunction.GetSymbolSeparator(responseWrite);
                if (!responseWrite.Success)
                {
                    VarGlobal.Cadena = responseWrite.Message.Trim();
                    ExitCode = responseWrite.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                intNumPlano = 1;
                // Reads the last four characters of the plain file path as a number, so
                // "C:\tmp\plano0042" gives 42. A path shorter than four characters, or a tail that
                // is not a number, throws and ends in the catch block. A tail such as "-123"
                // parses to a negative value, which is replaced by 1000.
                intNumPlano = Convert.ToInt32(VarGlobal.vPathTempo.Substring(VarGlobal.vPathTempo.Length - 4));
                if (intNumPlano < 0 || intNumPlano > 9999)
                {
                    intNumPlano = 1000;
                }
                Utils.ShowMsg("Paso 00: Toma consecutivo temporal de excel - " + intNumPlano, ConnectorEnum.MessageType.Debug, "");
                // Builds the path of the temporary copy from the plain file path and the number;
                // it comes back in strTexto.
                responseWrite = ModFunction.GetPlaneName(VarGlobal.vPathTempo, intNumPlano, responseWrite);
                if (!responseWrite.Success)
                {
                    VarGlobal.Cadena = responseWrite.Message.Trim();
                    ExitCode = responseWrite.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                VarGlobal.vPathTemp2 = responseWrite.strTexto;
                Utils.ShowMsg("Paso 01: Temporal de excel - " + VarGlobal.vPathTemp2, ConnectorEnum.MessageType.Debug, "");
                // Both files use ISO-8859-1. The writer opens in append mode, so lines are added
                // after any content the temporary file already holds.
                StreamReader reader = new StreamReader(VarGlobal.vPathTempo, Encoding.GetEncoding("iso-8859-1"));
                StreamWriter writer = new StreamWriter(VarGlobal.vPathTemp2, true, Encoding.GetEncoding("iso-8859-1"));
                // Row counter for the switch below; rows 1 to 7 have fixed roles, and every later
                // row is data.
                VarGlobal.lngFila = 1;
                while (!reader.EndOfStream)
                {
                    strLinea = reader.ReadLine().Trim();
                    switch (VarGlobal.lngFila)
                    {
                        case 1:
                            // When the characters at positions 1 and 2 read "ID", a space is added
                            // in front, so "XIDCODE" becomes " XIDCODE". A line shorter than three
                            // characters is written unchanged, because Substring(1, 2) needs at
                            // least three characters.
                            if (strLinea.Length < 3)
                            {
                                strLinea1 = strLinea;
                            }
                            else
                            {
                                if (strLinea.Substring(1 , 2) == "ID")
                                {
                                    strLinea1 = " " + strLinea;
                                }
                                else
                                {
                                    strLinea1 = strLinea;
                                }
                            }
                            writer.WriteLine(strLinea1);
                            break;
                        // Rows 2 to 4 are copied unchanged, so the first five lines of the
                        // temporary file match the input line for line.
                        case 2:
                            strLinea2 = strLinea;
                            writer.WriteLine(strLinea2);
                            break;
                        case 3:
                            strLinea3 = strLinea;
                            writer.WriteLine(strLinea3);
                            break;
                        case 4:
                            strLinea4 = strLinea;
                            writer.WriteLine(strLinea4);
                            break;
                        // Header row: "&" and ";" are removed first, so the only semicolons left
                        // are the ones that replace code 190 and act as column separators. Fields
                        // A, B&C and D split by code 190 turn into "A;BC;D".
                        case 5:
                            strLinea = strLinea.Replace("&","").Replace(";","");
                            arrLinea5 = strLinea.Split(Convert.ToChar(190));
                            strLinea = strLinea.Replace(Convert.ToChar(190), ';');
                            writer.WriteLine(strLinea);
                            break;
                        // Row 6 holds the format code of each column and row 7 its comment.
                        // Neither row is written to the temporary file, so the data from input row
                        // 8 follows the header directly.
                        case 6:
                            strLinea = strLinea.ToUpper();
                            arrLinea6 = strLinea.Split(Convert.ToChar(190));
                            break;
                        // Comment texts keep their case, unlike the codes in row 6.
                        case 7:
                            arrLinea7 = strLinea.Split(Convert.ToChar(190));
                            break;
                        // Data rows get the same separator swap as the header, but only ";" is
                        // removed beforehand. RemoveSpecialCharacters runs with mode 1 after the
                        // swap.
                        default:
                            strLinea = strLinea.Replace(";", "");
                            strLinea = strLinea.Replace(Convert.ToChar(190), ';');
                            strLinea = ModFunction.RemoveSpecialCharacters(strLinea, 1);
                            writer.WriteLine(strLinea);
                            break;
                    }
                    VarGlobal.lngFila++;
                }
                // Closing flushes the writer, so the temporary file is complete before Excel opens
                // it.
                reader.Close();
                writer.Close();
                // A previous workbook at the target path is deleted. ".xlsx" is tried first, and
                // ".xls" only when no ".xlsx" file exists.
                PathExcelOld = VarGlobal.vPathExcel.Trim() + ".xlsx";
                Utils.ShowMsg("Paso 02: Borra archivo excel anterior - " + PathExcelOld, ConnectorEnum.MessageType.Debug, "");
                responseWrite = ModFunction.FileExists(PathExcelOld, responseWrite);
                if (responseWrite.Success)
                {
                    Utils.DeleteFile(PathExcelOld.Trim());
                }
                else
                {
                    PathExcelOld = VarGlobal.vPathExcel.Trim() + ".xls";
                    responseWrite = ModFunction.FileExists(PathExcelOld, responseWrite);
                    if (responseWrite.Success)
                    {
                        Utils.DeleteFile(PathExcelOld.Trim());
                    }
                }
                Utils.ShowMsg("Paso 03: Carga objeto LoadExcel, inicia generación de excel", ConnectorEnum.MessageType.Debug, "");
                responseWrite = ModFunction.LoadExcel(responseWrite);
                // Set right after LoadExcel whether or not it succeeded, so any later exception
                // makes the catch block try to close Excel.
                excelCargado = true;
                if (!responseWrite.Success)
                {
                    VarGlobal.Cadena = responseWrite.Message.Trim();
                    ExitCode = responseWrite.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                intLinImp = 1;
                intLinCom = 5;
                if (VarGlobal.strTieneTitulos != "S")
                {
                    intLinImp = 5;
                    intLinCom = 1;
                }
                bolSeparador = new bool[] { false, false, true, false, false, false };
                responseWrite = ModFunction.OpenTxtInExcel(VarGlobal.vPathTemp2 , intLinImp , bolSeparador , responseWrite);
                if (!responseWrite.Success)
                {
                    VarGlobal.Cadena = responseWrite.Message.Trim();
                    ExitCode = responseWrite.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                // intNumHoja lives in VarGlobal and is not reset here, so each export and each
                // added sheet raises it by one; the main sheet's number and name come from it.
                VarGlobal.intNumHoja++;
                responseWrite = ModFunction.LoadWorkBook(VarGlobal.intNumHoja, responseWrite);
                if (!responseWrite.Success)
                {
                    VarGlobal.Cadena = responseWrite.Message.Trim();
                    ExitCode = responseWrite.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                // The three steps run in a fixed order: name the sheet, format each column from
                // row 6, then add comments from row 7.
                for (int posi = 1; posi <= 3; posi++)
                {
                    switch (posi)
                    {
                        case 1:
                            // The sheet name is VarGlobal.SheetName plus the sheet number, so
                            // "Hoja" and 1 give "Hoja1".
                            VarGlobal.strNomHoja = VarGlobal.SheetName.Trim() + Convert.ToString(VarGlobal.intNumHoja);
                            responseWrite = ModFunction.NameSheet(VarGlobal.strNomHoja, responseWrite);
                            if (!responseWrite.Success)
                            {
                                VarGlobal.Cadena = responseWrite.Message.Trim();
                                ExitCode = responseWrite.ExitCode;
                                ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                            }
                            break;
                        case 2:
                            // The number of format codes in row 6 sets the column count used for
                            // the header range and the autofit below. If arrLinea6 was never
                            // assigned, Count throws and the catch block handles it.
                            VarGlobal.intTotCol = arrLinea6.Count();
                            i = 0;
                            foreach (var linea in arrLinea6)
                            {
                                i++;
                                responseWrite = ModFunction.GetLetterColumn(i, responseWrite);
                                if (!responseWrite.Success)
                                {
                                    VarGlobal.Cadena = responseWrite.Message.Trim();
                                    ExitCode = responseWrite.ExitCode;
                                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                                }
                                VarGlobal.strLetraColumn = responseWrite.strTexto.Trim();
                                // Each column gets its letter and its trimmed code from row 6, in
                                // order, so code k applies to column k.
                                responseWrite = ModFunction.FormatColumn(VarGlobal.strLetraColumn, linea.Trim(), responseWrite);
                                if (!responseWrite.Success)
                                {
                                    VarGlobal.Cadena = responseWrite.Message.Trim();
                                    ExitCode = responseWrite.ExitCode;
                                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                                }
                            }
                            break;
                        case 3:
                            i = 0;
                            // i still counts empty entries, so comment k lands in column k even
                            // when earlier columns have no comment.
                            foreach (var linea in arrLinea7)
                            {
                                i++;
                                if (linea.Trim() != "")
                                {
                                    responseWrite = ModFunction.GetLetterColumn(i, responseWrite);
                                    if (!responseWrite.Success)
                                    {
                                        VarGlobal.Cadena = responseWrite.Message.Trim();
                                        ExitCode = responseWrite.ExitCode;
                                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                                    }
                                    // The cell address is the column letter plus intLinCom, for
                                    // example the third column's letter followed by 5 when titles
                                    // are on.
                                    VarGlobal.strLetraColumn = responseWrite.strTexto.Trim() + Convert.ToString(intLinCom);
                                    responseWrite = ModFunction.AddComment(VarGlobal.strLetraColumn, linea, responseWrite);
                                    if (!responseWrite.Success)
                                    {
                                        VarGlobal.Cadena = responseWrite.Message.Trim();
                                        ExitCode = responseWrite.ExitCode;
                                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                                    }
                                }
                            }
                            break;
                    }
                }
                // The letter of the last column bounds the header or first-row range that is
                // formatted next.
                responseWrite = ModFunction.GetLetterColumn(VarGlobal.intTotCol, responseWrite);
                if (!responseWrite.Success)
                {
                    VarGlobal.Cadena = responseWrite.Message.Trim();
                    ExitCode = responseWrite.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                VarGlobal.strLetraColumn = responseWrite.strTexto;
                // FormatHead is used when the titles flag is "S" and FormatRow otherwise; both
                // take the last column letter.
                if (VarGlobal.strTieneTitulos == "S")
                {
                    responseWrite = ModFunction.FormatHead(VarGlobal.strLetraColumn, responseWrite);
                    if (!responseWrite.Success)
                    {
                        VarGlobal.Cadena = responseWrite.Message.Trim();
                        ExitCode = responseWrite.ExitCode;
                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                    }
                }
                else
                {
                    responseWrite = ModFunction.FormatRow(VarGlobal.strLetraColumn, responseWrite);
                    if (!responseWrite.Success)
                    {
                        VarGlobal.Cadena = responseWrite.Message.Trim();
                        ExitCode = responseWrite.ExitCode;
                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                    }
                }
                // Autofits columns 1 to intTotCol one at a time.
                for (i = 1; i < VarGlobal.intTotCol + 1; i++)
                {
                    responseWrite = ModFunction.GetLetterColumn(i, responseWrite);
                    if (!responseWrite.Success)
                    {
                        VarGlobal.Cadena = responseWrite.Message.Trim();
                        ExitCode = responseWrite.ExitCode;
                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                    }
                    VarGlobal.strLetraColumn = responseWrite.strTexto.Trim();
                    responseWrite = ModFunction.AutoFit(VarGlobal.strLetraColumn, responseWrite);
                    if (!responseWrite.Success)
                    {
                        VarGlobal.Cadena = responseWrite.Message.Trim();
                        ExitCode = responseWrite.ExitCode;
                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                    }
                }
                // Both calls pass 0 to ModFunction to set the window state and the scroll display.
                responseWrite = ModFunction.MaximizedMinimizedWindows(0, responseWrite);
                if (!responseWrite.Success)
                {
                    VarGlobal.Cadena = responseWrite.Message.Trim();
                    ExitCode = responseWrite.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                responseWrite = ModFunction.DisplayScroll(0, responseWrite);
                if (!responseWrite.Success)
                {
                    VarGlobal.Cadena = responseWrite.Message.Trim();
                    ExitCode = responseWrite.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                // Cuts the path at the first ".xls", which also matches ".xlsx", when it sits
                // after position 1. For example "C:\out\rep.xlsx" becomes "C:\out\rep", so SaveAs
                // gets a path without an extension.
                intFound = VarGlobal.vPathExcel.Trim().IndexOf(".xls");
                if (intFound > 1)
                {
                    VarGlobal.vPathExcel = VarGlobal.vPathExcel.Substring(0, intFound);
                }
                else
                {
                    intFound = VarGlobal.vPathExcel.Trim().IndexOf(".xlsx");
                    if (intFound > 1)
                    {
                        VarGlobal.vPathExcel = VarGlobal.vPathExcel.Substring(0, intFound);
                    }
                }
                // An optional instructions file, named as the plain file plus ".ins", becomes a
                // sheet called "Instrucciones"; AddAndCreateSheet deletes that file afterwards.
                string vPathInst = VarGlobal.vPathTempo.Trim() + ".ins";
                responseWrite = ModFunction.FileExists(vPathInst, responseWrite);
                if (responseWrite.Success)
                {
                    VarGlobal.strNomHoja = "Instrucciones";
                    responseWrite = AddAndCreateSheet(vPathInst, responseWrite);
                }
                // Help files match the plain file path plus ".Ayuda" and any suffix. FileQFiles
                // fills arrFileNames and CreateHelpFiles then reads it, so the two must run in
                // this order.
                string vPathHelp = VarGlobal.vPathTempo.Trim() + ".Ayuda*";
                responseWrite = FileQFiles(vPathHelp, responseWrite);
                if (responseWrite.Success)
                {
                    responseWrite = CreateHelpFiles(vPathHelp, responseWrite);
                }
                // The first sheet is selected again after the extra sheets were added, before the
                // workbook is saved.
                responseWrite = ModFunction.SelectSheet(1, responseWrite);
                if (!responseWrite.Success)
                {
                    VarGlobal.Cadena = responseWrite.Message.Trim();
                    ExitCode = responseWrite.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                PathExcelNew = Convert.ToString(VarGlobal.vPathExcel.Trim());
                // Saves to the path without an extension, passing 0 as the second argument.
                responseWrite = ModFunction.SaveAs(PathExcelNew, 0, responseWrite);
                if (!responseWrite.Success)
                {
                    VarGlobal.Cadena = responseWrite.Message.Trim();
                    ExitCode = responseWrite.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                // Excel is closed only when CerrarExcel was exactly "S" after trimming.
                if (VarGlobal.vQuitExcel == "S")
                {
                    responseWrite = ModFunction.CloseAndQuitExcel(responseWrite);
                    if (!responseWrite.Success)
                    {
                        VarGlobal.Cadena = responseWrite.Message.Trim();
                        ExitCode = responseWrite.ExitCode;
                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                    }
                }
                responseWrite = ModFunction.CleanUp(responseWrite);
                // Cleared right after CleanUp, so a later exception does not make the catch block
                // release the Excel objects a second time.
                excelCargado = false;
                if (!responseWrite.Success)
                {
                    VarGlobal.Cadena = responseWrite.Message.Trim();
                    ExitCode = responseWrite.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
                // The temporary copy is deleted only at the end, once the workbook has been saved.
                Utils.ShowMsg("Paso Final: Borra archivo TX - " + VarGlobal.vPathTemp2, ConnectorEnum.MessageType.Debug, "");
                responseWrite = ModFunction.FileExists(VarGlobal.vPathTemp2, responseWrite);
                if (responseWrite.Success)
                {
                    Utils.DeleteFile(VarGlobal.vPathTemp2.Trim());
                }
                // Success is reported only when every step up to here finished without an
                // exception.
                response.Message = "";
                response.ExitCode = Enums.ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
                response.Success = true;
            }
            catch (Exception exc)
            {
                // On failure only Message and Success change; ExitCode in the response keeps the
                // value the caller passed in.
                Utils.ShowMsg("Exception: " + exc.Message + "\n" + exc.InnerException, ConnectorEnum.MessageType.Debug, "");
                response.Message = ": Error al ejecutar " + "ExportarInterfase" + ". " + exc.Message;
                response.Success = false;
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string msg = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"TorleRio-ExportarInterfase"} -- msg:{"errExcep-" + response.Message}";
                    Utils.WriteFileTrace(oWriter1, msg);
                }
                // Closing here is best effort: any exception from CloseAndQuitExcel or CleanUp is
                // swallowed, so the original error message is the one returned.
                if (excelCargado)
                {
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
                if (stream != null) stream.Dispose();
            }
            return response;
        }
        /// <summary>
        /// Splits the path into a directory and a file mask and lists the matching files into the
        /// static arrFileNames. Success is true when at least one file matches. For example
        /// "C:\tmp\plano0042.Ayuda*" searches "C:\tmp" for "plano0042.Ayuda*". A missing directory
        /// or a bad path throws and gives Success false with ExitCode FileQFilesError, and
        /// arrFileNames keeps its earlier value.
        /// </summary>
        public static AppResponse2 FileQFiles(string vPathFileAyuda, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            {
                var directory = Path.GetDirectoryName(vPathFileAyuda);
                var demask = Path.GetFileName(vPathFileAyuda);
                arrFileNames = Directory.GetFiles(directory, demask);
                int qFiles = arrFileNames.Count();
                if (qFiles > 0)
                {
                    response.Success = true;
                }
                else
                {
                    response.Success = false;
                }
            }
            catch (Exception ex)
            {
                response.Message = "Error en función FileQFiles - Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.FileQFilesError.GetHashCode();
                response.Success = false;
            }
            return response;
        }
        /// <summary>
        /// Adds one sheet for each existing file in arrFileNames, so FileQFiles must run first. A
        /// failing file does not stop the loop, and the response returned reflects the last file
        /// processed.
        /// </summary>
        static AppResponse2 CreateHelpFiles(string vPathFileAyud, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            {
                foreach (string fileName in arrFileNames)
                {
                    if (fileName != "")
                    {
                        response = ModFunction.FileExists(fileName.Trim() , response);
                        if (response.Success)
                        {
                            // Skips the last dot and the five characters after it, so
                            // "C:\tmp\plano0042.AyudaClientes" gives the sheet name "Clientes". A
                            // name ending in ".Ayuda" gives an empty name.
                            VarGlobal.strNomHoja = fileName.Substring(fileName.LastIndexOf(".") + 6);
                            response = AddAndCreateSheet(fileName.Trim(), response);
                        }
                    }
                }
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función CreateHelpFiles - Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.CreateHelpFilesError.GetHashCode();
                response.Success = false;
            }
            return response;
        }
        /// <summary>
        /// Appends a new sheet named from VarGlobal.strNomHoja, which the caller sets beforehand,
        /// fills it from the given text file, deletes that file and autofits column A. A failed
        /// step rewrites Message and ExitCode, but the later steps still run and their results
        /// replace the response, so the returned state comes from the last step. The source file is
        /// deleted even when loading it failed.
        /// </summary>
        static AppResponse2 AddAndCreateSheet(string vPathFileInst, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            {
                // Each extra sheet takes the next sheet number after the main sheet.
                VarGlobal.intNumHoja++;
                response = ModFunction.NewSheet(VarGlobal.intNumHoja, VarGlobal.strNomHoja, response);
                if (!response.Success)
                {
                    response.Message = "Error en función AddAndCreateSheet - Error: " + response.Message;
                    response.ExitCode = ConnectorEnum.ExitCodeEnum.AddAndCreateSheetError.GetHashCode();
                    response.Success = false;
                }
                response = ModFunction.LoadSheet(vPathFileInst, response);
                if (!response.Success)
                {
                    response.Message = "Error en función AddAndCreateSheet-LoadSheet - Error: " + response.Message;
                    response.ExitCode = ConnectorEnum.ExitCodeEnum.AddAndCreateSheetNameSheetError.GetHashCode();
                    response.Success = false;
                }
                Utils.DeleteFile(vPathFileInst.Trim());
                response = ModFunction.AutoFit("A", response);
                if (!response.Success)
                {
                    response.Message = "Error en función AddAndCreateSheet-AutoFit - Error: " + response.Message;
                    response.ExitCode = ConnectorEnum.ExitCodeEnum.AddAndCreateSheetAutoFitError.GetHashCode();
                    response.Success = false;
                }
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función AddAndCreateSheet - Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.AddAndCreateSheetError.GetHashCode();
                response.Success = false;
            }
            return response;
        }
        #endregion
    }
}
