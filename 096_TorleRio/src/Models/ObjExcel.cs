/*
 * Holds the Excel automation objects as static fields, so one Excel instance, workbook, sheet and
 * range are shared by every caller in the process.
 */
using Microsoft.Office.Interop.Excel;
using System.Runtime.CompilerServices;
using System;
using System.Reflection;

namespace TorleRio.Models
{
    public class ObjExcel
    {
        /// <summary>
        /// Each reference starts as null.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Application m_objExcel = null;
        public static Microsoft.Office.Interop.Excel.Workbooks m_objBooks = null;
        public static Microsoft.Office.Interop.Excel._Workbook m_objBook = null;
        public static Microsoft.Office.Interop.Excel.Sheets m_objSheets = null;
        public static Microsoft.Office.Interop.Excel._Worksheet m_objSheet = null;
        public static Microsoft.Office.Interop.Excel.Range m_objRange = null;
        public static Microsoft.Office.Interop.Excel.Range m_objCelds = null;
        public static Microsoft.Office.Interop.Excel.Range m_objFonts = null;
        public static Microsoft.Office.Interop.Excel.Charts m_objCharts = null;
        public static Microsoft.Office.Interop.Excel._Chart m_objChart = null;
        public static object oFieldInfo = null;
        public static object oFieldI = null;
        /// <summary>
        /// Missing.Value is passed where an optional COM argument is left out; ExportarInterfase
        /// also copies it into oFieldInfo.
        /// </summary>
        public static object m_objOpt = Missing.Value;
    }
}
