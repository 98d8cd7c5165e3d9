/*
 * Builds descriptive text lines about a file and its keys and writes them to the console, using
 * fixed offsets in the shared working-storage block _MF_WSBLOCK. _MF_PERFORM_346_12 assembles
 * lines in the buffer at offset 2968 and calls _MF_PERFORM_346_122 to append numbers there. The
 * two share a write position at 4936 and a value slot at 4932, and a byte at 4950 is set before
 * each call to _MF_PERFORM_346_123. Key parts are read as 10-byte entries from _MF_LCDATA.bci by
 * both _MF_PERFORM_346_12 and _MF_PERFORM_346_121; the latter prints one 66-byte line per part
 * from the buffer at 4824.
 */
using System;

using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class rbldsub: IObjectControl
	{
		/// <summary>
		/// Folds length bytes into an int, most significant first, so bytes 0x01 0x02 give 258;
		/// callers pass lengths of 2 or 4.
		/// </summary>
		private static int ReadBigEndian(byte[] data, int offset, int length)
		{
			int value = 0;
			for (int i = 0; i < length; i++)
			{
				value = (value << 8) + data[offset + i];
			}
			return value;
		}

		/// <summary>
		/// Appends the value in slot 4932 to the line at 2968 at the position held in 4936, with no
		/// leading spaces, then advances that position by the digit count.
		/// </summary>
		private void _MF_PERFORM_346_122(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws = _MF_WSBLOCK;
			Edited.Store64bitNumericEdited((long)Comp5.Load32bitU(ws, 4932, 4), ws, 4720, 10, _MF_LITBLOCK, 56, 2, _MF_LITBLOCK, 58);
			// The edited field is 10 bytes wide; each skipped space shrinks this length and moves
			// the start index at 4940 one byte right.
			Comp5.Store32bit(10, ws, 4944);
			Alphanumeric.CopyBlock(ws, 4940, _MF_LITBLOCK, 31, 4);

			// skip the leading spaces of the edited number
			while (ws[4720 + (int)Comp5.Load32bitU(ws, 4940, 4)] == 32)
			{
				Comp5.Store32bit((int)Comp5.Load32bitU(ws, 4944, 4) - 1, ws, 4944);
				Comp5.Store32bit((int)Comp5.Load32bitU(ws, 4940, 4) + 1, ws, 4940);
			}

			// For example, 42 edited as eight spaces then two digits gives start plus 8, length 2,
			// and the position grows by 2.
			int start = (int)Comp5.Load32bitU(ws, 4940, 4);
			int position = (int)Comp5.Load32bitU(ws, 4936, 4);
			int length = (int)Comp5.Load32bitU(ws, 4944, 4);
			Buffer.BlockCopy(ws, 4720 + start, ws, 2968 + position, length);
			Comp5.Store32bit(position + length, ws, 4936);
		}

		/// <summary>
		/// Writes up to four lines built in the same buffer, reusing the first byte from 2120 and
		/// overwriting the label at offsets 1 to 2 for each line.
		/// </summary>
		private void _MF_PERFORM_346_12(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws = _MF_WSBLOCK;
			const int line = 2968;

			Buffer.BlockCopy(ws, 2120, ws, line, 1);
			Buffer.BlockCopy(_MF_LITBLOCK, 61, ws, line + 1, 2);
			// The byte at bbt+5 picks a 3-byte text; any other value leaves the previous buffer
			// contents in place.
			byte organisation = _MF_LCDATA.bbs[_MF_LCDATA.bbt + 5];
			if (organisation == 1)
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 63, ws, line + 3, 3);
			}
			else if (organisation == 2)
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 66, ws, line + 3, 3);
			}
			else if (organisation == 3)
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 69, ws, line + 3, 3);
			}
			ConsoleIO.WriteLine(ws, line, 6, this);

			if (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 5] == 2)
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 72, ws, line + 1, 2);
				byte index = _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9];
				// The index selects a 5-byte entry from the table at 31768; the line is printed
				// only if that entry is not entirely the filler character from literal offset 43.
				if (index <= 9)
				{
					Buffer.BlockCopy(ws, 31768 + index * 5, ws, line + 3, 5);
					if (Alphanumeric.CompareAlphaToAllAlpha(ws, line + 3, _MF_LITBLOCK, 43, 5, 1) != 0)
					{
						ConsoleIO.WriteLine(ws, line, 8, this);
					}
				}
			}

			Buffer.BlockCopy(_MF_LITBLOCK, 74, ws, line + 1, 2);
			// Position 4 makes the first appended number start right after the single marker
			// character at offset 3.
			Comp5.Store32bit(4, ws, 4936);
			if (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 8] == 0)
			{
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 76, ws, line + 3, 1, 2);
			}
			else
			{
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 77, ws, line + 3, 1, 2);
				// When the flag at bbt+8 is set, the line holds the number from bbt+92, a
				// separator and then the number from bbt+96.
				Comp5.Store32bit(ReadBigEndian(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 92, 4), ws, 4932);
				_MF_PERFORM_346_122(ref _MF_LCDATA);
				int position = (int)Comp5.Load32bitU(ws, 4936, 4);
				Buffer.BlockCopy(_MF_LITBLOCK, 78, ws, line + position, 1);
				Comp5.Store32bit((int)Comp5.Load32bitU(ws, 4936, 4) + 1, ws, 4936);
			}

			Comp5.Store32bit(ReadBigEndian(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 96, 4), ws, 4932);
			_MF_PERFORM_346_122(ref _MF_LCDATA);
			ConsoleIO.WriteLine(ws, line, (int)Comp5.Load32bitU(ws, 4936, 4), this);

			if (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 5] == 2)
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 79, ws, line + 1, 2);
				// Key text starts at offset 3 after the label, and the key counter at 404 starts
				// from the literal at offset 31.
				Comp5.Store32bit(3, ws, 4936);
				Alphanumeric.CopyBlock(ws, 404, _MF_LITBLOCK, 31, 4);
				while (true)
				{
					_MF_PERFORM_346_59(ref _MF_LCDATA);
					// The code reads the key just loaded at 2568 to 2573: part count, offset of
					// the first part entry, flag bits and an extra count.
					Comp5.Store32bit(ReadBigEndian(ws, 2570, 2), ws, 412);
					Alphanumeric.CopyBlock(ws, 408, _MF_LITBLOCK, 31, 4);
					while (true)
					{
						if ((int)Comp5.Load32bitU(ws, 408, 4) == ReadBigEndian(ws, 2568, 2))
						{
							break;
						}
						// Each part entry is 10 bytes; its start sits at entry offset 2 and its
						// length at entry offset 6.
						int offset = (int)Comp5.Load32bitU(ws, 412, 4);
						Buffer.BlockCopy(_MF_LCDATA.bci, _MF_LCDATA.bcj + offset, ws, 2584, 10);
						Comp5.Store32bit((int)Comp5.Load32bitU(ws, 412, 4) + 10, ws, 412);

						Comp5.Store32bit(ReadBigEndian(ws, 2586, 4), ws, 4932);
						// The stored start is zero based, so 1 is added for display.
						Comp5.Store32bit((int)Comp5.Load32bitU(ws, 4932, 4) + 1, ws, 4932);
						_MF_PERFORM_346_122(ref _MF_LCDATA);
						ws[4950] = 43;
						_MF_PERFORM_346_123(ref _MF_LCDATA);
						Comp5.Store32bit(ReadBigEndian(ws, 2590, 4), ws, 4932);
						_MF_PERFORM_346_122(ref _MF_LCDATA);

						Comp5.Store32bit((int)Comp5.Load32bitU(ws, 408, 4) + 1, ws, 408);
						// The part counter and its limit are compared again after a part is
						// printed; a key with zero parts leaves at the test above.
						if ((int)Comp5.Load32bitU(ws, 408, 4) == ReadBigEndian(ws, 2568, 2))
						{
							break;
						}
						ws[4950] = 44;
						_MF_PERFORM_346_123(ref _MF_LCDATA);
					}

					// Flag bits 0x20 or 0x40 add one marker, and a nonzero byte at 2573 adds
					// another followed by that number.
					if ((ws[2572] & 96) != 0)
					{
						ws[4950] = 100;
						_MF_PERFORM_346_123(ref _MF_LCDATA);
					}
					if (ws[2573] != 0)
					{
						ws[4950] = 99;
						_MF_PERFORM_346_123(ref _MF_LCDATA);
						Comp5.Store32bit((int)ws[2573], ws, 4932);
						_MF_PERFORM_346_122(ref _MF_LCDATA);
					}

					Comp5.Store32bit((int)Comp5.Load32bitU(ws, 404, 4) + 1, ws, 404);
					// The loop ends when the counter reaches the 2-byte key count at bcj+6;
					// otherwise a separator goes between keys.
					if ((int)Comp5.Load32bitU(ws, 404, 4) == ReadBigEndian(_MF_LCDATA.bci, _MF_LCDATA.bcj + 6, 2))
					{
						break;
					}
					ws[4950] = 58;
					_MF_PERFORM_346_123(ref _MF_LCDATA);
				}
			}

			// All keys are written as one line whose length is the final write position.
			ConsoleIO.WriteLine(ws, line, (int)Comp5.Load32bitU(ws, 4936, 4), this);
		}

		/// <summary>
		/// ayv is 1 only while this runs; the work is skipped when the low byte of the 2-byte
		/// status at 31496 is zero.
		/// </summary>
		private void _MF_PERFORM_346_11(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws = _MF_WSBLOCK;
			ayv = 1;
			if (ws[31497] != 0)
			{
				_MF_PERFORM_346_20(ref _MF_LCDATA);
				Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 81, 2);
				_MF_PERFORM_346_55(ref _MF_LCDATA);
				// Only status 130 selects the literal at offset 83; the literal at offset 81 is
				// sent before and after it.
				int status = ReadBigEndian(ws, 31496, 2);
				if (status == 130)
				{
					Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 83, 2);
				}
				else
				{
					Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 85, 2);
				}
				_MF_PERFORM_346_55(ref _MF_LCDATA);
				Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 81, 2);
				_MF_PERFORM_346_55(ref _MF_LCDATA);
			}
			ayv = 0;
		}

		/// <summary>
		/// Prints one detail line per part of the key loaded by _MF_PERFORM_346_59, with the key
		/// details only on its first line.
		/// </summary>
		private void _MF_PERFORM_346_121(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws = _MF_WSBLOCK;
			_MF_PERFORM_346_59(ref _MF_LCDATA);
			// Modulus keeps the counter within the 4-digit field, so key 12345 shows as 2345.
			Edited.Store32bitNumericEdited((int)Comp5.Load32bitU(ws, 404, 4) % 10000, ws, 4833, 4, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 58);
			if ((ws[2572] & 96) != 0)
			{
				Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 89, 2);
			}
			else
			{
				Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 91, 2);
			}
			_MF_PERFORM_346_114(ref _MF_LCDATA);
			Buffer.BlockCopy(ws, 2968, ws, 4868, 1);
			Edited.Store32bitNumericEdited(ws[2573] % 100, ws, 4875, 2, _MF_LITBLOCK, 93, 257, _MF_LITBLOCK, 58);

			// Flag bit 2 adds a 5-byte text and two bytes taken from 4814 after _MF_PERFORM_346_97
			// handles the byte at 2574.
			if ((ws[2572] & 2) != 0)
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 94, ws, 4885, 5);
				ws[466] = ws[2574];
				Comp5.Store64bit((long)ws[466], ws, 4912);
				_MF_PERFORM_346_97(ref _MF_LCDATA);
				Buffer.BlockCopy(ws, 4814, ws, 4887, 2);
			}

			Comp5.Store32bit(ReadBigEndian(ws, 2570, 2), ws, 412);
			Alphanumeric.CopyBlock(ws, 408, _MF_LITBLOCK, 31, 4);
			// A key with zero parts prints nothing here.
			while ((int)Comp5.Load32bitU(ws, 408, 4) != ReadBigEndian(ws, 2568, 2))
			{
				int offset = (int)Comp5.Load32bitU(ws, 412, 4);
				Buffer.BlockCopy(_MF_LCDATA.bci, _MF_LCDATA.bcj + offset, ws, 2584, 10);
				Comp5.Store32bit((int)Comp5.Load32bitU(ws, 412, 4) + 10, ws, 412);

				// the stored start offset is zero based; show it one based
				int start = ReadBigEndian(ws, 2586, 4) + 1;
				// The incremented start is written back big-endian so the edit below reads the
				// one-based value.
				ws[2589] = (byte)start;
				ws[2588] = (byte)(start >> 8);
				ws[2587] = (byte)(start >> 16);
				ws[2586] = (byte)(start >> 24);

				// Values are reduced modulo 100000 to fit 5 digits, so 123456 shows as 23456.
				Edited.Store32bitNumericEdited(ReadBigEndian(ws, 2586, 4) % 100000, ws, 4844, 5, _MF_LITBLOCK, 99, 2, _MF_LITBLOCK, 58);
				Edited.Store32bitNumericEdited(ReadBigEndian(ws, 2590, 4) % 100000, ws, 4855, 5, _MF_LITBLOCK, 99, 2, _MF_LITBLOCK, 58);
				ConsoleIO.WriteLine(ws, 4824, 66, this);

				// Key-level fields are blanked after the first line so later part lines show only
				// start and length.
				ws[4868] = 32;
				Alphanumeric.InitBlock(ws, 4833, (byte)32, 4);
				Edited.MoveDisplayToEdited(_MF_LITBLOCK, 35, 1, ws, 4875, 2, _MF_LITBLOCK, 93, 257, _MF_LITBLOCK, 58, 2);
				Alphanumeric.InitBlock(ws, 4885, (byte)32, 5);
				Comp5.Store32bit((int)Comp5.Load32bitU(ws, 408, 4) + 1, ws, 408);
			}
		}
	}
}
