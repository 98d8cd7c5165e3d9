using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System;
using System.Globalization;
using System.IO;
using QuabeVex.COBOL.QUADARO.Framework;
using QuabeVex.COBOL.QUADARO.Ide;
using QuabeVex.COBOL.QUADARO.@internal;
using System.Runtime;
using System.Reflection;
using System.Collections.Generic;
namespace QuabeVex.COBOL.QUADARO
{

	/// <summary>
	/// A concrete IXRunner implementation that works off .Net reflection metadata.
	/// </summary>
	[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]

	[QuabeVex.COBOL.Info.Settings(49155, 5124, 0)]

	public class quadaro_dn_reflect : quadaro_ixrunner_base
	{
		/// <summary>
		/// Find the existence of the supplied attribute on a method.
		/// </summary>
		public virtual System.Attribute findAttribute(MethodInfo method, Type t)
		{
			// The scan does not stop at the first match, so when several attributes match, the
			// last one found is returned.
			System.Attribute retVal = null;
			object [] o = method.GetCustomAttributes(false);
			foreach (System.Attribute at in o)
			{
				// The check goes from the attribute's runtime type toward t. It matches when t is
				// that type or derives from it, not when the attribute derives from t.
				if (at.GetType().IsAssignableFrom(t))
				{
					retVal = at;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Adds a test fixture to the list of defined text fixtures and returns an RTestFixture object
		/// for that fixture.
		/// </summary>
		public override RTestFixture AddFixture(string prefCwd, string fixtureFilename, string fixtureName, string idyFilename, uint id, string setupMethod, string teardownMethod)
		{
			RTestFixture rtf;
			Assembly aa = null;
			// A relative fixtureFilename is first resolved against the process's current
			// directory. prefCwd is tried only when that load fails.
			string path = System.IO.Path.GetFullPath(fixtureFilename);
			//future/cr013577/1976/260808: First lets try the full path from the
			// json test group file.
			Exception e;
			try
			{
				aa = Assembly.LoadFrom(path);
			}
			catch (System.Exception ex)
			{
				e = ex;
			}
			//future/cr013577/1976/260808: As a fallback try the IDE base.
			if (aa == null)
			{
				try
				{
					aa = Assembly.LoadFrom(Path.Combine(prefCwd, fixtureFilename));
				}
				catch (System.Exception ex)
				{
					e = ex;
				}
			}

			// Both load attempts failed. The exception is dropped, and callers see only a null
			// fixture.
			if (aa == null)
			{
				return null;
			}
			// GetType returns null when fixtureName is not in the assembly, and t.FullName then
			// throws.
			Type t = aa.GetType(fixtureName);
			rtf = new RTestFixture(fixtureFilename, t.FullName, idyFilename, id, setupMethod, teardownMethod);
			rtf.cpt = t;
			CurrentFixtures.Add(rtf);
			return rtf;
		}//AddFixture
		/// <summary>
		/// Adds a test case with the supplied id (non-zero) and name to the supplied RTestFixture.
		/// </summary>
		public override void AddTestCaseWithId(RTestFixture tf, string testCase, uint id)
		{
			// GetMethod returns null for an unknown name or throws when overloads are ambiguous. A
			// method without a TestCase attribute leaves rtc null, and the Add call then throws.
			MethodInfo tm = tf.cpt.GetMethod(testCase);
			RTestCase rtc = GetTestCaseFromMethodInfo(tf, tm, id);
			// Dictionary.Add throws on a duplicate id.
			CurrentTestcasesDictionary.Add(rtc.TestCaseId, rtc);
		}//AddTestCaseWithId

		/// <summary>
		/// One pass over a method records it as the fixture's setup, its teardown, a test case, or
		/// several of these at once. It returns null for a method that has no TestCase attribute.
		/// </summary>
		private RTestCase GetTestCaseFromMethodInfo(RTestFixture tf, MethodInfo method, uint id)
		{
			RTestCase retVal = null;
			object [] os = method.GetCustomAttributes(false);
			string strID = "0";
			foreach (System.Attribute o in os)
			{
				if (o is TestCase)
				{
					Attribute idAttrib = findAttribute(method, typeof(DebugNameIDAttribute));
					if (idAttrib != null)
					{
						DebugNameIDAttribute dnA = (DebugNameIDAttribute)idAttrib;
						strID = dnA.strID;
					}
				}
			}
			foreach (System.Attribute o in os)
			{
				if (o is TestSetup)
				{
					tf.TestSetupMethodName = method.Name;
					tf.cpu = method;
				}
			}
			foreach (System.Attribute o in os)
			{
				if (o is TestTearDown)
				{
					tf.TearDownMethodName = method.Name;
					tf.cpv = method;
				}
			}
			foreach (System.Attribute o in os)
			{
				if (o is TestCase)
				{
					TestCase t = (TestCase)o;
					// strID is parsed as hexadecimal, so a DebugNameID of "1A" gives 26; it stays
					// "0" when no DebugNameIDAttribute is present, which gives 0. A value that is
					// not hex makes Int64.Parse throw, and the test case is not recorded.
					retVal = new RTestCase(tf, (ulong)Int64.Parse(strID, NumberStyles.HexNumber), method.Name, t.Description, (ulong)t.Timeout, id, t.Ignore,
						t.Traits, t.Owner);
					System.Attribute exc = findAttribute(method, typeof(ExpectedException));
					if (exc != null)
					{
						ExpectedException te = (ExpectedException)exc;
						retVal.ExceptionType = te.ExceptionType;
					}
					tf.TestCases.Add(retVal);
				}
			}
			return retVal;
		}//GetTestCaseFromMethodInfo

		/// <summary>
		/// Constructs a dictionary object of RTestCase objects by calling .Net reflection routines to extract metadata.
		/// </summary>
		public override bool LocateTestCases(string path, string filename)
		{
			bool b;
			Assembly a = null;
			Exception e;
			try
			{
				// LoadFile, unlike LoadFrom in AddFixture, resolves no dependencies from the
				// assembly's own folder.
				a = Assembly.LoadFile(Path.GetFullPath(filename));
			}
			catch (System.Exception ex)
			{
				e = ex;
			}
			if (a == null)
			{
				try
				{
					string s = Path.Combine(path, filename);
					a = Assembly.LoadFile(Path.GetFullPath(s));
				}
				catch (System.Exception ex)
				{
					e = ex;
					b = false;
				}
			}
			if (a == null)
			{
				return false;
			}
			b = true;
			// GetTypes throws ReflectionTypeLoadException when any type fails to load, so no
			// fixtures are returned from that assembly.
			Type[] types = a.GetTypes();
			foreach (Type tf in types)
			{
				object [] atts = tf.GetCustomAttributes(false);
				if (atts.Length > 0)
				{
					bool isTestFixture = false;
					string idyFilename = "";
					foreach (System.Attribute a2 in atts)
					{
						if (a2 is TestFixture)
						{
							isTestFixture = true;
						}
						if (a2 is DebugIDYFileAttribute)
						{
							DebugIDYFileAttribute idif = (DebugIDYFileAttribute)a2;
							idyFilename = idif.strIDYFile;
						}
					}
					if (isTestFixture)
					{
						MethodInfo[] methods = tf.GetMethods();
						MethodInfo setup = null;
						string s = "";
						MethodInfo teardown = null;
						string s2 = "";
						// When several methods carry TestSetup or TestTearDown, the last one in
						// reflection order wins.
						foreach (MethodInfo m in methods)
						{
							object [] oms = m.GetCustomAttributes(false);
							foreach (System.Attribute am in oms)
							{
								if (am is TestSetup)
								{
									setup = m;
									s = m.Name;
								}
								if (am is TestTearDown)
								{
									teardown = m;
									s2 = m.Name;
								}
							}
						}

						// Every fixture found here gets a new id from the shared counter, even if
						// the same assembly was located before.
						uint id = 0;
						id = ManagedTestRunner.AllocNewFixtureId();
						RTestFixture tfx = new RTestFixture(filename, tf.FullName, idyFilename, id, s, s2);
						tfx.cpt = tf;
						tfx.cpu = setup;
						tfx.cpv = teardown;
						CurrentFixtures.Add(tfx);
						// Passing id 0 makes each RTestCase allocate its own id from the shared
						// counter.
						foreach (MethodInfo m in methods)
						{
							GetTestCaseFromMethodInfo(tfx, m, 0);
						}
					}
				}
			}
			return b;
		}//LocateTestCases

	}
}

namespace QuabeVex.COBOL.QUADARO
{

	/// <summary>
	/// A runner trait that combines a text fixture and a list of test cases.
	/// </summary>
	[QuabeVex.COBOL.Info.Settings(49155, 5124, 0)]

	[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]

	public class quadaro_ixrunner_base
	{
		/// <summary>
		/// The list of text fixtures.
		/// </summary>
		private IList<RTestFixture> currentFixtures;

		/// <summary>
		/// Dictionary of testCases keyed by id.
		/// #262474. Updated class based dictionary to be a c# Dictionary
		/// object.
		/// </summary>
		private IDictionary<uint, RTestCase> currentTestcasesDictionary;

		/// <summary>
		/// Constructor.
		/// </summary>
		public quadaro_ixrunner_base()
		{
			currentFixtures = new List<RTestFixture>();
			currentTestcasesDictionary = new Dictionary<uint, RTestCase>();
		}

		/// <summary>
		/// Locates test cases from the supplied filename, populating the RTestCase list.
		/// </summary>
		public virtual bool LocateTestCases(string path, string filename)
		{
			bool retVal = false;
			return retVal;
		}//LocateTestCases

		/// <summary>
		/// Adds a test fixture to the list of defined text fixtures and returns an RTestFixture object
		/// for that fixture.
		/// </summary>
		public virtual RTestFixture AddFixture(string prefCwd, string fixtureFilename, string fixtureName, string idyFilename, uint id, string setupMethod, string teardownMethod)
		{
			RTestFixture downCastResult = null;
			return downCastResult;
		}

		/// <summary>
		/// Adds a test case with the supplied id (non-zero) and name to the supplied RTestFixture.
		/// </summary>
		public virtual void AddTestCaseWithId(RTestFixture tf, string testCase, uint id)
		{
		}//AddTestCaseWithId
		/// <summary>
		/// Executes the given test by test case id, updating the supplied test result object with the
		/// outcome.
		/// </summary>
		public virtual void ExecuteTest(uint id, MFUTestResult res)
		{
			// The state starts as NeitherPassedOrFailed, so a test that is not found is reported
			// as completed with neither outcome.
			res.FinalState = MFURunState.NeitherPassedOrFailed;
			//future/cr011830/2036/080808: Update the test state accordingly and include a failure message
			//in case the test cannot be run.
			res.ActiveState = MFUActiveState.Running;
			RTestCase rtc = null;
			// Ids are the TestCaseId values given to AddTestCaseWithId. Test cases found only by
			// LocateTestCases are not added to this dictionary.
			if (!currentTestcasesDictionary.TryGetValue(id, out rtc))
			{
				rtc = default(RTestCase);
				res.ActiveState = MFUActiveState.Completed;
				res.FailureMessage = "Test not found in CurrentTestcasesDictionary";
			}
			else
			{
				string emsg = "";
				string fmsg = "";
				try
				{
					res.FinalState = MFURunState.NeitherPassedOrFailed;
					rtc.Fixture.CreateTestCaseObject();
					rtc.InvokeTestCase();
					res.FinalState = MFURunState.Passed;
				}
				catch (InconclusiveException ie)
				{
					res.ActiveState = MFUActiveState.Completed;
					res.FinalState = MFURunState.Inconclusive;
					fmsg = ie.AssertMessage;
				}
				catch (SuccessException se)
				{
					res.ActiveState = MFUActiveState.Completed;
					res.FinalState = MFURunState.Passed;
				}
				catch (AssertionFailedException afe)
				{
					res.FinalState = MFURunState.Failed;
					fmsg = afe.AssertMessage;
				}
				catch (AssertErrorException aee)
				{
					res.ActiveState = MFUActiveState.Completed;
					res.FinalState = MFURunState.Errored;
					emsg = aee.Message;
					if (aee.CauseOfException != null)
					{
						quadaro_dn_utils.SaveExceptionToFile(aee.CauseOfException, res.StackTraceFilename);
					}
				}
				catch (System.Exception e)
				{
					res.ActiveState = MFUActiveState.Completed;
					res.FinalState = MFURunState.Errored;
					emsg = e.Message;
					quadaro_dn_utils.SaveExceptionToFile(e, res.StackTraceFilename);
					//unexpected error - drop the test case object...
					rtc.Fixture.DropTestCase();
				}
				finally
				{
					// Only errored outcomes fill emsg, so only they end as Crashed. Passed, failed
					// and inconclusive outcomes end as Completed.
					if (emsg.Length == 0)
					{
						res.ActiveState = MFUActiveState.Completed;
					}
					else
					{
						res.ActiveState = MFUActiveState.Crashed;
					}
				}
				//future/cr011830/2036/080808: Use failure/error messages directly.
				res.FailureMessage = fmsg;
				res.ErrorMessage = emsg;
			}
		}//ExecuteTest

		/// <summary>
		/// Prepares the set of testcases for concurrent execution, where appropriate. For
		/// example, a heat map trait will run the testcases concurrently by using multiple
		/// threads.
		/// </summary>
		public virtual void PrepareTestcases(IList<RTestFixture> tcs)
		{
		}//PrepareTestcases
		/// <summary>
		/// Prepares the set of testcases for concurrent execution, where appropriate. For
		/// example, a heat map trait will run the testcases concurrently by using multiple
		/// threads.
		/// </summary>
		public virtual void PrepareTestcase(RTestFixture tc)
		{
		}//PrepareTestcase

		/// <summary>
		/// List of RTestFixture objects (which are represent the IDY file equivalent)
		/// function-made-public to support GetFunction
		/// </summary>
		public virtual IList<RTestFixture> CurrentFixtures
		{
			get
			{
				return currentFixtures;
			}

			set
			{
				currentFixtures = value;
			}
		}

		/// <summary>
		/// function-made-public to support GetFunction
		/// </summary>
		public virtual IDictionary<uint, RTestCase> CurrentTestcasesDictionary
		{
			get
			{
				return currentTestcasesDictionary;
			}

			set
			{
				currentTestcasesDictionary = value;
			}
		}
	}
}
namespace QuabeVex.COBOL.QUADARO
{

	/// <summary>
	/// Metadata for a single test fixture.
	/// </summary>
	[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]

	[QuabeVex.COBOL.Info.Settings(49155, 5124, 0)]

	public class RTestFixture
	{
		/// <summary>
		/// The filename of the assembly holding this fixture.
		/// </summary>
		private string fixtureFilename;

		/// <summary>
		/// The name of the idy associated with this fixture.
		/// </summary>
		private string idyFilename;

		/// <summary>
		/// Description field
		/// </summary>
		private string description;

		/// <summary>
		/// Timeout field
		/// </summary>
		private int timeout;

		/// <summary>
		/// List of RTestCase objects
		/// </summary>
		private IList<RTestCase> testCases;

		/// <summary>
		/// Number of Test Cases Executed in this Fixture.
		/// </summary>
		private int testCasesExecuted;

		/// <summary>
		/// unique ID identifying this TF.
		/// </summary>
		private uint id;

		/// <summary>
		/// fully qualified class name (i.e. testSuiteName)
		/// </summary>
		private string testClassName;

		/// <summary>
		/// name of tearDown method.
		/// </summary>
		private string tearDownMethodName;

		/// <summary>
		/// The instance of the fixture class the test cases run on.
		/// </summary>
		private object testObject;

		/// <summary>
		/// Name of the setup method.
		/// </summary>
		private string testSetupMethodName;

		/// <summary>
		/// Name of the teardown method.
		/// </summary>
		private string testTearDownMethodName;

		/// <summary>
		/// the class definition for the CBL fixture.
		/// </summary>
		private Type fixtureType;

		/// <summary>
		/// The compiled reference to the setup method.
		/// </summary>
		private MethodInfo setupMethod;

		/// <summary>
		/// MethodInfo method type representing the reference to the teardown method.
		/// </summary>
		private MethodInfo tearDownMethod;

		public RTestFixture(string fixname, string tname, string idyFilename, uint id, string setupMethodName, string teardownMethodName)
		{
			testObject = null;
			testSetupMethodName = null;
			testTearDownMethodName = null;
			fixtureFilename = fixname;
			testClassName = tname;
			this.idyFilename = idyFilename;
			TestSetupMethodName = setupMethodName;
			TestTearDownMethodName = teardownMethodName;
			Id = id;
			testCases = new List<RTestCase>();
		}

		/// <summary>
		/// Deletes the current test case object
		/// </summary>
		public virtual void DropTestCase()
		{
			testObject = null;
		}//DropTestCase
		/// <summary>
		/// Create the test case object, ready for embedded preamble code.
		/// </summary>
		public virtual void CreateTestCaseObject()
		{
			// The fixture object is built and set up only once and then reused by every later test
			// case. It is rebuilt only after DropTestCase clears it.
			if (testObject == null)
			{
				// The fixture type must have a public parameterless constructor, or GetConstructor
				// returns null and the Invoke call throws.
				testObject = fixtureType.GetConstructor(new Type [] { }).Invoke(new object [] { });
				if (testSetupMethodName != null && testSetupMethodName.Length > 0)
				{
					setupMethod = fixtureType.GetMethod(testSetupMethodName);
				}
				if (testTearDownMethodName != null && testTearDownMethodName.Length > 0)
				{
					tearDownMethod = fixtureType.GetMethod(testTearDownMethodName);
				}
				// This also runs a setup method that was assigned before this call, even when the
				// setup name is empty.
				if (setupMethod != null)
				{
					setupMethod.Invoke(testObject, new object [] { });
				}
			}
		}//CreateTestCaseObject


		/// <summary>
		/// The test file object (test suite fixture) for the test.
		/// </summary>
		public virtual string FixtureFilename
		{
			get
			{
				return fixtureFilename;
			}
		}

		public virtual string IDYFilename
		{
			get
			{
				return idyFilename;
			}
		}

		public virtual string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public virtual int Timeout
		{
			get
			{
				return timeout;
			}
			set
			{
				timeout = value;
			}
		}

		public virtual IList<RTestCase> TestCases
		{
			get
			{
				return testCases;
			}
			set
			{
				testCases = value;
			}
		}

		public virtual int TestCasesExecuted
		{
			get
			{
				return testCasesExecuted;
			}
			set
			{
				testCasesExecuted = value;
			}
		}

		public virtual uint Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public virtual string TestClassName
		{
			get
			{
				return testClassName;
			}
		}

		public virtual string TearDownMethodName
		{
			get
			{
				return tearDownMethodName;
			}
			set
			{
				tearDownMethodName = value;
			}
		}


		public virtual object TestObject
		{
			get
			{
				return testObject;
			}
			set
			{
				testObject = value;
			}
		}

		public virtual string TestSetupMethodName
		{
			get
			{
				return testSetupMethodName;
			}
			set
			{
				testSetupMethodName = value;
			}
		}

		public virtual string TestTearDownMethodName
		{
			get
			{
				return testTearDownMethodName;
			}
			set
			{
				testTearDownMethodName = value;
			}
		}

		/// <summary>
		/// .Net only. The reference to the type declaration.
		/// </summary>
		public virtual Type cpt
		{
			get
			{
				return fixtureType;
			}
			set
			{
				fixtureType = value;
			}
		}

		public virtual MethodInfo cpu
		{
			get
			{
				return setupMethod;
			}
			set
			{
				setupMethod = value;
			}
		}

		public virtual MethodInfo cpv
		{
			get
			{
				return tearDownMethod;
			}
			set
			{
				tearDownMethod = value;
			}
		}
	}
}
namespace QuabeVex.COBOL.QUADARO
{

	/// <summary>
	/// RTestCase - provides a test case description.
	/// </summary>
	[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]

	[QuabeVex.COBOL.Info.Settings(49155, 5124, 0)]

	public class RTestCase
	{
		/// <summary>
		/// The test fixture this test case belongs to.
		/// </summary>
		public readonly RTestFixture Fixture;
		/// <summary>
		/// @field methodName this is the name of the test factored in as the test method
		/// to invoke.
		/// </summary>
		public readonly string MethodName;
		/// <summary>
		/// @field description a plain text explanation of the intent of this
		/// test case.
		/// </summary>
		public readonly string Description;
		/// <summary>
		/// @field testClassName fully qualified name of the test class.
		/// </summary>
		public readonly string TestCaseTypeName;
		/// <summary>
		/// @field the id for the test case (unique across the IDY)
		/// </summary>
		public readonly uint TestCaseId;
		/// <summary>
		/// @field setupMethodName name of the user-coded setup method
		/// imported from the shell class.
		/// </summary>
		public readonly string SetupMethodName;

		/// <summary>
		/// The expected exception type, if any, for this testcase.
		/// </summary>
		private Type exceptionType;
		/// <summary>
		/// Timeout value in seconds.
		/// </summary>
		public readonly ulong Timeout;
		/// <summary>
		/// Flag indicating whether the test should be ignored or not.
		/// </summary>
		public readonly bool Ignore;
		/// <summary>
		/// Trait description - a simple string defining the traits associated with
		/// the test case.
		/// </summary>
		private string traits;
		/// <summary>
		/// Owner of the test case.
		/// </summary>
		private string owner;
		/// <summary>
		/// DebugNameID for the test.
		/// </summary>
		private ulong debugNameId;
		public RTestCase(RTestFixture tf, ulong tcdn, string mn, string ds, ulong tt, uint e, bool t, string @as, string by)
		{
			traits = "";
			owner = "";
			debugNameId = 0;
			DebugNameID = tcdn;
			this.Fixture = tf;
			this.MethodName = mn;
			this.Description = ds;
			this.Timeout = tt;
			this.Ignore = t;
			this.Traits = @as;
			this.Owner = by;
			//the next two are hang-overs from java class based sequencing where
			//the settings are stored at package level.
			SetupMethodName = tf.TestSetupMethodName;
			TestCaseTypeName = tf.TestClassName;
			// Zero means "allocate". Any non-zero id is used as given and is not checked for
			// uniqueness.
			if (e == 0)
			{
				uint id = ManagedTestRunner.AllocNewTestCaseId();
				TestCaseId = id;
			}
			else
			{
				TestCaseId = e;
			}
			return;
		}//RTestCase ctor

		/// <summary>
		/// Invokes the testcase by raising any declared before methods, instantiating
		/// the per-testcase copy of the shell parser, then invokes the current method.
		/// </summary>
		public virtual void InvokeTestCase()
		{
			try
			{
				// The count goes up before the method runs, so a test that throws still counts
				// toward the teardown threshold.
				this.Fixture.TestCasesExecuted = this.Fixture.TestCasesExecuted + 1;
				invokeTestCase();
			}
			catch (System.Exception e)
			{
				// The type must match exactly. A subclass of the expected exception fails the test
				// with the mismatch message below.
				if (ExceptionType != null && ExceptionType == e.GetType())
				{
					// Passing is reported by throwing SuccessException, which ExecuteTest catches
					// and records as Passed.
					throw new SuccessException("Raised expected exception <" + ExceptionType.ToString() + ">");
				}
				if (ExceptionType != null)
				{
					throw new AssertionFailedException("Expected exception <" + ExceptionType.ToString() + "> but was <" + e.GetType().ToString() + ">");
				}
				// Reached only when no exception is expected. An aborted thread is reset and
				// reported as an error that carries the abort as its cause.
				if (e is System.Threading.ThreadAbortException)
				{
					System.Threading.Thread.ResetAbort();
					throw new AssertErrorException("Test Aborted (" + e.Message + ")", e);
				}
				throw e;
			}
			finally
			{
				// Teardown runs only once the fixture's executed count reaches the number of its
				// test cases. With three test cases, it runs after the third invocation, so all
				// the cases share one fixture object that was set up once.
				if (Fixture.TestCasesExecuted == Fixture.TestCases.Count)
				{
					invokeTearDown();
				}
			}
		}//invokeTestCase

		/// <summary>
		/// Profiling invocation routine.
		/// </summary>
		private void invokeTestCase()
		{
			MethodInfo invokableMethod;
			invokableMethod = Fixture.cpt.GetMethod(MethodName);
			try
			{
				invokableMethod.Invoke(Fixture.TestObject, new object [] { });
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				// This unwraps the reflection wrapper so that the catch in InvokeTestCase sees the
				// test's own exception type when it compares against ExpectedException.
				throw e.InnerException;
			}
		}//invokeTestCase

		/// <summary>
		/// Profiling tearDown (to restore test object).
		/// </summary>
		private void invokeTearDown()
		{
			try
			{
				if (Fixture.cpv != null)
				{
					Fixture.cpv.Invoke(Fixture.TestObject, new object [] { });
				}
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				// Rethrowing the inner exception replaces the original stack trace with this
				// frame.
				throw e.InnerException;
			}
		}//invokeTearDown

		/// <summary>
		/// Returns a string rep of the object.
		/// </summary>
		public override string ToString()
		{
			string lf = "MethodName=" + MethodName;
			if (Description != null)
			{
				lf += ", Description=" + Description;
			}
			if (ExceptionType != null)
			{
				lf = lf + ", ExceptionType=" + ExceptionType;
			}
			return lf;
		}//ToString

		/// <summary>
		/// Exception information.
		/// </summary>
		public virtual Type ExceptionType
		{
			get
			{
				return exceptionType;
			}
			set
			{
				exceptionType = value;
			}
		}

		public virtual string Traits
		{
			get
			{
				return traits;
			}
			set
			{
				traits = value;
			}
		}

		public virtual string Owner
		{
			get
			{
				return owner;
			}
			set
			{
				owner = value;
			}
		}

		public virtual ulong DebugNameID
		{
			get
			{
				return debugNameId;
			}
			set
			{
				debugNameId = value;
			}
		}
	}
}
namespace QuabeVex.COBOL.QUADARO.Framework
{

	/// <summary>
	/// TestCase attribute for .Net Reflection
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Method, Inherited = false)]
	public class TestCase : System.Attribute
	{
		/// <summary>
		/// The description for the testcase
		/// </summary>
		private string description;
		/// <summary>
		/// Timeout in seconds to execute the test
		/// </summary>
		private long timeout;
		/// <summary>
		/// Flag to ignore this test
		/// </summary>
		private bool ignore;
		/// <summary>
		/// Traits description for this test case.
		/// </summary>
		private string traits;
		/// <summary>
		/// Test case owner.
		/// </summary>
		private string owner;

		public TestCase()
		{
			description = "";
			timeout = 0;
			ignore = false;
			traits = "";
			owner = "";
		}//ctor


		public virtual string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public virtual long Timeout
		{
			get
			{
				return timeout;
			}
			set
			{
				timeout = value;
			}
		}

		public virtual bool Ignore
		{
			get
			{
				return ignore;
			}
			set
			{
				ignore = value;
			}
		}

		public virtual string Traits
		{
			get
			{
				return traits;
			}
			set
			{
				traits = value;
			}
		}

		public virtual string Owner
		{
			get
			{
				return owner;
			}
			set
			{
				owner = value;
			}
		}
	}
}
namespace QuabeVex.COBOL.QUADARO.Framework
{

	/// <summary>
	/// TestSetup attribute for .Net Reflection
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Method, Inherited = false)]
	public class TestSetup : System.Attribute
	{
		public TestSetup()
		{
		}//ctor
	}
}
namespace QuabeVex.COBOL.QUADARO.Framework
{

	/// <summary>
	/// TestTearDown attribute for .Net Reflection
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Method, Inherited = false)]
	public class TestTearDown : System.Attribute
	{
		public TestTearDown()
		{
		}//ctor
	}
}
namespace QuabeVex.COBOL.QUADARO.Framework
{

	/// <summary>
	/// This is the attribute that can be associated with a test method.  If the associated exception is thrown,  the test will
	/// pass.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Method, Inherited = false)]
	public class ExpectedException : System.Attribute
	{
		public Type ExceptionType;

		public ExpectedException()
		{
		}
	}
}
namespace QuabeVex.COBOL.QUADARO.Framework
{

	/// <summary>
	/// This attrinute marks a class as holding tests
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class, Inherited = false)]
	public class TestFixture : System.Attribute
	{
		/// <summary>
		/// description
		/// </summary>
		private string description;

		public virtual string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public TestFixture()
		{
		}
	}
}

namespace QuabeVex.COBOL.QUADARO
{

	/// <summary>
	/// QuadaRo test runner for .Net 6.0 and higher.
	/// </summary>
	[QuabeVex.COBOL.Info.Settings(49155, 5124, 0)]
	[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]

	public class ManagedTestRunner : QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// #10494. Instance of a concrete IX runner object.
		/// </summary>
		public static readonly quadaro_ixrunner_base TypeLoader;

		#region private Fields
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private QuabeVex.COBOL.Program.ObjectControl _MF_control;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly byte [] _MF_LITBLOCK;
        #endregion

		#region internal properties

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
		{
			get
			{
				return _MF_control;
			}

			set
			{
				_MF_control = value;
			}
		}


		#endregion

		#region C# Static Methods
		/// <summary>
		/// @static
		/// Increments the next test fixture id.
		/// </summary>
		public static uint AllocNewFixtureId()
		{
			QuabeVex.COBOL.Program.Reference MF_temp1;
			byte [] MF_work1;
			int MF_index1;
			uint _returnValue;
			// Both id counters live in the shared "MFU-TEST-RESULTS" external data block, so ids
			// keep rising for as long as that block persists.
			MF_temp1 = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, (QuabeVex.COBOL.Program.IObjectControl) null);
			MF_work1 = MF_temp1.Bytes;
			MF_index1 = MF_temp1.Index;
			// The counter goes up before it is read, so the first id allocated is one more than
			// the stored start value. With a start of 0, the first id is 1. The int cast wraps, so
			// the uint counter rolls over to 0 after its maximum.
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(MF_work1, MF_index1 + 79200630, 4) + 1), MF_work1, MF_index1 + 79200630);
			_returnValue = QuabeVex.COBOL.Program.Comp5.Load32bitU(MF_work1, MF_index1 + 79200630, 4);
			return _returnValue;
		}


		/// <summary>
		/// @static
		/// Increments the next test case id.
		/// </summary>
		public static uint AllocNewTestCaseId()
		{
			QuabeVex.COBOL.Program.Reference MF_temp1;
			byte [] MF_work1;
			int MF_index1;
			uint _returnValue;
			MF_temp1 = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, (QuabeVex.COBOL.Program.IObjectControl) null);
			MF_work1 = MF_temp1.Bytes;
			MF_index1 = MF_temp1.Index;
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(MF_work1, MF_index1 + 8466, 4) + 1), MF_work1, MF_index1 + 8466);
			_returnValue = QuabeVex.COBOL.Program.Comp5.Load32bitU(MF_work1, MF_index1 + 8466, 4);
			return _returnValue;
		}


		/// <summary>
		/// Returns TRUE if the given testcase is recoverable.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private static bool IsRecoverable(byte [] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] MF_locals = _MF_ADDR;
			int MF_addOffset_ = _MF_ADDO + 8566;
			int MF_not_1 = _MF_SUB_1;
			// The subscript is zero-based and must be below 1024. Each entry is 77336 bytes wide,
			// so index 2 reads at offset 8566 + 154672.
			if ((MF_not_1 >= 1024) || MF_not_1 < 0)
			{
				throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(MF_locals, MF_addOffset_ + (MF_not_1 * 77336), _MF_LITBLOCK, 0, 2) == 0;
		}
		/// <summary>
		/// Returns TRUE if the given testcase ignore case indicator.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private static bool IsIgnored(byte [] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] MF_locals = _MF_ADDR;
			int MF_addOffset_ = _MF_ADDO + 8568;
			int MF_not_1 = _MF_SUB_1;
			if ((MF_not_1 >= 1024) || MF_not_1 < 0)
			{
				throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(MF_locals, MF_addOffset_ + (MF_not_1 * 77336), _MF_LITBLOCK, 2, 3, 2) == 0;
		}
		/// <summary>
		/// Returns TRUE if the expected exception is RUNTIME-EXCEPTION.
		/// We can't have dangling whens so we need this method to express
		/// a particular piece of arithmetic with a subscript.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private static bool IsRuntimeExceptionExpected(byte [] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] MF_locals = _MF_ADDR;
			int MF_addOffset_ = _MF_ADDO + 12166;
			int MF_not_1 = _MF_SUB_1;
			byte MF_temp1;
			if ((MF_not_1 >= 1024) || MF_not_1 < 0)
			{
				throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			MF_not_1 = MF_addOffset_ + (MF_not_1 * 77336);
			MF_temp1 = MF_locals[MF_not_1];
			// This is true when the byte is an ASCII 'y' (121) or 'Y' (89), so either case counts
			// as yes.
			bool _returnValue = ((MF_temp1 == 121) || (MF_temp1 == 89));
			return _returnValue;
		}

		/// <summary>
		/// Initialises the test runner.
		/// </summary>
		public ManagedTestRunner()
		{
		}
		#endregion
	}
}
