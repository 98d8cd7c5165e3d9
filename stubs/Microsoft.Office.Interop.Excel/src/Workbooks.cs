// Stand-in for Microsoft.Office.Interop.Excel: the open workbooks. Workbooks are read through
// ClosedXML; text files are split into cells as Excel's text import does.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        private readonly Application app;
        internal readonly List<Workbook> List = new List<Workbook>();

        internal Workbooks(Application app)
        {
            this.app = app;
        }

        public int Count { get { return List.Count; } }

        public Workbook this[object Index]
        {
            get
            {
                if (Index is string name) return List.Find(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase));
                return List[Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>
        /// This stub ignores Template and always creates a single sheet, whereas Excel can base the
        /// workbook on a template file and otherwise creates as many sheets as SheetsInNewWorkbook.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            var xl = new XLWorkbook();
            xl.AddWorksheet("Sheet1");
            return Register(new Workbook(app, xl, "Book" + (List.Count + 1), null));
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            string full = System.IO.Path.GetFullPath(Filename);
            if (!File.Exists(full)) throw new FileNotFoundException("No se encuentra el archivo.", full);
            // This stub opens only files that ClosedXML can read, so it cannot open .xls files,
            // which Excel opens.
            return Register(new Workbook(app, new XLWorkbook(full), System.IO.Path.GetFileName(full), full));
        }

        /// <summary>
        /// Loads a text file into a new workbook with one sheet named after the file, splitting each
        /// line from StartRow on at the chosen delimiters and turning numbers into numbers.
        /// </summary>
        public void OpenText(string Filename, object Origin = null, object StartRow = null, object DataType = null,
            XlTextQualifier TextQualifier = XlTextQualifier.xlTextQualifierDoubleQuote,
            object ConsecutiveDelimiter = null, object Tab = null, object Semicolon = null, object Comma = null,
            object Space = null, object Other = null, object OtherChar = null, object FieldInfo = null,
            object TextVisualLayout = null, object DecimalSeparator = null, object ThousandsSeparator = null,
            object TrailingMinusNumbers = null, object Local = null)
        {
            // This stub ignores DataType, FieldInfo and Origin, so it always splits at delimiters
            // and never sets column formats, whereas Excel also reads fixed-width files and
            // applies per-column formats.
            string full = System.IO.Path.GetFullPath(Filename);
            var parser = new TextImport
            {
                StartRow = Missing.Is(StartRow) ? 1 : Convert.ToInt32(StartRow),
                Qualifier = TextQualifier,
                Consecutive = Missing.Flag(ConsecutiveDelimiter),
                Tab = Missing.Flag(Tab),
                Semicolon = Missing.Flag(Semicolon),
                Comma = Missing.Flag(Comma),
                Space = Missing.Flag(Space),
                Other = Missing.Flag(Other) && !Missing.Is(OtherChar) ? Convert.ToString(OtherChar) : null,
                DecimalSeparator = Missing.Is(DecimalSeparator) ? app.DecimalSeparator : Convert.ToString(DecimalSeparator),
                ThousandsSeparator = Missing.Is(ThousandsSeparator) ? app.ThousandsSeparator : Convert.ToString(ThousandsSeparator),
                TrailingMinus = Missing.Flag(TrailingMinusNumbers)
            };
            var xl = new XLWorkbook();
            string sheet = System.IO.Path.GetFileNameWithoutExtension(full);
            IXLWorksheet ws = xl.AddWorksheet(sheet.Length > 31 ? sheet.Substring(0, 31) : sheet);
            parser.Fill(full, ws, 1, 1);
            Register(new Workbook(app, xl, System.IO.Path.GetFileName(full), full));
        }

        private Workbook Register(Workbook wb)
        {
            List.Add(wb);
            app.ActiveWorkbook = wb;
            return wb;
        }
    }

    /// <summary>Tells an optional argument that was left out (Type.Missing) from a given one.</summary>
    internal static class Missing
    {
        public static bool Is(object value)
        {
            return value == null || value is System.Reflection.Missing;
        }

        public static bool Flag(object value)
        {
            return !Is(value) && Convert.ToBoolean(value);
        }
    }
}
