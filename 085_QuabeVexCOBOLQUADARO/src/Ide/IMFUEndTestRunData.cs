namespace QuabeVex.COBOL.QUADARO.Ide
{
    /// <summary>
    /// An interface for holding information about the result of a test run
    /// </summary>
    public interface IMFUEndTestRunData
    {
        /// <summary>
        /// Returns the number of fixtures contained in the test run
        /// </summary>
        ulong FixturesRun { get; set; }

        /// <summary>
        /// Returns the total number of tests run during the test run
        /// </summary>
        ulong TestsRun { get; set; }

        /// <summary>
        /// Returns the number of passed tests
        /// </summary>
        ulong TestsPassed { get; set; }

        /// <summary>
        /// Returns the number of tests which failed during the test run
        /// </summary>
        ulong TestsFailed { get; set; }

        /// <summary>
        /// Returns the number of tests which errored with a runtime error
        /// </summary>
        ulong TestsErrored { get; set; }

        /// <summary>
        /// Returns the number of tests which were missing from the test run
        /// </summary>
        ulong TestsMissing { get; set; }

        /// <summary>
        /// Returns the number of tests which were skipped during the test run
        /// </summary>
        ulong TestsSkipped { get; set; }

        /// <summary>
        /// Returns the total execution time of the test run
        /// </summary>
        double TestsTotalTime { get; set; }
    }
}
