// Stand-in for Microsoft.Office.Interop.Excel: Excel's delimited text import, shared by
// Workbooks.OpenText and QueryTable.Refresh.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    internal class TextImport
    {
        public int StartRow = 1;
        public XlTextQualifier Qualifier = XlTextQualifier.xlTextQualifierDoubleQuote;
        public bool Consecutive, Tab, Semicolon, Comma, Space, TrailingMinus;
        public string Other;
        public string DecimalSeparator = ".";
        public string ThousandsSeparator = ",";

        /// <summary>Writes the file's fields into the sheet from the given cell, one line a row.</summary>
        public void Fill(string file, IXLWorksheet sheet, int row, int column)
        {
            // The file is always decoded as Windows-1252 in this stub, whereas Excel takes the
            // code page from the Origin argument of OpenText.
            string[] lines = File.ReadAllLines(file, Encoding.GetEncoding(1252));
            for (int i = StartRow - 1; i < lines.Length; i++, row++)
            {
                List<string> fields = Split(lines[i]);
                for (int f = 0; f < fields.Count; f++)
                    if (fields[f].Length > 0) sheet.Cell(row, column + f).Value = Convert(fields[f]);
            }
        }

        private bool IsDelimiter(char c)
        {
            return (Tab && c == '\t') || (Semicolon && c == ';') || (Comma && c == ',') || (Space && c == ' ') ||
                   (!string.IsNullOrEmpty(Other) && c == Other[0]);
        }

        private List<string> Split(string line)
        {
            char quote = Qualifier == XlTextQualifier.xlTextQualifierDoubleQuote ? '"' : Qualifier == XlTextQualifier.xlTextQualifierSingleQuote ? '\'' : '\0';
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quote != '\0' && c == quote && (quoted || field.Length == 0))
                {
                    if (quoted && i + 1 < line.Length && line[i + 1] == quote) { field.Append(c); i++; }
                    else quoted = !quoted;
                }
                else if (!quoted && IsDelimiter(c))
                {
                    fields.Add(field.ToString());
                    field.Clear();
                    if (Consecutive) while (i + 1 < line.Length && IsDelimiter(line[i + 1])) i++;
                }
                else field.Append(c);
            }
            fields.Add(field.ToString());
            return fields;
        }

        /// <summary>
        /// A field that reads as a number with the given separators becomes a number, one that reads
        /// as a year-month-day date a date; the rest stays text.
        /// </summary>
        private XLCellValue Convert(string text)
        {
            string s = text.Trim();
            DateTime date;
            // Only year-first dates in these four patterns become dates in this stub, whereas
            // Excel's General column type also recognizes dates written in the system's locale
            // formats.
            if (DateTime.TryParseExact(s, new[] { "yyyy/MM/dd", "yyyy-MM-dd", "yyyy/M/d", "yyyy-M-d" },
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            bool negative = false;
            if (TrailingMinus && s.EndsWith("-") && s.Length > 1) { negative = true; s = s.Substring(0, s.Length - 1); }
            if (!string.IsNullOrEmpty(ThousandsSeparator)) s = s.Replace(ThousandsSeparator, "");
            if (!string.IsNullOrEmpty(DecimalSeparator) && DecimalSeparator != ".") s = s.Replace(DecimalSeparator, ".");
            double number;
            if (s.Length > 0 && double.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent,
                    CultureInfo.InvariantCulture, out number))
                return negative ? -number : number;
            return text;
        }
    }
}
