/*
 * Reads a CSV file's first line to get its header cells or their count, and post-processes an
 * Excel worksheet through interop. Both CSV readers try strict UTF-8, then ISO-8859-1, then the
 * system code page, and drop empty header cells from the right end before returning. The Excel
 * helpers detach a sheet from query tables, tables, workbook connections and external links, then
 * turn formulas into plain values. Other helpers freeze row 1 in the active window and delete
 * empty columns at the right edge of the used range. No state is shared between the methods.
 */
using Microsoft.Office.Interop.Excel;
using TorleRio.Models;
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace TorleRio.Modules
{
    partial class ModFunction
    {
        /// <summary>
        /// Returns the header cells of the first line, minus trailing blank ones; returns an empty
        /// array when the line is empty or no encoding succeeds.
        /// </summary>
        private static string[] LeerHeadersCsv(string path, char delimiter)
        {
            // Intentos de códigos
            var encs = new[] {
                new UTF8Encoding(false, true),      // UTF-8 SIN BOM (lanza excepción si detecta bytes inválidos)
                Encoding.GetEncoding("iso-8859-1"), // ANSI occidental
                Encoding.Default                    // Página de códigos del sistema
            };

            // Order matters: strict UTF-8 throws on invalid bytes, which hands control to the more
            // permissive single-byte encodings.
            foreach (var enc in encs)
            {
                try
                {
                    // FileShare.ReadWrite lets the header be read while another process still has
                    // the file open for writing.
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader reader = new StreamReader(fs, enc, true))
                    {
                        string headerLine = reader.ReadLine();
                        // Both a missing first line (empty file) and an empty one give an empty
                        // array.
                        if (string.IsNullOrEmpty(headerLine)) return new string[0];

                        // Parse respetando comillas y embebidos (SOLO para el header)
                        string[] cols = SafeSplitCsvLineKeepingQuotes(headerLine, delimiter);
                        if (cols == null || cols.Length == 0) return new string[0];

                        // Eliminar columnas vacías al FINAL (y quitar comillas residuales)
                        int last = cols.Length - 1;
                        // Walks from the right end and stops at the first non-blank cell. With the
                        // header a;b;;"" the split gives a, b, an empty cell and a quoted empty
                        // cell, so last ends at 1 and a two-element array is returned.
                        while (last >= 0)
                        {
                            var t = (cols[last] ?? string.Empty).Trim();
                            // A cell made only of quotes, such as "" or " ", counts as blank once
                            // the outer quotes are removed and doubled quotes are collapsed.
                            if (t.Length >= 2 && t[0] == '"' && t[t.Length - 1] == '"')
                            {
                                t = t.Substring(1, t.Length - 2).Replace("\"\"", "\"").Trim();
                            }
                            if (t.Length == 0) last--;
                            else break;
                        }
                        // The unquoted text is used only for the blank test; kept cells are
                        // returned exactly as the split produced them.
                        if (last + 1 == cols.Length) return cols;
                        var trimmed = new string[last + 1];
                        System.Array.Copy(cols, trimmed, last + 1);
                        return trimmed;
                    }
                }
                catch (DecoderFallbackException)
                {
                    // ⚠️ Bytes inválidos para esta cp → prueba la siguiente
                    continue;
                }
                catch (IOException)
                {
                    // Reintento por bloqueo transitorio
                    System.Threading.Thread.Sleep(200);
                    // After the pause the loop moves on to the next encoding rather than retrying
                    // the same one, so a lock consumes one encoding attempt.
                    continue;
                }
            }
            // Si ninguna codificación funciona
            return new string[0];
        }

        /// <summary>
        /// Counts header columns with the same encoding fallback and trailing-blank rule as
        /// LeerHeadersCsv, so the result matches the length of that method's array. Returns 0 for
        /// an empty first line or when every attempt fails.
        /// </summary>
        private static int GetColumnCountFromFirstLine(string path, char delimiter)
        {
            var encs = new[] {
                new UTF8Encoding(false, true),
                Encoding.GetEncoding("iso-8859-1"),
                Encoding.Default
            };

            foreach (var enc in encs)
            {
                try
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader reader = new StreamReader(fs, enc, true))
                    {
                        // Leer la primera línea (encabezados)
                        string headerLine = reader.ReadLine();

                        if (string.IsNullOrEmpty(headerLine)) return 0;
                        string[] columns = SafeSplitCsvLineKeepingQuotes(headerLine, delimiter);
                        if (columns == null || columns.Length == 0) return 0;

                        // Eliminar columnas vacías al FINAL y recortar comillas residuales.
                        int n = columns.Length - 1;
                        while (n >= 0)
                        {
                            var t = (columns[n] ?? string.Empty).Trim();
                            if (t.Length >= 2 && t[0] == '"' && t[t.Length - 1] == '"')
                            {
                                t = t.Substring(1, t.Length - 2).Replace("\"\"", "\"").Trim();
                            }
                            if (t.Length == 0) n--;
                            else break;
                        }
                        // n is the index of the last non-blank cell, so n + 1 is the count. For
                        // a;b;; the result is 2.
                        return n + 1;
                    }
                }
                catch (DecoderFallbackException)
                {
                    continue;
                }
                catch (IOException)
                {
                    Thread.Sleep(200);
                    continue;
                }
            }
            return 0;
        }
        /// <summary>
        /// Does nothing if any argument is null. Each stage has its own catch, so a failure in one
        /// stage does not skip the later ones.
        /// </summary>
        public static void UnlinkDataConnections(Microsoft.Office.Interop.Excel.Application app, Workbook wb, Microsoft.Office.Interop.Excel._Worksheet ws)
        {
            if (app == null || wb == null || ws == null) return;

            bool prevAlerts = app.DisplayAlerts;
            // Alerts are turned off so that deletes and link breaks run without Excel prompts. The
            // finally block restores the earlier setting even if a stage throws.
            app.DisplayAlerts = false;

            try
            {
                // 1) Eliminar QueryTables de la hoja
                try
                {
                    int qCount = ws.QueryTables.Count;
                    // The COM collections are 1-based, and deleting an item shifts the ones after
                    // it. Iterating from Count down to 1 keeps the indexes still to be visited
                    // valid.
                    for (int i = qCount; i >= 1; i--)
                    {
                        QueryTable qt = null;
                        try { qt = ws.QueryTables[i]; } catch { }
                        if (qt == null) continue;
                        // SaveData is set before Delete so the query's last results stay in the
                        // cells when the query is removed.
                        try { qt.SaveData = true; } catch { }
                        try { qt.Delete(); } catch { }
                        try { System.Runtime.InteropServices.Marshal.FinalReleaseComObject(qt); } catch { }
                    }
                }
                catch { }

                // 2) Quitar cualquier ListObject (Tabla) y su QueryTable interno
                try
                {
                    int loCount = ws.ListObjects.Count;
                    for (int i = loCount; i >= 1; i--)
                    {
                        ListObject lo = null;
                        try { lo = ws.ListObjects[i]; } catch { }
                        if (lo == null) continue;

                        try
                        {
                            if (lo.QueryTable != null)
                            {
                                try { lo.QueryTable.SaveData = true; } catch { }
                                try { lo.QueryTable.Delete(); } catch { }
                            }
                        }
                        catch { }

                        // Unlist converts the table to a normal range while keeping its cell
                        // contents; its query table was already deleted just above.
                        try { lo.Unlist(); } catch { } // Tabla → Rango normal
                        try { System.Runtime.InteropServices.Marshal.FinalReleaseComObject(lo); } catch { }
                    }
                }
                catch { }

                // 3) Eliminar conexiones del libro (por si quedó alguna)
                try
                {
                    int cCount = wb.Connections.Count;
                    for (int i = cCount; i >= 1; i--)
                    {
                        WorkbookConnection con = null;
                        try { con = wb.Connections[i]; } catch { }
                        if (con == null) continue;
                        try { con.Delete(); } catch { }
                        try { System.Runtime.InteropServices.Marshal.FinalReleaseComObject(con); } catch { }
                    }
                }
                catch { }

                // 4) Romper enlaces a libros externos (links automáticos)
                try
                {
                    // LinkSources lists the external workbook files the formulas refer to. Each
                    // one is broken, which replaces those references with their current values.
                    System.Array links = (System.Array)wb.LinkSources(XlLink.xlExcelLinks);
                    if (links != null)
                    {
                        foreach (var l in links)
                        {
                            try { wb.BreakLink(l.ToString(), XlLinkType.xlLinkTypeExcelLinks); }
                            catch { }
                        }
                    }
                }
                catch { }

                // 5) Reescribir los valores actuales (las fórmulas quedan como valores)
                try
                {
                    Microsoft.Office.Interop.Excel.Range usedRange = ws.UsedRange;
                    if (usedRange != null)
                    {
                        // Reading Value2 and writing it back replaces every formula in the used
                        // range with its last calculated value.
                        object cur = usedRange.Value2;
                        usedRange.Value2 = cur;
                    }
                }
                catch { }
            }
            finally
            {
                // Restaurar estado de alerts
                app.DisplayAlerts = prevAlerts;
            }
        }

        /// <summary>
        /// Freezes the panes above A2, which keeps row 1 visible while scrolling. Failures are
        /// caught and stored in the response as a WARN message with Success set to true, so a
        /// freeze problem does not become a failure result.
        /// </summary>
        private static void TryFreezeHeaderRow(Application app, Worksheet ws, AppResponse2 response)
        {
            try
            {
                if (app == null || ws == null) return;

                dynamic wb = ws.Parent;
                // FreezePanes acts on the active window, so the sheet's workbook and the sheet
                // itself are activated first.
                wb.Activate();
                ws.Activate();

                // === Config de la Hoja/Ventana ===
                var prevWinState = app.WindowState;
                // A minimized application window is restored to normal before selecting and
                // freezing; the previous state is put back afterwards.
                if (app.WindowState == XlWindowState.xlMinimized)
                    app.WindowState = XlWindowState.xlNormal;

                Range dataRange = ws.Range["A2"];
                dataRange.Select();

                // reset segura por si acaso
                app.ActiveWindow.FreezePanes = false;
                // Clearing first removes any existing split at another position, so the new freeze
                // is anchored on the A2 selection.
                app.ActiveWindow.FreezePanes = true;

                app.WindowState = prevWinState;


            }
            catch (Exception ex)
            {
                response.Success = true;

                response.strTexto = "WARN FreezePanes: " + ex.Message;
            }
        }
        /// <summary>
        /// Deletes the columns on the right of the used range that contain no non-blank value in
        /// any row. Nothing is deleted if every column is blank or the last column already has
        /// data.
        /// </summary>
        private static void DropTrailingCompletelyEmptyColumns(Microsoft.Office.Interop.Excel.Worksheet ws)
        {
            if (ws == null) return;

            Microsoft.Office.Interop.Excel.Range used = ws.UsedRange;
            if (used == null) return;

            int rowsUsed = used.Rows.Count;
            int colsUsed = used.Columns.Count;
            if (colsUsed <= 0) return;

            int lastNonEmptyCol = 0;

            // Buscar la última columna con algún valor en TODAS las filas del UsedRange.
            for (int c = colsUsed; c >= 1; c--)
            {
                bool anyData = false;
                for (int r = 1; r <= rowsUsed; r++)
                {
                    var val = ((Microsoft.Office.Interop.Excel.Range)used.Cells[r, c]).Value2;
                    // Cells that hold only whitespace count as empty.
                    if (val != null && val.ToString().Trim().Length > 0)
                    {
                        anyData = true;
                        break;
                    }
                }
                if (anyData)
                {
                    lastNonEmptyCol = c;
                    break;
                }
            }

            // Si hay algo a la derecha de la última col con contenido, eliminar el resto.
            if (lastNonEmptyCol > 0 && lastNonEmptyCol < colsUsed)
            {
                // Borrar columnas trailing vacías de forma desplazando a la izquierda
                Microsoft.Office.Interop.Excel.Range trailing = ws.Range[used.Cells[1, lastNonEmptyCol + 1], used.Cells[rowsUsed, colsUsed]];
                // Example: a used range of 5 columns whose last data is in its column 3 gives a
                // block from used-range column 4 to 5 across all used rows. That block is deleted
                // with cells shifted left.
                trailing.Delete(XlDeleteShiftDirection.xlShiftToLeft);
            }
        }
    }
}
