/*
 * Builds an Excel chart in three steps that share static state in the partial class. GraphCreate
 * adds a chart sheet, sets its type from a numeric code and binds it to a worksheet range.
 * GraphSeries renames the chart's series, and GraphShow sets the chart title and, for non-pie
 * codes, the axis titles. GraphSeries and GraphShow work on the chart that GraphCreate stored in
 * ObjExcel.m_objChart, and GraphShow also reads the type code that GraphCreate stored in
 * intTipoGrafic, so GraphCreate must run first. Each method catches any exception, records it in
 * Message with its own ExitCode, and returns the same response object it was given.
 */
using Microsoft.Office.Interop.Excel;
using TorleRio.Enums;
using TorleRio.Models;
using System;
using System.Reflection;
using System.Security.Cryptography;

namespace TorleRio.Modules
{
    partial class ModFunction
    {
        /// <summary>
        /// Index 1 of arrGraphCrea holds a range such as "A1:C10" and index 3 holds the chart type
        /// code; a range with no colon makes strDatos[1] throw, and that exception is caught below.
        /// </summary>
        public static AppResponse2 GraphCreate(string[] arrGraphCrea, AppResponse2 response)
        {
            // Success and Message are reset first, so a response reused from a failed earlier call
            // reports success unless this call fails too.
            response.Success = true;
            response.Message = "";
            try
            {
                var strNombre = arrGraphCrea[0];
                var strDatos = arrGraphCrea[1].Split(':');
                var strCelda = arrGraphCrea[2];
                // The code is stored in a shared field before the range is read, so GraphShow sees
                // the new code even if a later step here fails; a non-numeric value throws a
                // FormatException, which the catch handles.
                intTipoGrafic = Convert.ToInt32(arrGraphCrea[3]);
                // "A1:C10" splits into " A1" and "C10"-style parts, which are trimmed and used as
                // the two corners of the source range on m_objSheet.
                Microsoft.Office.Interop.Excel.Range FrmDatos1 = (Microsoft.Office.Interop.Excel.Range)ObjExcel.m_objSheet.Range[strDatos[0].Trim(), strDatos[1].Trim()];

                ObjExcel.m_objChart = null;
                // The sheet count serves as a 1-based index into m_objSheets, so the last sheet is
                // passed as the After argument of Charts.Add.
                int intHojas = ObjExcel.m_objExcel.Application.ActiveWorkbook.Sheets.Count;

                ObjExcel.m_objChart = ObjExcel.m_objBook.Charts.Add(ObjExcel.m_objOpt, ObjExcel.m_objSheets[intHojas], ObjExcel.m_objOpt, ObjExcel.m_objOpt);
                ObjExcel.m_objChart.Activate();
                // Moves the new chart onto its own chart sheet rather than embedding it in a
                // worksheet.
                ObjExcel.m_objChart.Location(Microsoft.Office.Interop.Excel.XlChartLocation.xlLocationAsNewSheet, Type.Missing);

                // The tens digit picks the family (1 columns, 2 bars, 3 lines, 4 areas, 5 pies)
                // and the units digit picks the variant; for example, 23 gives xlBarStacked. A
                // code with no case, such as 18 or 0, leaves ChartType unchanged.
                switch (intTipoGrafic)
                {
                    // Columnas
                    case 11:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlColumnClustered;
                        break;
                    case 12:
                        ObjExcel.m_objChart.ChartType = XlChartType.xl3DColumnClustered;
                        break;
                    case 13:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlColumnStacked;
                        break;
                    case 14:
                        ObjExcel.m_objChart.ChartType = XlChartType.xl3DColumnStacked;
                        break;
                    case 15:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlColumnStacked100;
                        break;
                    case 16:
                        ObjExcel.m_objChart.ChartType = XlChartType.xl3DColumnStacked100;
                        break;
                    case 17:
                        ObjExcel.m_objChart.ChartType = XlChartType.xl3DColumn;
                        break;
                    // Barras
                    case 21:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlBarClustered;
                        break;
                    case 22:
                        ObjExcel.m_objChart.ChartType = XlChartType.xl3DBarClustered;
                        break;
                    case 23:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlBarStacked;
                        break;
                    case 24:
                        ObjExcel.m_objChart.ChartType = XlChartType.xl3DBarStacked;
                        break;
                    case 25:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlBarStacked100;
                        break;
                    case 26:
                        ObjExcel.m_objChart.ChartType = XlChartType.xl3DBarStacked100;
                        break;
                    // Líneas
                    case 31:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlLine;
                        break;
                    case 32:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlLineMarkers;
                        break;
                    case 33:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlLineStacked;
                        break;
                    case 34:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlLineMarkersStacked;
                        break;
                    case 35:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlLineStacked100;
                        break;
                    case 36:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlLineMarkersStacked100;
                        break;
                    case 37:
                        ObjExcel.m_objChart.ChartType = XlChartType.xl3DLine;
                        break;
                    // Areas
                    case 41:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlArea;
                        break;
                    case 42:
                        ObjExcel.m_objChart.ChartType = XlChartType.xl3DArea;
                        break;
                    case 43:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlAreaStacked;
                        break;
                    case 44:
                        ObjExcel.m_objChart.ChartType = XlChartType.xl3DAreaStacked;
                        break;
                    case 45:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlAreaStacked100;
                        break;
                    case 46:
                        ObjExcel.m_objChart.ChartType = XlChartType.xl3DAreaStacked100;
                        break;
                    // Circulares
                    case 51:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlPie;
                        break;
                    case 52:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlPieExploded;
                        break;
                    case 53:
                        ObjExcel.m_objChart.ChartType = XlChartType.xl3DPie;
                        break;
                    case 54:
                        ObjExcel.m_objChart.ChartType = XlChartType.xl3DPieExploded;
                        break;
                    case 55:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlPieOfPie;
                        break;
                    case 56:
                        ObjExcel.m_objChart.ChartType = XlChartType.xlBarOfPie;
                        break;
                }
                // The data is bound after the chart type is set, using the range taken from
                // arrGraphCrea[1].
                ObjExcel.m_objChart.SetSourceData(FrmDatos1, ObjExcel.m_objOpt);
                response.strTexto = "";
            }
            catch (Exception e)
            {
                response.Message = "Error en función GraphCreate - Error: " + e.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.GenerarGraficosGraphCreateError.GetHashCode();
                response.Success = false;
            }
            return response;
        }

        /// <summary>
        /// arrGraphSeri[0] holds a count n, and indexes 1 to n hold the names; for example,
        /// ["2","Ventas","Costes"] names series 1 Ventas and series 2 Costes.
        /// </summary>
        public static AppResponse2 GraphSeries(string[] arrGraphSeri, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            {
                int i = 0;
                int intCntArr1 = Convert.ToInt32(arrGraphSeri[0]);

                // Array indexes and SeriesCollection indexes both start at 1 here. A count of zero
                // or less skips the loop. A count larger than the array or the series count throws
                // partway through, and series already renamed keep their new names.
                for (i = 1; i < intCntArr1 + 1; i++)
                {
                    ObjExcel.m_objChart.SeriesCollection(i).Name = arrGraphSeri[i].Trim();
                }
                response.strTexto = "";
            }
            catch (Exception e)
            {
                response.Message = "Error en función GraphSeries - Error: " + e.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.GenerarGraficosGraphSeriesError.GetHashCode();
                response.Success = false;
            }
            return response;
        }

        /// <summary>
        /// arrGraphShow holds the chart title at index 0, the category axis title at index 1 and
        /// the value axis title at index 2, and it relies on the chart and code left by
        /// GraphCreate.
        /// </summary>
        public static AppResponse2 GraphShow(string[] arrGraphShow, AppResponse2 response)
        {
            response.Success = true;
            response.Message = "";
            try
            {
                ObjExcel.m_objChart.HasTitle = true;
                ObjExcel.m_objChart.ChartTitle[Type.Missing, Type.Missing].Text = arrGraphShow[0].Trim();
                // Codes below 50 (columns, bars, lines, areas) have axes. Pie codes 51 to 56 skip
                // this block, so for them only index 0 of the array is needed.
                if (intTipoGrafic < 50)
                {
                    ObjExcel.m_objChart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary).HasTitle = true;
                    ObjExcel.m_objChart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary).AxisTitle.Characters.Text = arrGraphShow[1].Trim();
                    // Rotates the category tick labels 45 degrees.
                    ObjExcel.m_objChart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary).TickLabels.Orientation = 45;

                    ObjExcel.m_objChart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary).HasTitle = true;
                    ObjExcel.m_objChart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary).AxisTitle.Characters.Text = arrGraphShow[2].Trim();
                }
                response.strTexto = "";
            }
            catch (Exception e)
            {
                // The ExitCode set here differs from those of GraphCreate and GraphSeries, so a
                // caller can tell which of the three steps failed.
                response.Message = "Error en función GraphShow - Error: " + e.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.GenerarGraficosGraphShowError.GetHashCode();
                response.Success = false;
            }
            return response;
        }
    }
}
