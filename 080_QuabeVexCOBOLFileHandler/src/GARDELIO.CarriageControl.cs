/*
 * Routines that work over one shared byte block, _MF_WSBLOCK, at fixed offsets, and over buffer
 * views held in the by-ref _MF_LCDATA: a record at apj/apk and an output area at aqb/aqc. One
 * group picks a single prefix byte into offset 37090 from the two-byte code at 37078 and the count
 * at 37056, using tables of four-byte rows, puts it at the record start and hands the record on.
 * Another group copies record bytes into the output area, whose fill is at 64888 and capacity at
 * 64880, passing it to _843 whenever it fills. A third group emits runs of single control bytes.
 * Status byte 35296 holds 48 while work may go on, and every loop here stops as soon as it
 * changes.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Sets status to 48, or has _323 set it when flag 64971 is on. Only with status 48 does
		/// the record go on, either as a status from literal 2879 when bytes 64556 and 64973
		/// differ, or through _412 and then _800 or _813.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_812(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			if (_MF_WS0[64971] == 0)
			{
				_MF_WS0[35296] = 48;
			}
			else
			{
				Comp5.Store32bit((int)2, _MF_WS0, 37072);
				_MF_PERFORM_802794_323(ref _MF_LCDATA);
			}
			// Runs whatever status the step above left, so _39 is reached even when status is no
			// longer 48.
			if (_MF_WS0[37095] != 0)
			{
				_MF_PERFORM_802794_39(ref _MF_LCDATA);
			}
			if (_MF_WS0[35296] == 48)
			{
				if (_MF_WS0[65152] == 0)
				{
					_MF_PERFORM_802794_722(ref _MF_LCDATA);
				}
				// On a mismatch, the four bytes at 64804 are saved to 37396 before the status is
				// replaced, and nothing further is written.
				if (_MF_WS0[64556] != _MF_WS0[64973])
				{
					System.Buffer.BlockCopy(_MF_WS0, 64804, _MF_WS0, 37396, 4);
					Alphanumeric.CopyBlock(_MF_WS0, 35296, _MF_LITBLOCK, 2879, 2);
				}
				else
				{
					System.Buffer.BlockCopy(_MF_WS0, 64680, _MF_WS0, 35320, 8);
					_MF_PERFORM_802794_412(ref _MF_LCDATA);
					// Counts the record at 37376 only when this pass shifted the record back for a
					// prefix byte (35733) and flag 64981 is clear.
					if (_MF_WS0[35733] != 0 && _MF_WS0[64981] == 0)
					{
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 37376, 4) + 1, _MF_WS0, 37376);
					}
					// Counters 64792 and 64796 are raised only for the duration of _800 and
					// lowered after it, so their values are unchanged once this returns.
					if ((_MF_WS0[37445] & 128) != 0)
					{
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 64792, 4) + 1, _MF_WS0, 64792);
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 64796, 4) + 1, _MF_WS0, 64796);
						_MF_PERFORM_802794_800(ref _MF_LCDATA);
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 64792, 4) - 1, _MF_WS0, 64792);
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 64796, 4) - 1, _MF_WS0, 64796);
					}
					else
					{
						_MF_PERFORM_802794_813(ref _MF_LCDATA);
					}
				}
			}
		}
		/// <summary>
		/// Puts the prefix byte into the first byte of the current record view, then hands the
		/// record on through _812.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_807(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			System.Buffer.BlockCopy(_MF_WS0, 37090, _MF_LCDATA.apj, _MF_LCDATA.apk, 1);
			_MF_PERFORM_802794_812(ref _MF_LCDATA);
		}
		/// <summary>
		/// Rebinds the record view to the 64-bit pointer at 37328, so every later apj/apk access
		/// follows any change to that pointer.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_544(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			Reference pointerRef = Reference.GetReference((long)Comp5.Load64bitU(_MF_WS0, 37328, 8), (int)0, (IObjectControl)this);
			_MF_LCDATA.apj = pointerRef.Bytes;
			_MF_LCDATA.apk = pointerRef.Index;
		}
		[SpecialName]
		private void _MF_PERFORM_802794_803(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			// Bit 16 of byte 64584 decides whether the prefix gets a byte of its own. When it is
			// set, the pointer moves back by one and the length at 37388 grows by one, so the
			// prefix lands just before the record data instead of over it.
			_MF_WS0[35733] = (byte)(_MF_WS0[64584] & 16);
			if (_MF_WS0[35733] != 0)
			{
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 37388, 4) + 1, _MF_WS0, 37388);
				Reference.ChangePointer64Address(_MF_WS0, 37328, unchecked((long)(-(1))), (int)0, (IObjectControl)this);
				_MF_PERFORM_802794_544(ref _MF_LCDATA);
			}
			_MF_PERFORM_802794_777(ref _MF_LCDATA);
			if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0, 37078, _MF_LITBLOCK, 233, 2) == 0)
			{
				// Takes at most 3 from the count into 35548 and leaves the rest at 37056, so a
				// count of 5 gives a chunk of 3 and a remainder of 2.
				if (Comp5.Load32bitU(_MF_WS0, 37056, 4) > 3)
				{
					_MF_WS0[35548] = (byte)3;
				}
				else
				{
					_MF_WS0[35548] = (byte)Comp5.Load32bitU(_MF_WS0, 37056, 4);
				}
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 37056, 4) - _MF_WS0[35548], _MF_WS0, 37056);
				// Tables are rows of four bytes, with byte 35549 as a 1-based column. Here the row
				// is the chunk size counted from base 28960, so a chunk of 3 with column 2 reads
				// offset 28960+12+1.
				_MF_WS0[37090] = _MF_WS0[28960 + ((_MF_WS0[35548] + 1) - 1) * 4 + (_MF_WS0[35549] - 1)];
				_MF_PERFORM_802794_807(ref _MF_LCDATA);
				if (Comp5.Load32bitU(_MF_WS0, 37056, 4) > 0)
				{
					_MF_PERFORM_802794_808(ref _MF_LCDATA);
					if (Comp5.Load32bitU(_MF_WS0, 37056, 4) > 0)
					{
						// A remainder still left after _808 picks a second byte from base 28944,
						// indexed by the remainder, and that byte goes to _809 instead of through
						// _807.
						_MF_WS0[37090] = _MF_WS0[28944 + (((int)Comp5.Load32bitU(_MF_WS0, 37056, 4) + 1) - 1) * 4 + (_MF_WS0[35549] - 1)];
						System.Buffer.BlockCopy(_MF_WS0, 37090, _MF_LCDATA.apj, _MF_LCDATA.apk, 1);
						_MF_PERFORM_802794_809(ref _MF_LCDATA);
					}
				}
			}
			else
			{
				// The count becomes the row, plus one, from base 28944, so a count of 2 reads row
				// 3, at offset 28944+8. _777 runs between setting the row and reading the table,
				// so the column may have changed by then.
				if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0, 37078, _MF_LITBLOCK, 3120, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_WS0, 37078, _MF_LITBLOCK, 231, 2) == 0)
				{
					_MF_PERFORM_802794_808(ref _MF_LCDATA);
					_MF_WS0[35548] = (byte)Comp5.Load32bitU(_MF_WS0, 37056, 4);
					_MF_WS0[35548] = (byte)(_MF_WS0[35548] + 1);
					_MF_PERFORM_802794_777(ref _MF_LCDATA);
					// When byte 64579 is 2, the table byte goes out through _809, and the byte
					// written as the prefix is then 1.
					_MF_WS0[37090] = _MF_WS0[28944 + (_MF_WS0[35548] - 1) * 4 + (_MF_WS0[35549] - 1)];
					if (_MF_WS0[64579] == 2)
					{
						_MF_PERFORM_802794_809(ref _MF_LCDATA);
						_MF_WS0[37090] = 1;
					}
				}
				else
				{
					// The byte chosen here depends only on byte 64578 being 1 together with field
					// mi being 1.
					if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0, 37078, _MF_LITBLOCK, 3122, 2) == 0)
					{
						if (_MF_WS0[64578] == 1 && 1 == mi)
						{
							_MF_WS0[37090] = 105;
						}
						else
						{
							_MF_WS0[37090] = 137;
						}
					}
					else
					{
						// When byte 64579 is 2 the choice goes through _809 and is replaced by 1.
						// Otherwise bit 16 of byte 32 in the apf/apg record, and then byte 64578,
						// choose among four fixed values.
						if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0, 37078, _MF_LITBLOCK, 235, 2) == 0)
						{
							if (_MF_WS0[64579] == 2)
							{
								if (_MF_WS0[64578] == 1 && 1 == mi)
								{
									_MF_WS0[37090] = 187;
								}
								else
								{
									_MF_WS0[37090] = 139;
								}
								_MF_PERFORM_802794_809(ref _MF_LCDATA);
								_MF_WS0[37090] = 1;
							}
							else if ((_MF_LCDATA.apf[_MF_LCDATA.apg + 32] & 16) != 0)
							{
								if (_MF_WS0[64578] == 1)
								{
									Alphanumeric.InitBlock(_MF_WS0, 37090, (byte)32, 1);
								}
								else
								{
									_MF_WS0[37090] = 64;
								}
							}
							else if (_MF_WS0[64578] == 1)
							{
								_MF_WS0[37090] = 49;
							}
							else
							{
								_MF_WS0[37090] = 241;
							}
						}
						else
						{
							if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0, 37078, _MF_LITBLOCK, 237, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_WS0, 37078, _MF_LITBLOCK, 239, 2) == 0)
							{
								// Only counts 1 to 12 and 16 to 17 have table rows. Counts 31 and
								// 28 map to fixed bytes, and every other count sets a failing
								// status from literal 2901.
								if (Comp5.Load32bitU(_MF_WS0, 37056, 4) >= 1 && Comp5.Load32bitU(_MF_WS0, 37056, 4) <= 12 || Comp5.Load32bitU(_MF_WS0, 37056, 4) >= 16 && Comp5.Load32bitU(_MF_WS0, 37056, 4) <= 17)
								{
									_MF_WS0[37090] = _MF_WS0[28976 + ((int)Comp5.Load32bitU(_MF_WS0, 37056, 4) - 1) * 4 + (_MF_WS0[35549] - 1)];
									if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0, 37078, _MF_LITBLOCK, 237, 2) == 0)
									{
										// For code 237, the byte from base 29048 replaces the byte
										// read from 28976, so only the 29048 table counts for that
										// code.
										_MF_WS0[37090] = _MF_WS0[29048 + ((int)Comp5.Load32bitU(_MF_WS0, 37056, 4) - 1) * 4 + (_MF_WS0[35549] - 1)];
									}
									else
									{
										// Code 239 runs _777 and reads the table again, and only
										// counts below 16 go through _809 when byte 64579 is 2.
										_MF_PERFORM_802794_777(ref _MF_LCDATA);
										_MF_WS0[37090] = _MF_WS0[28976 + ((int)Comp5.Load32bitU(_MF_WS0, 37056, 4) - 1) * 4 + (_MF_WS0[35549] - 1)];
										if (_MF_WS0[64579] == 2 && Comp5.Load32bitU(_MF_WS0, 37056, 4) < 16)
										{
											_MF_PERFORM_802794_809(ref _MF_LCDATA);
											_MF_WS0[37090] = 1;
										}
									}
								}
								else if (Comp5.Load32bitU(_MF_WS0, 37056, 4) == 31)
								{
									_MF_WS0[37090] = 90;
								}
								else if (Comp5.Load32bitU(_MF_WS0, 37056, 4) == 28)
								{
									_MF_WS0[37090] = 1;
								}
								else
								{
									Alphanumeric.CopyBlock(_MF_WS0, 35296, _MF_LITBLOCK, 2901, 2);
								}
							}
							else
							{
								// Any code not matched above fails with the status from literal
								// 2901.
								Alphanumeric.CopyBlock(_MF_WS0, 35296, _MF_LITBLOCK, 2901, 2);
							}
						}
					}
				}
			}
			// Undoes the one-byte pointer shift from the start of this method. The record view
			// still points one byte earlier until _544 runs again.
			if (_MF_WS0[35733] != 0)
			{
				Reference.ChangePointer64Address(_MF_WS0, 37328, (long)(1), (int)0, (IObjectControl)this);
			}
			// Code 233 already wrote its byte through _807 inside its branch, so the byte is
			// written here only for the other codes, and only with status 48.
			if (_MF_WS0[35296] == 48 && Alphanumeric.CompareAlphaToAlpha(_MF_WS0, 37078, _MF_LITBLOCK, 233, 2) != 0)
			{
				_MF_PERFORM_802794_807(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Scans a run of bytes equal to 32 that starts after offset 35504 and must stay below
		/// limit 35488. If the run reaches the limit, the bytes before it are flushed, one byte 9
		/// is emitted in place of the run, and the run is marked as consumed.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_841(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			_MF_PERFORM_802794_842(ref _MF_LCDATA);
			if (Comp5.Load32bitU(_MF_WS0, 35488, 4) < Comp5.Load32bitU(_MF_WS0, 35508, 4))
			{
				System.Buffer.BlockCopy(_MF_WS0, 35504, _MF_WS0, 35480, 4);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 35504, 4) + 1, _MF_WS0, 35504);
				if (Comp5.Load32bitU(_MF_WS0, 35504, 4) != Comp5.Load32bitU(_MF_WS0, 35488, 4))
				{
					while (true)
					{
						// Offsets at 35504 are 0-based into the record view, since the +1 and -1
						// cancel.
						if (_MF_LCDATA.apj[_MF_LCDATA.apk + ((int)((Comp5.Load32bitU(_MF_WS0, 35504, 4) + 1) - 1)) + 0] != 32)
						{
							break;
						}
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 35504, 4) + 1, _MF_WS0, 35504);
						// On reaching the limit, 35504 goes back to the saved start so that _840
						// flushes only the bytes before the run.
						if (Comp5.Load32bitU(_MF_WS0, 35504, 4) == Comp5.Load32bitU(_MF_WS0, 35488, 4))
						{
							System.Buffer.BlockCopy(_MF_WS0, 35480, _MF_WS0, 35504, 4);
							_MF_PERFORM_802794_840(ref _MF_LCDATA);
							if (_MF_WS0[35296] == 48)
							{
								System.Buffer.BlockCopy(_MF_WS0, 35488, _MF_WS0, 35504, 4);
								System.Buffer.BlockCopy(_MF_WS0, 35504, _MF_WS0, 35492, 4);
								_MF_WS0[35561] = 9;
								_MF_PERFORM_802794_798(ref _MF_LCDATA);
							}
							break;
						}
					}
				}
				// Steps back by one because the caller's loop adds one. In the run case the next
				// byte looked at is 35488, and otherwise it is the first byte that is not 32.
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 35504, 4) - 1, _MF_WS0, 35504);
			}
		}
		/// <summary>
		/// Walks the record from offset 35504 up to length 35508, keeping bytes from 35492 to 35504
		/// pending until _840 copies them out. Bit 4 of byte 37440 turns on compression of runs of
		/// 32, and bit 2 turns on escaping of bytes below 32.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_795(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_WS0, 35504, _MF_LITBLOCK, 0, 4);
			_MF_WS0[35734] = (byte)(_MF_WS0[37440] & 4);
			_MF_WS0[35735] = (byte)(_MF_WS0[37440] & 2);
			while (true)
			{
				if (Comp5.Load32bitU(_MF_WS0, 35504, 4) >= Comp5.Load32bitU(_MF_WS0, 35508, 4))
				{
					_MF_PERFORM_802794_840(ref _MF_LCDATA);
					break;
				}
				// Bytes above 32 only advance the position, so they stay pending.
				if (_MF_LCDATA.apj[_MF_LCDATA.apk + ((int)((Comp5.Load32bitU(_MF_WS0, 35504, 4) + 1) - 1)) + 0] <= 32)
				{
					if (_MF_LCDATA.apj[_MF_LCDATA.apk + ((int)((Comp5.Load32bitU(_MF_WS0, 35504, 4) + 1) - 1)) + 0] == 32)
					{
						if (_MF_WS0[35734] != 0)
						{
							_MF_PERFORM_802794_841(ref _MF_LCDATA);
						}
					}
					else
					{
						// A byte below 32 flushes the pending bytes and emits a 0 ahead of itself.
						// The byte stays pending and goes out with the next flush, which only
						// happens when byte 64969 is 0, or is 1 with bit 128 of byte 37445 set.
						if (_MF_WS0[35735] != 0 && (_MF_WS0[64969] == 0 || _MF_WS0[64969] == 1 && (_MF_WS0[37445] & 128) != 0))
						{
							_MF_PERFORM_802794_840(ref _MF_LCDATA);
							if (_MF_WS0[35296] == 48)
							{
								_MF_WS0[35561] = 0;
								_MF_PERFORM_802794_798(ref _MF_LCDATA);
							}
						}
					}
				}
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 35504, 4) + 1, _MF_WS0, 35504);
				if (_MF_WS0[35296] != 48)
				{
					break;
				}
			}
		}
		/// <summary>
		/// Copies the pending span from offset 35492 up to 35504 into the output area and adds its
		/// length to the total at 35396. With flag 35303 clear, the length is counted and 35492
		/// advances, but nothing is copied.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_840(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			System.Buffer.BlockCopy(_MF_WS0, 35504, _MF_WS0, 35520, 4);
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WS0, 35520, 4) - Comp5.Load32bitU(_MF_WS0, 35492, 4)), _MF_WS0, 35520);
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WS0, 35396, 4) + Comp5.Load32bitU(_MF_WS0, 35520, 4)), _MF_WS0, 35396);
			if (_MF_WS0[35303] == 0 || Comp5.Load32bitU(_MF_WS0, 35520, 4) == 0)
			{
				System.Buffer.BlockCopy(_MF_WS0, 35504, _MF_WS0, 35492, 4);
			}
			else
			{
				while (true)
				{
					_MF_WS0[64976] = 1;
					// When the span fits, it is copied whole. Otherwise only the free room is
					// copied, for example 10 of 25 bytes when 90 of 100 are used, and _843 is
					// called before the remaining 15 are retried.
					if ((ulong)((long)Comp5.Load32bitU(_MF_WS0, 64888, 4) + (long)Comp5.Load32bitU(_MF_WS0, 35520, 4)) <= (ulong)Comp5.Load32bitU(_MF_WS0, 64880, 4))
					{
						Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk + ((int)(Comp5.Load32bitU(_MF_WS0, 35492, 4) + 1) - 1) + 0, _MF_LCDATA.aqb, _MF_LCDATA.aqc + ((int)(Comp5.Load32bitU(_MF_WS0, 64888, 4) + 1) - 1) + 0, (int)((int)Comp5.Load32bitU(_MF_WS0, 35520, 4)));
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WS0, 64888, 4) + Comp5.Load32bitU(_MF_WS0, 35520, 4)), _MF_WS0, 64888);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WS0, 35492, 4) + Comp5.Load32bitU(_MF_WS0, 35520, 4)), _MF_WS0, 35492);
						break;
					}
					System.Buffer.BlockCopy(_MF_WS0, 64880, _MF_WS0, 35484, 4);
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WS0, 35484, 4) - Comp5.Load32bitU(_MF_WS0, 64888, 4)), _MF_WS0, 35484);
					Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk + ((int)(Comp5.Load32bitU(_MF_WS0, 35492, 4) + 1) - 1) + 0, _MF_LCDATA.aqb, _MF_LCDATA.aqc + ((int)(Comp5.Load32bitU(_MF_WS0, 64888, 4) + 1) - 1) + 0, (int)((int)Comp5.Load32bitU(_MF_WS0, 35484, 4)));
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WS0, 35520, 4) - Comp5.Load32bitU(_MF_WS0, 35484, 4)), _MF_WS0, 35520);
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WS0, 35492, 4) + Comp5.Load32bitU(_MF_WS0, 35484, 4)), _MF_WS0, 35492);
					System.Buffer.BlockCopy(_MF_WS0, 64880, _MF_WS0, 64892, 4);
					_MF_PERFORM_802794_843(ref _MF_LCDATA);
					if (_MF_WS0[35296] != 48)
					{
						break;
					}
				}
			}
		}
		/// <summary>
		/// With status 48, writes out the whole record. With bits 2 and 4 of byte 37440 both clear,
		/// it goes in one flush. Otherwise it goes through the scanning loop in _795, and
		/// afterwards 37388 takes the record length.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_797(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			if (_MF_WS0[35296] == 48)
			{
				System.Buffer.BlockCopy(_MF_WS0, 35320, _MF_WS0, 37296, 8);
				if ((_MF_WS0[37440] & 6) == 0)
				{
					System.Buffer.BlockCopy(_MF_WS0, 35508, _MF_WS0, 35504, 4);
					_MF_PERFORM_802794_840(ref _MF_LCDATA);
				}
				else
				{
					Alphanumeric.CopyBlock(_MF_WS0, 35496, _MF_LITBLOCK, 0, 4);
					_MF_PERFORM_802794_795(ref _MF_LCDATA);
				}
				System.Buffer.BlockCopy(_MF_WS0, 35508, _MF_WS0, 37388, 4);
			}
		}
		/// <summary>
		/// Moves to a target taken from the byte table at 34368 when the count is between 1 and
		/// byte 34365, and to 1 otherwise. A target at or below the current value at 64528 first
		/// emits 12 and resets 64528 to 1. For example, a current value of 5 and a target of 3 give
		/// 12 followed by two line bytes, and a target of 8 gives three line bytes. In both cases
		/// 64528 ends at the target.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_839(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WS0, 37056, 4) >= 1 && Comp5.Load32bitU(_MF_WS0, 37056, 4) <= _MF_WS0[34365])
			{
				Comp5.Store32bit((int)_MF_WS0[34368 + ((int)Comp5.Load32bitU(_MF_WS0, 37056, 4) - 1)], _MF_WS0, 37056);
			}
			else
			{
				Comp5.Store32bit((int)1, _MF_WS0, 37056);
			}
			if (Comp5.Load32bitU(_MF_WS0, 37056, 4) <= Comp5.Load32bitU(_MF_WS0, 64528, 4))
			{
				_MF_PERFORM_802794_837(ref _MF_LCDATA);
			}
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WS0, 37056, 4) - Comp5.Load32bitU(_MF_WS0, 64528, 4)), _MF_WS0, 37056);
			_MF_PERFORM_802794_836(ref _MF_LCDATA);
		}
		/// <summary>
		/// Emits byte 11 and resets the counter at 64528 to 1.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_838(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			_MF_WS0[35561] = 11;
			_MF_PERFORM_802794_798(ref _MF_LCDATA);
			Comp5.Store32bit((int)1, _MF_WS0, 64528);
		}
		/// <summary>
		/// Emits byte 12 and resets the counter at 64528 to 1.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_837(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			_MF_WS0[35561] = 12;
			_MF_PERFORM_802794_798(ref _MF_LCDATA);
			Comp5.Store32bit((int)1, _MF_WS0, 64528);
		}
		/// <summary>
		/// Emits the byte from 64961 once for each unit of the count at 37056 and adds the count to
		/// 64528. A count of 0 emits nothing, and the count is left at 0.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_836(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			_MF_WS0[35561] = _MF_WS0[64961];
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WS0, 64528, 4) + Comp5.Load32bitU(_MF_WS0, 37056, 4)), _MF_WS0, 64528);
			while (true)
			{
				if (Comp5.Load32bitU(_MF_WS0, 37056, 4) == 0)
				{
					break;
				}
				_MF_PERFORM_802794_798(ref _MF_LCDATA);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 37056, 4) - 1, _MF_WS0, 37056);
			}
		}
		/// <summary>
		/// Chooses the action from the byte at 37090. The 64961 match is checked first, so it takes
		/// precedence if 64961 equals 12, 11 or 255. Any other value does nothing.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_835(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			if (_MF_WS0[37090] == _MF_WS0[64961])
			{
				_MF_PERFORM_802794_836(ref _MF_LCDATA);
			}
			else
			{
				if (_MF_WS0[37090] == 12)
				{
					_MF_PERFORM_802794_837(ref _MF_LCDATA);
				}
				else
				{
					if (_MF_WS0[37090] == 11)
					{
						_MF_PERFORM_802794_838(ref _MF_LCDATA);
					}
					else
					{
						if (_MF_WS0[37090] == 255)
						{
							_MF_PERFORM_802794_839(ref _MF_LCDATA);
						}
					}
				}
			}
		}
		/// <summary>
		/// Appends the byte at 35561 to the output area, handing a full area to _843 first. When
		/// flag 35303 is clear, nothing is written.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_798(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WS0 = _MF_WSBLOCK;
			if (_MF_WS0[35303] != 0)
			{
				if (Comp5.Load32bitU(_MF_WS0, 64888, 4) == Comp5.Load32bitU(_MF_WS0, 64880, 4))
				{
					System.Buffer.BlockCopy(_MF_WS0, 64880, _MF_WS0, 64892, 4);
					_MF_PERFORM_802794_843(ref _MF_LCDATA);
				}
				System.Buffer.BlockCopy(_MF_WS0, 35561, _MF_LCDATA.aqb, _MF_LCDATA.aqc + ((int)(Comp5.Load32bitU(_MF_WS0, 64888, 4) + 1) - 1) + 0, 1);
				_MF_WS0[64976] = 1;
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 64888, 4) + 1, _MF_WS0, 64888);
			}
			// The total at 35396 grows by one on every call, whether or not a byte was written.
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0, 35396, 4) + 1, _MF_WS0, 35396);
		}
	}
}
