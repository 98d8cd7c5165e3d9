using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

/// <summary>
/// CEEGTST's literal pool and the paragraphs that were missing: the set-up (169_0), the trace
/// writer (169_4) and the bodies of the entries CEEGTST_STORAGE_REPORT (169_26),
/// CEEGTST_DUMP_HEAP (169_27) and CEEGTST_DUMP_COMMENT (169_28).
/// </summary>
public partial class CEEGTST
{
	static CEEGTST()
	{
		// Offsets that no paragraph reads stay EBCDIC blanks (64); so do the trace texts whose
		// wording the code does not show.
		byte[] lit = new byte[2379];
		Alphanumeric.InitBlock(lit, 0, (byte)64, lit.Length);
		// 0 CEE0P8 (808): the size of a get storage request is not a positive number
		lit[0] = 0x03; lit[1] = 0x28;
		// 9 the zero byte of an empty feedback code
		lit[9] = 0;
		// 87 edit descriptor ZZZZZZZZ9; 89 decimal point and comma; 820 ZZZ9; 877 Z9
		lit[87] = 0x67; lit[88] = 0x40;
		lit[89] = 0x4B; lit[90] = 0x6B;
		lit[820] = 0x62; lit[821] = 0x40;
		lit[877] = 0x60; lit[878] = 0x40;
		// 91 the storage report (169_26): two headings, then one label a counter
		Text(lit, 91, "HEAP STATISTICS:");
		Text(lit, 111, "ADDITIONAL HEAPS:");
		string[] labels = { "INITIAL SIZE", "INCREMENT SIZE", "MOST STORAGE IN USE", "GET HEAP REQUESTS",
			"FREE HEAP REQUESTS", "SEGMENTS ALLOCATED", "SEGMENTS FREED", "STORAGE IN USE",
			"CREATE HEAP REQUESTS", "DISCARD HEAP REQUESTS" };
		for (int i = 0; i < labels.Length; i++)
			Text(lit, 131 + i * 22, labels[i]);
		// 470..802 the dump's labels (DUMP_HEAP: 169_17 a heap, 169_18 its blocks, 169_19 their
		// elements, 169_16 the chain of freed heap records at MF-LE-EXTERNAL +798), each named
		// after the field printed beside it
		string[] dumpLabels = { "470ELEMENT ", "478NEXT ELEMENT", "491ELEMENT STATE", "504ALLOCATED", "513UNALLOCATED",
			"525ELEMENT SIZE", "538STORAGE ADDRESS", "559REGISTRATION HANDLE", "583OFFSET IN BLOCK", "598BLOCK",
			"603NEXT BLOCK", "613BLOCK TYPE", "623BELOW THE LINE", "637ABOVE THE LINE", "651BLOCK SIZE",
			"661STORAGE ADDRESS", "678REGISTRATION HANDLE", "699FIRST ELEMENT", "736HEAP", "740HEAP SIZE", "749INCREMENT",
			"758OPTION", "764FIRST HEAP BLOCK", "781NO FREED HEAP RECORDS", "802FREED HEAP RECORDS" };
		foreach (string label in dumpLabels)
			Text(lit, int.Parse(label.Substring(0, 3)), label.Substring(3));
		// 1003 the name of the dump file, in ASCII like every file name the handler opens (only
		// the record is EBCDIC: _MF_IMPLICIT_1 converts it around each write)
		System.Text.Encoding.ASCII.GetBytes("CEEDUMP ", 0, 8, lit, 1003);
		// 1208 NULL, which is also heap 0; 1212 the CODESET length of the facility ID
		Binary(lit, 1208, 0);
		Binary(lit, 1212, 3);
		// The feedback codes: 1253 severity 3, 1255 CEE0PD (813, no storage to be had), 1257 the
		// facility CEE, 1260 severity 0 (also the amode-24 registration flag), 1262 the amode-31
		// flag, 1386 severity 4, 1388 CEE0P2 (802, the heap's control records cannot be read or
		// written), 1849 CEE0P3 (803, no such heap)
		lit[1253] = 0; lit[1254] = 3;
		lit[1255] = 0x03; lit[1256] = 0x2D;
		Text(lit, 1257, "CEE");
		lit[1260] = 0; lit[1261] = 0;
		lit[1262] = 0; lit[1263] = 1;
		lit[1386] = 0; lit[1387] = 4;
		lit[1388] = 0x03; lit[1389] = 0x22;
		lit[1849] = 0x03; lit[1850] = 0x23;
		// 1818.. the CEECRHP options of a heap that is always below the line (76, 77), and of one
		// that follows the HEAP run-time option (00, which heap 0 has); the other codes are not
		// known and stay blank. 1830 the amode (31) that CBL_MF_SET_AMODE gets for storage above
		Text(lit, 1818, "76");
		Text(lit, 1820, "77");
		Text(lit, 1824, "00");
		lit[1830] = 0; lit[1831] = 31;
		// 1851 traced for a missing argument
		Text(lit, 1851, "OMITTED   ");
		// 1913 and 2129 the file control blocks of the dump file and of the second file: 216
		// bytes, version 1, line sequential, closed (128 at byte 7), records of 80 bytes (the
		// dump line at WS 0, the record at WS 112) at +88 and +96; the dump file's name at WS
		// 4056 ("CEEDUMP ", +168) is 8 bytes long (+54)
		foreach (int fcd in new[] { 1913, 2129 })
		{
			Alphanumeric.InitBlock(lit, fcd, (byte)0, 216);
			lit[fcd + 3] = 216;
			lit[fcd + 4] = 1;
			lit[fcd + 7] = 128;
			lit[fcd + 91] = 80;
			lit[fcd + 99] = 80;
		}
		lit[1913 + 55] = 8;
		// 2345 the name in trace records
		Text(lit, 2345, "CEEGTST ");
		// 2353 the hex digits; 2369, 2371 and 2375 binary zeros
		Text(lit, 2353, "0123456789ABCDEF");
		Alphanumeric.InitBlock(lit, 2369, (byte)0, 10);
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

	/// <summary>
	/// Trace set-up once per load (level and flags from MFLETRCE into working storage 328 and
	/// 332); finds whether the caller is an ASCII program (wk). With a feedback area it clears it
	/// and the returned address and checks the requested size (CEE0P8).
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		if (ws[304] == 213)
		{
			ws[304] = 232;
			((MFLETRCE)(_MF_CIPTR_18 ?? (_MF_CIPTR_18 = Control.Load(typeof(MFLETRCE).TypeHandle, this))))._MF_PROG(new Reference(ws, 328, 8, -1744830464), new Reference(ws, 336, 636, -1744830464));
		}
		wk = 0;
		wi = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)wi, query, 0);
		wv = ((CGPIINFO)(_MF_CIPTR_17 ?? (_MF_CIPTR_17 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		wi = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (wi == 3)
		{
			wk = 1;
		}
		if (_MF_LCDATA._MF_LINK_FC == null)
		{
			return;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		Comp5.Store32bit(0, ws, 1432);
		if (_MF_LCDATA.address != null)
		{
			Comp5.Store32bit(0, _MF_LCDATA.address, _MF_LCDATA.addressOffset);
		}
		if (_MF_LCDATA.size != null)
		{
			int size = ((sbyte)_MF_LCDATA.size[_MF_LCDATA.sizeOffset] << 24) + (_MF_LCDATA.size[_MF_LCDATA.sizeOffset + 1] << 16)
				+ (_MF_LCDATA.size[_MF_LCDATA.sizeOffset + 2] << 8) + _MF_LCDATA.size[_MF_LCDATA.sizeOffset + 3];
			if (size <= 0)
			{
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1253, 2);
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 0, 2);
				Buffer.BlockCopy(_MF_LITBLOCK, 1257, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
			}
		}
	}

	/// <summary>
	/// Writes the 1000-byte trace text at working storage 1672 as one LE trace record: name,
	/// traced flag 1, text, then the event words wm and wl.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] tracm = new byte[1020];
		Buffer.BlockCopy(_MF_WSBLOCK, 296, tracm, 0, 8);
		Comp5.Store32bit(1, tracm, 8);
		Buffer.BlockCopy(_MF_WSBLOCK, 1672, tracm, 12, 1000);
		Comp5.Store32bit((int)wm, tracm, 1012);
		Comp5.Store32bit((int)wl, tracm, 1016);
		((MFLETRCE)(_MF_CIPTR_18 ?? (_MF_CIPTR_18 = Control.Load(typeof(MFLETRCE).TypeHandle, this)))).LE_TRACE_EVENT(new Reference(tracm, 0, 1020, -1744830464));
	}

	/// <summary>
	/// The storage report: the counters MF-LE-EXTERNAL keeps for heap 0 (+726..+757) and for the
	/// heaps that CEECRHP creates (+758..+789), one labelled line each.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_26(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_169_0(ref _MF_LCDATA);
		for (int group = 0; group < 2; group++)
		{
			_MF_WRITE_DUMP_LINE(ref _MF_LCDATA, 91 + group * 20, 20, -1);
			for (int counter = 0; counter < 8; counter++)
			{
				int label = group == 1 && counter < 2 ? 8 + counter : counter;
				int at = _MF_LCDATA.leExternalOffset + 726 + group * 32 + counter * 4;
				byte[] le = _MF_LCDATA.leExternal;
				_MF_WRITE_DUMP_LINE(ref _MF_LCDATA, 131 + label * 22, 22, (le[at] << 24) | (le[at + 1] << 16) | (le[at + 2] << 8) | le[at + 3]);
			}
		}
	}

	/// <summary>
	/// The heap dump: for each heap its entry (169_17), each of its blocks (169_18, wd counts
	/// them, vx is the block's record) and each element of the block (169_19, we counts them, vz
	/// is the element's record), then the list of free records (169_16).
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_27(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		_MF_PERFORM_169_0(ref _MF_LCDATA);
		_MF_OPEN_DUMP(ref _MF_LCDATA);
		byte[] le = _MF_LCDATA.leExternal;
		ushort vfile = (ushort)Comp5.Load32bitU(le, _MF_LCDATA.leExternalOffset + 790, 2);
		int heaps = PackedDecimal.Load32bit(le, _MF_LCDATA.leExternalOffset + 806, 3);
		for (int heap = 1; heap <= heaps && heap <= 999; heap++)
		{
			int entry = _MF_LCDATA.leExternalOffset + 821 + (heap - 1) * 24;
			// A discarded heap's slot holds a negative id.
			if ((sbyte)le[entry] < 0)
				continue;
			Comp5.Store16bit((short)heap, le, _MF_LCDATA.leExternalOffset + 813);
			_MF_PERFORM_169_17(ref _MF_LCDATA);
			wd = 0;
			vx = Comp5.Load32bitU(le, entry + 14, 4);
			while (vx != 0 && HeapAPI.CBL_READ_VFILE(vfile, vx, 21, new Reference(ws, 1464, 21, -1207959552)) == 0)
			{
				wd++;
				_MF_PERFORM_169_18(ref _MF_LCDATA);
				we = 0;
				vz = Comp5.Load32bitU(ws, 1481, 4);
				while (vz != 0 && HeapAPI.CBL_READ_VFILE(vfile, vz, 21, new Reference(ws, 1488, 21, -1207959552)) == 0)
				{
					we++;
					_MF_PERFORM_169_19(ref _MF_LCDATA);
					vz = Comp5.Load32bitU(ws, 1488, 4);
				}
				vx = Comp5.Load32bitU(ws, 1464, 4);
			}
		}
		_MF_PERFORM_169_16(ref _MF_LCDATA);
	}

	/// <summary>The dump comment: the caller's 80-byte text as one line of the dump.</summary>
	[SpecialName]
	private void _MF_PERFORM_169_28(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_169_0(ref _MF_LCDATA);
		_MF_OPEN_DUMP(ref _MF_LCDATA);
		Alphanumeric.MoveAlphaToAlphaE(_MF_LCDATA.dumpComment, _MF_LCDATA.dumpCommentOffset, _MF_WSBLOCK, 0, 80, 80);
		_MF_WRITE_DUMP_LINE(ref _MF_LCDATA, -1, 0, -1);
	}

	/// <summary>Opens the dump file for output unless it is open (open mode 128 is closed).</summary>
	private void _MF_OPEN_DUMP(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (_MF_WSBLOCK[1152] <= 64 && _MF_WSBLOCK[4600 + 7] >= 128)
		{
			_MF_CALLFH_dumpfile_00000286(1, ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// Writes one 80-byte line (working storage 0) the way the dump paragraphs do: to the job
	/// log when 1152 holds a name, else to the dump file. With a literal, the line is that text,
	/// followed by the value in nine digits when it is not negative.
	/// </summary>
	private void _MF_WRITE_DUMP_LINE(ref _MF_LCTYPE_1 _MF_LCDATA, int literal, int length, int value)
	{
		byte[] ws = _MF_WSBLOCK;
		if (literal >= 0)
		{
			Alphanumeric.InitBlock(ws, 0, (byte)64, 80);
			Buffer.BlockCopy(_MF_LITBLOCK, literal, ws, 4, length);
			if (value >= 0)
				Display.Store32bitUUE((uint)value % 1000000000, ws, 4 + length + 2, 9);
		}
		if (ws[1152] > 64)
		{
			Buffer.BlockCopy(ws, 0, ws, 1576, 80);
			wv = (int)Control.Call(0, "MFJZLOG", new object[] { new Reference(ws, 1664, 4, 34062339), new Reference(ws, 1656, 4, 34062339), new Reference(ws, 1576, 80, -1207959552) }, this);
		}
		else
		{
			_MF_FIELD_1 = 0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU(1, ws, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286(243, ref _MF_LCDATA);
			_MF_FIELD_1 = 1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
	}
}
