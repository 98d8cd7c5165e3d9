// Stand-in for Microsoft.Office.Interop.Excel: font, fill, border and comment objects of a range,
// set on the ClosedXML style of its cells.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Excel's default palette: ColorIndex 1 to 56 as RGB.</summary>
    internal static class Palette
    {
        private static readonly int[] Colors =
        {
            0x000000, 0xFFFFFF, 0xFF0000, 0x00FF00, 0x0000FF, 0xFFFF00, 0xFF00FF, 0x00FFFF, 0x800000, 0x008000,
            0x000080, 0x808000, 0x800080, 0x008080, 0xC0C0C0, 0x808080, 0x9999FF, 0x993366, 0xFFFFCC, 0xCCFFFF,
            0x660066, 0xFF8080, 0x0066CC, 0xCCCCFF, 0x000080, 0xFF00FF, 0xFFFF00, 0x00FFFF, 0x800080, 0x800000,
            0x008080, 0x0000FF, 0x00CCFF, 0xCCFFFF, 0xCCFFCC, 0xFFFF99, 0x99CCFF, 0xFF99CC, 0xCC99FF, 0xFFCC99,
            0x3366FF, 0x33CCCC, 0x99CC00, 0xFFCC00, 0xFF9900, 0xFF6600, 0x666699, 0x969696, 0x003366, 0x339966,
            0x003300, 0x333300, 0x993300, 0x993366, 0x333399, 0x333333
        };

        public static XLColor Get(object index)
        {
            int i = Convert.ToInt32(index);
            if (i < 1 || i > Colors.Length) return null;
            return XLColor.FromArgb(Colors[i - 1]);
        }

        /// <summary>Excel colours are BGR numbers.</summary>
        public static XLColor FromBgr(object color)
        {
            int bgr = Convert.ToInt32(color);
            return XLColor.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF);
        }
    }

    public class Font
    {
        private readonly Range range;
        private string name = "Calibri";
        private double size = 11;
        private bool bold, italic, strike;
        private object underline = XlUnderlineStyle.xlUnderlineStyleNone, colorIndex = XlColorIndex.xlColorIndexAutomatic;

        /// <summary>A font of a range writes through to its cells; one of a named style only keeps its values.</summary>
        internal Font(Range range)
        {
            this.range = range;
        }

        private IXLFont Target { get { return range == null ? null : range.Style.Font; } }
        private IXLFont First { get { return range == null ? null : range.Sheet.XL.Cell(range.Row1, range.Col1).Style.Font; } }

        public dynamic Name
        {
            // The value comes from the range's first cell, whereas Excel gives null when the
            // range's cells differ.
            get { return First != null ? First.FontName : name; }
            set { name = Convert.ToString(value); if (Target != null) Target.FontName = name; }
        }

        public dynamic Size
        {
            get { return First != null ? First.FontSize : size; }
            set { size = Convert.ToDouble(value); if (Target != null) Target.FontSize = size; }
        }

        public dynamic Bold
        {
            get { return First != null ? First.Bold : bold; }
            set { bold = Convert.ToBoolean(value); if (Target != null) Target.Bold = bold; }
        }

        public dynamic Italic
        {
            get { return First != null ? First.Italic : italic; }
            set { italic = Convert.ToBoolean(value); if (Target != null) Target.Italic = italic; }
        }

        public dynamic Strikethrough
        {
            get { return First != null ? First.Strikethrough : strike; }
            set { strike = Convert.ToBoolean(value); if (Target != null) Target.Strikethrough = strike; }
        }

        public dynamic Underline
        {
            get { return underline; }
            set
            {
                // Any style but none sets a single underline, so a double one is lost. The getter
                // gives the last value set, not the cells' own.
                underline = value;
                if (Target != null)
                    Target.Underline = Convert.ToInt32(value) == (int)XlUnderlineStyle.xlUnderlineStyleNone ? XLFontUnderlineValues.None : XLFontUnderlineValues.Single;
            }
        }

        public dynamic ColorIndex
        {
            get { return colorIndex; }
            set
            {
                colorIndex = value;
                // Any index outside 1 to 56, xlColorIndexAutomatic included, gives black here,
                // whereas Excel rejects numbers it does not know.
                XLColor color = Palette.Get(value);
                if (Target != null) Target.FontColor = color ?? XLColor.Black;
            }
        }
    }

    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        public dynamic ColorIndex
        {
            // This always gives null, whereas Excel returns the range's colour index.
            get { return null; }
            set
            {
                XLColor color = Palette.Get(value);
                // Any index outside the palette clears the fill, not only xlColorIndexNone.
                if (color == null) range.Style.Fill.PatternType = XLFillPatternValues.None;
                else range.Style.Fill.BackgroundColor = color;
            }
        }
    }

    /// <summary>Setting a colour draws thin lines around and inside every cell of the range.</summary>
    public class Borders
    {
        private readonly Range range;

        internal Borders(Range range)
        {
            this.range = range;
        }

        public dynamic Color
        {
            set
            {
                XLColor color = Palette.FromBgr(value);
                IXLBorder border = range.Style.Border;
                border.OutsideBorder = XLBorderStyleValues.Thin;
                border.InsideBorder = XLBorderStyleValues.Thin;
                border.OutsideBorderColor = color;
                border.InsideBorderColor = color;
            }
        }
    }

    public class Comment
    {
        private readonly IXLCell cell;

        internal Comment(IXLCell cell)
        {
            this.cell = cell;
            Shape = new Shape(cell.GetComment());
        }

        public Shape Shape { get; }

        public bool Visible
        {
            get { return cell.GetComment().Visible; }
            set { cell.GetComment().Visible = value; }
        }

        public void Delete()
        {
            cell.Clear(XLClearOptions.Comments);
        }
    }

    /// <summary>The box of a comment, sized in points.</summary>
    public class Shape
    {
        private readonly IXLComment comment;

        internal Shape(IXLComment comment)
        {
            this.comment = comment;
        }

        public float Width
        {
            get { return (float)(comment.Style.Size.Width * 7.5); }
            set { comment.Style.Size.SetWidth(value / 7.5); }
        }

        public float Height
        {
            get { return (float)(comment.Style.Size.Height * 15); }
            set { comment.Style.Size.SetHeight(value / 15); }
        }
    }
}
