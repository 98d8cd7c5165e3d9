/*
 * Checks the IDE-side readers. MFUDiscovery turns .mfu text, from a file or a TextReader, into a
 * fixture of test cases keyed by section name. MFUResultsProcessor turns a saved results file into
 * results keyed by test name. The results file is made as a runner makes it: a results area is
 * filled inside a COBOL run unit, saved with quadaro_save_state, and then read back outside the
 * run unit. SetTest fills one test's row of that area, at a fixed stride per test.
 */
using System;
using System.IO;
using QuabeVex.COBOL.QUADARO.Ide;
using QuabeVex.COBOL.RuntimeServices;
using QuabeVex.COBOL.RuntimeServices.DataTypes;
using Xunit;

// Jobs: the IDE reads a fixture from a .mfu file (MFUDiscovery) and reads back a results file
// (MFUResultsProcessor).
public class IdeApiTests
{
    /// <summary>
    /// The text mixes \n and \r\n line endings and holds a comment and two non-test sections. Only
    /// the two MFUTEST sections become test cases, and 5s reads as 5000 ms.
    /// </summary>
    const string Mfu = "[config]\n# written for the tests\n[type:Suite]\nid=1\n\n"
        + "[MFUTEST-ADD]\r\ndescription=adds two numbers\r\ntraits=fast\r\ntimeout=5s\r\npriority=3\r\n\r\n"
        + "[MFUTEST-SUB]\nskip=true\nsource_filename=sub.cbl\nsource_lineno=42\n";

    /// <summary>
    /// Each call gives a unique name, and a path that is never written serves as a missing file.
    /// </summary>
    static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), "mfuide_" + Guid.NewGuid().ToString("N") + ext);

    [Fact]
    public void GetFixtureFromMFUFile_ReadsTheTestCasesAndTheirKeys()
    {
        string path = TempFile(".mfu");
        File.WriteAllText(path, Mfu);
        try
        {
            IMFUTestFixture fixture = MFUDiscovery.GetFixtureFromMFUFile(path);
            Assert.True(fixture.IsValid);
            Assert.Equal(path, fixture.MFUFileName);
            Assert.Equal(2, fixture.TestCases.Count);
            IMFUTestCase add = fixture.TestCases["MFUTEST-ADD"];
            Assert.Equal(1UL, add.Id);
            Assert.Equal("adds two numbers", add.Description);
            Assert.Equal("fast", add.Traits);
            Assert.Equal(5000d, add.TimeoutInMS);
            Assert.Equal(3UL, add.Priority);
            Assert.False(add.SkipTest);
            IMFUTestCase sub = fixture.TestCases["MFUTEST-SUB"];
            Assert.True(sub.SkipTest);
            Assert.Equal("sub.cbl", sub.SourceFilename);
            Assert.Equal(42UL, sub.SourceLineNumber);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void GetFixtureFromMFUFile_MissingFileGivesAnInvalidEmptyFixture()
    {
        // A missing file gives an invalid fixture with no test cases rather than an exception.
        IMFUTestFixture fixture = MFUDiscovery.GetFixtureFromMFUFile(TempFile(".mfu"));
        Assert.False(fixture.IsValid);
        Assert.Empty(fixture.TestCases);
    }

    [Fact]
    public void GetFixtureFromStream_ReadsTheSameText()
    {
        IMFUTestFixture fixture = MFUDiscovery.GetFixtureFromStream(new StringReader(Mfu));
        // The keys come back in the order their sections appear in the text.
        Assert.Equal(new[] { "MFUTEST-ADD", "MFUTEST-SUB" }, new System.Collections.Generic.List<string>(fixture.TestCases.Keys).ToArray());
    }

    [Theory]
    [InlineData("timeout=5s", 5000d)]
    [InlineData("timeout=250ms", 250d)]
    [InlineData("timeout=7", 7d)]
    public void GetFixtureFromStream_TimeoutTakesSecondsOrMilliseconds(string line, double expected)
    {
        IMFUTestFixture fixture = MFUDiscovery.GetFixtureFromStream(new StringReader("[T1]\n" + line + "\n"));
        // 5s gives 5000, 250ms gives 250, and a bare 7 is taken as 7 milliseconds.
        Assert.Equal(expected, fixture.TestCases["T1"].TimeoutInMS);
    }

    [Fact]
    public void GetTestResultsFromResultsFile_ReadsBackWhatTheStateWriterWrote()
    {
        string path = TempFile(".res");
        try
        {
            // The runner's results area with one passed and one failed test, saved by
            // quadaro_save_state as the runner saves it.
            using (RunUnit runUnit = new RunUnit())
            using (runUnit.Enter())
            {
                // The area is found through this program instance by name and size, and it is the
                // area that quadaro_save_state saves.
                var writer = (QuabeVex.COBOL.Program.IObjectControl)runUnit.GetInstance(typeof(QuabeVex.COBOL.QUADARO.@internal.quadaro_stateman), true);
                var area = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, writer);
                byte[] b = area.Bytes;
                int i = area.Index;
                BitConverter.GetBytes(4).CopyTo(b, i);
                BitConverter.GetBytes(8566).CopyTo(b, i + 4);
                BitConverter.GetBytes(2).CopyTo(b, i + 8466);
                // Row 0 gets state '2' and row 1 gets state '3'; below they read back as Passed
                // and Failed.
                SetTest(b, i, 0, "MFUTEST-ADD", '2', "");
                SetTest(b, i, 1, "MFUTEST-SUB", '3', "expected 4, got 5");
                // Row 1's time (offset 77336 + 85198) is written after SetTest, because SetTest
                // zeroes it. It reads back as 12.5 ms for MFUTEST-SUB.
                BitConverter.GetBytes(12.5d).CopyTo(b, i + 77336 + 85198);
                Alphanumeric name = new Alphanumeric(255, path);
                // The file name goes in a 255-character field, and 0 is the expected return of the
                // save.
                Assert.Equal(0, runUnit.Call("quadaro_save_state", name.Reference));
            }

            // The results are read without a run unit, from the saved file alone.
            var results = MFUResultsProcessor.GetTestResultsFromResultsFile(path);
            Assert.Equal(2, results.Count);
            Assert.Equal(MFURunState.Passed, results["MFUTEST-ADD"].FinalState);
            Assert.Equal(MFUActiveState.Completed, results["MFUTEST-ADD"].ActiveState);
            MFUTestResult sub = results["MFUTEST-SUB"];
            Assert.Equal(MFURunState.Failed, sub.FinalState);
            Assert.Equal("expected 4, got 5", sub.FailureMessage);
            Assert.Equal("", sub.ErrorMessage);
            Assert.Equal(12.5d, sub.TimetakenInMS);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void GetTestResultsFromResultsFile_MissingFileRaisesInternalException()
    {
        // Unlike discovery, a missing results file raises QuadaRoInternalException.
        Assert.Throws<QuadaRoInternalException>(() => MFUResultsProcessor.GetTestResultsFromResultsFile(TempFile(".res")));
    }

    /// <summary>
    /// Row n starts n * 77336 bytes after the area start, so n = 1 puts the state byte at area +
    /// 77336 + 8571. The row's 77336 bytes from offset 8566 are first set to spaces. Then the
    /// state, the name with its length, the message with its length and a zero time are written.
    /// </summary>
    static void SetTest(byte[] b, int area, int n, string name, char runState, string message)
    {
        int row = area + n * 77336;
        for (int k = 8566; k < 8566 + 77336; k++) b[row + k] = 32;
        b[row + 8571] = (byte)runState;
        b[row + 8572] = (byte)'2';
        System.Text.Encoding.ASCII.GetBytes(name).CopyTo(b, row + 8589);
        BitConverter.GetBytes(name.Length).CopyTo(b, row + 8669);
        BitConverter.GetBytes(0).CopyTo(b, row + 9610);
        System.Text.Encoding.ASCII.GetBytes(message).CopyTo(b, row + 84245);
        BitConverter.GetBytes(message.Length).CopyTo(b, row + 84570);
        BitConverter.GetBytes(0d).CopyTo(b, row + 85198);
    }
}
