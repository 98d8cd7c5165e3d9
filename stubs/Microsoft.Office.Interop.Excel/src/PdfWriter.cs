// Stand-in for Microsoft.Office.Interop.Excel: Excel's PDF export, in its plainest form. Each
// worksheet is printed as the displayed text of its used cells, in Helvetica, column after column,
// on letter pages (landscape when the sheet's page setup asks for it).
using System.Collections.Generic;
using System.IO;
using System.Text;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    internal static class PdfWriter
    {
        private const double FontSize = 8, LineHeight = 11, Margin = 36;

        public static void Write(string file, IEnumerable<Worksheet> sheets)
        {
            var pages = new List<string>();
            var sizes = new List<double[]>();
            foreach (Worksheet sheet in sheets)
            {
                bool landscape = sheet.PageSetup.Orientation == XlPageOrientation.xlLandscape;
                double width = landscape ? 792 : 612, height = landscape ? 612 : 792;
                IXLRange used = sheet.XL.RangeUsed();
                var content = new StringBuilder();
                double y = height - Margin;
                if (used != null)
                {
                    int lastRow = used.RangeAddress.LastAddress.RowNumber, lastCol = used.RangeAddress.LastAddress.ColumnNumber;
                    // Every row from 1 to the last used row is printed, hidden rows included,
                    // whereas Excel leaves hidden rows out of its PDF export.
                    for (int r = 1; r <= lastRow; r++)
                    {
                        if (y < Margin)
                        {
                            pages.Add(content.ToString());
                            sizes.Add(new[] { width, height });
                            content.Clear();
                            y = height - Margin;
                        }
                        double x = Margin;
                        // Columns past the right margin are dropped, whereas Excel prints them on
                        // further pages. Cell formatting, borders and pictures are not drawn
                        // either, unlike Excel.
                        for (int c = 1; c <= lastCol && x < width - Margin; c++)
                        {
                            if (sheet.XL.Column(c).IsHidden) continue;
                            string text = sheet.XL.Cell(r, c).GetFormattedString();
                            if (text.Length > 0)
                                content.AppendFormat(System.Globalization.CultureInfo.InvariantCulture,
                                    "BT /F1 {0} Tf {1:0.##} {2:0.##} Td ({3}) Tj ET\n", FontSize, x, y, Escape(text));
                            x += System.Math.Max(sheet.XL.Column(c).Width, 4) * FontSize * 0.6 + 6;
                        }
                        y -= LineHeight;
                    }
                }
                pages.Add(content.ToString());
                sizes.Add(new[] { width, height });
            }

            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content for each page.
            var objects = new List<string>();
            var kids = new StringBuilder();
            for (int i = 0; i < pages.Count; i++) kids.Append(4 + 2 * i).Append(" 0 R ");
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>",
                    sizes[i][0], sizes[i][1], 5 + 2 * i));
                objects.Add("<< /Length " + Encoding.GetEncoding(1252).GetByteCount(pages[i]) + " >>\nstream\n" + pages[i] + "endstream");
            }

            Encoding ansi = Encoding.GetEncoding(1252);
            using (var stream = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                var offsets = new List<long>();
                WriteText(stream, ansi, "%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(stream.Position);
                    WriteText(stream, ansi, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = stream.Position;
                var table = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long offset in offsets) table.Append(offset.ToString("0000000000")).Append(" 00000 n \n");
                table.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                WriteText(stream, ansi, table.ToString());
            }
        }

        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", " ").Replace("\n", " ");
        }

        private static void WriteText(Stream stream, Encoding encoding, string text)
        {
            byte[] bytes = encoding.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
