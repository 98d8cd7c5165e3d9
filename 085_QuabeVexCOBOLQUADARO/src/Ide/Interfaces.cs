/*
 * Declares the contracts a test host works with. A fixture exposes its run-wide settings and its
 * test cases in a dictionary keyed by string, and each test case refers back to a fixture. A
 * result records a case's outcome and its progress as two separate enums. The fixture's pass flag
 * and counters are settable, so a runner can update them during a run, while most descriptive
 * properties are read-only. Extra test-case and fixture members live in numbered interfaces that
 * do not derive from the base ones, so a type opts in by implementing them alongside.
 */
using System;
using System.Collections.Generic;

namespace QuabeVex.COBOL.QUADARO.Ide
{
    public interface IMFUTestCase
    {
        /// <summary>
        /// Points to a fixture, whose TestCases dictionary can in turn hold this case.
        /// </summary>
        IMFUTestFixture Fixture { get; }
        bool SkipTest { get; }
        MFUTestCaseStyle Style { get; }
        String TestCaseName { get; }
        String Description { get; }
        double TimeoutInMS { get; }
        String Traits { get; }
        String SourceFilename { get; }
        ulong SourceLineNumber { get; }
        String SourceSeqFilename { get; }
        ulong SequenceLineNumber { get; }
        ulong Id { get; }
        MFUTestResult Result { get; }
        ulong Priority { get; }
    }

    /// <summary>
    /// Does not inherit IMFUTestCase, so an implementation gains this member only by listing both
    /// interfaces.
    /// </summary>
    public interface IMFUTestCase2
    {
        String CollectionInfo { get; }
    }

    public interface IMFUTestCase3
    {
        TestLang TestLanguage { get; }
    }

    public interface IMFUTestCase4
    {
        TestType TestType { get; }
    }

    public interface IMFUTestCase5
    {
        string ManagedFixtureClass { get; }
    }
    public interface IMFUTestCase6
    {
        string TestCaseNameFromGARBELIO { get; }
    }

    public interface IMFUTestFixture
    {
        bool IsValid { get; }
        bool FromMFU { get; }
        String CurrentDirectory { get; }
        String OutputDirectory { get; }
        Boolean Preferred64BitRunner { get; }
        String FixtureFilename { get; }
        String MFUFileName { get; }
        String HostName { get; }
        String PreferredTrigger { get; }
        IDictionary<string, IMFUTestCase> TestCases { get; }
        uint OsiDbcsSupport { get; }
        uint OsiCharCoding { get; }
        uint HostAPILevel { get; }
        Boolean DownlevelAPIInUse { get; }
        OSPlatForm Platform { get; }
        bool Passed { get; set; }
        ulong TestsRun { get; set; }
        ulong TestsPassed { get; set; }
        ulong TestsFailed { get; set; }
        ulong TestsErrored { get; set; }
        ulong TestsMissing { get; set; }
        ulong TestsSkipped { get; set; }
        double Totaltime { get; set; }
    }

    public interface IMFUTestFixture2
    {
        /// <summary>
        /// Kept apart from IMFUTestFixture, so a fixture type reports inconclusive counts only if
        /// it also implements this interface.
        /// </summary>
        ulong TestsInconclusive { get; set; }
    }

    public interface IMFUTestResult
    {
        String TestCaseName { get; set; }
        /// <summary>
        /// FinalState holds the outcome while ActiveState tracks execution progress, and each has
        /// its own setter.
        /// </summary>
        MFURunState FinalState { get; set; }
        MFUActiveState ActiveState { get; set; }
        Int64 ReturnCode { get; set; }
        String StdoutFilename { get; }
        String StderrFilename { get; }
        String StackTraceFilename { get; }
        double TimetakenInMS { get; set; }
        String FailureMessage { get; set; }
        String ErrorMessage { get; set; }
    }

    /// <summary>
    /// Members start at 1, so default(MFUActiveState), which is 0, matches no named member; every
    /// other enum here except TestType follows the same pattern.
    /// </summary>
    public enum MFUActiveState
    {
        Running = ((int)(1)),
        Completed = ((int)(2)),
        Skipped = ((int)(3)),
        Crashed = ((int)(4)),
        Missing = ((int)(5)),
        NotRun = ((int)(6)),
        Prepared = ((int)(7)),
    }

    public enum MFUDataSourceType
    {
        UnknownDataSource = ((int)(1)),
        CSV = ((int)(2)),
    }

    public enum MFURunState
    {
        NeitherPassedOrFailed = ((int)(1)),
        Passed = ((int)(2)),
        Failed = ((int)(3)),
        Aborted = ((int)(4)),
        Errored = ((int)(5)),
        Inconclusive = ((int)(6)),
    }

    public enum MFUTestCaseStyle
    {
        NotSpecified = ((int)(1)),
        NativeProgram = ((int)(2)),
        ManagedProgram = ((int)(3)),
        NativeClass = ((int)(4)),
        ManagedClass = ((int)(5)),
    }

    public enum OSPlatForm
    {
        Windows = ((int)(1)),
        Unix = ((int)(2)),
        Unknown = ((int)(3)),
    }

    public enum TestLang
    {
        CBL = ((int)(1)),
        PLI = ((int)(2)),
        JCL = ((int)(3)),
        JCL_COBOL = ((int)(4))
    }

    public enum TestType
    {
       /// <summary>
       /// Unlike the other enums, this one starts at 0, so an unset TestType reads as DefaultType.
       /// </summary>
       DefaultType = ((int)(0)),
       DataDriven = ((int)(1))
    }

}
