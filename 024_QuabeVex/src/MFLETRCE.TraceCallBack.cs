using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

public partial class MFLETRCE
{
	/// <summary>
	/// Called by the tracer when trace settings change; updates the cached level or component
	/// flags.
	/// </summary>
	[Callable]
	public int le37_trace_call_back(UInt32 p1_EVENT
			, UInt32 p2_MESSAGE_LENGTH
			, Reference p3_MESSAGE_ADDRESS)
	{
		_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
		RunUnitThread _MF_RUNUNIT=null;
		try
		{
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 2560);

			// Ensures working storage is initialised even when the callback arrives first.
			_MF_INITDAT_000000A9(ref _MF_LCDATA);

			{ Reference _MF_ref1_19 = p3_MESSAGE_ADDRESS; _MF_LCDATA.messageBytes = _MF_ref1_19.Bytes; _MF_LCDATA.messageIndex = _MF_ref1_19.Index; }
			_MF_LCDATA.componentBytes = null; _MF_LCDATA.componentIndex = 0;
			_MF_LCDATA.tracmBytes = null; _MF_LCDATA.tracmIndex = 0;
			_MF_LCDATA.optionsBytes = null; _MF_LCDATA.optionsIndex = 0;
			_MF_LCDATA.callbackBytes = null; _MF_LCDATA.callbackIndex = 0;
			_MF_LCDATA.callbackEvent = p1_EVENT;
			_MF_LCDATA.callbackMessageLength = p2_MESSAGE_LENGTH;
			// The event code is stored but not used in the dispatch.
			_MF_PERFORM_169_6(ref _MF_LCDATA);

		}
		finally
		{
			Control.ProgramExit(_MF_RUNUNIT);
		}
		return mc;
	}
}
