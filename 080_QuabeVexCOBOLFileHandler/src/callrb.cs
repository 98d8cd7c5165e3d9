/*
 * Keeps one integer, dl, behind a first-time flag: the private initializer zeroes dl only while
 * _MF_FIRST_TIME_1 is 0 and then sets the flag to 1. Construction and _MF_CANCEL put the flag back
 * to 0 so the next initializer run zeroes dl again. The static constructor passes the type handle
 * to Control.Init.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler {
[QuabeVex.COBOL.Info.Charset("ASCII")]
[QuabeVex.COBOL.Info.Settings(16387, 7172, 0)]
[QuabeVex.COBOL.Info.Callable()]
public class callrb : QuabeVex.COBOL.Program.IObjectControl {
	internal int dl;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
		get {
			return _MF_control;
		}
		set {
			_MF_control = value;
		}
	}
	[SpecialName]
	private void _MF_INITDAT_0000015A() {
		if (_MF_FIRST_TIME_1 == 0) {
			_MF_FIRST_TIME_1 = 1;
			dl = 0;
		}
		;
	}
	public void _MF_CANCEL() {
		// Only the flag is cleared here; dl keeps its value until the initializer runs again.
		_MF_FIRST_TIME_1 = 0;
		;
	}
	public callrb() {
		_MF_FIRST_TIME_1 = 0;
	}
	static callrb() {
		Control.Init(typeof(callrb).TypeHandle);
	}
}
}
