/*
 * Searches and maintains name records that live in a shared working-storage byte array,
 * _MF_WSBLOCK, and in byte arrays passed by reference through _MF_LCDATA as array and index pairs.
 * Counters, lengths and positions sit at fixed offsets and are read and written through Comp5
 * loads and stores. One record kind has a 22-byte header copied to 2168 and the name twice from
 * 2190. The other kind has a 24-byte header and its names from 2192, giving sizes of twice the
 * name length plus 22 or 24. When byte 3250 is zero, keys and the first stored name copy are
 * upper-cased before comparing, so matching ignores case.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class mfini : IObjectControl
	{
		private bool _MF_PERFORM_346_14(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] bytes = _MF_WSBLOCK;
			// The 64-bit value at 3220 is resolved into an array and index and saved in asu/asv,
			// so the write-back at the end and _MF_PERFORM_346_86 use the same buffer.
			Reference reference = Reference.GetReference((long)Comp5.Load64bitU(bytes, 3220, 8), 0, (IObjectControl)this);
			byte[] reference_Bytes;
			_MF_LCDATA.asu = reference_Bytes = reference.Bytes;
			int reference_Index;
			_MF_LCDATA.asv = reference_Index = reference.Index;
			// The 36 bytes at 6144 are worked on at 2128 and copied back just before the final
			// return false; the return true path skips that copy.
			Buffer.BlockCopy(reference_Bytes, reference_Index + 6144, (Array)bytes, 2128, 36);
			// A zero at 3228 sends control into this branch, which sizes a slot table as (value at
			// 3244 + 2) times the count at 3236, e.g. 10 and 4 give 48. The reference at 1920 is
			// then cached in 3228, so later calls take the else branch.
			if (Comp5.Load64bitU(bytes, 3228, 8) == 0UL)
			{
				Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 3244, 2), bytes, 1972);
				Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 1972, 4) + 2, bytes, 1972);
				Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 1972, 4) * Comp5.Load32bitU(bytes, 3236, 4)), bytes, 1972);
				if (this._MF_PERFORM_346_52(ref _MF_LCDATA))
				{
					return true;
				}
				reference = Reference.GetReference((long)Comp5.Load64bitU(bytes, 1920, 8), 0, (IObjectControl)this);
				_MF_LCDATA.asw = reference.Bytes;
				_MF_LCDATA.asx = reference.Index;
				Comp5.Store64bit((long)Comp5.Load64bitU(bytes, 1920, 8), bytes, 3228);
			}
			else
			{
				reference = Reference.GetReference((long)Comp5.Load64bitU(bytes, 3228, 8), 0, (IObjectControl)this);
				_MF_LCDATA.asw = reference.Bytes;
				_MF_LCDATA.asx = reference.Index;
			}
			// Clears the 2-byte head of each slot, stepping by the value at 3244 plus 2: with 10
			// and a count of 3 it clears positions 1, 13 and 25. A zero count skips the loop.
			Comp5.Store32bit(1, bytes, 1996);
			Buffer.BlockCopy(bytes, 3244, (Array)bytes, 2082, 2);
			Comp5.Store16bit((short)((int)Comp5.Load32bitU(bytes, 2082, 2) + 2), bytes, 2082);
			Buffer.BlockCopy(bytes, 3236, (Array)bytes, 2016, 4);
			while (true)
			{
				if (Comp5.Load32bitU(bytes, 2016, 4) == 0U)
				{
					break;
				}
				byte[] reference1_Bytes1 = _MF_LCDATA.asw;
				int reference1_Index1 = _MF_LCDATA.asx;
				int num = (int)Comp5.Load32bitU(bytes, 1996, 4) - 1;
				Alphanumeric.InitBlock(reference1_Bytes1, reference1_Index1 + num, 0, 2);
				Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 1996, 4) + Comp5.Load32bitU(bytes, 2082, 2)), bytes, 1996);
				Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 2016, 4) + -1, bytes, 2016);
			}
			// cy keeps the name length from 3242 and is the per-entry step for 2064 in the slot
			// walk below.
			this.cy = (ushort)Comp5.Load32bitU(bytes, 3242, 2);
			// 2060 counts handled slots, and the outer loop ends when it reaches the count at
			// 3236.
			Alphanumeric.CopyBlock(bytes, 2060, _MF_LITBLOCK, 81, 4);
			this._MF_PERFORM_346_27(ref _MF_LCDATA);
			this._MF_PERFORM_346_28(ref _MF_LCDATA);
			// Each pass exits when all slots are counted, or when the 16-bit counter at 2150
			// reaches the byte at 2157 (dd() true) or reaches 1 (dd() false). Each exit stores two
			// literal bytes at 3246.
			while (true)
			{
				this._MF_PERFORM_346_23(ref _MF_LCDATA);
				this._MF_PERFORM_346_29(ref _MF_LCDATA);
				if (this.dk())
				{
					// 2064 is a 1-based position in asq/asr that advances by cy + 2 per slot. 2068
					// is a position in asw/asx that advances by the value at 3244 plus 2.
					Comp5.Store32bit(1, bytes, 2064);
					Comp5.Store32bit(1, bytes, 2068);
					Buffer.BlockCopy(bytes, 2172, (Array)bytes, 2056, 4);
					Comp5.Store32bit(1, bytes, 2016);
					while (true)
					{
						if (Comp5.Load32bitU(bytes, 2016, 4) > Comp5.Load32bitU(bytes, 3236, 4))
						{
							break;
						}
						byte[] reference1_Bytes2 = _MF_LCDATA.asw;
						int reference1_Index2 = _MF_LCDATA.asx;
						int num1 = (int)Comp5.Load32bitU(bytes, 2068, 4) - 1;
						// A slot whose 2-byte head equals the literal at 112 has its entry loaded
						// and searched for. It is counted only when dj() holds afterwards, while
						// any other slot is counted at once.
						if (Alphanumeric.CompareAlphaToAllAlpha(reference1_Bytes2, reference1_Index2 + num1, _MF_LITBLOCK, 112, 2, 1) == 0)
						{
							this._MF_PERFORM_346_53(ref _MF_LCDATA);
							bytes[3210] = 1;
							// The start position for _MF_PERFORM_346_46 is taken from 2056, which
							// was loaded from 2172 before the slot walk.
							Buffer.BlockCopy(bytes, 2056, (Array)bytes, 2052, 4);
							this._MF_PERFORM_346_46(ref _MF_LCDATA);
							if (this.dj())
							{
								this._MF_PERFORM_346_54(ref _MF_LCDATA);
								Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 2060, 4) + 1, bytes, 2060);
							}
						}
						else
						{
							Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 2060, 4) + 1, bytes, 2060);
						}
						Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 2064, 4) + (int)this.cy, bytes, 2064);
						Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 2064, 4) + 2, bytes, 2064);
						Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 2068, 4) + Comp5.Load32bitU(bytes, 3244, 2)), bytes, 2068);
						Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 2068, 4) + 2, bytes, 2068);
						Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 2016, 4) + 1, bytes, 2016);
					}
				}
				if (Comp5.Load32bitU(bytes, 2060, 4) == Comp5.Load32bitU(bytes, 3236, 4))
				{
					Alphanumeric.CopyBlock(bytes, 3246, _MF_LITBLOCK, 2, 2);
					break;
				}
				if (this.dd())
				{
					if (Comp5.Load32bitU(bytes, 2150, 2) != (int)bytes[2157])
					{
						Comp5.Store16bit((short)((int)Comp5.Load32bitU(bytes, 2150, 2) + 1), bytes, 2150);
					}
					else
					{
						Alphanumeric.CopyBlock(bytes, 3246, _MF_LITBLOCK, 2, 2);
						break;
					}
				}
				else if (Comp5.Load32bitU(bytes, 2150, 2) != 1)
				{
					Comp5.Store16bit((short)((int)Comp5.Load32bitU(bytes, 2150, 2) - 1), bytes, 2150);
				}
				else
				{
					Alphanumeric.CopyBlock(bytes, 3246, _MF_LITBLOCK, 2, 2);
					break;
				}
			}
			Buffer.BlockCopy(bytes, 2128, (Array)_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
			return false;
		}

		private void _MF_PERFORM_346_39(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] bytes = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(bytes, 1956, _MF_LITBLOCK, 107, 4);
			Alphanumeric.CopyBlock(bytes, 2004, _MF_LITBLOCK, 81, 4);
			bytes[2190] = 1;
			Buffer.BlockCopy(bytes, 3240, (Array)bytes, 2084, 2);
			// The name length from 3240, also kept at 2084, decides how many bytes come from
			// aso/asp into 1384.
			Buffer.BlockCopy(_MF_LCDATA.aso, _MF_LCDATA.asp, (Array)bytes, 1384, (int)Comp5.Load32bitU(bytes, 2084, 2));
			// Byte 2126 is saved in the header byte at 2191, and a match in _MF_PERFORM_346_29
			// copies it back.
			bytes[2191] = bytes[2126];
			Alphanumeric.CopyBlock(bytes, 2180, _MF_LITBLOCK, 81, 4);
			this._MF_PERFORM_346_44(ref _MF_LCDATA);
		}

		private void _MF_PERFORM_346_55(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] bytes = _MF_WSBLOCK;
			// A nonzero 2000 marks an earlier record, whose position goes to 1984 while the free
			// position at 2112 becomes its link at 2176 before _MF_PERFORM_346_50.
			if (Comp5.Load32bitU(bytes, 2000, 4) != 0)
			{
				Buffer.BlockCopy(bytes, 2000, (Array)bytes, 1984, 4);
				Buffer.BlockCopy(bytes, 2112, (Array)bytes, 2176, 4);
				this._MF_PERFORM_346_50(ref _MF_LCDATA);
			}
			Alphanumeric.CopyBlock(bytes, 2168, _MF_LITBLOCK, 81, 4);
			Alphanumeric.CopyBlock(bytes, 2180, _MF_LITBLOCK, 81, 4);
			// The name is copied twice back to back from 2190, and only the first copy is
			// upper-cased, leaving the second in its original case.
			Buffer.BlockCopy(_MF_LCDATA.asq, _MF_LCDATA.asr + ((int)Comp5.Load32bitU(bytes, 2064, 4) + 2 - 1), (Array)bytes, 2190, (int)Comp5.Load32bitU(bytes, 3242, 2));
			Buffer.BlockCopy(_MF_LCDATA.asq, _MF_LCDATA.asr + ((int)Comp5.Load32bitU(bytes, 2064, 4) + 2 - 1), (Array)bytes, 2190 + ((int)Comp5.Load32bitU(bytes, 3242, 2) + 1 - 1), (int)Comp5.Load32bitU(bytes, 3242, 2));
			Buffer.BlockCopy(bytes, 3242, (Array)bytes, 2188, 2);
			CharAPI.CBL_TOUPPER(new Reference(bytes, 2190, 510, -1744830464), Comp5.Load32bitU(bytes, 3242, 2));
			// The record is placed at the free position 2112, which then advances by twice the
			// length plus 22: a 6-byte name gives 34.
			Buffer.BlockCopy(bytes, 2112, (Array)bytes, 1984, 4);
			Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 3242, 2), bytes, 1988);
			Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 1988, 4) * 2, bytes, 1988);
			Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 1988, 4) + 22, bytes, 1988);
			Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 2112, 4) + Comp5.Load32bitU(bytes, 1988, 4)), bytes, 2112);
			Alphanumeric.CopyBlock(bytes, 2176, _MF_LITBLOCK, 81, 4);
			Buffer.BlockCopy(bytes, 1984, (Array)bytes, 2000, 4);
			this._MF_PERFORM_346_50(ref _MF_LCDATA);
			this._MF_PERFORM_346_51(ref _MF_LCDATA);
		}

		private void _MF_PERFORM_346_86(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] bytes = _MF_WSBLOCK;
			// Writes 1988 bytes at file position 1984 from the asu/asv buffer, so callers set both
			// fields first.
			HeapAPI.CBL_WRITE_VFILE((ushort)Comp5.Load32bitU(bytes, 2148, 2), Comp5.Load32bitU(bytes, 1984, 4), Comp5.Load32bitU(bytes, 1988, 4), new Reference(_MF_LCDATA.asu, _MF_LCDATA.asv, 4096, -1744830464));
		}

		private void _MF_PERFORM_346_51(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] bytes = _MF_WSBLOCK;
			Buffer.BlockCopy(bytes, 1992, (Array)bytes, 2180, 4);
			// Reads a 2-byte data length from ass/ast at position 2068, and a zero length writes
			// nothing.
			Buffer.BlockCopy(_MF_LCDATA.ass, _MF_LCDATA.ast + ((int)Comp5.Load32bitU(bytes, 2068, 4) - 1), (Array)bytes, 2152, 2);
			if (Comp5.Load32bitU(bytes, 2152, 2) != 0)
			{
				// Builds the name's second copy, one literal byte, the data and two literal bytes
				// in asu/asv. A 5-byte name with 10 data bytes uses bytes 0–17, so 2184 ends at
				// 18, the size written at position 1992, which then advances by 18.
				Buffer.BlockCopy(bytes, 2190 + ((int)Comp5.Load32bitU(bytes, 3242, 2) + 1 - 1), _MF_LCDATA.asu, _MF_LCDATA.asv, (int)Comp5.Load32bitU(bytes, 3242, 2));
				Buffer.BlockCopy(_MF_LITBLOCK, 111, _MF_LCDATA.asu, _MF_LCDATA.asv + ((int)Comp5.Load32bitU(bytes, 3242, 2) + 1 - 1), 1);
				Buffer.BlockCopy(_MF_LCDATA.ass, _MF_LCDATA.ast + ((int)Comp5.Load32bitU(bytes, 2068, 4) + 2 - 1), _MF_LCDATA.asu, _MF_LCDATA.asv + ((int)Comp5.Load32bitU(bytes, 3242, 2) + 2 - 1), (int)Comp5.Load32bitU(bytes, 2152, 2));
				Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 3242, 2), bytes, 2184);
				Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 2184, 4) + Comp5.Load32bitU(bytes, 2152, 2)), bytes, 2184);
				Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 2184, 4) + 2, bytes, 2184);
				Buffer.BlockCopy(_MF_LITBLOCK, 105, _MF_LCDATA.asu, _MF_LCDATA.asv + ((int)Comp5.Load32bitU(bytes, 2184, 4) - 1), 2);
				Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 2184, 4) + 1, bytes, 2184);
				this._MF_PERFORM_346_50(ref _MF_LCDATA);
				Buffer.BlockCopy(bytes, 2184, (Array)bytes, 1988, 4);
				Buffer.BlockCopy(bytes, 1992, (Array)bytes, 1984, 4);
				this._MF_PERFORM_346_86(ref _MF_LCDATA);
				Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 1992, 4) + Comp5.Load32bitU(bytes, 1988, 4)), bytes, 1992);
				return;
			}
			Alphanumeric.CopyBlock(bytes, 2184, _MF_LITBLOCK, 81, 4);
			this._MF_PERFORM_346_50(ref _MF_LCDATA);
			return;
		}

		private void _MF_PERFORM_346_56(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] bytes = _MF_WSBLOCK;
			Buffer.BlockCopy(bytes, 1984, (Array)bytes, 2020, 4);
			Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 2020, 4) + Comp5.Load32bitU(bytes, 1988, 4)), bytes, 2020);
			// A range such as 1984–2020 not lying inside the span held at 2032–2036 gets
			// _MF_PERFORM_346_83 run first, and _MF_PERFORM_346_82 before it when df() holds.
			if (Comp5.Load32bitU(bytes, 1984, 4) < Comp5.Load32bitU(bytes, 2032, 4) || Comp5.Load32bitU(bytes, 2020, 4) > Comp5.Load32bitU(bytes, 2036, 4))
			{
				if (this.df())
				{
					this._MF_PERFORM_346_82(ref _MF_LCDATA);
				}
				this._MF_PERFORM_346_83(ref _MF_LCDATA);
			}
			Buffer.BlockCopy(bytes, 1984, (Array)bytes, 2020, 4);
			Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 2020, 4) - Comp5.Load32bitU(bytes, 2032, 4)), bytes, 2020);
			// Offset 5120 of asu/asv holds the byte at position 2032, so with 2032 at 1000 and
			// 1984 at 1010 the copy starts at offset 5130.
			Buffer.BlockCopy(_MF_LCDATA.asu, _MF_LCDATA.asv + 5120 + ((int)Comp5.Load32bitU(bytes, 2020, 4) + 1 - 1), (Array)bytes, 2168, (int)Comp5.Load32bitU(bytes, 1988, 4));
			return;
		}

		private void _MF_PERFORM_346_46(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] bytes = _MF_WSBLOCK;
			bytes[3212] = 1;
			Buffer.BlockCopy(bytes, 2052, (Array)bytes, 1984, 4);
			Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 3242, 2), bytes, 1988);
			Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 1988, 4) * 2, bytes, 1988);
			Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 1988, 4) + 22, bytes, 1988);
			// 2076 picks which stored copy to compare: the first, upper-cased copy when 3250 is
			// zero, otherwise the second, starting len + 1 bytes in.
			if (bytes[3250] == 0)
			{
				Comp5.Store16bit(1, bytes, 2076);
			}
			else
			{
				Buffer.BlockCopy(bytes, 3242, (Array)bytes, 2076, 2);
				Comp5.Store16bit((short)((int)Comp5.Load32bitU(bytes, 2076, 2) + 1), bytes, 2076);
			}
			while (true)
			{
				// A zero position ends the chain, and on a mismatch the link at 2176 gives the
				// next record. On a match 3212 becomes 2 and 1984 stays, so the loop relies on
				// dj() to stop.
				if (this.dj() || Comp5.Load32bitU(bytes, 1984, 4) == 0U)
				{
					break;
				}
				Buffer.BlockCopy(bytes, 1984, (Array)bytes, 2000, 4);
				this._MF_PERFORM_346_56(ref _MF_LCDATA);
				if (Comp5.Load32bitU(bytes, 2188, 2) == Comp5.Load32bitU(bytes, 3242, 2))
				{
					if (Alphanumeric.CompareAlphaToAlpha(bytes, 2190 + ((int)Comp5.Load32bitU(bytes, 2076, 2) - 1), bytes, 1640, (int)Comp5.Load32bitU(bytes, 3242, 2)) == 0)
					{
						bytes[3212] = 2;
					}
					else
					{
						Buffer.BlockCopy(bytes, 2176, (Array)bytes, 1984, 4);
					}
				}
				else
				{
					Buffer.BlockCopy(bytes, 2176, (Array)bytes, 1984, 4);
				}
			}
			return;
		}

		private void _MF_PERFORM_346_87(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] bytes = _MF_WSBLOCK;
			// Upper-cases the key at 1640 under the same condition that picks the upper-cased copy
			// in _MF_PERFORM_346_46.
			if (bytes[3250] == 0)
			{
				CharAPI.CBL_TOUPPER(new Reference(bytes, 1640, 255, -1744830464), Comp5.Load32bitU(bytes, 3242, 2));
			}
			return;
		}

		private void _MF_PERFORM_346_53(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] bytes = _MF_WSBLOCK;
			// The slot at position 2064 holds a 2-byte length followed by that many name bytes,
			// which become the search key.
			Buffer.BlockCopy(_MF_LCDATA.asq, _MF_LCDATA.asr + ((int)Comp5.Load32bitU(bytes, 2064, 4) - 1), (Array)bytes, 3242, 2);
			Buffer.BlockCopy(_MF_LCDATA.asq, _MF_LCDATA.asr + ((int)Comp5.Load32bitU(bytes, 2064, 4) + 2 - 1), (Array)bytes, 1640, (int)Comp5.Load32bitU(bytes, 3242, 2));
			this._MF_PERFORM_346_87(ref _MF_LCDATA);
			return;
		}

		private void _MF_PERFORM_346_28(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] bytes = _MF_WSBLOCK;
			Buffer.BlockCopy(_MF_LCDATA.aso, _MF_LCDATA.asp, (Array)bytes, 1384, (int)Comp5.Load32bitU(bytes, 3240, 2));
			if (bytes[3250] == 0)
			{
				CharAPI.CBL_TOUPPER(new Reference(bytes, 1384, 255, -1744830464), Comp5.Load32bitU(bytes, 3240, 2));
			}
			return;
		}

		private void _MF_PERFORM_346_29(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] bytes = _MF_WSBLOCK;
			// Scans records in order from the literal start position until dk() holds or the
			// position reaches the end value at 2108.
			bytes[3213] = 1;
			Alphanumeric.CopyBlock(bytes, 1984, _MF_LITBLOCK, 81, 4);
			Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 3240, 2), bytes, 1988);
			Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 1988, 4) * 2, bytes, 1988);
			Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 1988, 4) + 24, bytes, 1988);
			if (bytes[3250] == 0)
			{
				Comp5.Store16bit(1, bytes, 2076);
			}
			else
			{
				Buffer.BlockCopy(bytes, 3240, (Array)bytes, 2076, 2);
				Comp5.Store16bit((short)((int)Comp5.Load32bitU(bytes, 2076, 2) + 1), bytes, 2076);
			}
			while (true)
			{
				if (this.dk() || Comp5.Load32bitU(bytes, 1984, 4) == Comp5.Load32bitU(bytes, 2108, 4))
				{
					break;
				}
				this._MF_PERFORM_346_58(ref _MF_LCDATA);
				if (Comp5.Load32bitU(bytes, 2188, 2) == Comp5.Load32bitU(bytes, 3240, 2))
				{
					if (Alphanumeric.CompareAlphaToAlpha(bytes, 2192 + ((int)Comp5.Load32bitU(bytes, 2076, 2) - 1), bytes, 1384, (int)Comp5.Load32bitU(bytes, 3240, 2)) == 0)
					{
						bytes[3213] = 2;
						bytes[2126] = bytes[2191];
						continue;
					}
					else
					{
						// When the length matches, the record size is twice the length plus 24.
						// Otherwise 24 plus twice the stored length is skipped: a stored length of
						// 4 moves 32 bytes.
						Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 1984, 4) + Comp5.Load32bitU(bytes, 1988, 4)), bytes, 1984);
						continue;
					}
				}
				else
				{
					Comp5.Store32bit((int)Comp5.Load32bitU(bytes, 1984, 4) + 24, bytes, 1984);
					Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 1984, 4) + Comp5.Load32bitU(bytes, 2188, 2)), bytes, 1984);
					Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 1984, 4) + Comp5.Load32bitU(bytes, 2188, 2)), bytes, 1984);
				}
			}
			return;
		}
	}
}
