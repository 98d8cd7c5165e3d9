/*
 * Static helpers that drive Excel through COM to format a report sheet: they merge and colour
 * header rows, delete rows, add a named style, subtotal or hide columns, autofit a column and
 * attach cell comments. Every method works on the worksheet and application held in ObjExcel, so
 * these must be set before any call. Each method follows the same pattern on the AppResponse2 it
 * receives. It first sets Success true and Message empty. On success it clears strTexto, and on an
 * exception it fills Message and ExitCode, sets Success false and returns the same object.
 * Subtotals also chains GetLetterColumn and FormatColumn through that shared response.
 */
using Microsoft.Office.Interop.Excel;
using TorleRio.Enums;
using TorleRio.Models;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Windows.Forms;
namespace TorleRio.Modules
{
    partial class ModFunction
    {
        /// <summary>
        /// Static shared state for the whole class; as an int field it reads 0 until some code
        /// assigns it.
        /// </summary>
        public static int intTipoGrafic;
        /*---------------------------------------------------------------------------------------*/
        public static AppResponse2 FormatHead(string Column, AppResponse2 response)
        /*************************************************************************************
        '* Esta función formatea la primera cabecera del informe hasta la columna seleccionada
        '* Parámetros Entrada:  Column
        '* Parámetros Salida:   Response
        '************************************************************************************/
        {
            // Reset first so a response reused from an earlier call does not carry its failure
            // into this one.
            response.Success = true;
            response.Message = "";
            try
            {
                // Column is a column letter such as "H"; every range below runs from column A to
                // it, so "H" gives "A1:H1" for row 1.
                Column = Column.Trim();
                // Rows 1 to 4 each become one merged cell spanning A..Column, so the per-row
                // formatting below reaches the whole header width.
                ObjExcel.m_objSheet["A1:" + Column + "1", Type.Missing].MergeCells = true;
                ObjExcel.m_objSheet["A2:" + Column + "2", Type.Missing].MergeCells = true;
                ObjExcel.m_objSheet["A3:" + Column + "3", Type.Missing].MergeCells = true;
                ObjExcel.m_objSheet["A4:" + Column + "4", Type.Missing].MergeCells = true;
                ObjExcel.m_objSheet.Cells[2, 1].HorizontalAlignment = XlHAlign.xlHAlignJustify;
                ObjExcel.m_objSheet.Cells[2, 1].VerticalAlignment = XlVAlign.xlVAlignJustify;
                ObjExcel.m_objSheet.Cells[2, 1].WrapText = true;
                ObjExcel.m_objSheet["A2:" + Column + "2", Type.Missing].Font.Size = 18;
                ObjExcel.m_objSheet["A3:" + Column + "3", Type.Missing].Font.Size = 10;
                ObjExcel.m_objSheet["A1:" + Column + "1", Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                ObjExcel.m_objSheet["A2:" + Column + "2", Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                ObjExcel.m_objSheet["A3:" + Column + "3", Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                ObjExcel.m_objSheet["A4:" + Column + "4", Type.Missing].VerticalAlignment = XlVAlign.xlVAlignCenter;
                ObjExcel.m_objSheet["A1:" + Column + "1", Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                ObjExcel.m_objSheet["A2:" + Column + "2", Type.Missing].HorizontalAlignment = XlVAlign.xlVAlignCenter;
                ObjExcel.m_objSheet["A3:" + Column + "3", Type.Missing].HorizontalAlignment = XlVAlign.xlVAlignCenter;
                ObjExcel.m_objSheet["A4:" + Column + "4", Type.Missing].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                ObjExcel.m_objSheet["A1:" + Column + "3", Type.Missing].Interior.ColorIndex = 37;
                ObjExcel.m_objSheet["A5:" + Column + "5", Type.Missing].Interior.ColorIndex = 37;
                ObjExcel.m_objSheet["A1:" + Column + "5", Type.Missing].Font.Bold = true;
                ObjExcel.m_objSheet["A4:" + Column + "4", Type.Missing].Font.ColorIndex = 37;

                // Borders span from A1 down to row lngFila - 3, e.g. lngFila = 20 and Column "H"
                // give "A1:H17"; a lngFila below 4 yields a row of 0 or less, Excel rejects the
                // address and the catch reports FormatHeadError.
                ObjExcel.m_objSheet["A1:" + Column + Convert.ToString(VarGlobal.lngFila - 3), Type.Missing].Borders.Color = 0;

                ObjExcel.m_objSheet.Cells[2, 1].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                ObjExcel.m_objSheet.Cells[2, 1].VerticalAlignment = XlVAlign.xlVAlignCenter;
                ObjExcel.m_objSheet.Cells[2, 1].WrapText = true;
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función FormatHead - Columna: " + Convert.ToString(Column) + " Error: " + ex.Message;
                // ExitCode takes the enum member's hash code, which for an int-based enum is its
                // numeric value.
                response.ExitCode = ConnectorEnum.ExitCodeEnum.FormatHeadError.GetHashCode();
                response.Success = false;
            }
            return response;
        } /* FormatHead */
          /*---------------------------------------------------------------------------------------*/
        public static AppResponse2 FormatRow(string Column, AppResponse2 response)
        /*************************************************************************************
        '* Esta función formatea la primera cabecera del informe hasta la columna seleccionada
        '* Parámetros Entrada:  Column
        '* Parámetros Salida:   Response
        '************************************************************************************/
        {
            response.Success = true;
            response.Message = "";
            try
            {
                Column = Column.Trim();
                // Only row 1 is touched: colour 37 fill and bold from A1 to the given column, the
                // same look FormatHead gives its top rows.
                ObjExcel.m_objSheet["A1:" + Column + "1", Type.Missing].Interior.ColorIndex = 37;
                ObjExcel.m_objSheet["A1:" + Column + "1", Type.Missing].Font.Bold = true;
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función FormatRow - Columna: " + Convert.ToString(Column) + " Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.FormatRowError.GetHashCode();
                response.Success = false;
            }
            return response;
        } /* FormatRow */
        /*---------------------------------------------------------------------------------------*/
        public static AppResponse2 DeleteRow(string vRango, AppResponse2 response)
        /**************************************************************************************
        '* Esta función elimina la fila que se pasa como parámetro
        '* Parámetros Entrada:  Rango
        '* Parámetros Salida:   Response
        '*************************************************************************************/
        {
            response.Success = true;
            response.Message = "";
            try
            {
                // vRango is any address; "B7" deletes the whole of row 7, and "A3:A5" deletes rows
                // 3-5, with the rows below shifting up.
                ObjExcel.m_objSheet[vRango.Trim(), Type.Missing].EntireRow.Delete(Type.Missing);
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función DeleteRow - Row: " + Convert.ToString(vRango) + " Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.DeleteRowError.GetHashCode();
                response.Success = false;
            }
            return response;
        } /* DeleteRow */
        /*---------------------------------------------------------------------------------------*/
        public static AppResponse2 DefineStyle(int vShowGrid, string vFontName, int vFontSize, int vFontBold, AppResponse2 response)
        /*************************************************************************************
        '* Esta función Define el estilo de fuente del informe y si se debe ver la cuadrícula
        '* Parámetros Entrada
        '* Parámetros Salida:   Response
        '************************************************************************************/
        {
            response.Success = true;
            response.Message = "";
            try
            {
                // Any nonzero vShowGrid shows gridlines. The setting applies to Excel's active
                // window, which need not be the window of m_objSheet.
                if (vShowGrid == 0)
                {
                    ObjExcel.m_objExcel.ActiveWindow.DisplayGridlines = false;
                }
                else
                {
                    ObjExcel.m_objExcel.ActiveWindow.DisplayGridlines = true;
                }
                // Styles.Add fails if the workbook already has a style named "Fensatix", so a
                // second call on the same workbook ends in the catch with DefineStyleError, and
                // the gridline setting made above stays in place.
                Style objStyle = ObjExcel.m_objExcel.ActiveWorkbook.Styles.Add("Fensatix", Type.Missing);
                // Turning on all six Include flags means applying this style overwrites number
                // format, font, alignment, borders, fill and protection of the target cells. The
                // style is only created here and is not applied to any range.
                objStyle.IncludeNumber = true;
                objStyle.IncludeFont = true;
                objStyle.IncludeAlignment = true;
                objStyle.IncludeBorder = true;
                objStyle.IncludePatterns = true;
                objStyle.IncludeProtection = true;
                objStyle.Font.Name = vFontName;
                objStyle.Font.Size = vFontSize;
                // Same zero/nonzero convention as vShowGrid: only 0 turns bold off.
                if (vFontBold == 0)
                {
                    objStyle.Font.Bold = false;
                }
                else
                {
                    objStyle.Font.Bold = true;
                }
                objStyle.Font.Italic = false;
                objStyle.Font.Underline = XlUnderlineStyle.xlUnderlineStyleNone;
                objStyle.Font.Strikethrough = false;
                objStyle.Font.ColorIndex = XlColorIndex.xlColorIndexAutomatic;
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función DefineStyle: Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.DefineStyleError.GetHashCode();
                response.Success = false;
            }
            return response;
        } /* DefineStyle */
        /*---------------------------------------------------------------------------------------*/
        public static AppResponse2 Subtotals(string vRango, int vGrupo, string vFuncion, int vReemplaza, int vTotColumnas, string vstrDatos, AppResponse2 response)
        /*************************************************************************************
        '* Esta función subtotaliza un rango de datos del informe que se pasa como parámetro
        '* Parámetros Entrada: Rango, Grupo, Función, Puedo Reemplazar, TotColumnas, Datos a Totalizar
        '* Parámetros Salida:   Response
        '************************************************************************************/
        {
            response.Success = true;
            response.Message = "";
            try
            {
                int I;
                string[] vstrColumnas;
                bool objReemplaza = false;
                // A nonzero vReemplaza is passed as Subtotal's Replace argument, so existing
                // subtotals on the range are replaced rather than added to.
                if (vReemplaza == 0)
                {
                    objReemplaza = false;
                }
                else
                {
                    objReemplaza = true;
                }
                // vstrDatos lists column numbers joined by '+'. For example, "3+5+7" with
                // vTotColumnas = 3 gives {3,5,7}. A count larger than the list, or a non-numeric
                // item, throws and ends in the catch as SubtotalsError. Extra items beyond the
                // count are ignored.
                vstrColumnas = vstrDatos.Split('+');
                int[] vColumns = new int[vTotColumnas];
                for (I = 0; I < vTotColumnas; I++)
                {
                    vColumns[I] = Convert.ToInt32(vstrColumnas[I]);
                }
                // The parsed list is kept in ObjExcel.oFieldI, and it is this shared copy that the
                // Subtotal calls receive as their TotalList.
                ObjExcel.oFieldI = vColumns;
                // Subtotal runs on Excel's Selection, so the used range is selected first; this
                // needs m_objSheet to be the active sheet.
                ObjExcel.m_objSheet.UsedRange.Select();
                switch (vFuncion)
                {
                    case "AVG":
                        // vGrupo is the group-by column within the selection. Page breaks are off
                        // and summary rows go below each group.
                        ObjExcel.m_objExcel.Selection.Subtotal(vGrupo, XlConsolidationFunction.xlAverage, ObjExcel.oFieldI, objReemplaza, false, XlSummaryRow.xlSummaryBelow);
                        break;
                    case "CON":
                        ObjExcel.m_objExcel.Selection.Subtotal(vGrupo, XlConsolidationFunction.xlCount, ObjExcel.oFieldI, objReemplaza, false, XlSummaryRow.xlSummaryBelow);
                        break;
                    case "SUM":
                        ObjExcel.m_objExcel.Selection.Subtotal(vGrupo, XlConsolidationFunction.xlSum, ObjExcel.oFieldI, objReemplaza, false, XlSummaryRow.xlSummaryBelow);
                        break;
                    // "OCU" does no subtotalling: each listed column number is turned into its
                    // letter through GetLetterColumn's strTexto and then hidden with FormatColumn.
                    case "OCU":
                        for (I = 0; I < vTotColumnas; I++)
                        {
                            response = GetLetterColumn(vColumns[I], response);
                            if (response.Success == true)
                            {
                                VarGlobal.strLetraColumn = response.strTexto.Trim();
                                response = FormatColumn(VarGlobal.strLetraColumn, "HIDDEN", response);
                                // The loop does not stop on a failure; later columns are still
                                // processed with the same response object. A failed
                                // GetLetterColumn simply skips hiding that column.
                                if (response.Success == false)
                                {
                                    response.Message = "Error en función Subtotals: " + response.Message;
                                    response.ExitCode = ConnectorEnum.ExitCodeEnum.SubtotalsError.GetHashCode();
                                    response.Success = false;
                                }
                            }
                        }
                        break;
                }
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función Subtotals: Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.SubtotalsError.GetHashCode();
                response.Success = false;
            }
            return response;
        } /* Subtotals */
        /*---------------------------------------------------------------------------------------*/
        public static AppResponse2 AutoFit(string Column, AppResponse2 response)
        /*************************************************************************************
        '* Esta función de autojusta el anchor de la columa que se pasa como parámetro
        '* Parámetros Entrada: Column
        '* Parámetros Salida:   Response
        '************************************************************************************/
        {
            response.Success = true;
            response.Message = "";
            try
            {
                // "C" becomes "C:C", so the whole column is fitted. If an exception follows, the
                // catch message shows this joined form.
                Column = Convert.ToString(Column.Trim() + ":" + Column.Trim());
                ObjExcel.m_objSheet[Column, Type.Missing].EntireColumn.AutoFit();
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función AutoFit - Columna: " + Convert.ToString(Column) + " Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.AutoFitError.GetHashCode();
                response.Success = false;
            }
            return response;
        } /* AutoFit */
        /*---------------------------------------------------------------------------------------*/
        public static AppResponse2 AddComment(string Column, string strTitCol, AppResponse2 response)
        /*************************************************************************************
        '* Esta función adiciona un comentario a la columa que se pasa como parámetro
        '* Parámetros Entrada: Column, Comentario
        '* Parámetros Salida:
        '************************************************************************************/
        {
            response.Success = true;
            response.Message = "";
            try
            {
                Range vRango = ObjExcel.m_objSheet[Column.Trim(), Type.Missing];
                // An existing comment is removed first, since Excel's AddComment raises an error
                // on a cell that already has one.
                if (vRango.Comment != null)
                {
                    vRango.Comment.Delete();
                }
                vRango.AddComment(strTitCol.Trim());
                
                // Calcular tamaño del comentario de forma dinámica
                int longCaracteres = strTitCol.Trim().Length;
                vRango.Comment.Shape.Width = 180f; // Ancho fijo
                
                // Height grows by 0.4 pt per character from a 15 pt base and is clamped to 25-150
                // pt. For example, 20 characters give 23, raised to 25; 100 give 55; 400 give 175,
                // lowered to 150. The cap is reached from 338 characters on.
                float altoEstimado = 15f + (longCaracteres * 0.4f); 
                if (altoEstimado < 25f) altoEstimado = 25f; // Alto mínimo
                if (altoEstimado > 150f) altoEstimado = 150f; // Alto máximo
                
                vRango.Comment.Shape.Height = altoEstimado;
                // A hidden comment still appears when the pointer rests on the cell.
                vRango.Comment.Visible = false; // Ocultar por defecto
                
                response.strTexto = "";
            }
            catch (Exception ex)
            {
                response.Message = "Error en función AddComment - Columna: " + Column + " - Formato: " + strTitCol + " Error: " + ex.ToString();
                response.ExitCode = ConnectorEnum.ExitCodeEnum.AddCommentError.GetHashCode();
                response.Success = false;
            }
            return response;
        } /* AddComment */
    }
}
