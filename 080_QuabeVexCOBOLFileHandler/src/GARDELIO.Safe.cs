/*
 * Routes file-handler work through private routines that share one working-storage byte array,
 * read at fixed offsets through the Comp5 and Alphanumeric helpers. They also share a _MF_LCTYPE_3
 * record passed by reference, whose array and offset pairs (apj/apk, art/aru, aqd/aqe) locate
 * caller buffers. Most routines branch on the two-byte field at 37078 or on single flag bytes,
 * comparing them with _MF_LITBLOCK entries, then hand off to further routines and move 8-byte
 * position values between slots such as 35320, 64424, 64680 and 37296. Several steps save a field,
 * change it for a nested call and put it back, so the order of those writes matters. Results stay
 * in the shared array, notably the two-byte field at 35296 and the flag at 35714, which later
 * routines and loops test.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : Program.IObjectControl
	{
		#region PROCEDURE

		#region SECTIONS
		#region WRITE-BLOCK-GZIP

		#region RECORD-WRITE

		#region ALPHA-0C51F4360028_PERFORM

		/// <summary>
		/// Picks one action from the two-byte field at 37078 by testing it against thirteen
		/// _MF_LITBLOCK entries in turn; the first equal comparison wins and the rest are skipped.
		/// Only when none matches does it fall to _74. When one of the first two entries matches
		/// but the 32-bit value at 64772 is zero, nothing is done at all, and _74 is not called
		/// either.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_696(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Local alias of the shared array; arrays are reference types, so every write through
			// it changes the instance's working storage that other routines read.
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			// EVALUATE (3)
			// WHEN
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 2639, 2) == 0)
			{
				// IF (4)
				if (Comp5.Load32bitU(WSBLOCK, 64772, 4) != 0)
				{
					_MF_PERFORM_802794_45(ref _MF_LCDATA);

					// After _45 has run, copies 16 bytes from art, starting 82 bytes past aru,
					// into the apj buffer at apk.
					Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 82, _MF_LCDATA.apj, _MF_LCDATA.apk, 16);
				} // END-IF (4)
			}
			else
			// WHEN
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 719, 2) == 0)
			{
				// IF (5)
				if (Comp5.Load32bitU(WSBLOCK, 64772, 4) != 0)
				{
					_MF_PERFORM_802794_45(ref _MF_LCDATA);

					// Mirrors the copy in the first branch: 16 bytes go from apj at apk into art
					// at aru + 82, and only this branch then calls _77.
					Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk, _MF_LCDATA.art, _MF_LCDATA.aru + 82, 16);

					_MF_PERFORM_802794_77(ref _MF_LCDATA);
				} // END-IF (5)
			}
			else
			// WHEN
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 600, 2) == 0)
			{
				_MF_PERFORM_802794_38(ref _MF_LCDATA);
			}
			else
			// WHEN
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 2574, 2) == 0)
			{
				_MF_PERFORM_802794_86(ref _MF_LCDATA);
			}
			else
			// WHEN
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 2588, 2) == 0)
			{
				_MF_PERFORM_802794_692(ref _MF_LCDATA);
			}
			else
			// WHEN
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 1220, 2) == 0)
			{
				_MF_PERFORM_802794_750(ref _MF_LCDATA);
			}
			else
			// WHEN
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 1222, 2) == 0)
			{
				_MF_PERFORM_802794_751(ref _MF_LCDATA);
			}
			else
			// WHEN
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 301, 2) == 0)
			{
				_MF_PERFORM_802794_97(ref _MF_LCDATA);
			}
			else
			// WHEN
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 2941, 2) == 0)
			{
				_MF_PERFORM_802794_98(ref _MF_LCDATA);
			}
			else
			// WHEN
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 303, 2) == 0)
			{
				_MF_PERFORM_802794_99(ref _MF_LCDATA);
			}
			else
			// WHEN
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 287, 2) == 0)
			{
				_MF_PERFORM_802794_100(ref _MF_LCDATA);
			}
			else
			// WHEN
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 2943, 2) == 0)
			{
				_MF_PERFORM_802794_101(ref _MF_LCDATA);
			}
			else
			// WHEN
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 2947, 2) == 0)
			{
				_MF_PERFORM_802794_102(ref _MF_LCDATA);
			}
			else
			// WHEN-OTHER

			{
				_MF_PERFORM_802794_74(ref _MF_LCDATA);
			} // END-EVALUATE (3)
		} // ALPHA-0C51F4360028_PERFORM

		#endregion ALPHA-0C51F4360028_PERFORM

		#region ALPHA-0C51F4360179_PERFORM

		/// <summary>
		/// Takes the 8-byte value at 37296 into 64424 and sets the byte at 64549 to 1; _745 repeats
		/// this same pair of writes, and the 721 branch of _746 does the same with 35320 as the
		/// source.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_749(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			// PERFORM (0) 
			Buffer.BlockCopy(WSBLOCK, 37296, WSBLOCK, 64424, 8);
			WSBLOCK[64549] = (Byte)1; // VALUE-OF
			// END-PERFORM (0) 
		} // ALPHA-0C51F4360179_PERFORM

		#endregion ALPHA-0C51F4360179_PERFORM

		#region ALPHA-0C51F4360181_PERFORM

		/// <summary>
		/// Uses 35320 as the working slot for _747: the value at 64424 is loaded there first, and
		/// whatever 35320 holds after the call is stored in 37296.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_748(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			// PERFORM (0) 
			Buffer.BlockCopy(WSBLOCK, 64424, WSBLOCK, 35320, 8);
			_MF_PERFORM_802794_747(ref _MF_LCDATA);//ALPHA-0C51F4360184_PERFORM

			Buffer.BlockCopy(WSBLOCK, 35320, WSBLOCK, 37296, 8);
			// END-PERFORM (0) 
		} // ALPHA-0C51F4360181_PERFORM

		#endregion ALPHA-0C51F4360181_PERFORM

		#region ALPHA-0C51F4360115_PERFORM

		/// <summary>
		/// Saves the current 35320 value into 64680 and fills the four bytes at 35396 from the
		/// start of _MF_LITBLOCK before running _881.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_91(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			// PERFORM (0) 
			Buffer.BlockCopy(WSBLOCK, 35320, WSBLOCK, 64680, 8);
			Alphanumeric.CopyBlock(WSBLOCK, 35396, _MF_LITBLOCK, 0, 4); // VALUE OF
			// Points the link buffer fields at art and aru before the call, so _881 runs with them
			// referring to the current art buffer position.
			_MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.art;
			_MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.aru;
			_MF_PERFORM_802794_881(ref _MF_LCDATA);//ALPHA-0C51F4360122_PERFORM

			// END-PERFORM (0) 
		} // ALPHA-0C51F4360115_PERFORM

		#endregion ALPHA-0C51F4360115_PERFORM

		#region ALPHA-0C51F4359378_PERFORM

		/// <summary>
		/// Fills 35320 either through _718 or by copying the 8 bytes at 37304. _718 is taken only
		/// when the byte at 64983 is below 2 and the byte at 65074 is zero; for example 64983 = 1
		/// with 65074 = 0 calls _718, while 64983 = 2 copies.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_551(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			// IF (0)
			if (WSBLOCK[64983] < 2 && WSBLOCK[65074] == 0)
			{
				_MF_PERFORM_802794_718(ref _MF_LCDATA);
			}
			else
			{
				Buffer.BlockCopy(WSBLOCK, 37304, WSBLOCK, 35320, 8);
			} // END-IF (0)
		} // ALPHA-0C51F4359378_PERFORM

		#endregion ALPHA-0C51F4359378_PERFORM

		#region ALPHA-0C51F4360148_PERFORM

		/// <summary>
		/// If the 37078 field matches none of the 600, 1220 or 1222 literal entries and the high
		/// bit of the byte at 64544 is set (for example 130, but not 2), it only stores the 1208
		/// literal in 35296. Otherwise it stores the 324 literal there and dispatches on 37078.
		/// Anything unmatched goes to _696, which dispatches again.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_746(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			// IF (0)
			if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 600, 2) != 0 && Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 1220, 2) != 0 && Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 1222, 2) != 0 && (WSBLOCK[64544] & 128) != 0)
			{
				Alphanumeric.CopyBlock(WSBLOCK, 35296, _MF_LITBLOCK, 1208, 2);
			}
			else
			{
				Alphanumeric.CopyBlock(WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
				// EVALUATE (0)
				// WHEN
				if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 696, 2) == 0)
				{
					// IF (0)
					if (WSBLOCK[64544] == 0 || WSBLOCK[64544] == 2)
					{
						// When 64544 is 0 or 2 the position comes from 64424, and _747 runs only
						// while the byte at 64573 is zero; any other value takes 64680 instead.
						// Either way _277 follows.
						Buffer.BlockCopy(WSBLOCK, 64424, WSBLOCK, 35320, 8);
						// IF (0)
						if (WSBLOCK[64573] == 0)
						{
							_MF_PERFORM_802794_747(ref _MF_LCDATA);//ALPHA-0C51F4360184_PERFORM

						} // END-IF (0)
					}
					else
					{
						Buffer.BlockCopy(WSBLOCK, 64680, WSBLOCK, 35320, 8);
					} // END-IF (0)

					_MF_PERFORM_802794_277(ref _MF_LCDATA);
				}
				else
				// WHEN
				if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 721, 2) == 0)
				{
					_MF_PERFORM_802794_551(ref _MF_LCDATA);//ALPHA-0C51F4359378_PERFORM

					// Whatever _551 left in 35320 becomes the value at 64424, and 64549 is set to
					// 1, matching _749.
					Buffer.BlockCopy(WSBLOCK, 35320, WSBLOCK, 64424, 8);
					WSBLOCK[64549] = (Byte)1; // VALUE-OF
				}
				else
				// WHEN
				if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 723, 2) == 0)
				{
					_MF_PERFORM_802794_551(ref _MF_LCDATA);//ALPHA-0C51F4359378_PERFORM

					// _91 copies 35320 into 64680 before its call to _881, so the test below
					// compares 64752 with that saved copy.
					_MF_PERFORM_802794_91(ref _MF_LCDATA);//ALPHA-0C51F4360115_PERFORM

					// IF (0)
					if (Comp5.Load64bitU(WSBLOCK, 64752, 8) <= Comp5.Load64bitU(WSBLOCK, 64680, 8))
					{
						// Subtracts 64752 from 35320 and lowers the 32-bit value at 64892 to the
						// result when the result is smaller. For example 35320 = 1000 and 64752 =
						// 400 give 600; 64892 holding 700 becomes 600, while 500 stays.
						Comp5.Store64bit((Int64)(Comp5.Load64bitU(WSBLOCK, 35320, 8) - Comp5.Load64bitU(WSBLOCK, 64752, 8)), WSBLOCK, 35320);
						// IF (0)
						if (Comp5.Load64bitU(WSBLOCK, 35320, 8) < (UInt64)Comp5.Load32bitU(WSBLOCK, 64892, 4))
						{
							// The value stored is below a number read from these same four bytes,
							// so it fits in the 4-byte store.
							Comp5.Store64bitS((Int64)Comp5.Load64bitU(WSBLOCK, 35320, 8), WSBLOCK, 64892, 4);
						} // END-IF (0)
					}
					else
					{
						// When 64752 exceeds 64680 no subtraction is done, and the byte at 64976
						// is cleared instead.
						WSBLOCK[64976] = (Byte)0;
					} // END-IF (0)
				}
				else
				// WHEN
				if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 2612, 2) == 0)
				{
					_MF_PERFORM_802794_748(ref _MF_LCDATA);//ALPHA-0C51F4360181_PERFORM

				}
				else
				// WHEN
				if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 37078, _MF_LITBLOCK, 2582, 2) == 0)
				{
					_MF_PERFORM_802794_749(ref _MF_LCDATA);//ALPHA-0C51F4360179_PERFORM

				}
				else
				// WHEN-OTHER

				{
					_MF_PERFORM_802794_696(ref _MF_LCDATA);//ALPHA-0C51F4360028_PERFORM

				} // END-EVALUATE (0)
			} // END-IF (0)
		} // ALPHA-0C51F4360148_PERFORM

		#endregion ALPHA-0C51F4360148_PERFORM

		#region ALPHA-0C51F4360006_PERFORM

		/// <summary>
		/// When the byte at 37455 is nonzero, does the same pair of writes as _749; otherwise it
		/// falls to _74, the routine _696 uses for unmatched fields.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_745(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			// IF (0)
			if (WSBLOCK[37455] != 0)
			{
				Buffer.BlockCopy(WSBLOCK, 37296, WSBLOCK, 64424, 8);
				WSBLOCK[64549] = (Byte)1; // VALUE-OF
			}
			else
			{
				_MF_PERFORM_802794_74(ref _MF_LCDATA);
			} // END-IF (0)
		} // ALPHA-0C51F4360006_PERFORM

		#endregion ALPHA-0C51F4360006_PERFORM

		#region ALPHA-0C51F4360047_PERFORM

		/// <summary>
		/// Runs _753 at the end of every call, but while the flag byte at 64581 is zero it may
		/// first run it once more. If 64549 is 20 at that point, the 37078 field is saved in 35680
		/// and replaced by the 490 literal for an extra _753 call, then restored so the closing
		/// call sees the original field. Setting 64581 to 1 keeps this preamble from repeating
		/// until something clears it.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_744(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			// IF (0) 
			if (WSBLOCK[64581] == 0)
			{
				// IF (0)
				if (WSBLOCK[64549] == 20)
				{
					Buffer.BlockCopy(WSBLOCK, 37078, WSBLOCK, 35680, 2);
					Buffer.BlockCopy(_MF_LITBLOCK, 490, WSBLOCK, 37078, 2);
					_MF_PERFORM_802794_753(ref _MF_LCDATA);//ALPHA-0C51F4360186_PERFORM

					Buffer.BlockCopy(WSBLOCK, 35680, WSBLOCK, 37078, 2);
				} // END-IF (0) 
				WSBLOCK[64581] = (Byte)1;
			} // END-IF (0) 
			_MF_PERFORM_802794_753(ref _MF_LCDATA);//ALPHA-0C51F4360186_PERFORM

		} // ALPHA-0C51F4360047_PERFORM

		#endregion ALPHA-0C51F4360047_PERFORM

		#region ALPHA-0C51F4359865_PERFORM

		/// <summary>
		/// Prepares the fields at 37056, 37081, 37089 and 37090 and then runs _802. The flag byte
		/// at 64590 selects the path. When it is zero, the settings come from bytes 64985 and
		/// 64961. Otherwise the first byte of the apj buffer is consumed and mapped to a count in
		/// 37056, and _802 runs on the bytes after it.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_806(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			// IF (0)
			if (WSBLOCK[64580] != 0)
			{
				_MF_PERFORM_802794_788(ref _MF_LCDATA);
			} // END-IF (0)

			// 37056 is first filled from the start of _MF_LITBLOCK, so any case below that stores
			// no count leaves that fill in place.
			Alphanumeric.CopyBlock(WSBLOCK, 37056, _MF_LITBLOCK, 0, 4); // VALUE OF
			// IF (0)
			if (WSBLOCK[64590] == 0)
			{
				WSBLOCK[37081] = (Byte)3;
				WSBLOCK[37089] = WSBLOCK[64985];
				// IF (0)
				if (WSBLOCK[64985] != 0)
				{
					Comp5.Store32bit(1, WSBLOCK, 37056);
					WSBLOCK[37090] = WSBLOCK[64961];
				} // END-IF (0)
				_MF_PERFORM_802794_802(ref _MF_LCDATA);
			}
			else
			{
				WSBLOCK[37089] = (Byte)1;
				WSBLOCK[37090] = WSBLOCK[64961];
				// Takes the byte at apj[apk] and maps it: 0x20 gives 1, 0x30 gives 2, 0x2D gives
				// 3, and 0x2B only clears 37089. A byte matched by no case keeps the literal fill
				// of 37056.
				WSBLOCK[35548] = _MF_LCDATA.apj[_MF_LCDATA.apk];
				// EVALUATE (0)
				// WHEN
				if (WSBLOCK[35548] == 0X20)
				{
					Comp5.Store32bit(1, WSBLOCK, 37056);
				}
				else
				// WHEN
				if (WSBLOCK[35548] == 0X30)
				{
					Comp5.Store32bit(2, WSBLOCK, 37056);
				}
				else
				// WHEN
				if (WSBLOCK[35548] == 0X2D)
				{
					Comp5.Store32bit(3, WSBLOCK, 37056);
				}
				else
				// WHEN
				if (WSBLOCK[35548] == 0X2B)
				{
					WSBLOCK[37089] = (Byte)0;
				}
				else
				// WHEN
				if (WSBLOCK[35548] >= 0X31 && WSBLOCK[35548] <= 0X39)
				{
					// Stores the byte and subtracts 48, so 0x31 (49) becomes 1 and 0x39 (57)
					// becomes 9; 37090 is then set to 255.
					Comp5.Store32bit(WSBLOCK[35548], WSBLOCK, 37056);
					Comp5.Store32bit((Int32)Comp5.Load32bitU(WSBLOCK, 37056, 4) - 48, WSBLOCK, 37056);
					WSBLOCK[37090] = (Byte)255;
				}
				else
				// WHEN
				if (WSBLOCK[35548] >= 0X41 && WSBLOCK[35548] <= 0X43)
				{
					// Same steps with 55 subtracted: 0x41 (65) becomes 10 and 0x43 (67) becomes
					// 12.
					Comp5.Store32bit(WSBLOCK[35548], WSBLOCK, 37056);
					Comp5.Store32bit((Int32)Comp5.Load32bitU(WSBLOCK, 37056, 4) - 55, WSBLOCK, 37056);
					WSBLOCK[37090] = (Byte)255;
				}
				else
				// WHEN
				if (WSBLOCK[35548] == 0X56 || WSBLOCK[35548] == 0X57)
				{
					Comp5.Store32bit(1, WSBLOCK, 37056);
					WSBLOCK[37090] = (Byte)0XC;
				} // END-EVALUATE (0)
				// Moves the pointer at 37328 by +1, resolves apj/apk from the moved pointer, then
				// applies -1, so the stored pointer ends where it began while apj and apk now
				// refer one byte further on. They are not moved back, and because the record is
				// passed by reference the caller sees the advanced position.
				Reference.ChangePointer64Address(WSBLOCK, 37328, 1, 0, this);
				Reference _ref = Reference.GetReference((Int64)Comp5.Load64bitU(WSBLOCK, 37328, 8), 0, this);
				_MF_LCDATA.apj = _ref.Bytes;
				_MF_LCDATA.apk = _ref.Index;
				Reference.ChangePointer64Address(WSBLOCK, 37328, -1, 0, this);
				// The lengths at 37388 and 64792 are reduced by one around _802 to account for the
				// byte already consumed, and restored right after; for example 80 becomes 79 for
				// the call and 80 again afterwards.
				Comp5.Store32bit((Int32)Comp5.Load32bitU(WSBLOCK, 37388, 4) - 1, WSBLOCK, 37388);
				Comp5.Store32bit((Int32)Comp5.Load32bitU(WSBLOCK, 64792, 4) - 1, WSBLOCK, 64792);
				_MF_PERFORM_802794_802(ref _MF_LCDATA);
				Comp5.Store32bit((Int32)Comp5.Load32bitU(WSBLOCK, 37388, 4) + 1, WSBLOCK, 37388);
				Comp5.Store32bit((Int32)Comp5.Load32bitU(WSBLOCK, 64792, 4) + 1, WSBLOCK, 64792);
			} // END-IF (0)
		} // ALPHA-0C51F4359865_PERFORM

		#endregion ALPHA-0C51F4359865_PERFORM
		#endregion RECORD-WRITE

		#region TEMP-WRITE

		#region ALPHA-0C51F4359782_PERFORM

		/// <summary>
		/// When the byte at 64585 is zero, stores the 328 literal in the 35296 field and writes
		/// nothing; any other value runs _806.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_743(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			// IF (0)
			if (WSBLOCK[64585] == 0)
			{
				Alphanumeric.CopyBlock(WSBLOCK, 35296, _MF_LITBLOCK, 328, 2);
			}
			else
			{
				_MF_PERFORM_802794_806(ref _MF_LCDATA);// ALPHA-0C51F4359865_PERFORM
			} // END-IF (0)
		} // ALPHA-0C51F4359782_PERFORM

		#endregion ALPHA-0C51F4359782_PERFORM
		#endregion TEMP-WRITE

		#region COPY-BLOCK

		#region ALPHA-0C51F4359617_PERFORM

		/// <summary>
		/// Chooses the source of the 8-byte value at 37296 from the byte at 64551: values 18 to 21
		/// inclusive take 64440, and every other value takes 64424. For example 19 uses 64440 and
		/// 22 uses 64424.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_742(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			// IF (0)
			if (WSBLOCK[64551] >= 18 && WSBLOCK[64551] <= 21)
			{
				Buffer.BlockCopy(WSBLOCK, 64440, WSBLOCK, 37296, 8);
			}
			else
			{
				Buffer.BlockCopy(WSBLOCK, 64424, WSBLOCK, 37296, 8);
			} // END-IF (0)
		} // ALPHA-0C51F4359617_PERFORM

		#endregion ALPHA-0C51F4359617_PERFORM
		#endregion COPY-BLOCK

		#region CURRENT-END-RECORD

		#region ALPHA-0C51F4359533_PERFORM

		/// <summary>
		/// Runs _704 first, then loads 35320 from 64680 so that _832 starts from that saved
		/// position; because the copy follows _704, anything _704 puts in 35320 is overwritten.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_741(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			_MF_PERFORM_802794_704(ref _MF_LCDATA);//ALPHA-0C51F4359626_PERFORM

			Buffer.BlockCopy(WSBLOCK, 64680, WSBLOCK, 35320, 8);
			_MF_PERFORM_802794_832(ref _MF_LCDATA);//ALPHA-0C51F4359794_PERFORM

		} // ALPHA-0C51F4359533_PERFORM

		#endregion ALPHA-0C51F4359533_PERFORM

		#region ALPHA-0C51F4359505_PERFORM

		/// <summary>
		/// After _704, clears 64549 and sets the 8-byte slot at 64424 to the unsigned 32-bit value
		/// at 64772, widened, before _831 runs. Other routines here set 64549 to 1 when they store
		/// a position in 64424; this one sets 0.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_740(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			_MF_PERFORM_802794_704(ref _MF_LCDATA);//ALPHA-0C51F4359626_PERFORM

			WSBLOCK[64549] = (Byte)0; // VALUE-OF
			Comp5.Store64bit((Int64)Comp5.Load32bitU(WSBLOCK, 64772, 4), WSBLOCK, 64424);
			_MF_PERFORM_802794_831(ref _MF_LCDATA);//ALPHA-0C51F4359789_PERFORM

		} // ALPHA-0C51F4359505_PERFORM

		#endregion ALPHA-0C51F4359505_PERFORM
		#endregion CURRENT-END-RECORD
		#endregion WRITE-BLOCK-GZIP
		#region WRITE-UNIQUE-ZBLOCK

		#region VB-WRITE

		#region ALPHA-0C51F4098376_PERFORM

		/// <summary>
		/// Computes an offset into the aqd buffer and moves a length of 37388 bytes from it, either
		/// directly or through _344. The offset at 35480 is the value at 35504 plus the one at
		/// 40252, plus 2 more when the byte at 64981 is nonzero; for example 10 + 4 + 2 = 16.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_299(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			Buffer.BlockCopy(WSBLOCK, 35504, WSBLOCK, 35480, 4);
			Comp5.Store32bit((Int32)(Comp5.Load32bitU(WSBLOCK, 35480, 4) + Comp5.Load32bitU(WSBLOCK, 40252, 4)), WSBLOCK, 35480);
			// IF (0)
			if (WSBLOCK[64981] != 0)
			{
				Comp5.Store32bit((Int32)Comp5.Load32bitU(WSBLOCK, 35480, 4) + 2, WSBLOCK, 35480);
			} // END-IF (0)
			// IF (0)
			if (WSBLOCK[64990] == 0)
			{
				// The + 1 - 1 cancels, so the source is aqd at aqe + 35480. The full 37388-byte
				// count goes into apj at apk, and that count is recorded in 37384.
				Buffer.BlockCopy(_MF_LCDATA.aqd, _MF_LCDATA.aqe + (Int32)Comp5.Load32bitU(WSBLOCK, 35480, 4) + 1 - 1, _MF_LCDATA.apj, _MF_LCDATA.apk, (Int32)Comp5.Load32bitU(WSBLOCK, 37388, 4));
				Buffer.BlockCopy(WSBLOCK, 37388, WSBLOCK, 37384, 4);
			}
			else
			{
				// With 64990 nonzero, nothing is copied here: arh/ari are pointed at the same aqd
				// position, and the count goes to 35574 as 16 bits and to 35580 as 32 bits. The
				// length left by _344 at 35412 is what 37384 records.
				_MF_LCDATA.arh = _MF_LCDATA.aqd;
				_MF_LCDATA.ari = _MF_LCDATA.aqe + (Int32)Comp5.Load32bitU(WSBLOCK, 35480, 4) + 1 - 1;
				Comp5.Store16bit((Int16)Comp5.Load32bitU(WSBLOCK, 37388, 4), WSBLOCK, 35574);
				Buffer.BlockCopy(WSBLOCK, 37388, WSBLOCK, 35580, 4);
				_MF_PERFORM_802794_344(ref _MF_LCDATA);//ALPHA-0C51F4360063_PERFORM

				Buffer.BlockCopy(WSBLOCK, 35412, WSBLOCK, 37384, 4);
			} // END-IF (0)
			// Both paths end with the 324 literal in 35296 and 64 in the byte at 37082.
			Alphanumeric.CopyBlock(WSBLOCK, 35296, _MF_LITBLOCK, 324, 2); // VALUE OF
			WSBLOCK[37082] = (Byte)64;
		} // ALPHA-0C51F4098376_PERFORM

		#endregion ALPHA-0C51F4098376_PERFORM

		#region ALPHA-0C51F4098312_PERFORM

		/// <summary>
		/// Clears the byte at 35548. Only when bit 32 of the byte at 37444 is set does it copy a
		/// run of pieces into the apj buffer, then set 35548 to 1 so _320 knows this path handled
		/// the write.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_274(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			WSBLOCK[35548] = (Byte)0; // VALUE OF
			// IF (0)
			if ((WSBLOCK[37444] & 32) != 0)
			{
				Comp5.Store32bit(4092, WSBLOCK, 35484);
				Buffer.BlockCopy(WSBLOCK, 40208, WSBLOCK, 35476, 4);
				Alphanumeric.CopyBlock(WSBLOCK, 35480, _MF_LITBLOCK, 0, 4); // VALUE OF
				// Repeats until the counter at 35480, started from the literal block, equals the
				// 32-bit value at 40244. Each pass calls _239, copies 40400 bytes from the working
				// array at 40520 + 35484 into apj at apk + 40404, and advances 35484 by that
				// length. With 35484 starting at 4092, the first source offset is 44612; if 40400
				// holds 100, the next is 44712.
				while (Comp5.Load32bitU(WSBLOCK, 35480, 4) != Comp5.Load32bitU(WSBLOCK, 40244, 4))
				{
					_MF_PERFORM_802794_239(ref _MF_LCDATA);//ALPHA-0C51F4098270_PERFORM

					Buffer.BlockCopy(WSBLOCK, 40520 + (Int32)Comp5.Load32bitU(WSBLOCK, 35484, 4) + 1 - 1, _MF_LCDATA.apj, _MF_LCDATA.apk + (Int32)Comp5.Load32bitU(WSBLOCK, 40404, 4) + 1 - 1, (Int32)Comp5.Load32bitU(WSBLOCK, 40400, 4));
					Comp5.Store32bit((Int32)(Comp5.Load32bitU(WSBLOCK, 35484, 4) + Comp5.Load32bitU(WSBLOCK, 40400, 4)), WSBLOCK, 35484);
					Comp5.Store32bit((Int32)Comp5.Load32bitU(WSBLOCK, 35480, 4) + 1, WSBLOCK, 35480);
				}
				// After the loop, applies the same ending as _299: 64 in 37082 and the 324 literal
				// in 35296.
				WSBLOCK[35298] = (Byte)0;
				WSBLOCK[37082] = (Byte)64;
				Alphanumeric.CopyBlock(WSBLOCK, 35296, _MF_LITBLOCK, 324, 2); // VALUE OF
				WSBLOCK[35548] = (Byte)1; // VALUE OF
			} // END-IF (0)
		} // ALPHA-0C51F4098312_PERFORM

		#endregion ALPHA-0C51F4098312_PERFORM

		#region ALPHA-0C51F4354682_PERFORM

		/// <summary>
		/// Sets the byte at 37174 to 255 and tries _274 first. Only when that leaves 35548 at zero
		/// does it fall back: to _338 when the byte at 65078 is zero, otherwise to _299 followed by
		/// _339 and _340 in that order.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_320(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			WSBLOCK[37174] = (Byte)255;
			_MF_PERFORM_802794_274(ref _MF_LCDATA);//ALPHA-0C51F4098312_PERFORM

			// IF (0)
			if (WSBLOCK[35548] == 0)
			{
				// IF (0)
				if (WSBLOCK[65078] == 0)
				{
					_MF_PERFORM_802794_338(ref _MF_LCDATA);
				}
				else
				{
					_MF_PERFORM_802794_299(ref _MF_LCDATA);//ALPHA-0C51F4098376_PERFORM

					_MF_PERFORM_802794_339(ref _MF_LCDATA);
					_MF_PERFORM_802794_340(ref _MF_LCDATA);
				} // END-IF (0)
			} // END-IF (0)
		} // ALPHA-0C51F4354682_PERFORM

		#endregion ALPHA-0C51F4354682_PERFORM
		#endregion VB-WRITE

		#region VW-END-OF-FILE

		#region ALPHA-0C51F4354339_PERFORM

		/// <summary>
		/// Raises the flag at 35714, writes through _320, and keeps the flag only if the first byte
		/// of 35296 is 48 afterwards. In that case 64440 receives the 35320 position, and 64448
		/// becomes that position plus the 32-bit 64952 value plus whatever 35396 holds after _136;
		/// for example 5000 + 4 + 120 = 5124.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_644(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			WSBLOCK[35714] = (Byte)1; // VALUE-OF
			_MF_PERFORM_802794_320(ref _MF_LCDATA);//ALPHA-0C51F4354682_PERFORM

			// IF (0)
			if (WSBLOCK[35296] == 48)
			{
				Buffer.BlockCopy(WSBLOCK, 35320, WSBLOCK, 64440, 8);
				Buffer.BlockCopy(WSBLOCK, 35320, WSBLOCK, 64448, 8);
				Comp5.Store64bit((Int64)Comp5.Load64bitU(WSBLOCK, 64448, 8) + Comp5.Load32bitU(WSBLOCK, 64952, 4), WSBLOCK, 64448);
				// 35396 is loaded from 35408 before _136 runs, so _136 starts from that value.
				Buffer.BlockCopy(WSBLOCK, 35408, WSBLOCK, 35396, 4);
				_MF_PERFORM_802794_136(ref _MF_LCDATA);//ALPHA-0C51F4359455_PERFORM

				Comp5.Store64bit((Int64)Comp5.Load64bitU(WSBLOCK, 64448, 8) + Comp5.Load32bitU(WSBLOCK, 35396, 4), WSBLOCK, 64448);
				// IF (0)
				if (WSBLOCK[64542] != 0)
				{
					_MF_PERFORM_802794_393(ref _MF_LCDATA);
				} // END-IF (0)
			} // END-IF (0)
			// IF (0)
			if (WSBLOCK[35296] != 48)
			{
				WSBLOCK[35714] = (Byte)0; // VALUE-OF
			} // END-IF (0)
		} // ALPHA-0C51F4354339_PERFORM

		#endregion ALPHA-0C51F4354339_PERFORM

		#region ALPHA-0C51F4354048_PERFORM

		/// <summary>
		/// Does the preliminary step for _638 and always ends by clearing the flag at 35714, which
		/// the loop in _638 needs in order to start. With 65078 zero, _189 runs only when the byte
		/// at 64971 is 1, after 64956 is copied into 37072. With 65078 nonzero, the 2963 literal is
		/// stored in 35296. _39 follows whenever the byte at 37095 is nonzero.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_641(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			// IF (0)
			if (WSBLOCK[65078] == 0)
			{
				// IF (0)
				if (WSBLOCK[64971] == 1)
				{
					Buffer.BlockCopy(WSBLOCK, 64956, WSBLOCK, 37072, 4);
					_MF_PERFORM_802794_189(ref _MF_LCDATA);
				} // END-IF (0)
			}
			else
			{
				Alphanumeric.CopyBlock(WSBLOCK, 35296, _MF_LITBLOCK, 2963, 2); // VALUE OF
			} // END-IF (0)
			// IF (0)
			if (WSBLOCK[37095] != 0)
			{
				_MF_PERFORM_802794_39(ref _MF_LCDATA);
			} // END-IF (0)
			WSBLOCK[35714] = (Byte)0; // VALUE-OF
		} // ALPHA-0C51F4354048_PERFORM

		#endregion ALPHA-0C51F4354048_PERFORM

		#region ALPHA-0C51F4354066_INVOKE-PERFORM

		/// <summary>
		/// Runs _542 with the byte at 64994 forced to 1. The old value is held in the field vy and
		/// put back after the call, so the caller sees it unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_360(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			vy = WSBLOCK[64994];
			WSBLOCK[64994] = (Byte)1; // VALUE-OF
			_MF_PERFORM_802794_542(ref _MF_LCDATA);//ALPHA-0C51F4354069_PERFORM

			WSBLOCK[64994] = vy;
		} // ALPHA-0C51F4354066_INVOKE-PERFORM
		#endregion ALPHA-0C51F4354066_INVOKE-PERFORM

		#region ALPHA-0C51F4354022_INVOKE-PERFORM

		/// <summary>
		/// Scans backwards from the 35320 position in steps of 4 until a matching point is found.
		/// The scan repeats while 35714 is not 1 and either the first byte of 35296 is 48 or 35296
		/// equals the 2905 literal. When a scan ends with the 324 literal in 35296, _644 runs, and
		/// that is what can set 35714 to 1 and end the outer loop.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_638(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			Byte[] WSBLOCK = this._MF_WSBLOCK;

			_MF_PERFORM_802794_641(ref _MF_LCDATA);//ALPHA-0C51F4354048_PERFORM

			while (!(WSBLOCK[35714] == 1 || (WSBLOCK[35296] != 48 && Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 35296, _MF_LITBLOCK, 2905, 2) != 0)))
			{
				// 35680 holds the anchor the scan measures against, starting at the current
				// position; 35328 is reset from the 2590 literal, and the stop flag at 35713 is
				// cleared.
				Buffer.BlockCopy(WSBLOCK, 35320, WSBLOCK, 35680, 8);
				Alphanumeric.CopyBlock(WSBLOCK, 35328, _MF_LITBLOCK, 2590, 8); // VALUE OF
				WSBLOCK[35713] = (Byte)0; // VALUE OF
				do
				{
					Comp5.Store64bit((Int64)Comp5.Load64bitU(WSBLOCK, 35320, 8) - 4, WSBLOCK, 35320);
					// IF (0)
					if ((Int64)Comp5.Load64bitU(WSBLOCK, 35320, 8) < (Int64)Comp5.Load32bitU(WSBLOCK, 64772, 4))
					{
						Alphanumeric.CopyBlock(WSBLOCK, 35296, _MF_LITBLOCK, 1087, 2);
						WSBLOCK[35713] = (Byte)1; // VALUE-OF
					}
					else
					{
						_MF_PERFORM_802794_360(ref _MF_LCDATA);
						// tw keeps the 35396 value from after _360 so it can be restored if this
						// candidate is accepted.
						tw = Comp5.Load32bitU(WSBLOCK, 35396, 4);
						_MF_PERFORM_802794_136(ref _MF_LCDATA);//ALPHA-0C51F4359455_PERFORM

						Comp5.Store32bit((Int32)(Comp5.Load32bitU(WSBLOCK, 35396, 4) + Comp5.Load32bitU(WSBLOCK, 64952, 4)), WSBLOCK, 35396);
						Buffer.BlockCopy(WSBLOCK, 35320, WSBLOCK, 35312, 8);
						// 35312 is the candidate position plus 35396 after _136 and the 64952
						// addition. For example, with 35680 = 1000 and the scan at 992, a 35396 of
						// 8 gives 1000 and matches the anchor.
						Comp5.Store64bit((Int64)Comp5.Load64bitU(WSBLOCK, 35312, 8) + Comp5.Load32bitU(WSBLOCK, 35396, 4), WSBLOCK, 35312);
						// IF (0) 
						if (Comp5.Load64bitU(WSBLOCK, 35312, 8) == Comp5.Load64bitU(WSBLOCK, 35680, 8) || Comp5.Load64bitU(WSBLOCK, 35312, 8) == Comp5.Load64bitU(WSBLOCK, 35328, 8))
						{
							// IF (0)
							if (WSBLOCK[37082] <= 208 && WSBLOCK[37082] > 0)
							{
								// EVALUATE (0)
								// WHEN
								if (WSBLOCK[37082] >= 64 && WSBLOCK[37082] <= 96)
								{
									// Reached when 35312 equals the anchor or 35328 and the byte
									// at 37082 is from 64 to 96: the candidate is accepted, the
									// scan stops, and 35396 gets back the tw value. Other values
									// from 1 to 208 go on to move the anchor; 0 or anything above
									// 208 changes nothing, and stepping continues.
									WSBLOCK[35713] = (Byte)1; // VALUE-OF
									Comp5.Store32bit((Int32)tw, WSBLOCK, 35396);
								}
								else
								{
									// IF (0)
									if (WSBLOCK[37082] == 32 || WSBLOCK[37082] == 16)
									{
										// IF (0)
										if (Comp5.Load64bitU(WSBLOCK, 35328, 8) == 0)
										{
											// For 37082 values 16 or 32, 35328 takes the old
											// anchor when it is zero, and is reset from the
											// literal when the candidate lands on it.
											Buffer.BlockCopy(WSBLOCK, 35680, WSBLOCK, 35328, 8);
										}
										else
										// WHEN
										if (Comp5.Load64bitU(WSBLOCK, 35312, 8) == Comp5.Load64bitU(WSBLOCK, 35328, 8))
										{
											Alphanumeric.CopyBlock(WSBLOCK, 35328, _MF_LITBLOCK, 2590, 8);
										} // END-IF (0)
									} // END-IF (0)
									// Every non-accepting 37082 value from 1 to 208 moves the
									// anchor to the current position, so the next candidate is
									// measured against it.
									Buffer.BlockCopy(WSBLOCK, 35320, WSBLOCK, 35680, 8);
								} // END-EVALUATE (0)
							} // END-IF (0)
						} // END-IF (0)
					} // END-IF (0)
				}
				while (!(WSBLOCK[35713] == 1));
				// IF (0)
				if (Alphanumeric.CompareAlphaToAlpha(WSBLOCK, 35296, _MF_LITBLOCK, 324, 2) == 0)
				{
					// _644 runs only when the scan ended with the 324 literal in 35296.
					_MF_PERFORM_802794_644(ref _MF_LCDATA);//ALPHA-0C51F4354339_PERFORM

				} // END-IF (0)
			}
		} // ALPHA-0C51F4354022_INVOKE-PERFORM
		#endregion ALPHA-0C51F4354022_INVOKE-PERFORM
		#endregion VW-END-OF-FILE
		#endregion WRITE-UNIQUE-ZBLOCK
		#endregion SECTIONS
		#endregion PROCEDURE
	}
}// QuabeVex.COBOL.FileHandler
