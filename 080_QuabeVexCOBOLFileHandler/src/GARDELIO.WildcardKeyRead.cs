/*
 * Implements record operations on the shared byte block _MF_WSBLOCK, whose fields sit at fixed
 * offsets that every called method also reads and writes; the byte at 35296 holds the status, and
 * most steps go on only while it is 48. _MF_PERFORM_802794_4 dispatches on the operation byte at
 * 37081. Opcodes 4 and 7 first position the record through 710 and then continue in 714 or 711,
 * which can also call TLOGSKIP or TLOGDLTE on a GARDELIO instance loaded on first use. 308 runs a
 * read loop around 310, which moves to the next record and, in one mode, checks the key against a
 * pattern with gap bytes using 317 and 319. The fields sc, wn and uy carry values between these
 * methods; sc, set by 308 from the pattern length, is read by 319.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : IObjectControl
	{
		/// <summary>
		/// Saves the record position at 35320 into 37296 first, which is the copy 710 restores when
		/// 37455 is set. With 64540 set and 64541 equal to 1 it calls TLOGDLTE and writes back what
		/// that call returns by ref; with 64540 clear it runs 712 and then adjusts the state byte
		/// 64549.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_711(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// mF_WSBLOCK is only a local alias of the _MF_WSBLOCK array, so every write below
			// changes the block the called methods read.
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			Buffer.BlockCopy(mF_WSBLOCK, 35320, mF_WSBLOCK, 37296, 8);
			// A non-zero 64971 picks one of two preparatory steps: 394 only when both 64971 and
			// 64540 are 1, and 395 for any other non-zero value.
			if (mF_WSBLOCK[64971] != 0)
			{
				if (mF_WSBLOCK[64971] == 1 && mF_WSBLOCK[64540] == 1)
				{
					_MF_PERFORM_802794_394(ref _MF_LCDATA);
				}
				else
				{
					_MF_PERFORM_802794_395(ref _MF_LCDATA);
				}
			}
			// Everything below runs only while the status byte still holds 48, so a failing 394 or
			// 395 ends the method here.
			if (mF_WSBLOCK[35296] != 48)
			{
				return;
			}
			if (mF_WSBLOCK[64540] != 0)
			{
				_MF_PERFORM_802794_400(ref _MF_LCDATA);
				if (mF_WSBLOCK[64541] == 1 && mF_WSBLOCK[37081] != byte.MaxValue && 0 == se)
				{
					// The four bytes at 35484 are reset from the literal at offset 0 before they
					// are read into keyNumber, so the call gets that literal's value, not the
					// earlier key number.
					Alphanumeric.CopyBlock(mF_WSBLOCK, 35484, _MF_LITBLOCK, 0, 4);
					// The instance is loaded once through Control.Load and kept in _MF_CIPTR_46
					// for later calls.
					GARDELIO logger = (GARDELIO)(_MF_CIPTR_46 ?? (_MF_CIPTR_46 = Control.Load(typeof(GARDELIO).TypeHandle, this)));
					uint logHandle = Comp5.Load32bitU(mF_WSBLOCK, 64496, 4);
					uint keyNumber = Comp5.Load32bitU(mF_WSBLOCK, 35484, 4);
					ulong recordPosition = Comp5.Load64bitU(mF_WSBLOCK, 35320, 8);
					ulong recordLength = Comp5.Load64bitU(mF_WSBLOCK, 37304, 8);
					// Handle, key number, position and length go by ref and are stored back below;
					// the Reference arguments wrap 8 bytes at 30000, 4096 bytes of the caller's
					// area and 14 bytes at 39896.
					int logStatus = logger.TLOGDLTE(ref logHandle, new Reference(mF_WSBLOCK, 30000, 8, -1627389952), new Reference(_MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464), ref keyNumber, ref recordPosition, ref recordLength, new Reference(mF_WSBLOCK, 39896, 14, -1744830464));
					byte[] block = mF_WSBLOCK;
					int shifted = logStatus;
					// The int result is stored big-endian in 15464 to 15467, most significant byte
					// first; for example 258 gives 0, 0, 1, 2.
					block[15467] = (byte)shifted;
					block[15466] = (byte)(shifted >>= 8);
					block[15465] = (byte)(shifted >>= 8);
					block[15464] = (byte)(shifted >> 8);
					Comp5.Store32bit((int)logHandle, mF_WSBLOCK, 64496);
					Comp5.Store32bit((int)keyNumber, mF_WSBLOCK, 35484);
					Comp5.Store64bit((long)recordPosition, mF_WSBLOCK, 35320);
					Comp5.Store64bit((long)recordLength, mF_WSBLOCK, 37304);
					// Only a result whose four bytes differ from the literal at offset 0 changes
					// the status; its low 16 bits go to 35296 and 35297 high byte first, so 258
					// leaves 1 in 35296 and 2 in 35297.
					if (Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) != 0)
					{
						int statusValue = ((((sbyte)mF_WSBLOCK[15464] << 8) + mF_WSBLOCK[15465] << 8) + mF_WSBLOCK[15466] << 8) + mF_WSBLOCK[15467];
						block = mF_WSBLOCK;
						shifted = statusValue;
						block[35297] = (byte)shifted;
						block[35296] = (byte)(shifted >> 8);
					}
				}
			}
			else
			{
				_MF_PERFORM_802794_712(ref _MF_LCDATA);
				// After 712 leaves 48, a state byte between 3 and 9 drops to 2 when the saved
				// position at 64424 equals the current one at 35320.
				if (mF_WSBLOCK[35296] == 48)
				{
					if (Comp5.Load64bitU(mF_WSBLOCK, 64424, 8) == Comp5.Load64bitU(mF_WSBLOCK, 35320, 8) && mF_WSBLOCK[64549] <= 9 && mF_WSBLOCK[64549] >= 3)
					{
						mF_WSBLOCK[64549] = 2;
					}
					// With 37454 set, the current position becomes the saved position at 64424 and
					// the state is forced to 6; opcode 17 sets this flag in _MF_PERFORM_802794_4.
					if (mF_WSBLOCK[37454] != 0)
					{
						Buffer.BlockCopy(mF_WSBLOCK, 35320, mF_WSBLOCK, 64424, 8);
						mF_WSBLOCK[64549] = 6;
					}
				}
			}
		}

		/// <summary>
		/// Handler for opcode 7: positions through 710 and, unless 65152 holds 11, continues with
		/// 711; with 11 the status becomes the literal at 1196 instead.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_687(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			_MF_PERFORM_802794_710(ref _MF_LCDATA);
			if (mF_WSBLOCK[35296] != 48)
			{
				return;
			}
			if (mF_WSBLOCK[65152] == 11)
			{
				Alphanumeric.CopyBlock(mF_WSBLOCK, 35296, _MF_LITBLOCK, 1196, 2);
			}
			else
			{
				_MF_PERFORM_802794_711(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Follows 686's checks: 715 runs when 64540 is set, then either 716 alone (64971 zero) or
		/// 414 followed by 716 and 717 when 414 leaves 48. When 414 fails and 64541 is 1, TLOGSKIP
		/// is called on the instance kept in _MF_CIPTR_47; its result goes to 15464 to 15467 as in
		/// 711, but here the status byte keeps what 414 set.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_714(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			if (mF_WSBLOCK[64540] != 0)
			{
				_MF_PERFORM_802794_715(ref _MF_LCDATA);
			}
			if (mF_WSBLOCK[35296] != 48)
			{
				return;
			}
			if (mF_WSBLOCK[64971] == 0)
			{
				_MF_PERFORM_802794_716(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_802794_414(ref _MF_LCDATA);
				if (mF_WSBLOCK[35296] == 48)
				{
					_MF_PERFORM_802794_716(ref _MF_LCDATA);
					_MF_PERFORM_802794_717(ref _MF_LCDATA);
				}
				else if (mF_WSBLOCK[64541] == 1 && 0 == se)
				{
					GARDELIO logger = (GARDELIO)(_MF_CIPTR_47 ?? (_MF_CIPTR_47 = Control.Load(typeof(GARDELIO).TypeHandle, this)));
					uint logHandle = Comp5.Load32bitU(mF_WSBLOCK, 64496, 4);
					int logStatus = logger.TLOGSKIP(ref logHandle);
					byte[] block = mF_WSBLOCK;
					int shifted = logStatus;
					block[15467] = (byte)shifted;
					block[15466] = (byte)(shifted >>= 8);
					block[15465] = (byte)(shifted >>= 8);
					block[15464] = (byte)(shifted >> 8);
					Comp5.Store32bit((int)logHandle, mF_WSBLOCK, 64496);
				}
			}
			// A zero 64545 sets the state byte to 8; the 37454 step right after can still replace
			// it with 6.
			if (mF_WSBLOCK[64545] == 0)
			{
				mF_WSBLOCK[64549] = 8;
			}
			if (mF_WSBLOCK[37454] != 0)
			{
				Buffer.BlockCopy(mF_WSBLOCK, 35320, mF_WSBLOCK, 64424, 8);
				mF_WSBLOCK[64549] = 6;
			}
		}

		/// <summary>
		/// Positioning step shared by opcodes 4 and 7. After 391, and 323 with 2 stored at 37072
		/// when 64971 is set, it picks the source of the position at 35320: the copy at 37296 when
		/// 37455 is set, a length check ending in 718 when 64545 is set with 37036 not 1 or when
		/// 64558 is set, and otherwise the saved position at 64424 followed by 706. A 48 status at
		/// the end runs 552.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_710(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			_MF_PERFORM_802794_391(ref _MF_LCDATA);
			if (mF_WSBLOCK[35296] == 48 && mF_WSBLOCK[64971] != 0)
			{
				Comp5.Store32bit(2, mF_WSBLOCK, 37072);
				_MF_PERFORM_802794_323(ref _MF_LCDATA);
			}
			// 37095 is tested even when 391 has already failed, so 39 may run on a status other
			// than 48.
			if (mF_WSBLOCK[37095] != 0)
			{
				_MF_PERFORM_802794_39(ref _MF_LCDATA);
			}
			if (mF_WSBLOCK[35296] != 48)
			{
				return;
			}
			if (mF_WSBLOCK[37455] != 0)
			{
				Buffer.BlockCopy(mF_WSBLOCK, 37296, mF_WSBLOCK, 35320, 8);
			}
			else if ((mF_WSBLOCK[64545] != 0 && mF_WSBLOCK[37036] != 1) || mF_WSBLOCK[64558] != 0)
			{
				// A zero length at 37304 gives the status literal at 1196; a length above a
				// non-zero limit at 65144 gives the one at 2883, for example length 600 with limit
				// 512, and a limit of 0 skips that check.
				if (Comp5.Load64bitU(mF_WSBLOCK, 37304, 8) == 0L)
				{
					Alphanumeric.CopyBlock(mF_WSBLOCK, 35296, _MF_LITBLOCK, 1196, 2);
				}
				else if (Comp5.Load64bitU(mF_WSBLOCK, 65144, 8) != 0L && Comp5.Load64bitU(mF_WSBLOCK, 37304, 8) > Comp5.Load64bitU(mF_WSBLOCK, 65144, 8))
				{
					Alphanumeric.CopyBlock(mF_WSBLOCK, 35296, _MF_LITBLOCK, 2883, 2);
				}
				else
				{
					_MF_PERFORM_802794_718(ref _MF_LCDATA);
				}
			}
			else
			{
				Buffer.BlockCopy(mF_WSBLOCK, 64424, mF_WSBLOCK, 35320, 8);
				_MF_PERFORM_802794_706(ref _MF_LCDATA);
			}
			if (mF_WSBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_552(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Handler for opcode 4. When 64542 is set and positioning left 48, 275 runs and, unless
		/// 37174 is 255, a match is found when the 64-bit values at 29992 and 37128 are equal or,
		/// with 64540 clear, the 32-bit values at 37160 and 64496; a match sets 37038 and 37039
		/// and, for 37174 equal to 2, the status literal at 1196, while no match runs 713.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_686(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			_MF_PERFORM_802794_710(ref _MF_LCDATA);
			if (mF_WSBLOCK[64542] != 0 && mF_WSBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_275(ref _MF_LCDATA);
				if (mF_WSBLOCK[37174] != byte.MaxValue)
				{
					if (Comp5.Load64bitU(mF_WSBLOCK, 29992, 8) == Comp5.Load64bitU(mF_WSBLOCK, 37128, 8) || (mF_WSBLOCK[64540] == 0 && Comp5.Load32bitU(mF_WSBLOCK, 37160, 4) == Comp5.Load32bitU(mF_WSBLOCK, 64496, 4)))
					{
						mF_WSBLOCK[37039] = 1;
						mF_WSBLOCK[37038] = 1;
						if (mF_WSBLOCK[37174] == 2)
						{
							Alphanumeric.CopyBlock(mF_WSBLOCK, 35296, _MF_LITBLOCK, 1196, 2);
						}
					}
					else
					{
						_MF_PERFORM_802794_713(ref _MF_LCDATA);
					}
				}
			}
			if (mF_WSBLOCK[35296] != 48)
			{
				return;
			}
			if (mF_WSBLOCK[65152] == 11)
			{
				Alphanumeric.CopyBlock(mF_WSBLOCK, 35296, _MF_LITBLOCK, 1196, 2);
			}
			else
			{
				_MF_PERFORM_802794_714(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Dispatch on the operation byte at 37081. Opcodes 5 and 9 share 683, 11 and 12 share 690,
		/// and 17 runs 6's handler 684 after setting 37454 and 37455, the flags that 710, 711 and
		/// 714 test. Any value without a case goes to 74.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_4(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			switch (mF_WSBLOCK[37081])
			{
			case 5:
			case 9:
				_MF_PERFORM_802794_683(ref _MF_LCDATA);
				break;
			case 6:
				_MF_PERFORM_802794_684(ref _MF_LCDATA);
				break;
			case 3:
				_MF_PERFORM_802794_685(ref _MF_LCDATA);
				break;
			case 4:
				_MF_PERFORM_802794_686(ref _MF_LCDATA);
				break;
			case 7:
				_MF_PERFORM_802794_687(ref _MF_LCDATA);
				break;
			case 10:
				_MF_PERFORM_802794_688(ref _MF_LCDATA);
				break;
			case 17:
				mF_WSBLOCK[37455] = 1;
				mF_WSBLOCK[37454] = 1;
				_MF_PERFORM_802794_684(ref _MF_LCDATA);
				break;
			case 1:
				_MF_PERFORM_802794_689(ref _MF_LCDATA);
				break;
			case 8:
				_MF_PERFORM_802794_62(ref _MF_LCDATA);
				break;
			case 12:
			case 11:
				_MF_PERFORM_802794_690(ref _MF_LCDATA);
				break;
			case 13:
				_MF_PERFORM_802794_691(ref _MF_LCDATA);
				break;
			case 16:
				_MF_PERFORM_802794_692(ref _MF_LCDATA);
				break;
			case 18:
				_MF_PERFORM_802794_639(ref _MF_LCDATA);
				break;
			case 19:
				_MF_PERFORM_802794_640(ref _MF_LCDATA);
				break;
			case 20:
				_MF_PERFORM_802794_635(ref _MF_LCDATA);
				break;
			case 21:
				_MF_PERFORM_802794_637(ref _MF_LCDATA);
				break;
			case 22:
				_MF_PERFORM_802794_693(ref _MF_LCDATA);
				break;
			case 128:
				_MF_PERFORM_802794_694(ref _MF_LCDATA);
				break;
			case 129:
				_MF_PERFORM_802794_695(ref _MF_LCDATA);
				break;
			default:
				_MF_PERFORM_802794_74(ref _MF_LCDATA);
				break;
			}
		}

		/// <summary>
		/// Stores vr as the position in both 35320 and 40304, then runs 320; the rest runs only
		/// when 35298 is not 1 and then ends by clearing 35298.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_318(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			Comp5.Store64bit((long)vr, mF_WSBLOCK, 35320);
			Comp5.Store64bit((long)vr, mF_WSBLOCK, 40304);
			_MF_PERFORM_802794_320(ref _MF_LCDATA);
			if (mF_WSBLOCK[35298] != 1)
			{
				_MF_PERFORM_802794_298(ref _MF_LCDATA);
				if (mF_WSBLOCK[35296] == 48)
				{
					// Needs 40262 set and uu not uint.MaxValue. The key at 44612 is saved to 40520
					// for the length at 40216, a step is taken (302 and 304 for opcode 5, 294
					// otherwise) and 321 runs, then the saved key is copied back.
					if (mF_WSBLOCK[40262] != 0 && uu != uint.MaxValue)
					{
						Buffer.BlockCopy(mF_WSBLOCK, 44612, mF_WSBLOCK, 40520, (int)Comp5.Load32bitU(mF_WSBLOCK, 40216, 4));
						if (mF_WSBLOCK[37081] == 5)
						{
							_MF_PERFORM_802794_302(ref _MF_LCDATA);
							if (mF_WSBLOCK[35296] == 0)
							{
								_MF_PERFORM_802794_304(ref _MF_LCDATA);
							}
						}
						else
						{
							_MF_PERFORM_802794_294(ref _MF_LCDATA);
						}
						_MF_PERFORM_802794_321(ref _MF_LCDATA);
						Buffer.BlockCopy(mF_WSBLOCK, 40520, mF_WSBLOCK, 44612, (int)Comp5.Load32bitU(mF_WSBLOCK, 40216, 4));
						// The look-ahead moved the place in the index past this record: the next
						// read searches again from its key (310), so the next duplicate is not skipped.
						mF_WSBLOCK[64550] = byte.MaxValue;
						_MF_PERFORM_802794_157(ref _MF_LCDATA);
					}
				}
				else
				{
					// Any status other than 48 from 298 also sets the 255 marker in 64550.
					mF_WSBLOCK[64550] = byte.MaxValue;
				}
				mF_WSBLOCK[35298] = 0;
			}
		}

		/// <summary>
		/// Matches the key at 44612, of the length at 40212, against the pattern at 30264 of length
		/// sc, where a byte equal to the one at 30256 is a gap. wn becomes 0 when a segment or,
		/// without gaps, the whole pattern fails, and 1 when every segment is found; 2 is used only
		/// during the scan, and with no gap and an equal key wn keeps its previous value. Example
		/// with G as gap byte: pattern ABGCD, sc 5, against key ABxxCDyy of length 8 finds AB at 1
		/// so we is 3, then CD at 5 so we is 7, and wn ends at 1.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_319(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			wd = 1u;
			we = 1u;
			wf = Comp5.Load32bitU(mF_WSBLOCK, 40212, 4);
			wg = sc;
			wm = 0u;
			wi = 0u;
			wh = 0u;
			for (wd = 1u; wd <= wg; wd++)
			{
				if (mF_WSBLOCK[30264 + ((int)wd - 1)] == mF_WSBLOCK[30256])
				{
					wm++;
					if (wh == 0)
					{
						wh++;
						wi = wd - 1;
					}
				}
			}
			// With no gap byte the first sc bytes of the key must equal the pattern.
			if (wm == 0 && Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 44612 + ((int)we - 1), mF_WSBLOCK, 30264, (int)wg) != 0)
			{
				wn = 0;
				return;
			}
			wd = 1u;
			if (wm > 0)
			{
				wn = 2;
				while (true)
				{
					if (wd > sc || wn != 2)
					{
						break;
					}
					// wi above 0 means a literal run of wi bytes starts at pattern position wd; it
					// is searched for in the key from we up to wf minus wi.
					if (wi > 0)
					{
						wl = wf - wi;
						for (wk = we; Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 44612 + ((int)wk - 1), mF_WSBLOCK, 30264 + ((int)wd - 1), (int)wi) != 0 && wk <= wl; wk++)
						{
						}
						if (wk > wl)
						{
							// A run that cannot be found ends the match; when it is the leading
							// run and the key does not start with it, the status gets the literal
							// at 1087 and 4092 pattern bytes are copied over the key buffer.
							if (wd == 1)
							{
								if (Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 44612 + ((int)we - 1), mF_WSBLOCK, 30264 + ((int)wd - 1), (int)wi) != 0)
								{
									Alphanumeric.CopyBlock(mF_WSBLOCK, 35296, _MF_LITBLOCK, 1087, 2);
									Buffer.BlockCopy(mF_WSBLOCK, 30264, mF_WSBLOCK, 44612, 4092);
								}
							}
							wn = 0;
							break;
						}
						// The next search starts right after the run just found, and the pattern
						// index moves past it.
						we = wk;
						uint matchLength = wi;
						we += matchLength;
						wd += matchLength;
						wi = 0u;
					}
					else
					{
						// At a gap byte: step over it and measure the literal run that follows, up
						// to the next gap or the pattern's end.
						wd++;
						wh = wd;
						while (true)
						{
							if (mF_WSBLOCK[30264 + ((int)wh - 1)] != mF_WSBLOCK[30256] && wh <= wg)
							{
								wi++;
								wh++;
								continue;
							}
							break;
						}
					}
				}
			}
			if (wn != 0)
			{
				wn = 1;
				// When the pattern does not end in a gap and key bytes remain after the last
				// match, the last literal run, wi bytes from wj, is compared with the key near its
				// end, stepping back one byte at a time; each step where the key byte changes
				// counts in wh, and more than wi of them clears wn.
				if (mF_WSBLOCK[30264 + ((int)sc - 1)] != mF_WSBLOCK[30256] && we < Comp5.Load32bitU(mF_WSBLOCK, 40212, 4))
				{
					wi = 0u;
					wh = sc;
					while (mF_WSBLOCK[30264 + ((int)wh - 1)] != mF_WSBLOCK[30256] && wh >= 1)
					{
						wi++;
						wh--;
					}
					if (wi >= 1)
					{
						wj = sc - wi + 1;
						we--;
						wh = 0u;
						wk = Comp5.Load32bitU(mF_WSBLOCK, 40212, 4) - wi;
						wl = wk;
						while (wl >= we && wn != 0 && Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 44612 + ((int)wk - 1), mF_WSBLOCK, 30264 + ((int)wj - 1), (int)wi) != 0)
						{
							if (mF_WSBLOCK[44612 + ((int)wl - 1)] != mF_WSBLOCK[44612 + ((int)wk - 1)])
							{
								wh++;
								if (wh > wi)
								{
									wn = 0;
									break;
								}
							}
							wk = wl;
							wl--;
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs only when the two bytes at 37078 equal the literal at 2889, the test 308 also makes
		/// before loading the pattern. From the status literal at 696 and wn 0 it repeats: check
		/// the current key with 319, stop on a match or a non-zero status byte, otherwise step with
		/// 302, plus 303, 304 and 305 on a zero status; 1048575 caps the number of steps.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_317(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			if (Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 37078, _MF_LITBLOCK, 2889, 2) != 0)
			{
				return;
			}
			Alphanumeric.CopyBlock(mF_WSBLOCK, 35296, _MF_LITBLOCK, 696, 2);
			wn = 0;
			uint remaining = 1048575u;
			while (remaining > 0)
			{
				_MF_PERFORM_802794_319(ref _MF_LCDATA);
				if (wn == 1 || mF_WSBLOCK[35296] != 0)
				{
					break;
				}
				_MF_PERFORM_802794_302(ref _MF_LCDATA);
				if (mF_WSBLOCK[35296] == 0)
				{
					if (mF_WSBLOCK[40265] != 0)
					{
						_MF_PERFORM_802794_303(ref _MF_LCDATA);
					}
					_MF_PERFORM_802794_304(ref _MF_LCDATA);
					_MF_PERFORM_802794_305(ref _MF_LCDATA);
				}
				remaining--;
			}
			// Leaving with no match and a zero status byte runs 298, sets the status literal at
			// 1196 and copies the pattern back into the key buffer.
			if (wn == 0 && mF_WSBLOCK[35296] == 0)
			{
				_MF_PERFORM_802794_298(ref _MF_LCDATA);
				Alphanumeric.CopyBlock(mF_WSBLOCK, 35296, _MF_LITBLOCK, 1196, 2);
				Buffer.BlockCopy(mF_WSBLOCK, 30264, mF_WSBLOCK, 44612, 4092);
			}
		}

		/// <summary>
		/// Runs 279 and then 286; 310 uses it for opcode 5 when the state byte 64549 is 0.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_315(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			_MF_PERFORM_802794_279(ref _MF_LCDATA);
			_MF_PERFORM_802794_286(ref _MF_LCDATA);
		}

		/// <summary>
		/// Moves to the next record. Opcode 5 and other opcodes take separate branches, but when
		/// 64549 is non-zero both copy the key number saved at 64512 to 35484 and run 280, and both
		/// turn a small status byte (2 for opcode 5, 1 or 2 otherwise) into the literal at 1087.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_310(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			if (mF_WSBLOCK[37081] == 5)
			{
				if (mF_WSBLOCK[64549] == 0)
				{
					_MF_PERFORM_802794_315(ref _MF_LCDATA);
				}
				else if (mF_WSBLOCK[37036] == 1)
				{
					_MF_PERFORM_802794_316(ref _MF_LCDATA);
				}
				else
				{
					Buffer.BlockCopy(mF_WSBLOCK, 64512, mF_WSBLOCK, 35484, 4);
					_MF_PERFORM_802794_280(ref _MF_LCDATA);
					// With 64552 equal to 5 and 64550 not the 255 marker, 300, 301 and 302 run;
					// otherwise 297 runs with uy 2 when 64549 is above 1 and 3 when not. On a zero
					// status either path ends in 317.
					if (mF_WSBLOCK[64552] == 5 && mF_WSBLOCK[64550] != byte.MaxValue)
					{
						_MF_PERFORM_802794_300(ref _MF_LCDATA);
						_MF_PERFORM_802794_301(ref _MF_LCDATA);
						_MF_PERFORM_802794_302(ref _MF_LCDATA);
						if (mF_WSBLOCK[35296] == 0)
						{
							if (mF_WSBLOCK[40265] != 0)
							{
								_MF_PERFORM_802794_303(ref _MF_LCDATA);
							}
							_MF_PERFORM_802794_304(ref _MF_LCDATA);
							_MF_PERFORM_802794_305(ref _MF_LCDATA);
							_MF_PERFORM_802794_317(ref _MF_LCDATA);
						}
					}
					else
					{
						if (mF_WSBLOCK[64549] > 1)
						{
							uy = 2;
						}
						else
						{
							uy = 3;
						}
						_MF_PERFORM_802794_297(ref _MF_LCDATA);
						if (mF_WSBLOCK[35296] == 0)
						{
							_MF_PERFORM_802794_317(ref _MF_LCDATA);
						}
					}
				}
				if (mF_WSBLOCK[35296] == 2)
				{
					Alphanumeric.CopyBlock(mF_WSBLOCK, 35296, _MF_LITBLOCK, 1087, 2);
				}
			}
			else
			{
				// Other opcodes with a zero state byte get status byte 1, which the check below
				// turns into the literal at 1087.
				if (mF_WSBLOCK[64549] == 0)
				{
					mF_WSBLOCK[35296] = 1;
				}
				else
				{
					Buffer.BlockCopy(mF_WSBLOCK, 64512, mF_WSBLOCK, 35484, 4);
					_MF_PERFORM_802794_280(ref _MF_LCDATA);
					if (mF_WSBLOCK[64552] == 9 && mF_WSBLOCK[64550] != byte.MaxValue)
					{
						_MF_PERFORM_802794_300(ref _MF_LCDATA);
						_MF_PERFORM_802794_301(ref _MF_LCDATA);
						_MF_PERFORM_802794_294(ref _MF_LCDATA);
					}
					else
					{
						uy = 3;
						_MF_PERFORM_802794_297(ref _MF_LCDATA);
						// After 297, 294 also runs on a zero status when 64549 is above 1, on
						// status 1 or 2, or when 37035 is set and 64554 is not 7.
						if ((mF_WSBLOCK[35296] == 0 && mF_WSBLOCK[64549] > 1) || (mF_WSBLOCK[37035] != 0 && mF_WSBLOCK[64554] != 7) || mF_WSBLOCK[35296] == 1 || mF_WSBLOCK[35296] == 2)
						{
							_MF_PERFORM_802794_294(ref _MF_LCDATA);
						}
					}
				}
				if (mF_WSBLOCK[35296] == 1 || mF_WSBLOCK[35296] == 2)
				{
					Alphanumeric.CopyBlock(mF_WSBLOCK, 35296, _MF_LITBLOCK, 1087, 2);
				}
			}
			// A status byte above 2 clears 35298 and, unless it is the literal at 1087 or 1196,
			// sets 64550 to 255 and resets the key number at 64512 from the literal at offset 0,
			// except when 64971 is 1 and 30036 equals that literal. A status byte of 2 or less
			// goes on to 318.
			if (mF_WSBLOCK[35296] > 2)
			{
				mF_WSBLOCK[35298] = 0;
				if (Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 35296, _MF_LITBLOCK, 1087, 2) != 0 && Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 35296, _MF_LITBLOCK, 1196, 2) != 0)
				{
					if (mF_WSBLOCK[64971] != 1 || Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 30036, _MF_LITBLOCK, 0, 4) != 0)
					{
						Alphanumeric.CopyBlock(mF_WSBLOCK, 64512, _MF_LITBLOCK, 0, 4);
					}
					mF_WSBLOCK[64550] = byte.MaxValue;
				}
			}
			else
			{
				_MF_PERFORM_802794_318(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Runs 157 and records the state in 64549: 5 after opcode 5, 4 after any other opcode.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_312(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			_MF_PERFORM_802794_157(ref _MF_LCDATA);
			if (mF_WSBLOCK[37081] == 5)
			{
				mF_WSBLOCK[64549] = 5;
			}
			else
			{
				mF_WSBLOCK[64549] = 4;
			}
		}

		/// <summary>
		/// Drives a read: loads the pattern when needed, repeats 310 while 37087 comes back as 1,
		/// then sets the state byte 64549 from the outcome.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_308(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			if (Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 37078, _MF_LITBLOCK, 2889, 2) == 0)
			{
				// The caller's value, of the length at 37388, is moved into the pattern at 30264
				// and that length becomes sc; a length of 1 replaces the bytes at 37078 with the
				// literal at 78.
				Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.apj, _MF_LCDATA.apk, mF_WSBLOCK, 30264, (int)Comp5.Load32bitU(mF_WSBLOCK, 37388, 4), 4096);
				sc = Comp5.Load32bitU(mF_WSBLOCK, 37388, 4);
				if (sc == 1)
				{
					Buffer.BlockCopy(_MF_LITBLOCK, 78, mF_WSBLOCK, 37078, 2);
				}
			}
			mF_WSBLOCK[37093] = 0;
			// 37093 records whether 309 and 295 ran, which happens only when the 32-bit value at
			// 64956 is 0 and 64971 is set.
			if (Comp5.Load32bitU(mF_WSBLOCK, 64956, 4) == 0 && mF_WSBLOCK[64971] != 0)
			{
				_MF_PERFORM_802794_309(ref _MF_LCDATA);
				_MF_PERFORM_802794_295(ref _MF_LCDATA);
				mF_WSBLOCK[37093] = 1;
			}
			mF_WSBLOCK[37455] = 0;
			// Each pass may run 258 first, moves the 64550 marker from 1 to 2 and calls 310 only
			// on a 48 status.
			do
			{
				if (mF_WSBLOCK[64971] != 0 && Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 30036, _MF_LITBLOCK, 0, 4) == 0)
				{
					Buffer.BlockCopy(mF_WSBLOCK, 64956, mF_WSBLOCK, 37072, 4);
					_MF_PERFORM_802794_258(ref _MF_LCDATA);
				}
				if (mF_WSBLOCK[37095] != 0)
				{
					_MF_PERFORM_802794_39(ref _MF_LCDATA);
				}
				if (mF_WSBLOCK[64550] == 1)
				{
					mF_WSBLOCK[64550] = 2;
				}
				if (mF_WSBLOCK[35296] == 48)
				{
					_MF_PERFORM_802794_310(ref _MF_LCDATA);
				}
				// 37087 takes 35298, so a 1 there repeats the loop.
				mF_WSBLOCK[37087] = mF_WSBLOCK[35298];
				// Look-ahead: the key is saved to 40520 and 311 runs; a result equal to the
				// literal at 1196 restores the key, runs 312 and forces another pass.
				if (mF_WSBLOCK[35298] != 1 && mF_WSBLOCK[64542] != 0 && mF_WSBLOCK[35296] == 48)
				{
					Buffer.BlockCopy(mF_WSBLOCK, 44612, mF_WSBLOCK, 40520, (int)Comp5.Load32bitU(mF_WSBLOCK, 40212, 4));
					_MF_PERFORM_802794_311(ref _MF_LCDATA);
					if (Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 35296, _MF_LITBLOCK, 1196, 2) == 0)
					{
						mF_WSBLOCK[37087] = 1;
						Buffer.BlockCopy(mF_WSBLOCK, 40520, mF_WSBLOCK, 44612, (int)Comp5.Load32bitU(mF_WSBLOCK, 40212, 4));
						_MF_PERFORM_802794_312(ref _MF_LCDATA);
					}
				}
				if (mF_WSBLOCK[64971] == 1 && Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 30036, _MF_LITBLOCK, 0, 4) == 0)
				{
					_MF_PERFORM_802794_278(ref _MF_LCDATA);
				}
			}
			while (mF_WSBLOCK[37087] == 1);
			// 48, or the literal at 1196 in pattern mode, runs 312 and 313; the literal at 1087
			// sets 64549 to 11 for opcode 5 or 9 otherwise; the literal at 2879 runs 314, then 312
			// when 35298 is set, and 313; any other status sets 64549 to 128.
			if (mF_WSBLOCK[35296] == 48 || (Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 37078, _MF_LITBLOCK, 2889, 2) == 0 && Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 35296, _MF_LITBLOCK, 1196, 2) == 0))
			{
				_MF_PERFORM_802794_312(ref _MF_LCDATA);
				_MF_PERFORM_802794_313(ref _MF_LCDATA);
			}
			else if (Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 35296, _MF_LITBLOCK, 1087, 2) == 0)
			{
				if (mF_WSBLOCK[37081] == 5)
				{
					mF_WSBLOCK[64549] = 11;
				}
				else
				{
					mF_WSBLOCK[64549] = 9;
				}
			}
			else if (Alphanumeric.CompareAlphaToAlpha(mF_WSBLOCK, 35296, _MF_LITBLOCK, 2879, 2) == 0)
			{
				_MF_PERFORM_802794_314(ref _MF_LCDATA);
				if (mF_WSBLOCK[35298] != 0)
				{
					_MF_PERFORM_802794_312(ref _MF_LCDATA);
				}
				_MF_PERFORM_802794_313(ref _MF_LCDATA);
			}
			else
			{
				mF_WSBLOCK[64549] = 128;
			}
		}
	}
}
