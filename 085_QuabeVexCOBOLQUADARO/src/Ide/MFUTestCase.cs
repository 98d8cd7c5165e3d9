/*
 * Immutable description of one test case: the fixture it belongs to, its identity, naming, source
 * location, ordering and classification, plus a result object created at construction. Six
 * constructor overloads each add one trailing argument to the one before. Every overload stores
 * the shared arguments the same way and differs only in which of collection info, language, test
 * type, managed fixture class and GARBELIO name it takes from the caller or defaults. Each private
 * readonly field is set only in a constructor and exposed through a virtual read-only property.
 * ToString renders the fields and then either the full result or just its final state.
 */
using System.Diagnostics;



using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.Ide
{
    [Charset(@"ASCII"), Settings(49155, 5124, 0)]
    	 public class MFUTestCase
    	 : IMFUTestCase, IMFUTestCase2, IMFUTestCase3, IMFUTestCase4, IMFUTestCase5, IMFUTestCase6
    {

        /// <summary>
        /// A static constructor runs once, before the first use of the type, and passes the type
        /// handle to Control.Init.
        /// </summary>
        static MFUTestCase()
        {
            Control.Init(typeof(MFUTestCase).TypeHandle);
            return;
        }
        # pragma warning restore 1591

        /// <summary>
        /// Oldest overload: CollectionInfo and ManagedFixtureClass become empty strings,
        /// TestCaseNameFromGARBELIO stays null, and language and type fall back to CBL and DefaultType.
        /// </summary>
        public MFUTestCase(IMFUTestFixture _fixture, ulong _id, bool _SkipTest, MFUTestCaseStyle _Style, string _TestCaseName, string _Description, double _TimeoutInMS, string _Traits, string _SourceFilename, ulong _SourceLineNumber, string _stdoutFilename, string _stderrFilename, string _stackTraceFilename, ulong _sequenceNumber, string _SourceSeqFilename, ulong _priority) : base()
        {
            // The stdout, stderr and stack-trace file names are not stored on the test case in any
            // overload; they are handed only to the MFUTestResult built below.
            this.bnx = _id;
            this.bnm = _fixture;
            this.bnn = _SkipTest;
            this.bno = _Style;
            this.bnp = _TestCaseName;
            this.bnq = _Description;
            this.bnr = _TimeoutInMS;
            this.bns = _Traits;
            this.bnt = _SourceFilename;
            this.bnu = _SourceLineNumber;
            // _sequenceNumber is stored in bnw and surfaces as SequenceLineNumber, while
            // _SourceSeqFilename goes to bnv.
            this.bnw = _sequenceNumber;
            this.bnv = _SourceSeqFilename;
            this.bnz = _priority;
            // Checks for a missing collection or managed fixture class must accept both "" and
            // null, because the longer overloads that do not take these values leave the fields
            // null.
            this.boa = "";
            this.bod = "";
            // The skip flag fixes the result's active state up front: a skipped case starts as
            // Skipped and any other as Prepared. Both start with run state NeitherPassedOrFailed,
            // which makes ToString print only the final state instead of the full result.
            if (this.bnn)
            {
                this.bny = new MFUTestResult(_TestCaseName, MFURunState.NeitherPassedOrFailed, MFUActiveState.Skipped, -1L, _stdoutFilename, _stderrFilename, _stackTraceFilename, 0.0d, "", "");
            }
            else
            {
                this.bny = new MFUTestResult(_TestCaseName, MFURunState.NeitherPassedOrFailed, MFUActiveState.Prepared, -1L, _stdoutFilename, _stderrFilename, _stackTraceFilename, 0.0d, "", "");
            }

            // Without a language or type argument, the case is treated as CBL with DefaultType.
            this.bob = TestLang.CBL;
            this.boc = TestType.DefaultType;
        }

        /// <summary>
        /// Same as the first overload plus collection info; ManagedFixtureClass and
        /// TestCaseNameFromGARBELIO are left null here rather than empty.
        /// </summary>
        public MFUTestCase(IMFUTestFixture _fixture, ulong _id, bool _SkipTest, MFUTestCaseStyle _Style, string _TestCaseName, string _Description, double _TimeoutInMS, string _Traits, string _SourceFilename, ulong _SourceLineNumber, string _stdoutFilename, string _stderrFilename, string _stackTraceFilename, ulong _sequenceNumber, string _SourceSeqFilename, ulong _priority, string _collectionInfo) : base()
        {
            this.bnx = _id;
            this.bnm = _fixture;
            this.bnn = _SkipTest;
            this.bno = _Style;
            this.bnp = _TestCaseName;
            this.bnq = _Description;
            this.bnr = _TimeoutInMS;
            this.bns = _Traits;
            this.bnt = _SourceFilename;
            this.bnu = _SourceLineNumber;
            this.bnw = _sequenceNumber;
            this.bnv = _SourceSeqFilename;
            this.bnz = _priority;
            // Uses the same result selection as the first overload, so skipped and non-skipped
            // cases differ only in their active state.
            if (this.bnn)
            {
                this.bny = new MFUTestResult(_TestCaseName, MFURunState.NeitherPassedOrFailed, MFUActiveState.Skipped, -1L, _stdoutFilename, _stderrFilename, _stackTraceFilename, 0.0d, "", "");
            }
            else
            {
                this.bny = new MFUTestResult(_TestCaseName, MFURunState.NeitherPassedOrFailed, MFUActiveState.Prepared, -1L, _stdoutFilename, _stderrFilename, _stackTraceFilename, 0.0d, "", "");
            }

            this.boa = _collectionInfo;
            this.bob = TestLang.CBL;
            this.boc = TestType.DefaultType;
        }

        /// <summary>
        /// Adds the test language. TestType still defaults to DefaultType, and ManagedFixtureClass
        /// and TestCaseNameFromGARBELIO stay null.
        /// </summary>
        public MFUTestCase(IMFUTestFixture _fixture, ulong _id, bool _SkipTest, MFUTestCaseStyle _Style, string _TestCaseName, string _Description, double _TimeoutInMS, string _Traits, string _SourceFilename, ulong _SourceLineNumber, string _stdoutFilename, string _stderrFilename, string _stackTraceFilename, ulong _sequenceNumber, string _SourceSeqFilename, ulong _priority, string _collectionInfo, TestLang _testlang) : base()
        {
            this.bnx = _id;
            this.bnm = _fixture;
            this.bnn = _SkipTest;
            this.bno = _Style;
            this.bnp = _TestCaseName;
            this.bnq = _Description;
            this.bnr = _TimeoutInMS;
            this.bns = _Traits;
            this.bnt = _SourceFilename;
            this.bnu = _SourceLineNumber;
            this.bnw = _sequenceNumber;
            this.bnv = _SourceSeqFilename;
            this.bnz = _priority;
            if (this.bnn)
            {
                this.bny = new MFUTestResult(_TestCaseName, MFURunState.NeitherPassedOrFailed, MFUActiveState.Skipped, -1L, _stdoutFilename, _stderrFilename, _stackTraceFilename, 0.0d, "", "");
            }
            else
            {
                this.bny = new MFUTestResult(_TestCaseName, MFURunState.NeitherPassedOrFailed, MFUActiveState.Prepared, -1L, _stdoutFilename, _stderrFilename, _stackTraceFilename, 0.0d, "", "");
            }

            this.boa = _collectionInfo;
            this.bob = _testlang;
            this.boc = TestType.DefaultType;
        }

        /// <summary>
        /// Adds an explicit test type; ManagedFixtureClass and TestCaseNameFromGARBELIO stay null.
        /// </summary>
        public MFUTestCase(IMFUTestFixture _fixture, ulong _id, bool _SkipTest, MFUTestCaseStyle _Style, string _TestCaseName, string _Description, double _TimeoutInMS, string _Traits, string _SourceFilename, ulong _SourceLineNumber, string _stdoutFilename, string _stderrFilename, string _stackTraceFilename, ulong _sequenceNumber, string _SourceSeqFilename, ulong _priority, string _collectionInfo, TestLang _testlang, TestType _testtype) : base()
        {
            this.bnx = _id;
            this.bnm = _fixture;
            this.bnn = _SkipTest;
            this.bno = _Style;
            this.bnp = _TestCaseName;
            this.bnq = _Description;
            this.bnr = _TimeoutInMS;
            this.bns = _Traits;
            this.bnt = _SourceFilename;
            this.bnu = _SourceLineNumber;
            this.bnw = _sequenceNumber;
            this.bnv = _SourceSeqFilename;
            this.bnz = _priority;
            // The test type is assigned before the result is built here. The order does not
            // matter, because the MFUTestResult constructor receives only explicit arguments and
            // reads nothing from this object.
            this.boc = _testtype;
            if (this.bnn)
            {
                this.bny = new MFUTestResult(_TestCaseName, MFURunState.NeitherPassedOrFailed, MFUActiveState.Skipped, -1L, _stdoutFilename, _stderrFilename, _stackTraceFilename, 0.0d, "", "");
            }
            else
            {
                this.bny = new MFUTestResult(_TestCaseName, MFURunState.NeitherPassedOrFailed, MFUActiveState.Prepared, -1L, _stdoutFilename, _stderrFilename, _stackTraceFilename, 0.0d, "", "");
            }

            this.boa = _collectionInfo;
            this.bob = _testlang;
        }

        /// <summary>
        /// Adds the managed fixture class; only TestCaseNameFromGARBELIO is left null.
        /// </summary>
        public MFUTestCase(IMFUTestFixture _fixture, ulong _id, bool _SkipTest, MFUTestCaseStyle _Style, string _TestCaseName, string _Description, double _TimeoutInMS, string _Traits, string _SourceFilename, ulong _SourceLineNumber, string _stdoutFilename, string _stderrFilename, string _stackTraceFilename, ulong _sequenceNumber, string _SourceSeqFilename, ulong _priority, string _collectionInfo, TestLang _testlang, TestType _testtype, string _managedFixtureClass) : base()
        {
            this.bnx = _id;
            this.bnm = _fixture;
            this.bnn = _SkipTest;
            this.bno = _Style;
            this.bnp = _TestCaseName;
            this.bnq = _Description;
            this.bnr = _TimeoutInMS;
            this.bns = _Traits;
            this.bnt = _SourceFilename;
            this.bnu = _SourceLineNumber;
            this.bnw = _sequenceNumber;
            this.bnv = _SourceSeqFilename;
            this.bnz = _priority;
            this.boc = _testtype;
            this.bod = _managedFixtureClass;
            if (this.bnn)
            {
                this.bny = new MFUTestResult(_TestCaseName, MFURunState.NeitherPassedOrFailed, MFUActiveState.Skipped, -1L, _stdoutFilename, _stderrFilename, _stackTraceFilename, 0.0d, "", "");
            }
            else
            {
                this.bny = new MFUTestResult(_TestCaseName, MFURunState.NeitherPassedOrFailed, MFUActiveState.Prepared, -1L, _stdoutFilename, _stderrFilename, _stackTraceFilename, 0.0d, "", "");
            }

            this.boa = _collectionInfo;
            this.bob = _testlang;
        }

        /// <summary>
        /// This is the longest overload and the only one that sets every field, including
        /// TestCaseNameFromGARBELIO.
        /// </summary>
        public MFUTestCase(IMFUTestFixture _fixture, ulong _id, bool _SkipTest, MFUTestCaseStyle _Style, string _TestCaseName, string _Description, double _TimeoutInMS, string _Traits, string _SourceFilename, ulong _SourceLineNumber, string _stdoutFilename, string _stderrFilename, string _stackTraceFilename, ulong _sequenceNumber, string _SourceSeqFilename, ulong _priority, string _collectionInfo, TestLang _testlang, TestType _testtype, string _managedFixtureClass, string _testcaseNameFromGARBELIO) : base()
        {
            this.bnx = _id;
            this.bnm = _fixture;
            this.bnn = _SkipTest;
            this.bno = _Style;
            this.bnp = _TestCaseName;
            this.bnq = _Description;
            this.bnr = _TimeoutInMS;
            this.bns = _Traits;
            this.bnt = _SourceFilename;
            this.bnu = _SourceLineNumber;
            this.bnw = _sequenceNumber;
            this.bnv = _SourceSeqFilename;
            this.bnz = _priority;
            this.boc = _testtype;
            this.bod = _managedFixtureClass;
            // boe is assigned only here. Objects built by any other overload print an empty value
            // after "TestCaseNameFromGARBELIO=" in ToString, because concatenating a null string
            // adds nothing.
            this.boe = _testcaseNameFromGARBELIO;
            if (this.bnn)
            {
                this.bny = new MFUTestResult(_TestCaseName, MFURunState.NeitherPassedOrFailed, MFUActiveState.Skipped, -1L, _stdoutFilename, _stderrFilename, _stackTraceFilename, 0.0d, "", "");
            }
            else
            {
                this.bny = new MFUTestResult(_TestCaseName, MFURunState.NeitherPassedOrFailed, MFUActiveState.Prepared, -1L, _stdoutFilename, _stderrFilename, _stackTraceFilename, 0.0d, "", "");
            }

            this.boa = _collectionInfo;
            this.bob = _testlang;
        }

        /// <summary>
        /// startLine separates entries and divString prefixes each field, so ToString("  ", "\n")
        /// gives one indented field per line. local1, the doubled divString, indents the result
        /// section one level deeper than the fields. All values except Result are read from the
        /// backing fields, so overriding any other virtual property does not change the output.
        /// </summary>
        public virtual string ToString(string divString, string startLine)
        {
            string local1 = divString + divString;
            // Fields appear in a fixed order. Fixture and ManagedFixtureClass are not included. A
            // null string prints as nothing after its label, and enums and numbers print through
            // their own ToString.
            string local2 = "MFUTestCase ==> " + this.bnp + startLine + divString + "Name=" + this.bnp + startLine + divString + "ID=" + this.bnx + startLine + divString + "Skip=" + this.bnn + startLine + divString + "Style=" + this.bno + startLine + divString + "Description=" + this.bnq + startLine + divString + "TimeoutInMS=" + this.bnr + startLine + divString + "Traits=" + this.bns + startLine + divString + "SourceFilename=" + this.bnt + startLine + divString + "SourceLineNumber=" + this.bnu + startLine + divString + "SourceSeqFilename=" + this.bnv + startLine + divString + "SequenceLineNumber=" + this.bnw + startLine + divString + "Priority=" + this.bnz + startLine + divString + "CollectionInfo=" + this.boa + startLine + divString + "Language=" + this.bob + startLine + divString + "TestType=" + this.boc + startLine + divString + "TestCaseNameFromGARBELIO=" + this.boe;
            // Result is read through the virtual property, so a subclass override of Result
            // decides this branch. Any final state other than NeitherPassedOrFailed pulls in the
            // result's own formatted output.
            if (this.Result.FinalState != MFURunState.NeitherPassedOrFailed)
            {
                local2 += startLine + this.Result.ToString(local1, startLine);
            }
            else
            {
                // Example: when called from ToString(), divString is empty, so this appends ",
                // FinalState=NeitherPassedOrFailed" to the single summary line.
                local2 = local2 + startLine + local1 + "FinalState=" + this.Result.FinalState;
            }

            return local2;
        }

        /// <summary>
        /// Passing an empty divString and ", " as the separator yields one line such as
        /// "MFUTestCase ==&gt; T1, Name=T1, ID=7, Skip=False, Style=..." followed by the result or
        /// final-state part.
        /// </summary>
        public override string ToString()
        {
            string local = this.ToString("", ", ");
            return local;
        }

        /// <summary>
        /// Each backing field is hidden from the debugger's variable view, so only the matching
        /// public property shows there. Every field is readonly and assigned only in the
        /// constructors.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IMFUTestFixture bnm;
        public virtual IMFUTestFixture Fixture
        {
            get
            {
                return this.bnm;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool bnn;
        public virtual bool SkipTest
        {
            get
            {
                return this.bnn;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly MFUTestCaseStyle bno;
        public virtual MFUTestCaseStyle Style
        {
            get
            {
                return this.bno;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string bnp;
        public virtual string TestCaseName
        {
            get
            {
                return this.bnp;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string bnq;
        public virtual string Description
        {
            get
            {
                return this.bnq;
            }
        }

        /// <summary>
        /// The timeout is stored exactly as given; no constructor checks it for zero, negative or
        /// NaN values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double bnr;
        public virtual double TimeoutInMS
        {
            get
            {
                return this.bnr;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string bns;
        public virtual string Traits
        {
            get
            {
                return this.bns;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string bnt;
        public virtual string SourceFilename
        {
            get
            {
                return this.bnt;
            }
        }

        /// <summary>
        /// This is the line in SourceFilename; the separate sequence file and its line live in bnv
        /// and bnw.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ulong bnu;
        public virtual ulong SourceLineNumber
        {
            get
            {
                return this.bnu;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string bnv;
        public virtual string SourceSeqFilename
        {
            get
            {
                return this.bnv;
            }
        }

        /// <summary>
        /// Filled from the _sequenceNumber argument, despite the property being named
        /// SequenceLineNumber.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ulong bnw;
        public virtual ulong SequenceLineNumber
        {
            get
            {
                return this.bnw;
            }
        }

        /// <summary>
        /// Taken from _id unchanged; nothing here checks that ids are unique across test cases.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ulong bnx;
        public virtual ulong Id
        {
            get
            {
                return this.bnx;
            }
        }

        /// <summary>
        /// Every overload creates this result, so it is never null once construction finishes, and
        /// the reference itself cannot be replaced afterwards.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly MFUTestResult bny;
        public virtual MFUTestResult Result
        {
            get
            {
                return this.bny;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ulong bnz;
        public virtual ulong Priority
        {
            get
            {
                return this.bnz;
            }
        }

        /// <summary>
        /// Empty string from the first overload, and the caller's value from every longer one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string boa;
        public virtual string CollectionInfo
        {
            get
            {
                return this.boa;
            }
        }

        /// <summary>
        /// CBL from the first two overloads, and the caller's value from the other four.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TestLang bob;
        public virtual TestLang TestLanguage
        {
            get
            {
                return this.bob;
            }
        }

        /// <summary>
        /// DefaultType from the first three overloads, and the caller's value from the last three.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TestType boc;
        public virtual TestType TestType
        {
            get
            {
                return this.boc;
            }
        }

        /// <summary>
        /// Empty string from the first overload, null from the next three, and the caller's value
        /// from the last two.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string bod;
        public virtual string ManagedFixtureClass
        {
            get
            {
                return this.bod;
            }
        }

        /// <summary>
        /// Only the longest overload sets this; it is null in every other case.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string boe;
        public virtual string TestCaseNameFromGARBELIO
        {
            get
            {
                return this.boe;
            }
        }
    }
}
