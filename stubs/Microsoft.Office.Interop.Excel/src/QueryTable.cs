// Stand-in for Microsoft.Office.Interop.Excel: text query tables of a worksheet. Refresh reads the
// text file named by the "TEXT;" connection into the sheet.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class QueryTables
    {
        private readonly Worksheet sheet;
        internal readonly List<QueryTable> List = new List<QueryTable>();

        internal QueryTables(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public int Count { get { return List.Count; } }

        public QueryTable this[object Index]
        {
            get { return List[Convert.ToInt32(Index) - 1]; }
        }

        public QueryTable Add(object Connection, Range Destination, object Sql = null)
        {
            string connection = Convert.ToString(Connection);
            // Only "TEXT;" connections work here, whereas Excel's QueryTables.Add also accepts
            // ODBC, OLEDB and URL connections.
            if (!connection.StartsWith("TEXT;", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Solo se admiten consultas de texto.");
            var qt = new QueryTable(this, connection.Substring(5).Trim().Trim('"'), Destination);
            List.Add(qt);
            return qt;
        }
    }

    public class QueryTable
    {
        private readonly QueryTables owner;
        private readonly string path;
        private readonly Range destination;

        internal QueryTable(QueryTables owner, string path, Range destination)
        {
            this.owner = owner;
            this.path = path;
            this.destination = destination;
        }

        public XlTextParsingType TextFileParseType { get; set; } = XlTextParsingType.xlDelimited;
        public XlTextQualifier TextFileTextQualifier { get; set; } = XlTextQualifier.xlTextQualifierDoubleQuote;
        public bool TextFileConsecutiveDelimiter { get; set; }
        public bool TextFileTabDelimiter { get; set; } = true;
        public bool TextFileSemicolonDelimiter { get; set; }
        public bool TextFileCommaDelimiter { get; set; }
        public bool TextFileSpaceDelimiter { get; set; }
        public string TextFileOtherDelimiter { get; set; }
        public int TextFileStartRow { get; set; } = 1;
        public string TextFileDecimalSeparator { get; set; } = ".";
        public string TextFileThousandsSeparator { get; set; } = ",";
        public bool TextFileTrailingMinusNumbers { get; set; }
        public bool AdjustColumnWidth { get; set; } = true;
        public bool PreserveFormatting { get; set; }
        public XlCellInsertionMode RefreshStyle { get; set; } = XlCellInsertionMode.xlInsertDeleteCells;
        public bool RefreshOnFileOpen { get; set; }
        public bool SaveData { get; set; } = true;

        /// <summary>
        /// BackgroundQuery is ignored and the import always runs at once. TextFileParseType and
        /// RefreshStyle are not passed to the parser, so fixed-width files, which Excel can read,
        /// are not handled as Excel handles them.
        /// </summary>
        public bool Refresh(object BackgroundQuery = null)
        {
            var parser = new TextImport
            {
                StartRow = TextFileStartRow,
                Qualifier = TextFileTextQualifier,
                Consecutive = TextFileConsecutiveDelimiter,
                Tab = TextFileTabDelimiter,
                Semicolon = TextFileSemicolonDelimiter,
                Comma = TextFileCommaDelimiter,
                Space = TextFileSpaceDelimiter,
                Other = TextFileOtherDelimiter,
                DecimalSeparator = TextFileDecimalSeparator,
                ThousandsSeparator = TextFileThousandsSeparator,
                TrailingMinus = TextFileTrailingMinusNumbers
            };
            parser.Fill(path, destination.Sheet.XL, destination.Row1, destination.Col1);
            if (AdjustColumnWidth) destination.Sheet.XL.ColumnsUsed().AdjustToContents();
            return true;
        }

        /// <summary>Removes the query; the data it brought in stays on the sheet.</summary>
        public void Delete()
        {
            owner.List.Remove(this);
        }
    }
}
