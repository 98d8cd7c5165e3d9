/*
 * Imports a delimited text file into a new sheet appended to the main workbook of the shared Excel
 * instance, then cleans and formats it and reports the outcome in the caller's AppResponse2. The
 * import first tries a text QueryTable with separators forced to "." and ","; if that fails it
 * reopens the file with Workbooks.OpenText and copies the values across. After import, extra and
 * empty trailing columns are removed, the header row is styled and optionally frozen, and YYYYMMDD
 * dates are converted. Numeric formats are then chosen per column from decimal counts sampled from
 * the file itself. Any failure is caught and written into the response rather than thrown, and COM
 * objects are released on every path.
 */
#region "Imports"
using TorleRio.Enums;
using TorleRio.Models;
using TorleRio.Utilities;
using System;
using System.Collections.Generic;
using System.IO;

using Excel = Microsoft.Office.Interop.Excel;
#endregion

namespace TorleRio.Modules
{
    internal partial class ModFunction
    {


        // ================================================================================================
        // CARGAR INFORMACION DESDE ARCHIVO PLANO / HOJA ADICIONAL
        // ================================================================================================
        public static Models.AppResponse2 LoadSheetAdicionales(
        string vPathFileInst,
        Models.AppResponse2 response,
        char delimiter = ',',
        string nombreHoja = null,
        bool autoDetectYmdDate = true,
        bool autoDetectNumeric = true,
        bool reforzarConversionNumerica = false,
        bool preservaValoresComillas = true,
        bool inmovilizarFilaTitulos = true,
        int sampleRows = 50)
        {
            // The passed-in response is reset to success and later mutated and returned, so any
            // earlier message or status the caller stored in it is overwritten.
            response.Success = true;
            response.Message = "";

            // Recursos
            Excel.QueryTable qt = null;
            // qt and ws are declared outside the try so the outer finally can delete the
            // QueryTable and release both COM objects even when an exception leaves them half
            // configured.
            Excel.Worksheet ws = null;

            try
            {
                # region validar datos
                // All work runs on the shared instance in ObjExcel.m_objExcel, which must be
                // created beforehand; Excel is hidden and minimized while the import runs.
                Excel.Application app = ObjExcel.m_objExcel;
                if (app == null)
                    throw new InvalidOperationException("Excel no está inicializado.");

                app.Visible = false;
                app.WindowState = Excel.XlWindowState.xlMinimized;
                # endregion

                # region validacion datos
                // 0) Saneo de ruta
                Utils.ShowMsg("0) Sanea y resuelve ruta: " + vPathFileInst, Enums.ConnectorEnum.MessageType.Debug, "");
                string pathRaw = vPathFileInst ?? string.Empty;
                // Surrounding whitespace and double quotes are stripped, so an input such as
                // "C:\data\x.csv"  becomes C:\data\x.csv before the existence check.
                string path = pathRaw.Trim().Trim('"');
                if (!File.Exists(path))
                {
                    // If the trimmed path is not found, it is resolved against the current
                    // directory; a GetFullPath failure is ignored and the second check below
                    // reports the missing file.
                    try { path = Path.GetFullPath(path); } catch { /* ignorar */ }
                }
                if (!File.Exists(path))
                    throw new FileNotFoundException("CSV no existe: " + path, path);

                // 1) Leer encabezados (0-3 líneas)
                Utils.ShowMsg("1) Leer encabezados ", Enums.ConnectorEnum.MessageType.Debug, "");
                string[] headerRows = new string[0];
                try
                {
                    // A failure to read the header lines is only logged; the import continues with
                    // an empty array.
                    headerRows = LeerHeadersCsv(path, delimiter);
                    Utils.ShowMsg("1.1) Encabezados detectados ", Enums.ConnectorEnum.MessageType.Debug, "");
                }
                catch (Exception exH)
                {
                    Utils.ShowMsg("1.X) WARN leyendo encabezados: " + exH.Message, Enums.ConnectorEnum.MessageType.Debug, "");
                    headerRows = new string[0];
                }
                # endregion

                // 2) Crear hoja
                Utils.ShowMsg("2) Crear hoja nueva al final en el workbook PRINCIPAL", Enums.ConnectorEnum.MessageType.Debug, "");
                // The sheet name comes from VarGlobal.strNomHoja; a name derived from the file is
                // used only when that global is null.
                nombreHoja = VarGlobal.strNomHoja;

                // The target workbook is the parent of ObjExcel.m_objSheet when one is set,
                // otherwise the active workbook, and a new workbook only when none is active.
                Excel.Workbook wbMain = (ObjExcel.m_objSheet == null)
                    ? (app.ActiveWorkbook ?? (Excel.Workbook)app.Workbooks.Add())
                    : (Excel.Workbook)ObjExcel.m_objSheet.Parent;

                // The new sheet is appended after the current last sheet, so existing sheets keep
                // their positions.
                ws = (Excel.Worksheet)wbMain.Worksheets.Add(After: wbMain.Sheets[wbMain.Sheets.Count]);
                ws.Name = NombreHojaUnicoYValido(wbMain, nombreHoja ?? NombreSugeridoDesdeArchivo(path));

                // 3) Separadores: forzar puntos/comas
                Utils.ShowMsg("3) Separadores controlados (se restauran al salir del método)", Enums.ConnectorEnum.MessageType.Debug, "");
                // The application's separator settings are saved here and restored in the finally
                // below, so forcing "." and "," for parsing never leaks into the user's Excel
                // session, even when the import throws.
                bool useSystemSeparators = app.UseSystemSeparators;
                string oldDec = app.DecimalSeparator, oldThou = app.ThousandsSeparator;
                app.UseSystemSeparators = false;
                app.DecimalSeparator = ".";
                app.ThousandsSeparator = ",";

                try
                {
                    // 4) Configurar QueryTable (siempre con comillas)
                    Utils.ShowMsg("4) QueryTable con ruta entre comillas", Enums.ConnectorEnum.MessageType.Debug, "");
                    // The path is wrapped in quotes inside the "TEXT;" connection string so that
                    // paths containing spaces are read as one file name.
                    string quotedPath = "\"" + path + "\"";

                    qt = ws.QueryTables.Add("TEXT;" + quotedPath, ws.Range["A1"]);
                    qt.TextFileParseType = Excel.XlTextParsingType.xlDelimited;
                    // With no text qualifier, quote characters are not treated specially by the
                    // parser and reach the cells unchanged.
                    qt.TextFileTextQualifier = Excel.XlTextQualifier.xlTextQualifierNone;
                    qt.TextFileConsecutiveDelimiter = false;

                    // At most one built-in delimiter flag is true; any other character, for
                    // example '|', goes through TextFileOtherDelimiter instead.
                    qt.TextFileTabDelimiter = (delimiter == '\t');
                    qt.TextFileSemicolonDelimiter = (delimiter == ';');
                    qt.TextFileCommaDelimiter = (delimiter == ',');
                    qt.TextFileSpaceDelimiter = (delimiter == ' ');
                    if (!(delimiter == '\t' || delimiter == ';' || delimiter == ',' || delimiter == ' '))
                        qt.TextFileOtherDelimiter = delimiter.ToString();

                    qt.TextFileStartRow = 1;
                    // The file is parsed with "." as decimal and "," as thousands separator, so
                    // "1,234.50" is read as 1234.5 regardless of regional settings.
                    qt.TextFileDecimalSeparator = ".";
                    qt.TextFileThousandsSeparator = ",";
                    qt.TextFileTrailingMinusNumbers = true;

                    qt.AdjustColumnWidth = true;
                    qt.PreserveFormatting = false;
                    // xlInsertDeleteCells makes the refresh insert cells at A1 instead of
                    // overwriting a fixed region.
                    qt.RefreshStyle = Excel.XlCellInsertionMode.xlInsertDeleteCells;
                    qt.RefreshOnFileOpen = false;
                    qt.SaveData = false;

                    // 5) Importar con reintentos (NO usar FileShare.None)
                    Utils.ShowMsg("5) Importar con reintentos (NO usar FileShare.None)", Enums.ConnectorEnum.MessageType.Debug, "");
                    bool importOk = false;
                    Exception lastErr = null;

                    // Up to three attempts are made, with a 400 ms pause after each failure;
                    // lastErr keeps only the most recent exception for the error message.
                    for (int intento = 1; intento <= 3 && !importOk; intento++)
                    {
                        try
                        {
                            // Refresh(false) runs the query synchronously, so the sheet is already
                            // filled when the next line reads UsedRange.Value2.
                            qt.Refresh(false);

                            object arr = ws.UsedRange.Value2;
                            // importOk becomes true only when both the refresh and the read of the
                            // used range succeed.
                            importOk = true;
                        }
                        catch (Exception e)
                        {
                            lastErr = e;
                            System.Threading.Thread.Sleep(400);
                        }
                    }



                    // ============ === Fallback SI falla el Refresh (ahora también para .fue, .csv, .txt) === ============ 
                    Utils.ShowMsg("=== Fallback SI falla el Refresh (ahora también para .fue, .csv, .txt) ===", Enums.ConnectorEnum.MessageType.Debug, "");

                    if (!importOk)
                    {
                        // The OpenText fallback is taken only for the extensions .for, .fue, .csv
                        // and .txt, compared case-insensitively; any other extension goes to the
                        // error branch below.
                        string ext2 = Path.GetExtension(path) ?? string.Empty;
                        bool esTextual2 =
                            ext2.Equals(".for", StringComparison.OrdinalIgnoreCase) ||
                            ext2.Equals(".fue", StringComparison.OrdinalIgnoreCase) ||   // NUEVO
                            ext2.Equals(".csv", StringComparison.OrdinalIgnoreCase) ||
                            ext2.Equals(".txt", StringComparison.OrdinalIgnoreCase);     // opcional

                        Utils.ShowMsg("Si queda una QT creada, elimínala antes del fallback", Enums.ConnectorEnum.MessageType.Debug, "");
                        // The QueryTable is deleted before the fallback so that it does not remain
                        // attached to the sheet that will receive the copied values.
                        if (qt != null)
                        {
                            try { qt.Delete(); } catch { }
                        }

                        if (esTextual2)
                        {
                            Excel.Workbook tmpWb = null;
                            Excel.Worksheet tmpWs = null;
                            // Alerts are turned off while the temporary workbook is opened and
                            // closed, and the previous setting is restored in the inner finally.
                            bool prevAlerts = app.DisplayAlerts;
                            app.DisplayAlerts = false;

                            try
                            {
                                int before = app.Workbooks.Count;
                                bool abierto = false;
                                Exception lastOpenErr = null;

                                // OpenText is retried up to three times with a 400 ms pause, the
                                // same pattern as the QueryTable refresh.
                                for (int intento = 1; intento <= 3 && !abierto; intento++)
                                {
                                    try
                                    {
                                        Utils.ShowMsg("Ejecuta app.Workbooks.OpenText", Enums.ConnectorEnum.MessageType.Debug, "");

                                        // The arguments mirror the QueryTable settings: delimited,
                                        // no qualifier, the same delimiter choice and "." / ","
                                        // separators, with Local false so they are not overridden
                                        // by regional settings.
                                        app.Workbooks.OpenText(
                                            path,
                                            Type.Missing,                  // Origin
                                            1,                             // StartRow
                                            Excel.XlTextParsingType.xlDelimited,
                                            Excel.XlTextQualifier.xlTextQualifierNone,
                                            false,                         // ConsecutiveDelimiter
                                            delimiter == '\t',             // Tab
                                            delimiter == ';',              // Semicolon
                                            delimiter == ',',              // Comma
                                            delimiter == ' ',              // Space
                                            delimiter != '\t' && delimiter != ';' && delimiter != ',' && delimiter != ' ', // Other
                                            (delimiter != '\t' && delimiter != ';' && delimiter != ',' && delimiter != ' ') ? (object)delimiter.ToString() : Type.Missing, // Other delimiter char
                                            Type.Missing,                  // FieldInfo
                                            Type.Missing,                  // TextVisualLayout
                                            ".",                           // DecimalSeparator
                                            ",",                           // ThousandsSeparator
                                            true,                            // TrailingMinusNumbers
                                            false                            // Local
                                        );

                                        abierto = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        lastOpenErr = ex;
                                        System.Threading.Thread.Sleep(400);
                                    }
                                }

                                if (!abierto)
                                {
                                    Utils.ShowMsg("OpenText falló luego de reintentos", Enums.ConnectorEnum.MessageType.Debug, "");
                                    throw new Exception("OpenText falló luego de reintentos: " + (lastOpenErr?.Message), lastOpenErr);
                                }

                                int after = app.Workbooks.Count;
                                // OpenText returns nothing, so the opened workbook is located by
                                // count: if exactly one workbook was added it is the last one,
                                // otherwise the active workbook is taken.
                                tmpWb = (after == before + 1) ? app.Workbooks[after] : app.ActiveWorkbook;
                                tmpWs = (Excel.Worksheet)tmpWb.Worksheets[1];

                                var rngTmp = tmpWs.UsedRange;
                                int r = rngTmp.Rows.Count;
                                int c = rngTmp.Columns.Count;

                                object arr = rngTmp.Value2;
                                // The destination is sized to the temporary sheet's used range,
                                // for example 120 rows by 7 columns gives A1:G120, so the value
                                // array fits it exactly.
                                var destRng = ws.Range["A1"].Resize[r, c];

                                // Value2 of a multi-cell range is a two-dimensional array; any
                                // other value, such as a single cell's scalar, is assigned as is.
                                if (arr is object[,] valores2D)
                                    destRng.Value2 = valores2D;
                                else
                                    destRng.Value2 = arr;

                                importOk = true;
                            }
                            finally
                            {
                                // CERRAR TEMPORAL SIEMPRE
                                try { tmpWb?.Close(false); } catch { }
                                // Restaurar alertas
                                app.DisplayAlerts = prevAlerts;

                                if (tmpWs != null) { try { System.Runtime.InteropServices.Marshal.FinalReleaseComObject(tmpWs); } catch { } }
                                if (tmpWb != null) { try { System.Runtime.InteropServices.Marshal.FinalReleaseComObject(tmpWb); } catch { } }

                                try { GC.Collect(); GC.WaitForPendingFinalizers(); } catch { }
                            }
                        }
                        else
                        {
                            // Non-text files have no fallback, so the last refresh error is
                            // reported as the failure.
                            Utils.ShowMsg("Error importando archivo (qt.Refresh)", Enums.ConnectorEnum.MessageType.Debug, "");
                            throw new Exception("Error importando archivo (qt.Refresh): " + (lastErr?.Message));
                        }
                    }


                    if (!importOk)
                    {
                        Utils.ShowMsg("No fue posible importar el archivo", Enums.ConnectorEnum.MessageType.Debug, "");
                        throw new InvalidOperationException("No fue posible importar el archivo: " + path);
                    }

                    Utils.ShowMsg("=== 2. Fallback SI falla el Refresh (ahora también para .fue, .csv, .txt) ===", Enums.ConnectorEnum.MessageType.Debug, "");
                }
                finally
                {
                    // 7) Restaurar separadores
                    Utils.ShowMsg("Restaurar separadores del sistema", Enums.ConnectorEnum.MessageType.Debug, "");
                    // The three saved separator values are written back here whether or not the
                    // import succeeded.
                    app.UseSystemSeparators = useSystemSeparators;
                    app.DecimalSeparator = oldDec;
                    app.ThousandsSeparator = oldThou;
                }

                // 8) Quitar columnas sobrantes con base en encabezados
                Utils.ShowMsg("6) Ajustar número de columnas con la PRIMERA LÍNEA (borra extras)", Enums.ConnectorEnum.MessageType.Debug, "");

                // Conteo correcto de columnas de la PRIMERA LÍNEA de datos
                int headerCols = GetColumnCountFromFirstLine(path, delimiter);

                // Rango real usado en la hoja destino (A1 .. última col usada)
                int rows = ws.UsedRange.Rows.Count;
                // UsedRange is measured here after the import, before any columns are removed.
                int totalCols = ws.UsedRange.Columns.Count;
                Utils.ShowMsg("Total columnas : " + Convert.ToString(totalCols), Enums.ConnectorEnum.MessageType.Debug, "");

                // Si el archivo tiene menos columnas que la hoja, borrar la sobra
                if (headerCols > 0 && totalCols > headerCols)
                {
                    // Elimina desde la columna (headerCols+1) hacia la derecha
                    ws.Range[ws.Cells[1, headerCols + 1], ws.Cells[rows, totalCols]].Delete(
                        Excel.XlDeleteShiftDirection.xlShiftToLeft
                    );
                }

                // 8.x) BORRAR COLUMNAS DE COLA COMPLETAMENTE VACÍAS (incluye encabezado)
                Utils.ShowMsg("6.0) Borra columnas de cola completamente vacías (incluye encabezado)", Enums.ConnectorEnum.MessageType.Debug, "");
                // Trailing columns that are empty in every row, header included, are removed so
                // the later width and formatting steps do not count them.
                DropTrailingCompletelyEmptyColumns(ws);

                //recalcular el ancho luego del borrado
                Utils.ShowMsg("Recalcula cols tras la limpieza", Enums.ConnectorEnum.MessageType.Debug, "");
                // totalCols is refreshed because the deletions above change the used range.
                totalCols = ws.UsedRange.Columns.Count;

                // 8+ Encabezados
                Utils.ShowMsg("6.1) Encabezados", Enums.ConnectorEnum.MessageType.Debug, "");
                // colsToStyle falls back to the used width when the first line gave no count, and
                // never exceeds the current used width; it also limits the later text, date and
                // decimal steps.
                int colsToStyle = Math.Min(headerCols > 0 ? headerCols : totalCols, ws.UsedRange.Columns.Count);
                if (colsToStyle > 0)
                {
                    Excel.Range hdr = ws.Range[ws.Cells[1, 1], ws.Cells[1, colsToStyle]];
                    hdr.Font.Bold = true;
                    hdr.Interior.ColorIndex = 37;
                    hdr.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    hdr.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                }

                // 8a) Autoajustar
                Utils.ShowMsg("6.2) Autoajustar columnas", Enums.ConnectorEnum.MessageType.Debug, "");
                ws.Columns.AutoFit();

                // 8b) Congelar fila 1
                Utils.ShowMsg("6.3) Congelar fila 1 ", Enums.ConnectorEnum.MessageType.Debug, "");
                // Freezing panes needs a visible, normal window, so the window is restored, given
                // 150 ms, then minimized again; the result text is left in response.strTexto.
                if (inmovilizarFilaTitulos)
                {
                    app.WindowState = Excel.XlWindowState.xlNormal;
                    System.Threading.Thread.Sleep(150);
                    TryFreezeHeaderRow(app, ws, response);
                    app.WindowState = Excel.XlWindowState.xlMinimized;
                    Utils.ShowMsg("Response de congelar fila: " + response.strTexto, Enums.ConnectorEnum.MessageType.Debug, "");
                }

                // 9) Preservar valores entre comillas como TEXTO
                Utils.ShowMsg("7) Preservar valores entre comillas como TEXTO", Enums.ConnectorEnum.MessageType.Debug, "");
                // Quoted values are handled before date and number conversion so those later steps
                // see them already stored as text.
                if (preservaValoresComillas)
                    PreservarValoresEntreComillasComoTexto_Fast(ws, true, colsToStyle);

                // ============================================
                // ORDEN: CONVERTIR PRIMERO LAS FECHAS (YMD)
                // ============================================
                // 11) Convertir YYYYMMDD -> yyyy/mm/dd ANTES de detectar decimales
                Utils.ShowMsg("8) Fechas yyyymmdd → yyyy/mm/dd (si habilitado) [por columna]", Enums.ConnectorEnum.MessageType.Debug, "");
                // 11) Convertir YYYYMMDD -> yyyy/mm/dd (8 dígitos) y recordar columnas tipo FECHA
                List<int> colsFechaYMD = new List<int>();
                // The date step returns the 1-based indexes of columns it converted; those indexes
                // are used below to keep date columns out of numeric formatting.
                if (autoDetectYmdDate)
                    colsFechaYMD = DetectarYConvertirColumnasYMD_8Digitos(ws, true, sampleRows, colsToStyle);

                // 12) DETECCIÓN POR COLUMNA (número de decimales typical) a partir de N líneas
                Utils.ShowMsg("9) Detección de decimales por columna", Enums.ConnectorEnum.MessageType.Debug, "");
                // Decimal places are sampled from the first 50 lines of the file itself, with a
                // 0.70 threshold passed to the helper; a null result becomes an all-zero array, so
                // every column is then treated as an integer column.
                int[] decsPorColumna = GetDecimalPlacesPerColumnFromFirstN(path, delimiter, /*N líneas*/ 50, /*voteThreshold*/ 0.70);
                if (decsPorColumna == null)
                    decsPorColumna = new int[colsToStyle];

                // Asegurar longitud
                if (decsPorColumna.Length > colsToStyle)
                {
                    // The per-column array is cut to colsToStyle entries; a shorter array is left
                    // as is, so later loops cover only the columns it has.
                    int[] tmp = new int[colsToStyle];
                    Array.Copy(decsPorColumna, tmp, colsToStyle);
                    decsPorColumna = tmp;
                }

                //excluir con -1 las columnas que fueron fecha YMD
                Utils.ShowMsg("Excluir columnas fecha del formateo numérico", Enums.ConnectorEnum.MessageType.Debug, "");
                // Date columns are marked -1 so they fall into neither numeric list. Example:
                // decimals [2,0,0,3], colsToStyle 3 and date column 3 give [2,0,-1].
                if (decsPorColumna.Length > 0 && colsFechaYMD != null && colsFechaYMD.Count > 0)
                {
                    foreach (var ci in colsFechaYMD)
                    {
                        if (ci >= 1 && ci <= decsPorColumna.Length)
                            decsPorColumna[ci - 1] = -1;
                    }
                }

                // 13.0) Separar columnas por tipo (enteras vs con decimales)
                Utils.ShowMsg("Separar columnas por tipo: con decimales (decs > 0) vs enteras (decs == 0)", Enums.ConnectorEnum.MessageType.Debug, "");
                List<int> colsNumerasDecimales = new List<int>();
                List<int> colsEnteras = new List<int>();

                // Positive counts go to the decimal list and zero to the integer list, both as
                // 1-based columns; -1 is skipped. For [2,0,-1] this gives decimals [1] and
                // integers [2].
                for (int i = 0; i < decsPorColumna.Length; i++)
                {
                    if (decsPorColumna[i] > 0)
                        colsNumerasDecimales.Add(i + 1);    // con decimales
                    else if (decsPorColumna[i] == 0)
                        colsEnteras.Add(i + 1);             // SOLO enteras -> ###0
                }

                // 13.1) Convertir a número las columnas con decimales
                Utils.ShowMsg("9.0) Coerción a NÚMERO por array", Enums.ConnectorEnum.MessageType.Debug, "");
                // Only decimal columns are converted to numbers here; integer columns keep their
                // imported values and only receive a format.
                if (colsNumerasDecimales.Count > 0)
                    CoerceToNumericByColumns(ws.Application, ws, true, colsNumerasDecimales.ToArray());

                // 13.2) Formateo por columna (decimales)
                Utils.ShowMsg("9.1) Formato por COLUMNA, a) Decimales: miles + decimales + negativos en rojo/paréntesis", Enums.ConnectorEnum.MessageType.Debug, "");
                // autoDetectNumeric gates only the decimal formats; the integer format below is
                // applied regardless of it.
                if (autoDetectNumeric)
                    ApplyDecimalFormatsByColumn(ws, decsPorColumna, /*hasHeader*/ true, colsToStyle);

                // 13.3) Formateo por filas, coumnas enteras: ###0 (no miles, sin decimales, evita E+N)
                Utils.ShowMsg("9.1) Formato por COLUMNA, Enteras: aplicar ###0 (no miles, sin decimales, evita E+N)", Enums.ConnectorEnum.MessageType.Debug, "");
                // Integer columns get a plain ###0 format, with no thousands separator and no
                // decimals, so long numeric codes are not shown in scientific notation.
                if (colsEnteras.Count > 0)
                    ApplyIntegerFormatsByColumn(ws, colsEnteras.ToArray(), true);

                // 10) Detección/Conversión adicional de numéricas (OPCIONAL)
                Utils.ShowMsg("10) Refuerzo numérico adicional (opcional) — normalmente innecesario si ya hicimos CoerceToNumericByColumns", Enums.ConnectorEnum.MessageType.Debug, "");
                // This extra pass runs only when reforzarConversionNumerica is requested and works
                // on the same column limit as the earlier steps.
                if (reforzarConversionNumerica)
                    DetectarYConvertirNumericas(app, ws, true, sampleRows, colsToStyle);

                // 12) Final AutoFit + log
                Utils.ShowMsg("11) Autoajuste final", Enums.ConnectorEnum.MessageType.Debug, "");
                // A second AutoFit is needed because the date and number formats applied above
                // change the displayed widths.
                ws.Columns.AutoFit();

                try
                {
                    // Selecting A1 on the new sheet is cosmetic, so any failure here is ignored
                    // and does not affect the result.
                    app.CutCopyMode = Excel.XlCutCopyMode.xlCut;
                    ws.Activate();
                    ws.Range["A1"].Select();
                }
                catch { }

                Utils.ShowMsg($"Archivo importado en la hoja '{ws.Name}'.", Enums.ConnectorEnum.MessageType.Debug, "");
                // The success message names the final sheet name, which can differ from the
                // requested one after passing through NombreHojaUnicoYValido.
                response.Message = $"Archivo importado en la hoja '{ws.Name}'.";
            }
            catch (Exception ex)
            {
                // Every failure inside the method, including missing files and import errors, is
                // reported here instead of being thrown to the caller.
                response.Message = $"Error en función LoadSheetAdicionales: {ex.Message}";
                // The exit code is the enum value's GetHashCode, which for an enum equals its
                // underlying integer value.
                response.ExitCode = ConnectorEnum.ExitCodeEnum.LoadSheetAdicionalesAutoFitError.GetHashCode();
                response.Success = false;
            }
            finally
            {
                // Cleanup always runs: the QueryTable is deleted, ws and qt are released, and a
                // forced collection frees remaining runtime-callable wrappers so Excel does not
                // keep references to them.
                if (qt != null)
                {
                    try { qt.Delete(); } catch { }
                    try { System.Runtime.InteropServices.Marshal.FinalReleaseComObject(qt); } catch { }
                }
                if (ws != null)
                {
                    try { System.Runtime.InteropServices.Marshal.FinalReleaseComObject(ws); } catch { }
                }
                try { GC.Collect(); GC.WaitForPendingFinalizers(); } catch { }
            }

            return response;
        }
    }
}
