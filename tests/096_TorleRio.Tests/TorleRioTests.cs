/*
 * Drives the TorleRio executable end to end. Each test writes Latin-1 input files into a private
 * temporary directory and runs the program under mono with one semicolon-separated argument: the
 * operation, the input path, the output path, then flag groups. It then checks the exit code and
 * the files left behind, reading workbooks back with ClosedXML and failures through the
 * TorleRioError*.txt file found in the same directory, at times parsed as JSON. The constructor
 * creates the directory and Dispose removes it with everything in it, so file-count assertions see
 * only the current test's output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using ClosedXML.Excel;
using Xunit;

namespace TorleRio.Tests
{
    public class TorleRioTests : IDisposable
    {
        /// <summary>
        /// Input files are written in ISO-8859-1 so that the field separator '¾' takes a single
        /// byte in the file; the import output is read back with the same encoding.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");
        /// <summary>
        /// A new GUID per test instance keeps each test's files apart, since xUnit creates a new
        /// instance for every test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "torlerio-" + Guid.NewGuid().ToString("N"));

        public TorleRioTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string PathOf(string name)
        {
            return Path.Combine(dir, name);
        }

        /// <summary>
        /// Runs the program and blocks until it exits, returning its exit code. The whole argument
        /// string is wrapped in one pair of quotes, so the program gets a single argument holding
        /// the ';'-separated fields. A backslash before a quote inside it reaches the program as a
        /// plain quote, which the error-JSON test relies on.
        /// </summary>
        private static int Run(string args)
        {
            // The executable is expected in the same directory the test assembly is loaded from.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TorleRio.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + args + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(start))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void ExportTurnsTheFlatFileIntoAFormattedWorkbook()
        {
            // Four title lines, the column titles, their formats, their comments, then the data;
            // fields are split by '¾'.
            File.WriteAllLines(PathOf("plano0042"), new[]
            {
                "EMPRESA DEMO S.A.", "Informe de ventas", "Enero 2024", "Generado 2024-02-01",
                "Codigo¾Nombre¾Valor", "caracter¾caracter¾numerico", "¾Nombre del articulo¾",
                "A01¾Tornillo¾1500.50", "A02¾Llave inglesa 10\"¾20", "A03¾\"Tubo PVC\" 1/2¾7"
            }, Latin1);

            // The output "salida" has no extension, and the assertions below open "salida.xlsx",
            // so the program adds it; 0 is success here, while 3 and 1 mark the failures tested
            // further down.
            Assert.Equal(0, Run("ExportarInterfase;" + PathOf("plano0042") + ";" + PathOf("salida") + ";S;S"));

            // Four title rows put the column titles on row 5 and the first data line on row 6, so
            // A02 lands on row 7 and A03 on row 8.
            using (var wb = new XLWorkbook(PathOf("salida.xlsx")))
            {
                IXLWorksheet ws = wb.Worksheet(1);
                Assert.Equal("EMPRESA DEMO S.A.", ws.Cell("A1").GetString());
                Assert.True(ws.Cell("A1").IsMerged());
                Assert.Equal("Valor", ws.Cell("C5").GetString());
                // Only the middle comment field is non-empty, so only B5 is expected to carry a
                // comment.
                Assert.Equal("Nombre del articulo", ws.Cell("B5").GetComment().Text);
                Assert.Equal(1500.5, ws.Cell("C6").GetDouble());
                // The "numerico" column gets this number format, with red parentheses for negative
                // values.
                Assert.Equal("##,##0.00_);[Red](##,##0.00)", ws.Cell("C6").Style.NumberFormat.Format);
                // A quote inside a field is kept as text, while quotes opening a field, as in row
                // 8, are dropped, leaving "Tubo PVC 1/2".
                Assert.Equal("Llave inglesa 10\"", ws.Cell("B7").GetString());
                Assert.Equal(20, ws.Cell("C7").GetDouble());
                Assert.Equal("Tubo PVC 1/2", ws.Cell("B8").GetString());
                Assert.Equal(7, ws.Cell("C8").GetDouble());
            }
            // No file starting with "TX" may remain once the process has exited.
            Assert.Empty(Directory.GetFiles(dir, "TX*"));
        }

        [Fact]
        public void ImportTurnsAWorkbookIntoPipeSeparatedText()
        {
            // Builds the input workbook in code: a title in A1, column titles on row 5 and one
            // data row on row 6.
            using (var wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.AddWorksheet("Hoja1");
                ws.Cell("A1").Value = "Titulo";
                ws.Cell("A5").Value = "Codigo";
                ws.Cell("B5").Value = "Valor";
                ws.Cell("A6").Value = "A01";
                ws.Cell("B6").Value = 1500.5;
                wb.SaveAs(PathOf("entrada.xlsx"));
            }

            // Here the first path is the text output and the second the workbook input, the
            // reverse of the export's order.
            Assert.Equal(0, Run("ImportarInterfase;" + PathOf("import0042") + ";" + PathOf("entrada.xlsx") + ";S;S"));

            // The title in A1 does not appear: the output starts with the row-5 titles, joins
            // cells with '|', and writes the double 1500.5 without trailing zeros.
            Assert.Equal(new[] { "Codigo|Valor", "A01|1500.5" }, File.ReadAllLines(PathOf("import0042"), Latin1));
            // The output goes to the exact path given, with no ".txt" added.
            Assert.False(File.Exists(PathOf("import0042.txt")));
        }

        [Fact]
        public void ReportAddsSubtotalsAndAPdf()
        {
            // Directive lines first; the data starts at line 4 (fourth parameter).
            File.WriteAllLines(PathOf("informe0042"), new[]
            {
                "ST!A1:B5,1,SUM,1,1,2", "AG!S,S", "TT!Zona de venta,",
                "Zona;Valor", "Norte;100.5", "Norte;50", "Sur;70", "Sur;30"
            }, Latin1);

            // With three directive lines, the 4 in the flag group makes "Zona;Valor" the header
            // row.
            Assert.Equal(0, Run("GenerarInformes;" + PathOf("informe0042") + ";" + PathOf("informe") + ";S;S,S,N,4,1!2"));

            // With the header on row 1, Norte's rows take 2-3 with its subtotal on row 4, and Sur
            // takes 5-6 with its subtotal on row 7. The grand total on row 8 spans B2:B7 because
            // SUBTOTAL(9, ...) sums while skipping nested SUBTOTAL cells.
            using (var wb = new XLWorkbook(PathOf("informe.xlsx")))
            {
                IXLWorksheet ws = wb.Worksheet("Informe");
                Assert.Equal("Norte Total", ws.Cell("A4").GetString());
                Assert.Equal("SUBTOTAL(9,B2:B3)", ws.Cell("B4").FormulaA1);
                Assert.Equal("SUBTOTAL(9,B5:B6)", ws.Cell("B7").FormulaA1);
                Assert.Equal("SUBTOTAL(9,B2:B7)", ws.Cell("B8").FormulaA1);
                // The "TT!" directive's text becomes the comment on the header cell A1.
                Assert.Equal("Zona de venta", ws.Cell("A1").GetComment().Text);
            }
            // A PDF is written with the same base name as the workbook; every PDF file starts with
            // "%PDF".
            Assert.StartsWith("%PDF", File.ReadAllText(PathOf("informe.pdf")));
            // Unlike the dynamic interface run, the report run deletes its input file.
            Assert.False(File.Exists(PathOf("informe0042")));
        }

        [Fact]
        public void ReportTakesItsSourceCsvAsAnExtraSheet()
        {
            File.WriteAllLines(PathOf("informe0042"), new[] { "AG!S,S", "Zona;Valor", "Norte;100.5" }, Latin1);
            // The ".fue" file with the data file's base name is read as comma-separated data into
            // a sheet named "Fuente".
            File.WriteAllLines(PathOf("informe0042.fue"), new[] { "Codigo,Valor,Fecha", "A01,1500.50,20240105", "A02,20.25,20240106" }, Latin1);

            Assert.Equal(0, Run("GenerarInformes;" + PathOf("informe0042") + ";" + PathOf("informe") + ";S;S,N,N,2,1!2"));

            using (var wb = new XLWorkbook(PathOf("informe.xlsx")))
            {
                IXLWorksheet ws = wb.Worksheet("Fuente");
                // The source sheet's header row is frozen, with the split after row 1.
                Assert.Equal(1, ws.SheetView.SplitRow);
                Assert.Equal(1500.5, ws.Cell("B2").GetDouble());
                // An eight-digit field in this column becomes a date cell rather than a number.
                Assert.Equal(new DateTime(2024, 1, 5), ws.Cell("C2").GetDateTime());
                Assert.Equal("yyyy/mm/dd", ws.Cell("C2").Style.NumberFormat.Format);
            }
        }

        [Fact]
        public void QuotedValuesInTheSourceCsvKeepTheirLeadingZeros()
        {
            File.WriteAllLines(PathOf("informe0042"), new[] { "AG!S,S", "Zona;Valor", "Norte;100.5" }, Latin1);
            // The quoted "00123" must stay text; read as a number it would lose its leading zeros
            // and show 123.
            File.WriteAllLines(PathOf("informe0042.fue"), new[] { "Codigo,Valor", "\"00123\",1500.50" }, Latin1);

            Assert.Equal(0, Run("GenerarInformes;" + PathOf("informe0042") + ";" + PathOf("informe") + ";S;S,N,N,2,1!2"));

            using (var wb = new XLWorkbook(PathOf("informe.xlsx")))
                Assert.Equal("00123", wb.Worksheet("Fuente").Cell("A2").Value.ToString());
        }

        [Fact]
        public void DynamicInterfaceLoadsTheFileIntoAWorkbook()
        {
            File.WriteAllLines(PathOf("dinamica0042"), new[] { "Codigo;Valor", "A01;12.5" }, Latin1);

            // The 1 in the flag group makes the first line, "Codigo;Valor", the header, so the
            // value 12.5 lands in B2.
            Assert.Equal(0, Run("InterfaseDinamica;" + PathOf("dinamica0042") + ";" + PathOf("dinamica") + ";S;S,N,N,1,1!2"));

            using (var wb = new XLWorkbook(PathOf("dinamica.xlsx")))
                Assert.Equal(12.5, wb.Worksheet(1).Cell("B2").GetDouble());
            // Only the workbook and the untouched input may remain, so the run writes no other
            // file to the directory and keeps its input.
            Assert.Equal(new[] { PathOf("dinamica.xlsx"), PathOf("dinamica0042") }, Directory.GetFiles(dir).OrderBy(f => f));
        }

        [Fact]
        public void MissingFlatFileWritesTheErrorFileAndEndsWithThree()
        {
            // The flat file was never written, so the run fails with exit code 3 and names the
            // missing data file.
            Assert.Equal(3, Run("ExportarInterfase;" + PathOf("plano0042") + ";" + PathOf("salida") + ";S;S"));

            // Single() also checks that exactly one error file was written.
            string error = Directory.GetFiles(dir, "TorleRioError*.txt").Single();
            Assert.Contains("El Archivo de datos no existe", File.ReadAllText(error));
        }

        [Fact]
        public void ErrorFileStaysJsonWhenTheMessageHoldsAQuote()
        {
            // In C# this path holds a backslash followed by a quote; inside the quoted
            // command-line argument that pair arrives as a bare quote, so the error message
            // carries a quote character.
            Assert.Equal(3, Run("ExportarInterfase;" + PathOf("plano\\\"0042") + ";" + PathOf("salida") + ";S;S"));

            byte[] error = File.ReadAllBytes(Directory.GetFiles(dir, "TorleRioError*.txt").Single());
            // The bytes are parsed as JSON, so a quote left unescaped in the message would make
            // the read fail; the message element must still end with the path.
            using (XmlDictionaryReader json = JsonReaderWriterFactory.CreateJsonReader(error, XmlDictionaryReaderQuotas.Max))
                Assert.EndsWith(PathOf("plano\"0042"), XElement.Load(json).Element("resultMessage").Value);
        }

        [Fact]
        public void UnknownOperationEndsWithNoEnoughParameters()
        {
            // An operation name the program does not handle ends with exit code 1.
            Assert.Equal(1, Run("Otra;" + PathOf("plano0042") + ";" + PathOf("salida") + ";S;S"));

            Assert.Contains("Opcion no se ha programado", File.ReadAllText(Directory.GetFiles(dir, "TorleRioError*.txt").Single()));
        }

        [Fact]
        public void UnknownOperationErrorFileIsJsonNamingTheOperation()
        {
            Assert.Equal(1, Run("Otra;" + PathOf("plano0042") + ";" + PathOf("salida") + ";S;S"));

            byte[] error = File.ReadAllBytes(Directory.GetFiles(dir, "TorleRioError*.txt").Single());
            // The JSON's resultMessage is the fixed text followed by the operation name exactly as
            // given.
            using (XmlDictionaryReader json = JsonReaderWriterFactory.CreateJsonReader(error, XmlDictionaryReaderQuotas.Max))
                Assert.Equal("Opcion no se ha programado Otra", XElement.Load(json).Element("resultMessage").Value);
        }
    }
}
