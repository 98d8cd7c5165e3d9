using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Excel = Microsoft.Office.Interop.Excel;

namespace TorleRio.Modules
{
    internal partial class ModFunction
    {
        // Cierra libros huérfanos (duplicados vacíos creados por GetOpenFilename/COM)
        // manteniendo wbGood o el libro cuyo FullName == expectedFullName.
        public static void CloseOrphanWorkbooks(object excelAppObj, Excel.Workbook wbGood, string expectedFullName)
        {
            var app = excelAppObj as Excel.Application;
            if (app == null) return;

            bool prevAlerts = app.DisplayAlerts;
            app.DisplayAlerts = false;
            try
            {
                expectedFullName = (expectedFullName ?? string.Empty).Trim();

                // Cerrar desde el final hacia el inicio
                for (int i = app.Workbooks.Count; i >= 1; i--)
                {
                    // Iterating from Count down to 1 keeps the remaining indexes valid while
                    // workbooks are closed; Workbooks is 1-based.
                    Excel.Workbook w = null;
                    try { w = app.Workbooks[i]; } catch { w = null; }
                    if (w == null) continue;

                    // No tocar el libro “bueno”
                    if (wbGood != null && ReferenceEquals(w, wbGood)) continue;

                    bool keep = false;
                    try
                    {
                        // An empty expectedFullName disables the path match, so only wbGood is
                        // protected by reference.
                        if (!string.IsNullOrEmpty(expectedFullName) &&
                            string.Equals(w.FullName, expectedFullName, StringComparison.OrdinalIgnoreCase))
                        {
                            keep = true;
                        }
                    }
                    catch { }

                    if (keep) continue;

                    bool isOrphan = false;
                    try
                    {
                        // Only a single-sheet workbook can count as empty; with two or more sheets
                        // only the name test below applies.
                        if (w.Sheets.Count == 1)
                        {
                            var ws = (Excel.Worksheet)w.Sheets[1];
                            var ur = ws.UsedRange;
                            int r = ur != null ? ur.Rows.Count : 0;
                            int c = ur != null ? ur.Columns.Count : 0;

                            // “Vacío” = usedrange <= 1x1 y su única celda vacía
                            if ((r <= 1 && c <= 1) && (ur == null || ur.Cells[1, 1].Value2 == null))
                                isOrphan = true;
                        }

                        // Nombre típico de libro huérfano
                        string nm = w.Name ?? "";
                        // A name such as Book12.xlsx marks the workbook for closing when it has no
                        // unsaved changes, because this match overrides the emptiness test above.
                        if (w.Saved && Regex.IsMatch(nm, @"^(Libro1|Book1|Libro\d+|Book\d+)\.xls(x)?$", RegexOptions.IgnoreCase))
                            isOrphan = true;
                    }
                    catch { }

                    if (isOrphan)
                    {
                        // Close(false) discards unsaved changes without prompting; the cast to
                        // _Workbook avoids the ambiguity between the Close method and the Close
                        // event.
                        try { ((Excel._Workbook)w).Close(false); } catch { }
                        // liberar referencia COM
                        try { Marshal.FinalReleaseComObject(w); } catch { }
                    }
                }
            }
            finally
            {
                // Restored even if a COM call throws, so the user's alert setting survives.
                app.DisplayAlerts = prevAlerts;
            }
        }
    }
}
