/*
 * Writes out text lines for the matching entries of a 128-slot table held in shared working
 * storage. _7 sets the kind selector bbj to 1 and walks the table through _27, which copies each
 * entry into a fixed current-entry area and has _28 write that entry's lines. _5 sets bbj to 2,
 * then runs _11. Each line is built in the 8157-byte buffer at offset 2458600 and is then emitted,
 * either by _9 or by _35, which writes it as a record through the file handler. The methods pass
 * data through that storage block and the fields bbj, bbc, bbg and bbs, so each must run after the
 * fields it reads have been filled.
 */
namespace QuabeVex.COBOL.QUADARO.@internal;
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

public partial class quadaro_genexecsnippet: IObjectControl
{
	/// <summary>
	/// Writes three records through _35 for the 255-byte text at 2385384. The first is a 27-byte
	/// prefix followed by that text, trimmed and cut to at most 8157-27 = 8130 bytes. The second is
	/// a fixed line built around the 8-byte name at 127431. The third is a 22-byte prefix followed
	/// by the same text. Bytes after the copied text are not rewritten here; _35 resets the buffer
	/// to spaces only after a write whose status matches the literal at 113.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_1261562_39(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		var C=_MF_WSBLOCK;
		var text=Intrinsic.TrimIBM(C, 2385384, 255, 2);
		var pos=0;
		var count=27;
		Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3303, count);
		pos=count+pos;
		count=8157-pos;
		if (text.Length < count)
		{
			count=text.Length;
		}
		Alphanumeric.CopyBlock(C, 2458600+pos, text, 0, count);
		_MF_PERFORM_1261562_35(ref _MF_LCDATA);
		// The fixed line is 31 literal bytes, then the 8-byte name, then 6 literal bytes, then the
		// same name again, then byte 41 at offset 53. That gives 54 bytes, and these whole-line
		// copies overwrite only bytes 0 to 53.
		Buffer.BlockCopy(_MF_LITBLOCK, 3330, C, 2458600, 31);
		Buffer.BlockCopy(C, 127431, C, 2458600+31, 8);
		Buffer.BlockCopy(_MF_LITBLOCK, 3361, C, 2458600+39, 6);
		Buffer.BlockCopy(C, 127431, C, 2458600+45, 8);
		C[2458600+53]=41;
		_MF_PERFORM_1261562_35(ref _MF_LCDATA);
		text=Intrinsic.TrimIBM(C, 2385384, 255, 2);
		pos=0;
		count=22;
		Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3367, count);
		pos=count+pos;
		count=8157-pos;
		if (text.Length < count)
		{
			count=text.Length;
		}
		Alphanumeric.CopyBlock(C, 2458600+pos, text, 0, count);
		_MF_PERFORM_1261562_35(ref _MF_LCDATA);
	}

	/// <summary>
	/// Selects kind 1 in bbj before walking the table, so only entries whose kind digit is 1 are
	/// written.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_1261562_7(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		var C=_MF_WSBLOCK;
		bbj=1;
		_MF_PERFORM_1261562_27(ref _MF_LCDATA);
	}

	/// <summary>
	/// When bcu holds for the current cca/ccb pair, moves the 17-byte literal into the whole line
	/// and calls _9 twice in a row.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_1261562_6(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		var C=_MF_WSBLOCK;
		if (bcu(_MF_LCDATA.cca, _MF_LCDATA.ccb))
		{
			Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3907, C, 2458600, 17, 8157);
			_MF_PERFORM_1261562_9(ref _MF_LCDATA);
			_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// Selects kind 2 and runs _11 before testing. The 28-byte literal at 3924 is written only when
	/// bda holds and bbq equals bbm. Otherwise the one at 3952 is written, and _24 and _25 follow.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_1261562_5(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		var C=_MF_WSBLOCK;
		bbj=2;
		_MF_PERFORM_1261562_11(ref _MF_LCDATA);
		if (bda(_MF_LCDATA.cca, _MF_LCDATA.ccb) && bbq == bbm)
		{
			Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3924, C, 2458600, 28, 8157);
			_MF_PERFORM_1261562_9(ref _MF_LCDATA);
			_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		}
		else
		{
			Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3952, C, 2458600, 28, 8157);
			_MF_PERFORM_1261562_9(ref _MF_LCDATA);
			_MF_PERFORM_1261562_24(ref _MF_LCDATA);
			_MF_PERFORM_1261562_25(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// Writes a fixed block of lines, one literal per _9 call. The second line depends on bbj: 69
	/// bytes at 4005 for 1, 68 bytes at 4074 for 2. For any other value no literal is moved, and _9
	/// runs on whatever the buffer holds.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_1261562_25(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		var C=_MF_WSBLOCK;
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3980, C, 2458600, 25, 8157);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		var kind=bbj;
		if (kind == 1)
		{
			Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4005, C, 2458600, 69, 8157);
		}
		else if (kind == 2)
		{
			Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4074, C, 2458600, 68, 8157);
		}
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4142, C, 2458600, 64, 8157);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4206, C, 2458600, 57, 8157);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4263, C, 2458600, 54, 8157);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4317, C, 2458600, 27, 8157);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3895, C, 2458600, 12, 8157);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
	}

	/// <summary>
	/// Loops bbc from 1 to bbd over entries of 17503 bytes starting at 144712. Each pass copies the
	/// first 17496 bytes of the entry into the current-entry area at 127216, which the test below
	/// and _28 read. Example: bbc=3 gives index 2 and source offset 144712+2*17503=179718. If bbd
	/// is below 1 no entry is read; if bbd is above 128, the 129th pass throws.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_1261562_27(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		var C=_MF_WSBLOCK;
		bbc=1;
		while (true)
		{
			if (bbc > bbd)
			{
				break;
			}
			var index=bbc-1;
			if (index >= 128 || index < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			Buffer.BlockCopy(C, 144712+index*17503, C, 127216, 17496);
			// An entry is written only when its one-digit kind at 127217 equals bbj. It is skipped
			// when its kind byte is 49 and bcz holds, or 50 and bda holds, while its 50-byte name
			// at 127381 equals the 50 bytes at 135637. Bytes 49 and 50 are the display digits 1
			// and 2 that Load32bitU reads from the same byte.
			if (!(C[127217] == 49 && bcz(_MF_LCDATA.cca, _MF_LCDATA.ccb) && Alphanumeric.CompareAlphaToAlpha(C, 135637, C, 127381, 50) == 0)
				&& !(C[127217] == 50 && bda(_MF_LCDATA.cca, _MF_LCDATA.ccb) && Alphanumeric.CompareAlphaToAlpha(C, 135637, C, 127381, 50) == 0)
				&& Display.Load32bitU(C, 127217, 1) == bbj)
			{
				_MF_PERFORM_1261562_28(ref _MF_LCDATA);
			}
			bbc=1+bbc;
		}
	}

	/// <summary>
	/// Emits the lines for the entry in the current-entry area, reading its kind digit at 127217,
	/// 50-byte name at 127381, 8-byte name at 127431 and text at 127439. The kind is reloaded from
	/// storage before each branch rather than kept, so the later tests see any change made by _34
	/// or the emit calls. The tail depends on the flag byte at 2385373 and on bcy and bcx, and the
	/// method ends by running _6.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_1261562_28(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		var C=_MF_WSBLOCK;
		byte[] text;
		int pos;
		int count;
		int found;
		if (bcu(_MF_LCDATA.cca, _MF_LCDATA.ccb))
		{
			// The trimmed text follows the 21-byte prefix and is capped at 8157-21 = 8136 bytes.
			text=Intrinsic.TrimIBM(C, 127439, 8157, 2);
			pos=0;
			count=21;
			Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3489, count);
			pos=count+pos;
			count=8157-pos;
			if (text.Length < count)
			{
				count=text.Length;
			}
			Alphanumeric.CopyBlock(C, 2458600+pos, text, 0, count);
			_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		}
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3510, C, 2458600, 8, 8157);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		var kind=Display.Load32bitU(C, 127217, 1);
		if (kind == 1)
		{
			Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3518, C, 2458600, 42, 8157);
			_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		}
		else if (kind == 2)
		{
			Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3560, C, 2458600, 41, 8157);
			_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		}
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3510, C, 2458600, 8, 8157);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		text=Intrinsic.TrimIBM(C, 127439, 8157, 2);
		pos=0;
		count=10;
		Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3601, count);
		pos=count+pos;
		count=8157-pos;
		if (text.Length < count)
		{
			count=text.Length;
		}
		Alphanumeric.CopyBlock(C, 2458600+pos, text, 0, count);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		kind=Display.Load32bitU(C, 127217, 1);
		if (kind == 1)
		{
			_MF_PERFORM_1261562_34(ref _MF_LCDATA);
		}
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3510, C, 2458600, 8, 8157);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		// The uppercased 50-byte name is written after the 16-byte literal, but only the part
		// before its first space, followed by the 9-byte literal at 1508. Example: "ORDERS"
		// followed by spaces gives found=6, so the line is 16+6+9 = 31 bytes. An empty result
		// skips the scan and leaves found at 0.
		text=Intrinsic.ToUpper(C, 127381, 50, this);
		pos=0;
		count=16;
		Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3611, count);
		pos=count+pos;
		found=0;
		if (text.Length != 0)
		{
			do
			{
				if (32 == text[found])
				{
					break;
				}
				found=1+found;
			} while (text.Length > found);
		}
		count=8157-pos;
		if (found < count)
		{
			count=found;
		}
		Alphanumeric.CopyBlock(C, 2458600+pos, text, 0, count);
		pos=count+pos;
		count=9;
		Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 1508, count);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		pos=0;
		count=50;
		Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3627, count);
		pos=count+pos;
		found=0;
		// Scans the 8-byte name at 127431 up to its first space. The do-while always checks the
		// first byte, so found ranges from 0 to 8. Example: "AB" followed by six spaces gives
		// found=2, and the 1-byte literal lands at offset 52.
		do
		{
			if (32 == C[127431+found])
			{
				break;
			}
			found=1+found;
		} while (8 > found);
		Alphanumeric.CopyBlock(C, 2458600+pos, C, 127431, found);
		pos=found+pos;
		// pos is at most 50+8 = 58 here, so this test always passes.
		if (8157 > pos)
		{
			Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 673, 1);
		}
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		kind=Display.Load32bitU(C, 127217, 1);
		// Kinds 1 and 2 choose a 52-byte or a 51-byte opening. Both then add the name up to its
		// first space and close with the same 2-byte literal at 3729. Any other kind leaves the
		// buffer unchanged before the emit.
		if (kind == 1)
		{
			pos=0;
			count=52;
			Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3677, count);
			pos=count+pos;
			found=0;
			do
			{
				if (32 == C[127431+found])
				{
					break;
				}
				found=1+found;
			} while (8 > found);
			Alphanumeric.CopyBlock(C, 2458600+pos, C, 127431, found);
			pos=found+pos;
			Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3729, 2);
		}
		else if (kind == 2)
		{
			pos=0;
			count=51;
			Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3731, count);
			pos=count+pos;
			found=0;
			do
			{
				if (32 == C[127431+found])
				{
					break;
				}
				found=1+found;
			} while (8 > found);
			Alphanumeric.CopyBlock(C, 2458600+pos, C, 127431, found);
			pos=found+pos;
			Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3729, 2);
		}
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3782, C, 2458600, 21, 8157);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		// When the flag byte at 2385373 is 89, the 33-byte literal is written as a record through
		// _35 instead of _9.
		if (C[2385373] == 89)
		{
			Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3803, C, 2458600, 33, 8157);
			_MF_PERFORM_1261562_35(ref _MF_LCDATA);
		}
		// bbs counts how many of the _36 and _37 sections ran; _38 runs only when neither bcy nor
		// bcx held.
		bbs=0;
		if (bcy(_MF_LCDATA.cca, _MF_LCDATA.ccb))
		{
			_MF_PERFORM_1261562_36(ref _MF_LCDATA);
			bbs=1+bbs;
		}
		if (bcx(_MF_LCDATA.cca, _MF_LCDATA.ccb))
		{
			_MF_PERFORM_1261562_37(ref _MF_LCDATA);
			bbs=1+bbs;
		}
		if (bbs == 0)
		{
			_MF_PERFORM_1261562_38(ref _MF_LCDATA);
		}
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3836, C, 2458600, 59, 8157);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3895, C, 2458600, 12, 8157);
		_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		_MF_PERFORM_1261562_6(ref _MF_LCDATA);
	}

	/// <summary>
	/// Builds an output record and writes it with file-handler opcode 243. The record at 2466760 is
	/// the 12-byte literal at 3047 followed by the line bytes from offset 10 on, 12+8145 = 8157
	/// bytes in all, so the first 10 bytes of the line buffer never reach it. The record is moved
	/// into the 63488-byte area at 63496, and the 2-byte field at 2486352+62 is set to 1 before the
	/// call. Only a 2-byte status at 127200 equal to the literal at 113 resets the line and record
	/// buffers to spaces; otherwise both keep their contents.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_1261562_35(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		var C=_MF_WSBLOCK;
		Buffer.BlockCopy(_MF_LITBLOCK, 3047, C, 2466760, 12);
		Buffer.BlockCopy(C, 2458600+10, C, 2466760+12, 8145);
		Alphanumeric.MoveAlphaToAlpha(C, 2466760, C, 63496, 8157, 63488);
		CompX.Store32bitU(1, C, 2486352+62, 2);
		_MF_CALLFH_jsnippets_0013431E(243, ref _MF_LCDATA);
		if (Alphanumeric.CompareAlphaToAlpha(C, 127200, _MF_LITBLOCK, 113, 2) != 0)
		{
		}
		else
		{
			Alphanumeric.InitBlock(C, 2458600, 32, 8157);
			Alphanumeric.InitBlock(C, 2466760, 32, 8157);
		}
	}

	/// <summary>
	/// Writes the section driven by the 3-digit count at 135596 and the 25-slot table of 361-byte
	/// entries after it. The section is skipped when the flag byte at 2385373 is not 89 and either
	/// the count equals the literal at 701 or bcw is false. Otherwise it writes a heading with the
	/// 8-byte name. With the flag set, it also writes three fixed texts through _39, which reads
	/// each one from the area at 2385384.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_1261562_36(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		var C=_MF_WSBLOCK;
		byte[] text;
		int pos;
		int count;
		if ((Alphanumeric.CompareAlphaToAlpha(C, 135596, _MF_LITBLOCK, 701, 3) == 0 || !bcw(_MF_LCDATA.cca, _MF_LCDATA.ccb)) && C[2385373] != 89)
		{
		}
		else
		{
			Buffer.BlockCopy(_MF_LITBLOCK, 3389, C, 2458600, 29);
			Buffer.BlockCopy(C, 127431, C, 2458600+29, 8);
			_MF_PERFORM_1261562_35(ref _MF_LCDATA);
			if (C[2385373] == 89)
			{
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 878, C, 2385384, 7, 255);
				_MF_PERFORM_1261562_39(ref _MF_LCDATA);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 885, C, 2385384, 7, 255);
				_MF_PERFORM_1261562_39(ref _MF_LCDATA);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 892, C, 2385384, 8, 255);
				_MF_PERFORM_1261562_39(ref _MF_LCDATA);
			}
			// Loops bbg from 1 to the count, rereading the display field on every pass, and an
			// index outside 0 to 24 throws. Example: bbg=2 gives index 1, with the entry text at
			// 135687+361 = 136048 and its 4-byte tag at 135942+361 = 136303.
			if (Alphanumeric.CompareAlphaToAlpha(C, 135596, _MF_LITBLOCK, 701, 3) != 0)
			{
				bbg=1;
				while (true)
				{
					if (bbg > Display.Load32bitU(C, 135596, 3))
					{
						break;
					}
					var index=bbg-1;
					if (index >= 25 || index < 0)
					{
						throw new COBOLSubscriptOverflowException();
					}
					// Entries whose tag matches the literal at 774 get three lines. The first is a
					// 19-byte heading, the text and a 4-byte suffix; pos is at most 19+255 = 274,
					// so the suffix always fits. The second is a 25-byte line with the text, and
					// the third is the fixed name line. Other entries get the same three lines as
					// _39, but with the entry text in place of the area at 2385384.
					if (Alphanumeric.CompareAlphaToAlpha(C, 135942+index*361, _MF_LITBLOCK, 774, 4) == 0)
					{
						text=Intrinsic.TrimIBM(C, 135687+index*361, 255, 2);
						pos=0;
						count=19;
						Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3418, count);
						pos=count+pos;
						count=8157-pos;
						if (text.Length < count)
						{
							count=text.Length;
						}
						Alphanumeric.CopyBlock(C, 2458600+pos, text, 0, count);
						pos=count+pos;
						count=4;
						Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3299, count);
						_MF_PERFORM_1261562_35(ref _MF_LCDATA);
						text=Intrinsic.TrimIBM(C, 135687+index*361, 255, 2);
						pos=0;
						count=25;
						Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3437, count);
						pos=count+pos;
						count=8157-pos;
						if (text.Length < count)
						{
							count=text.Length;
						}
						Alphanumeric.CopyBlock(C, 2458600+pos, text, 0, count);
						_MF_PERFORM_1261562_35(ref _MF_LCDATA);
						Buffer.BlockCopy(_MF_LITBLOCK, 3330, C, 2458600, 31);
						Buffer.BlockCopy(C, 127431, C, 2458600+31, 8);
						Buffer.BlockCopy(_MF_LITBLOCK, 3361, C, 2458600+39, 6);
						Buffer.BlockCopy(C, 127431, C, 2458600+45, 8);
						C[2458600+53]=41;
						_MF_PERFORM_1261562_35(ref _MF_LCDATA);
					}
					else
					{
						text=Intrinsic.TrimIBM(C, 135687+index*361, 255, 2);
						pos=0;
						count=27;
						Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3462, count);
						pos=count+pos;
						count=8157-pos;
						if (text.Length < count)
						{
							count=text.Length;
						}
						Alphanumeric.CopyBlock(C, 2458600+pos, text, 0, count);
						_MF_PERFORM_1261562_35(ref _MF_LCDATA);
						Buffer.BlockCopy(_MF_LITBLOCK, 3330, C, 2458600, 31);
						Buffer.BlockCopy(C, 127431, C, 2458600+31, 8);
						Buffer.BlockCopy(_MF_LITBLOCK, 3361, C, 2458600+39, 6);
						Buffer.BlockCopy(C, 127431, C, 2458600+45, 8);
						C[2458600+53]=41;
						_MF_PERFORM_1261562_35(ref _MF_LCDATA);
						text=Intrinsic.TrimIBM(C, 135687+index*361, 255, 2);
						pos=0;
						count=22;
						Alphanumeric.CopyBlock(C, 2458600+pos, _MF_LITBLOCK, 3367, count);
						pos=count+pos;
						count=8157-pos;
						if (text.Length < count)
						{
							count=text.Length;
						}
						Alphanumeric.CopyBlock(C, 2458600+pos, text, 0, count);
						_MF_PERFORM_1261562_35(ref _MF_LCDATA);
					}
					bbg=1+bbg;
				}
			}
			// The closing _9 runs whenever the section is not skipped, including when the count
			// equals the literal at 701 and no entry is read.
			_MF_PERFORM_1261562_9(ref _MF_LCDATA);
		}
	}
}
