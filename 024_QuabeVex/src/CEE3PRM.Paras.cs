using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>
/// CEE3PRM's set-up and trace paragraphs and its literal pool. Working storage: 16 the program
/// name, 24 the first-call marker ('N', then 'Y'), 48/52 the trace level and flags with the
/// 636-byte call-back area at 56 (MFLETRCE fills them), 2016 the 1000-byte trace text.
/// </summary>
public partial class CEE3PRM
{
	static CEE3PRM()
	{
		_MF_LITBLOCK = new byte[] {
			0x62, 0x40,             // 0 ZZZ9, the picture of the traced feedback numbers
			0x4B, 0x6B,             // 2 decimal point and comma
			0x40,                   // 4
			0xC6, 0xC3, 0x7E, 0x40, // 5 'FC= '
			0x40, 0xC6, 0x7E,       // 9 ' F='
			0x00, 0x00, 0x00, 0x03, // 12 CODESET length of the facility ID
			0x00, 0x00, 0x00, 0x50, // 16 CODESET length of the 80-byte parameter string
			0x40,                   // 20 the blank that fills the parameter area (+24)
			0x00, 0x01,             // 21 severity 1
			0x0E, 0x41,             // 23 message 3649 (CEE3I1): the parameter string was longer than 80 and was cut
			0xC3, 0xC5, 0xC5,       // 25 facility ID 'CEE' (EBCDIC)
			0x40,                   // 28
			0x00,                   // 29 the all-zero feedback code
			0xD9, 0xC3, 0x40, 0x7E, 0x40, // 30 'RC = '
			0xC3, 0xC5, 0xC5, 0xF3, 0xD7, 0xD9, 0xD4, 0x40, // 35 'CEE3PRM ', the traced name
			0xF0, 0xF1, 0xF2, 0xF3, 0xF4, 0xF5, 0xF6, 0xF7, 0xF8, 0xF9, 0xC1, 0xC2, 0xC3, 0xC4, 0xC5, 0xC6 // 43 hex digits
		};
	}

	/// <summary>
	/// Sets the trace up on the first call (MFLETRCE hands back the level, the flags and the
	/// call-back area), finds whether the caller is an ASCII program (CGPIINFO answers 3) and
	/// clears the feedback code.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 lcd)
	{
		byte[] ws = _MF_WSBLOCK;
		if (ws[24] == 213)
		{
			ws[24] = 232;
			((MFLETRCE)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(MFLETRCE).TypeHandle, this))))._MF_PROG(new Reference(ws, 48, 8, -1744830464), new Reference(ws, 56, 636, -1744830464));
		}
		parentCodeset = 0;
		reservedWord2 = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)reservedWord2, query, 0);
		reserved = ((CGPIINFO)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		reservedWord2 = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (reservedWord2 == 3)
		{
			parentCodeset = 1;
		}
		Alphanumeric.InitBlock(lcd._MF_LINK_FC, lcd._MF_LNKO_FC, (byte)0, 12);
	}

	/// <summary>Sends the trace line at WS 2016 to MFLETRCE (name, 1, the text, message number and severity).</summary>
	[SpecialName]
	private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 lcd)
	{
		byte[] tracm = new byte[1020];
		Buffer.BlockCopy(_MF_WSBLOCK, 16, tracm, 0, 8);
		Comp5.Store32bit(1, tracm, 8);
		Buffer.BlockCopy(_MF_WSBLOCK, 2016, tracm, 12, 1000);
		Comp5.Store32bit((int)messageNumber, tracm, 1012);
		Comp5.Store32bit((int)severity, tracm, 1016);
		((MFLETRCE)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(MFLETRCE).TypeHandle, this)))).LE_TRACE_EVENT(new Reference(tracm, 0, 1020, -1744830464));
	}
}
