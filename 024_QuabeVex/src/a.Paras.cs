using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

/// <summary>
/// Program a's literal pool and the paragraphs that were missing: the trace set-up (169_0), the
/// trace writer (169_1), the heap set-up (169_17), the run-time option message (169_29) and the close
/// procedure (169_45).
/// </summary>
public partial class a
{
	static a()
	{
		// Offsets that no paragraph in the files reads stay EBCDIC blanks (64).
		byte[] lit = new byte[5193];
		Alphanumeric.InitBlock(lit, 0, (byte)64, lit.Length);
		// 0 the zero left when a hex number has no significant digit (169_38)
		Text(lit, 0, "0");
		// 43 the default MSGFILE ddname (169_16)
		Text(lit, 43, "SYSOUT");
		// 49 the blank that ends the option text; 50 the zero byte of the X91 call block
		lit[50] = 0;
		// 236 edit descriptor ZZZ9 of the four-digit trace number; 238 decimal point and comma
		lit[236] = 0x62; lit[237] = 0x40;
		lit[238] = 0x4B; lit[239] = 0x6B;
		// 241, 245 the labels of a feedback-code trace line
		Text(lit, 241, "FC: ");
		Text(lit, 245, " - ");
		// 285 edit descriptor ZZZZZZZZ9 of a nine-digit return code
		lit[285] = 0x67; lit[286] = 0x40;
		// 432 the binary halfword 1 of +136 and +336: one country and one language on their stacks
		// (CEE3CTY and CEE3LNG read the current entry at count - 1 and never pop the last one)
		lit[432] = 0; lit[433] = 1;
		// the run-time option messages, one 8-byte message ID each (169_29 shows them)
		Text(lit, 434, "CEE3617I");  // text after a quoted one-character value
		Text(lit, 560, "CEE3618I");  // a quote that is not closed
		Text(lit, 659, "CEE3620I");  // a value longer than 8 characters
		Text(lit, 719, "CEE3619I");  // the option text ended before its closing parenthesis
		Text(lit, 804, "CEE3611I");  // not a run-time option
		Text(lit, 873, "CEE3612I");  // too many sub-options
		Text(lit, 949, "CEE3614I");  // a sub-option that is not a number
		Text(lit, 1044, "CEE3616I"); // a sub-option value that is not valid
		Text(lit, 1124, "CEE3615I"); // a number above 2147483647
		Text(lit, 1225, "CEE3613I"); // an option this environment ignores
		Text(lit, 1305, "CEE3621I"); // a quoted value of more than one character
		Text(lit, 1386, "CEE3622I"); // a value shorter than 8 characters
		Text(lit, 1469, "CEE3623I"); // a sub-option that is not valid for this option
		Text(lit, 1564, "CEE3624I"); // a number above 32760
		Text(lit, 1655, "CEE3625I"); // an option that is accepted and has no effect here
		// 1744 the zero length of an empty option string; also the vfile handle before the heap opens
		lit[1744] = 0; lit[1745] = 0;
		// The run-time option names, in the order 169_28 tests them: each name with every
		// abbreviation it accepts, shortest first. An abbreviation that equals another literal is
		// that literal (ALL31 at 112, BELOW at 162, RPTOPTS at 197, RPTSTG at 204, US at 2157,
		// FI at 2165, V at 2708). Groups whose name the code does not show stay blank.
		Text(lit, 112, "ALL31");
		Text(lit, 137, "DEBUG");
		Text(lit, 142, "NODEBUG");
		// HEAP's sub-options
		Text(lit, 154, "ANYWHERE");
		Text(lit, 162, "BELOW");
		Text(lit, 167, "KEEP");
		Text(lit, 171, "FREE");
		Text(lit, 197, "RPTOPTS");
		Text(lit, 204, "RPTSTG");
		// STORAGE's "no value"
		Text(lit, 218, "NONE");
		Abbreviations(lit, 1804, "ABPERC", 3);
		Abbreviations(lit, 1822, "ABTERMENC", 3);
		Abbreviations(lit, 1886, "ALL3", 2);
		Text(lit, 1895, "ON");
		Text(lit, 1897, "OFF");
		Abbreviations(lit, 1900, "ANYHEAP", 2);
		Text(lit, 1927, "AUTOTASK");
		Text(lit, 1935, "NOAUTOTASK");
		Abbreviations(lit, 2015, "BELO", 2);
		Abbreviations(lit, 2024, "BELOWHEAP", 6);
		Abbreviations(lit, 2054, "CBLOPTS", 4);
		Abbreviations(lit, 2076, "CBLPSHPOP", 4);
		Abbreviations(lit, 2115, "CBLQDA", 4);
		Abbreviations(lit, 2130, "CHECK", 2);
		Abbreviations(lit, 2144, "COUNTRY", 6);
		// COUNTRY's first code, also the default country
		Text(lit, 2157, "US");
		Text(lit, 2165, "FI");
		Abbreviations(lit, 2183, "DEPTHCONDLMT", 3);
		Text(lit, 2261, "ENVAR");
		Abbreviations(lit, 2266, "ERRCOUNT", 2);
		Abbreviations(lit, 2301, "ERRUNIT", 4);
		Text(lit, 2323, "EXECOPS");
		Text(lit, 2330, "NOEXECOPS");
		Abbreviations(lit, 2339, "FILEHIST", 3);
		Text(lit, 2421, "FLOW");
		Text(lit, 2425, "NOFLOW");
		Abbreviations(lit, 2431, "HEAP", 1);
		Text(lit, 2441, "HEAPCHK");
		Abbreviations(lit, 2448, "HEAPPOOLS", 5);
		Text(lit, 2483, "INFOMSGFILTER");
		Abbreviations(lit, 2496, "INQPCOPN", 3);
		Abbreviations(lit, 2529, "NOINQPCOPN", 5);
		Abbreviations(lit, 2574, "INTERRUPT", 3);
		Abbreviations(lit, 2616, "LIBRARY", 4);
		Abbreviations(lit, 2638, "LIBSTACK", 4);
		Abbreviations(lit, 2668, "MSGFILE", 4);
		// MSGFILE's record formats and ENQ/NOENQ
		int at = 2690;
		foreach (string format in new[] { "F", "FA", "FB", "FBA", "FBS", "FBSA", "U", "UA", "V", "VA", "VB", "VBA", "ENQ", "NOENQ" })
		{
			Text(lit, at, format);
			at += format.Length;
		}
		Text(lit, 2724, "MSGQ");
		Abbreviations(lit, 2728, "NATLANG", 3);
		// NATLANG's languages, the first also the default
		Text(lit, 2753, "ENUUENJPN");
		Abbreviations(lit, 2762, "NONIPTSTACK", 4);
		Abbreviations(lit, 2907, "OCSTATUS", 2);
		Abbreviations(lit, 2942, "NOOCSTATUS", 4);
		Text(lit, 2991, "PC");
		Abbreviations(lit, 3002, "PLITASKCOUNT", 4);
		Abbreviations(lit, 3074, "POSIX", 3);
		Abbreviations(lit, 3086, "PROFILE", 4);
		Abbreviations(lit, 3108, "PRTUNIT", 3);
		Abbreviations(lit, 3133, "PUNUNIT", 3);
		Abbreviations(lit, 3158, "RDRUNIT", 3);
		Abbreviations(lit, 3183, "RECPAD", 3);
		Abbreviations(lit, 3239, "RPTOPT", 4);
		Abbreviations(lit, 3254, "RPTST", 4);
		Text(lit, 3263, "RTEREUS");
		Text(lit, 3270, "NORTEREUS");
		Abbreviations(lit, 3297, "STACK", 4);
		Abbreviations(lit, 3306, "STORAGE", 3);
		Abbreviations(lit, 3331, "TERMTHDACT", 3);
		Text(lit, 3383, "TEST");
		Abbreviations(lit, 3387, "NOTEST", 3);
		Abbreviations(lit, 3405, "THREADHEAP", 7);
		Text(lit, 3439, "THREADSTACK");
		Abbreviations(lit, 3450, "TRACE", 4);
		Text(lit, 3459, "TRAP");
		Text(lit, 3463, "UPSI");
		Abbreviations(lit, 3467, "USRHDLR", 3);
		Abbreviations(lit, 3492, "NOUSRHDLR", 3);
		Abbreviations(lit, 3534, "VCTRSAVE", 2);
		Abbreviations(lit, 3569, "VERSION", 4);
		Text(lit, 3591, "XPLINK");
		Abbreviations(lit, 3597, "XUFLOW", 1);
		// 3654 the length of CBL_GET_OS_INFO's parameter block (28)
		lit[3654] = 0; lit[3655] = 28;
		// 3656 zero fullword; 3660 the empty century window
		lit[3656] = lit[3657] = lit[3658] = lit[3659] = 0;
		Text(lit, 3660, "00");
		// 4017 the heap size defaults: 32768 in display digits and binary
		Text(lit, 4017, "00032768");
		Binary(lit, 4025, 32768);
		Text(lit, 4029, "00032768");
		Binary(lit, 4037, 32768);
		Text(lit, 4041, "00032768");
		// 4058.. the trace labels of the language step
		Text(lit, 4058, "READING: ");
		Text(lit, 4067, "READ ");
		Text(lit, 4072, "= ");
		Text(lit, 4147, "LANGUAGE NUMBER:   ");
		Text(lit, 4166, "=\"");
		Text(lit, 4169, "\"");
		// 4057 the default language number (row 1 of the language table: US, ENU)
		Text(lit, 4057, "1");
		// 4231 the century window: 80 years back
		Text(lit, 4231, "80");
		// 4233.. the trace labels of the platform step
		Text(lit, 4233, "OS PRODUCT: ");
		Text(lit, 4326, "UNKNOWN PLATFORM, PRODUCT ");
		Text(lit, 4357, "PLATFORM: ");
		Text(lit, 4368, " FOUND, RC ");
		Text(lit, 4379, " NOT FOUND, RC ");
		Text(lit, 4394, " (");
		Text(lit, 4396, " RETURNED RC ");
		Text(lit, 4416, "CGPIINFO");
		Text(lit, 4424, " ASKED  ");
		Text(lit, 4432, " ANSWER ");
		Text(lit, 4440, " RC ");
		// 4414 edit descriptor Z9
		lit[4414] = 0x60; lit[4415] = 0x40;
		// 4245 the platform names (trace only)
		Text(lit, 4245, "UNKNOWN");
		Text(lit, 4261, "DOS");
		Text(lit, 4272, "OS/2");
		Text(lit, 4283, "WINDOWS");
		Text(lit, 4295, "UNIX ASCII");
		Text(lit, 4310, "UNIX");
		// 4410, 4412 the caller statuses 2 and 3
		lit[4410] = 0; lit[4411] = 2; lit[4412] = 0; lit[4413] = 3;
		// 4444 the date stamp before CURRENT-DATE fills it
		Text(lit, 4444, "000000000000000000000");
		// 4465 no offset from GMT
		Text(lit, 4465, "+0000");
		// 4470 no heap yet (packed 0)
		lit[4470] = 0; lit[4471] = 0x0C;
		// 4472..4486 the trace labels
		Text(lit, 4472, "(");
		Text(lit, 4473, "FC=");
		Text(lit, 4476, " OPT=");
		Text(lit, 4481, " PARM=");
		// 4487 the FCD template (216 bytes of zeros)
		Alphanumeric.InitBlock(lit, 4487, (byte)0, 216);
		// 4703 the name in trace records
		Text(lit, 4703, "MF_PIPI ");
		// 4711 the hex digits
		Text(lit, 4711, "0123456789ABCDEF");
		// 4731 the environment variables read at WS 1608..1692, each named after the option it
		// sets; the ones whose option the code does not show stay blank
		Text(lit, 4731, "LANG");        // WS 1608
		Text(lit, 4735, "COUNTRY");     // WS 1612, the language row
		Text(lit, 4749, "NATLANG");     // WS 1626
		Text(lit, 4773, "HEAP");        // WS 1650
		Text(lit, 4777, "STORAGE");     // WS 1654
		Text(lit, 4784, "ALL31");       // WS 1661
		Text(lit, 4789, "RPTSTG");      // WS 1666
		Text(lit, 4802, "MSGFILE");     // WS 1679
		Text(lit, 4809, "RPTOPTS");     // WS 1686
		// 4816 the language table at WS 1696: 14 rows of name (16), country (2) and language (3)
		Text(lit, 4816, "ENGLISH (US)    USENU");
		lit[4727] = lit[4728] = lit[4729] = lit[4730] = 0;
		_MF_LITBLOCK = lit;
	}

	private static void Text(byte[] lit, int at, string text)
	{
		Helper.MoveStringToAlphaE(lit, at, text.Length, text, null);
	}

	private static void Binary(byte[] lit, int at, int value)
	{
		lit[at] = (byte)(value >> 24); lit[at + 1] = (byte)(value >> 16);
		lit[at + 2] = (byte)(value >> 8); lit[at + 3] = (byte)value;
	}

	/// <summary>Each abbreviation of name from shortest on, then the full name, one after another.</summary>
	private static void Abbreviations(byte[] lit, int at, string name, int shortest)
	{
		for (int length = shortest; length <= name.Length; length++)
		{
			Text(lit, at, name.Substring(0, length));
			at += length;
		}
	}

	/// <summary>
	/// Trace set-up once per load: the level (WS 200) and flags (WS 204) and the call-back area
	/// (WS 208) come from MFLETRCE.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		if (ws[176] == 213)
		{
			ws[176] = 232;
			((MFLETRCE)(_MF_CIPTR_28 ?? (_MF_CIPTR_28 = Control.Load(typeof(MFLETRCE).TypeHandle, this))))._MF_PROG(new Reference(ws, 200, 8, -1744830464), new Reference(ws, 208, 636, -1744830464));
		}
	}

	/// <summary>
	/// Writes the 1000-byte trace text at local storage 0 as one LE trace record: name, traced
	/// flag 1, text, then the event words awp and awo.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] tracm = new byte[1020];
		Buffer.BlockCopy(_MF_WSBLOCK, 168, tracm, 0, 8);
		Comp5.Store32bit(1, tracm, 8);
		Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 0, tracm, 12, 1000);
		Comp5.Store32bit((int)_MF_LCDATA.awp, tracm, 1012);
		Comp5.Store32bit((int)_MF_LCDATA.awo, tracm, 1016);
		((MFLETRCE)(_MF_CIPTR_28 ?? (_MF_CIPTR_28 = Control.Load(typeof(MFLETRCE).TypeHandle, this)))).LE_TRACE_EVENT(new Reference(tracm, 0, 1020, -1744830464));
	}

	/// <summary>
	/// Shows one run-time option message: its ID (WS 2872), then the text at WS 3208 (the option
	/// or the value) and at WS 3232 (the option a value belongs to), each up to its first blank.
	/// Both texts are blanked afterwards, so the next message shows only its own.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_29(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		string line = Helper.MoveAlphaEToString(ws, 2872, 8, this);
		foreach (int field in new[] { 3208, 3232 })
		{
			string text = Helper.MoveAlphaEToString(ws, field, 20, this).TrimEnd(' ', '\0');
			if (text.Length > 0)
				line += " " + text;
			Alphanumeric.InitBlock(ws, field, (byte)64, 20);
		}
		ConsoleIO.WriteLine(line);
	}

	/// <summary>
	/// Heap set-up, as the heap services (CEEGTST, CEEFRST, CEECRHP) read it: opens the virtual
	/// file of heap records (handle at +790) and registers heap 0 (count +806, the 24-byte row at
	/// +821: id 0, sizes 0 so that CEEGTST takes the HEAP option's, options 00 so that location
	/// and KEEP/FREE follow the HEAP option, no block yet). Records start at offset 21 (+794),
	/// because an offset of 0 ends every chain the services walk.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_17(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] le = _MF_LCDATA.awa;
		int at = _MF_LCDATA.awb;
		ushort vfile = 0;
		if (HeapAPI.CBL_OPEN_VFILE(ref vfile, new Reference(new byte[2], 0, 2, -1207959552)) != 0)
		{
			return;
		}
		Comp5.Store16bit((short)vfile, le, at + 790);
		Comp5.Store32bit(21, le, at + 794);
		PackedDecimal.Store32bitS(1, le, at + 806, 3);
		Alphanumeric.InitBlock(le, at + 821, (byte)0, 24);
		Display.Store32bitUE(0, le, at + 833, 2);
	}

	/// <summary>
	/// The counterpart of 169_18 (the IDE's start-up programs) on the platforms S, N, V and U:
	/// nothing in the files names what it starts; it does nothing.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_20(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	}

	/// <summary>
	/// The close procedure: traces the close and unmarks MF-LE-EXTERNAL (the byte 169_2 sets at
	/// +1), so that the next MF_PIPI sets it up again.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_45(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		_MF_PERFORM_169_0(ref _MF_LCDATA);
		if ((1 & Comp5.Load32bitU(ws, 204, 4)) != 0 && 0 >= Comp5.Load32bitU(ws, 200, 4))
		{
			_MF_LCDATA.awp = 0;
			_MF_LCDATA.awo = 1;
			Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
			Buffer.BlockCopy(_MF_LITBLOCK, 4472, _MF_LCDATA._MF_LCBLOCK, 0, 1);
			_MF_PERFORM_169_1(ref _MF_LCDATA);
		}
		_MF_LCDATA.awa[_MF_LCDATA.awb + 1] = 0;
	}
}
