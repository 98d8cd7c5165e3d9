/*
 * Drives a running Excel instance through COM to add and fill sheets, set page layout, export and
 * save workbooks, and close Excel. The methods that return AppResponse2 read and replace the
 * static handles held on ObjExcel (application, workbook collection, current workbook, current
 * sheet), so call order matters: NewSheet sets the current sheet that LoadSheet and PrintArea
 * write to, the save and export methods act on ObjExcel.m_objBook, the close methods end that
 * workbook, and CleanUp drops the handles last. Each of those methods marks the response
 * successful first and, on any exception, rewrites it with a message, a numeric exit code from
 * ConnectorEnum.ExitCodeEnum and Success false instead of throwing. HandleError is the terminal
 * path: it writes an error file and ends the process.
 */
using TorleRio.Enums;
using TorleRio.Models;
using TorleRio.Utilities;
using System;
using System.IO;
using System.Reflection;

namespace TorleRio.Modules
{
    partial class ModFunction
    {
        /// <summary>
        /// Adds a worksheet after the last sheet, names it and makes it the current sheet. That
        /// sheet is the one that later LoadSheet and PrintArea calls write to.
        /// </summary>
        public static AppResponse2 NewSheet(int vIHoja, string vNameHoja, AppResponse2 response)
        {
            // The response starts as a success and is only changed in the catch block, so the
            // caller checks Success rather than catching exceptions.
            response.Success = true;
            response.Message = "";

            try
            {
                // The current sheet count gives the position to insert after. For example, with 3
                // sheets inu is 3, and the new sheet goes after item 3 and becomes the fourth.
                int inu = ObjExcel.m_objExcel.Application.ActiveWorkbook.Sheets.Count;
                ObjExcel.m_objSheets = ObjExcel.m_objBook.Worksheets;
                // In Sheets.Add the second argument is After, so passing the last item appends the
                // sheet at the end. The returned sheet replaces ObjExcel.m_objSheet for every
                // later step.
                ObjExcel.m_objSheet = (Microsoft.Office.Interop.Excel.Worksheet)ObjExcel.m_objSheets.Add(Type.Missing, ObjExcel.m_objSheets.Item[inu], Type.Missing, Type.Missing);

                // Names are trimmed before they are set. Excel rejects a duplicate or invalid
                // sheet name, and that lands in the catch as NewSheetError.
                ObjExcel.m_objSheet.Name = vNameHoja.Trim();
                ObjExcel.m_objSheet.Cells.Font.Name = "Verdana";
                ObjExcel.m_objSheet.Cells.Font.Size = 10;
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función NewSheet:  Error: " + ex.Message;
                // GetHashCode on the enum member provides the numeric exit code that callers read
                // from the response.
                response.ExitCode = ConnectorEnum.ExitCodeEnum.NewSheetError.GetHashCode();
                response.Success = false;
                return response;
            }

            return response;
        }

        /// <summary>
        /// Activates the first worksheet of the workbook that owns the current sheet and autofits
        /// its columns.
        /// </summary>
        public static AppResponse2 SelectSheet(int vIHoja, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            {
                Microsoft.Office.Interop.Excel.Application objAppXLS = ObjExcel.m_objExcel;
                // When no current sheet is set, for example right after OpenTxtInExcel, which does
                // not store the workbook it opens, the active workbook is used instead.
                Microsoft.Office.Interop.Excel.Workbook objBookXLS = ObjExcel.m_objSheet != null
                                      ? ObjExcel.m_objSheet.Parent as Microsoft.Office.Interop.Excel.Workbook
                                      : (Microsoft.Office.Interop.Excel.Workbook)objAppXLS.ActiveWorkbook;

                // Excel collections are 1-based, so index 1 is the first worksheet.
                Microsoft.Office.Interop.Excel.Worksheet objSheetXLS = (Microsoft.Office.Interop.Excel.Worksheet)objBookXLS.Worksheets[1];
                objSheetXLS.Activate();
                objSheetXLS.Columns.AutoFit();

                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función SelectSheet:  Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.SelectSheetError.GetHashCode();
                response.Success = false;
                return response;
            }

            return response;
        }

        /// <summary>
        /// Copies a text file into the current sheet, one trimmed line per row of column A.
        /// </summary>
        public static AppResponse2 LoadSheet(string vPathFileInst, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            {
                int i = 0;
                string vCol = "";
                // The file is read as ISO-8859-1, so accented characters in single-byte Latin text
                // come through intact.
                StreamReader reader = new StreamReader(vPathFileInst, System.Text.Encoding.GetEncoding("iso-8859-1"));
                while (!reader.EndOfStream)
                {
                    i++;
                    // Line numbers map directly to rows. A file of three lines fills A1, A2 and
                    // A3, and an empty file writes nothing and still reports success.
                    vCol = "A" + i.ToString();
                    ObjExcel.m_objSheet.Range[vCol].Value = reader.ReadLine().Trim();
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                response.Message = "Error en función LoadSheet:  Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.NewSheetError.GetHashCode();
                response.Success = false;
                return response;
            }

            return response;
        }

        /// <summary>
        /// Opens a delimited text file as a new workbook through Workbooks.OpenText. vlinimp is the
        /// row where parsing starts.
        /// </summary>
        public static AppResponse2 OpenTxtInExcel(string vfilename, int vlinimp, bool[] vseparador, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            {
                ObjExcel.m_objBooks = ObjExcel.m_objExcel.Workbooks;

                // vseparador must hold at least six flags, in OpenText order: consecutive
                // delimiters as one, tab, semicolon, comma, space and other. A shorter array
                // throws IndexOutOfRange, which is reported as OpenTxtInExcelError.
                ObjExcel.m_objBooks.OpenText(vfilename,
                                             Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                                            vlinimp,
                                             Microsoft.Office.Interop.Excel.XlTextParsingType.xlDelimited,
                                             Microsoft.Office.Interop.Excel.XlTextQualifier.xlTextQualifierDoubleQuote,
                                             vseparador[0],
                                             vseparador[1],
                                             vseparador[2],
                                             vseparador[3],
                                             vseparador[4],
                                             vseparador[5],
                                             ObjExcel.m_objOpt,
                                             ObjExcel.oFieldInfo, ObjExcel.m_objOpt, VarGlobal.separadorDecimal, VarGlobal.separadorDeMiles,
                                             ObjExcel.m_objOpt, ObjExcel.m_objOpt);

                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función OpenTxtInExcel:  Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.OpenTxtInExcelError.GetHashCode();
                response.Success = false;
                return response;
            }

            return response;
        }

        /// <summary>
        /// Sets page layout for the current sheet. "S" in vUsaParametro applies the full print
        /// setup, "S" in vOrientar picks landscape, vPorcentaje is the zoom, and a positive
        /// vPagDesde adds page numbering.
        /// </summary>
        public static AppResponse2 PrintArea(string vUsaParametro, string vOrientar, int vPorcentaje, int vPagDesde, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";

            try
            {
                // Any value other than exactly "S", including lowercase or null, skips the whole
                // block and leaves the existing page setup in place.
                if (vUsaParametro == "S" )
                {
                    int columnCount = ObjExcel.m_objSheet.UsedRange.Columns.Count;
                    // The address of the last used column is a single-column range such as
                    // "$E:$E". Splitting on ':' gives "$E" as rngLetras[1], so title columns
                    // become "$A:$E".
                    string addressRange = ObjExcel.m_objSheet.Columns[columnCount,Type.Missing].Address;
                    string[] rngLetras = addressRange.Split(':');

                    // Rows 1 to 7 repeat at the top of every printed page.
                    ObjExcel.m_objSheet.PageSetup.PrintTitleRows = "$1:$7";
                    ObjExcel.m_objSheet.PageSetup.PrintTitleColumns = "$A:" + rngLetras[1];
                    ObjExcel.m_objSheet.PageSetup.LeftHeader = "";
                    ObjExcel.m_objSheet.PageSetup.CenterHeader = "";
                    ObjExcel.m_objSheet.PageSetup.RightHeader = "";
                    ObjExcel.m_objSheet.PageSetup.LeftFooter = "";
                    ObjExcel.m_objSheet.PageSetup.RightFooter = "";

                    // InchesToPoints converts half an inch to 36 points. The same value is used
                    // for every margin.
                    ObjExcel.m_objSheet.PageSetup.TopMargin = ObjExcel.m_objExcel.InchesToPoints(0.5);
                    ObjExcel.m_objSheet.PageSetup.BottomMargin = ObjExcel.m_objExcel.InchesToPoints(0.5);
                    ObjExcel.m_objSheet.PageSetup.LeftMargin = ObjExcel.m_objExcel.InchesToPoints(0.5);
                    ObjExcel.m_objSheet.PageSetup.RightMargin = ObjExcel.m_objExcel.InchesToPoints(0.5);
                    ObjExcel.m_objSheet.PageSetup.HeaderMargin = ObjExcel.m_objExcel.InchesToPoints(0.5);
                    ObjExcel.m_objSheet.PageSetup.FooterMargin = ObjExcel.m_objExcel.InchesToPoints(0.5);
                    ObjExcel.m_objSheet.PageSetup.PrintHeadings = false;
                    ObjExcel.m_objSheet.PageSetup.PrintGridlines = false;
                    ObjExcel.m_objSheet.PageSetup.PrintComments = Microsoft.Office.Interop.Excel.XlPrintLocation.xlPrintNoComments;
                    ObjExcel.m_objSheet.PageSetup.CenterHorizontally = false;
                    ObjExcel.m_objSheet.PageSetup.CenterVertically = false;
                    if (vOrientar == "S")
                    {
                        ObjExcel.m_objSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
                    }
                    else
                    {
                        ObjExcel.m_objSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlPortrait;
                    }
                    ObjExcel.m_objSheet.PageSetup.Draft = false;
                    ObjExcel.m_objSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperLetter;
                    ObjExcel.m_objSheet.PageSetup.Order = Microsoft.Office.Interop.Excel.XlOrder.xlDownThenOver;
                    ObjExcel.m_objSheet.PageSetup.BlackAndWhite = false;
                    // Zoom takes the percentage directly, so 80 prints at 80 percent of normal
                    // size.
                    ObjExcel.m_objSheet.PageSetup.Zoom = vPorcentaje;
                }

                // Selecting all cells and then A1 leaves the selection on a single cell at the top
                // left.
                ObjExcel.m_objSheet.Cells.Select();
                ObjExcel.m_objSheet.Range["A1"].Select();

                // This block runs after the parameter block, so its header and margins override
                // what that block set. With vPagDesde 5, the first page shows "Página 5".
                if (vPagDesde > 0)
                {
                    ObjExcel.m_objSheet.Range["A5"].Select();
                    // &P is Excel's header code for the current page number.
                    ObjExcel.m_objSheet.PageSetup.RightHeader = "Página &P     ";
                    ObjExcel.m_objSheet.PageSetup.FirstPageNumber = vPagDesde;

                    // 0.01 inch is about 0.72 points, so the side margins shrink almost to the
                    // page edge.
                    ObjExcel.m_objSheet.PageSetup.LeftMargin = ObjExcel.m_objExcel.InchesToPoints(0.01);
                    ObjExcel.m_objSheet.PageSetup.RightMargin = ObjExcel.m_objExcel.InchesToPoints(0.01);
                }

                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función PrintArea:  Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.PrintAreaError.GetHashCode();
                response.Success = false;
                return response;
            }

            return response;
        }

        /// <summary>
        /// Exports the whole current workbook to a PDF at vPathExcel. Print areas and the page
        /// setup are honoured because IgnorePrintAreas is false.
        /// </summary>
        public static AppResponse2 SaveAsBookPDF(string vPathExcel, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            {
                ObjExcel.m_objBook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,
                                                       vPathExcel,
                                                       Microsoft.Office.Interop.Excel.XlFixedFormatQuality.xlQualityStandard,
                                                       false,
                                                       false,
                                                       ObjExcel.m_objOpt,
                                                       ObjExcel.m_objOpt,
                                                       true,
                                                       ObjExcel.m_objOpt);
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función SaveAsBookPDF:  Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.SaveAsBookPDFError.GetHashCode();
                response.Success = false;
                return response;
            }

            return response;
        }

        /// <summary>
        /// Same export as SaveAsBookPDF, except the PDF is not opened after it is written.
        /// </summary>
        public static AppResponse2 SaveAsBookPDF2(string vPathExcel, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            {
                ObjExcel.m_objBook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,
                                                       vPathExcel,
                                                       Microsoft.Office.Interop.Excel.XlFixedFormatQuality.xlQualityStandard,
                                                       false,
                                                       false,
                                                       ObjExcel.m_objOpt,
                                                       ObjExcel.m_objOpt,
                                                       false,
                                                       ObjExcel.m_objOpt);
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función SaveAsBookPDF2:  Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.SaveAsBookPDF2Error.GetHashCode();
                response.Success = false;
                return response;
            }

            return response;
        }
        /// <summary>
        /// Saves the current workbook in a format chosen by vformato: 0 gives an Open XML workbook,
        /// 1 gives Windows tab-delimited text.
        /// </summary>
        public static AppResponse2 SaveAs(string vPathExcel, int vformato, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            {
                // Any other vformato value matches no case, so nothing is saved and the response
                // still reports success.
                switch (vformato)
                {
                    case 0:
                        // ReadOnlyRecommended and CreateBackup are both false, and the access mode
                        // is left unchanged.
                        ObjExcel.m_objBook.SaveAs(vPathExcel,
                                                  Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook,
                                                  ObjExcel.m_objOpt, ObjExcel.m_objOpt, false, false,
                                                  Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                                                  ObjExcel.m_objOpt, ObjExcel.m_objOpt, ObjExcel.m_objOpt, ObjExcel.m_objOpt, ObjExcel.m_objOpt);
                        break;
                    case 1:
                        // Text format writes only the active sheet's values.
                        ObjExcel.m_objBook.SaveAs(vPathExcel,
                                                  Microsoft.Office.Interop.Excel.XlFileFormat.xlTextWindows,
                                                  ObjExcel.m_objOpt, ObjExcel.m_objOpt, false, false,
                                                  Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                                                  ObjExcel.m_objOpt, ObjExcel.m_objOpt, ObjExcel.m_objOpt, ObjExcel.m_objOpt, ObjExcel.m_objOpt);
                        break;
                }

                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función SaveAs - Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.SaveAsError.GetHashCode();
                response.Success = false;
                return response;
            }

            return response;
        }

        /// <summary>
        /// Closes the current workbook without saving its changes and leaves the Excel application
        /// running.
        /// </summary>
        public static AppResponse2 CloseExcel(AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            { 
                ObjExcel.m_objBook.Close(false, ObjExcel.m_objOpt, ObjExcel.m_objOpt);
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función CloseExcel - Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.CloseExcelError.GetHashCode();
                response.Success = false;
                return response;
            }

            return response;
        }

        /// <summary>
        /// Closes the current workbook without saving and then quits Excel. If Close throws, Quit
        /// is skipped and the error is reported as CloseAndQuitExcelError.
        /// </summary>
        public static AppResponse2 CloseAndQuitExcel(AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            {
                ObjExcel.m_objBook.Close(false, ObjExcel.m_objOpt, ObjExcel.m_objOpt);
                ObjExcel.m_objExcel.Quit();
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función CloseAndQuitExcel - Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.CloseAndQuitExcelError.GetHashCode();
                response.Success = false;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Clears every ObjExcel handle. It belongs after the close methods: any Excel step called
        /// afterwards hits a null handle, and that is reported through its own error code.
        /// </summary>
        public static AppResponse2 CleanUp(AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            {
                ObjExcel.m_objChart = null;
                ObjExcel.m_objCharts = null;

                ObjExcel.m_objSheet = null;
                ObjExcel.m_objSheets = null;

                ObjExcel.m_objBooks = null;
                ObjExcel.m_objBook = null;

                ObjExcel.m_objExcel = null;
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función CleanUp - Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.CleanUpError.GetHashCode();
                response.Success = false;
                return response;
            }

            return response;
        }

        /// <summary>
        /// Final error path: closes Excel when VarGlobal.intOpenExc is 0, writes the message as a
        /// JSON error file beside the temporary path, traces it, then ends the process. It never
        /// returns. Cadena is escaped, so the file stays valid JSON.
        /// </summary>
        public static void HandleError(string Cadena, int ExitCode, StreamWriter oWriter1)
        {

            // When intOpenExc is 0, the workbook and application handles must still be set, since
            // this close runs outside any try block.
            if (VarGlobal.intOpenExc == 0)
            {
                ObjExcel.m_objBook.Close(false, ObjExcel.m_objOpt, ObjExcel.m_objOpt);
                ObjExcel.m_objExcel.Quit();
            }
            // The assembly name prefixes both the default result file name and the error file
            // name.
            VarGlobal.appName = Assembly.GetExecutingAssembly().GetName().Name;
            VarGlobal.resultFileName = VarGlobal.appName + "LOG.txt";
            // The millisecond timestamp in the name keeps error files from different runs apart,
            // for example TorleRioError20240101_120000123.txt.
            VarGlobal.ErrorPath = Path.GetDirectoryName(VarGlobal.vPathTempo) + "\\" + VarGlobal.appName + "Error" + DateTime.Now.ToString("yyyyMMdd_HHmmssfff") + ".txt";

            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
            {
                // The generated path is split back into directory and file name because
                // Utils.WriteFile takes them separately.
                VarGlobal.TorleRioErrorPath1 = Path.GetDirectoryName(VarGlobal.ErrorPath);
                VarGlobal.enameFilePath1 = Path.GetFileName(VarGlobal.ErrorPath);
            }
            else
            {
                VarGlobal.enameFilePath1 = VarGlobal.resultFileName;
            }

            // The JSON carries success as the string "false" rather than a boolean, and the
            // message goes in resultMessage.
            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(Cadena) + "\"}",
                                     VarGlobal.TorleRioErrorPath1, string.Format(VarGlobal.enameFilePath1, Null.NullString));

            // The writer is closed after the trace is written.
            Utils.ShowMsg("TorleRio-HandleError: " + Cadena, ConnectorEnum.MessageType.Debug, "");

            // Buffered trace output is flushed before the error entry is added and the writer is
            // closed.
            oWriter1.Flush();

            // The error line is added to the trace only when the saveTraceInFile setting is on.
            // Its format is the current time, then the title, then the message.
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                String msg = String.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio-HandleError: ", Cadena);
                Utils.WriteFileTrace(oWriter1, msg);
            }

            oWriter1.Close();

            // With tracing off, the file named by VarGlobal.fielName is deleted. This happens
            // after oWriter1 has been closed.
            if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                Utils.DeleteFile(VarGlobal.fielName.Trim(), "");
            }

            // A nonzero code is used as the process exit code, so ExitCode 7 exits with 7. A zero
            // code is replaced by the numeric value of ExitCodeEnum.OK.
            if (ExitCode != 0)
                Environment.Exit(ExitCode);
            else
                Environment.Exit(ConnectorEnum.ExitCodeEnum.OK.GetHashCode());
        }
    }
}
