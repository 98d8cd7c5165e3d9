/*
 * Builds a sorted lookup table of 85-byte rows in a working byte block, then answers one query per
 * call. _MFCTYDEF binds the caller's three buffers and runs the one-time build in
 * _MF_PERFORM_169_0. _MF_PERFORM_169_1 then binary-searches the rows by the 2-byte code at row
 * offset 20. A selector byte from the second buffer picks which slice of the found row is moved
 * into the 80-byte third buffer, and a miss or unknown selector fills that buffer with byte 255.
 * tableIndex is shared state: the search leaves it on the matched row and the move methods read
 * from it.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

[Settings(0, 19620, 0)]
[Callable]
public partial class MFCTYDEF : IObjectControl
{
	/// <summary>
	/// Holds each caller buffer as a byte array plus a start index into it (the _32s field), so the
	/// methods address the caller's data by array and offset.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] L0001_LS_FDAIF_PARMS;

		public int L0001_LS_FDAIF_PARMS_32s;

		public byte[] L0001_LS_RETURN_CODE;

		public int L0001_LS_RETURN_CODE_32s;

		public byte[] L0001_LS_CORRECT_RETURN_CODE;

		public int L0001_LS_CORRECT_RETURN_CODE_32s;
	}

	/// <summary>
	/// Number of rows in use, counted from 1. NextRow wraps it at 1000, though RowOffset throws
	/// past row 200.
	/// </summary>
	private short tableCount;

	/// <summary>
	/// 1-based current row. The build advances it for each added row, the search leaves it on the
	/// matched row, and _MF_PERFORM_169_3 to _9 read from that row.
	/// </summary>
	private int tableIndex;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ObjectControl _MF_control;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;

	/// <summary>
	/// Rows of 85 bytes at offset (row-1)*85 for rows 1..200 fill bytes 0-16999. Byte 17000 is the
	/// built marker, which the build sets to 232.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;

	/// <summary>
	/// Source for the row texts and 4-byte codes, and at indexes 0-6 for the selector bytes
	/// compared in _MF_PERFORM_169_1.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual ObjectControl _MF_CONTROL
	{
		get
		{
			return _MF_control;
		}
		set
		{
			_MF_control = value;
		}
	}

	[SpecialName]
	private void _MF_PERFORM_169_10(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// The selector byte matched none of the seven literals, so the output gets the same 255
		// fill as a search miss.
		Alphanumeric.InitBlock(_MF_LCDATA.L0001_LS_FDAIF_PARMS, _MF_LCDATA.L0001_LS_FDAIF_PARMS_32s, 255, 80);
	}

	[SpecialName]
	private void _MF_PERFORM_169_9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// Copies the row's 2-byte code at offset 20 into the output; for example, row 3 reads from
		// 20 + 2*85 = 190. Each move method below checks the row the same way and differs only in
		// offset and length.
		byte[] wSBLOCK = _MF_WSBLOCK;
		byte[] table = wSBLOCK;
		int num = 20;
		int num2 = tableIndex - 1;
		if (num2 >= 200 || num2 < 0)
		{
			throw new COBOLSubscriptOverflowException();
		}
		Alphanumeric.MoveAlphaToAlphaE(table, num + num2 * 85, _MF_LCDATA.L0001_LS_FDAIF_PARMS, _MF_LCDATA.L0001_LS_FDAIF_PARMS_32s, 2, 80);
	}

	[SpecialName]
	private void _MF_PERFORM_169_8(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = _MF_WSBLOCK;
		byte[] table = wSBLOCK;
		// Offset 58 with length 27 reaches byte 84, the last byte of the row.
		int num = 58;
		int num2 = tableIndex - 1;
		if (num2 >= 200 || num2 < 0)
		{
			throw new COBOLSubscriptOverflowException();
		}
		Alphanumeric.MoveAlphaToAlphaE(table, num + num2 * 85, _MF_LCDATA.L0001_LS_FDAIF_PARMS, _MF_LCDATA.L0001_LS_FDAIF_PARMS_32s, 27, 80);
	}

	[SpecialName]
	private void _MF_PERFORM_169_7(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = _MF_WSBLOCK;
		byte[] table = wSBLOCK;
		int num = 40;
		int num2 = tableIndex - 1;
		if (num2 >= 200 || num2 < 0)
		{
			throw new COBOLSubscriptOverflowException();
		}
		Alphanumeric.MoveAlphaToAlphaE(table, num + num2 * 85, _MF_LCDATA.L0001_LS_FDAIF_PARMS, _MF_LCDATA.L0001_LS_FDAIF_PARMS_32s, 18, 80);
	}

	[SpecialName]
	private void _MF_PERFORM_169_6(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = _MF_WSBLOCK;
		byte[] table = wSBLOCK;
		int num = 28;
		int num2 = tableIndex - 1;
		if (num2 >= 200 || num2 < 0)
		{
			throw new COBOLSubscriptOverflowException();
		}
		Alphanumeric.MoveAlphaToAlphaE(table, num + num2 * 85, _MF_LCDATA.L0001_LS_FDAIF_PARMS, _MF_LCDATA.L0001_LS_FDAIF_PARMS_32s, 12, 80);
	}

	[SpecialName]
	private void _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = _MF_WSBLOCK;
		byte[] table = wSBLOCK;
		// Takes bytes 24-27, the four bytes that SetRowCode writes during the build.
		int num = 24;
		int num2 = tableIndex - 1;
		if (num2 >= 200 || num2 < 0)
		{
			throw new COBOLSubscriptOverflowException();
		}
		Alphanumeric.MoveAlphaToAlphaE(table, num + num2 * 85, _MF_LCDATA.L0001_LS_FDAIF_PARMS, _MF_LCDATA.L0001_LS_FDAIF_PARMS_32s, 4, 80);
	}

	[SpecialName]
	private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = _MF_WSBLOCK;
		byte[] table = wSBLOCK;
		// Single-byte slices: offset 23 here and offset 22 in _MF_PERFORM_169_3.
		int num = 23;
		int num2 = tableIndex - 1;
		if (num2 >= 200 || num2 < 0)
		{
			throw new COBOLSubscriptOverflowException();
		}
		Alphanumeric.MoveAlphaToAlphaE(table, num + num2 * 85, _MF_LCDATA.L0001_LS_FDAIF_PARMS, _MF_LCDATA.L0001_LS_FDAIF_PARMS_32s, 1, 80);
	}

	[SpecialName]
	private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = _MF_WSBLOCK;
		byte[] table = wSBLOCK;
		int num = 22;
		int num2 = tableIndex - 1;
		if (num2 >= 200 || num2 < 0)
		{
			throw new COBOLSubscriptOverflowException();
		}
		Alphanumeric.MoveAlphaToAlphaE(table, num + num2 * 85, _MF_LCDATA.L0001_LS_FDAIF_PARMS, _MF_LCDATA.L0001_LS_FDAIF_PARMS_32s, 1, 80);
	}

	[SpecialName]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// On a search miss, the 80-byte output is filled with byte 255 instead of row data.
		Alphanumeric.InitBlock(_MF_LCDATA.L0001_LS_FDAIF_PARMS, _MF_LCDATA.L0001_LS_FDAIF_PARMS_32s, 255, 80);
	}

	[SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// Binary search over rows 1..tableCount against the caller's 2-byte code. The table is
		// sorted ascending, so a positive compare (row code lower) moves the low bound up.
		byte[] wSBLOCK = _MF_WSBLOCK;
		// Example with tableCount 10: mid starts at 11 and halves to 5. If row 5 is lower, low
		// becomes 6 and mid becomes (6+10)/2 = 8; otherwise high becomes 4 and mid becomes (1+4)/2
		// = 2.
		int high = tableCount;
		int low = 1;
		int mid = high + 1;
		while (true)
		{
			mid /= 2;
			tableIndex = mid;
			// This check runs after mid is stored, so on a miss tableIndex holds the last
			// midpoint. With tableCount 0 the very first pass misses.
			if (low > high)
			{
				_MF_PERFORM_169_2(ref _MF_LCDATA);
				return;
			}
			int index = tableIndex - 1;
			if (index >= 200 || index < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			int comparison = Alphanumeric.CompareAlphaToAlpha(wSBLOCK, 20 + index * 85, _MF_LCDATA.L0001_LS_RETURN_CODE, _MF_LCDATA.L0001_LS_RETURN_CODE_32s, 2);
			if (comparison == 0)
			{
				break;
			}
			if (comparison > 0)
			{
				mid = 1 + mid;
				low = mid;
				mid = high + mid;
			}
			else
			{
				mid--;
				high = mid;
				mid = low + mid;
			}
		}
		// After a match, one byte of the second buffer picks the slice. The tests run in order
		// against literal bytes 0-6, and the first equal one wins.
		if (_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE[_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE_32s] == _MF_LITBLOCK[0])
		{
			_MF_PERFORM_169_3(ref _MF_LCDATA);
		}
		else if (_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE[_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE_32s] == _MF_LITBLOCK[1])
		{
			_MF_PERFORM_169_4(ref _MF_LCDATA);
		}
		else if (_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE[_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE_32s] == _MF_LITBLOCK[2])
		{
			_MF_PERFORM_169_5(ref _MF_LCDATA);
		}
		else if (_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE[_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE_32s] == _MF_LITBLOCK[3])
		{
			_MF_PERFORM_169_6(ref _MF_LCDATA);
		}
		else if (_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE[_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE_32s] == _MF_LITBLOCK[4])
		{
			_MF_PERFORM_169_7(ref _MF_LCDATA);
		}
		else if (_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE[_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE_32s] == _MF_LITBLOCK[5])
		{
			_MF_PERFORM_169_8(ref _MF_LCDATA);
		}
		else if (_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE[_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE_32s] == _MF_LITBLOCK[6])
		{
			_MF_PERFORM_169_9(ref _MF_LCDATA);
		}
		else
		{
			_MF_PERFORM_169_10(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// Converts a 1-based row to its byte offset, for example row 1 to 0 and row 200 to 16915. Rows
	/// outside 1..200 throw, the same as the inline checks.
	/// </summary>
	private static int RowOffset(int row)
	{
		int index = row - 1;
		if (index >= 200 || index < 0)
		{
			throw new COBOLSubscriptOverflowException();
		}
		return index * 85;
	}

	private void NextRow()
	{
		// Advances the count and the index together, so each added row lands right after the
		// previous one.
		tableCount = (short)((tableCount + 1) % 1000);
		tableIndex = 1 + tableIndex;
	}

	private void AddRow(int literalOffset, int length)
	{
		// Rows are appended in literal order, not in code order; the sort at the end of the build
		// orders them.
		NextRow();
		SetRowText(literalOffset, length);
	}

	private void AddRow(int literalOffset)
	{
		AddRow(literalOffset, 80);
	}

	private void SetRowText(int literalOffset, int length)
	{
		// Moves length bytes of literal text to the start of the current row, with 85 as the
		// target length. Since the source is at least 80 bytes, this writes bytes 24-27, so
		// SetRowCode has to run after it.
		Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, literalOffset, _MF_WSBLOCK, RowOffset(tableIndex), length, 85);
	}

	private void SetRowCode(int literalOffset)
	{
		// Overwrites bytes 24-27 of the current row with four literal bytes, so it must follow
		// that row's text move.
		Buffer.BlockCopy(_MF_LITBLOCK, literalOffset, _MF_WSBLOCK, RowOffset(tableIndex) + 24, 4);
	}

	private void AddRawRow(int literalOffset)
	{
		NextRow();
		// Copies a full 85-byte row straight from the literal block, without the alphanumeric move
		// that AddRow uses.
		Buffer.BlockCopy(_MF_LITBLOCK, literalOffset, _MF_WSBLOCK, RowOffset(tableIndex), 85);
	}

	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = _MF_WSBLOCK;
		if (_MF_TESTBIT_169())
		{
			return;
		}
		// The marker sits at 17000, just past the 200 rows, so the InitBlock below covers bytes
		// 0-16999 and leaves the marker set.
		wSBLOCK[17000] = 232;
		tableCount = 0;
		Alphanumeric.InitBlock(wSBLOCK, 0, 64, 17000);
		// Counting starts at 1 and AddRow advances before it writes, so the first literal row is
		// row 2. Row 1 keeps the InitBlock fill and still takes part in the sort and the search.
		tableCount = 1;
		tableIndex = 1;
		AddRow(7);
		SetRowCode(87);
		AddRow(91);
		SetRowText(171, 80);
		SetRowCode(87);
		AddRow(251);
		SetRowCode(87);
		AddRow(331);
		AddRow(411);
		SetRowCode(87);
		AddRow(491);
		SetRowCode(87);
		AddRow(571);
		AddRow(651, 81);
		AddRow(732);
		AddRow(812);
		AddRow(892);
		SetRowCode(87);
		AddRow(972);
		SetRowCode(87);
		AddRow(1052);
		AddRow(1132);
		SetRowCode(87);
		AddRow(1212);
		AddRow(1292);
		AddRow(1372);
		SetRowCode(87);
		AddRow(1452);
		SetRowCode(87);
		AddRow(1532);
		SetRowCode(87);
		AddRow(1612);
		AddRow(1692);
		AddRow(1772);
		SetRowCode(87);
		AddRow(1852);
		SetRowCode(87);
		AddRow(1932);
		SetRowCode(87);
		AddRow(2012);
		AddRawRow(2092);
		AddRow(2177);
		AddRow(2257);
		SetRowCode(2337);
		AddRow(2341);
		AddRow(2421);
		AddRow(2501);
		SetRowCode(2581);
		AddRow(2585);
		SetRowCode(87);
		AddRow(2665);
		SetRowCode(87);
		AddRow(2745);
		SetRowCode(2581);
		AddRow(2825);
		AddRow(2905);
		AddRow(2985);
		AddRow(3065);
		AddRow(3145);
		AddRow(3225);
		AddRow(3305);
		AddRow(3385);
		AddRow(3465);
		SetRowCode(87);
		AddRow(3545, 84);
		AddRow(3629);
		AddRow(3709);
		SetRowCode(87);
		AddRow(3789);
		SetRowCode(2337);
		AddRow(3869);
		SetRowCode(87);
		AddRow(3949);
		SetRowCode(87);
		AddRow(4029);
		AddRow(4109);
		AddRow(4189);
		SetRowCode(87);
		AddRow(4269);
		SetRowCode(87);
		AddRow(4349);
		SetRowCode(87);
		AddRow(4429);
		AddRow(4509);
		AddRow(4589);
		SetRowCode(87);
		AddRow(4669);
		AddRow(4749);
		SetRowCode(87);
		AddRow(4829);
		SetRowCode(2337);
		AddRow(4909);
		AddRow(4989);
		SetRowCode(87);
		AddRow(5069);
		AddRow(5149);
		AddRow(5229);
		AddRow(5309);
		AddRow(5389);
		SetRowCode(87);
		AddRow(5469);
		AddRow(5549);
		SetRowCode(2337);
		AddRow(5629);
		SetRowCode(87);
		AddRow(5709);
		SetRowCode(5789);
		AddRow(5793);
		AddRow(5873);
		SetRowCode(87);
		AddRow(5953);
		AddRow(6033);
		SetRowCode(87);
		AddRow(6113);
		SetRowCode(87);
		AddRow(6193);
		SetRowCode(87);
		AddRow(6273);
		SetRowCode(87);
		AddRow(6353);
		SetRowCode(87);
		AddRow(6433);
		AddRow(6513);
		SetRowCode(87);
		AddRow(6593);
		AddRow(6673);
		AddRow(6753);
		AddRow(6833);
		SetRowCode(87);
		AddRow(6913);
		SetRowCode(87);
		AddRow(6993);
		AddRow(7073);
		SetRowCode(87);
		AddRow(7153);
		SetRowCode(87);
		AddRow(7233);
		SetRowCode(87);
		AddRow(7313);
		SetRowCode(87);
		AddRow(7393);
		SetRowCode(87);
		AddRow(7473);
		AddRow(7553);
		SetRowCode(87);
		AddRow(7633);
		SetRowCode(87);
		AddRow(7713);
		SetRowCode(87);
		AddRow(7793);
		SetRowCode(87);
		AddRow(7873);
		SetRowCode(87);
		AddRow(7953);
		SetRowCode(87);
		AddRow(8033);
		SetRowCode(87);
		AddRow(8113);
		AddRow(8193);
		AddRow(8273);
		AddRow(8353);
		AddRow(8433);
		AddRow(8513);
		AddRow(8593);
		SetRowCode(87);
		AddRow(8673);
		SetRowCode(87);
		AddRow(8753);
		AddRow(8833);
		SetRowCode(8913);
		AddRow(8917);
		AddRow(8997);
		AddRow(9077);
		AddRow(9157);
		AddRow(9237);
		AddRow(9317, 82);
		AddRow(9399);
		AddRow(9479);
		SetRowCode(87);
		AddRow(9559);
		AddRow(9639);
		AddRow(9719);
		SetRowCode(87);
		AddRow(9799);
		AddRow(9879);
		SetRowCode(2581);
		AddRow(9959);
		SetRowCode(87);
		AddRow(10039);
		SetRowCode(87);
		AddRow(10119);
		SetRowCode(87);
		AddRow(10199);
		SetRowCode(87);
		AddRow(10279, 82);
		AddRow(10361);
		AddRow(10441);
		AddRow(10521);
		SetRowCode(87);
		AddRow(10601);
		SetRowCode(87);
		AddRow(10681);
		SetRowCode(87);
		AddRow(10761);
		SetRowCode(10841);
		AddRow(10845);
		AddRow(10925);
		AddRow(11005);
		AddRow(11085);
		SetRowCode(87);
		AddRow(11165);
		SetRowCode(87);
		AddRow(11245);
		AddRow(11325);
		AddRow(11405);
		AddRow(11485);
		SetRowCode(87);
		AddRow(11565);
		SetRowCode(87);
		AddRow(11645);
		AddRow(11725);
		AddRow(11805, 81);
		AddRow(11886);
		SetRowCode(87);
		AddRow(11966);
		SetRowCode(87);
		AddRow(12046);
		SetRowCode(87);
		// Shell sort over rows 1..tableCount, keyed on the 2-byte code. entry holds the row
		// currently being placed.
		byte[] entry = new byte[85];
		int count = tableCount;
		// The gaps run 1, 4, 13, 40, 121 and so on. With 10 rows this loop stops at 13, and passes
		// then run with gaps 4 and 1.
		int gap = 1;
		while (count > gap)
		{
			gap = gap * 3 + 1;
		}
		// Dividing before each pass makes the last pass use gap 1, a plain insertion sort that
		// completes the order.
		while (gap != 1)
		{
			gap /= 3;
			for (int i = gap + 1; i <= count; i++)
			{
				Buffer.BlockCopy(wSBLOCK, RowOffset(i), entry, 0, 85);
				int j = i;
				int k = i - gap;
				// The condition gap < j keeps k = j - gap at row 1 or above.
				while (gap < j)
				{
					// The loop stops shifting when the earlier row's code is lower or equal, so
					// rows end up in ascending code order; the search in _MF_PERFORM_169_1 relies
					// on that order.
					if (Alphanumeric.CompareAlphaToAlpha(wSBLOCK, 20 + RowOffset(k), entry, 20, 2) >= 0)
					{
						break;
					}
					int source = RowOffset(k);
					Buffer.BlockCopy(wSBLOCK, source, wSBLOCK, RowOffset(j), 85);
					j -= gap;
					k -= gap;
				}
				// Puts the saved row into the slot left open after the shifts.
				Buffer.BlockCopy(entry, 0, wSBLOCK, RowOffset(j), 85);
			}
		}
	}

	[Callable]
	public int _MFCTYDEF(Reference L0001_LS_RETURN_CODE, Reference L0001_LS_CORRECT_RETURN_CODE, Reference L0001_LS_FDAIF_PARMS)
	{
		// Created fresh on each call, so the caller buffers are bound again on every entry.
		_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
		RunUnitThread item = default(RunUnitThread);
		try
		{
			// ProgramExit in the finally block runs even when a subscript check throws.
			item = Control.ProgramEnter(this);
			_MF_INITDAT_000000A9(ref _MF_LCDATA);
			Reference reference = L0001_LS_RETURN_CODE;
			_MF_LCDATA.L0001_LS_RETURN_CODE = reference.Bytes;
			_MF_LCDATA.L0001_LS_RETURN_CODE_32s = reference.Index;
			reference = L0001_LS_CORRECT_RETURN_CODE;
			_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE = reference.Bytes;
			_MF_LCDATA.L0001_LS_CORRECT_RETURN_CODE_32s = reference.Index;
			reference = L0001_LS_FDAIF_PARMS;
			_MF_LCDATA.L0001_LS_FDAIF_PARMS = reference.Bytes;
			_MF_LCDATA.L0001_LS_FDAIF_PARMS_32s = reference.Index;
			// The build runs on every call but returns at once after the first, so the table is
			// built a single time until a cancel.
			_MF_PERFORM_169_0(ref _MF_LCDATA);
			_MF_PERFORM_169_1(ref _MF_LCDATA);
			// Returns 0 on every path that does not throw; the result reaches the caller only
			// through the third buffer.
			return 0;
		}
		finally
		{
			Control.ProgramExit(item);
		}
	}

	[SpecialName]
	private bool _MF_TESTBIT_169()
	{
		// True once the build has written its marker. _MF_INITDAT_000000A9 clears the marker after
		// a cancel.
		return _MF_WSBLOCK[17000] == 232;
	}

	[SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// Runs once per instance until _MF_CANCEL clears the flag; it resets tableCount and the
		// built marker, so the table is rebuilt after a cancel.
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			tableCount = 1;
			_MF_WSBLOCK[17000] = 0;
		}
	}

	public void _MF_CANCEL()
	{
		// Only clears the flag. The table is rebuilt on the next call, because
		// _MF_INITDAT_000000A9 then resets the marker.
		if (_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1 = 0;
		}
	}

	public MFCTYDEF()
	{
		_MF_FIRST_TIME_1 = 0;
		// 17000 bytes hold 200 rows of 85 bytes, and the extra bytes give room for the marker at
		// 17000.
		_MF_WSBLOCK = new byte[17008];
	}
}
