[QuabeVex.COBOL.Info.CallableAttribute]
[QuabeVex.COBOL.Info.SettingsAttribute(49155,
6660,
0)]
[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
public partial class ControlCheckProgram : QuabeVex.COBOL.Program.IObjectControl
{
	/// <summary>
	/// Set and read only through the _MF_CONTROL property.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;

	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
	{
		set
		{
			_MF_control = value;
		}
		get
		{
			return _MF_control;
		}
	}

	/// <summary>
	/// Resets the instance flag and, for the constructing thread only, the thread-static flag, then
	/// allocates the 1264 bytes the setup fill expects.
	/// </summary>
	public ControlCheckProgram()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_FIRST_THRD_1 = 0;
		_MF_WSBLOCK = new byte[1264];
	}

	[QuabeVex.COBOL.Info.CallableAttribute]
	public void ProcessPair(ref uint firstValue,
	ref uint secondValue)
	{
		// A fresh record for each call, so per-call fields never carry over from one call to the
		// next.
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		QuabeVex.COBOL.Program.RunUnitThread _MF_ruThreadInfo = default(QuabeVex.COBOL.Program.RunUnitThread);
		try
		{
			_MF_ruThreadInfo = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_ruThreadInfo,136);
			// Must be assigned before the setup call, which zeroes bytes 0–3 and 236–239 of this
			// 240-byte block on a thread's first call.
			_MF_LCDATA._MF_TLBLOCK = QuabeVex.COBOL.Program.Control.AllocateThreadStorage(_MF_ruThreadInfo,240,(byte)32);
			_MF_INITDAT_0000254B(ref _MF_LCDATA);
			_MF_LCDATA.LinkBlock = null;
			_MF_LCDATA.LinkOffset = 0;
			_MF_LCDATA._MF_LINK_p2 = null;
			_MF_LCDATA.Link2Offset = 0;
			_MF_LCDATA._MF_LINK_p3 = null;
			_MF_LCDATA.Link3Offset = 0;
			_MF_LCDATA._MF_LINK_p4 = null;
			_MF_LCDATA.Link4Offset = 0;
			_MF_LCDATA._MF_LINK_p5 = null;
			_MF_LCDATA.Link5Offset = 0;
			_MF_LCDATA._MF_LINK_p6 = null;
			_MF_LCDATA.Link6Offset = 0;
			_MF_LCDATA._MF_LINK_p7 = null;
			_MF_LCDATA.Link7Offset = 0;
			_MF_LCDATA._MF_LINK_p8 = null;
			_MF_LCDATA.Link8Offset = 0;
			_MF_LCDATA._MF_LINK_p9 = null;
			_MF_LCDATA.Link9Offset = 0;
			_MF_LCDATA._MF_LINK_p10 = null;
			_MF_LCDATA.Link10Offset = 0;
			_MF_LCDATA._MF_LINK_p11 = null;
			_MF_LCDATA.Link11Offset = 0;
			_MF_LCDATA.ExtraBlock = null;
			_MF_LCDATA.ExtraOffset = 0;
			_MF_LCDATA.FirstValue = firstValue;
			_MF_LCDATA.SecondValue = secondValue;
			// Works on the copies held in the record; the caller's variables change only after the
			// finally block has run.
			_MF_PERFORM_9547_4(ref _MF_LCDATA);
		}
		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_ruThreadInfo);
		}
		// Written back after ProgramExit; if anything in the try block throws, this is skipped and
		// the caller's two values stay unchanged.
		firstValue = _MF_LCDATA.FirstValue;
		secondValue = _MF_LCDATA.SecondValue;
	}
}
