namespace QuabeVex.COBOL.QUADARO.Ide
{
    /// <summary>
    /// Extended events - QuadaRo 5.0.2 API
    /// </summary>
    public interface IMFUEvents3
    {
        /// <summary>
        /// Called when the CSV row is initially opened. The header row will have already been written.
        /// </summary>
        /// <param name="csvFilename">Full path to the file</param>
        /// <param name="csvFileSize">Size of the file on disk at this moment</param>
        /// <param name="csvHeader">The header line you have passed to the framework</param>
        void StartCSVTestCase(string csvFilename, ulong csvFileSize, string csvHeader);

        /// <summary>
        /// Called when the all data held on a row has been processed
        /// </summary>
        /// <param name="currenLineNumber">The current line in the file</param>
        /// <param name="didRowPass">Whether the test on this row passed</param>
        /// <param name="elapsedTimeInMS">Time taken to execute the test in milliseconds</param>
        /// <param name="csvRowData">A string containing all the csv data on that row</param>
        /// <param name="currentFileOffset">The offset into the file for this row</param>
        void EndCSVTestCaseRow(ulong currenLineNumber, bool didRowPass, ulong elapsedTimeInMS, string csvRowData, ulong currentFileOffset);
    }
}
