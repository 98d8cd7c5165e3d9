using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

public partial class MFLETRCE
{
	/// <summary>
	/// Entry point: performs set-up and copies the handle, descriptor, level and flags into the two
	/// caller buffers.
	/// </summary>
	[Callable]
	public int _MF_PROG(Reference p1_OPTIONS
			, Reference p2_CALLBACK)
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
			_MF_LCDATA.tracmBytes = null; _MF_LCDATA.tracmIndex = 0;
			{ Reference _MF_ref1_17 = p1_OPTIONS; _MF_LCDATA.optionsBytes = _MF_ref1_17.Bytes; _MF_LCDATA.optionsIndex = _MF_ref1_17.Index; }
			{ Reference _MF_ref1_18 = p2_CALLBACK; _MF_LCDATA.callbackBytes = _MF_ref1_18.Bytes; _MF_LCDATA.callbackIndex = _MF_ref1_18.Index; }
			_MF_PERFORM_169_7(ref _MF_LCDATA);

		}
		finally
		{
			// Exit runs even on exceptions so the run unit is always released.
			Control.ProgramExit(_MF_RUNUNIT);
		}
		return mc;
	}
}
