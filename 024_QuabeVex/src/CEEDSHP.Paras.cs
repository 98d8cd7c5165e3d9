using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>
/// CEEDSHP's literal pool, its set-up (169_0) and its trace writer (169_4).
/// </summary>
public partial class CEEDSHP
{
	static CEEDSHP()
	{
		// Offsets that no paragraph reads stay EBCDIC blanks (64); so do the trace texts whose
		// wording the code does not show.
		byte[] lit = new byte[374];
		Alphanumeric.InitBlock(lit, 0, (byte)64, lit.Length);
		// 0 edit descriptor ZZZ9; 2 decimal point and comma; 17 ZZZZZZZZ9
		lit[0] = 0x62; lit[1] = 0x40;
		lit[2] = 0x4B; lit[3] = 0x6B;
		lit[17] = 0x67; lit[18] = 0x40;
		// 12 the zero byte of an empty feedback code; 13 the CODESET length of the facility ID
		Alphanumeric.InitBlock(lit, 12, (byte)0, 5);
		lit[16] = 3;
		// The feedback codes: 146 severity 3, 148 CEE0P2 (802, the heap's control records cannot
		// be read or written), 150 the facility CEE, 225 severity 4, 303 CEE0P3 (803, no such
		// heap); the message of 301 (heap 0, which cannot be discarded) is not known and stays 0
		lit[146] = 0; lit[147] = 3;
		lit[148] = 0x03; lit[149] = 0x22;
		Helper.MoveStringToAlphaE(lit, 150, 3, "CEE", null);
		lit[225] = 0; lit[226] = 4;
		lit[301] = 0; lit[302] = 0;
		lit[303] = 0x03; lit[304] = 0x23;
		// 227 a zero word (heap 0, no block); 305 the id that marks a discarded heap's slot; 309
		// its options
		lit[227] = lit[228] = lit[229] = lit[230] = 0;
		lit[305] = lit[306] = lit[307] = lit[308] = 0xFF;
		Helper.MoveStringToAlphaE(lit, 309, 2, "00", null);
		// 347 'RC='; 350 the name in trace records; 358 the hex digits
		Helper.MoveStringToAlphaE(lit, 347, 3, "RC=", null);
		Helper.MoveStringToAlphaE(lit, 350, 8, "CEEDSHP ", null);
		Helper.MoveStringToAlphaE(lit, 358, 16, "0123456789ABCDEF", null);
		_MF_LITBLOCK = lit;
	}

	/// <summary>
	/// Trace set-up once per load (level and flags from MFLETRCE into working storage 48 and 52);
	/// finds whether the caller is an ASCII program; clears the feedback code.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		if (ws[24] == 213)
		{
			ws[24] = 232;
			((MFLETRCE)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(MFLETRCE).TypeHandle, this))))._MF_PROG(new Reference(ws, 48, 8, -1744830464), new Reference(ws, 56, 636, -1744830464));
		}
		parentAscii = 0;
		byte[] query = new byte[2];
		Comp5.Store16bit(2, query, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		if (Comp5.Load32bitU(query, 0, 2) == 3)
		{
			parentAscii = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
	}

	/// <summary>
	/// Writes the 1000-byte trace text at working storage 872 as one LE trace record: name,
	/// traced flag 1, text, then the event words traceLevel and traceId.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] tracm = new byte[1020];
		Buffer.BlockCopy(_MF_WSBLOCK, 16, tracm, 0, 8);
		Comp5.Store32bit(1, tracm, 8);
		Buffer.BlockCopy(_MF_WSBLOCK, 872, tracm, 12, 1000);
		Comp5.Store32bit((int)traceLevel, tracm, 1012);
		Comp5.Store32bit((int)traceId, tracm, 1016);
		((MFLETRCE)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(MFLETRCE).TypeHandle, this)))).LE_TRACE_EVENT(new Reference(tracm, 0, 1020, -1744830464));
	}
}
