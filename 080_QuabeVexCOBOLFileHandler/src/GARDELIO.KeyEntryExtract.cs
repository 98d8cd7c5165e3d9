/*
 * Records are moved and edited inside the byte area aqd (offset aqe), steered by 32-bit unsigned
 * words in the shared array _MF_WSBLOCK. The word at 40288 is a running position into aqd that
 * most methods step back, advance and restore, and 65120 marks where the data ends. 504 picks 505,
 * 506 or 507 by comparing 40292 with 65120 and 40288 with 64920. 506 re-reads a record through 509
 * and 304, which build a copy in the area at 44612, and may overwrite the record with 255 bytes.
 * 505 moves the bytes from 40292 onward down or up to 40288 and shifts 65120 by the same gap. 508
 * then zeroes aqd from 65120 up to 64776, and 516 and 518 update aqp and the entries in apx. State
 * passes only through _MF_WSBLOCK and _MF_LCDATA, so the order of calls decides each result.
 */
#pragma warning disable
namespace QuabeVex.COBOL.FileHandler {
	using System;
	using QuabeVex.COBOL.Program;

	public partial class GARDELIO {

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_304(ref _MF_LCTYPE_3 _MF_LCDATA) {
			// The local is the same array as the field, so writes made by the methods called from
			// here are seen on return.
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Clears the two words at 35552 and 35556 before either branch can set them. In the
			// as-is path 35552 stays zero.
			Alphanumeric.InitBlock(_MF_WSBLOCK, 35552, (byte)0, 8);
			// Keeps the position from before this read at 35504. 506 copies it back into 40288 to
			// rewind to this point.
			Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 35504, 4);
			// This is the opposite of the test in 509, so a call from 509 that passed that test
			// lands in 329.
			if (_MF_WSBLOCK[65078] == 0 || Comp5.Load32bitU(_MF_WSBLOCK, 65128, 4) != 0) {
				// The flag byte at 35560 starts at zero, so only 578 (run when 40269 is set) can
				// send control to the high-value branch.
				_MF_WSBLOCK[35560] = 0;
				if (_MF_WSBLOCK[40269] != 0) {
					_MF_PERFORM_802794_578(ref _MF_LCDATA);
				}
				// A value of 128 or more means the top bit is set. In that case nothing is copied
				// to 44612: the position moves past 64912 bytes and the length word takes 40212.
				if (_MF_WSBLOCK[35560] >= 128) {
					if (Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4) != 0) {
						_MF_PERFORM_802794_579(ref _MF_LCDATA);
					}
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), _MF_WSBLOCK, 40288);
					Buffer.BlockCopy(_MF_WSBLOCK, 40212, _MF_WSBLOCK, 35552, 4);
				}
				else {
					int _MF_inst5;
					int _MF_cobLen5;
					// When the field at 40256 is zero, the record is copied as-is. The length at
					// 40216 comes from aqd at the cursor into the work area at 44612, and
					// the cursor then moves by the field at 40220, not by the copied length.
					if (Comp5.Load32bitU(_MF_WSBLOCK, 40256, 4) == 0) {
						byte[] _MF_cobData5 = _MF_LCDATA.aqd;
						int _MF_cobOff5 = _MF_LCDATA.aqe;
						// The +1 and -1 cancel, so the subscript is the plain value of 40288 used
						// as a zero-based offset from aqe.
						_MF_inst5 = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1) - 1;
						int _MF_cobOffD = _MF_cobOff5 + _MF_inst5;
						byte[] _MF_cobBlob = _MF_WSBLOCK;
						int _MF_cobBlobOff = 44612;
						_MF_cobLen5 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40216, 4);
						Buffer.BlockCopy(_MF_cobData5, _MF_cobOffD, _MF_cobBlob, _MF_cobBlobOff, _MF_cobLen5);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 40220, 4)), _MF_WSBLOCK, 40288);
					}
					else {
						// The else branch builds the 44612 area from three parts: a prefix of
						// 35552 bytes, bytes taken from aqd, and a fill of 35556 bytes at the end,
						// together 40212 bytes.
						_MF_PERFORM_802794_574(ref _MF_LCDATA);
						// 35480 starts as the full length at 40212 and is cut down by the fill and
						// then by the prefix.
						Buffer.BlockCopy(_MF_WSBLOCK, 40212, _MF_WSBLOCK, 35480, 4);
						if (Comp5.Load32bitU(_MF_WSBLOCK, 35556, 4) != 0) {
							// Example: 40212 = 100 and 35556 = 10 give 35480 = 90, so bytes 90 to
							// 99 of the 44612 area are filled.
							Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 35556, 4)), _MF_WSBLOCK, 35480);
							// The fill byte is a space when the byte at 40266 is 32 and zero in
							// any other case.
							if (_MF_WSBLOCK[40266] == 32) {
								byte[] _MF_cobData8 = _MF_WSBLOCK;
								int _MF_cobDataOff8 = 44612;
								_MF_inst5 = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) + 1) - 1;
								_MF_cobLen5 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35556, 4);
								Alphanumeric.InitBlock(_MF_cobData8, _MF_cobDataOff8 + _MF_inst5, (byte)32, _MF_cobLen5);
							}
							else {
								byte[] _MF_cobData9 = _MF_WSBLOCK;
								int _MF_cobDataOff9 = 44612;
								_MF_inst5 = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) + 1) - 1;
								_MF_cobLen5 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35556, 4);
								Alphanumeric.InitBlock(_MF_cobData9, _MF_cobDataOff9 + _MF_inst5, (byte)0, _MF_cobLen5);
							}
						}
						// Continuing the example with 35552 = 6: 35480 becomes 84. Then 84 bytes
						// are copied from aqd at the position to offset 6 of the area, and the
						// position moves forward by 84.
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 35552, 4)), _MF_WSBLOCK, 35480);
						byte[] _MF_cobData10 = _MF_LCDATA.aqd;
						int _MF_cobOffD10 = _MF_LCDATA.aqe;
						_MF_inst5 = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1) - 1;
						int _MF_cobOffD13 = _MF_cobOffD10 + _MF_inst5;
						byte[] _MF_cobBlob5 = _MF_WSBLOCK;
						int _MF_cobBlobOff5 = 44612;
						_MF_cobLen5 = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 35552, 4) + 1) - 1;
						int _MF_cobLen7 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4);
						Buffer.BlockCopy(_MF_cobData10, _MF_cobOffD13, _MF_cobBlob5, _MF_cobBlobOff5 + _MF_cobLen5, _MF_cobLen7);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4)), _MF_WSBLOCK, 40288);
						// 579 runs here on the same test as in the high-value branch, and then the
						// position moves past 64912 more bytes.
						if (Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4) != 0) {
							_MF_PERFORM_802794_579(ref _MF_LCDATA);
						}
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), _MF_WSBLOCK, 40288);
					}
				}
			}
			else {
				_MF_PERFORM_802794_329(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Computes how far to step back in 35480, which starts from the literal bytes 0 to 3. The
		/// step is 40252 plus 64792 when the 65078/65128 test holds and 64981 is zero, or 40220
		/// when 40265 is zero. If the step is nonzero, the position moves back by it and the record
		/// is read again by 304. If it is zero, 477 runs.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_509(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 35480, _MF_LITBLOCK, 0, 4);
			if (_MF_WSBLOCK[65078] != 0 && Comp5.Load32bitU(_MF_WSBLOCK, 65128, 4) == 0) {
				if (_MF_WSBLOCK[64981] == 0) {
					Buffer.BlockCopy(_MF_WSBLOCK, 40252, _MF_WSBLOCK, 35480, 4);
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 64792, 4)), _MF_WSBLOCK, 35480);
				}
			}
			else if (_MF_WSBLOCK[40265] == 0) {
				Buffer.BlockCopy(_MF_WSBLOCK, 40220, _MF_WSBLOCK, 35480, 4);
			}
			if (Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) != 0) {
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4)), _MF_WSBLOCK, 40288);
				_MF_PERFORM_802794_304(ref _MF_LCDATA);
			}
			else {
				_MF_PERFORM_802794_477(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Status in the two bytes at 35296 is first set from literal 324, and the last block tests
		/// whether a callee has changed it to 48.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_506(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
			// When 40348 is zero, the end mark 65120 takes the current position, which 509 may
			// have stepped back. The tail beyond it is then zeroed, the top bit of the byte before
			// the position is cleared, and 458 runs.
			if (Comp5.Load32bitU(_MF_WSBLOCK, 40348, 4) == 0) {
				if (Comp5.Load32bitU(_MF_WSBLOCK, 40352, 4) != 0) {
					_MF_PERFORM_802794_509(ref _MF_LCDATA);
				}
				Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 65120, 4);
				_MF_PERFORM_802794_508(ref _MF_LCDATA);
				_MF_PERFORM_802794_490(ref _MF_LCDATA);
				_MF_PERFORM_802794_458(ref _MF_LCDATA);
			}
			else {
				int _MF_inst;
				int _MF_cobLen;
				if (_MF_WSBLOCK[40265] == 0) {
					// The position steps back one record of 40220 bytes and 304 reads that record
					// again. Then 40216 bytes starting at the record's start, 40288 minus 40220
					// after the read, are overwritten with 255.
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 40220, 4)), _MF_WSBLOCK, 40288);
					_MF_PERFORM_802794_304(ref _MF_LCDATA);
					byte[] _MF_cobData = _MF_LCDATA.aqd;
					int _MF_cobOff = _MF_LCDATA.aqe;
					// Example: 40288 = 500 and 40220 = 50 before the step mean 304 starts at 450.
					// If 304 takes the as-is path, 40288 is 500 again, so the fill starts at 450.
					_MF_inst = (int)((Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 40220, 4)) + 1) - 1;
					_MF_cobLen = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40216, 4);
					Alphanumeric.InitBlock(_MF_cobData, _MF_cobOff + _MF_inst, (byte)255, _MF_cobLen);
					Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 65120, 4);
					_MF_PERFORM_802794_508(ref _MF_LCDATA);
					_MF_PERFORM_802794_458(ref _MF_LCDATA);
				}
				else {
					_MF_PERFORM_802794_305(ref _MF_LCDATA);
					Comp5.Store64bit((long)vr, _MF_WSBLOCK, 35336);
					_MF_PERFORM_802794_477(ref _MF_LCDATA);
					// The position reached after 477 is saved at 40384. 40288 is then rewound to
					// the value 304 saved at 35504, and that value also becomes the end mark
					// 65120.
					Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 40384, 4);
					Buffer.BlockCopy(_MF_WSBLOCK, 35504, _MF_WSBLOCK, 40288, 4);
					Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 65120, 4);
					sm = 0;
					sn = 0;
					sp = 0;
					// The 40216 bytes at 40520 are saved at 52796 and replaced by 255 bytes while
					// 470 runs. The copy at the end of this branch puts them back on both paths.
					byte[] _MF_cobData3 = _MF_WSBLOCK;
					int _MF_cobOffD = 40520;
					byte[] _MF_cobBlob = _MF_WSBLOCK;
					int _MF_cobBlobOff = 52796;
					_MF_cobLen = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40216, 4);
					Buffer.BlockCopy(_MF_cobData3, _MF_cobOffD, _MF_cobBlob, _MF_cobBlobOff, _MF_cobLen);
					byte[] _MF_cobData5 = _MF_WSBLOCK;
					int _MF_cobDataOff5 = 40520;
					_MF_cobLen = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40216, 4);
					Alphanumeric.InitBlock(_MF_cobData5, _MF_cobDataOff5, (byte)255, _MF_cobLen);
					_MF_PERFORM_802794_470(ref _MF_LCDATA);
					// When su does not exceed the word at 64776, the tail beyond 65120 is zeroed
					// and the top bit is cleared only if the position is past 64920. Otherwise the
					// position and end mark return to the value saved at 40384 before the same
					// cleanup runs.
					if (su <= Comp5.Load32bitU(_MF_WSBLOCK, 64776, 4)) {
						_MF_PERFORM_802794_508(ref _MF_LCDATA);
						if (Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 64920, 4)) {
							_MF_PERFORM_802794_490(ref _MF_LCDATA);
						}
						_MF_PERFORM_802794_437(ref _MF_LCDATA);
					}
					else {
						Buffer.BlockCopy(_MF_WSBLOCK, 40384, _MF_WSBLOCK, 40288, 4);
						Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 65120, 4);
						_MF_PERFORM_802794_508(ref _MF_LCDATA);
						_MF_PERFORM_802794_490(ref _MF_LCDATA);
						_MF_PERFORM_802794_458(ref _MF_LCDATA);
					}
					byte[] _MF_cobData38 = _MF_WSBLOCK;
					int _MF_cobOffD15 = 52796;
					byte[] _MF_cobData39 = _MF_WSBLOCK;
					int _MF_cobOffD14 = 40520;
					_MF_cobLen = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40216, 4);
					Buffer.BlockCopy(_MF_cobData38, _MF_cobOffD15, _MF_cobData39, _MF_cobOffD14, _MF_cobLen);
				}
			}
			// 510 runs only when the status equals 48 and 40352 is nonzero. If 510 leaves the
			// first status byte at zero, 511 follows. Otherwise the status is reset to literal
			// 324.
			if (_MF_WSBLOCK[35296] == 48 && Comp5.Load32bitU(_MF_WSBLOCK, 40352, 4) != 0) {
				_MF_PERFORM_802794_510(ref _MF_LCDATA);
				if (_MF_WSBLOCK[35296] == 0) {
					_MF_PERFORM_802794_511(ref _MF_LCDATA);
				}
				else {
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
				}
			}
		}

		/// <summary>
		/// A zero at 65132 is promoted to 1, so the byte is nonzero after this. 235 runs only when
		/// 64980 is at most 1 or 65132 equals 3, and 236 runs in every case.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_458(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (_MF_WSBLOCK[65132] == 0) {
				_MF_WSBLOCK[65132] = 1;
			}
			if (_MF_WSBLOCK[64980] <= 1 || _MF_WSBLOCK[65132] == 3) {
				_MF_PERFORM_802794_235(ref _MF_LCDATA);
			}
			_MF_PERFORM_802794_236(ref _MF_LCDATA);
		}

		/// <summary>
		/// Zeroes aqd from offset 65120 up to 64776, using 35488 as scratch. The result depends on
		/// whatever 65120 holds at the time of the call.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_508(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Buffer.BlockCopy(_MF_WSBLOCK, 64776, _MF_WSBLOCK, 35488, 4);
			// The fill length is the end mark at 64776 minus the position at 65120. For example,
			// 64776 = 4096 and 65120 = 4000 zero the last 96 bytes of aqd.
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35488, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 65120, 4)), _MF_WSBLOCK, 35488);
			byte[] _MF_cobData = _MF_LCDATA.aqd;
			int _MF_cobOff = _MF_LCDATA.aqe;
			int _MF_inst = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 65120, 4) + 1) - 1;
			int _MF_cobLen = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35488, 4);
			Alphanumeric.InitBlock(_MF_cobData, _MF_cobOff + _MF_inst, (byte)0, _MF_cobLen);
		}

		/// <summary>
		/// Only when 40269 is set: ANDs the byte 64912 places before the position with 127, which
		/// clears its top bit, for example 0x85 becomes 0x05. The position is stepped back and then
		/// restored, so 40288 is unchanged on return.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_490(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (_MF_WSBLOCK[40269] != 0) {
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), _MF_WSBLOCK, 40288);
				_MF_WSBLOCK[35548] = 127;
				byte[] _MF_cobData = _MF_LCDATA.aqd;
				int _MF_cobOff = _MF_LCDATA.aqe;
				int _MF_inst = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1) - 1;
				int _MF_cobOffD = _MF_cobOff + _MF_inst;
				byte[] _MF_cobData3 = _MF_cobData;
				byte[] _MF_cobDataD = _MF_cobData3;
				int _MF_cobDataOffD = _MF_cobOffD;
				byte[] _MF_cobDataS2 = _MF_cobDataD;
				_MF_cobDataD[_MF_cobDataOffD] = (byte)(_MF_cobDataS2[_MF_cobDataOffD] & _MF_WSBLOCK[35548]);
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), _MF_WSBLOCK, 40288);
			}
		}

		/// <summary>
		/// Closes the gap between 40288 and 40292 in aqd by moving every byte from 40292 up to the
		/// end mark to 40288, then moves 65120 by the same amount.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_505(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// The flag at 35304 is set only at the 40267 step below, and it controls the byte
			// patch after the move.
			_MF_WSBLOCK[35304] = 0;
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 35524, _MF_LITBLOCK, 0, 4);
			int _MF_inst;
			// Adjustments to 40288 are tried only when 40265 is set and the same 65078/65128 test
			// used by 304 holds. 35520 keeps the original position for the patch at the end.
			if (_MF_WSBLOCK[40265] != 0) {
				if (_MF_WSBLOCK[65078] == 0 || Comp5.Load32bitU(_MF_WSBLOCK, 65128, 4) != 0) {
					Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 35520, 4);
					bool _MF_done = false;
					if (_MF_WSBLOCK[40269] != 0) {
						byte[] _MF_cobData = _MF_LCDATA.aqd;
						int _MF_cobOff = _MF_LCDATA.aqe;
						// If the byte 64912 places before 40292 has its top bit set, the
						// destination becomes 40292 minus 64912 minus 40248, and the remaining
						// checks are skipped.
						_MF_inst = (int)((Comp5.Load32bitU(_MF_WSBLOCK, 40292, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)) + 1) - 1;
						if (_MF_cobData[_MF_cobOff + _MF_inst] >= 128) {
							Buffer.BlockCopy(_MF_WSBLOCK, 40292, _MF_WSBLOCK, 40288, 4);
							Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), _MF_WSBLOCK, 40288);
							Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4)), _MF_WSBLOCK, 40288);
							_MF_done = true;
						}
					}
					// Otherwise, when the position is past 64920 and the byte before it has its
					// top bit set, 490 clears that bit and nothing further is adjusted.
					if (!_MF_done && _MF_WSBLOCK[40269] != 0 && Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 64920, 4)) {
						byte[] _MF_cobData6 = _MF_LCDATA.aqd;
						int _MF_cobOff6 = _MF_LCDATA.aqe;
						_MF_inst = (int)((Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)) + 1) - 1;
						if (_MF_cobData6[_MF_cobOff6 + _MF_inst] >= 128) {
							_MF_PERFORM_802794_490(ref _MF_LCDATA);
							_MF_done = true;
						}
					}
					// With 40268 set, two bytes at each position are compared. If the first byte
					// at 40288 is smaller than the one at 40292, both positions advance by 40256,
					// and 40288 also moves by their difference.
					if (!_MF_done && _MF_WSBLOCK[40268] != 0) {
						byte[] _MF_cobData12 = _MF_LCDATA.aqd;
						int _MF_cobOff12 = _MF_LCDATA.aqe;
						_MF_inst = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1) - 1;
						Buffer.BlockCopy(_MF_cobData12, _MF_cobOff12 + _MF_inst, _MF_WSBLOCK, 35298, 2);
						byte[] _MF_cobData14 = _MF_LCDATA.aqd;
						int _MF_cobOff14 = _MF_LCDATA.aqe;
						_MF_inst = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40292, 4) + 1) - 1;
						Buffer.BlockCopy(_MF_cobData14, _MF_cobOff14 + _MF_inst, _MF_WSBLOCK, 35300, 2);
						if (_MF_WSBLOCK[35298] < _MF_WSBLOCK[35300]) {
							Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40292, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 40256, 4)), _MF_WSBLOCK, 40292);
							Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 40256, 4)), _MF_WSBLOCK, 40288);
							// Example: 35298 = 3, 35300 = 5, 40256 = 2, 40288 = 100 and 40292 =
							// 140 give 40292 = 142 and 40288 = 100 + 2 + 5 - 3 = 104.
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + _MF_WSBLOCK[35300], _MF_WSBLOCK, 40288);
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) - _MF_WSBLOCK[35298], _MF_WSBLOCK, 40288);
							if (_MF_WSBLOCK[40267] != 0) {
								_MF_WSBLOCK[35304] = 1;
								// The fill count is whatever 35300 plus 35299 exceeds 40212 by.
								// For example, 40212 = 20, 35300 = 15 and 35299 = 8 leave 35524 =
								// 3.
								if ((int)_MF_WSBLOCK[35300] > Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4) - (int)_MF_WSBLOCK[35299]) {
									Comp5.Store32bit(_MF_WSBLOCK[35300] + _MF_WSBLOCK[35299] - (int)Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4), _MF_WSBLOCK, 35524);
								}
							}
						}
					}
				}
			}
			// A source position below the destination is not moved. Instead 64362 is set to 15,
			// 365 runs and the status takes literal 2881.
			if (Comp5.Load32bitU(_MF_WSBLOCK, 40292, 4) < Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4)) {
				_MF_WSBLOCK[64362] = 15;
				_MF_PERFORM_802794_365(ref _MF_LCDATA);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2881, 2);
			}
			else {
				Buffer.BlockCopy(_MF_WSBLOCK, 65120, _MF_WSBLOCK, 35396, 4);
				// The length to move is the end mark minus the source. For example, 65120 = 600
				// and 40292 = 142 move 458 bytes.
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 40292, 4)), _MF_WSBLOCK, 35396);
				int _MF_cobLen3;
				bool _MF_moved = false;
				if (Comp5.Load32bitU(_MF_WSBLOCK, 40292, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4)) {
					long _MF_tmp36 = (long)Comp5.Load32bitU(_MF_WSBLOCK, 40292, 4) - (long)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4);
					long _MF_tmp35 = Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4);
					// When the source lies above the destination and the gap is smaller than the
					// length, the two ranges overlap. The bytes then go through aqh in two copies,
					// and aqh is regrown to at least the larger of the length and 64784 when too
					// short.
					if (_MF_tmp35 < 0 || _MF_tmp36 < _MF_tmp35) {
						// The spare buffer (aqh) holds at most a node; nothing else sets it.
						if (_MF_LCDATA.aqh == null || _MF_LCDATA.aqh.Length < _MF_tmp35) {
							_MF_LCDATA.aqh = new byte[Math.Max(_MF_tmp35, Comp5.Load32bitU(_MF_WSBLOCK, 64784, 4))];
							_MF_LCDATA.aqi = 0;
						}
						byte[] _MF_cobData20 = _MF_LCDATA.aqd;
						int _MF_cobOff17 = _MF_LCDATA.aqe;
						_MF_inst = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40292, 4) + 1) - 1;
						int _MF_cobOffD = _MF_cobOff17 + _MF_inst;
						byte[] _MF_cobData22 = _MF_LCDATA.aqh;
						int _MF_cobOff18 = _MF_LCDATA.aqi;
						_MF_cobLen3 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4);
						Buffer.BlockCopy(_MF_cobData20, _MF_cobOffD, _MF_cobData22, _MF_cobOff18, _MF_cobLen3);
						byte[] _MF_cobData23 = _MF_LCDATA.aqh;
						int _MF_cobOff19 = _MF_LCDATA.aqi;
						byte[] _MF_cobData24 = _MF_LCDATA.aqd;
						int _MF_cobOff20 = _MF_LCDATA.aqe;
						_MF_inst = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1) - 1;
						int _MF_cobOffD18 = _MF_cobOff20 + _MF_inst;
						_MF_cobLen3 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4);
						Buffer.BlockCopy(_MF_cobData23, _MF_cobOff19, _MF_cobData24, _MF_cobOffD18, _MF_cobLen3);
						_MF_moved = true;
					}
				}
				// Every case not handled through aqh, including a destination above the source, is
				// one direct copy inside aqd.
				if (!_MF_moved) {
					byte[] _MF_cobData25 = _MF_LCDATA.aqd;
					int _MF_cobOff23 = _MF_LCDATA.aqe;
					_MF_inst = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40292, 4) + 1) - 1;
					int _MF_cobOffD19 = _MF_cobOff23 + _MF_inst;
					byte[] _MF_cobData26 = _MF_LCDATA.aqd;
					int _MF_cobOff24 = _MF_LCDATA.aqe;
					_MF_inst = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1) - 1;
					int _MF_cobOffD20 = _MF_cobOff24 + _MF_inst;
					_MF_cobLen3 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4);
					Buffer.BlockCopy(_MF_cobData25, _MF_cobOffD19, _MF_cobData26, _MF_cobOffD20, _MF_cobLen3);
				}
				// The end mark moves by the destination minus the source. In the example it goes
				// from 600 to 600 + 104 - 142 = 562.
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 65120, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4)), _MF_WSBLOCK, 65120);
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 65120, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 40292, 4)), _MF_WSBLOCK, 65120);
				if (_MF_WSBLOCK[35304] != 0) {
					byte[] _MF_cobData27 = _MF_LCDATA.aqd;
					int _MF_cobOff25 = _MF_LCDATA.aqe;
					// The second byte read at 40292 is written one byte past the original
					// position. Then 35524 fill bytes follow from two bytes past it, as spaces or
					// zeros by 40266.
					_MF_inst = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 35520, 4) + 2) - 1;
					_MF_cobData27[_MF_cobOff25 + _MF_inst] = _MF_WSBLOCK[35301];
					if (Comp5.Load32bitU(_MF_WSBLOCK, 35524, 4) != 0) {
						if (_MF_WSBLOCK[40266] == 32) {
							byte[] _MF_cobData28 = _MF_LCDATA.aqd;
							int _MF_cobOff26 = _MF_LCDATA.aqe;
							_MF_inst = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 35520, 4) + 3) - 1;
							_MF_cobLen3 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35524, 4);
							Alphanumeric.InitBlock(_MF_cobData28, _MF_cobOff26 + _MF_inst, (byte)32, _MF_cobLen3);
						}
						else {
							byte[] _MF_cobData29 = _MF_LCDATA.aqd;
							int _MF_cobOff27 = _MF_LCDATA.aqe;
							_MF_inst = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 35520, 4) + 3) - 1;
							_MF_cobLen3 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35524, 4);
							Alphanumeric.InitBlock(_MF_cobData29, _MF_cobOff27 + _MF_inst, (byte)0, _MF_cobLen3);
						}
					}
				}
			}
			// Zeroing from the new end mark clears the bytes left behind when the data shrank.
			_MF_PERFORM_802794_508(ref _MF_LCDATA);
		}

		/// <summary>
		/// 505 followed by 458 runs when 40292 is below the end mark. Otherwise 506 runs if the
		/// position is past 64920, and 507 runs if not.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_504(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WSBLOCK, 40292, 4) < Comp5.Load32bitU(_MF_WSBLOCK, 65120, 4)) {
				_MF_PERFORM_802794_505(ref _MF_LCDATA);
				_MF_PERFORM_802794_458(ref _MF_LCDATA);
			}
			else if (Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 64920, 4)) {
				_MF_PERFORM_802794_506(ref _MF_LCDATA);
			}
			else {
				_MF_PERFORM_802794_507(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// The status is reset to literal 324 and 65096 takes the value at 65044 before 486 and 488
		/// run.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_516(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
			Buffer.BlockCopy(_MF_WSBLOCK, 65044, _MF_WSBLOCK, 65096, 4);
			_MF_PERFORM_802794_486(ref _MF_LCDATA);
			_MF_PERFORM_802794_488(ref _MF_LCDATA);
			// The eight bytes from 65100 are tested as one unsigned value, and 235 and 540 run
			// only when any of them is nonzero.
			if (Comp5.Load64bitU(_MF_WSBLOCK, 65100, 8) != 0) {
				_MF_PERFORM_802794_235(ref _MF_LCDATA);
				_MF_PERFORM_802794_540(ref _MF_LCDATA);
			}
			// The slot for ti in aqp, 4 bytes each at index ti, is saved to 65108 and
			// then replaced by the value in 65096.
			Buffer.BlockCopy(_MF_LCDATA.aqp, _MF_LCDATA.aqq + ((int)(ti + 1) - 1) * 4, _MF_WSBLOCK, 65108, 4);
			Buffer.BlockCopy(_MF_WSBLOCK, 65096, _MF_LCDATA.aqp, _MF_LCDATA.aqq + ((int)(ti + 1) - 1) * 4, 4);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_518(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Entry 65112 is unlinked from apx. Its +16 field takes 65116, and the +12
			// field of 65116 takes 65112, or 65044 takes 65112 when 65116 is zero. The entry at
			// 65040 then takes 65096 at +12, and 65112 is reset to the literal.
			if (Comp5.Load32bitU(_MF_WSBLOCK, 65112, 4) != 0) {
				byte[] _MF_cobData = _MF_LCDATA.apx;
				int _MF_cobOff = _MF_LCDATA.apy;
				// arn and aro are pointed at apx plus an entry offset before each write. After the
				// method they are left on the entry at 65040.
				_MF_LCDATA.arn = _MF_cobData;
				_MF_LCDATA.aro = _MF_cobOff;
				_MF_LCDATA.aro = _MF_LCDATA.aro + (int)Comp5.Load32bitU(_MF_WSBLOCK, 65112, 4);
				Buffer.BlockCopy(_MF_WSBLOCK, 65116, _MF_LCDATA.arn, _MF_LCDATA.aro + 16, 4);
				if (Comp5.Load32bitU(_MF_WSBLOCK, 65116, 4) == 0) {
					Buffer.BlockCopy(_MF_WSBLOCK, 65112, _MF_WSBLOCK, 65044, 4);
				}
				else {
					byte[] _MF_cobData4 = _MF_LCDATA.apx;
					int _MF_cobOff3 = _MF_LCDATA.apy;
					_MF_LCDATA.arn = _MF_cobData4;
					_MF_LCDATA.aro = _MF_cobOff3;
					_MF_LCDATA.aro = _MF_LCDATA.aro + (int)Comp5.Load32bitU(_MF_WSBLOCK, 65116, 4);
					Buffer.BlockCopy(_MF_WSBLOCK, 65112, _MF_LCDATA.arn, _MF_LCDATA.aro + 12, 4);
				}
				byte[] _MF_cobData7 = _MF_LCDATA.apx;
				int _MF_cobOff6 = _MF_LCDATA.apy;
				_MF_LCDATA.arn = _MF_cobData7;
				_MF_LCDATA.aro = _MF_cobOff6;
				_MF_LCDATA.aro = _MF_LCDATA.aro + (int)Comp5.Load32bitU(_MF_WSBLOCK, 65040, 4);
				Buffer.BlockCopy(_MF_WSBLOCK, 65096, _MF_LCDATA.arn, _MF_LCDATA.aro + 12, 4);
				// 65116 must take 65040 before 65040 is overwritten with 65096 two lines later.
				// Reversing the order would store the new value in both.
				Buffer.BlockCopy(_MF_WSBLOCK, 65040, _MF_WSBLOCK, 65116, 4);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 65112, _MF_LITBLOCK, 0, 4);
				Buffer.BlockCopy(_MF_WSBLOCK, 65096, _MF_WSBLOCK, 65040, 4);
			}
		}
	}
}
#pragma warning restore
