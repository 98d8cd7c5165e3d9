namespace QuabeVex.COBOL.QUADARO.Ide
{
    /// <summary>
    /// File assets which QuadaRo is capable of producing and might need collecting
    /// on failure of a test
    /// </summary>
    public enum FileAsset
    {
        /// <summary>
        /// System standard output
        /// </summary>
        SysOut = 1,
        /// <summary>
        /// System standard error
        /// </summary>
        SysErr = 2,
        /// <summary>
        /// Stack trace file
        /// </summary>
        StackTrace = 3,
        /// <summary>
        /// Core file
        /// </summary>
        CoreFile = 4,
        /// <summary>
        /// Debug file
        /// </summary>
        WinDebugLog = 5
    }

    /// <summary>
    /// Interface for notifying of events in an QuadaRo run.
    /// 
    /// These methods will be called during the test run to allow monitoring of the test process.
    /// </summary>
    public interface IMFUEvents
    {
        /// <summary>
        /// Called whenever a fixture begins
        /// </summary>
        /// <param name="fixture">A reference to the fixture about to begin</param>
        /// <param name="currentFixtureId">The index of the current fixture being run</param>
        /// <param name="maxNumberOfFixtures">The total number of fixtures in this test run</param>
        void StartFixture(IMFUTestFixture fixture, ulong currentFixtureId, ulong maxNumberOfFixtures);

        /// <summary>
        /// Called when the test run has completed with information about the results of the test run
        /// </summary>
        /// <param name="testSuite">Information on the test run</param>
        void EndTestRun(MFUEndTestRunData testSuite);

        /// <summary>
        /// Called whenever a fixture ends
        /// </summary>
        /// <param name="fixture">The fixture which just ended</param>
        /// <param name="currentFixtureId">The index of the fixture which just ended</param>
        /// <param name="maxNumberOfFixtures">The total number of fixtures in this test run</param>
        void EndFixture(IMFUTestFixture fixture, ulong currentFixtureId, ulong maxNumberOfFixtures);

        /// <summary>
        /// Called whenever a message needs to be logged. Each test case has its own log file, this method 
        /// can be used to store the message that goes to that logfile.
        /// </summary>
        /// <param name="testCase">The test case this message applies to</param>
        /// <param name="message">The message</param>
        void LogMessage(IMFUTestCase testCase, string message);

        /// <summary>
        /// Called immediately before a test case is prepared. QuadaRo doesn't prepare tests up front.
        /// The setup methods etc haven't been called at this point.
        /// </summary>
        /// <param name="testCase">The test case about to be prepared</param>
        void PrepareTestCase(IMFUTestCase testCase);

        /// <summary>
        /// Called when a test case is whilst it:
        /// * last test case ended successfully
        /// * teardown passed
        /// * setup for this test case passed
        /// </summary>
        /// <param name="testCase">The test case about to be started</param>
        void StartTestCase(IMFUTestCase testCase);

        /// <summary>
        /// This method is called when the test case has completed in all respects.
        /// </summary>
        /// <param name="testCase">The test case with completed</param>
        /// <param name="runState">Active state of the current run.</param>
        /// <param name="state">Active state of the test case</param>
        /// <param name="errorMessage">Empty if no error message or string describing the error</param>
        void EndTestCase(IMFUTestCase testCase, MFURunState runState, MFUActiveState state, string errorMessage);

        /// <summary>
        /// Called if failure is triggered for a test case using the standard downlevel QuadaRo API of quadaro_fail(...)
        /// </summary>
        /// <param name="testCase">The test case which just failed</param>
        /// <param name="msg">The message given</param>
        void FailMessage(IMFUTestCase testCase, string msg);

        /// <summary>
        /// Informs about a removeable file asset which has been created as a result of this test (ad-hoc log files, etc)
        /// </summary>
        /// <param name="testCase">The test case which created the asset</param>
        /// <param name="assetType">The type of asset it is</param>
        /// <param name="filename">The filename of the asset itself</param>
        void TestCaseFileAsset(IMFUTestCase testCase, FileAsset assetType, string filename);
    }
}
