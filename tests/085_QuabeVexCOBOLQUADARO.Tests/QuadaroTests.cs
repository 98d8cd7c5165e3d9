/*
 * Calls the framework's assertions directly, outside any run unit, and checks the exception each
 * outcome throws; then reads the column names of a CSV data source. Every outcome, including pass
 * and inconclusive, is reported by throwing, so a caller can tell the outcomes apart only by
 * exception type.
 */
using System;
using System.IO;
using QuabeVex.COBOL.QUADARO.Framework;
using QuabeVex.COBOL.QUADARO.Ide;
using Xunit;
using FAssert = QuabeVex.COBOL.QUADARO.Framework.Assert;

public class QuadaroTests
{
    // Job: the assertions a .NET test program calls; a failed check ends the test by throwing.
    [Fact]
    public void AreEqual_PassesOnEqualAndFailsWithBothValues()
    {
        FAssert.AreEqual(7, 7);
        // The message gives the two values in the order passed: 1 != 2.
        var e = Xunit.Assert.Throws<AssertionFailedException>(() => FAssert.AreEqual(1, 2));
        Xunit.Assert.Equal("Expected: <equal> but was: 1 != 2", e.AssertMessage);
    }

    [Fact]
    public void AreEqual_OnDecimalsFailsOnADifferentFraction()
    {
        // 1.5m and 1.50m differ only in scale, and the check treats them as equal.
        FAssert.AreEqual(1.5m, 1.50m);
        Xunit.Assert.Throws<AssertionFailedException>(() => FAssert.AreEqual(1.5m, 1.2m));
    }

    [Theory]
    [InlineData("fail", typeof(AssertionFailedException))]
    [InlineData("pass", typeof(SuccessException))]
    [InlineData("inconclusive", typeof(InconclusiveException))]
    public void Outcomes_AreReportedByTheirException(string outcome, Type expected)
    {
        // The cast on the middle branch gives the conditional a delegate type, since lambdas alone
        // have none.
        Action a = outcome == "fail" ? () => FAssert.Fail("m")
                 : outcome == "pass" ? (Action)(() => FAssert.Pass("m"))
                 : () => FAssert.Inconclusive("m");
        Xunit.Assert.IsType(expected, Record.Exception(a));
    }

    // Job: CSV-driven test data; the header of a csv: data source names the columns.
    [Fact]
    public void CsvHeader_ReadsTheColumnNames()
    {
        string path = Path.Combine(Path.GetTempPath(), "quadaro_cases.csv");
        // The header has spaces around "expected", and the reader returns that name trimmed.
        File.WriteAllText(path, "name, expected ,actual\nt1,1,1\n");
        // The csv: prefix selects the CSV source, and FileName comes back without the prefix.
        MFUCSVHeader header = MFUDataSource.GetCSVHeader("csv:" + path);
        Xunit.Assert.Equal(path, header.FileName);
        Xunit.Assert.Equal(new[] { "name", "expected", "actual" }, header.Headers);
    }

    [Fact]
    public void CsvHeader_MissingFileAndUnknownSource()
    {
        string path = Path.Combine(Path.GetTempPath(), "quadaro_no_such_file.csv");
        // Without the csv: prefix, this .csv path still throws the not-found exception that names
        // it, while cases.txt gives null rather than an exception.
        var e = Xunit.Assert.Throws<QuadaRoCSVFileNotFoundException>(() => MFUDataSource.GetCSVHeader(path));
        Xunit.Assert.Equal(path, e.Filename);
        Xunit.Assert.Null(MFUDataSource.GetCSVHeader("cases.txt"));
    }
}
