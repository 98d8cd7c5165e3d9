/*
 * Runs a set of routines over one shared working-storage byte array, a literal block and a
 * local-data struct passed by reference. Each of the three boolean methods resolves a 64-bit
 * pointer into a byte block (aoc/aod) and runs a three-part test on it. Only when that test fails
 * do they reset the 4-byte status at 15464, build a record, call helpers, and report through _5 or
 * _6 depending on the status and the value at 15540. Some multi-byte numbers are moved by hand in
 * big-endian order, while Comp5 loads and stores handle the others. Helpers pass data through
 * fixed offsets: the status at 15464, a big-endian byte count at 17988..17991, a countdown at
 * 17900 and a table of 24-byte entries reached through any/anz.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : IObjectControl
	{
		/// <summary>
		/// Returns true on every path; the outcome is left in the status at 15464 and in the
		/// effects of the helpers it calls. Nothing past the setup runs when the block passes the
		/// three-part test.
		/// </summary>
		[SpecialName]
		private bool _MF_PERFORM_496014_121(ref _MF_LCTYPE_2 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK;
			_MF_WSBLOCK = this._MF_WSBLOCK;
			// A zero at 15480 triggers _1 before the block is resolved; _123 makes the same call
			// only after resolving it.
			if (Comp5.Load32bitU(_MF_WSBLOCK, 15480, 4) == 0u)
			{
				_MF_PERFORM_496014_1(ref _MF_LCDATA);
			}
			// Byte 18012 is 0 on the paths that resolve the block from the pointer at 22208, and 1
			// on the table-entry path in _123.
			_MF_WSBLOCK[18012] = 0;
			Reference fileReference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 22208, 8), 0, this);
			_MF_LCDATA.aoc = fileReference.Bytes;
			_MF_LCDATA.aod = fileReference.Index;
			// The body runs when any part fails: the 12 bytes at +48 are not all the single
			// literal character at 651, the value at +8 is not 3, or _17 returns false. The ||
			// short-circuits, so _17 is called only when the first two parts pass.
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, _MF_LITBLOCK, 651, 12, 1) != 0 || Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) != 3u || !_MF_PERFORM_496014_17(ref _MF_LCDATA))
			{
				// Countdown at 17900, applied here only when 17904 is 1: a value above 1 is
				// decremented, a value of 1 runs _4 instead, and zero skips it. Starting at 3, the
				// steps go 2, then 1, and the next step runs _4.
				if (Comp5.Load32bitU(_MF_WSBLOCK, 17904, 4) == 1u && Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) != 0u)
				{
					if (Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) == 1u)
					{
						_MF_PERFORM_496014_4(ref _MF_LCDATA);
					}
					else
					{
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) - 1), _MF_WSBLOCK, 17900);
					}
				}
				// Resets the status to the literal at offset 0; the later steps in this method are
				// gated on the status still equalling it.
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4);
				_MF_PERFORM_496014_10(ref _MF_LCDATA);
				// A non-zero 17696 after _10 leads to _12, then stores the current block pointer
				// in the pointer field (+8) of the 1-based table entry indexed by 17792. Index 3
				// lands at byte 48 of the table, so the pointer goes at byte 56.
				if (Comp5.Load32bitU(_MF_WSBLOCK, 17696, 4) != 0u)
				{
					Comp5.Store32bit((int)_MF_LCDATA.anc, _MF_WSBLOCK, 21024);
					_MF_PERFORM_496014_12(ref _MF_LCDATA);
					Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK, 22208, 8), _MF_LCDATA.any, _MF_LCDATA.anz + 8 + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 17792, 4) - 1) * 24);
				}
				// The 140 bytes from anw are staged at 20224 for _23 only when both the entry's
				// first 4 bytes and the status equal the offset-0 literal. They are zeroed after
				// _23 returns.
				if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 17792, 4) - 1) * 24, _MF_LITBLOCK, 0, 4) == 0 && Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) == 0)
				{
					Buffer.BlockCopy(_MF_LCDATA.anw, _MF_LCDATA.anx, _MF_WSBLOCK, 20224, 140);
					_MF_PERFORM_496014_23(ref _MF_LCDATA);
					Alphanumeric.InitBlock(_MF_WSBLOCK, 20224, 0, 140);
				}
				if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) == 0)
				{
					// Reads the 4 bytes at +56 as a big-endian number: bytes 00 00 01 2C give 300.
					// The uint cast keeps a set top bit as a large value in the comparison with
					// the Comp5 field at +1148. _22 runs only when the +56 value is larger.
					byte[] header = _MF_LCDATA.aoc;
					int position = _MF_LCDATA.aod + 56;
					int last = position + 3;
					int value = header[position];
					do
					{
						value = (value << 8) + header[++position];
					}
					while (position != last);
					if ((uint)value > Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1148, 4))
					{
						_MF_PERFORM_496014_22(ref _MF_LCDATA);
					}
				}
				// A second countdown step, this time without the 17904 condition, so one pass can
				// decrement twice or reach _4.
				if (Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) != 0u)
				{
					if (Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) == 1u)
					{
						_MF_PERFORM_496014_4(ref _MF_LCDATA);
					}
					else
					{
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) - 1), _MF_WSBLOCK, 17900);
					}
				}
				// When the status differs from the literal and 15540 is at most 3, code 7 is
				// stored at 17652 before _5 runs.
				if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) != 0 && 3u >= Comp5.Load32bitU(_MF_WSBLOCK, 15540, 4))
				{
					Comp5.Store32bit(7, _MF_WSBLOCK, 17652);
					_MF_PERFORM_496014_5(ref _MF_LCDATA);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Same shape as _121, but the test also requires byte +1140 to be 1, and the record built
		/// here copies caller data from ann.
		/// </summary>
		[SpecialName]
		private bool _MF_PERFORM_496014_122(ref _MF_LCTYPE_2 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK;
			_MF_WSBLOCK = this._MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WSBLOCK, 15480, 4) == 0u)
			{
				_MF_PERFORM_496014_1(ref _MF_LCDATA);
			}
			_MF_WSBLOCK[18012] = 0;
			Reference fileReference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 22208, 8), 0, this);
			_MF_LCDATA.aoc = fileReference.Bytes;
			_MF_LCDATA.aod = fileReference.Index;
			// A block that fails only because byte +1140 is not 1 enters the body but skips the
			// record-building branch, which leaves the status at the reset literal.
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, _MF_LITBLOCK, 651, 12, 1) != 0 || Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) != 3u || _MF_LCDATA.aoc[_MF_LCDATA.aod + 1140] != 1 || !_MF_PERFORM_496014_17(ref _MF_LCDATA))
			{
				if (Comp5.Load32bitU(_MF_WSBLOCK, 17904, 4) == 1u && Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) != 0u)
				{
					if (Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) == 1u)
					{
						_MF_PERFORM_496014_4(ref _MF_LCDATA);
					}
					else
					{
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) - 1), _MF_WSBLOCK, 17900);
					}
				}
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4);
				if (_MF_LCDATA.aoc[_MF_LCDATA.aod + 1140] == 1)
				{
					// Data longer than 260 bytes sets the status to the literal at 2608 and
					// returns at once. This skips both the countdown and the _5/_6 reporting
					// below.
					if (_MF_LCDATA.anp > 260u)
					{
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 2608, 4);
						return true;
					}
					// The record starts with a 2-byte literal at 16882 and one byte from anl+4.
					// Next comes anp as a big-endian 16-bit length at 16885..16886, then that many
					// bytes of ann from 16887. The copy length is read back from those two bytes,
					// so it equals anp.
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 16882, _MF_LITBLOCK, 600, 2);
					_MF_WSBLOCK[16884] = _MF_LCDATA.anl[_MF_LCDATA.anm + 4];
					int length = (int)_MF_LCDATA.anp;
					_MF_WSBLOCK[16886] = (byte)length;
					_MF_WSBLOCK[16885] = (byte)(length >> 8);
					Buffer.BlockCopy(_MF_LCDATA.ann, _MF_LCDATA.ano, _MF_WSBLOCK, 16887, (_MF_WSBLOCK[16885] << 8) + _MF_WSBLOCK[16886]);
					// The byte count at 17988..17991 is set to pg, then read back big-endian and
					// increased by the data length. For example, pg 100 with anp 20 leaves 120 for
					// _21.
					int size = pg;
					_MF_WSBLOCK[17991] = (byte)size;
					_MF_WSBLOCK[17990] = (byte)(size = size >> 8);
					_MF_WSBLOCK[17989] = (byte)(size = size >> 8);
					_MF_WSBLOCK[17988] = (byte)(size >> 8);
					size = (((_MF_WSBLOCK[17988] << 8) + _MF_WSBLOCK[17989] << 8) + _MF_WSBLOCK[17990] << 8) + _MF_WSBLOCK[17991] + ((_MF_WSBLOCK[16885] << 8) + _MF_WSBLOCK[16886]);
					_MF_WSBLOCK[17991] = (byte)size;
					_MF_WSBLOCK[17990] = (byte)(size = size >> 8);
					_MF_WSBLOCK[17989] = (byte)(size = size >> 8);
					_MF_WSBLOCK[17988] = (byte)(size >> 8);
					_MF_PERFORM_496014_21(ref _MF_LCDATA);
					if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) == 0)
					{
						// When _21 leaves the status at the literal, the 4 bytes at +20 are copied
						// over +60 and the counter at 17888 goes up by one (_123 takes one off).
						// The +56 against +1148 check then runs.
						Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 20, _MF_LCDATA.aoc, _MF_LCDATA.aod + 60, 4);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 17888, 4) + 1), _MF_WSBLOCK, 17888);
						byte[] header = _MF_LCDATA.aoc;
						int position = _MF_LCDATA.aod + 56;
						int last = position + 3;
						int value = header[position];
						do
						{
							value = (value << 8) + header[++position];
						}
						while (position != last);
						if ((uint)value > Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1148, 4))
						{
							_MF_PERFORM_496014_22(ref _MF_LCDATA);
						}
					}
				}
				if (Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) != 0u)
				{
					if (Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) == 1u)
					{
						_MF_PERFORM_496014_4(ref _MF_LCDATA);
					}
					else
					{
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) - 1), _MF_WSBLOCK, 17900);
					}
				}
				if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) != 0 && 3u >= Comp5.Load32bitU(_MF_WSBLOCK, 15540, 4))
				{
					Comp5.Store32bit(16, _MF_WSBLOCK, 17652);
					_MF_PERFORM_496014_5(ref _MF_LCDATA);
				}
				// 0u >= x holds only when 15540 is zero. So with 15540 at 0, _6 runs, and _5 also
				// runs above when the status differs; each stores 16 first.
				if (0u >= Comp5.Load32bitU(_MF_WSBLOCK, 15540, 4))
				{
					Comp5.Store32bit(16, _MF_WSBLOCK, 17652);
					_MF_PERFORM_496014_6(ref _MF_LCDATA);
				}
			}
			return true;
		}
		
		/// <summary>
		/// When ank equals 1, the block comes from the pointer at 22208. Any other value runs _10
		/// first and takes the block from the pointer in the table entry indexed by 17792.
		/// </summary>
		[SpecialName]
		private bool _MF_PERFORM_496014_123(ref _MF_LCTYPE_2 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK;
			_MF_WSBLOCK = this._MF_WSBLOCK;
			Reference fileReference;
			if (1 == _MF_LCDATA.ank)
			{
				_MF_WSBLOCK[18012] = 0;
				fileReference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 22208, 8), 0, this);
				_MF_LCDATA.aoc = fileReference.Bytes;
				_MF_LCDATA.aod = fileReference.Index;
			}
			else
			{
				_MF_WSBLOCK[18012] = 1;
				_MF_PERFORM_496014_10(ref _MF_LCDATA);
				// A non-zero 17696 after _10 ends the method here; it reports through _18 with
				// code 5 only when 15540 is at most 3. The test and the record below are skipped.
				if (Comp5.Load32bitU(_MF_WSBLOCK, 17696, 4) != 0u)
				{
					if (3u >= Comp5.Load32bitU(_MF_WSBLOCK, 15540, 4))
					{
						Comp5.Store32bit(5, _MF_WSBLOCK, 17652);
						_MF_PERFORM_496014_18(ref _MF_LCDATA);
					}
					return true;
				}
				fileReference = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.any, _MF_LCDATA.anz + 8 + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 17792, 4) - 1) * 24, 8), 0, this);
				_MF_LCDATA.aoc = fileReference.Bytes;
				_MF_LCDATA.aod = fileReference.Index;
			}
			if (Comp5.Load32bitU(_MF_WSBLOCK, 15480, 4) == 0u)
			{
				_MF_PERFORM_496014_1(ref _MF_LCDATA);
			}
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, _MF_LITBLOCK, 651, 12, 1) != 0 || Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) != 3u || !_MF_PERFORM_496014_17(ref _MF_LCDATA))
			{
				if (Comp5.Load32bitU(_MF_WSBLOCK, 17904, 4) == 1u && Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) != 0u)
				{
					if (Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) == 1u)
					{
						_MF_PERFORM_496014_4(ref _MF_LCDATA);
					}
					else
					{
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) - 1), _MF_WSBLOCK, 17900);
					}
				}
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4);
				// This record layout overlaps the one in _122. Here 16884..16887 hold anc as a
				// big-endian 32-bit value, with 14 bytes of ane at 16917, 8 bytes of amy at 16931
				// and the 4 bytes from +60 at 16939.
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 16882, _MF_LITBLOCK, 719, 2);
				Buffer.BlockCopy(_MF_LCDATA.amy, _MF_LCDATA.amz, _MF_WSBLOCK, 16931, 8);
				Buffer.BlockCopy(_MF_LCDATA.ane, _MF_LCDATA.anf, _MF_WSBLOCK, 16917, 14);
				Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 60, _MF_WSBLOCK, 16939, 4);
				int length = (int)_MF_LCDATA.anc;
				_MF_WSBLOCK[16887] = (byte)length;
				_MF_WSBLOCK[16886] = (byte)(length = length >> 8);
				_MF_WSBLOCK[16885] = (byte)(length = length >> 8);
				_MF_WSBLOCK[16884] = (byte)(length >> 8);
				// The byte count for _21 is pf itself, with no length added.
				int size = pf;
				_MF_WSBLOCK[17991] = (byte)size;
				_MF_WSBLOCK[17990] = (byte)(size = size >> 8);
				_MF_WSBLOCK[17989] = (byte)(size = size >> 8);
				_MF_WSBLOCK[17988] = (byte)(size >> 8);
				_MF_PERFORM_496014_21(ref _MF_LCDATA);
				if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) == 0)
				{
					Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 20, _MF_LCDATA.aoc, _MF_LCDATA.aod + 60, 4);
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 17888, 4) - 1), _MF_WSBLOCK, 17888);
					byte[] header = _MF_LCDATA.aoc;
					int position = _MF_LCDATA.aod + 56;
					int last = position + 3;
					int value = header[position];
					do
					{
						value = (value << 8) + header[++position];
					}
					while (position != last);
					if ((uint)value > Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1148, 4))
					{
						_MF_PERFORM_496014_22(ref _MF_LCDATA);
					}
				}
				if (Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) != 0u)
				{
					if (Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) == 1u)
					{
						_MF_PERFORM_496014_4(ref _MF_LCDATA);
					}
					else
					{
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 17900, 4) - 1), _MF_WSBLOCK, 17900);
					}
				}
				// _6 is checked before _5 here, the reverse of _122, and both store code 5.
				if (0u >= Comp5.Load32bitU(_MF_WSBLOCK, 15540, 4))
				{
					Comp5.Store32bit(5, _MF_WSBLOCK, 17652);
					_MF_PERFORM_496014_6(ref _MF_LCDATA);
				}
				if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) != 0 && 3u >= Comp5.Load32bitU(_MF_WSBLOCK, 15540, 4))
				{
					Comp5.Store32bit(5, _MF_WSBLOCK, 17652);
					_MF_PERFORM_496014_5(ref _MF_LCDATA);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Starting from od, oe doubles until it exceeds the big-endian byte count at 17988..17991.
		/// For example, od 16 and a count of 100 give 32, 64, then 128, which becomes the new od.
		/// When oz equals 2, od first grows by 11.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_496014_19(ref _MF_LCTYPE_2 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (oz == 2)
			{
				od = od + 37u - 26u;
			}
			oe = od;
			do
			{
				if (oe > (uint)((((_MF_WSBLOCK[17988] << 8) + _MF_WSBLOCK[17989] << 8) + _MF_WSBLOCK[17990] << 8) + _MF_WSBLOCK[17991]))
				{
					// _15 takes its pointer from 18128, so the pointers at 18152 and 18160 are
					// copied there and handed over in turn. After that, od is updated and _50
					// runs.
					Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK, 18152, 8), _MF_WSBLOCK, 18128);
					_MF_PERFORM_496014_15(ref _MF_LCDATA);
					Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK, 18160, 8), _MF_WSBLOCK, 18128);
					_MF_PERFORM_496014_15(ref _MF_LCDATA);
					od = oe;
					_MF_PERFORM_496014_50(ref _MF_LCDATA);
					return;
				}
				oe += oe;
			}
			while (true);
		}
		
		/// <summary>
		/// Fills a parameter block for _9: 416 at 16152 and 2 at 16144, then two slots in parallel
		/// arrays. The arrays hold 4-byte kinds from 16724, 8-byte pointers from 16784 and 4-byte
		/// lengths from 16668. Slot one points at 21024 with kind 4, slot two at 17652 with kind 3.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_496014_18(ref _MF_LCTYPE_2 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Comp5.Store32bit(416, _MF_WSBLOCK, 16152);
			Comp5.Store32bit(2, _MF_WSBLOCK, 16144);
			Comp5.Store32bit(4, _MF_WSBLOCK, 16724);
			Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 21024, 0, this), _MF_WSBLOCK, 16784);
			Comp5.Store32bit(4, _MF_WSBLOCK, 16668);
			Comp5.Store32bit(3, _MF_WSBLOCK, 16724 + 4);
			Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 17652, 0, this), _MF_WSBLOCK, 16784 + 8);
			Comp5.Store32bit(4, _MF_WSBLOCK, 16668 + 4);
			_MF_PERFORM_496014_9(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Writes the 190-byte record at 17232 once for each table entry whose first 4 bytes differ
		/// from the offset-0 literal. Entries are 1-based, 24 bytes each, with the count at 17784.
		/// The loop stops at the first write whose status differs; 17696 ends at count + 1, or at
		/// the failing entry.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_496014_69(ref _MF_LCTYPE_2 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Reference tableReference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 18168, 8), 0, this);
			_MF_LCDATA.any = tableReference.Bytes;
			_MF_LCDATA.anz = tableReference.Index;
			Buffer.BlockCopy(_MF_WSBLOCK, 17784, _MF_WSBLOCK, 17812, 4);
			Comp5.Store32bit(1, _MF_WSBLOCK, 17696);
			// These fields of the record stay the same for every entry: a 2-byte literal, and ps
			// as both the 32-bit byte count at 17988 and a 16-bit value at 17277. An 8-byte
			// big-endian value from 17628 is also stored at 17269 and lowered by one.
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 17234, _MF_LITBLOCK, 2612, 2);
			int size = ps;
			_MF_WSBLOCK[17991] = (byte)size;
			_MF_WSBLOCK[17990] = (byte)(size = size >> 8);
			_MF_WSBLOCK[17989] = (byte)(size = size >> 8);
			_MF_WSBLOCK[17988] = (byte)(size >> 8);
			size = ps;
			_MF_WSBLOCK[17278] = (byte)size;
			_MF_WSBLOCK[17277] = (byte)(size >> 8);
			Buffer.BlockCopy(_MF_WSBLOCK, 17628, _MF_WSBLOCK, 17269, 8);
			int position = 17269;
			int last = position + 7;
			// Example: a value ending 00 0A at 17269 reads as 10 and is written back as 9, filling
			// bytes from the lowest one upward.
			long counter = _MF_WSBLOCK[position];
			do
			{
				counter = (counter << 8) + _MF_WSBLOCK[++position];
			}
			while (position != last);
			counter = counter - 1;
			position = 17269 + 8;
			do
			{
				_MF_WSBLOCK[--position] = (byte)counter;
				counter >>= 8;
			}
			while (position != 17269);
			while (Comp5.Load32bitU(_MF_WSBLOCK, 17696, 4) <= Comp5.Load32bitU(_MF_WSBLOCK, 17784, 4))
			{
				if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 17696, 4) - 1) * 24, _MF_LITBLOCK, 0, 4) != 0)
				{
					// For each entry, the Comp5 value at +4 goes big-endian into 17236..17239 and
					// the old first 4 bytes go into 17240. The entry's first 4 bytes are then
					// replaced with the bytes at +44 of the block.
					int entryValue = (int)Comp5.Load32bitU(_MF_LCDATA.any, _MF_LCDATA.anz + 4 + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 17696, 4) - 1) * 24, 4);
					_MF_WSBLOCK[17239] = (byte)entryValue;
					_MF_WSBLOCK[17238] = (byte)(entryValue = entryValue >> 8);
					_MF_WSBLOCK[17237] = (byte)(entryValue = entryValue >> 8);
					_MF_WSBLOCK[17236] = (byte)(entryValue >> 8);
					Buffer.BlockCopy(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 17696, 4) - 1) * 24, _MF_WSBLOCK, 17240, 4);
					Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 44, _MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 17696, 4) - 1) * 24, 4);
					// The big-endian value at +44 becomes the 8-byte big-endian write offset at
					// 17980, zero-extended through the uint cast.
					byte[] header = _MF_LCDATA.aoc;
					int offsetPosition = _MF_LCDATA.aod + 44;
					int offsetLast = offsetPosition + 3;
					int fileOffset = header[offsetPosition];
					do
					{
						fileOffset = (fileOffset << 8) + header[++offsetPosition];
					}
					while (offsetPosition != offsetLast);
					long writeOffset = (uint)fileOffset;
					int target = 17980 + 8;
					do
					{
						_MF_WSBLOCK[--target] = (byte)writeOffset;
						writeOffset >>= 8;
					}
					while (target != 17980);
					_MF_WSBLOCK[18018] = 0;
					// Byte-stream write using the handle at +72, the offset at 17980, the byte
					// count at 17988, and the flags byte 18018 cleared to 0. The returned int is
					// stored big-endian as the status.
					int status = Runtime.ByteStreamAPI.CBL_WRITE_FILE(new Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod + 72, 4, 168345603), new Reference(_MF_WSBLOCK, 17980, 8, 169000967), new Reference(_MF_WSBLOCK, 17988, 4, 168345603), ref _MF_WSBLOCK[18018], new Reference(_MF_WSBLOCK, 17232, 190, -1744830464));
					_MF_WSBLOCK[15467] = (byte)status;
					_MF_WSBLOCK[15466] = (byte)(status = status >> 8);
					_MF_WSBLOCK[15465] = (byte)(status = status >> 8);
					_MF_WSBLOCK[15464] = (byte)(status >> 8);
					if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) != 0)
					{
						break;
					}
					// On success, +44 advances by the byte count, so consecutive entries land back
					// to back: 4096 with a count of 190 gives 4286 for the next entry.
					offsetPosition = _MF_LCDATA.aod + 44;
					offsetLast = offsetPosition + 3;
					int nextOffset = header[offsetPosition];
					do
					{
						nextOffset = (nextOffset << 8) + header[++offsetPosition];
					}
					while (offsetPosition != offsetLast);
					nextOffset += (((_MF_WSBLOCK[17988] << 8) + _MF_WSBLOCK[17989] << 8) + _MF_WSBLOCK[17990] << 8) + _MF_WSBLOCK[17991];
					int offsetStart = _MF_LCDATA.aod + 44;
					target = offsetStart + 4;
					do
					{
						header[--target] = (byte)nextOffset;
						nextOffset >>= 8;
					}
					while (target != offsetStart);
				}
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 17696, 4) + 1), _MF_WSBLOCK, 17696);
			}
		}
		
		/// <summary>
		/// Runs _7 and, if the status still equals the literal, opens the file named by the 260
		/// bytes at 18264. Access mode, deny mode and device come from 18008, 18009 and 18010. The
		/// handle is stored at +80 of the block and the result in the status.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_496014_36(ref _MF_LCTYPE_2 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_PERFORM_496014_7(ref _MF_LCDATA);
			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) == 0)
			{
				int status = Runtime.ByteStreamAPI.CBL_OPEN_FILE(new Reference(_MF_WSBLOCK, 18264, 260, -1744830464), ref _MF_WSBLOCK[18008], ref _MF_WSBLOCK[18009], ref _MF_WSBLOCK[18010], new Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod + 80, 4, 168345603));
				_MF_WSBLOCK[15467] = (byte)status;
				_MF_WSBLOCK[15466] = (byte)(status = status >> 8);
				_MF_WSBLOCK[15465] = (byte)(status = status >> 8);
				_MF_WSBLOCK[15464] = (byte)(status >> 8);
			}
		}
		
		/// <summary>
		/// Runs _8 then _36. When the open leaves a status other than the literal and 15540 is at
		/// most 3, it reports through _9 with 408 and two slots in the same arrays as _18. The
		/// slots are the status at 15464 (kind 7, length 4) and the 260 bytes at +96 of the block
		/// (kind 1).
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_496014_74(ref _MF_LCTYPE_2 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_PERFORM_496014_8(ref _MF_LCDATA);
			_MF_PERFORM_496014_36(ref _MF_LCDATA);
			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) != 0 && 3u >= Comp5.Load32bitU(_MF_WSBLOCK, 15540, 4))
			{
				Comp5.Store32bit(408, _MF_WSBLOCK, 16152);
				Comp5.Store32bit(2, _MF_WSBLOCK, 16144);
				Comp5.Store32bit(7, _MF_WSBLOCK, 16724);
				Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 15464, 0, this), _MF_WSBLOCK, 16784);
				Comp5.Store32bit(4, _MF_WSBLOCK, 16668);
				Comp5.Store32bit(1, _MF_WSBLOCK, 16724 + 4);
				Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 0, this), _MF_WSBLOCK, 16784 + 8);
				Comp5.Store32bit(260, _MF_WSBLOCK, 16668 + 4);
				_MF_PERFORM_496014_9(ref _MF_LCDATA);
			}
		}
	}
}
