/*
 * These methods work on one shared working-storage byte array, _MF_WSBLOCK, and a caller buffer
 * given by _MF_LCDATA.apj and apk. They pass state only through fixed offsets in that array and
 * through the fields vf, ux, uy and uu. The byte at 35296 serves as a status code: each performed
 * routine leaves a value there, and the caller branches on it, so the order of calls decides every
 * outcome. 370 wraps the loop in 371, and 84 runs it and then turns its final status into a copy
 * to the caller's buffer or a literal code. 83 and 82 follow one pattern after 172 and 281, and 93
 * scans a table of 4-byte entries.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : global::QuabeVex.COBOL.Program.IObjectControl
	{
        /// <summary>
        /// Repeats 373 for as long as it leaves 48 in the status byte. The loop ends with status 0
        /// when the unsigned value at 40292 is below the one at 40296 (for example 3 against 5). It
        /// ends with status 2, after copying 4 bytes from 40348 to 35824, when 369 leaves zero at
        /// 40352. There is no other exit, so 373 or 369 must change one of these fields.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_371(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] array = _MF_WSBLOCK;
            while (true)
            {
                _MF_PERFORM_802794_373(ref _MF_LCDATA);
                // Any status from 373 other than 48 ends the loop unchanged, so the caller sees
                // that code.
                if (array[35296] != 48)
                {
                    break;
                }
                if (Comp5.Load32bitU(array, 40292, 4) < Comp5.Load32bitU(array, 40296, 4))
                {
                    array[35296] = 0;
                    break;
                }
                _MF_PERFORM_802794_369(ref _MF_LCDATA);
                if (Comp5.Load32bitU(array, 40352, 4) == 0)
                {
                    Buffer.BlockCopy(array, 40348, array, 35824, 4);
                    array[35296] = 2;
                    break;
                }
            }
        }

		/// <summary>
		/// Runs 371 and then acts on its status. On 0 it runs 327, and then 372 if 327 leaves 48.
		/// On every other status, including 2, it runs 301.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_370(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] array = _MF_WSBLOCK;
			_MF_PERFORM_802794_371(ref _MF_LCDATA);
			if (array[35296] == 0)
			{
				_MF_PERFORM_802794_327(ref _MF_LCDATA);
				if (array[35296] == 48)
				{
					_MF_PERFORM_802794_372(ref _MF_LCDATA);
				}
			}
			else
			{
				_MF_PERFORM_802794_301(ref _MF_LCDATA);
			}
		}

        /// <summary>
        /// After 281, the byte at 64549 picks the path. A value of 1 clears 52 bytes at 35776,
        /// stores -1 at 35820, then runs 286. Any other value runs 300, optionally 301, and then
        /// 370. The final status then selects one of the three endings below.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_84(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] array = _MF_WSBLOCK;
            _MF_PERFORM_802794_281(ref _MF_LCDATA);
            byte b = array[64549];
            if (b == 1)
            {
                Alphanumeric.InitBlock(array, 35776, 0, 52);
                Comp5.Store32bit(-1, array, 35820);
                // The check with listings (64562) lists the root of the key's index (40200, as
                // 348 starts from it) among the nodes the index reaches (slot 3); 576 lists those
                // below it.
                if (array[64562] != 0)
                {
                    Buffer.BlockCopy(array, 40200, array, 35432, 8);
                    Comp5.Store32bit(3, array, 35480);
                    _MF_PERFORM_802794_384(ref _MF_LCDATA);
                }
                _MF_PERFORM_802794_286(ref _MF_LCDATA);
                // 349 and 369 may change the status byte, so 2 is written back for the test at the
                // end of the method.
                if (array[35296] == 2)
                {
                    _MF_PERFORM_802794_349(ref _MF_LCDATA);
                    _MF_PERFORM_802794_369(ref _MF_LCDATA);
                    array[35296] = 2;
                }
            }
            else
            {
                _MF_PERFORM_802794_300(ref _MF_LCDATA);
                // 301 is skipped when 64549 holds 255, the value the last branch of this method
                // stores.
                if (array[64549] != byte.MaxValue)
                {
                    _MF_PERFORM_802794_301(ref _MF_LCDATA);
                }
                _MF_PERFORM_802794_370(ref _MF_LCDATA);
                if (array[35296] == 0)
                {
                    if (array[40265] != 0)
                    {
                        _MF_PERFORM_802794_303(ref _MF_LCDATA);
                    }
                    _MF_PERFORM_802794_304(ref _MF_LCDATA);
                    _MF_PERFORM_802794_305(ref _MF_LCDATA);
                }
            }
            // The status is read again because every path above may have changed it.
            b = array[35296];
            if (b < 2)
            {
                Buffer.BlockCopy(array, 44612, _MF_LCDATA.apj, _MF_LCDATA.apk, (int)Comp5.Load32bitU(array, 40216, 4));
                // Reads a field of the length stored at 40248 from the data at 44612, at the
                // offset held in 40212. It is right-aligned into the 4-byte field at 37056 and
                // read as a big-endian unsigned number. With 2 at 40248, the value 4 - 2 = 2 goes
                // to 35480, so the copy fills 37058 and 37059. A result larger than the value at
                // 35812 replaces it, so 35812 keeps a running maximum.
                if (Comp5.Load32bitU(array, 40248, 4) != 0)
                {
                    Alphanumeric.CopyBlock(array, 37056, _MF_LITBLOCK, 0, 4);
                    Comp5.Store32bit(4 - (int)Comp5.Load32bitU(array, 40248, 4), array, 35480);
                    Buffer.BlockCopy(array, 44612 + ((int)Comp5.Load32bitU(array, 40212, 4) + 1 - 1), array, 37056 + ((int)Comp5.Load32bitU(array, 35480, 4) + 1 - 1), (int)Comp5.Load32bitU(array, 40248, 4));
                    if ((uint)((((array[37056] << 8) + array[37057] << 8) + array[37058] << 8) + array[37059]) > Comp5.Load32bitU(array, 35812, 4))
                    {
                        Comp5.Store32bit((((array[37056] << 8) + array[37057] << 8) + array[37058] << 8) + array[37059], array, 35812);
                    }
                }
                Comp5.Store64bit((long)vr, array, 37296);
                // The check with listings (64562) lists where the first key's entries point (slot
                // 2; 37410, the key 281 walks), as 354 lists the records; a file of format 9
                // (64979) keeps its records in its index entries, which point to no record of
                // their own (and the check reads them by key, not through 354): nothing to list.
                if (array[64562] != 0 && Comp5.Load32bitU(array, 37410, 2) == 0 && array[64979] != 9)
                {
                    Comp5.Store32bit(2, array, 35480);
                    _MF_PERFORM_802794_385(ref _MF_LCDATA);
                }
                // 64549 is set to 5 before 157 and 298 run, and the status is then loaded from the
                // literal bytes at 324.
                array[64549] = 5;
                _MF_PERFORM_802794_157(ref _MF_LCDATA);
                _MF_PERFORM_802794_298(ref _MF_LCDATA);
                Alphanumeric.CopyBlock(array, 35296, _MF_LITBLOCK, 324, 2);
            }
            else if (b == 2)
            {
                // Status 2 loads the literal code at 1087 and returns the 52 bytes at 35776 to the
                // caller in place of data.
                Alphanumeric.CopyBlock(array, 35296, _MF_LITBLOCK, 1087, 2);
                Buffer.BlockCopy(array, 35776, _MF_LCDATA.apj, _MF_LCDATA.apk, 52);
            }
            else
            {
                // Any status above 2 restores 8 bytes from 65100 into 37296 and sets 64549 to 255.
                // That value makes the next call skip 301.
                Buffer.BlockCopy(array, 65100, array, 37296, 8);
                array[64549] = byte.MaxValue;
                _MF_PERFORM_802794_157(ref _MF_LCDATA);
                _MF_PERFORM_802794_298(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Copies as many bytes as the value at 65056 gives from the caller's buffer to 62312. It
        /// then compares entries there, 4 bytes each at 62312 + index * 4, against a 4-byte
        /// literal; index 2, for example, reads 62320. The index lives at 35480, and the value at
        /// 65060 bounds it. At the first entry that differs, 37041 is set to 1, and the 8 bytes at
        /// 37296 go through 35320 to 542 and 433.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_93(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] array = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk, array, 62312, (int)Comp5.Load32bitU(array, 65056, 4));
            array[37041] = 0;
            Alphanumeric.CopyBlock(array, 35480, _MF_LITBLOCK, 0, 4);
            while (true)
            {
                if (Comp5.Load32bitU(array, 35480, 4) >= Comp5.Load32bitU(array, 65060, 4))
                {
                    break;
                }
                if (Alphanumeric.CompareAlphaToAlpha(array, 62312 + ((int)Comp5.Load32bitU(array, 35480, 4) + 1 - 1) * 4, _MF_LITBLOCK, 686, 4) != 0)
                {
                    array[37041] = 1;
                    break;
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(array, 35480, 4) + 1, array, 35480);
            }
            if (array[37041] != 0)
            {
                Buffer.BlockCopy(array, 37296, array, 35320, 8);
                _MF_PERFORM_802794_542(ref _MF_LCDATA);
                _MF_PERFORM_802794_433(ref _MF_LCDATA);
            }
        }

		/// <summary>
		/// Works only when 172 and 281 leave 48 in the status byte. The 8 bytes at 37296 are saved
		/// in 40304 for the branch at 235. When 40248 is nonzero, the caller's bytes at offset
		/// (value at 64796 + value at 40240) are copied to 40520 + the value at 40212. With 10 and
		/// 6 that is offset 16, and with 3 at 40212 and 4 at 40248 they land in 40523..40526.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_83(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] array = _MF_WSBLOCK;
			_MF_PERFORM_802794_172(ref _MF_LCDATA);
			_MF_PERFORM_802794_281(ref _MF_LCDATA);
			if ((uint)array[35296] == 48u)
			{
				vf = 0;
				Buffer.BlockCopy(array, 37296, array, 40304, 8);
				_MF_PERFORM_802794_283(ref _MF_LCDATA);
				if (Comp5.Load32bitU(array, 40248, 4) != 0)
				{
					Buffer.BlockCopy(array, 64796, array, 35392, 4);
					Comp5.Store32bit((int)(Comp5.Load32bitU(array, 35392, 4) + Comp5.Load32bitU(array, 40240, 4)), array, 35392);
					Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk + ((int)Comp5.Load32bitU(array, 35392, 4) + 1 - 1), array, 40520 + ((int)Comp5.Load32bitU(array, 40212, 4) + 1 - 1), (int)Comp5.Load32bitU(array, 40248, 4));
				}
				// Setting 1 first means the search below is skipped only when 454 runs and leaves
				// 48.
				array[35296] = 1;
				if (array[40263] != 0)
				{
					_MF_PERFORM_802794_454(ref _MF_LCDATA);
				}
				if ((uint)array[35296] != 48u)
				{
					Alphanumeric.CopyBlock(array, 37056, _MF_LITBLOCK, 0, 4);
					uy = 1;
					ux = Comp5.Load32bitU(array, 40216, 4);
					// uy becomes 11 and the key bytes fill with 255 when 65075 is zero or 37078
					// differs from the literal at 2911, provided 40248 is nonzero.
					if (array[65075] == 0 || Alphanumeric.CompareAlphaToAlpha(array, 37078, _MF_LITBLOCK, 2911, 2) != 0)
					{
						if (Comp5.Load32bitU(array, 40248, 4) != 0)
						{
							uy = 11;
							Alphanumeric.InitBlock(array, 40520 + ((int)Comp5.Load32bitU(array, 40212, 4) + 1 - 1), byte.MaxValue, (int)Comp5.Load32bitU(array, 40248, 4));
						}
					}
					_MF_PERFORM_802794_292(ref _MF_LCDATA);
					// A zero status from 292 is replaced by the literal code at 366.
					if (array[35296] == 0)
					{
						Alphanumeric.CopyBlock(array, 35296, _MF_LITBLOCK, 366, 2);
					}
					if (11 == uy)
					{
						_MF_PERFORM_802794_460(ref _MF_LCDATA);
					}
					// 37056 is moved to 37060 before 462 and copied back afterwards, so 37056 ends
					// with whatever 462 leaves in 37060.
					if (array[35296] <= 2)
					{
						Buffer.BlockCopy(array, 37056, array, 37060, 4);
						_MF_PERFORM_802794_462(ref _MF_LCDATA);
						Buffer.BlockCopy(array, 37060, array, 37056, 4);
					}
					// On status 48, the two bytes at 37078 choose the follow-up. A match with 2913
					// writes 37056 back into the caller's buffer at the 40212 offset. A match with
					// 2282 runs 441 and 464, and if they set 37041, the copy saved in 40304 goes
					// through 35320 to 542 and 433.
					if (Comp5.Load32bitU(array, 40248, 4) != 0 && (uint)array[35296] == 48u)
					{
						if (Alphanumeric.CompareAlphaToAlpha(array, 37078, _MF_LITBLOCK, 2913, 2) == 0)
						{
							Buffer.BlockCopy(array, 37056, _MF_LCDATA.apj, _MF_LCDATA.apk + ((int)Comp5.Load32bitU(array, 40212, 4) + 1 - 1), (int)Comp5.Load32bitU(array, 40248, 4));
						}
						else if (Alphanumeric.CompareAlphaToAlpha(array, 37078, _MF_LITBLOCK, 2282, 2) == 0)
						{
							array[37041] = 0;
							_MF_PERFORM_802794_441(ref _MF_LCDATA);
							_MF_PERFORM_802794_464(ref _MF_LCDATA);
							if (array[37041] != 0)
							{
								Buffer.BlockCopy(array, 40304, array, 35320, 8);
								_MF_PERFORM_802794_542(ref _MF_LCDATA);
								_MF_PERFORM_802794_433(ref _MF_LCDATA);
							}
						}
					}
				}
				// The 64-bit counter at 64704 grows only when uu equals the value at 64520. A 1 in
				// 64977 is cleared once that counter is above zero.
				if (uu == Comp5.Load32bitU(array, 64520, 4))
				{
					Comp5.Store64bit((long)Comp5.Load64bitU(array, 64704, 8) + 1L, array, 64704);
				}
				if (array[64977] == 1 && Comp5.Load64bitU(array, 64704, 8) > 0)
				{
					array[64977] = 0;
				}
			}
		}

		/// <summary>
		/// Follows 83 but copies nothing from the caller's buffer and has no step after 462.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_82(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] array = _MF_WSBLOCK;
			_MF_PERFORM_802794_172(ref _MF_LCDATA);
			_MF_PERFORM_802794_281(ref _MF_LCDATA);
			if ((uint)array[35296] == 48u)
			{
				vf = 0;
				Buffer.BlockCopy(array, 37296, array, 40304, 8);
				_MF_PERFORM_802794_283(ref _MF_LCDATA);
				array[35296] = 1;
				if (array[40263] != 0)
				{
					_MF_PERFORM_802794_454(ref _MF_LCDATA);
				}
				if ((uint)array[35296] != 48u)
				{
					Alphanumeric.CopyBlock(array, 37056, _MF_LITBLOCK, 0, 4);
					uy = 1;
					// The search compares ux bytes of the key: its length, as 83 sets it beside uy.
					ux = Comp5.Load32bitU(array, 40216, 4);
					// The 255 fill and uy = 11 need both a nonzero 40262 and a zero 65075, while a
					// nonzero 65075 runs 410 instead. Without the 40248 check used in 83, a zero
					// length there fills nothing.
					if (array[40262] != 0)
					{
						if (array[65075] == 0)
						{
							uy = 11;
							ux = Comp5.Load32bitU(array, 40216, 4);
							Alphanumeric.InitBlock(array, 40520 + ((int)Comp5.Load32bitU(array, 40212, 4) + 1 - 1), byte.MaxValue, (int)Comp5.Load32bitU(array, 40248, 4));
						}
						else
						{
							_MF_PERFORM_802794_410(ref _MF_LCDATA);
						}
					}
					_MF_PERFORM_802794_292(ref _MF_LCDATA);
					if (array[35296] == 0)
					{
						Alphanumeric.CopyBlock(array, 35296, _MF_LITBLOCK, 366, 2);
					}
					// 460 runs on a zero 65075 and a nonzero 40248, whether or not the fill above
					// happened.
					if (array[65075] == 0 && Comp5.Load32bitU(array, 40248, 4) != 0)
					{
						_MF_PERFORM_802794_460(ref _MF_LCDATA);
					}
					if (array[35296] <= 2)
					{
						_MF_PERFORM_802794_462(ref _MF_LCDATA);
					}
				}
				// The same counter update as in 83.
				if (uu == Comp5.Load32bitU(array, 64520, 4))
				{
					Comp5.Store64bit((long)Comp5.Load64bitU(array, 64704, 8) + 1L, array, 64704);
				}
				if (array[64977] == 1 && Comp5.Load64bitU(array, 64704, 8) > 0)
				{
					array[64977] = 0;
				}
			}
		}
	}
}
