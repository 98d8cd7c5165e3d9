/*
 * Helpers that read a sample of a CSV file, work out how many decimals each column's numbers use,
 * turn numeric text in chosen worksheet columns into real numbers, apply Excel number formats to
 * the data rows, and build sheet names. ReadFirstNDataRows splits lines with
 * SafeSplitCsvLineKeepingQuotes, and GetDecimalPlacesPerColumnFromFirstN turns those rows into one
 * entry per column, with -1 for non-numeric columns. ApplyDecimalFormatsByColumn maps entry i to
 * sheet column i+1, while the coercion and integer helpers take 1-based column numbers.
 * CoerceToNumericByColumns resets changed columns to "General", so formats applied before it on
 * those columns are lost.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace TorleRio.Modules
{
    internal partial class ModFunction
    {
        // ===== Detecta decimales esperados por columna leyendo DATA de N filas (sin header) =====
        private static int[] GetDecimalPlacesPerColumnFromFirstN(string csvPath, char delimiter, int dataRowsToRead, double numericThreshold)
        {
            // Leemos N filas de datos (sin encabezado)
            List<string[]> dataRows = ReadFirstNDataRows(csvPath, delimiter, dataRowsToRead);
            // With no data rows, or an empty or unreadable file, the result is an empty array, so
            // callers format no columns.
            if (dataRows.Count == 0) return Array.Empty<int>();

            // Rows can have different lengths, so the widest row sets how many columns get an
            // entry.
            int maxCols = 0;
            for (int i = 0; i < dataRows.Count; i++)
                if (dataRows[i] != null && dataRows[i].Length > maxCols) maxCols = dataRows[i].Length;

            int[] result = new int[maxCols];

            for (int col = 0; col < maxCols; col++)
            {
                int sampleCount = 0;
                int numericLike = 0;
                // Maps each decimal count to how many cells in this column had it.
                Dictionary<int, int> counts = new Dictionary<int, int>();

                for (int r = 0; r < dataRows.Count; r++)
                {
                    string[] row = dataRows[r];
                    if (row == null || col >= row.Length) continue;

                    string raw = row[col] ?? string.Empty;
                    string token = raw.Trim();
                    if (token.Length == 0) continue;

                    // Quotes are kept by the splitter, so a quoted field is unwrapped here and
                    // doubled quotes are collapsed before parsing.
                    if (token.Length >= 2 && token[0] == '"' && token[token.Length - 1] == '"')
                        token = token.Substring(1, token.Length - 2).Replace("\"\"", "\"").Trim();

                    // Thousands commas are dropped, so "1,234.50" is parsed as 1234.50 and counted
                    // as having 2 decimals.
                    token = token.Replace(",", "");

                    // Solo consideramos números "limpios" (evita fechas, RIF, códigos, strings no alineados)
                    double dummy;
                    // Invariant culture means only '.' is taken as the decimal point. Cells that
                    // fail to parse are skipped and do not count toward the column.
                    if (!double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out dummy))
                        continue;

                    sampleCount++;
                    numericLike++;

                    int dec = 0;
                    // Decimals are the characters after the last dot, so "12.500" gives 3 and "7"
                    // gives 0.
                    int dot = token.LastIndexOf('.');
                    if (dot >= 0) dec = token.Length - (dot + 1);

                    if (counts.TryGetValue(dec, out int v)) counts[dec] = v + 1;
                    else counts[dec] = 1;
                }

                // Si casi todo es numérico, elegimos el decimal más común
                if (sampleCount > 0 && ((double)numericLike / sampleCount) >= numericThreshold && counts.Count > 0)
                {
                    int bestDec = -1;
                    int bestCount = -1;

                    foreach (var kv in counts)
                    {
                        int dec = kv.Key;
                        int c = kv.Value;

                        // The most frequent count wins, and a tie goes to the larger count. For
                        // example, samples "1.50", "2.5" and "3.25" give {2:2, 1:1}, so the column
                        // gets 2.
                        if (c > bestCount || (c == bestCount && dec > bestDec))
                        {
                            bestDec = dec;
                            bestCount = c;
                        }
                    }

                    result[col] = bestDec;
                }
                else
                {
                    // -1 marks a column with no parsed numbers, and ApplyDecimalFormatsByColumn
                    // skips such columns.
                    result[col] = -1;
                }
            }

            return result;
        }

        // ===== Convierte a double SOLO columnas indicadas (arregla importes alineados) =====
        private static void CoerceToNumericByColumns(Excel.Application app, Excel.Worksheet ws, bool hasHeader, int[] columnsToCoerce)
        {
            // Entries in columnsToCoerce are 1-based worksheet column numbers.
            if (ws == null || columnsToCoerce == null || columnsToCoerce.Length == 0) return;

            Excel.Range used = ws.UsedRange;
            if (used == null) return;

            int totalRows = used.Rows.Count;
            // Returns when the sheet holds only the header row or nothing, because there are no
            // data rows to convert.
            if (totalRows <= (hasHeader ? 1 : 0)) return;

            // Screen updating, events and calculation mode are saved so the finally block can
            // restore them even if a COM call throws.
            bool oldSU = app.ScreenUpdating;
            bool oldEV = app.EnableEvents;
            XlCalculation oldCalc = app.Calculation;

            app.ScreenUpdating = false;
            app.EnableEvents = false;
            app.Calculation = XlCalculation.xlCalculationManual;

            try
            {
                int firstDataRow = hasHeader ? 2 : 1;

                for (int t = 0; t < columnsToCoerce.Length; t++)
                {
                    int col = columnsToCoerce[t];
                    // The range spans one column, from the first data row down to the used row
                    // count.
                    Excel.Range colRange = ws.Range[ws.Cells[firstDataRow, col], ws.Cells[totalRows, col]];

                    object val = colRange.Value2;

                    object[,] arr;
                    int r1, r2, c1, c2;

                    // Value2 on a multi-cell range gives a 1-based object[,]. A single cell gives
                    // a scalar, which is wrapped in a 1x1 array so the loop below handles both
                    // cases.
                    if (val is object[,])
                    {
                        arr = (object[,])val;
                        r1 = arr.GetLowerBound(0);
                        r2 = arr.GetUpperBound(0);
                        c1 = arr.GetLowerBound(1);
                        c2 = arr.GetUpperBound(1);
                    }
                    else
                    {
                        arr = new object[1, 1];
                        arr[0, 0] = val;
                        r1 = 0; r2 = 0; c1 = 0; c2 = 0;
                    }

                    bool changed = false;

                    for (int r = r1; r <= r2; r++)
                    {
                        object cell = arr[r, c1];
                        if (cell == null) continue;

                        // Cells Excel already holds as numbers are left unchanged. Only text
                        // values are converted.
                        if ((cell is double) || (cell is float) || (cell is decimal) || (cell is int) || (cell is long))
                            continue;

                        string s = cell.ToString().Trim();
                        if (s.Length == 0) continue;

                        if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
                            s = s.Substring(1, s.Length - 2).Replace("\"\"", "\"").Trim();

                        // The same unquoting and comma stripping as the decimal detection is used,
                        // so "1,000.5" becomes 1000.5.
                        s = s.Replace(",", "");

                        double parsedNumber;
                        if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedNumber))
                        {
                            arr[r, c1] = parsedNumber;
                            changed = true;
                        }
                    }

                    // The column is written back only when at least one cell changed, in one array
                    // assignment rather than cell by cell. "General" clears any text format that
                    // would make Excel keep the new values as text.
                    if (changed)
                    {
                        colRange.NumberFormat = "General";
                        colRange.Value2 = arr;
                    }
                }
            }
            finally
            {
                app.Calculation = oldCalc;
                app.EnableEvents = oldEV;
                app.ScreenUpdating = oldSU;
            }
        }

        
        /// <summary>
        /// Returns up to dataRowsToRead split data lines after skipping the first line as a header.
        /// It returns an empty list if the file is empty or no encoding could read it.
        /// </summary>
        private static List<string[]> ReadFirstNDataRows(string csvPath, char delimiter, int dataRowsToRead)
        {
            List<string[]> rows = new List<string[]>();

            // Strict UTF-8 throws on invalid bytes, which moves reading on to ISO-8859-1, which
            // accepts any byte. A byte order mark in the file overrides the chosen encoding.
            Encoding[] encodings = new Encoding[]
            {
                new UTF8Encoding(false, true),           // UTF-8 strict (detecta bytes inválidos)
                Encoding.GetEncoding("iso-8859-1"),      // típico CSV latino viejo
                Encoding.Default                         // fallback del sistema
            };

            foreach (var enc in encodings)
            {
                try
                {
                    // descartar filas de un intento anterior que falló a mitad de lectura
                    rows.Clear();

                    using (FileStream fs = new FileStream(csvPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs, enc, detectEncodingFromByteOrderMarks: true))
                    {
                        // leer header
                        string headerLine = sr.ReadLine();
                        // A file with no header line yields an empty list right away, and no other
                        // encoding is tried.
                        if (headerLine == null) return rows;

                        int read = 0;
                        while (!sr.EndOfStream && read < dataRowsToRead)
                        {
                            string line = sr.ReadLine();
                            if (line == null) break;

                            string[] cols = SafeSplitCsvLineKeepingQuotes(line, delimiter);
                            rows.Add(cols);
                            read++;
                        }

                        return rows;
                    }
                }
                catch (DecoderFallbackException)
                {
                    // seguimos con el siguiente encoding
                }
                catch (IOException)
                {
                    // After a brief pause the loop continues with the next encoding, so a locked
                    // file gets one retry per remaining encoding.
                    System.Threading.Thread.Sleep(200);
                }
                catch
                {
                    // seguimos con el siguiente encoding
                }
            }

            return rows;
        }

        // Split que respeta comillas y NO elimina comillas
        private static string[] SafeSplitCsvLineKeepingQuotes(string line, char delimiter)
        {
            List<string> parts = new List<string>();
            if (line == null) return Array.Empty<string>();

            StringBuilder sb = new StringBuilder();
            bool inQuotes = false;

            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];

                if (c == '"')
                {
                    // comilla escapada
                    if (inQuotes && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        sb.Append('"');
                        i++;
                        continue;
                    }

                    inQuotes = !inQuotes;
                    sb.Append(c); // dejamos la comilla (no la borramos)
                    continue;
                }

                if (c == delimiter && !inQuotes)
                {
                    parts.Add(sb.ToString());
                    sb.Clear();
                    continue;
                }

                sb.Append(c);
            }

            // The last field is added after the loop, so a line with no delimiter gives one field,
            // and a trailing delimiter gives a final empty field.
            parts.Add(sb.ToString());
            return parts.ToArray();
        }

        /// <summary>
        /// Accepts an optional leading sign followed by digits with at most one dot. "-12.5" and
        /// "3." pass, while "+", "1.2.3" and "1e5" fail.
        /// </summary>
        private static bool IsNumericWithDot(string s)
        {
            if (string.IsNullOrEmpty(s)) return false;

            int i = 0;
            int n = s.Length;
            int dots = 0;

            if (s[0] == '+' || s[0] == '-') i = 1;
            if (i >= n) return false;

            for (; i < n; i++)
            {
                char ch = s[i];
                if (ch == '.')
                {
                    dots++;
                    if (dots > 1) return false;
                }
                else if (ch < '0' || ch > '9')
                {
                    return false;
                }
            }

            return true;
        }



        private static int CountDecimalsInTokenWithSep(string s, char sep)
        {
            // Counts the characters after the last separator, so ("1,250", ',') gives 3, and a
            // token without the separator gives 0.
            int i = s.LastIndexOf(sep);
            return (i < 0) ? 0 : (s.Length - i - 1);
        }

        // ===== Construye formato numérico completo: 0.00;[Red](0.00);0.00;@   (DECIMAL + PARÉNTESIS ROJO) =====
        private static string BuildNumericFormatWithNegRedParentheses(int decs, bool useThousands)
        {
            string baseFmt = useThousands ? "#,##0" : "0";
            if (decs > 0) baseFmt += "." + new string('0', decs);

            // positivo; [Red] (negativo); cero; texto
            return string.Format("{0};[Red]({0});{0};@", baseFmt);
        }

        // ===== Aplica formato por columna EN DATOS (no header) =====
        private static void ApplyDecimalFormatsByColumn(Excel.Worksheet ws, int[] decimalsPerCol, bool hasHeader, int maxCols)
        {
            if (ws == null || decimalsPerCol == null || decimalsPerCol.Length == 0) return;

            Excel.Range used = ws.UsedRange;
            if (used == null) return;

            int totalRows = used.Rows.Count;
            // Only columns present both in the used range and in maxCols are formatted, and
            // maxCols is raised to at least 1.
            int cols = Math.Min(used.Columns.Count, Math.Max(1, maxCols));
            if (cols <= 0) return;

            // ✅ si hay encabezado, los datos empiezan en fila 2; si no, fila 1
            int firstDataRow = hasHeader ? 2 : 1;
            // The last data row is taken as the used range's row count.
            int lastDataRow = totalRows;

            Excel.Application app = ws.Application;
            bool oldSU = app.ScreenUpdating;
            bool oldEV = app.EnableEvents;
            Excel.XlCalculation oldCalc = app.Calculation;

            app.ScreenUpdating = false;
            app.EnableEvents = false;
            app.Calculation = Excel.XlCalculation.xlCalculationManual;

            try
            {
                // The decimals array may be shorter or longer than the sheet, so only columns
                // covered by both are visited.
                int limit = Math.Min(cols, decimalsPerCol.Length);

                for (int c = 1; c <= limit; c++)
                {
                    int dec = decimalsPerCol[c - 1];
                    if (dec < 0) continue; // no numérica o no detectada

                    // Every detected numeric column uses thousands separators and shows negatives
                    // red and in parentheses.
                    string fmt = BuildNumericFormatWithNegRedParentheses(dec, true);
                    Excel.Range colRange = ws.Range[ws.Cells[firstDataRow, c], ws.Cells[lastDataRow, c]];
                    colRange.NumberFormat = fmt;
                }
            }
            finally
            {
                app.Calculation = oldCalc;
                app.EnableEvents = oldEV;
                app.ScreenUpdating = oldSU;
            }
        }




        // ===== Aplica formato entero (###0) a columnas específicas en DATOS (sin header) =====
        private static void ApplyIntegerFormatsByColumn(Excel.Worksheet ws, int[] integerCols, bool hasHeader)
        {
            // Entries in integerCols are 1-based worksheet column numbers. Formatting changes only
            // how values are shown, not the stored values.
            if (ws == null || integerCols == null || integerCols.Length == 0) return;

            Excel.Range used = ws.UsedRange;
            if (used == null) return;

            int totalRows = used.Rows.Count;

            int firstDataRow = hasHeader ? 2 : 1;
            int lastDataRow = totalRows;

            Excel.Application app = ws.Application;
            bool oldSU = app.ScreenUpdating;
            bool oldEV = app.EnableEvents;
            // As in the other formatting helpers, the application state is saved here and restored
            // in finally.
            Excel.XlCalculation oldCalc = app.Calculation;

            app.ScreenUpdating = false;
            app.EnableEvents = false;
            app.Calculation = Excel.XlCalculation.xlCalculationManual;

            try
            {
                for (int i = 0; i < integerCols.Length; i++)
                {
                    int col = integerCols[i];
                    Excel.Range colRange = ws.Range[ws.Cells[firstDataRow, col], ws.Cells[lastDataRow, col]];
                    colRange.NumberFormat = "###0"; // entero sin separador de miles
                }
            }
            finally
            {
                app.Calculation = oldCalc;
                app.EnableEvents = oldEV;
                app.ScreenUpdating = oldSU;
            }
        }

        // ===== Nombre sugerido a partir del nombre del archivo CSV =====
        private static string NombreSugeridoDesdeArchivo(string path)
        {
            try
            {
                // The name is the file's name without folder or extension, for example
                // "ventas_2023.csv" gives "ventas_2023". A blank name or an exception from Path
                // gives a fixed fallback.
                string baseName = Path.GetFileNameWithoutExtension(path);
                return string.IsNullOrWhiteSpace(baseName) ? "CSV_Importe" : baseName;
            }
            catch
            {
                return "CSV_Import";
            }
        }

        // ===== Evita nombres de hoja duplicados y limpia caracteres tipo \ / : ? * [ ] =====
        private static string NombreHojaUnicoYValido(Excel.Workbook wb, string desired)
        {
            // A null name falls back to "Hoja" before cleaning.
            string baseName = desired ?? "Hoja";

            // reemplazar caracteres prohibidos por "_"
            string invalid = ":\\/?*[]";
            // Each character Excel forbids in sheet names is replaced by "_".
            foreach (char ch in invalid)
                baseName = baseName.Replace(ch.ToString(), "_");

            if (string.IsNullOrWhiteSpace(baseName))
                baseName = "Hoja";

            // Excel sheet names can be at most 31 characters, so longer names are cut.
            if (baseName.Length > 31)
                baseName = baseName.Substring(0, 31);

            // conjunto para evitar duplicados
            HashSet<string> nombres = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 1; i <= wb.Sheets.Count; i++)
            {
                // The Sheets collection is 1-based and holds both worksheets and chart sheets, so
                // both kinds of names are reserved.
                object sh = wb.Sheets[i];
                if (sh is Excel.Worksheet ws) nombres.Add(ws.Name);
                else if (sh is Excel.Chart ch) nombres.Add(ch.Name);
            }

            string candidato = baseName;
            int suf = 1;
            // Numeric suffixes are tried in order until one is free. If "Ventas" and "Ventas_1"
            // exist, the result is "Ventas_2". The base is cut so that the base plus suffix still
            // fits in 31 characters.
            while (nombres.Contains(candidato))
            {
                string suffix = "_" + (suf++);
                int max = 31 - suffix.Length;
                string baseCut = baseName.Length > max ? baseName.Substring(0, max) : baseName;
                candidato = baseCut + suffix;
            }

            return candidato;
        }
    }
}
