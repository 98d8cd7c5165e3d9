using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices
{
	/// <summary>
	/// This utiliy class provides methods for direct interoperation with the Runtime
	/// </summary>
	public static class Interop
    {
		/// <summary>
		/// Interop method to combine the actions of LoadProgram and Execute
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerNonUserCode]
		public static int CobCall(string program) {
            // Trailing spaces are trimmed because names often come from fixed-width program fields
            // padded with blanks. A null name throws before any call is made.
            return RuntimeSessionManager.Execute(QuabeVex.COBOL.Runtime.Common.RunUnit.GetCurrentRunUnit(), program.TrimEnd(), new object[] {});
		}
		
		/// <summary>
		/// Interop method to combine the actions of LoadProgram and Execute
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerNonUserCode]
		public static int CobCall(string program, params object[] parameters) {
            // Runs in the run unit current on this thread; parameters are passed on unchanged.
            return RuntimeSessionManager.Execute(QuabeVex.COBOL.Runtime.Common.RunUnit.GetCurrentRunUnit(), program.TrimEnd(), parameters);
		}
		
		/// <summary>
		/// Interop method to combine the actions of LoadProgram and Execute
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerNonUserCode]
		[CLSCompliant(false)]
	    public static int CobCall(string program, params QuabeVex.COBOL.Program.Reference[] parameters) {
		    // The run unit is looked up once so that the call uses the unit current at entry.
		    QuabeVex.COBOL.Runtime.Common.RunUnit stateContext = QuabeVex.COBOL.Runtime.Common.RunUnit.GetCurrentRunUnit();
		    // Reference items are copied into a plain object array because Execute takes object[];
		    // the copy keeps the same Reference instances.
		    object[] objs = new object[parameters.Length];
		    parameters.CopyTo(objs, 0);
            return RuntimeSessionManager.Execute(stateContext, program.TrimEnd(), objs);
		}

		/// <summary>
		/// Interop method to combine the actions of LoadProgram and Execute
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerNonUserCode]
		[CLSCompliant(false)]
		public static object CobCallObject(string program, params object[] parameters) {
			// Same lookup as CobCall, but the program's result object is returned instead of an
			// int return code.
			QuabeVex.COBOL.Runtime.Common.RunUnit stateContext = QuabeVex.COBOL.Runtime.Common.RunUnit.GetCurrentRunUnit();
			object[] objs = new object[parameters.Length];
			parameters.CopyTo(objs, 0);
			return RuntimeSessionManager.ExecuteObject(stateContext, program.TrimEnd(), objs);
		}
		
		/// <summary>
		/// Interoperation method which cancels a program by name
		/// </summary>
		[DebuggerNonUserCode]
		public static int CobCancel(string program) {
			// The value 4 is passed on to the cancel routine unchanged. This method always reports
			// 0 whatever the cancel did.
			ProgramCancel.Cancel(QuabeVex.COBOL.Runtime.Common.RunUnit.GetCurrentRunUnit(), program.TrimEnd(), 4);
			return 0;
		}
		
		/// <summary>
		/// Interoperation method which causes a program to be loaded
		/// </summary>
		[DebuggerNonUserCode]
		public static object CobLoad(string program) {
			// Receives whichever instance is already loaded under this name, or a new one.
			object result;
			QuabeVex.COBOL.Runtime.Common.RunUnit.GetCurrentRunUnit().GetLoadedOrNewProgram(program.TrimEnd(), out result);
			return result;
		}
		
		/// <summary>
		/// Interoperation method which gives the Send Exit Code message
		/// </summary>
		[DebuggerNonUserCode]
		public static void CobStopRun() {
			// Stop run with exit code 0.
			CobStopRun(0);
		}
		
		/// <summary>
		/// Interoperation method which gives the Send specified Exit Code message
		/// </summary>
		[DebuggerNonUserCode]
		public static void CobStopRun(int returnCode) {
            // Stops the default run unit, not the one current on this thread.
            QuabeVex.COBOL.Runtime.Common.RunUnit rt = Global.GetDefaultRunUnit();
            // The exit code is set before stopping so that the stop sees the requested value.
            rt.ExitCode = returnCode;
            rt.StopRunUnit();
		}
	}
	
}
