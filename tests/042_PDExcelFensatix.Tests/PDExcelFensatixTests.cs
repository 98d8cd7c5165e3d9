/*
 * Runs the built converter under mono on workbooks written with ClosedXML and checks its exit
 * code, the CSV it leaves beside the source, and which workbooks remain afterwards. Each test gets
 * its own temporary folder from the constructor, and Dispose deletes that folder with everything
 * in it. Run waits for the converter to exit and returns its exit code, so every assertion on
 * output files comes after the run has finished.
 */
using System;
using System.Diagnostics;
using System.IO;
using ClosedXML.Excel;
using Xunit;

namespace PDExcelFensatix.Tests
{
    public class PDExcelFensatixTests : IDisposable
    {
        /// <summary>
        /// A random name keeps the folders of different tests apart, since xUnit makes a new
        /// instance, and so a new folder, for each test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pdexcel-" + Guid.NewGuid().ToString("N"));

        public PDExcelFensatixTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static int Run(string args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PDExcelFensatix.exe");
            // The exe path is quoted so a base directory with spaces stays one argument; args is
            // passed as given, so callers quote their own paths.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false };
            using (Process p = Process.Start(start))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void WorkbookBecomesCsvOfTheRowsUnderTheHeader()
        {
            string book = Path.Combine(dir, "ventas.xlsx");
            using (var wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.AddWorksheet("Ventas");
                // Only rows 7 and 8 appear in the expected CSV: the title in row 1 and the
                // "Codigo" header in row 6 are left out.
                ws.Cell(1, 1).Value = "EMPRESA DEMO";
                ws.Cell(6, 1).Value = "Codigo";
                ws.Cell(7, 1).Value = "A01";
                ws.Cell(7, 2).Value = "Tornillo, grande";
                ws.Cell(7, 3).Value = 1500.5;
                ws.Cell(8, 1).Value = "A02";
                ws.Cell(8, 2).Value = "Tuerca";
                ws.Cell(8, 3).Value = 20;
                wb.SaveAs(book);
            }

            Assert.Equal(0, Run("\"" + book + "\""));

            // The description holding a comma is quoted, and the numbers keep their written form,
            // 1500.5 and 20.
            Assert.Equal(new[] { "A01,\"Tornillo, grande\",1500.5", "A02,Tuerca,20" }, File.ReadAllLines(Path.Combine(dir, "ventas.csv")));
            // Neither "ventas1.xlsx" nor "ventas1.csv" may be left in the folder after the run.
            Assert.False(File.Exists(Path.Combine(dir, "ventas1.xlsx")));
            Assert.False(File.Exists(Path.Combine(dir, "ventas1.csv")));
        }

        [Fact]
        public void EverySheetsRowsFollowOneAnother()
        {
            string book = Path.Combine(dir, "meses.xlsx");
            using (var wb = new XLWorkbook())
            {
                IXLWorksheet ene = wb.AddWorksheet("Ene");
                ene.Cell(1, 1).Value = "EMPRESA DEMO";
                ene.Cell(7, 1).Value = "A01";
                ene.Cell(8, 1).Value = "A02";
                IXLWorksheet feb = wb.AddWorksheet("Feb");
                feb.Cell(1, 1).Value = "EMPRESA DEMO";
                feb.Cell(7, 1).Value = "B01";
                // The third sheet has no cells and adds no line to the CSV.
                wb.AddWorksheet("Vacia");
                wb.SaveAs(book);
            }

            Assert.Equal(0, Run("\"" + book + "\""));

            // Lines follow the sheets in workbook order: both rows of the first sheet, then the
            // row of the second.
            Assert.Equal(new[] { "A01", "A02", "B01" }, File.ReadAllLines(Path.Combine(dir, "meses.csv")));
        }

        // With a dot inside the source's name, the intermediate workbook is the one removed, and a
        // workbook that shares the name up to that dot is kept.
        [Fact]
        public void DottedNameRemovesTheIntermediateWorkbookOnly()
        {
            string book = Path.Combine(dir, "ventas.2024.xlsx");
            string other = Path.Combine(dir, "ventas.xlsx");
            foreach (string file in new[] { book, other })
            {
                using (var wb = new XLWorkbook())
                {
                    wb.AddWorksheet("Ventas").Cell(7, 1).Value = "A01";
                    wb.SaveAs(file);
                }
            }

            Assert.Equal(0, Run("\"" + book + "\""));

            Assert.Equal(new[] { "A01" }, File.ReadAllLines(Path.Combine(dir, "ventas.2024.csv")));
            Assert.True(File.Exists(other));
            // The intermediate name is the source name up to its last dot plus "1": "ventas.2024"
            // becomes "ventas.20241.xlsx", which is gone, while "ventas.xlsx" is kept.
            Assert.False(File.Exists(Path.Combine(dir, "ventas.20241.xlsx")));
        }

        [Theory]
        [InlineData("")]
        [InlineData("no-existe.xlsx")]
        public void MissingArgumentOrFileEndsWithOne(string args)
        {
            // Both an empty argument string and a file that does not exist give exit code 1.
            Assert.Equal(1, Run(args));
        }
    }
}
