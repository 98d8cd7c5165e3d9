// Stand-in for Microsoft.Office.Interop.Excel: a block of cells of a worksheet, read and written
// through ClosedXML. Value2 of several cells is a 1-based object[,], as Excel gives it.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    internal enum RangeKind { Cells, Rows, Columns }

    public class Range
    {
        internal readonly Worksheet Sheet;
        internal readonly int Row1, Col1, Row2, Col2;
        internal readonly RangeKind Kind;

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2, RangeKind kind)
        {
            Sheet = sheet;
            Row1 = Math.Min(row1, row2);
            Row2 = Math.Max(row1, row2);
            Col1 = Math.Min(col1, col2);
            Col2 = Math.Max(col1, col2);
            Kind = kind;
        }

        internal IXLRange XL { get { return Sheet.XL.Range(Row1, Col1, Row2, Col2); } }
        internal bool WholeRows { get { return Col1 == 1 && Col2 == _Worksheet.MaxColumn; } }
        internal bool WholeColumns { get { return Row1 == 1 && Row2 == _Worksheet.MaxRow; } }

        /// <summary>The style of the range: of the sheet, of whole columns or rows, or of the cells.</summary>
        internal IXLStyle Style
        {
            get
            {
                if (WholeRows && WholeColumns) return Sheet.XL.Style;
                if (WholeColumns) return Sheet.XL.Columns(Col1, Col2).Style;
                if (WholeRows) return Sheet.XL.Rows(Row1, Row2).Style;
                return XL.Style;
            }
        }

        public Application Application { get { return Sheet.Book.App; } }

        public int Count
        {
            get
            {
                if (Kind == RangeKind.Rows) return Row2 - Row1 + 1;
                if (Kind == RangeKind.Columns) return Col2 - Col1 + 1;
                return (Row2 - Row1 + 1) * (Col2 - Col1 + 1);
            }
        }

        public Range Cells { get { return new Range(Sheet, Row1, Col1, Row2, Col2, RangeKind.Cells); } }
        public Range Rows { get { return new Range(Sheet, Row1, Col1, Row2, Col2, RangeKind.Rows); } }
        public Range Columns { get { return new Range(Sheet, Row1, Col1, Row2, Col2, RangeKind.Columns); } }
        public Range EntireRow { get { return new Range(Sheet, Row1, 1, Row2, _Worksheet.MaxColumn, RangeKind.Rows); } }
        public Range EntireColumn { get { return new Range(Sheet, 1, Col1, _Worksheet.MaxRow, Col2, RangeKind.Columns); } }
        public ResizeAccessor Resize { get { return new ResizeAccessor(this); } }

        /// <summary>
        /// Addresses ("A1", "B2:C5", "$C:$C", "1:4") or two corner ranges pick cells from the range's
        /// top left; numbers pick a cell by row and column, or the n-th row, column or cell.
        /// </summary>
        public Range this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (RowIndex is string || RowIndex is Range)
                {
                    Range first = Pick(RowIndex);
                    if (Missing.Is(ColumnIndex)) return first;
                    Range second = Pick(ColumnIndex);
                    return new Range(Sheet, Math.Min(first.Row1, second.Row1), Math.Min(first.Col1, second.Col1),
                        Math.Max(first.Row2, second.Row2), Math.Max(first.Col2, second.Col2), RangeKind.Cells);
                }
                int n = Convert.ToInt32(RowIndex);
                if (!Missing.Is(ColumnIndex))
                {
                    int r = Row1 + n - 1, c = Col1 + Convert.ToInt32(ColumnIndex) - 1;
                    return new Range(Sheet, r, c, r, c, RangeKind.Cells);
                }
                if (Kind == RangeKind.Columns)
                    return new Range(Sheet, Row1, Col1 + n - 1, Row2, Col1 + n - 1, RangeKind.Columns);
                if (Kind == RangeKind.Rows)
                    return new Range(Sheet, Row1 + n - 1, Col1, Row1 + n - 1, Col2, RangeKind.Rows);
                int width = Col2 - Col1 + 1;
                int row = Row1 + (n - 1) / width, col = Col1 + (n - 1) % width;
                return new Range(Sheet, row, col, row, col, RangeKind.Cells);
            }
        }

        private Range Pick(object reference)
        {
            if (reference is Range given) return given;
            string address = Convert.ToString(reference).Replace("$", "").Trim().ToUpperInvariant();
            string[] parts = address.Split(':');
            Match a = Regex.Match(parts[0], @"^([A-Z]*)(\d*)$");
            Match b = Regex.Match(parts[parts.Length - 1], @"^([A-Z]*)(\d*)$");
            if (!a.Success || !b.Success || parts.Length > 2 || address.Length == 0)
                throw new ArgumentException("Referencia no válida: " + reference);
            int r1 = a.Groups[2].Length > 0 ? int.Parse(a.Groups[2].Value) : 1;
            int r2 = b.Groups[2].Length > 0 ? int.Parse(b.Groups[2].Value) : _Worksheet.MaxRow;
            int c1 = a.Groups[1].Length > 0 ? XLHelper.GetColumnNumberFromLetter(a.Groups[1].Value) : 1;
            int c2 = b.Groups[1].Length > 0 ? XLHelper.GetColumnNumberFromLetter(b.Groups[1].Value) : _Worksheet.MaxColumn;
            if (parts.Length == 1 && a.Groups[2].Length > 0 && a.Groups[1].Length > 0) { r2 = r1; c2 = c1; }
            if (a.Groups[1].Length == 0 && a.Groups[2].Length == 0) throw new ArgumentException("Referencia no válida: " + reference);
            return new Range(Sheet, r1 + Row1 - 1, c1 + Col1 - 1, Math.Min(r2 + Row1 - 1, _Worksheet.MaxRow),
                Math.Min(c2 + Col1 - 1, _Worksheet.MaxColumn), RangeKind.Cells);
        }

        public string Address
        {
            get
            {
                string c1 = "$" + XLHelper.GetColumnLetterFromNumber(Col1), c2 = "$" + XLHelper.GetColumnLetterFromNumber(Col2);
                if (WholeColumns) return c1 + ":" + c2;
                if (WholeRows) return "$" + Row1 + ":$" + Row2;
                string first = c1 + "$" + Row1;
                return Row1 == Row2 && Col1 == Col2 ? first : first + ":" + c2 + "$" + Row2;
            }
        }

        public dynamic Value2
        {
            get { return Read(false); }
            set { Write(value); }
        }

        public dynamic Value
        {
            get { return Read(true); }
            set { Write(value); }
        }

        public dynamic FormulaR1C1
        {
            // For a cell without a formula this gives the formatted display text, whereas Excel's
            // FormulaR1C1 gives the constant as entered, whatever its number format.
            get { IXLCell cell = Sheet.XL.Cell(Row1, Col1); return cell.HasFormula ? "=" + cell.FormulaR1C1 : cell.GetFormattedString(); }
            set { SetEntry(Convert.ToString(value)); }
        }

        /// <summary>Text that starts with "=" becomes a formula; other text is taken as typed.</summary>
        private void SetEntry(string text)
        {
            if (text != null && text.StartsWith("="))
            {
                XL.FormulaR1C1 = text.Substring(1);
                return;
            }
            Write(text);
        }

        private object Read(bool dates)
        {
            if (Row1 == Row2 && Col1 == Col2) return ToObject(Sheet.XL.Cell(Row1, Col1), dates);
            int rows = Row2 - Row1 + 1, cols = Col2 - Col1 + 1;
            var values = (object[,])Array.CreateInstance(typeof(object), new[] { rows, cols }, new[] { 1, 1 });
            for (int r = 1; r <= rows; r++)
                for (int c = 1; c <= cols; c++)
                    values[r, c] = ToObject(Sheet.XL.Cell(Row1 + r - 1, Col1 + c - 1), dates);
            return values;
        }

        private void Write(object value)
        {
            if (value is Array array && array.Rank == 2)
            {
                int rLow = array.GetLowerBound(0), cLow = array.GetLowerBound(1);
                // When the array is smaller than the range, the extra cells keep their contents
                // here, whereas Excel fills them with #N/A.
                for (int r = 0; r < Math.Min(array.GetLength(0), Row2 - Row1 + 1); r++)
                    for (int c = 0; c < Math.Min(array.GetLength(1), Col2 - Col1 + 1); c++)
                        SetCell(Sheet.XL.Cell(Row1 + r, Col1 + c), array.GetValue(rLow + r, cLow + c));
                return;
            }
            // Whole rows or columns only change the cells already in use, whereas Excel sets every
            // cell in them.
            if (WholeRows || WholeColumns)
            {
                IXLRange used = Sheet.XL.RangeUsed();
                if (used == null) return;
                foreach (IXLCell cell in XL.CellsUsed()) SetCell(cell, value);
                return;
            }
            // A one-dimensional array is not spread along the row as Excel spreads it. It reaches
            // SetCell as a plain object, and each cell gets its ToString text.
            foreach (IXLCell cell in XL.Cells()) SetCell(cell, value);
        }

        internal static object ToObject(IXLCell cell, bool dates)
        {
            XLCellValue v = cell.Value;
            switch (v.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return v.GetBoolean();
                case XLDataType.Number: return v.GetNumber();
                case XLDataType.DateTime: return dates ? (object)v.GetDateTime() : v.GetDateTime().ToOADate();
                case XLDataType.TimeSpan: return v.GetTimeSpan().TotalDays;
                // Every kind of error gives this one number, whereas Excel gives a different error
                // code for each kind.
                case XLDataType.Error: return -2146826281;
                default: return v.GetText();
            }
        }

        /// <summary>
        /// Strings are taken as typed into the cell: a number becomes a number unless the cell is
        /// formatted as text ("@").
        /// </summary>
        internal static void SetCell(IXLCell cell, object value)
        {
            switch (value)
            {
                case null: cell.Value = Blank.Value; break;
                case bool b: cell.Value = b; break;
                case DateTime d: cell.Value = d; break;
                case string s:
                    double number;
                    // Only invariant-culture numbers are converted. Dates, percentages and
                    // currency text stay strings here, whereas Excel recognises them as if typed.
                    if (cell.Style.NumberFormat.Format != "@" && s.Trim().Length > 0 &&
                        double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                        cell.Value = number;
                    else
                        cell.Value = s;
                    break;
                case IConvertible n when !(value is char): cell.Value = Convert.ToDouble(n, CultureInfo.InvariantCulture); break;
                default: cell.Value = Convert.ToString(value); break;
            }
        }

        public dynamic NumberFormat
        {
            get { return Sheet.XL.Cell(Row1, Col1).Style.NumberFormat.Format; }
            set { Style.NumberFormat.Format = Convert.ToString(value); }
        }

        public Font Font { get { return new Font(this); } }
        public Interior Interior { get { return new Interior(this); } }
        public Borders Borders { get { return new Borders(this); } }

        public dynamic HorizontalAlignment
        {
            // Like the vertical getter, this returns a ClosedXML enum value and not the numeric
            // constant the setter takes, whereas Excel returns the constant.
            get { return Sheet.XL.Cell(Row1, Col1).Style.Alignment.Horizontal; }
            set
            {
                switch (Convert.ToInt32(value))
                {
                    case -4108: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center; break;
                    case -4131: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; break;
                    case -4152: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; break;
                    case -4130: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify; break;
                    case -4117: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Distributed; break;
                    case 5: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Fill; break;
                    case 7: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.CenterContinuous; break;
                    default: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General; break;
                }
            }
        }

        public dynamic VerticalAlignment
        {
            get { return Sheet.XL.Cell(Row1, Col1).Style.Alignment.Vertical; }
            set
            {
                switch (Convert.ToInt32(value))
                {
                    case -4108: Style.Alignment.Vertical = XLAlignmentVerticalValues.Center; break;
                    case -4160: Style.Alignment.Vertical = XLAlignmentVerticalValues.Top; break;
                    case -4130: Style.Alignment.Vertical = XLAlignmentVerticalValues.Justify; break;
                    case -4117: Style.Alignment.Vertical = XLAlignmentVerticalValues.Distributed; break;
                    default: Style.Alignment.Vertical = XLAlignmentVerticalValues.Bottom; break;
                }
            }
        }

        public dynamic WrapText
        {
            get { return Sheet.XL.Cell(Row1, Col1).Style.Alignment.WrapText; }
            set { Style.Alignment.WrapText = Convert.ToBoolean(value); }
        }

        public dynamic ShrinkToFit
        {
            get { return Sheet.XL.Cell(Row1, Col1).Style.Alignment.ShrinkToFit; }
            set { Style.Alignment.ShrinkToFit = Convert.ToBoolean(value); }
        }

        public dynamic AddIndent
        {
            get { return Sheet.XL.Cell(Row1, Col1).Style.Alignment.Indent > 0; }
            set { if (!Convert.ToBoolean(value)) Style.Alignment.Indent = 0; }
        }

        public dynamic Orientation
        {
            get { return Sheet.XL.Cell(Row1, Col1).Style.Alignment.TextRotation; }
            set { Style.Alignment.TextRotation = Convert.ToInt32(value); }
        }

        public dynamic MergeCells
        {
            get { return Sheet.XL.Cell(Row1, Col1).IsMerged(); }
            set { if (Convert.ToBoolean(value)) XL.Merge(); else XL.Unmerge(); }
        }

        public dynamic ColumnWidth
        {
            get { return Sheet.XL.Column(Col1).Width; }
            set { Sheet.XL.Columns(Col1, Col2).Width = Convert.ToDouble(value); }
        }

        public dynamic Hidden
        {
            get { return Kind == RangeKind.Rows ? Sheet.XL.Row(Row1).IsHidden : Sheet.XL.Column(Col1).IsHidden; }
            set
            {
                bool hide = Convert.ToBoolean(value);
                if (Kind == RangeKind.Rows) { if (hide) Sheet.XL.Rows(Row1, Row2).Hide(); else Sheet.XL.Rows(Row1, Row2).Unhide(); }
                else { if (hide) Sheet.XL.Columns(Col1, Col2).Hide(); else Sheet.XL.Columns(Col1, Col2).Unhide(); }
            }
        }

        public object AutoFit()
        {
            if (Kind == RangeKind.Rows) Sheet.XL.Rows(Row1, Row2).AdjustToContents();
            else if (WholeColumns && Col1 == 1 && Col2 == _Worksheet.MaxColumn) Sheet.XL.ColumnsUsed().AdjustToContents();
            else Sheet.XL.Columns(Col1, Col2).AdjustToContents();
            return true;
        }

        public object Insert(object Shift = null, object CopyOrigin = null)
        {
            // Shift and CopyOrigin are ignored and rows are always inserted. An entire-column
            // range therefore gets rows here where Excel would insert columns, and xlShiftToRight
            // is not honoured.
            if (WholeRows) Sheet.XL.Row(Row1).InsertRowsAbove(Row2 - Row1 + 1);
            else XL.InsertRowsAbove(Row2 - Row1 + 1);
            return true;
        }

        public object Delete(object Shift = null)
        {
            if (WholeRows) Sheet.XL.Rows(Row1, Row2).Delete();
            else if (WholeColumns) Sheet.XL.Columns(Col1, Col2).Delete();
            else if (!Missing.Is(Shift) && Convert.ToInt32(Shift) == (int)XlDeleteShiftDirection.xlShiftToLeft) XL.Delete(XLShiftDeletedCells.ShiftCellsLeft);
            else XL.Delete(XLShiftDeletedCells.ShiftCellsUp);
            return true;
        }

        public object Clear()
        {
            XL.Clear();
            return true;
        }

        public object Select()
        {
            Sheet.Activate();
            Application.Selection = this;
            return true;
        }

        /// <summary>With a destination the cells are copied there; without one they wait for PasteSpecial.</summary>
        public object Copy(object Destination = null)
        {
            // The copy goes to an in-process Application.Clipboard, not to the Windows clipboard
            // as it does in Excel.
            if (Missing.Is(Destination)) Application.Clipboard = this;
            else XL.CopyTo(((Range)Destination).Sheet.XL.Cell(((Range)Destination).Row1, ((Range)Destination).Col1));
            return true;
        }

        /// <summary>
        /// Pastes the values of the copied range from this range's top left; a single copied cell
        /// is combined with every cell of this range by the operation (multiply, add, ...).
        /// </summary>
        public object PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll,
            XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone,
            object SkipBlanks = null, object Transpose = null)
        {
            Range source = Application.Clipboard;
            if (source == null) throw new InvalidOperationException("No hay datos copiados.");
            bool single = source.Row1 == source.Row2 && source.Col1 == source.Col2;
            int rows = single ? Row2 - Row1 + 1 : source.Row2 - source.Row1 + 1;
            int cols = single ? Col2 - Col1 + 1 : source.Col2 - source.Col1 + 1;
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < cols; c++)
                {
                    IXLCell from = single ? source.Sheet.XL.Cell(source.Row1, source.Col1) : source.Sheet.XL.Cell(source.Row1 + r, source.Col1 + c);
                    IXLCell to = Sheet.XL.Cell(Row1 + r, Col1 + c);
                    // Cells are pasted as values even with xlPasteAll, so formulas are not carried
                    // over as Excel carries them. Other paste types give values without style, and
                    // Transpose is ignored.
                    object value = ToObject(from, false);
                    if (Missing.Flag(SkipBlanks) && value == null) continue;
                    if (Operation == XlPasteSpecialOperation.xlPasteSpecialOperationNone) { SetCell(to, value); }
                    else Combine(to, value, Operation);
                    if (Paste == XlPasteType.xlPasteAll) to.Style = from.Style;
                }
            return true;
        }

        private static void Combine(IXLCell cell, object operand, XlPasteSpecialOperation operation)
        {
            double current, by = operand == null ? 0 : Convert.ToDouble(operand, CultureInfo.InvariantCulture);
            object own = ToObject(cell, false);
            if (own == null) current = 0;
            else if (own is double d) current = d;
            else if (!double.TryParse(Convert.ToString(own, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out current)) return;
            switch (operation)
            {
                case XlPasteSpecialOperation.xlPasteSpecialOperationAdd: current += by; break;
                case XlPasteSpecialOperation.xlPasteSpecialOperationSubtract: current -= by; break;
                case XlPasteSpecialOperation.xlPasteSpecialOperationMultiply: current *= by; break;
                case XlPasteSpecialOperation.xlPasteSpecialOperationDivide: current /= by; break;
            }
            cell.Value = current;
        }

        public Comment Comment
        {
            get { IXLCell cell = Sheet.XL.Cell(Row1, Col1); return cell.HasComment ? new Comment(cell) : null; }
        }

        public Comment AddComment(object Text = null)
        {
            IXLCell cell = Sheet.XL.Cell(Row1, Col1);
            if (cell.HasComment) throw new InvalidOperationException("La celda ya tiene un comentario.");
            cell.CreateComment().AddText(Missing.Is(Text) ? "" : Convert.ToString(Text));
            return new Comment(cell);
        }

        /// <summary>
        /// Adds a summary row under each group of equal values in column GroupBy (counted from the
        /// range's first column), with SUBTOTAL formulas over the TotalList columns, and a grand
        /// total at the end. The first row of the range is the header.
        /// </summary>
        public object Subtotal(int GroupBy, XlConsolidationFunction Function, object TotalList, object Replace = null,
            object PageBreaks = null, XlSummaryRow SummaryBelowData = XlSummaryRow.xlSummaryBelow)
        {
            // Functions other than average and count fall back to sum (code 9), whereas Excel uses
            // its own SUBTOTAL code for each function. Replace, PageBreaks and SummaryBelowData
            // are ignored, and no outline grouping is made.
            int code = Function == XlConsolidationFunction.xlAverage ? 1 : Function == XlConsolidationFunction.xlCount ? 3 : 9;
            string word = Function == XlConsolidationFunction.xlAverage ? "Promedio" : Function == XlConsolidationFunction.xlCount ? "Cuenta" : "Total";
            int[] columns = TotalList is int[] list ? list : new[] { Convert.ToInt32(TotalList) };
            int groupCol = Col1 + GroupBy - 1;
            int first = Row1 + 1, last = Row2, start = first;
            string current = Sheet.XL.Cell(first, groupCol).GetFormattedString();
            for (int r = first; r <= last + 1; r++)
            {
                string value = r <= last ? Sheet.XL.Cell(r, groupCol).GetFormattedString() : null;
                if (r <= last && value == current) continue;
                Sheet.XL.Row(r).InsertRowsAbove(1);
                Sheet.XL.Cell(r, groupCol).Value = current + " " + word;
                Sheet.XL.Cell(r, groupCol).Style.Font.Bold = true;
                foreach (int col in columns)
                {
                    string letter = XLHelper.GetColumnLetterFromNumber(Col1 + col - 1);
                    Sheet.XL.Cell(r, Col1 + col - 1).FormulaA1 = "SUBTOTAL(" + code + "," + letter + start + ":" + letter + (r - 1) + ")";
                }
                r++;
                last++;
                start = r;
                current = value;
            }
            int total = last + 1;
            Sheet.XL.Cell(total, groupCol).Value = word + " general";
            Sheet.XL.Cell(total, groupCol).Style.Font.Bold = true;
            foreach (int col in columns)
            {
                string letter = XLHelper.GetColumnLetterFromNumber(Col1 + col - 1);
                Sheet.XL.Cell(total, Col1 + col - 1).FormulaA1 = "SUBTOTAL(" + code + "," + letter + first + ":" + letter + last + ")";
            }
            return true;
        }
    }

    /// <summary>Resize[rows, columns]: a range of that size from the same top left cell.</summary>
    public class ResizeAccessor
    {
        private readonly Range range;

        internal ResizeAccessor(Range range)
        {
            this.range = range;
        }

        public Range this[object RowSize, object ColumnSize = null]
        {
            get
            {
                int rows = Missing.Is(RowSize) ? range.Row2 - range.Row1 + 1 : Convert.ToInt32(RowSize);
                int cols = Missing.Is(ColumnSize) ? range.Col2 - range.Col1 + 1 : Convert.ToInt32(ColumnSize);
                return new Range(range.Sheet, range.Row1, range.Col1, range.Row1 + rows - 1, range.Col1 + cols - 1, RangeKind.Cells);
            }
        }
    }
}
