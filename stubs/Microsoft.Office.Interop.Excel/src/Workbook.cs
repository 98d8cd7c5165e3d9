// Stand-in for Microsoft.Office.Interop.Excel: a workbook held in memory by ClosedXML, saved as a
// workbook, as CSV or tab-delimited text, or as a plain PDF of its cell texts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class _Workbook
    {
        internal readonly Application App;
        internal XLWorkbook XL;
        internal readonly List<Chart> ChartList = new List<Chart>();
        private object active;

        internal _Workbook(Application app, XLWorkbook xl, string name, string fullName)
        {
            App = app;
            XL = xl;
            Name = name;
            FullName = fullName ?? name;
            Worksheets = new Sheets((Workbook)this);
            Charts = new Charts((Workbook)this);
        }

        public string Name { get; private set; }
        public string FullName { get; private set; }
        public Sheets Worksheets { get; }
        public Sheets Sheets { get { return Worksheets; } }
        public Charts Charts { get; }
        public Styles Styles { get; } = new Styles();
        public Connections Connections { get; } = new Connections();
        /// <summary>Edits are not tracked, so a workbook counts as saved unless the caller says otherwise.</summary>
        public bool Saved { get; set; } = true;

        public object ActiveSheet
        {
            get { return active ?? (Worksheets.Count > 0 ? Worksheets[1] : null); }
            internal set { active = value; }
        }

        public void Activate()
        {
            App.ActiveWorkbook = (Workbook)this;
        }

        /// <summary>The workbook holds no links to other workbooks, so there are none to list.</summary>
        public object LinkSources(object Type = null)
        {
            return null;
        }

        /// <summary>
        /// This stub's BreakLink does nothing, whereas Excel converts the formulas that refer to
        /// the named link source into their values.
        /// </summary>
        public void BreakLink(string Name, XlLinkType Type)
        {
        }

        public void Save()
        {
            SaveAs(FullName);
        }

        /// <summary>
        /// This stub uses only Filename and FileFormat and ignores the rest, whereas Excel also
        /// applies arguments such as Password, WriteResPassword and AccessMode.
        /// </summary>
        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null,
            object WriteResPassword = null, object ReadOnlyRecommended = null, object CreateBackup = null,
            XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null,
            object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            string file = System.IO.Path.GetFullPath(Convert.ToString(Filename));
            XlFileFormat format = Missing.Is(FileFormat) ? XlFileFormat.xlOpenXMLWorkbook : (XlFileFormat)Convert.ToInt32(FileFormat);
            switch (format)
            {
                case XlFileFormat.xlCSV:
                    WriteText(file, ",", ".csv");
                    break;
                case XlFileFormat.xlTextWindows:
                    WriteText(file, "\t", ".txt");
                    break;
                case XlFileFormat.xlOpenXMLWorkbook:
                    // The workbook format is written whatever the extension, as Excel does.
                    if (!System.IO.Path.HasExtension(file)) file += ".xlsx";
                    var stream = new MemoryStream();
                    XL.SaveAs(stream);
                    File.WriteAllBytes(file, stream.ToArray());
                    break;
                // Any other format, such as xlExcel8 or xlOpenXMLWorkbookMacroEnabled, throws in
                // this stub, whereas Excel writes it.
                default:
                    throw new NotSupportedException("Formato de archivo no soportado: " + format);
            }
            FullName = file;
            Name = System.IO.Path.GetFileName(file);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (Missing.Flag(SaveChanges))
            {
                if (Missing.Is(Filename)) Save(); else SaveAs(Filename);
            }
            App.Workbooks.List.Remove((Workbook)this);
            if (App.ActiveWorkbook == this) App.ActiveWorkbook = App.Workbooks.List.LastOrDefault();
            if (App.Selection != null && App.Selection.Sheet.Book == this) App.Selection = null;
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename = null, object Quality = null,
            object IncludeDocProperties = null, object IgnorePrintAreas = null, object From = null, object To = null,
            object OpenAfterPublish = null, object FixedFormatExtClassPtr = null)
        {
            // XPS output throws in this stub, whereas Excel exports it as well as PDF.
            if (Type != XlFixedFormatType.xlTypePDF) throw new NotSupportedException("Solo se exporta a PDF.");
            string file = System.IO.Path.GetFullPath(Convert.ToString(Filename));
            if (!System.IO.Path.HasExtension(file)) file += ".pdf";
            PdfWriter.Write(file, Worksheets.List);
        }

        /// <summary>
        /// Writes the active sheet as delimited text in the Windows code page, as displayed, quoting
        /// values that hold the delimiter, a quote or a line break.
        /// </summary>
        private void WriteText(string file, string delimiter, string extension)
        {
            if (!System.IO.Path.HasExtension(file)) file += extension;
            var ws = (_Worksheet)ActiveSheet;
            var sb = new StringBuilder();
            IXLRange used = ws.XL.RangeUsed();
            if (used != null)
            {
                int lastRow = used.RangeAddress.LastAddress.RowNumber;
                int lastCol = used.RangeAddress.LastAddress.ColumnNumber;
                for (int r = 1; r <= lastRow; r++)
                {
                    var fields = new List<string>();
                    for (int c = 1; c <= lastCol; c++)
                    {
                        string text = ws.XL.Cell(r, c).GetFormattedString();
                        if (text.Contains(delimiter) || text.Contains("\"") || text.Contains("\n"))
                            text = "\"" + text.Replace("\"", "\"\"") + "\"";
                        fields.Add(text);
                    }
                    sb.Append(string.Join(delimiter, fields)).Append("\r\n");
                }
            }
            File.WriteAllText(file, sb.ToString(), Encoding.GetEncoding(1252));
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application app, XLWorkbook xl, string name, string fullName) : base(app, xl, name, fullName)
        {
        }
    }

    /// <summary>The worksheets of a workbook, counted from 1, in tab order.</summary>
    public class Sheets
    {
        private readonly Workbook book;
        private readonly Dictionary<IXLWorksheet, Worksheet> wrappers = new Dictionary<IXLWorksheet, Worksheet>();

        internal Sheets(Workbook book)
        {
            this.book = book;
        }

        internal List<Worksheet> List
        {
            get { return book.XL.Worksheets.OrderBy(w => w.Position).Select(Wrap).ToList(); }
        }

        public int Count { get { return book.XL.Worksheets.Count; } }

        public Sheets Item { get { return this; } }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public Worksheet this[object Index]
        {
            get
            {
                if (Index is string name) return Wrap(book.XL.Worksheet(name));
                return List[Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>Adds Count new sheets before or after the given sheet (default: before the active one).</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int position;
            if (!Missing.Is(After)) position = ((_Worksheet)After).XL.Position + 1;
            else if (!Missing.Is(Before)) position = ((_Worksheet)Before).XL.Position;
            else position = ((_Worksheet)book.ActiveSheet)?.XL.Position ?? 1;
            int n = Missing.Is(Count) ? 1 : Convert.ToInt32(Count);
            Worksheet added = null;
            for (int i = 0; i < n; i++)
            {
                string name = "Sheet" + (book.XL.Worksheets.Count + 1);
                while (book.XL.Worksheets.Contains(name)) name += "1";
                added = Wrap(book.XL.Worksheets.Add(name, position + i));
            }
            book.ActiveSheet = added;
            return added;
        }

        internal Worksheet Wrap(IXLWorksheet xl)
        {
            Worksheet ws;
            if (!wrappers.TryGetValue(xl, out ws))
            {
                ws = new Worksheet(book, xl);
                wrappers[xl] = ws;
            }
            return ws;
        }
    }

    /// <summary>A named cell style; it is kept with the workbook and not written to the file.</summary>
    public class Style
    {
        public string Name { get; internal set; }
        public bool IncludeNumber { get; set; }
        public bool IncludeFont { get; set; }
        public bool IncludeAlignment { get; set; }
        public bool IncludeBorder { get; set; }
        public bool IncludePatterns { get; set; }
        public bool IncludeProtection { get; set; }
        public Font Font { get; } = new Font(null);
    }

    public class Styles
    {
        private readonly Dictionary<string, Style> styles = new Dictionary<string, Style>();

        /// <summary>
        /// BasedOn is ignored in this stub, whereas in Excel the new style takes its formatting
        /// from the given range.
        /// </summary>
        public Style Add(string Name, object BasedOn = null)
        {
            if (styles.ContainsKey(Name)) throw new ArgumentException("Ya existe el estilo " + Name);
            var style = new Style { Name = Name };
            styles[Name] = style;
            return style;
        }
    }

    /// <summary>Data connections of the workbook; the stand-in opens none.</summary>
    public class Connections
    {
        public int Count { get { return 0; } }

        public WorkbookConnection this[object Index]
        {
            get { throw new ArgumentOutOfRangeException(nameof(Index)); }
        }
    }

    public class WorkbookConnection
    {
        public void Delete()
        {
        }
    }
}
