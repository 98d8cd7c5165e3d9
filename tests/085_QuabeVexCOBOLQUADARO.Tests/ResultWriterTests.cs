/*
 * Fills the shared external item MFU-TEST-RESULTS by hand, setting its run-level fields and two
 * test entries, one passed and one failed. Each test then CALLs a writer through the run unit and
 * reads back the file it left in OutDir. The area is fetched through GetExternalData with the
 * writer's own instance, and it is filled before the writer is called. Every test sets
 * MFURUN_OUTDIR, then creates and deletes the same folder; xUnit runs the tests of one class one
 * after another, so they do not overlap.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using QuabeVex.COBOL.RuntimeServices;
using Xunit;

// Job: write the result formats. The results area holds one passed and one failed test, as the
// runner leaves it; each writer is CALLed through the run unit and its file is read back.
public class ResultWriterTests
{
    // The writers name their files "$MFURUN_OUTDIR/...", the results folder the command line sets.
    static readonly string OutDir = Path.Combine(Path.GetTempPath(), "mfuresults_" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Every value goes in at a fixed offset from i, the start of the area. The two entries then go
    /// in through SetTest, with run state '2' for MFUT-ADD, which the junit test reads as passed,
    /// and '3' for MFUT-SUB.
    /// </summary>
    static void FillResults(byte[] b, int i)
    {
        BitConverter.GetBytes(4).CopyTo(b, i);
        BitConverter.GetBytes(8566).CopyTo(b, i + 4);
        BitConverter.GetBytes(2).CopyTo(b, i + 8466);
        // Space-fills the 128 bytes before copying, so buildhost reads as a padded field rather
        // than text followed by leftover bytes.
        for (int k = 4971; k < 4971 + 128; k++) b[i + k] = 32;
        Encoding.ASCII.GetBytes("buildhost").CopyTo(b, i + 4971);
        for (int k = 6410; k < 6410 + 128; k++) b[i + k] = 32;
        b[i + 8014] = (byte)'u';
        SetTest(b, i, 0, "MFUT-ADD", '2', "", 1500d);
        SetTest(b, i, 1, "MFUT-SUB", '3', "expected 4 got 5", 250d);
    }

    static void SetTest(byte[] b, int area, int n, string name, char runState, string message, double ms)
    {
        // Entry n starts n * 77336 bytes after the area, and its fields begin 8566 bytes into
        // that; entry 1's name, for example, goes at area + 77336 + 8589. The whole entry is
        // space-filled first, so short text reads as padded, and binary Int32 and double fields
        // are then written over it.
        int row = area + n * 77336;
        for (int k = 8566; k < 8566 + 77336; k++) b[row + k] = 32;
        b[row + 8571] = (byte)runState;
        // The active state. The escape test later sets it to '4' to turn a failure into an error.
        b[row + 8572] = (byte)'2';
        Encoding.ASCII.GetBytes(name).CopyTo(b, row + 8589);
        BitConverter.GetBytes(name.Length).CopyTo(b, row + 8669);
        BitConverter.GetBytes(0).CopyTo(b, row + 8757);
        // Its output, error and trace files, which the run left empty.
        foreach (int field in new[] { 8837, 9096, 9355 })
        {
            // Each file is named after the test and the field's offset, such as MFUT-ADD.8837, and
            // is created empty in OutDir, so OutDir must exist before FillResults runs.
            string file = name + "." + field;
            File.WriteAllText(Path.Combine(OutDir, file), "");
            Encoding.ASCII.GetBytes(file).CopyTo(b, row + field);
        }
        Encoding.ASCII.GetBytes("2026-12-13T15:00:00").CopyTo(b, row + 85084);
        // The message is also stored here with its Int32 length, the same pair ManagedRunnerTests
        // reads back.
        Encoding.ASCII.GetBytes(message).CopyTo(b, row + 84245);
        BitConverter.GetBytes(message.Length).CopyTo(b, row + 84570);
        // The failure text (76241), its length (76237) and its line count (84241).
        Encoding.ASCII.GetBytes(message).CopyTo(b, row + 76241);
        BitConverter.GetBytes(message.Length).CopyTo(b, row + 76237);
        // One line when there is a message, none when it is empty.
        BitConverter.GetBytes(message.Length == 0 ? 0 : 1).CopyTo(b, row + 84241);
        // Duration in milliseconds as a double: 1500 comes out in the junit report as
        // time="1.5000".
        BitConverter.GetBytes(ms).CopyTo(b, row + 85198);
    }

    [Fact]
    public void JUnitWriter_WritesOneReportPerTestWithTheFailure()
    {
        // The folder and the variable have to be in place before FillResults, because SetTest
        // writes files there.
        Directory.CreateDirectory(OutDir);
        Environment.SetEnvironmentVariable("MFURUN_OUTDIR", OutDir);
        using (RunUnit runUnit = new RunUnit())
        using (runUnit.Enter())
        {
            var writer = (QuabeVex.COBOL.Program.IObjectControl)runUnit.GetInstance(typeof(QuabeVex.COBOL.QUADARO.@internal.quadaro_junit_results), true);
            var area = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, writer);
            FillResults(area.Bytes, area.Index);
            var all = new QuabeVex.COBOL.Program.Reference(area.Bytes, area.Index, 79365058);
            // The second argument picks the entry: 1 writes TEST-MFUT-ADD.xml and 2 writes
            // TEST-MFUT-SUB.xml.
            runUnit.Call("quadaro_junit_result", all, 1UL);
            runUnit.Call("quadaro_junit_result", all, 2UL);
        }

        string passed = File.ReadAllText(Path.Combine(OutDir, "TEST-MFUT-ADD.xml"));
        string failed = File.ReadAllText(Path.Combine(OutDir, "TEST-MFUT-SUB.xml"));
        // Counts are written three digits wide, and the testcase tag has two spaces before
        // classname; the asserts match these exact strings.
        Assert.Contains("<testsuite tests=\"001\" failures=\"000\"", passed);
        Assert.Contains("<testcase name=\"MFUT-ADD\"  classname=\"MFUT-ADD\"", passed);
        Assert.Contains("time=\"1.5000\"", passed);
        Assert.Contains("failures=\"001\"", failed);
        Assert.Contains("<testcase name=\"MFUT-SUB\"", failed);
        Assert.Contains("<failure message=\"expected 4 got 5\"", failed);
        Assert.Contains("</testsuite>", failed);
        Directory.Delete(OutDir, true);
    }

    [Fact]
    public void JUnitWriter_EscapesAnErrorMessageInItsAttribute()
    {
        Directory.CreateDirectory(OutDir);
        Environment.SetEnvironmentVariable("MFURUN_OUTDIR", OutDir);
        using (RunUnit runUnit = new RunUnit())
        using (runUnit.Enter())
        {
            var writer = (QuabeVex.COBOL.Program.IObjectControl)runUnit.GetInstance(typeof(QuabeVex.COBOL.QUADARO.@internal.quadaro_junit_results), true);
            var area = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, writer);
            FillResults(area.Bytes, area.Index);
            // Entry 1 is rewritten with quotes and angle brackets in its message, and its active
            // state is then set to '4', which makes the writer emit an error element instead of a
            // failure.
            SetTest(area.Bytes, area.Index, 1, "MFUT-SUB", '3', "expected \"4\" got <5>", 250d);
            area.Bytes[area.Index + 77336 + 8572] = (byte)'4';
            runUnit.Call("quadaro_junit_result", new QuabeVex.COBOL.Program.Reference(area.Bytes, area.Index, 79365058), 2UL);
        }

        string errored = File.ReadAllText(Path.Combine(OutDir, "TEST-MFUT-SUB.xml"));
        // Each special character must become its entity: a double quote as &quot;, < as &lt; and >
        // as &gt;.
        Assert.Contains("<error type=\"error\" message=\"expected &quot;4&quot; got &lt;5&gt;\">", errored);
        Directory.Delete(OutDir, true);
    }
    [Fact]
    public void TrxWriter_CountsAsExecutedTheTestsLessThoseNotRun()
    {
        Directory.CreateDirectory(OutDir);
        Environment.SetEnvironmentVariable("MFURUN_OUTDIR", OutDir);
        using (RunUnit runUnit = new RunUnit())
        using (runUnit.Enter())
        {
            var trx = (QuabeVex.COBOL.QUADARO.@internal.quadaro_trx_results)runUnit.GetInstance(typeof(QuabeVex.COBOL.QUADARO.@internal.quadaro_trx_results), true);
            var area = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, trx);
            FillResults(area.Bytes, area.Index);
            // The trx file is named from this text, so FIX.dll gives FIX.trx; the 7 written after
            // it is the length of FIX.dll.
            Encoding.ASCII.GetBytes("FIX.dll").CopyTo(area.Bytes, area.Index + 5609);
            BitConverter.GetBytes(7).CopyTo(area.Bytes, area.Index + 5864);
            // Two tests in the run, one of them not run.
            BitConverter.GetBytes(2L).CopyTo(area.Bytes, area.Index + 8494);
            BitConverter.GetBytes(1L).CopyTo(area.Bytes, area.Index + 8510);
            // The lengths the runner clears when it loads a test (the trx writer reads them all).
            foreach (int field in new[] { 8753, 9822, 9954, 10982, 10986, 12018, 12022, 12158, 12162, 12296, 75789, 85210, 85346, 85729, 85813, 85897 })
                for (int n = 0; n < 2; n++) BitConverter.GetBytes(0).CopyTo(area.Bytes, area.Index + n * 77336 + field);
            var all = new QuabeVex.COBOL.Program.Reference(area.Bytes, area.Index, 79365058);
            // prepare has to run first; aob then writes the file and must return 0.
            trx.quadaro_trx_prepare(all);
            Assert.Equal(0, trx.aob(all));
        }

        var counters = System.Xml.Linq.XDocument.Load(Path.Combine(OutDir, "FIX.trx")).Descendants().First(e => e.Name.LocalName == "Counters");
        // total comes from the 2 written above, and executed is total less the one not run: 2 - 1
        // = 1.
        Assert.Equal("2", (string)counters.Attribute("total"));
        Assert.Equal("1", (string)counters.Attribute("executed"));
        Directory.Delete(OutDir, true);
    }
}
