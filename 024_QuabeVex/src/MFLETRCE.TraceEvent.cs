using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

public partial class MFLETRCE
{
	/// <summary>
	/// Writes one trace record if its trace flag is on; set-up must already have obtained a tracer
	/// handle.
	/// </summary>
	[Callable]
	public int LE_TRACE_EVENT(Reference p1_TRACM)
	{
		_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
		RunUnitThread _MF_RUNUNIT=null;
		try
		{
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 2560);

			_MF_INITDAT_000000A9(ref _MF_LCDATA);

			_MF_LCDATA.messageBytes = null; _MF_LCDATA.messageIndex = 0;
			_MF_LCDATA.componentBytes = null; _MF_LCDATA.componentIndex = 0;
			{ Reference _MF_ref1_20 = p1_TRACM; _MF_LCDATA.tracmBytes = _MF_ref1_20.Bytes; _MF_LCDATA.tracmIndex = _MF_ref1_20.Index; }
			_MF_LCDATA.optionsBytes = null; _MF_LCDATA.optionsIndex = 0;
			_MF_LCDATA.callbackBytes = null; _MF_LCDATA.callbackIndex = 0;
			// The return value is the last call's return code, which may be stale if nothing was
			// traced.
			_MF_PERFORM_169_5(ref _MF_LCDATA);

		}
		finally
		{
			Control.ProgramExit(_MF_RUNUNIT);
		}
		return mc;
	}
}
