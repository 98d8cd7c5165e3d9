/*
 * Runs a set of steps that share one working-storage byte array, reading flags and integers at
 * fixed positions and writing results back into it. A two-byte status at position 35297 carries
 * the outcome from step to step. Steps set it from two-byte slices of _MF_LITBLOCK, and many of
 * them go on only while its first byte is 48, so a step that writes another value cuts the rest of
 * a chain short. _MF_PERFORM_802794_3 picks a handler from the byte at 37082, and in the _99 to
 * _102 steps the bytes at 64970 and 65079 choose between two paths. _MF_LCDATA is passed by
 * reference so steps can repoint or fill its buffers, and several steps park a byte or the status
 * in a holding slot and restore it after calls that may change it.
 */
using QuabeVex.COBOL.Info;
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;
using System.Runtime.CompilerServices;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : IObjectControl
	{
		/// <summary>
		/// Offsets are written as N - 1, turning one-based positions into array indexes. The
		/// opening block runs only when byte 64546 is at most 1, the 32-bit value at 64513 is zero
		/// and bytes 64559 and 37456 are both zero.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_411(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (
				((_MF_WSBLOCK[64546 - 1] <= 1)
				&& ((Comp5.Load32bitU(_MF_WSBLOCK, 64513 - 1, 4) == 0)
				&& (((_MF_WSBLOCK[64559 - 1] == 0)
				&& (_MF_WSBLOCK[37456 - 1] == 0)))))
			)
			{
				this._MF_PERFORM_802794_127(ref _MF_LCDATA);
				this._MF_PERFORM_802794_303(ref _MF_LCDATA);
				this._MF_PERFORM_802794_283(ref _MF_LCDATA);
				// _303 has just filled the area at 44613, and it is compared with the area at
				// 40521 over the length stored at 40213. Any difference replaces the status with
				// the literal at 2961, which steers the later status checks.
				if ((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 40521 - 1, _MF_WSBLOCK, 44613 - 1, (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40213 - 1, 4))) != 0))
				{
					Array.Copy(_MF_LITBLOCK, 2961, _MF_WSBLOCK, 35297 - 1, 2);
				}
			}
			// When the status is 48 and byte 64972 is set, 2 is stored in the 32-bit field at
			// 37073 before _258 runs.
			if (((_MF_WSBLOCK[35297 - 1] == 48)
			&& (_MF_WSBLOCK[64972 - 1] != 0)))
			{
				Comp5.Store32bit(2, _MF_WSBLOCK, 37073 - 1);
				this._MF_PERFORM_802794_258(ref _MF_LCDATA);
			}
			if ((_MF_WSBLOCK[37096 - 1] != 0))
			{
				this._MF_PERFORM_802794_39(ref _MF_LCDATA);
			}
			// The status is read again before each block, because the steps called in the previous
			// block can rewrite it.
			if ((_MF_WSBLOCK[35297 - 1] == 48))
			{
				this._MF_PERFORM_802794_412(ref _MF_LCDATA);
				// After _412, the 4-byte fields at 37385 and 37381 are copied to 35709 and 35713.
				Buffer.BlockCopy(_MF_WSBLOCK, 37385 - 1, _MF_WSBLOCK, 35709 - 1, 4);
				Buffer.BlockCopy(_MF_WSBLOCK, 37381 - 1, _MF_WSBLOCK, 35713 - 1, 4);
			}
			if ((_MF_WSBLOCK[35297 - 1] == 48))
			{
				if ((_MF_WSBLOCK[37456 - 1] != 0))
				{
					if ((_MF_WSBLOCK[65079 - 1] == 0))
					{
						// The 8-byte value at 37297 is placed at 35321 as the input to _177.
						// Afterwards, two 4-byte results and the value then at 35321 are saved at
						// 35725, 35717 and 35689.
						Buffer.BlockCopy(_MF_WSBLOCK, 37297 - 1, _MF_WSBLOCK, 35321 - 1, 8);
						this._MF_PERFORM_802794_177(ref _MF_LCDATA);
						Buffer.BlockCopy(_MF_WSBLOCK, 35413 - 1, _MF_WSBLOCK, 35725 - 1, 4);
						Buffer.BlockCopy(_MF_WSBLOCK, 35397 - 1, _MF_WSBLOCK, 35717 - 1, 4);
						Buffer.BlockCopy(_MF_WSBLOCK, 35321 - 1, _MF_WSBLOCK, 35689 - 1, 8);
						// uu is set to uint.MaxValue before _316. vr is then read from 35689 after
						// _316 returns, so it reflects any change _316 made there.
						this.uu = uint.MaxValue;
						this._MF_PERFORM_802794_316(ref _MF_LCDATA);
						this.vr = (Comp5.Load64bitU(_MF_WSBLOCK, 35689 - 1, 8));
					}
					else
					{
						// With byte 65079 set, nothing is run and the status becomes the literal
						// at 2963.
						Array.Copy(_MF_LITBLOCK, 2963, _MF_WSBLOCK, 35297 - 1, 2);
					}
				}
				else
				{
					// When byte 37456 is zero, only _316 runs, and vr keeps whatever value it
					// already had.
					this._MF_PERFORM_802794_316(ref _MF_LCDATA);
				}
				// A first status byte of zero left by the steps above is replaced with the literal
				// at 324.
				if ((_MF_WSBLOCK[35297 - 1] == 0))
				{
					Array.Copy(_MF_LITBLOCK, 324, _MF_WSBLOCK, 35297 - 1, 2);
				}
			}
			if (((_MF_WSBLOCK[35297 - 1] == 48)
			&& (_MF_WSBLOCK[64541 - 1] == 1)))
			{
				this._MF_PERFORM_802794_413(ref _MF_LCDATA);
			}
			if ((_MF_WSBLOCK[35297 - 1] == 48))
			{
				// 37069 gets -1, and vr is written at 35321 and copied to the three 8-byte slots
				// at 40305, 40313 and 40321. For example, vr = 5 leaves 5 in all four slots.
				Comp5.Store32bit(-1, _MF_WSBLOCK, 37069 - 1);
				Comp5.Store64bit((long)this.vr, _MF_WSBLOCK, 35321 - 1);
				Buffer.BlockCopy(_MF_WSBLOCK, 35321 - 1, _MF_WSBLOCK, 40305 - 1, 8);
				Buffer.BlockCopy(_MF_WSBLOCK, 40305 - 1, _MF_WSBLOCK, 40313 - 1, 8);
				Buffer.BlockCopy(_MF_WSBLOCK, 40305 - 1, _MF_WSBLOCK, 40321 - 1, 8);
				if ((_MF_WSBLOCK[64972 - 1] != 0))
				{
					this._MF_PERFORM_802794_414(ref _MF_LCDATA);
					// Even after _414 succeeds, the literal at 1196 replaces the status when byte
					// 64543 is set and byte 37175 equals 2.
					if (((_MF_WSBLOCK[35297 - 1] == 48)
					&& (_MF_WSBLOCK[64543 - 1] != 0)
					&& (_MF_WSBLOCK[37175 - 1] == 2)))
					{
						Array.Copy(_MF_LITBLOCK, 1196, _MF_WSBLOCK, 35297 - 1, 2);
					}
				}
			}
			if ((_MF_WSBLOCK[35297 - 1] == 48))
			{
				this._MF_PERFORM_802794_415(ref _MF_LCDATA);
			}
		}
		
		/// <summary>
		/// Runs _391, and if the status is still 48, either sets the literal at 1196 (when byte
		/// 65153 is 11) or goes on into the full _411 chain.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_58(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this._MF_PERFORM_802794_391(ref _MF_LCDATA);
			if ((_MF_WSBLOCK[35297 - 1] == 48))
			{
				if ((_MF_WSBLOCK[65153 - 1] == 11))
				{
					Array.Copy(_MF_LITBLOCK, 1196, _MF_WSBLOCK, 35297 - 1, 2);
				}
				else
				{
					this._MF_PERFORM_802794_411(ref _MF_LCDATA);
				}
			}
		}
		
		/// <summary>
		/// Has two blocks, keyed on byte 64972 being 1 or 2, so only one of them runs unless a
		/// called step rewrites that byte. The first block runs when bit 0 of byte 37435 is clear.
		/// It saves the status at 37097, sets the literal at 324, and runs _260, _262 and _140 with
		/// byte 35681 set to 48 in between.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_57(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if ((((_MF_WSBLOCK[37435 - 1] & 1) == 0)
			&& (_MF_WSBLOCK[64972 - 1] == 1)))
			{
				Buffer.BlockCopy(_MF_WSBLOCK, 35297 - 1, _MF_WSBLOCK, 37097 - 1, 2);
				Array.Copy(_MF_LITBLOCK, 324, _MF_WSBLOCK, 35297 - 1, 2);
				this._MF_PERFORM_802794_260(ref _MF_LCDATA);
				_MF_WSBLOCK[35681 - 1] = 48;
				this._MF_PERFORM_802794_262(ref _MF_LCDATA);
				this._MF_PERFORM_802794_140(ref _MF_LCDATA);
			}
			// The second block needs byte 34365 to be 1 or the four bytes at 64999 to differ from
			// the first four literal bytes, and it acts only on a first status byte of 48 or 50.
			if (((_MF_WSBLOCK[64972 - 1] == 2)
			&& (((_MF_WSBLOCK[34365 - 1] == 1)
			|| (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 64999 - 1, _MF_LITBLOCK, 0, 4) != 0)))))
			{
				if (((_MF_WSBLOCK[35297 - 1] == 48)
				|| (_MF_WSBLOCK[35297 - 1] == 50)))
				{
					this._MF_PERFORM_802794_249(ref _MF_LCDATA);
					Array.Copy(_MF_LITBLOCK, 324, _MF_WSBLOCK, 35297 - 1, 2);
					this._MF_PERFORM_802794_92(ref _MF_LCDATA);
					// The same four-byte comparison is made again after _92, so 35681 gets 130 or
					// 48 according to the bytes as they stand then.
					if ((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 64999 - 1, _MF_LITBLOCK, 0, 4) != 0))
					{
						_MF_WSBLOCK[35681 - 1] = 130;
					}
					else
					{
						_MF_WSBLOCK[35681 - 1] = 48;
					}
					this._MF_PERFORM_802794_262(ref _MF_LCDATA);
					this._MF_PERFORM_802794_140(ref _MF_LCDATA);
				}
			}
		}
		
		/// <summary>
		/// Dispatches on the byte at 37082. Cases 3, 4 and 7 follow their handler with _57. Cases 1
		/// and 17 can refuse with the literal at 2901. A value of 255, which the _99 to _102 steps
		/// store there, matches no case and reaches the default.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_3(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			byte _MF_TEST_1 = _MF_WSBLOCK[37082 - 1];
			switch(_MF_TEST_1)
			{
				case (5):
				case (9):
				{
					this._MF_PERFORM_802794_54(ref _MF_LCDATA);
					break;
				}
				case (6):
				{
					this._MF_PERFORM_802794_55(ref _MF_LCDATA);
					break;
				}
				case (3):
				{
					this._MF_PERFORM_802794_56(ref _MF_LCDATA);
					this._MF_PERFORM_802794_57(ref _MF_LCDATA);
					break;
				}
				case (4):
				{
					this._MF_PERFORM_802794_58(ref _MF_LCDATA);
					this._MF_PERFORM_802794_57(ref _MF_LCDATA);
					break;
				}
				case (7):
				{
					this._MF_PERFORM_802794_59(ref _MF_LCDATA);
					this._MF_PERFORM_802794_57(ref _MF_LCDATA);
					break;
				}
				case (10):
				{
					this._MF_PERFORM_802794_60(ref _MF_LCDATA);
					break;
				}
				case (1):
				{
					// Case 1 is refused when byte 37442 is 9 and either the 32-bit value at 37373
					// exceeds 4080 or byte 37439 is set. For example, 4081 is refused, while
					// exactly 4080 with 37439 clear goes on to _61.
					if (((_MF_WSBLOCK[37442 - 1] == 9)
					&& ((Comp5.Load32bitU(_MF_WSBLOCK, 37373 - 1, 4) > 4080)
					|| (_MF_WSBLOCK[37439 - 1] != 0))))
					{
						Array.Copy(_MF_LITBLOCK, 2901, _MF_WSBLOCK, 35297 - 1, 2);
					}
					else
					{
						this._MF_PERFORM_802794_61(ref _MF_LCDATA);
					}
					break;
				}
				case (8):
				{
					this._MF_PERFORM_802794_62(ref _MF_LCDATA);
					break;
				}
				case (11):
				case (12):
				{
					this._MF_PERFORM_802794_63(ref _MF_LCDATA);
					break;
				}
				case (13):
				{
					this._MF_PERFORM_802794_64(ref _MF_LCDATA);
					break;
				}
				case (16):
				{
					this._MF_PERFORM_802794_65(ref _MF_LCDATA);
					break;
				}
				case (17):
				{
					if ((_MF_WSBLOCK[37442 - 1] == 9))
					{
						Array.Copy(_MF_LITBLOCK, 2901, _MF_WSBLOCK, 35297 - 1, 2);
					}
					else
					{
						this._MF_PERFORM_802794_66(ref _MF_LCDATA);
					}
					break;
				}
				case (18):
				{
					this._MF_PERFORM_802794_67(ref _MF_LCDATA);
					break;
				}
				case (19):
				{
					this._MF_PERFORM_802794_68(ref _MF_LCDATA);
					break;
				}
				case (20):
				{
					this._MF_PERFORM_802794_69(ref _MF_LCDATA);
					break;
				}
				case (21):
				{
					this._MF_PERFORM_802794_70(ref _MF_LCDATA);
					break;
				}
				case (22):
				{
					this._MF_PERFORM_802794_71(ref _MF_LCDATA);
					break;
				}
				case (128):
				{
					this._MF_PERFORM_802794_72(ref _MF_LCDATA);
					break;
				}
				case (129):
				{
					this._MF_PERFORM_802794_73(ref _MF_LCDATA);
					break;
				}
				default:
				{
					this._MF_PERFORM_802794_74(ref _MF_LCDATA);
					break;
				}
			}
		}
		
		/// <summary>
		/// Serves as the fallback for both dispatchers. It writes the literal at 700 into the
		/// status and sets the flag byte at 37448 to 1.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_74(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Array.Copy(_MF_LITBLOCK, 700, _MF_WSBLOCK, 35297 - 1, 2);
			_MF_WSBLOCK[37448 - 1] = 1;
		}
		
		/// <summary>
		/// Values 129 and 130 at 37080 run _115 only when byte 64972 is set; otherwise nothing
		/// changes, the status included. Any other value goes to _74.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_114(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			byte _MF_TEST_2 = _MF_WSBLOCK[37080 - 1];
			switch(_MF_TEST_2)
			{
				case (129):
				case (130):
				{
					if ((_MF_WSBLOCK[64972 - 1] != 0))
					{
						this._MF_PERFORM_802794_115(ref _MF_LCDATA);
					}
					break;
				}
				default:
				{
					this._MF_PERFORM_802794_74(ref _MF_LCDATA);
					break;
				}
			}
		}
		
		/// <summary>
		/// A byte at 64545 of 128 or more sets the literal at 1208. Otherwise the 64-bit value at
		/// 37353 is resolved to a byte buffer and index held in apn and apo, and InitBlock is
		/// applied to ten bytes there before the two 16-bit stores at offsets 0 and 2.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_752(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if ((_MF_WSBLOCK[64545 - 1] >= 128))
			{
				Array.Copy(_MF_LITBLOCK, 1208, _MF_WSBLOCK, 35297 - 1, 2);
			}
			else
			{
				{
					Reference _MF_REF01 = Reference.GetReference(
						(long)(Comp5.Load64bitU(_MF_WSBLOCK, 37353 - 1, 8)), 0, this);
					_MF_LCDATA.apn = _MF_REF01.Bytes;
					_MF_LCDATA.apo = _MF_REF01.Index;
				}
				
				Alphanumeric.InitBlock(_MF_LCDATA.apn, _MF_LCDATA.apo, 0, 10);
				if ((_MF_WSBLOCK[64982 - 1] != 0))
				{
					// The unchecked cast turns 32768 into short -32768, the 16-bit pattern with
					// only the top bit set.
					Comp5.Store16bit(unchecked((short)(32768)), _MF_LCDATA.apn, _MF_LCDATA.apo);
				}
				// Only the low 16 bits of the 32-bit value at 64797 survive the cast. For example,
				// 70000 is stored as 70000 - 65536 = 4464.
				Comp5.Store16bit(((short)(Comp5.Load32bitU(_MF_WSBLOCK, 64797 - 1, 4))), _MF_LCDATA.apn, _MF_LCDATA.apo 
							+ 2);
				
				
				Array.Copy(_MF_LITBLOCK, 324, _MF_WSBLOCK, 35297 - 1, 2);
			}
		}
		
		/// <summary>
		/// A byte of 48 at 37080 goes to _752; any other value goes through _114, which also
		/// handles 129 and 130.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_695(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			byte _MF_TEST_3 = _MF_WSBLOCK[37080 - 1];
			switch(_MF_TEST_3)
			{
				case (48):
				{
					this._MF_PERFORM_802794_752(ref _MF_LCDATA);
					break;
				}
				default:
				{
					this._MF_PERFORM_802794_114(ref _MF_LCDATA);
					break;
				}
			}
		}
		
		/// <summary>
		/// Sets 37037 to 2 and 37040 to 1 after _945. Byte 65079 is read separately before _947 and
		/// before _944, so a change made by _947 or _953 decides whether _944 runs.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_941(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this._MF_PERFORM_802794_945(ref _MF_LCDATA);
			_MF_WSBLOCK[37037 - 1] = 2;
			_MF_WSBLOCK[37040 - 1] = 1;
			if ((_MF_WSBLOCK[65079 - 1] != 0))
			{
				this._MF_PERFORM_802794_947(ref _MF_LCDATA);
			}
			this._MF_PERFORM_802794_953(ref _MF_LCDATA);
			if ((_MF_WSBLOCK[65079 - 1] != 0))
			{
				this._MF_PERFORM_802794_944(ref _MF_LCDATA);
			}
		}
		
		/// <summary>
		/// When byte 64970 is 2, this marks 37082 with 255 and 64541 with 1. It then seeds 37113
		/// and 40305 from 37297 for _941 when 65079 is clear, or runs _968 and, on a zero status,
		/// _953. A value of 3 passes 37297 through 35321 to _712, and any other value does nothing.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_102(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if ((_MF_WSBLOCK[64970 - 1] == 2))
			{
				_MF_WSBLOCK[37082 - 1] = 255;
				_MF_WSBLOCK[64541 - 1] = 1;
				if ((_MF_WSBLOCK[65079 - 1] == 0))
				{
					Buffer.BlockCopy(_MF_WSBLOCK, 37297 - 1, _MF_WSBLOCK, 37113 - 1, 8);
					Buffer.BlockCopy(_MF_WSBLOCK, 37297 - 1, _MF_WSBLOCK, 40305 - 1, 8);
					this._MF_PERFORM_802794_941(ref _MF_LCDATA);
				}
				else
				{
					this._MF_PERFORM_802794_968(ref _MF_LCDATA);
					this.vg = 1;
					if ((_MF_WSBLOCK[35297 - 1] == 0))
					{
						this._MF_PERFORM_802794_953(ref _MF_LCDATA);
					}
				}
			}
			else
			{
				if ((_MF_WSBLOCK[64970 - 1] == 3))
				{
					Buffer.BlockCopy(_MF_WSBLOCK, 37297 - 1, _MF_WSBLOCK, 35321 - 1, 8);
					this._MF_PERFORM_802794_712(ref _MF_LCDATA);
				}
			}
		}
		
		[SpecialName]
		private void _MF_PERFORM_802794_969(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Copies the two bytes at 64961 into the art buffer at aru before _724.
			Buffer.BlockCopy(_MF_WSBLOCK, 64961 - 1, _MF_LCDATA.art, _MF_LCDATA.aru, 2);
			this._MF_PERFORM_802794_724(ref _MF_LCDATA);
		}
		
		[SpecialName]
		private void _MF_PERFORM_802794_101(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Enters only when byte 64970 is 2 and byte 65079 is clear; a 64970 of 3 takes the
			// short path at the end instead.
			if (((_MF_WSBLOCK[64970 - 1] == 2)
			&& (_MF_WSBLOCK[65079 - 1] == 0)))
			{
				_MF_WSBLOCK[37082 - 1] = 255;
				Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk, _MF_WSBLOCK, 35385 - 1, 8);
				// The eight bytes copied from apj are read big-endian, first byte most
				// significant. For example, 00 00 00 00 00 00 01 02 gives 258, and a first byte of
				// 128 or more gives a negative long. Both loops read the same unchanged bytes, so
				// 37113 and 40305 end up with the same value.
				long firstValue = _MF_WSBLOCK[35385 - 1];
				for (int index = 1; index < 8; index++)
				{
					firstValue = (firstValue << 8) + _MF_WSBLOCK[35385 - 1 + index];
				}
				Comp5.Store64bit(firstValue, _MF_WSBLOCK, 37113 - 1);
				
				long secondValue = _MF_WSBLOCK[35385 - 1];
				for (int index = 1; index < 8; index++)
				{
					secondValue = (secondValue << 8) + _MF_WSBLOCK[35385 - 1 + index];
				}
				Comp5.Store64bit(secondValue, _MF_WSBLOCK, 40305 - 1);
				
				// 37297 is parked at 37121 while 37113 drives _177 and _335. uo records whether
				// byte 37083 was 64 after those steps.
				Buffer.BlockCopy(_MF_WSBLOCK, 37297 - 1, _MF_WSBLOCK, 37121 - 1, 8);
				this.uo = 0;
				Buffer.BlockCopy(_MF_WSBLOCK, 37113 - 1, _MF_WSBLOCK, 35321 - 1, 8);
				this._MF_PERFORM_802794_177(ref _MF_LCDATA);
				this._MF_PERFORM_802794_335(ref _MF_LCDATA);
				if ((_MF_WSBLOCK[37083 - 1] == 64))
				{
					this.uo = 1;
				}
				// The parked value is put back at 35321 for _183, and tt takes the 32-bit result
				// at 35409.
				Buffer.BlockCopy(_MF_WSBLOCK, 37121 - 1, _MF_WSBLOCK, 35321 - 1, 8);
				this._MF_PERFORM_802794_183(ref _MF_LCDATA);
				this.tt = (Comp5.Load32bitU(_MF_WSBLOCK, 35409 - 1, 4));
				// The method stops here, before _946, when 37083 read 64 after _335 and reads 32
				// after _183.
				if ((this.uo == 1)
				&& (_MF_WSBLOCK[37083 - 1] == 32))
				{
					return;
				}
				this._MF_PERFORM_802794_946(ref _MF_LCDATA);
				// Byte 64980 above 2 selects the same retry sequence _940 uses. Otherwise the else
				// branch copies 64793 and 64961 into place for _900.
				if ((_MF_WSBLOCK[64980 - 1] > 2))
				{
					_MF_WSBLOCK[37037 - 1] = 1;
					_MF_WSBLOCK[64541 - 1] = 1;
					_MF_WSBLOCK[37040 - 1] = 1;
					this.uu = uint.MaxValue;
					Buffer.BlockCopy(_MF_WSBLOCK, 37113 - 1, _MF_WSBLOCK, 35321 - 1, 8);
					// 37084 is preset to 255, so _949 runs only if the byte at 37083 differs from
					// 255 after _177, unless _177 also changes 37084.
					_MF_WSBLOCK[37084 - 1] = 255;
					// The byte at 64995 is forced to 1 for _177, _949 and _249 and restored from
					// vy afterwards, whatever the status turns out to be.
					this.vy = _MF_WSBLOCK[64995 - 1];
					_MF_WSBLOCK[64995 - 1] = 1;
					this._MF_PERFORM_802794_177(ref _MF_LCDATA);
					if ((_MF_WSBLOCK[35297 - 1] == 48)
					&& (_MF_WSBLOCK[37083 - 1] != _MF_WSBLOCK[37084 - 1]))
					{
						this._MF_PERFORM_802794_949(ref _MF_LCDATA);
					}
					this._MF_PERFORM_802794_249(ref _MF_LCDATA);
					_MF_WSBLOCK[64995 - 1] = this.vy;
				}
				else
				{
					Buffer.BlockCopy(_MF_WSBLOCK, 37113 - 1, _MF_WSBLOCK, 35321 - 1, 8);
					Buffer.BlockCopy(_MF_WSBLOCK, 64793 - 1, _MF_WSBLOCK, 37385 - 1, 4);
					Buffer.BlockCopy(_MF_WSBLOCK, 64961 - 1, _MF_LCDATA.art, _MF_LCDATA.aru, 2);
					this._MF_PERFORM_802794_900(ref _MF_LCDATA);
				}
			}
			else
			{
				if ((_MF_WSBLOCK[64970 - 1] == 3))
				{
					Buffer.BlockCopy(_MF_WSBLOCK, 37297 - 1, _MF_WSBLOCK, 35321 - 1, 8);
					this._MF_PERFORM_802794_969(ref _MF_LCDATA);
				}
			}
		}
		
		/// <summary>
		/// Runs _954, copies the 4-byte value at 37165 into both 37389 and 37385, then runs _955,
		/// which reads them from there.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_947(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this._MF_PERFORM_802794_954(ref _MF_LCDATA);
			Buffer.BlockCopy(_MF_WSBLOCK, 37165 - 1, _MF_WSBLOCK, 37389 - 1, 4);
			Buffer.BlockCopy(_MF_WSBLOCK, 37165 - 1, _MF_WSBLOCK, 37385 - 1, 4);
			this._MF_PERFORM_802794_955(ref _MF_LCDATA);
		}
		
		[SpecialName]
		private void _MF_PERFORM_802794_945(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// When byte 64972 is 1, the four bytes at 64817 and at 30037 are each built into a
			// big-endian int; for example, 00 00 01 00 gives 256. Both sides are built the same
			// way, so a top byte of 128 or more does not upset the equality test.
			if (
				((_MF_WSBLOCK[64972 - 1] == 1)
				&& ((((((((_MF_WSBLOCK[64817 - 1] << 8) 
							+ _MF_WSBLOCK[64818 - 1]) 
							<< 8) + _MF_WSBLOCK[64819 - 1]) 
							<< 8) + _MF_WSBLOCK[64820 - 1]) 
					!= ((((((_MF_WSBLOCK[30037 - 1] << 8) 
							+ _MF_WSBLOCK[30038 - 1]) << 8) 
							+ _MF_WSBLOCK[30039 - 1]) << 8) 
					+ _MF_WSBLOCK[30040 - 1])))))
			{
				// When they differ, 2 goes into 37073 and _189, _634 and _172 run. With equal
				// values, _172 still runs whenever 64972 is non-zero.
				Comp5.Store32bit(2, _MF_WSBLOCK, 37073 - 1);
				this._MF_PERFORM_802794_189(ref _MF_LCDATA);
				this._MF_PERFORM_802794_634(ref _MF_LCDATA);
				this._MF_PERFORM_802794_172(ref _MF_LCDATA);
			}
			else
			{
				if ((_MF_WSBLOCK[64972 - 1] != 0))
				{
					this._MF_PERFORM_802794_172(ref _MF_LCDATA);
				}
			}
			// The 8-byte value at 37113 is copied to 35321 after either branch.
			Buffer.BlockCopy(_MF_WSBLOCK, 37113 - 1, _MF_WSBLOCK, 35321 - 1, 8);
		}
		
		[SpecialName]
		private void _MF_PERFORM_802794_949(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// When byte 37041 is 1, tm is written at 35321 before _361 reads it.
			if ((_MF_WSBLOCK[37041 - 1] == 1))
			{
				Comp5.Store64bit((long)this.tm, _MF_WSBLOCK, 35321 - 1);
			}
			// Keeps the low four bits of the art byte and adds a table byte chosen by the high
			// four bits of 37084, which also replace that byte. For example, 37084 = 53 gives 53 /
			// 16 = 3, so the byte at 29697 + 2 is added.
			_MF_LCDATA.art[_MF_LCDATA.aru] = ((byte)(_MF_LCDATA.art[_MF_LCDATA.aru] & 15));
			_MF_WSBLOCK[37084 - 1] = ((byte)(_MF_WSBLOCK[37084 - 1] / 16));
			_MF_LCDATA.art[_MF_LCDATA.aru] = ((byte)(_MF_LCDATA.art[_MF_LCDATA.aru] + _MF_WSBLOCK[29697 - 1 + ((int)(_MF_WSBLOCK[37084 - 1]) - 1)]))
			;
			Comp5.Store32bit(1, _MF_WSBLOCK, 35397 - 1);
			this._MF_PERFORM_802794_361(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Picks one of three paths: byte 65079 set, byte 64980 above 2, or neither. On the first
		/// path, a non-zero status after _947 clears vf, vg and vd for _448, and a zero status
		/// after _944 becomes the literal at 324.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_940(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if ((_MF_WSBLOCK[65079 - 1] != 0))
			{
				this._MF_PERFORM_802794_947(ref _MF_LCDATA);
				if ((_MF_WSBLOCK[35297 - 1] != 0))
				{
					this.vf = 0;
					this.vg = 0;
					this.vd = 0;
					this._MF_PERFORM_802794_448(ref _MF_LCDATA);
				}
				this._MF_PERFORM_802794_944(ref _MF_LCDATA);
				if ((_MF_WSBLOCK[35297 - 1] == 0))
				{
					Array.Copy(_MF_LITBLOCK, 324, _MF_WSBLOCK, 35297 - 1, 2);
				}
			}
			else if ((_MF_WSBLOCK[64980 - 1] > 2))
			{
				this._MF_PERFORM_802794_945(ref _MF_LCDATA);
				_MF_WSBLOCK[37037 - 1] = 1;
				_MF_WSBLOCK[37040 - 1] = 1;
				this.uu = uint.MaxValue;
				_MF_WSBLOCK[37084 - 1] = 255;
				this.vy = _MF_WSBLOCK[64995 - 1];
				_MF_WSBLOCK[64995 - 1] = 1;
				this._MF_PERFORM_802794_177(ref _MF_LCDATA);
				if ((_MF_WSBLOCK[35297 - 1] == 48)
				&& (_MF_WSBLOCK[37083 - 1] != _MF_WSBLOCK[37084 - 1]))
				{
					this._MF_PERFORM_802794_949(ref _MF_LCDATA);
				}
				this._MF_PERFORM_802794_249(ref _MF_LCDATA);
				_MF_WSBLOCK[64995 - 1] = this.vy;
			}
			else
			{
				Buffer.BlockCopy(_MF_WSBLOCK, 37113 - 1, _MF_WSBLOCK, 35321 - 1, 8);
				Buffer.BlockCopy(_MF_WSBLOCK, 64793 - 1, _MF_WSBLOCK, 37385 - 1, 4);
				Buffer.BlockCopy(_MF_WSBLOCK, 64961 - 1, _MF_LCDATA.art, _MF_LCDATA.aru, 2);
				this._MF_PERFORM_802794_900(ref _MF_LCDATA);
			}
		}
		
		/// <summary>
		/// Enters only with 65079 clear, and the writes before the call do not touch that byte, so
		/// _940 here never takes its first path.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_100(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (((_MF_WSBLOCK[64970 - 1] == 2)
			&& (_MF_WSBLOCK[65079 - 1] == 0)))
			{
				_MF_WSBLOCK[37082 - 1] = 255;
				_MF_WSBLOCK[64541 - 1] = 1;
				Buffer.BlockCopy(_MF_WSBLOCK, 37297 - 1, _MF_WSBLOCK, 37113 - 1, 8);
				this._MF_PERFORM_802794_940(ref _MF_LCDATA);
			}
		}
		
		[SpecialName]
		private void _MF_PERFORM_802794_952(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Adds one to the unsigned 64-bit counter at 64705, which wraps to zero after the
			// maximum value.
			Comp5.Store64bit((long)(((ulong)(Comp5.Load64bitU(_MF_WSBLOCK, 64705 - 1, 8))) + 1), _MF_WSBLOCK, 64705 - 1);
			// A status equal to the literal at 760 is saved at 37097. Any other status clears vf,
			// vg and vd before _448 and _449.
			if ((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 35297 - 1, _MF_LITBLOCK, 760, 2) == 0))
			{
				Buffer.BlockCopy(_MF_WSBLOCK, 35297 - 1, _MF_WSBLOCK, 37097 - 1, 2);
			}
			else
			{
				this.vf = 0;
				this.vg = 0;
				this.vd = 0;
				this._MF_PERFORM_802794_448(ref _MF_LCDATA);
				this._MF_PERFORM_802794_449(ref _MF_LCDATA);
			}
		}
		
		[SpecialName]
		private void _MF_PERFORM_802794_99(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// The byte at 37082 is set to 255 even when neither branch below runs.
			_MF_WSBLOCK[37082 - 1] = 255;
			// Goes on only when byte 64970 is 2 and the two bytes at 37079 differ from the literal
			// at 307.
			if (((_MF_WSBLOCK[64970 - 1] == 2)
			&& (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37079 - 1, _MF_LITBLOCK, 307, 2) != 0)))
			{
				if ((_MF_WSBLOCK[65079 - 1] == 0))
				{
					// 37297 seeds 40305, vr and 35321 before _177 and _952.
					Buffer.BlockCopy(_MF_WSBLOCK, 37297 - 1, _MF_WSBLOCK, 40305 - 1, 8);
					this.vr = (Comp5.Load64bitU(_MF_WSBLOCK, 37297 - 1, 8));
					Buffer.BlockCopy(_MF_WSBLOCK, 37297 - 1, _MF_WSBLOCK, 35321 - 1, 8);
					this._MF_PERFORM_802794_177(ref _MF_LCDATA);
					this._MF_PERFORM_802794_952(ref _MF_LCDATA);
				}
				else
				{
					this._MF_PERFORM_802794_955(ref _MF_LCDATA);
					this.vg = 1;
					// On a zero status from _955, this path bumps the 64705 counter, as _952 does,
					// and runs _948 and _422. Otherwise it clears byte 64541 and runs _56.
					if ((_MF_WSBLOCK[35297 - 1] == 0))
					{
						Comp5.Store64bit((long)(((ulong)(Comp5.Load64bitU(_MF_WSBLOCK, 64705 - 1, 8))) + 1), _MF_WSBLOCK, 64705 - 1);
						this._MF_PERFORM_802794_948(ref _MF_LCDATA);
						this._MF_PERFORM_802794_422(ref _MF_LCDATA);
					}
					else
					{
						_MF_WSBLOCK[64541 - 1] = 0;
						this._MF_PERFORM_802794_56(ref _MF_LCDATA);
					}
				}
			}
		}
		
		/// <summary>
		/// Loops until a pass processed by _417 leaves a status other than 48, or until uu reaches
		/// the 32-bit limit at 64901 after _231. That second exit writes the literal at 324.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_422(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this.vf = 0;
			this._MF_PERFORM_802794_228(ref _MF_LCDATA);
			while (true)
			{
				if ((Comp5.Load32bitU(_MF_WSBLOCK, 40245 - 1, 4) != 0))
				{
					this._MF_PERFORM_802794_417(ref _MF_LCDATA);
					if ((_MF_WSBLOCK[35297 - 1] == 0))
					{
						this.uy = 0;
						// uy becomes 10 only when the 32-bit value at 40249 and the byte at 65076
						// are both non-zero and _410 has run; otherwise it stays 0.
						if (((Comp5.Load32bitU(_MF_WSBLOCK, 40249 - 1, 4) != 0)
						&& (_MF_WSBLOCK[65076 - 1] != 0)))
						{
							this._MF_PERFORM_802794_410(ref _MF_LCDATA);
							this.uy = 10;
						}
						this._MF_PERFORM_802794_292(ref _MF_LCDATA);
						this._MF_PERFORM_802794_373(ref _MF_LCDATA);
						this._MF_PERFORM_802794_327(ref _MF_LCDATA);
						if ((_MF_WSBLOCK[35297 - 1] == 48))
						{
							this._MF_PERFORM_802794_434(ref _MF_LCDATA);
						}
						if ((_MF_WSBLOCK[35297 - 1] != 48))
						{
							break;
						}
					}
				}
				this._MF_PERFORM_802794_231(ref _MF_LCDATA);
				// uu is unsigned, so a limit of zero at 64901 ends the loop after the first _231.
				if ((this.uu >= Comp5.Load32bitU(_MF_WSBLOCK, 64901 - 1, 4)))
				{
					Array.Copy(_MF_LITBLOCK, 324, _MF_WSBLOCK, 35297 - 1, 2);
					break;
				}
			}
		}
		
		/// <summary>
		/// Sets vf to 1 and vb to uint.MaxValue before running _177, _335 and _402 in turn.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_948(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this.vf = 1;
			this.vb = uint.MaxValue;
			this._MF_PERFORM_802794_177(ref _MF_LCDATA);
			this._MF_PERFORM_802794_335(ref _MF_LCDATA);
			this._MF_PERFORM_802794_402(ref _MF_LCDATA);
		}
		
		[SpecialName]
		private void _MF_PERFORM_802794_440(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Subtracts the 32-bit step at 64801 from the 64-bit value at 35321, as unsigned
			// arithmetic, before _182.
			Comp5.Store64bit((long)(((ulong)(Comp5.Load64bitU(_MF_WSBLOCK, 35321 - 1, 8))) - 
						Comp5.Load32bitU(_MF_WSBLOCK, 64801 - 1, 4)), _MF_WSBLOCK, 
						35321 - 1);
			this._MF_PERFORM_802794_182(ref _MF_LCDATA);
			// The walk runs only when the status matches the literal at 324 and the byte right
			// after the status is non-zero. It starts from the value at 64681 and steps by the
			// value at 64801 while below the value at 40305. For example, start 0, step 100 and
			// target 250 run _466 at 0, 100 and 200.
			if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 35297 - 1, _MF_LITBLOCK, 324, 2) 
						== 0)
			&& (_MF_WSBLOCK[35299 - 1] != 0)))
			{
				Buffer.BlockCopy(_MF_WSBLOCK, 64681 - 1, _MF_WSBLOCK, 35321 - 1, 8);
				while ((Comp5.Load64bitU(_MF_WSBLOCK, 35321 - 1, 8) 
							< Comp5.Load64bitU(_MF_WSBLOCK, 40305 - 1, 8)))
				{
					this._MF_PERFORM_802794_466(ref _MF_LCDATA);
					Comp5.Store64bit((long)(((ulong)(Comp5.Load64bitU(_MF_WSBLOCK, 35321 - 1, 8))) 
										+ (Comp5.Load32bitU(_MF_WSBLOCK, 64801 - 1, 4))), _MF_WSBLOCK, 
										35321 - 1);
				}
			}
			// The value at 40305 is put back at 35321, whether or not the walk ran.
			Buffer.BlockCopy(_MF_WSBLOCK, 40305 - 1, _MF_WSBLOCK, 35321 - 1, 8);
		}
		
		[SpecialName]
		private void _MF_PERFORM_802794_303(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Copies from apv starting 496 bytes past apw into 44613, with the length taken from
			// 40217; _411 compares this area using the length at 40213.
			Buffer.BlockCopy(_MF_LCDATA.apv, _MF_LCDATA.apw + 496, _MF_WSBLOCK, 44613 - 1, 
						((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40217 - 1, 4))));
		}
		
		/// <summary>
		/// The status is parked at 37097 around _405 and then restored, so anything _405 writes to
		/// it is discarded.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_444(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Buffer.BlockCopy(_MF_WSBLOCK, 35297 - 1, _MF_WSBLOCK, 37097 - 1, 2);
			this.vb = uint.MaxValue;
			this.vd = 0;
			// Copies the number of bytes held at 65057 from position 62313 to position 61289.
			Buffer.BlockCopy(_MF_WSBLOCK, 62313 - 1, _MF_WSBLOCK, 61289 - 1, ((int)(Comp5.Load32bitU(_MF_WSBLOCK, 65057 - 1, 4))));
			this._MF_PERFORM_802794_405(ref _MF_LCDATA);
			Buffer.BlockCopy(_MF_WSBLOCK, 37097 - 1, _MF_WSBLOCK, 35297 - 1, 2);
			// When 65079 is clear, 40305 is moved to 35321 and 37381 to 40345 before _403 and
			// _140.
			if ((_MF_WSBLOCK[65079 - 1] == 0))
			{
				Buffer.BlockCopy(_MF_WSBLOCK, 40305 - 1, _MF_WSBLOCK, 35321 - 1, 8);
				Buffer.BlockCopy(_MF_WSBLOCK, 37381 - 1, _MF_WSBLOCK, 40345 - 1, 4);
				this._MF_PERFORM_802794_403(ref _MF_LCDATA);
				this._MF_PERFORM_802794_140(ref _MF_LCDATA);
			}
		}
	}
}
