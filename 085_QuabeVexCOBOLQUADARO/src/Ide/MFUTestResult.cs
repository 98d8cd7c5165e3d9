/*
 * Holds the outcome of one test case: its name, final and active state, return code, the names of
 * its stdout, stderr and stack-trace files, time taken, and failure and error messages. The three
 * file names are readonly and can only be given through the constructor. The other fields also
 * have setters. Two ToString forms render the same fields, one as prefixed lines and one as a
 * single comma-separated line.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using QuabeVex.COBOL.RuntimeServices;
using CallableAttribute = QuabeVex.COBOL.Info.CallableAttribute;
using CharsetAttribute = QuabeVex.COBOL.Info.CharsetAttribute;
using QuabeVex.COBOL.Xmlgen;
using System.Data.SqlTypes;
using System.CodeDom.Compiler;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL;
using QuabeVex.IMRT;
using IMF=QuabeVex.COBOL;


namespace QuabeVex.COBOL.QUADARO.Ide
{
[Charset("ASCII")]
[Settings(49155, 5124, 0)]
public class MFUTestResult
	: IMFUTestResult
{
	#region Working Storage fields

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string testCaseName;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private MFURunState finalState;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private MFUActiveState activeState;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private long returnCode;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string stdoutFilename;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string stderrFilename;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string stackTraceFilename;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private double timetakenInMS;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string failureMessage;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string errorMessage;

	#endregion

	/// <summary>
	/// Stores all ten values exactly as passed, with no validation. This is the only place the
	/// three file-name fields can be assigned.
	/// </summary>
	public MFUTestResult(string _testCaseName, MFURunState _finalState, MFUActiveState _activeState, long _returnCode, string _stdoutFilename, string _stderrFilename, string _stackTraceFilename, double _timetakenInMS, string _failureMessage, string _errorMessage)
    {
	    testCaseName = _testCaseName;
	    finalState = _finalState;
	    activeState = _activeState;
	    returnCode = _returnCode;
	    stdoutFilename = _stdoutFilename;
	    stderrFilename = _stderrFilename;
	    stackTraceFilename = _stackTraceFilename;
	    timetakenInMS = _timetakenInMS;
	    failureMessage = _failureMessage;
	    errorMessage = _errorMessage;
    }
	/// <summary>
	/// Each field goes on its own line: divString is prefixed to every line and startLine ends it.
	/// For example, divString "  " and startLine "\n" give "  MFUTestResult ==&gt;T1\n  Name=T1\n
	/// FinalState=..." and so on. The five string fields other than the name are trimmed, so each
	/// must be non-null or Trim throws.
	/// </summary>
	public virtual string ToString(string divString, string startLine)
	{
		// The enums and numbers are boxed and rendered through their own ToString. Enums appear by
		// member name, and the double is formatted with the current culture.
		return divString + "MFUTestResult ==>" + testCaseName + startLine + divString + "Name=" + testCaseName + startLine + divString + "FinalState=" + (object)finalState + startLine + divString + "ActiveState=" + (object)activeState + startLine + divString + "ReturnCode=" + (object)returnCode + startLine + divString + "StdoutFilename=" + stdoutFilename.Trim() + startLine + divString + "StderrFilename=" + stderrFilename.Trim() + startLine + divString + "StackTraceFilename=" + stackTraceFilename.Trim() + startLine + divString + "TimetakenInMS=" + (object)timetakenInMS + startLine + divString + "FailureMessage=" + failureMessage.Trim() + startLine + divString + "ErrorMessage=" + errorMessage.Trim() + startLine;
	}

	/// <summary>
	/// Produces a single line of "Key=value" pairs separated by ", ". As in the other form, the
	/// name is used untrimmed and the other five strings must be non-null for Trim to succeed.
	/// </summary>
	public override System.String ToString()
	{
		return "Name=" + testCaseName + ", FinalState=" + (object)finalState + ", ActiveState=" + (object)activeState + ", ReturnCode=" + (object)returnCode + ", StdoutFilename=" + stdoutFilename.Trim() + ", StderrFilename=" + stderrFilename.Trim() + ", StackTraceFilename=" + stackTraceFilename.Trim() + ", TimetakenInMS=" + (object)timetakenInMS + ", FailureMessage=" + failureMessage.Trim() + ", ErrorMessage=" + errorMessage.Trim();
	}

	public virtual string TestCaseName
	{
		get
		{
			return testCaseName;
		}

		set
		{
			this.testCaseName = value;
		}

	}

	public virtual MFURunState FinalState
	{
		get
		{
			return finalState;
		}

		set
		{
			this.finalState = value;
		}

	}


    public virtual MFUActiveState ActiveState
	{
		get
		{
			return activeState;
		}

		set
		{
			this.activeState = value;
		}

	}

	public virtual long ReturnCode
	{
		get
		{
			return returnCode;
		}

		set
		{
			this.returnCode = value;
		}

	}

	/// <summary>
	/// Read-only, because the backing field is readonly and set only in the constructor. The same
	/// holds for the stderr and stack-trace file names below.
	/// </summary>
	public virtual string StdoutFilename
	{
		get
		{
			return stdoutFilename;
		}
	}

	public virtual string StderrFilename
	{
		get
		{
			return stderrFilename;
		}
	}

	public virtual string StackTraceFilename
	{
		get
		{
			return stackTraceFilename;
		}
	}

	public virtual double TimetakenInMS
	{
		get
		{
			return timetakenInMS;
		}

		set
		{
			this.timetakenInMS = value;
		}

	}

	public virtual string FailureMessage
	{
		get
		{
			return failureMessage;
		}

		set
		{
			this.failureMessage = value;
		}
	}

	public virtual string ErrorMessage
	{
		get
		{
			return errorMessage;
		}

		set
		{
			this.errorMessage = value;
		}

	}



    /// <summary>
    /// Passes this type's handle to Program.Control.Init once, before the type is first used.
    /// </summary>
    static MFUTestResult()
    {
        Program.Control.Init(typeof(MFUTestResult).TypeHandle);
    }
}
} // Namespace
