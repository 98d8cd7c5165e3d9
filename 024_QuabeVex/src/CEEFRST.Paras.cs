using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>
/// CEEFRST's literal pool, its set-up (169_0) and its trace writer (169_4).
/// </summary>
public partial class CEEFRST
{
	static CEEFRST()
	{
		// Offsets that no paragraph reads stay EBCDIC blanks (64); so do the trace texts whose
		// wording the code does not show.
		byte[] lit = new byte[905];
		Alphanumeric.InitBlock(lit, 0, (byte)64, lit.Length);
		// 0 edit descriptor ZZZ9; 2 decimal point and comma; 21 ZZZZZZZZ9; 23 Z9
		lit[0] = 0x62; lit[1] = 0x40;
		lit[2] = 0x4B; lit[3] = 0x6B;
		lit[21] = 0x67; lit[22] = 0x40;
		lit[23] = 0x60; lit[24] = 0x40;
		// 12 the zero byte of an empty feedback code; 13 a zero word; 17 the CODESET length of
		// the facility ID
		Alphanumeric.InitBlock(lit, 12, (byte)0, 5);
		lit[17] = 0; lit[18] = 0; lit[19] = 0; lit[20] = 3;
		// The feedback codes: 178 severity 3, 180 CEE0P2 (802, the heap's control records cannot
		// be read or written), 182 the facility CEE, 251 severity 4, 786 severity 0, 847 CEE0PA
		// (810, the address was not obtained from a heap)
		lit[178] = 0; lit[179] = 3;
		lit[180] = 0x03; lit[181] = 0x22;
		Text(lit, 182, "CEE");
		lit[251] = 0; lit[252] = 4;
		lit[786] = 0; lit[787] = 0;
		lit[847] = 0x03; lit[848] = 0x2A;
		// 185.. the CEECRHP options of a heap that keeps its storage (72, 76) and, at 195.., of
		// one that follows the HEAP run-time option's KEEP/FREE (00, which heap 0 has); the other
		// codes are not known and stay blank
		Text(lit, 185, "72");
		Text(lit, 187, "76");
		Text(lit, 195, "00");
		// 843 the id of a discarded heap's slot
		lit[843] = lit[844] = lit[845] = lit[846] = 0xFF;
		// 849 traced in place of a missing address
		Text(lit, 849, "NULL ");
		// 878 'RC='; 881 the name in trace records; 889 the hex digits
		Text(lit, 878, "RC=");
		Text(lit, 881, "CEEFRST ");
		Text(lit, 889, "0123456789ABCDEF");
		_MF_LITBLOCK = lit;
	}

	private static void Text(byte[] lit, int at, string text)
	{
		Helper.MoveStringToAlphaE(lit, at, text.Length, text, null);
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
		parentIsAscii = 0;
		byte[] query = new byte[2];
		Comp5.Store16bit(2, query, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		if (Comp5.Load32bitU(query, 0, 2) == 3)
		{
			parentIsAscii = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
	}

	/// <summary>
	/// Writes the 1000-byte trace text at working storage 968 as one LE trace record: name,
	/// traced flag 1, text, then the event words traceStatus and traceLevel.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] tracm = new byte[1020];
		Buffer.BlockCopy(_MF_WSBLOCK, 16, tracm, 0, 8);
		Comp5.Store32bit(1, tracm, 8);
		Buffer.BlockCopy(_MF_WSBLOCK, 968, tracm, 12, 1000);
		Comp5.Store32bit((int)traceStatus, tracm, 1012);
		Comp5.Store32bit((int)traceLevel, tracm, 1016);
		((MFLETRCE)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(MFLETRCE).TypeHandle, this)))).LE_TRACE_EVENT(new Reference(tracm, 0, 1020, -1744830464));
	}
}
