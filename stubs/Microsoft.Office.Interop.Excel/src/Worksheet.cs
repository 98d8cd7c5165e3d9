// Stand-in for Microsoft.Office.Interop.Excel: a worksheet over a ClosedXML sheet.
using System;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class _Worksheet
    {
        internal const int MaxRow = 1048576;
        internal const int MaxColumn = 16384;
        internal readonly Workbook Book;
        internal readonly IXLWorksheet XL;

        internal _Worksheet(Workbook book, IXLWorksheet xl)
        {
            Book = book;
            XL = xl;
            QueryTables = new QueryTables((Worksheet)this);
        }

        public string Name
        {
            get { return XL.Name; }
            set { XL.Name = value; }
        }

        public object Parent { get { return Book; } }
        public Application Application { get { return Book.App; } }
        public PageSetup PageSetup { get; } = new PageSetup();
        public QueryTables QueryTables { get; }
        public ListObjects ListObjects { get; } = new ListObjects();

        public Range Cells { get { return new Range((Worksheet)this, 1, 1, MaxRow, MaxColumn, RangeKind.Cells); } }
        public Range Range { get { return Cells; } }
        public Range Columns { get { return new Range((Worksheet)this, 1, 1, MaxRow, MaxColumn, RangeKind.Columns); } }

        /// <summary>From the first to the last cell that holds a value or a format; A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                IXLRange used = XL.RangeUsed(XLCellsUsedOptions.All);
                if (used == null) return new Range((Worksheet)this, 1, 1, 1, 1, RangeKind.Cells);
                return new Range((Worksheet)this, used.RangeAddress.FirstAddress.RowNumber, used.RangeAddress.FirstAddress.ColumnNumber,
                    used.RangeAddress.LastAddress.RowNumber, used.RangeAddress.LastAddress.ColumnNumber, RangeKind.Cells);
            }
        }

        public Range this[object Cell1, object Cell2 = null]
        {
            get { return Cells[Cell1, Cell2]; }
        }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return Cells[Cell1, Cell2];
        }

        public void Activate()
        {
            Book.ActiveSheet = this;
            Book.Activate();
        }

    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(Workbook book, IXLWorksheet xl) : base(book, xl)
        {
        }
    }

    /// <summary>Print settings of a sheet; the PDF export takes the orientation from here.</summary>
    public class PageSetup
    {
        public string PrintTitleRows { get; set; } = "";
        public string PrintTitleColumns { get; set; } = "";
        public string LeftHeader { get; set; } = "";
        public string CenterHeader { get; set; } = "";
        public string RightHeader { get; set; } = "";
        public string LeftFooter { get; set; } = "";
        public string RightFooter { get; set; } = "";
        public double TopMargin { get; set; } = 54;
        public double BottomMargin { get; set; } = 54;
        public double LeftMargin { get; set; } = 50.4;
        public double RightMargin { get; set; } = 50.4;
        public double HeaderMargin { get; set; } = 21.6;
        public double FooterMargin { get; set; } = 21.6;
        public bool PrintHeadings { get; set; }
        public bool PrintGridlines { get; set; }
        public XlPrintLocation PrintComments { get; set; } = XlPrintLocation.xlPrintNoComments;
        public bool CenterHorizontally { get; set; }
        public bool CenterVertically { get; set; }
        public XlPageOrientation Orientation { get; set; } = XlPageOrientation.xlPortrait;
        public bool Draft { get; set; }
        public XlPaperSize PaperSize { get; set; } = XlPaperSize.xlPaperLetter;
        public XlOrder Order { get; set; } = XlOrder.xlDownThenOver;
        public bool BlackAndWhite { get; set; }
        public object Zoom { get; set; } = 100;
        public int FirstPageNumber { get; set; } = 1;
    }

    /// <summary>Tables of the sheet; the stand-in creates none.</summary>
    public class ListObjects
    {
        public int Count { get { return 0; } }

        public ListObject this[object Index]
        {
            get { throw new ArgumentOutOfRangeException(nameof(Index)); }
        }
    }

    public class ListObject
    {
        public QueryTable QueryTable { get { return null; } }

        /// <summary>
        /// This stub's Unlist does nothing, whereas Excel turns the table back into a plain range
        /// and keeps its data.
        /// </summary>
        public void Unlist()
        {
        }
    }
}
