/*
 * Manages a table of 288-byte slots inside a shared buffer and variable-length records kept in a
 * virtual file, reached through a 1024-byte page window at buffer offset 4096. _MF_PERFORM_346_15,
 * _16 and _17 resolve the buffer from the address at 3220, copy its 36-byte header at offset 6144
 * into working storage at 2128, and store it back on every exit, so their helpers change that
 * copy. _23 loads the slot numbered at 2150, _58 and _40 read and write one record through the
 * window, and _81 and _80 refill and flush it.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
#pragma warning disable
	public partial class mfini : IObjectControl
	{
		/// <summary>
		/// Walks the entries counted at 3236 for the slot numbered by header byte 2157. When dk()
		/// holds it first rewrites the record held at 2168 through _40 and runs _53, _46 and then
		/// _51 or _55 per entry; otherwise it runs _39 once and _55 per entry, each time taking two
		/// bytes from the asq area at the running offset 2064 into 3242.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_15(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
			Reference _beginsearch = null;
			// The address at 3220 names the buffer; asu and asv give its bytes and base index for
			// every buffer offset below.
			_beginsearch = Reference.GetReference((long)Comp5.Load64bitU(_wsblock, 3220, 8), 0, this);
			_MF_LCDATA.asu = _beginsearch.Bytes;
			_MF_LCDATA.asv = _beginsearch.Index;
			Buffer.BlockCopy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _wsblock, 2128, 36);
			// Starts at the slot numbered by header byte 2157 (header offset 29), not at slot 1.
			Comp5.Store16bit((short)_wsblock[2157], _wsblock, 2150);
			_MF_PERFORM_346_28(ref _MF_LCDATA);
			// Both loops step 2064 by this value; later writes to 3242 inside the loop do not
			// change cy.
			cy = (ushort)Comp5.Load32bitU(_wsblock, 3242, 2);
			_MF_PERFORM_346_23(ref _MF_LCDATA);
			_MF_PERFORM_346_29(ref _MF_LCDATA);
			if (dk())
			{
				_wsblock[2190] = (byte)1;
				// 2056 keeps the value 2172 had before the zero check below, and seeds 2052 on the
				// first pass.
				Buffer.BlockCopy(_wsblock, 2172, _wsblock, 2056, 4);
				// A zero at 2172 is replaced by the slot field at 2112, offset 8 of the 23-byte
				// slot tail loaded by _23.
				if ((int)Comp5.Load32bitU(_wsblock, 2172, 4) == 0)
				{
					Buffer.BlockCopy(_wsblock, 2112, _wsblock, 2172, 4);
				}
				// Writes the record at 2168, with flag byte 2190 set and 2172 updated, at the
				// position 1984 and length 1988 left by earlier calls.
				_MF_PERFORM_346_40(ref _MF_LCDATA);
				Comp5.Store32bit(1, _wsblock, 2064);
				Comp5.Store32bit(1, _wsblock, 2068);
				Comp5.Store32bit(1, _wsblock, 2016);
				// Counter 2016 runs from 1 to the unsigned count at 3236 inclusive; a count of 0
				// skips the loop because 1 > 0.
				for (;;)
				{
					if (Comp5.Load32bitU(_wsblock, 2016, 4) > Comp5.Load32bitU(_wsblock, 3236, 4))
					{
						break;
					}
					Alphanumeric.CopyBlock(_wsblock, 2000, _MF_LITBLOCK, 81, 4);
					_MF_PERFORM_346_53(ref _MF_LCDATA);
					_wsblock[3210] = (byte)1;
					Buffer.BlockCopy(_wsblock, 2056, _wsblock, 2052, 4);
					_MF_PERFORM_346_46(ref _MF_LCDATA);
					if (dj())
					{
						_MF_PERFORM_346_51(ref _MF_LCDATA);
					}
					else
					{
						_MF_PERFORM_346_55(ref _MF_LCDATA);
						// A zero left at 2056 after _55 takes the value set at 2000 this pass, so
						// the next pass starts 2052 from it.
						if ((int)Comp5.Load32bitU(_wsblock, 2056, 4) == 0)
						{
							Buffer.BlockCopy(_wsblock, 2000, _wsblock, 2056, 4);
						}
					}
					// 2064 advances by cy plus 2 and 2068 by the 16-bit value at 3244 plus 2, as
					// 1-based offsets of consecutive entries; with cy = 10, 2064 takes 1, 13, 25.
					Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2064, 4) + (int)cy, _wsblock, 2064);
					Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2064, 4) + 2, _wsblock, 2064);
					Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2068, 4) + (int)Comp5.Load32bitU(_wsblock, 3244, 2), _wsblock, 2068);
					Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2068, 4) + 2, _wsblock, 2068);
					Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2016, 4) + 1, _wsblock, 2016);
				}
			}
			else
			{
				Buffer.BlockCopy(_wsblock, 2112, _wsblock, 1964, 4);
				Alphanumeric.CopyBlock(_wsblock, 2184, _MF_LITBLOCK, 81, 4);
				_MF_PERFORM_346_39(ref _MF_LCDATA);
				Comp5.Store32bit(1, _wsblock, 2064);
				Comp5.Store32bit(1, _wsblock, 2068);
				Alphanumeric.CopyBlock(_wsblock, 2000, _MF_LITBLOCK, 81, 4);
				Comp5.Store32bit(1, _wsblock, 2016);
				for (;;)
				{
					if (Comp5.Load32bitU(_wsblock, 2016, 4) > Comp5.Load32bitU(_wsblock, 3236, 4))
					{
						break;
					}
					_wsblock[3210] = (byte)1;
					Buffer.BlockCopy(_wsblock, 2172, _wsblock, 2052, 4);
					// Reads the two bytes at 1-based offset 2064 of the asq area into 3242 for
					// _55.
					Buffer.BlockCopy(_MF_LCDATA.asq, _MF_LCDATA.asr + ((int)Comp5.Load32bitU(_wsblock, 2064, 4) - 1), _wsblock, 3242, 2);
					_MF_PERFORM_346_55(ref _MF_LCDATA);
					Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2064, 4) + (int)cy, _wsblock, 2064);
					Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2064, 4) + 2, _wsblock, 2064);
					Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2068, 4) + (int)Comp5.Load32bitU(_wsblock, 3244, 2), _wsblock, 2068);
					Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2068, 4) + 2, _wsblock, 2068);
					Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2016, 4) + 1, _wsblock, 2016);
				}
			}
			// Stores the header copy back so the slot number and flags changed by the helpers
			// reach the shared buffer.
			Buffer.BlockCopy(_wsblock, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
		}
		/// <summary>
		/// Picks the first slot for a scan: slot 1 with byte 2158 set to 2 when byte 3249 is zero,
		/// otherwise the slot numbered by header byte 2157 with 2158 set to 1.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_27(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
			if ((int)_wsblock[3249] == 0)
			{
				Comp5.Store16bit((short)1, _wsblock, 2150);
				_wsblock[2158] = (byte)2;
			}
			else
			{
				Comp5.Store16bit((short)_wsblock[2157], _wsblock, 2150);
				_wsblock[2158] = (byte)1;
			}
		}
		/// <summary>
		/// Finds the first record: from the slot _27 picks, it loads each slot through _23 and
		/// stops at the first whose 4-byte field 2108 is nonzero, reading that record into 2168
		/// with _58 and returning its text with _59. When dd() holds the scan moves up toward slot
		/// 2157, otherwise down toward 1.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_16(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
			Reference _beginsearch = null;
			_beginsearch = Reference.GetReference((long)Comp5.Load64bitU(_wsblock, 3220, 8), 0, this);
			_MF_LCDATA.asu = _beginsearch.Bytes;
			_MF_LCDATA.asv = _beginsearch.Index;
			Buffer.BlockCopy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _wsblock, 2128, 36);
			_MF_PERFORM_346_27(ref _MF_LCDATA);
			for (;;)
			{
				_MF_PERFORM_346_23(ref _MF_LCDATA);
				if ((int)Comp5.Load32bitU(_wsblock, 2108, 4) != 0)
				{
					// Reads at the position held in the literal block at offset 81 with the
					// largest record length, 255 * 2 + 24 = 534 bytes, because the record's own
					// length at 2188 is only known after this read.
					Alphanumeric.CopyBlock(_wsblock, 1984, _MF_LITBLOCK, 81, 4);
					Comp5.Store32bit(255, _wsblock, 1988);
					Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 1988, 4) * 2, _wsblock, 1988);
					Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 1988, 4) + 24, _wsblock, 1988);
					_MF_PERFORM_346_58(ref _MF_LCDATA);
					_MF_PERFORM_346_59(ref _MF_LCDATA);
					break;
				}
				if (dd())
				{
					if ((int)Comp5.Load32bitU(_wsblock, 2150, 2) != (int)_wsblock[2157])
					{
						Comp5.Store16bit((short)((int)Comp5.Load32bitU(_wsblock, 2150, 2) + 1), _wsblock, 2150);
						continue;
					}
					else
					{
						// 3246 = 1 records that the scan ran past the last slot without a record;
						// _17 uses 2 for the same case while stepping.
						Comp5.Store16bit((short)1, _wsblock, 3246);
						break;
					}
				}
				if ((int)Comp5.Load32bitU(_wsblock, 2150, 2) != 1)
				{
					Comp5.Store16bit((short)((int)Comp5.Load32bitU(_wsblock, 2150, 2) - 1), _wsblock, 2150);
					continue;
				}
				else
				{
					Comp5.Store16bit((short)1, _wsblock, 3246);
					break;
				}
			}
			Buffer.BlockCopy(_wsblock, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
		}
		/// <summary>
		/// Makes 2104 hold the 23-byte tail of the slot numbered at 2150, at buffer offset 6445 +
		/// (slot - 1) * 288; slot 3 gives 6445 + 576 = 7021. 2096 and 1928 keep the slot number and
		/// buffer address of the last load, so a repeat call for the same slot and buffer only
		/// refreshes the three bytes at tail offset 20 into 2124.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_23(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
			if ((int)Comp5.Load32bitU(_wsblock, 2150, 2) != (int)Comp5.Load32bitU(_wsblock, 2096, 2) ||
			    (long)Comp5.Load64bitU(_wsblock, 1928, 8) != (long)Comp5.Load64bitU(_wsblock, 3220, 8))
			{
				// de() and df() decide whether _80 writes the page window back and _82 runs, while
				// 2104 still holds the previous slot's tail.
				if (de())
				{
					_MF_PERFORM_346_80(ref _MF_LCDATA);
				}
				if (df())
				{
					_MF_PERFORM_346_82(ref _MF_LCDATA);
				}
				Buffer.BlockCopy(_MF_LCDATA.asu,
				                 _MF_LCDATA.asv + 6445 +
				                 ((int)Comp5.Load32bitU(_wsblock, 2150, 2) - 1) * 288, _wsblock, 2104, 23);
				// When da is 1 and the slot is 1, the buffer at address 3256 is mapped into
				// asy/asz, cz becomes 1 and 3220 is reset from 1928, while 2096 is left unchanged.
				if ((int)da == 1 && (int)Comp5.Load32bitU(_wsblock, 2150, 2) == 1)
				{
					Reference _beginsearch = null;
					_beginsearch = Reference.GetReference((long)Comp5.Load64bitU(_wsblock, 3256, 8), 0, this);
					_MF_LCDATA.asy = _beginsearch.Bytes;
					_MF_LCDATA.asz = _beginsearch.Index;
					cz = (byte)1;
					Comp5.Store64bit((long)Comp5.Load64bitU(_wsblock, 1928, 8), _wsblock, 3220);
					Buffer.BlockCopy(_MF_LCDATA.asu,
					                 _MF_LCDATA.asv + 6465 +
					                 ((int)Comp5.Load32bitU(_wsblock, 2150, 2) - 1) *
					                 288, _wsblock, 2124, 3);
				}
				else
				{
					cz = (byte)0;
					Buffer.BlockCopy(_wsblock, 2150, _wsblock, 2096, 2);
					Comp5.Store64bit((long)Comp5.Load64bitU(_wsblock, 3220, 8), _wsblock, 1928);
					// Zeroing 2024..2039 sets the window start and end to 0, so the next range
					// check in _58 or _40 finds the end past 0 and refills the window.
					Alphanumeric.InitBlock(_wsblock, 2024, 0, 16);
				}
			}
			else
			{
				Buffer.BlockCopy(_MF_LCDATA.asu,
				                 _MF_LCDATA.asv + 6465 +
				                 ((int)Comp5.Load32bitU(_wsblock, 2150, 2) - 1) * 288, _wsblock, 2124, 3);
			}
		}
		/// <summary>
		/// Copies the text of the record at 2168 to the caller area aso/asp, clamping the requested
		/// length at 3240 to the stored length at 2188; with 2188 = 10 and 3240 = 30, 3240 becomes
		/// 10 and 10 bytes are copied.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_59(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
			if ((int)Comp5.Load32bitU(_wsblock, 2188, 2) < (int)Comp5.Load32bitU(_wsblock, 3240, 2))
			{
				Buffer.BlockCopy(_wsblock, 2188, _wsblock, 3240, 2);
			}
			// Byte 3250 picks the copy: zero takes the uppercased copy at 2192, nonzero the copy
			// after it at 2192 + length, as _44 lays them out.
			if (_wsblock[3250] == 0)
			{
				Buffer.BlockCopy(_wsblock, 2192, _MF_LCDATA.aso, _MF_LCDATA.asp,
				                 (int)Comp5.Load32bitU(_wsblock, 3240, 2));
			}
			else
			{
				Buffer.BlockCopy(_wsblock, 2192 + ((int)Comp5.Load32bitU(_wsblock, 2188, 2) + 1 - 1), _MF_LCDATA.aso,
				                 _MF_LCDATA.asp, (int)Comp5.Load32bitU(_wsblock, 3240, 2));
			}
		}
		/// <summary>
		/// Reads 1988 bytes at virtual-file position 1984 into 2168. The window holds file bytes
		/// 2024 up to 2028; a range starting before it or ending past it makes the window flush
		/// when de() holds and refill from 1984 through _81. The copy starts 1984 - 2024 bytes into
		/// the window: 1984 = 1100 with window 1024..2048 gives 76.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_58(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
			Buffer.BlockCopy(_wsblock, 1984, _wsblock, 2020, 4);
			Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2020, 4) + (int)Comp5.Load32bitU(_wsblock, 1988, 4), _wsblock, 2020);
			if (Comp5.Load32bitU(_wsblock, 1984, 4) < Comp5.Load32bitU(_wsblock, 2024, 4) ||
			    Comp5.Load32bitU(_wsblock, 2020, 4) > Comp5.Load32bitU(_wsblock, 2028, 4))
			{
				if (de())
				{
					_MF_PERFORM_346_80(ref _MF_LCDATA);
				}
				_MF_PERFORM_346_81(ref _MF_LCDATA);
			}
			Buffer.BlockCopy(_wsblock, 1984, _wsblock, 2020, 4);
			Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2020, 4) - (int)Comp5.Load32bitU(_wsblock, 2024, 4), _wsblock, 2020);
			Buffer.BlockCopy(_MF_LCDATA.asu,
			                 _MF_LCDATA.asv + 4096 + ((int)Comp5.Load32bitU(_wsblock, 2020, 4) + 1 - 1), _wsblock,
			                 2168, (int)Comp5.Load32bitU(_wsblock, 1988, 4));
		}
		/// <summary>
		/// Steps to the next record: 1984 moves past the current one by 24 plus twice its length at
		/// 2188, e.g. 100 + 24 + 20 = 144. If that differs from the slot end 2108 the record there
		/// is read; otherwise it moves slot by slot in the direction dd() chooses and reads the
		/// first record of a slot with nonzero 2108, or sets 3246 to 2 past the last slot.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_17(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
			Reference _beginsearch = null;
			_beginsearch = Reference.GetReference((long)Comp5.Load64bitU(_wsblock, 3220, 8), 0, this);
			_MF_LCDATA.asu = _beginsearch.Bytes;
			_MF_LCDATA.asv = _beginsearch.Index;
			Buffer.BlockCopy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _wsblock, 2128, 36);
			Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 1984, 4) + 24, _wsblock, 1984);
			Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 1984, 4) + (int)Comp5.Load32bitU(_wsblock, 2188, 2), _wsblock, 1984);
			Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 1984, 4) + (int)Comp5.Load32bitU(_wsblock, 2188, 2), _wsblock, 1984);
			if ((int)Comp5.Load32bitU(_wsblock, 1984, 4) != (int)Comp5.Load32bitU(_wsblock, 2108, 4))
			{
				Comp5.Store32bit(255, _wsblock, 1988);
				Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 1988, 4) * 2, _wsblock, 1988);
				Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 1988, 4) + 24, _wsblock, 1988);
				_MF_PERFORM_346_58(ref _MF_LCDATA);
				_MF_PERFORM_346_59(ref _MF_LCDATA);
			}
			else
			{
				// Each exit from this loop stores the header back before returning, since the
				// store after the if block is not reached from here.
				for (;;)
				{
					if (dd())
					{
						if ((int)Comp5.Load32bitU(_wsblock, 2150, 2) != (int)_wsblock[2157])
						{
							Comp5.Store16bit((short)((int)Comp5.Load32bitU(_wsblock, 2150, 2) + 1), _wsblock, 2150);
						}
						else
						{
							Comp5.Store16bit((short)2, _wsblock, 3246);
							Buffer.BlockCopy(_wsblock, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
							return;
						}
					}
					else if ((int)Comp5.Load32bitU(_wsblock, 2150, 2) != 1)
					{
						Comp5.Store16bit((short)((int)Comp5.Load32bitU(_wsblock, 2150, 2) - 1), _wsblock, 2150);
					}
					else
					{
						Comp5.Store16bit((short)2, _wsblock, 3246);
						Buffer.BlockCopy(_wsblock, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
						return;
					}
					// The slot number changed just above, so _23 sees a mismatch with 2096 and
					// loads the new slot's tail.
					_MF_PERFORM_346_23(ref _MF_LCDATA);
					if ((int)Comp5.Load32bitU(_wsblock, 2108, 4) != 0)
					{
						Alphanumeric.CopyBlock(_wsblock, 1984, _MF_LITBLOCK, 81, 4);
						Comp5.Store32bit(255, _wsblock, 1988);
						Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 1988, 4) * 2, _wsblock, 1988);
						Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 1988, 4) + 24, _wsblock, 1988);
						_MF_PERFORM_346_58(ref _MF_LCDATA);
						_MF_PERFORM_346_59(ref _MF_LCDATA);
						Buffer.BlockCopy(_wsblock, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
						return;
					}
				}
			}
			Buffer.BlockCopy(_wsblock, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_18(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
		}
		/// <summary>
		/// Saves the current slot: 265 bytes from 304 go to 6180 + (slot - 1) * 288 and the 23-byte
		/// tail at 2104 right after at 6445 + (slot - 1) * 288, filling the 288-byte entry. Setting
		/// 2096 and 1928 then lets _23 treat this slot as already loaded.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_66(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
			Buffer.BlockCopy(_wsblock, 304, _MF_LCDATA.asu,
			                 _MF_LCDATA.asv + 6180 + ((int)Comp5.Load32bitU(_wsblock, 2150, 2) - 1) * 288, 265);
			Buffer.BlockCopy(_wsblock, 2104, _MF_LCDATA.asu,
			                 _MF_LCDATA.asv + 6445 + ((int)Comp5.Load32bitU(_wsblock, 2150, 2) - 1) * 288, 23);
			if (de())
			{
				_MF_PERFORM_346_80(ref _MF_LCDATA);
			}
			if (df())
			{
				_MF_PERFORM_346_82(ref _MF_LCDATA);
			}
			Buffer.BlockCopy(_wsblock, 2150, _wsblock, 2096, 2);
			Comp5.Store64bit((long)Comp5.Load64bitU(_wsblock, 3220, 8), _wsblock, 1928);
		}
		/// <summary>
		/// Counts in 2004, from the literal at offset 81, the calls to _32 made before the byte at
		/// 1-based position 2152 of the field at 872 equals the byte at 2124. A match right after a
		/// backslash does not stop the loop, a match at position 1 does, and EOF_00004296() stops
		/// it too.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_78(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(_wsblock, 2004, _MF_LITBLOCK, 81, 4);
			Alphanumeric.CopyBlock(_wsblock, 1964, _MF_LITBLOCK, 81, 4);
			for (;;)
			{
				if (_wsblock[872 + ((int)Comp5.Load32bitU(_wsblock, 2152, 2) - 1)] == _wsblock[2124])
				{
					if ((int)Comp5.Load32bitU(_wsblock, 2152, 2) == 1)
					{
						break;
					}
					if (_wsblock[872 + ((int)Comp5.Load32bitU(_wsblock, 2152, 2) - 1 - 1)] != '\\')
					{
						break;
					}
				}
				if (EOF_00004296())
				{
					break;
				}
				Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2004, 4) + 1, _wsblock, 2004);
				_MF_PERFORM_346_32(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Moves the window to start at 1984: 2024 = 1984 and 2028 = 1984 + 1024. The 1024 bytes
		/// are read from the file whose handle is at 2120 only when 2108 is nonzero; otherwise only
		/// the bounds change.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_81(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
			if ((int)Comp5.Load32bitU(_wsblock, 2108, 4) != 0)
			{
				QuabeVex.COBOL.Runtime.HeapAPI.CBL_READ_VFILE((ushort)(int)Comp5.Load32bitU(_wsblock, 2120, 2),
				                                                Comp5.Load32bitU(_wsblock, 1984, 4), 1024u,
				                                                new Reference(_MF_LCDATA.asu,
				                                                              _MF_LCDATA.asv + 4096, 1024,
				                                                              unchecked((int)0x98000000)));
			}
			Buffer.BlockCopy(_wsblock, 1984, _wsblock, 2024, 4);
			Buffer.BlockCopy(_wsblock, 1984, _wsblock, 2028, 4);
			Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2028, 4) + 1024, _wsblock, 2028);
			_wsblock[2159] = (byte)1;
		}
		/// <summary>
		/// Writes the whole 1024-byte window back to the file with the handle at 2120, at the
		/// window start 2024.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_80(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
			QuabeVex.COBOL.Runtime.HeapAPI.CBL_WRITE_VFILE((ushort)(int)Comp5.Load32bitU(_wsblock, 2120, 2),
			                                                 Comp5.Load32bitU(_wsblock, 2024, 4), 1024u,
			                                                 new Reference(_MF_LCDATA.asu,
			                                                               _MF_LCDATA.asv + 4096, 1024,
			                                                               unchecked((int)0x98000000)));
			_wsblock[2159] = (byte)1;
		}
		/// <summary>
		/// Writes the 1988-byte record at 2168 into the window at file position 1984, first moving
		/// the window through _80 and _81 with the same range check as _58. Only the window changes
		/// here and byte 2159 becomes 2; the file itself is written only when _80 runs.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_40(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
			Buffer.BlockCopy(_wsblock, 1984, _wsblock, 2020, 4);
			Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2020, 4) + (int)Comp5.Load32bitU(_wsblock, 1988, 4), _wsblock, 2020);
			if (Comp5.Load32bitU(_wsblock, 1984, 4) < Comp5.Load32bitU(_wsblock, 2024, 4) ||
			    Comp5.Load32bitU(_wsblock, 2020, 4) > Comp5.Load32bitU(_wsblock, 2028, 4))
			{
				if (de())
				{
					_MF_PERFORM_346_80(ref _MF_LCDATA);
				}
				_MF_PERFORM_346_81(ref _MF_LCDATA);
			}
			Buffer.BlockCopy(_wsblock, 1984, _wsblock, 2020, 4);
			Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2020, 4) - (int)Comp5.Load32bitU(_wsblock, 2024, 4), _wsblock, 2020);
			Buffer.BlockCopy(_wsblock, 2168, _MF_LCDATA.asu,
			                 _MF_LCDATA.asv + 4096 + ((int)Comp5.Load32bitU(_wsblock, 2020, 4) + 1 - 1), (int)Comp5.Load32bitU(_wsblock, 1988, 4));
			_wsblock[2159] = (byte)2;
		}
		/// <summary>
		/// Appends a record at the slot end 2108: 1956, 1964 and 2004 go to 2168, 2172 and 2176,
		/// the length 2084 to 2188, and the text at 1384 is placed twice from 2192. The record is
		/// 2084 * 2 + 24 bytes, 44 for a 10-byte text, and 2108 grows by that after _40, so records
		/// lie end to end.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_44(ref mfini._MF_LCTYPE_1 _MF_LCDATA)
		{
			var _wsblock = _MF_WSBLOCK;
			Buffer.BlockCopy(_wsblock, 1956, _wsblock, 2168, 4);
			Buffer.BlockCopy(_wsblock, 1964, _wsblock, 2172, 4);
			Buffer.BlockCopy(_wsblock, 2004, _wsblock, 2176, 4);
			Buffer.BlockCopy(_wsblock, 2084, _wsblock, 2188, 2);
			Alphanumeric.MoveAlphaToAlpha(_wsblock, 1384, _wsblock, 2192, 255, (int)Comp5.Load32bitU(_wsblock, 2084, 2));
			Alphanumeric.MoveAlphaToAlpha(_wsblock, 1384, _wsblock, 2192 + ((int)Comp5.Load32bitU(_wsblock, 2084, 2) + 1 - 1),
			                              255, (int)Comp5.Load32bitU(_wsblock, 2084, 2));
			// Only the first copy, 2084 bytes long, is uppercased although the reference spans 510
			// bytes; _59 picks either copy with byte 3250.
			QuabeVex.COBOL.Runtime.CharAPI.CBL_TOUPPER(new Reference(_wsblock, 2192, 510,
			                                                           unchecked((int)0x98000000)),
			                                             Comp5.Load32bitU(_wsblock, 2084, 2));
			Buffer.BlockCopy(_wsblock, 2108, _wsblock, 1984, 4);
			Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2084, 2), _wsblock, 1988);
			Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 1988, 4) * 2, _wsblock, 1988);
			Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 1988, 4) + 24, _wsblock, 1988);
			_MF_PERFORM_346_40(ref _MF_LCDATA);
			Comp5.Store32bit((int)Comp5.Load32bitU(_wsblock, 2108, 4) + (int)Comp5.Load32bitU(_wsblock, 1988, 4), _wsblock, 2108);
		}

		#pragma warning restore
	}
}
