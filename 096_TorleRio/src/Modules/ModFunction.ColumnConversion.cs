/*
 * Cleans and retypes columns of an Excel worksheet in place through COM interop, reading and
 * writing whole blocks through Value2 arrays where it can. One pass strips enclosing double quotes
 * from text cells and formats those columns as text. Another samples each column for eight-digit
 * YYYYMMDD values and rewrites the matching cells as dates. A third samples for numeric text and
 * coerces it to numbers with a paste-special multiply by 1. Each pass is bounded by the UsedRange
 * row count and by maxCols, and skips the first row when hasHeader is true.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace TorleRio.Modules
{
    internal partial class ModFunction
    {
        // --------------------------------------------------------------------
        // Helpers rápidos (lectura/escritura por bloque, sin loops celda-a-celda)
        // --------------------------------------------------------------------

        private static void PreservarValoresEntreComillasComoTexto_Fast(
            Excel.Worksheet ws,
            bool hasHeader,
            int maxCols
        )
        {
            // Strips one pair of enclosing double quotes from each trimmed string cell below the
            // header and turns doubled quotes inside into single ones. For example, a cell holding
            // `  "a""b"  ` becomes a"b, and a cell holding "" becomes an empty string. Non-string
            // cells, and strings that lack either quote, are left as read.
            if (ws == null) return;

            Excel.Range used = ws.UsedRange;
            if (used == null) return;

            int rows = used.Rows.Count;
            // A maxCols below 1 is raised to 1, so the first column is still processed whenever
            // the sheet has data.
            int cols = Math.Min(used.Columns.Count, Math.Max(1, maxCols));

            int startRow = hasHeader ? 2 : 1;
            if (rows < startRow || cols <= 0) return;

            Excel.Application app = ws.Application;

            // Saved so the finally block can put back the caller's settings even if a COM call
            // throws.
            bool oldScreen = app.ScreenUpdating;
            bool oldEvents = app.EnableEvents;
            Excel.XlCalculation oldCalc = app.Calculation;

            app.ScreenUpdating = false;
            app.EnableEvents = false;
            app.Calculation = Excel.XlCalculation.xlCalculationManual;

            try
            {
                Excel.Range range = ws.Range[ws.Cells[startRow, 1], ws.Cells[rows, cols]];
                // For a block of more than one cell, Value2 returns a 1-based object[,]. For a
                // single cell it returns the bare value, which the else branch wraps in a 0-based
                // 1x1 array so the loops below work on both shapes.
                object raw = range.Value2;

                object[,] arr;
                int rLow, rHigh, cLow, cHigh;

                if (raw is object[,])
                {
                    arr = (object[,])raw;
                    rLow = arr.GetLowerBound(0);
                    rHigh = arr.GetUpperBound(0);
                    cLow = arr.GetLowerBound(1);
                    cHigh = arr.GetUpperBound(1);
                }
                else
                {
                    arr = new object[1, 1];
                    arr[0, 0] = raw;
                    rLow = 0; rHigh = 0; cLow = 0; cHigh = 0;
                }

                int width = cHigh - cLow + 1;
                // One flag per column, indexed from zero, so only columns that held a quoted value
                // get their number format changed.
                bool[] changed = new bool[width];

                for (int r = rLow; r <= rHigh; r++)
                {
                    for (int c = cLow; c <= cHigh; c++)
                    {
                        object v = arr[r, c];
                        string s = v as string;
                        if (s == null) continue;

                        s = s.Trim();
                        int n = s.Length;

                        if (n >= 2 && s[0] == '"' && s[n - 1] == '"')
                        {
                            string inner = s.Substring(1, n - 2);
                            if (inner.IndexOf('"') >= 0)
                                inner = inner.Replace("\"\"", "\"");

                            arr[r, c] = inner;
                            changed[c - cLow] = true;
                        }
                    }
                }

                for (int i = 0; i < changed.Length; i++)
                {
                    if (!changed[i]) continue;
                    // Works for both array shapes: a 1-based block gives cLow 1, so flag 0 is
                    // column 1, and the single-cell case also maps flag 0 to column 1.
                    int colIndex = i + 1;
                    // Text format is set before the write, and only on columns that had a quoted
                    // value, so the unquoted strings are kept as text.
                    ws.Range[ws.Cells[startRow, colIndex], ws.Cells[rows, colIndex]].NumberFormat = "@";
                }

                // The whole block is written back in one call, unchanged cells included.
                range.Value2 = arr;
            }
            finally
            {
                app.Calculation = oldCalc;
                app.EnableEvents = oldEvents;
                app.ScreenUpdating = oldScreen;
            }
        }

        private static List<int> DetectarYConvertirColumnasYMD_8Digitos(
            Excel.Worksheet ws,
            bool hasHeader,
            int sampleRows,
            int maxCols
        )
        {
            // Returns the 1-based column numbers whose cells were rewritten as dates; an empty
            // list means nothing was converted.
            List<int> conv = new List<int>();
            if (ws == null) return conv;

            Excel.Range used = ws.UsedRange;
            if (used == null) return conv;

            int rows = used.Rows.Count;
            int cols = Math.Min(used.Columns.Count, Math.Max(1, maxCols));
            int startRow = hasHeader ? 2 : 1;
            if (rows < startRow || cols == 0) return conv;

            // Maps a cell value to an eight-character digit string, or to null. Numbers are
            // rounded half away from zero and zero-padded, so 20240115.0 gives "20240115" and 123
            // gives "00000123". Anything needing more than eight characters, including any
            // negative number, gives null. Text is trimmed and unquoted; if it has ten or more
            // characters its slashes and dashes are dropped, so "2024/01/15" becomes "20240115".
            Func<object, string> GetNormalized8Digits = delegate(object v)
            {
                if (v == null) return null;

                if (v is DateTime)
                {
                    return ((DateTime)v).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                }

                if (v is double || v is float || v is decimal || v is int || v is long)
                {
                    double d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    long n = (long)Math.Round(d, MidpointRounding.AwayFromZero);
                    string s = n.ToString("00000000", CultureInfo.InvariantCulture);
                    return (s.Length == 8) ? s : null;
                }

                string t = v.ToString().Trim();
                if (t.Length == 0) return null;

                if (t.Length >= 2 && t[0] == '"' && t[t.Length - 1] == '"')
                {
                    t = t.Substring(1, t.Length - 2).Replace("\"\"", "\"").Trim();
                }

                if (t.Length >= 10)
                {
                    string alt = t.Replace("/", "").Replace("-", "").Trim();
                    if (alt.Length == 8) t = alt;
                }

                for (int i = 0; i < t.Length; i++)
                    if (t[i] < '0' || t[i] > '9') return null;

                return (t.Length == 8) ? t : null;
            };

            // Splits the string into year, month and day. "00000123" yields year 0, which the
            // DateTime constructor rejects, so the result is null.
            Func<string, DateTime?> TryParse8Digits = delegate(string s8)
            {
                if (string.IsNullOrEmpty(s8) || s8.Length != 8) return null;

                int y, m, d;
                if (!int.TryParse(s8.Substring(0, 4), out y)) return null;
                if (!int.TryParse(s8.Substring(4, 2), out m)) return null;
                if (!int.TryParse(s8.Substring(6, 2), out d)) return null;

                // La validación fuerte (ej. 20260231 => inválido) se hace con new DateTime(...):
                // una fecha imposible lanza excepción y se devuelve null.
                try { return new DateTime(y, m, d); } catch { return null; }
            };

            // Detecta columnas "candidatas"
            List<int> candidates = new List<int>();

            for (int c = 1; c <= cols; c++)
            {
                int ok = 0;
                int dateLike = 0;
                int sampled = 0;

                // Sampling reads one cell per COM call and stops after sampleRows non-empty cells.
                // If sampleRows is zero or less, nothing is sampled and no column qualifies.
                for (int r = startRow; r <= rows && sampled < sampleRows; r++)
                {
                    object v = ((Excel.Range)ws.Cells[r, c]).Value2;
                    if (v == null) continue;

                    string s = GetNormalized8Digits(v);
                    if (s == null)
                    {
                        // Values that are not eight digits count toward the sample but not toward
                        // ok, so they do not affect the ratio below. For example, 20 eight-digit
                        // values with 18 valid dates give 0.90 and qualify, while 17 give 0.85 and
                        // do not.
                        sampled++;
                        continue;
                    }

                    ok++;
                    if (TryParse8Digits(s).HasValue) dateLike++;

                    sampled++;
                }

                // Condición clave: al menos el 90% de los valores de 8 dígitos deben ser fechas válidas YYYYMMDD
                if (ok > 0 && ((double)dateLike / ok) >= 0.90)
                    candidates.Add(c);
            }

            // Returning here leaves the application settings untouched, because nothing has been
            // switched off yet.
            if (candidates.Count == 0) return conv;

            Excel.Application app = ws.Application;

            bool oldScreen = app.ScreenUpdating;
            bool oldEvents = app.EnableEvents;
            Excel.XlCalculation oldCalc = app.Calculation;

            app.ScreenUpdating = false;
            app.EnableEvents = false;
            app.Calculation = Excel.XlCalculation.xlCalculationManual;

            try
            {
                foreach (int col in candidates)
                {
                    // Re-reads the full column from startRow, not only the sampled rows, and
                    // judges each cell on its own.
                    Excel.Range range = ws.Range[ws.Cells[startRow, col], ws.Cells[rows, col]];
                    object raw = range.Value2;

                    object[,] arr;
                    int rLow, rHigh, cLow, cHigh;

                    if (raw is object[,])
                    {
                        arr = (object[,])raw;
                        rLow = arr.GetLowerBound(0);
                        rHigh = arr.GetUpperBound(0);
                        cLow = arr.GetLowerBound(1);
                        cHigh = arr.GetUpperBound(1);
                    }
                    else
                    {
                        arr = new object[1, 1];
                        arr[0, 0] = raw;
                        rLow = 0; rHigh = 0; cLow = 0; cHigh = 0;
                    }

                    bool changedCol = false;

                    for (int r = rLow; r <= rHigh; r++)
                    {
                        object v = arr[r, cLow];
                        if (v == null) continue;

                        string s = GetNormalized8Digits(v);
                        // Cells that fail normalization, or that hold impossible dates, keep their
                        // original value, so a converted column can hold a mix of dates and other
                        // values.
                        if (s == null) continue;

                        DateTime? dt = TryParse8Digits(s);
                        if (!dt.HasValue) continue;

                        // Storing a DateTime in the array makes Excel write a date serial when the
                        // block is assigned back.
                        arr[r, cLow] = dt.Value;
                        changedCol = true;
                    }

                    if (changedCol)
                    {
                        range.Value2 = arr;

                        // Forzar visualización yyyy/mm/dd (no cambia el valor real)
                        range.NumberFormat = "yyyy/mm/dd";

                        // A column is reported only if at least one of its cells was rewritten.
                        conv.Add(col);
                    }
                }
            }
            finally
            {
                app.Calculation = oldCalc;
                app.EnableEvents = oldEvents;
                app.ScreenUpdating = oldScreen;
            }

            return conv;
        }
        private static bool SoloDigitos(string s)
        {
            // True only for a non-empty string made solely of the ASCII digits 0 to 9; null and
            // empty both give false.
            if (string.IsNullOrEmpty(s)) return false;
            for (int i = 0; i < s.Length; i++)
            {
                char ch = s[i];
                if (ch < '0' || ch > '9') return false;
            }
            return true;
        }

        private static void DetectarYConvertirNumericas(
            Microsoft.Office.Interop.Excel.Application app,
            Microsoft.Office.Interop.Excel.Worksheet ws,
            bool hasHeader,
            int sampleRows,
            int maxCols)
        {
            // Unlike the other two passes, this one reads the whole UsedRange in a single call and
            // does not switch off screen updating, events or calculation.
            Excel.Range used = ws.UsedRange;
            if (used == null) return;

            int rows = used.Rows.Count;
            int cols = Math.Min(used.Columns.Count, Math.Max(1, maxCols));
            if (rows <= (hasHeader ? 1 : 0) || cols <= 0) return;

            object raw = used.Value2;

            object[,] arr;
            int rLow, rHigh, cLow, cHigh;

            if (raw is object[,])
            {
                arr = (object[,])raw;
                rLow = arr.GetLowerBound(0);
                rHigh = arr.GetUpperBound(0);
                cLow = arr.GetLowerBound(1);
                cHigh = arr.GetUpperBound(1);
            }
            else
            {
                arr = new object[1, 1];
                arr[0, 0] = raw;
                rLow = 0; rHigh = 0; cLow = 0; cHigh = 0;
            }

            int startRow = (hasHeader ? 2 : 1);
            int rUsedStart = rLow;
            // Rows and columns are counted from the array's lower bound, so adding startRow - 1 to
            // rUsedStart skips the header row inside the array.
            int rUsedEnd = rLow + (rows - 1);
            int cUsedStart = cLow;
            int cUsedEnd = Math.Min(cLow + cols - 1, cHigh);

            List<int> candidates = new List<int>();

            for (int c = cUsedStart; c <= cUsedEnd; c++)
            {
                bool ok = true;
                int sampled = 0;

                for (int r = rUsedStart + (startRow - 1); r <= rUsedEnd && sampled < sampleRows; r++)
                {
                    object v = arr[r, c];
                    if (v == null) continue;

                    // Values that Excel already holds as numbers count toward the sample without
                    // being parsed.
                    if (v is double || v is int || v is float || v is decimal)
                    {
                        sampled++;
                        continue;
                    }

                    string s = v.ToString().Trim();
                    if (s.Length == 0) continue;

                    double dTmp;
                    // Parsing uses the invariant culture with NumberStyles.Float, which allows a
                    // sign, a decimal point and an exponent but no thousands separator. So "3.75"
                    // passes, while "3,75" or "1,234" rejects the whole column at once.
                    if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out dTmp))
                    {
                        ok = false;
                        break;
                    }

                    sampled++;
                }


                // A column of blanks only is never a candidate, because sampled stays zero.
                if (ok && sampled > 0)
                {
                    // Stored as a 1-based position within the used range, and used below directly
                    // as a sheet column number.
                    candidates.Add(c - cUsedStart + 1);
                }
            }

            if (candidates.Count == 0) return;

            // These application-wide separator settings make pasted text read with a dot as the
            // decimal mark. They are not restored before the method returns.
            app.UseSystemSeparators = false;
            app.DecimalSeparator = ".";
            app.ThousandsSeparator = ",";

            // ZZ1 serves as a scratch cell holding the multiplier 1. Whatever it held is
            // overwritten here and cleared at the end.
            Excel.Range multIniciador = ws.Range["ZZ1"];
            multIniciador.Value2 = 1;

            int startRow2 = (hasHeader ? 2 : 1);

            foreach (int colIndex in candidates)
            {
                Excel.Range rngCol = ws.Range[ws.Cells[startRow2, colIndex], ws.Cells[rows, colIndex]];
                // The General format is set first so Excel does not keep the cells typed as text
                // after the paste.
                rngCol.NumberFormat = "General";

                // The paste-special copies values with the multiply operation, so each cell in the
                // column is combined with the 1 from ZZ1.
                multIniciador.Copy();
                rngCol.PasteSpecial(
                    Microsoft.Office.Interop.Excel.XlPasteType.xlPasteValues,
                    Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationMultiply,
                    false,
                    false);
            }

            multIniciador.Clear();
        }
    }

}
