using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>
/// MFLEEPNT's literal pool, its trace set-up (169_0), its trace writer (169_1) and the body of
/// its exit procedure le_common_exit_proc (169_7).
/// </summary>
public partial class MFLEEPNT
{
	static MFLEEPNT()
	{
		// Offsets that no paragraph reads stay EBCDIC blanks (64); so do the trace texts whose
		// wording the code does not show.
		byte[] lit = new byte[232];
		Alphanumeric.InitBlock(lit, 0, (byte)64, lit.Length);
		// 174 edit descriptor ZZZ9; 176 decimal point and comma
		lit[174] = 0x62; lit[175] = 0x40;
		lit[176] = 0x4B; lit[177] = 0x6B;
		// 208 the name in trace records; 216 the hex digits
		Helper.MoveStringToAlphaE(lit, 208, 8, "MFLEEPNT", null);
		Helper.MoveStringToAlphaE(lit, 216, 16, "0123456789ABCDEF", null);
		_MF_LITBLOCK = lit;
	}

	/// <summary>
	/// Trace set-up once per load: the level (working storage 32) and flags (36) and the call-back
	/// area (40) come from MFLETRCE.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		if (ws[8] == 213)
		{
			ws[8] = 232;
			((MFLETRCE)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(MFLETRCE).TypeHandle, this))))._MF_PROG(new Reference(ws, 32, 8, -1744830464), new Reference(ws, 40, 636, -1744830464));
		}
	}

	/// <summary>
	/// Writes the 1000-byte trace text at local storage 0 as one LE trace record: name, traced
	/// flag 1, text, then the event words messageSubLevel and messageLevel.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] tracm = new byte[1020];
		Buffer.BlockCopy(_MF_WSBLOCK, 0, tracm, 0, 8);
		Comp5.Store32bit(1, tracm, 8);
		Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 0, tracm, 12, 1000);
		Comp5.Store32bit((int)_MF_LCDATA.messageSubLevel, tracm, 1012);
		Comp5.Store32bit((int)_MF_LCDATA.messageLevel, tracm, 1016);
		((MFLETRCE)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(MFLETRCE).TypeHandle, this)))).LE_TRACE_EVENT(new Reference(tracm, 0, 1020, -1744830464));
	}

	/// <summary>
	/// The exit procedure that register_heap_usage installs: at the end of the run unit, when heap
	/// usage was registered and RPTSTG(ON) is in force (MF-LE-EXTERNAL +715), the heap storage
	/// report is written.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_7(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_169_0(ref _MF_LCDATA);
		if (IsHeapUsageRegistered() && _MF_LCDATA.externalBytes[_MF_LCDATA.externalIndex + 715] == 241)
		{
			returnCode = ((CEEGTST)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CEEGTST).TypeHandle, this)))).CEEGTST_STORAGE_REPORT();
		}
	}
}
