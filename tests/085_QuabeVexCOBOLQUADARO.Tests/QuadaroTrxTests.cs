/*
 * Runs the launcher with -trx into a fresh folder, discarding console output, then loads the .trx
 * file as XML. It checks the results, the summary counters, and that each result points at a test
 * definition. Every element is looked up in the TeamTest 2010 namespace; without that namespace
 * the lookups find nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using QuabeVex.COBOL.RuntimeServices;
using Xunit;

// Job: the trx (Visual Studio test results) file of a suite run of 068's launcher over the two
// test programs of QuadaroSuitePrograms.cs.
public class QuadaroTrxTests
{
    [Fact]
    public void Trx_NamesBothTestsWithTheirOutcomes()
    {
        string outDir = Path.Combine(Path.GetTempPath(), "mfutrx_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(outDir);
        TextWriter console = Console.Out;
        try
        {
            // The console text is not checked here, so it goes to a throwaway writer.
            Console.SetOut(new StringWriter());
            using (RunUnit runUnit = new RunUnit())
            {
                runUnit.CommandLine = "-trx -outdir:" + outDir + " " + typeof(MFUTADD).Assembly.Location;
                using (runUnit.Enter())
                    runUnit.Call(typeof(quadaro_manmain).Assembly.Location + "!b");
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        string file = Path.Combine(outDir, Path.GetFileNameWithoutExtension(typeof(MFUTADD).Assembly.Location) + ".trx");
        XDocument trx = XDocument.Load(file);
        // The folder can be deleted right after loading, since every check works on the loaded
        // document.
        Directory.Delete(outDir, true);
        XNamespace ns = "http://microsoft.com/schemas/VisualStudio/TeamTest/2010";
        var results = trx.Root.Element(ns + "Results").Elements(ns + "UnitTestResult").ToList();
        // The assertion also fixes result order: MFUT_ADDS first, then MFUT_SUBTRACTS.
        Assert.Equal(new[] { "MFUT_ADDS", "MFUT_SUBTRACTS" }, results.Select(r => (string)r.Attribute("testName")));
        Assert.Equal(new[] { "Passed", "Failed" }, results.Select(r => (string)r.Attribute("outcome")));
        Assert.Contains("expected 5 got 4", results[1].Descendants(ns + "Message").First().Value);
        Assert.Equal("Failed", (string)trx.Root.Element(ns + "ResultSummary").Attribute("outcome"));
        XElement counters = trx.Root.Element(ns + "ResultSummary").Element(ns + "Counters");
        // The counters are attributes of the Counters element: total 2, passed 1, failed 1.
        Assert.Equal(new[] { "2", "1", "1" }, new[] { "total", "passed", "failed" }.Select(a => (string)counters.Attribute(a)));
        // The definitions and the results join on the test's id.
        Assert.Equal(results.Select(r => (string)r.Attribute("testId")),
            trx.Root.Element(ns + "TestDefinitions").Elements(ns + "UnitTest").Select(u => (string)u.Attribute("id")));
    }
}
