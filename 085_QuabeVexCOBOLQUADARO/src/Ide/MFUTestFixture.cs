/*
 * Holds the settings and outcome counts of one test fixture (MFUTestFixture) and of a whole test
 * run (MFUEndTestRunData). A fixture is built once with its fixed configuration (directories,
 * host, trigger, platform and encoding values) and a list of test cases, which it indexes by name.
 * After construction only its pass flag, outcome counters and total time change through setters,
 * and its case set changes through ReplaceTestCases or the live TestCases dictionary. The run
 * record carries similar counters plus a fixture count and starts at zero. Neither class computes
 * or checks totals, and each ToString renders the state as one comma-separated line.
 */
using System;


using System.Collections.Generic;

using System.Diagnostics;

using QuabeVex.COBOL.Program;

using QuabeVex.COBOL.Info;



namespace QuabeVex.COBOL.QUADARO.Ide {
    [SettingsAttribute(49155, 5124, 0)]

    [CharsetAttribute("ASCII")]

    public partial class MFUEndTestRunData: IMFUEndTestRunData, IMFUEndTestRunData2 {

        /// <summary>
        /// Each counter in this class is a 64-bit unsigned value written only by the constructor
        /// and its own property setter. No count is derived from another, so a caller that wants
        /// TestsRun to match the outcome counts must keep that in step itself.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong fixturesRun_000E67D0;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsRun_000E67DC;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsPassed_000E67E8;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsFailed_000E67F4;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsErrored_000E6800;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsMissing_000E680C;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsSkipped_000E6818;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsInconclusive_000E6824;



        /// <summary>
        /// Stored as a double with no unit attached here; ToString appends it with the current
        /// culture's default number formatting.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private double testsTotalTime_000E6830;

        /// <summary>
        /// Reads the virtual properties, not the fields, so a subclass that overrides a getter
        /// changes the printed text. Example: with TestsRun=5, TestsPassed=4 and the rest left at
        /// zero, the text starts "FixturesRun=0, TestsRun=5, TestsPassed=4, TestsFailed=0".
        /// </summary>
        public override string ToString() {

          return "FixturesRun=" + FixturesRun + ", TestsRun=" + TestsRun + ", TestsPassed=" + TestsPassed + ", TestsFailed=" + TestsFailed + ", TestsErrored=" + TestsErrored + ", TestsMissing=" + TestsMissing + ", TestsSkipped=" + TestsSkipped + ". TestsInconclusive=" + TestsInconclusive + ", TestsTotalTime=" + TestsTotalTime;

        }



        /// <summary>
        /// Plain accessor pair with no validation: any ulong is stored as given. The same holds for
        /// every property of this class below.
        /// </summary>
        public virtual ulong FixturesRun {

            get

            {

                return fixturesRun_000E67D0;

            }



            set

            {

                fixturesRun_000E67D0 = value;

            }

        }



        public virtual ulong TestsRun {

            get

            {

                return testsRun_000E67DC;

            }



            set

            {

                testsRun_000E67DC = value;

            }

        }



        public virtual ulong TestsPassed {

            get

            {

                return testsPassed_000E67E8;

            }



            set

            {

                testsPassed_000E67E8 = value;

            }

        }



        public virtual ulong TestsFailed {

            get

            {

                return testsFailed_000E67F4;

            }



            set

            {

                testsFailed_000E67F4 = value;

            }

        }



        public virtual ulong TestsErrored {

            get

            {

                return testsErrored_000E6800;

            }



            set

            {

                testsErrored_000E6800 = value;

            }

        }



        public virtual ulong TestsMissing {

            get

            {

                return testsMissing_000E680C;

            }



            set

            {

                testsMissing_000E680C = value;

            }

        }



        public virtual ulong TestsSkipped {

            get

            {

                return testsSkipped_000E6818;

            }



            set

            {

                testsSkipped_000E6818 = value;

            }

        }



        public virtual ulong TestsInconclusive {

            get

            {

                return testsInconclusive_000E6824;

            }



            set

            {

                testsInconclusive_000E6824 = value;

            }

        }



        public virtual double TestsTotalTime {

            get

            {

                return testsTotalTime_000E6830;

            }



            set

            {

                testsTotalTime_000E6830 = value;

            }

        }



        /// <summary>
        /// The explicit zeroes match the field defaults, so a new instance reports zero for all
        /// nine values until a setter is called.
        /// </summary>
        public MFUEndTestRunData() {

          fixturesRun_000E67D0 = 0;

            testsRun_000E67DC = 0;

            testsPassed_000E67E8 = 0;

            testsFailed_000E67F4 = 0;

            testsErrored_000E6800 = 0;

            testsMissing_000E680C = 0;

            testsSkipped_000E6818 = 0;

            testsInconclusive_000E6824 = 0;

            testsTotalTime_000E6830 = 0;

        }
        /// <summary>
        /// The runtime runs a static constructor once, before the first instance is created or a
        /// static member is used, so Control.Init gets this type's handle before any instance
        /// exists.
        /// </summary>
        static MFUEndTestRunData() {
            Control.Init(typeof(MFUEndTestRunData).TypeHandle);
        }
    }
}



namespace QuabeVex.COBOL.QUADARO.Ide {

    [SettingsAttribute(49155, 5124, 0)]

    [CharsetAttribute("ASCII")]

    public partial class MFUTestFixture: IMFUTestFixture, IMFUTestFixture2 {

        /// <summary>
        /// The readonly fields here are assigned only in the constructor, so a fixture's
        /// configuration stays fixed for its lifetime.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly bool fromMFU_000E66C0;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly bool isValid_000E66C2;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly string currentDirectory_000E66C4;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly string outputDirectory_000E66D0;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly bool preferred64BitRunner_000E66DC;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly string fixtureFilename_000E66E4;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly string mFUFileName_000E66F0;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly string hostName_000E66F8;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly string preferredTrigger_000E6704;



        /// <summary>
        /// Keyed by each case's TestCaseName, so names must be unique and non-null: Dictionary.Add
        /// throws on a duplicate or null key. The reference is readonly but the entries are not.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly IDictionary<String, IMFUTestCase> testCases_000E6710;



        /// <summary>
        /// Starts false and changes only through its setter; nothing here recomputes it from the
        /// counts.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private bool passed_000E6754;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsRun_000E6758;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsPassed_000E6764;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsFailed_000E6770;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsErrored_000E677C;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsMissing_000E6788;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsSkipped_000E6794;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private ulong testsInconclusive_000E67A0;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private double totaltime_000E67AC;



        /// <summary>
        /// Arrives as an int and is stored as uint; see the conversions at the end of the
        /// constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly uint osiDbcsSupport_000E67B8;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly uint osiCharCoding_000E67C4;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly uint hostAPILevel_000E67C8;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly bool downlevelAPIInUse_000E67D4;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly OSPlatForm platform_000E67D8;



/// <summary>
/// A null _TestCases gives an empty case set. Otherwise every element must be an MFUTestCase,
/// because the loop casts to that class and any other IMFUTestCase makes the cast throw
/// InvalidCastException and stops construction.
/// </summary>
public MFUTestFixture(bool _FromMFU, string _PreferredTrigger, string _CurrentDirectory, string _HostName, string _FixtureFilename, IList<IMFUTestCase> _TestCases, bool _isValid, bool _Preferred64BitRunner, string _MFUFileName, string _OutputDirectory, int _osi_dbcs_supprt, int _osi_char_coding, int _hostAPILevel, bool _downLevelAPI, OSPlatForm _platform)

        {

            

            passed_000E6754 = false;

            testsRun_000E6758 = 0;

            testsPassed_000E6764 = 0;

            testsFailed_000E6770 = 0;

            testsErrored_000E677C = 0;

            testsMissing_000E6788 = 0;

            testsSkipped_000E6794 = 0;

            testsInconclusive_000E67A0 = 0;

            totaltime_000E67AC = 0;

            fromMFU_000E66C0 = _FromMFU;

            preferredTrigger_000E6704 = _PreferredTrigger;

            currentDirectory_000E66C4 = _CurrentDirectory;

            hostName_000E66F8 = _HostName;

            fixtureFilename_000E66E4 = _FixtureFilename;

            // A new dictionary is always created, so the caller's list is not kept; the case
            // objects in it are the caller's own instances.
            testCases_000E6710 = new Dictionary<String, IMFUTestCase>();

            isValid_000E66C2 = _isValid;

            preferred64BitRunner_000E66DC = _Preferred64BitRunner;

            outputDirectory_000E66D0 = _OutputDirectory;

            // Null becomes the empty string, so MFUFileName never returns null.
            if (_MFUFileName == null) {

                mFUFileName_000E66F0 = "";

            }
            else {

                mFUFileName_000E66F0 = _MFUFileName;

            }

            if (_TestCases != null) {

                MFUTestCase testCase;

                foreach(IMFUTestCase tempdatavar1 in _TestCases) {

                testCase = ((MFUTestCase)(tempdatavar1));

                // Example: cases named A, B, A make the third Add throw ArgumentException, so no
                // fixture is returned.
                testCases_000E6710.Add(testCase.TestCaseName, ((IMFUTestCase)(testCase)));

                }

            }

            // In the default unchecked context the conversion keeps the bit pattern: 3 stays 3,
            // while -1 is stored as 4294967295.
            osiCharCoding_000E67C4 = (uint)_osi_char_coding;

            osiDbcsSupport_000E67B8 = (uint)_osi_dbcs_supprt;

            hostAPILevel_000E67C8 = (uint)_hostAPILevel;

            downlevelAPIInUse_000E67D4 = _downLevelAPI;

            platform_000E67D8 = _platform;

        }



        /// <summary>
        /// Accepts any IMFUTestCase without the constructor's cast. The clear runs first, so a null
        /// list leaves no cases. If an Add throws on a duplicate or null name, the old cases are
        /// already gone and only those added before the failure remain.
        /// </summary>
        public virtual void ReplaceTestCases(IList<IMFUTestCase> _TestCases) {

            // Clearing goes through the virtual TestCases property while adding writes to the
            // field, so both reach the same dictionary only while TestCases is not overridden.
            TestCases.Clear();

            if (_TestCases != null) {

                IMFUTestCase tempdatavar2;

                foreach(IMFUTestCase tempdatavar3 in _TestCases) {

                tempdatavar2 = tempdatavar3;

                testCases_000E6710.Add(tempdatavar2.TestCaseName, tempdatavar2);

                }

            }

        }



        public override string ToString() {

            String ret = "FromMFU=" + FromMFU + ", HostName=" + HostName + ", FixtureFilename=" + fixtureFilename_000E66E4 + ", CurrentDirectory=" + currentDirectory_000E66C4 + ", OutputDirectory=" + outputDirectory_000E66D0 + ", PreferredTrigger=" + preferredTrigger_000E6704 + ", Preferred64BitRunner=" + preferred64BitRunner_000E66DC + ", IsValid=" + isValid_000E66C2 + ", OSI_DBCS=" + osiDbcsSupport_000E67B8 + ", OSI_CHAR_CODING=" + osiCharCoding_000E67C4 + ", HostAPILevel=" + hostAPILevel_000E67C8 + ", Platform=" + platform_000E67D8;

            // The constructor stores an empty string for a null name, so in that case this appends
            // "MFUFileName=" with nothing after it.
            if (mFUFileName_000E66F0 != null) {

                ret = ret + ", MFUFileName=" + mFUFileName_000E66F0;

            }

            // Example: a fresh fixture has TestsRun 0 and prints only its configuration. Once
            // TestsRun is set to 3, the Passed flag, the counts and TotalTime follow. The test
            // looks at TestsRun alone, so counts set while TestsRun is still 0 are not printed.
            if (testsRun_000E6758 != 0) {

                ret = ret + ", Passed=" + passed_000E6754 + ", TestsPassed=" + testsPassed_000E6764 + ", TestsRun=" + testsRun_000E6758 + ", TestsPassed=" + testsPassed_000E6764 + ", TestsFailed=" + testsFailed_000E6770 + ", TestsErrored=" + testsErrored_000E677C + ", TestsMissing=" + testsMissing_000E6788 + ", TestsSkipped=" + testsSkipped_000E6794 + ", TotalTime=" + totaltime_000E67AC;

            }

            return ret;

        }



        public virtual bool IsValid

        {

            get

            {

                return isValid_000E66C2;

            }

        }



        public virtual bool FromMFU

        {

            get

            {

                return fromMFU_000E66C0;

            }

        }



        public virtual string CurrentDirectory

        {

            get

            {

                return currentDirectory_000E66C4;

            }

        }



        public virtual string OutputDirectory

        {

            get

            {

                return outputDirectory_000E66D0;

            }

        }



        public virtual bool Preferred64BitRunner

        {

            get

            {

                return preferred64BitRunner_000E66DC;

            }

        }



        public virtual string FixtureFilename

        {

            get

            {

                return fixtureFilename_000E66E4;

            }

        }



        public virtual string MFUFileName

        {

            get

            {

                return mFUFileName_000E66F0;

            }

        }



        public virtual string HostName

        {

            get

            {

                return hostName_000E66F8;

            }

        }



        public virtual string PreferredTrigger

        {

            get

            {

                return preferredTrigger_000E6704;

            }

        }



        /// <summary>
        /// Returns the fixture's own dictionary, not a copy, so a caller that adds or removes
        /// entries changes this fixture's case set.
        /// </summary>
        public virtual IDictionary<String, IMFUTestCase> TestCases

        {

            get

            {

                return testCases_000E6710;

            }

        }



        /// <summary>
        /// Stored independently of the counters; setting TestsFailed does not change it.
        /// </summary>
        public virtual bool Passed

        {

            get

            {

                return passed_000E6754;

            }



            set

            {

                passed_000E6754 = value;

            }

        }



        /// <summary>
        /// Like every counter setter and Totaltime below, this stores any value without checks.
        /// </summary>
        public virtual ulong TestsRun

        {

            get

            {

                return testsRun_000E6758;

            }



            set

            {

                testsRun_000E6758 = value;

            }

        }



        public virtual ulong TestsPassed

        {

            get

            {

                return testsPassed_000E6764;

            }



            set

            {

                testsPassed_000E6764 = value;

            }

        }



        public virtual ulong TestsFailed

        {

            get

            {

                return testsFailed_000E6770;

            }



            set

            {

                testsFailed_000E6770 = value;

            }

        }



        public virtual ulong TestsErrored

        {

            get

            {

                return testsErrored_000E677C;

            }



            set

            {

                testsErrored_000E677C = value;

            }

        }



        public virtual ulong TestsMissing

        {

            get

            {

                return testsMissing_000E6788;

            }



            set

            {

                testsMissing_000E6788 = value;

            }

        }



        public virtual ulong TestsSkipped

        {

            get

            {

                return testsSkipped_000E6794;

            }



            set

            {

                testsSkipped_000E6794 = value;

            }

        }



        public virtual ulong TestsInconclusive

        {

            get

            {

                return testsInconclusive_000E67A0;

            }



            set

            {

                testsInconclusive_000E67A0 = value;

            }

        }



        public virtual double Totaltime

        {

            get

            {

                return totaltime_000E67AC;

            }



            set

            {

                totaltime_000E67AC = value;

            }

        }



        public virtual uint OsiDbcsSupport

        {

            get

            {

                return osiDbcsSupport_000E67B8;

            }

        }



        public virtual uint OsiCharCoding

        {

            get

            {

                return osiCharCoding_000E67C4;

            }

        }



        public virtual uint HostAPILevel

        {

            get

            {

                return hostAPILevel_000E67C8;

            }

        }



        public virtual bool DownlevelAPIInUse

        {

            get

            {

                return downlevelAPIInUse_000E67D4;

            }

        }



        public virtual OSPlatForm Platform

        {

            get

            {

                return platform_000E67D8;

            }

        }
        /// <summary>
        /// Runs once before first use of this type and passes its type handle to Control.Init, as
        /// MFUEndTestRunData does for its own type.
        /// </summary>
        static MFUTestFixture() {
            Control.Init(typeof(MFUTestFixture).TypeHandle);
        }
    }
}
