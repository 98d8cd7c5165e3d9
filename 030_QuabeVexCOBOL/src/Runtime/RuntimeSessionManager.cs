/*
 * Wraps one RunUnit and exposes operations on it: running programs by name, stopping the run unit,
 * cancelling programs, and reading or setting its command line, switches, environment variables,
 * user data and character encoding. Program calls go from Execute to ExecuteObject. ExecuteObject
 * resolves the program method through the run unit, maps the caller's arguments onto its
 * parameters, invokes it and copies back by-ref values. Each public constructor creates a new run
 * unit, while DefaultRunUnit wraps the global default run unit in a fresh wrapper on every access.
 */
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Program;
using System.Reflection;
using QuabeVex.COBOL.Info;
using System.Text;

namespace QuabeVex.COBOL.Runtime
{
	/// <summary>
	/// This class wraps the internal RunUnit object and presents a restricted, 
	/// safe API for external customers.
	/// </summary>
	[CLSCompliant(false)]
	public class RuntimeSessionManager
	{
		private readonly RunUnit runUnit;

		public IDisposable Enter()
		{
			return runUnit.EnterRunUnitForAutoDispose();
		}

		private RuntimeSessionManager(RunUnit runUnit)
		{
			this.runUnit = runUnit;
		}

		public RuntimeSessionManager(bool isMultiThreaded)
		{
			this.runUnit = new RunUnit(true, isMultiThreaded, null, false);
		}
		public RuntimeSessionManager(bool isMultiThreaded, string name)
		{
			this.runUnit = new RunUnit(true, isMultiThreaded, name, false);
		}
		public RuntimeSessionManager(bool isMultiThreaded, string name, bool usePerformanceCounters)
		{
			this.runUnit = new RunUnit(true, isMultiThreaded, name, usePerformanceCounters);
		}

		public static RuntimeSessionManager DefaultRunUnit
		{
			get { return new RuntimeSessionManager(Global.GetDefaultRunUnit()); }
		}

		public void Add(IObjectControl pgInstance)
		{
			RunUnit.GetCurrentRunUnitThread(runUnit);
			runUnit.AddInstance(pgInstance);
		}

		[DebuggerNonUserCode]
		public void StopRun(int ReturnCode)
		{
			// Make sure we're running in a thread that belongs to the runUnit being stopped
			RunUnitThread runUnitThreadInfo = RunUnit.GetCurrentRunUnitThread();
			// The calling thread is detached only when it belongs to this run unit; the exit code
			// is set and the run unit is stopped in either case.
			if (runUnitThreadInfo != null && runUnitThreadInfo.runUnit == runUnit)
			{
				// Remove this thread from the run-unit. 
				runUnit.EndCurrentThread(runUnitThreadInfo);

			}
			runUnit.ExitCode = ReturnCode;

			// Stop the rununit
			runUnit.StopRunUnit();
		}

		[DebuggerNonUserCode]
		public int Execute(string program, object[] parms)
		{
			return Execute(runUnit, program, parms);
		}

		[DebuggerNonUserCode]
		public object ExecuteObject(string program, object[] parms)
		{
			return ExecuteObject(runUnit, program, parms);
		}

		[DebuggerNonUserCode]
		public int ExecuteCmdline(string program, string commandLine)
		{
			// The command line is stored on the run unit first, and the program is then invoked
			// with no arguments.
			runUnit.commandLine.SetCommandLineBuffer(commandLine);
			return Execute(runUnit, program, emptyZeroLengthArray);
		}

		/// <summary>
		/// Execute a program or method.
		/// The result is converted to an int return code; a null result gives 0.
		/// </summary>
		[DebuggerNonUserCode]
		internal static int Execute(RunUnit runUnit, string program, object[] parms)
		{
			object o = ExecuteObject(runUnit, program, parms);
			if (o != null)
			{
				// Convert.ToInt32 throws when the result cannot be converted, for example a
				// non-numeric string.
				return Convert.ToInt32(o);
			}
			return 0;
		}

		/// <summary>
		/// Execute a program or method.
		/// </summary>
		[DebuggerNonUserCode]
		internal static object ExecuteObject(RunUnit runUnit, string program, object[] parms)
		{
			object instance;

			// Trailing spaces and NULs are trimmed, so a fixed-width name field such as "PROG    "
			// resolves as "PROG".
			MethodInfo mi = runUnit.GetLoadedOrNewProgram(program.TrimEnd(trimWhiteSpace), out instance);
			if (mi == null)
				throw new COBOLProgramNotFound(runUnit, program);
			ParameterInfo[] pis = mi.GetParameters();
			int n;
			object[] p2;

			// Parameter slots beyond the supplied arguments stay null. Arguments beyond the
			// parameter count are ignored unless the last parameter is a params array.
			p2 = new object[pis.Length];

			n = parms.Length < p2.Length ? parms.Length : p2.Length;

			// A method ending in a params array takes the trailing arguments gathered into that array,
			// as a CALL passes them one by one; an argument that already is that array goes in as it is.
			ParameterInfo last = pis.Length > 0 ? pis[pis.Length - 1] : null;
			// Example: for a method (a, b, params object[] rest) called with 5 arguments, n starts
			// at 3 and then becomes last.Position 2. Arguments 2 to 4 are copied into a 3-element
			// array for rest, and only a and b are mapped below. With exactly 3 arguments where
			// the third is already an object[], that array is passed unchanged.
			if (last != null && last.IsDefined(typeof(ParamArrayAttribute), false) &&
				!(parms.Length == pis.Length && last.ParameterType.IsInstanceOfType(parms[n - 1])))
			{
				n = parms.Length < last.Position ? parms.Length : last.Position;
				Array rest = Array.CreateInstance(last.ParameterType.GetElementType(), parms.Length - n);
				Array.Copy(parms, n, rest, 0, rest.Length);
				p2[last.Position] = rest;
			}

			for (int i = 0; i < n; i++)
			{
				// A byte array bound to a parameter of type Reference is wrapped in a Reference at
				// offset 0; every other argument is passed as it is.
				if ((parms[i] is byte[]) &&
					(pis[i].ParameterType.FullName.CompareTo("QuabeVex.COBOL.Program.Reference") == 0))
				{

					p2[i] = new Reference((byte[])parms[i], 0);
				}
				else
				{
					p2[i] = parms[i];
				}

			}
			// Exceptions thrown by the program come back from Invoke wrapped in
			// TargetInvocationException. Only the first n slots are copied back, so a gathered
			// params array is not returned to the caller.
			object result = mi.Invoke(instance, p2);
			// A ref parameter (such as a COMP-2 passed as double) hands its value back to the caller's argument.
			for (int i = 0; i < n; i++)
				if (pis[i].ParameterType.IsByRef)
					parms[i] = p2[i];
			return result;

		}


		public void Cancel(string program)
		{
			Control.Cancel(program, runUnit);
		}

		public void SetCommandLine(string commandLine)
		{
			runUnit.commandLine.SetCommandLineBuffer(commandLine);
		}
		public void SetSwitches(string switches)
		{
			runUnit.Switches.ProcessSwitchString(switches);
		}
		internal void SetSwitches(IRuntimeSwitches switches)
		{
			switches.TransferSwitchesTo(runUnit.Switches);
		}

		internal void SetEnvironmentVariables(EnvVar vars)
		{
			this.runUnit.EnvVars = (EnvVar)vars.Clone();
		}

		internal long GetRunUnitId()
		{
			return runUnit.ruID;
		}
		internal Guid GetGuid()
		{
			return runUnit.GUID;
		}

		internal Encoding GetCurrentCodePage()
		{
			return runUnit.CurrentCodePage;
		}

		internal Encoding GetCodePage(IObjectControl pgInstance)
		{
			if (pgInstance == null)
				throw new ArgumentNullException("pgInstance");

			CharsetAttribute cs = ReflectionUtils.GetCustomAttribute(pgInstance.GetType(), typeof(CharsetAttribute), false) as CharsetAttribute;

			if (cs == null)
				throw new ArgumentException("Missing CharsetAttribute on type " + pgInstance.GetType().FullName, "pgInstance");

			// Throws when the program type has no CharsetAttribute. Any setting not listed maps to
			// ASCII, the same as CharsetSetting.ASCII.
			switch (cs.Setting)
			{
				case CharsetSetting.ANSI: return CodePage.ANSI;
				case CharsetSetting.OEM: return CodePage.OEM;
				case CharsetSetting.UTF8: return Encoding.UTF8;
				case CharsetSetting.ASCII: return EncodingMF.ASCII;
				default: return EncodingMF.ASCII;
			}
		}

		private Encoding getEncoding(IObjectControl pgInstance)
		{
			// The run unit's current code page takes precedence; the program's CharsetAttribute is
			// used only when the instance has no run unit.
			RunUnit ru = pgInstance._MF_CONTROL.runUnit;

			if (ru == null)
				return GetCodePage(pgInstance);

			return ru.CurrentCodePage;
		}

		internal string GetString(IObjectControl pgInstance, byte[] bytes, int index, int count)
		{
			return getEncoding(pgInstance).GetString(bytes, index, count);
		}

		internal byte[] GetBytes(IObjectControl pgInstance, string aString)
		{
			return getEncoding(pgInstance).GetBytes(aString);
		}

		internal int GetBytesCount(IObjectControl pgInstance, string aString)
		{
			return getEncoding(pgInstance).GetByteCount(aString);
		}

		internal IObjectControl GetInstance(Type programType)
		{
			return GetInstance(programType, false);
		}

		internal IObjectControl GetInstance(Type programType, Boolean create)
		{
			// The one-argument overload passes false for create.
			return Control.GetInstance(programType, runUnit, create);
		}

		internal string GetEnvironmentVariable(string val)
		{
			return runUnit.EnvVars.GetValue(val);
		}
		internal void SetEnvironmentVariable(string name, string val)
		{
			runUnit.EnvVars.SetVar(name, val);
		}
		internal void SetUserData(string name, Object value)
		{
			runUnit.SetUserData(name, value, true);
		}
		internal bool GetUserData(string name, out Object value)
		{
			return runUnit.TryGetUserData(name, out value);
		}
		internal bool ContainsUserData(string keyname)
		{
			return runUnit.ContainsUserData(keyname);
		}

		/// <summary>
		/// Used by ExecuteObject to trim program names; emptyZeroLengthArray gives ExecuteCmdline
		/// an empty argument list without allocating one per call.
		/// </summary>
		private static readonly char[] trimWhiteSpace = { ' ', '\0' };
		private static readonly object[] emptyZeroLengthArray = new object[0];
	}
}
