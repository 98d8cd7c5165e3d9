namespace QuabeVex.COBOL.QUADARO.Ide
{
    /// <summary>
    /// An interface for holding information about the result of a test run
    /// </summary>
    public interface IMFUEndTestRunData2
    {
        /// <summary>
        /// Returns the number of tests which were indicated as 'inconclusive'
        /// </summary>
        ulong TestsInconclusive { get; set; }
    }
}
