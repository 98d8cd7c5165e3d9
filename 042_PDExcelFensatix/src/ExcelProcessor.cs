/*
 * Turns an Excel workbook into a CSV through Excel automation, using a temporary workbook.
 * CrearDatosExcel copies the values from row 7 down of every sheet, stacks them in the first sheet
 * of a new workbook and saves that workbook beside the input with "1" added to the name.
 * ConvierteExcelArchivoCSV opens that copy read-only and saves it as a CSV with the same base
 * name. RenombrarArchivo then moves the CSV to its final path and deletes the temporary workbook.
 * Each Excel method starts its own Excel instance, and its finally block quits Excel, releases the
 * COM objects and forces garbage collection.
 */
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.IO;

namespace PDExcelFensatix
{
    public static class ExcelProcessor
    {
        /// <summary>
        /// Returns the path of the saved workbook. If Excel or a file call throws, the exception
        /// still propagates, but only after the finally block has shut Excel down.
        /// </summary>
        public static string CrearDatosExcel(string archivo)
        {
            Excel.Application excelApp = null;
            Excel.Workbook excelWorkbook = null;
            Excel.Workbook wrkResultado = null;

            try
            {
                excelApp = new Excel.Application();
                // With alerts off, SaveAs and Close do not stop to wait for a user's answer to a
                // prompt.
                excelApp.DisplayAlerts = false;

                // The new workbook is created before the input is opened, and its first worksheet
                // receives every pasted block.
                excelWorkbook = excelApp.Workbooks.Add();
                wrkResultado = excelApp.Workbooks.Open(archivo);

                int worksheets = wrkResultado.Worksheets.Count;
                // COM collections are 1-based. Each sheet pastes below the rows of the sheets
                // before it, from A1 on.
                int filaDestino = 1;
                for(int i = 1; i <= worksheets; i++)
                {
                    Excel.Worksheet wks = (Excel.Worksheet)wrkResultado.Worksheets[i];
                    Excel.Worksheet wksDatos = (Excel.Worksheet)excelWorkbook.Worksheets[1];

                    Excel.Range xlRange = wks.UsedRange;
                    int rw = xlRange.Rows.Count;
                    int cl = xlRange.Columns.Count;

                    int startCopyAt = rw + 6;
                    string startRange = "A7";

                    // Because the copy starts at A7, the first six rows of every sheet are left
                    // out.
                    Excel.Range copiedRange = wks.Range[startRange, wks.Cells[startCopyAt, cl]];

                    if (copiedRange != null)
                    {
                        copiedRange.Copy();

                        Excel.Range pastingRange = wksDatos.get_Range("A" + filaDestino, Type.Missing);
                        // Only values are pasted, so formulas arrive as their computed results and
                        // no formatting is carried over.
                        pastingRange.PasteSpecial(Excel.XlPasteType.xlPasteValues,
                            Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);

                        // Setting this to 0 leaves copy mode before the next sheet is copied.
                        excelApp.CutCopyMode = 0;

                        ReleaseComObject(pastingRange);
                    }

                    // The sheet's data rows run from 7 to rw, so the next sheet starts just below
                    // them; a sheet with no row past 6 takes no room.
                    filaDestino += Math.Max(0, rw - 6);

                    // Releasing the per-sheet objects inside the loop keeps references from piling
                    // up as the sheets are processed.
                    ReleaseComObject(copiedRange);
                    ReleaseComObject(xlRange);
                    ReleaseComObject(wks);
                    ReleaseComObject(wksDatos);
                }

                var extension = Path.GetExtension(archivo);
                // For example, "C:\d\libro.xls" becomes "C:\d\libro1.xls".
                var nuevoArchivo = Path.Combine(Path.GetDirectoryName(archivo), string.Concat(Path.GetFileNameWithoutExtension(archivo), "1", extension));
                if (File.Exists(nuevoArchivo))
                {
                    File.Delete(nuevoArchivo);
                }

                // Only an .xlsx extension, in any case, is saved in Open XML format. Any other
                // extension is saved in xlWorkbookNormal format but keeps that extension.
                if(extension.Equals(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    excelWorkbook.SaveAs(nuevoArchivo, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                     Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
                else
                {
                    excelWorkbook.SaveAs(nuevoArchivo, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                     Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
                

                // Both workbooks close without saving, because the result was already written by
                // SaveAs.
                excelWorkbook.Close(false, Type.Missing, Type.Missing);
                wrkResultado.Close(false, Type.Missing, Type.Missing);

                return nuevoArchivo;
            }
            finally
            {
                // This block runs both on success and after an exception. Each object is released
                // only if its creation was reached.
                if (wrkResultado != null)
                {
                    ReleaseComObject(wrkResultado);
                }

                if (excelWorkbook != null)
                {
                    ReleaseComObject(excelWorkbook);
                }

                if (excelApp != null)
                {
                    excelApp.Quit();
                    ReleaseComObject(excelApp);
                }

                // Two collect-and-wait rounds let wrappers that were freed by finalizers in the
                // first round be collected as well.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            
        }

        /// <summary>
        /// Writes the CSV next to the given file with the same base name, so "libro1.xlsx" gives
        /// "libro1.csv". Saving as xlCSV writes only the active sheet.
        /// </summary>
        public static void ConvierteExcelArchivoCSV(string archivo)
        {
            Excel.Application excelApp = null;
            Excel.Workbook workbook = null;

            try
            {
                string archivoCSV = Path.ChangeExtension(archivo, ".csv");

                excelApp = new Excel.Application();
                excelApp.DisplayAlerts = false;

                // The third argument opens the workbook read-only, which still allows SaveAs under
                // a new name.
                workbook = excelApp.Workbooks.Open(archivo, Type.Missing, true);
                
                workbook.SaveAs(archivoCSV, Excel.XlFileFormat.xlCSV, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                     Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                workbook.Close(false, Type.Missing, Type.Missing);
            }
            finally
            {
                if (workbook != null)
                {
                    ReleaseComObject(workbook);
                }

                if (excelApp != null)
                {
                    excelApp.Quit();
                    ReleaseComObject(excelApp);
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }


        /// <summary>
        /// Releases an Excel COM object. The interop stand-in's objects are plain .NET objects,
        /// which Marshal.ReleaseComObject refuses, and need no release.
        /// </summary>
        private static void ReleaseComObject(object obj)
        {
            if (Marshal.IsComObject(obj)) Marshal.ReleaseComObject(obj);
        }

        /// <summary>
        /// Moves the temporary CSV to its final path by copying it over any file already there and
        /// then deleting the original. After that it deletes any .xls or .xlsx file that shares the
        /// temporary CSV's base name. If the copy throws, the temporary CSV stays in place.
        /// </summary>
        public static void RenombrarArchivo(string archivoTemporalCsv, string archivoFinalCsv)
        {
            if (File.Exists(archivoFinalCsv))
            {
                File.Delete(archivoFinalCsv);
            }

            File.Copy(archivoTemporalCsv, archivoFinalCsv, true);

            File.Delete(archivoTemporalCsv);

            var archivoXls = Path.ChangeExtension(archivoTemporalCsv, ".xls");
            var archivoXlsx = Path.ChangeExtension(archivoTemporalCsv, ".xlsx");

            if (File.Exists(archivoXls))
            {
                File.Delete(archivoXls);
            }

            if (File.Exists(archivoXlsx))
            {
                File.Delete(archivoXlsx);
            }
        }
    }
}
