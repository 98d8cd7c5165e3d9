using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>
/// CEECRHP's literal pool, its set-up (169_0) and its trace writer (169_3).
/// </summary>
public partial class CEECRHP
{
	static CEECRHP()
	{
		// Offsets that no paragraph reads stay EBCDIC blanks (64); so do the trace texts whose
		// wording the code does not show.
		byte[] lit = new byte[131];
		Alphanumeric.InitBlock(lit, 0, (byte)64, lit.Length);
		// 0 edit descriptor ZZZ9; 2 decimal point and comma
		lit[0] = 0x62; lit[1] = 0x40;
		lit[2] = 0x4B; lit[3] = 0x6B;
		// 12 the zero byte of an empty feedback code; 13 the CODESET length of the facility ID
		Alphanumeric.InitBlock(lit, 12, (byte)0, 5);
		lit[16] = 3;
		// 17 severity 3 of a full heap table; its message number (19) is not known and stays 0;
		// 21 the facility CEE
		lit[17] = 0; lit[18] = 3;
		lit[19] = 0; lit[20] = 0;
		Helper.MoveStringToAlphaE(lit, 21, 3, "CEE", null);
		// 24 a new heap has no block yet
		lit[24] = lit[25] = lit[26] = lit[27] = 0;
		// 28 traced for a missing argument; 104 'RC='; 107 the name in trace records; 115 the
		// hex digits
		Helper.MoveStringToAlphaE(lit, 28, 10, "OMITTED   ", null);
		Helper.MoveStringToAlphaE(lit, 104, 3, "RC=", null);
		Helper.MoveStringToAlphaE(lit, 107, 8, "CEECRHP ", null);
		Helper.MoveStringToAlphaE(lit, 115, 16, "0123456789ABCDEF", null);
		_MF_LITBLOCK = lit;
	}

	/// <summary>
	/// Trace set-up once per load (level and flags from MFLETRCE into working storage 48 and 52);
	/// finds whether the caller is an ASCII program; clears the feedback code and keeps the
	/// caller's size and increment, which 169_1 rounds in place and 169_2 puts back.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		if (ws[24] == 213)
		{
			ws[24] = 232;
			((MFLETRCE)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(MFLETRCE).TypeHandle, this))))._MF_PROG(new Reference(ws, 48, 8, -1744830464), new Reference(ws, 56, 636, -1744830464));
		}
		parentCharset = 0;
		byte[] query = new byte[2];
		Comp5.Store16bit(2, query, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		if (Comp5.Load32bitU(query, 0, 2) == 3)
		{
			parentCharset = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		sizeValue = LoadBigEndian32(_MF_LCDATA._MF_LINK_Size, _MF_LCDATA._MF_LNKO_Size);
		incrementValue = LoadBigEndian32(_MF_LCDATA._MF_LINK_Increment, _MF_LCDATA._MF_LNKO_Increment);
	}

	/// <summary>
	/// Writes the 1000-byte trace text at working storage 792 as one LE trace record: name,
	/// traced flag 1, text, then the event words traceCount and traceLimit.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] tracm = new byte[1020];
		Buffer.BlockCopy(_MF_WSBLOCK, 16, tracm, 0, 8);
		Comp5.Store32bit(1, tracm, 8);
		Buffer.BlockCopy(_MF_WSBLOCK, 792, tracm, 12, 1000);
		Comp5.Store32bit((int)traceCount, tracm, 1012);
		Comp5.Store32bit((int)traceLimit, tracm, 1016);
		((MFLETRCE)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(MFLETRCE).TypeHandle, this)))).LE_TRACE_EVENT(new Reference(tracm, 0, 1020, -1744830464));
	}
}
