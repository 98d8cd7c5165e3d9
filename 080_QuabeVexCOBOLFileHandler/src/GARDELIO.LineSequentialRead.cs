/*
 * Works a line-sequential file's records through one shared working-storage array, `_MF_WSBLOCK`,
 * at fixed offsets, with record bytes going into the buffer at `apj`/`apk`. A two-byte status at
 * 35296 is shared by all the methods; a first byte of 0x30 lets a step go on. `_847` fetches bytes
 * one at a time through `_853` until a terminator byte or a status change. It hands each byte
 * below the limit at 64792 to `_854`, which drops, expands or stores it, with tabs padded through
 * `_851` and `_842`. `_775` and `_774` derive where to start from the saved position and length,
 * and `_960` relinks entries through `_966`, `_959` and `_958`.
 */
using System;
using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : IObjectControl
	{
		/// <summary>
		/// Runs only while the status equals the literal at 324, `data[64971]` is non-zero and
		/// `data[64995]` is 2. The 4-byte fields at 64816 and 30036 are assembled big-endian and
		/// subtracted; a non-zero difference stores 2 at 37072 and runs `_189`. The trailing steps
		/// run only if the status is still that literal, which is then written back.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_263(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			if (Alphanumeric.CompareAlphaToAlpha(data, 35296, _MF_LITBLOCK, 324, 2) == 0)
			{
				if (data[64971]!= 0 && data[64995]== 2)
				{
					if ((Int32)0 != (((((data[64816]<<8) + data[64817]<<8) + data[64818]<<8) + data[64819]) - ((((data[30036]<<8) + data[30037]<<8) + data[30038]<<8) + data[30039])))
					{
						Comp5.Store32bit((Int32)2, data, 37072);
						_MF_PERFORM_802794_189(ref _MF_LCDATA);
					}
					Buffer.BlockCopy((Array)data, 64824, (Array)data, 35460, 4);
					_MF_PERFORM_802794_875(ref _MF_LCDATA);
					if (Alphanumeric.CompareAlphaToAlpha(data, 35296, _MF_LITBLOCK, 324, 2) == 0)
					{
						_MF_PERFORM_802794_754(ref _MF_LCDATA);
						_MF_PERFORM_802794_983(ref _MF_LCDATA);
						_MF_PERFORM_802794_880(ref _MF_LCDATA);
						Alphanumeric.CopyBlock(data, 35296, _MF_LITBLOCK, 324, 2);
					}
				}
			}
		}
		
		/// <summary>
		/// The counter at 64864 is read again after `_264`, so a change made there is seen; `_263`
		/// and the `_46`/`_261` pair run only while it is zero. Because `_771` decrements it around
		/// this call, a counter of 1 there is zero here.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_772(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			if (data[64555] >= 2 && Alphanumeric.CompareAlphaToAlpha(data, 64824, _MF_LITBLOCK, 0, 4) != 0)
			{
				_MF_PERFORM_802794_115(ref _MF_LCDATA);
				_MF_PERFORM_802794_249(ref _MF_LCDATA);
			}
			if (Comp5.Load32bitU(data, 64864, 4) == 0u)
			{
				_MF_PERFORM_802794_263(ref _MF_LCDATA);
			}
			_MF_PERFORM_802794_264(ref _MF_LCDATA);
			if (Comp5.Load32bitU(data, 64864, 4) == 0u)
			{
				_MF_PERFORM_802794_46(ref _MF_LCDATA);
				_MF_PERFORM_802794_261(ref _MF_LCDATA);
			}
			if (data[65152]== 0x0B && Alphanumeric.CompareAlphaToAlpha(data, 35296, _MF_LITBLOCK, 3254, 2) == 0)
			{
				Alphanumeric.CopyBlock(data, 35296, _MF_LITBLOCK, 324, 2);
			}
			_MF_PERFORM_802794_249(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Brackets the work with an unsigned decrement and increment of the counter at 64864. It
		/// comes back unchanged if the called steps leave it alone; a zero counter wraps to
		/// 0xFFFFFFFF meanwhile. 37096 gets the literal at 324 first, which `_847` later tests.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_771(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			_MF_PERFORM_802794_860(ref _MF_LCDATA);
			Comp5.Store32bit((Int32)((UInt32)(Comp5.Load32bitU(data, 64864, 4) - 1)), data, 64864);
			Alphanumeric.CopyBlock(data, 37096, _MF_LITBLOCK, 324, 2);
			_MF_PERFORM_802794_772(ref _MF_LCDATA);
			// One-byte counter; wraps from 255 to 0.
			data[64571] = (byte)(data[64571] + 1u);
			_MF_PERFORM_802794_754(ref _MF_LCDATA);
			_MF_PERFORM_802794_756(ref _MF_LCDATA);
			// 72057594037927935 is 2^56−1, the low seven bytes set and the top byte zero.
			Comp5.Store64bit((Int64)72057594037927935L, data, 64752);
			// `data[64544]` picks the `_761`/`_764` or `_762`/`_763` pair; each second step runs
			// only if the first leaves the status starting with 0x30.
			if (data[64544]== 1)
			{
				_MF_PERFORM_802794_761(ref _MF_LCDATA);
				if (data[35296]== 0x30)
				{
					_MF_PERFORM_802794_764(ref _MF_LCDATA);
				}
			}
			else
			{
				_MF_PERFORM_802794_762(ref _MF_LCDATA);
				if (data[35296]== 0x30)
				{
					_MF_PERFORM_802794_763(ref _MF_LCDATA);
				}
			}
			Comp5.Store32bit((Int32)((UInt32)(Comp5.Load32bitU(data, 64864, 4) + 1)), data, 64864);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_776(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			_MF_PERFORM_802794_771(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// The start is the saved position at 64424 plus, when `data[64549]` exceeds 1, the length
		/// at 64480. A successful pass saves both and sets 64549 to 5, so position 100 with length
		/// 20 starts the next call at 120.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_775(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			Buffer.BlockCopy((Array)data, 64424, (Array)data, 35320, 8);
			if (data[64549]> 1)
			{
				Comp5.Store64bit((Int64)((Int64) ((UInt64)(Comp5.Load64bitU(data, 35320, 8) + Comp5.Load32bitU(data, 64480, 4)))), data, 35320);
			}
			_MF_PERFORM_802794_182(ref _MF_LCDATA);
			if (data[35298]== 0)
			{
				Buffer.BlockCopy((Array)data, 64792, (Array)data, 35396, 4);
				Buffer.BlockCopy((Array)data, 64792, (Array)data, 37388, 4);
				Buffer.BlockCopy((Array)data, 64792, (Array)data, 64480, 4);
				// The three copies of the limit stay equal: each gets one extra only when
				// `data[35733]` is set and `data[64981]` is clear.
				if (data[35733]!= 0 && data[64981]== 0)
				{
					Comp5.Store32bit((Int32)((UInt32)(Comp5.Load32bitU(data, 35396, 4) + 1)), data, 35396);
					Comp5.Store32bit((Int32)((UInt32)(Comp5.Load32bitU(data, 37388, 4) + 1)), data, 37388);
					Comp5.Store32bit((Int32)((UInt32)(Comp5.Load32bitU(data, 64480, 4) + 1)), data, 64480);
				}
				_MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.apj;
				_MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.apk;
				_MF_PERFORM_802794_781(ref _MF_LCDATA);
				// Saving the position and setting 64549 to 5 arms the addition above for the next
				// call.
				Buffer.BlockCopy((Array)data, 35320, (Array)data, 64424, 8);
				data[64549] = 0x05;
			}
			else
			{
				_MF_PERFORM_802794_288(ref _MF_LCDATA);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_774(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			// `data[35736]` becomes either 0 or 0x10.
			data[35736] = (byte)(data[37433] & 0x10);
			// A non-zero `data[37455]` takes the explicit position at 37296; otherwise the start
			// is derived as in `_775`.
			if (data[37455]!= 0)
			{
				Buffer.BlockCopy((Array)data, 37296, (Array)data, 35320, 8);
			}
			else
			{
				Buffer.BlockCopy((Array)data, 64424, (Array)data, 35320, 8);
				if (data[64549]> 1)
				{
					Comp5.Store64bit((Int64)((Int64) ((UInt64)(Comp5.Load64bitU(data, 35320, 8) + Comp5.Load32bitU(data, 64480, 4)))), data, 35320);
				}
			}
			_MF_PERFORM_802794_779(ref _MF_LCDATA);
			// `z` packs the two status bytes big-endian, so 12336 (0x3030) means both are 0x30.
			UInt16 z = (UInt16)(((UInt32)(data[35296]<<8) + data[35297]));
			if (z == (UInt16)12336)
			{
				_MF_PERFORM_802794_780(ref _MF_LCDATA);
				if (data[35296]== 0x30)
				{
					// Position and length are saved for the next derived start only if no explicit
					// position is used or `data[37454]` is set.
					if (data[37455]== 0 || data[37454]!= 0)
					{
						Buffer.BlockCopy((Array)data, 35320, (Array)data, 64424, 8);
						data[64549] = 0x05;
						Buffer.BlockCopy((Array)data, 35396, (Array)data, 64480, 4);
					}
				}
			}
			else if (z == (UInt16)14610)
			{
				_MF_PERFORM_802794_288(ref _MF_LCDATA);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_393(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			if (data[37174]== 2)
			{
				// Equal 64-bit values at 29992 and 37128 set the status to the literal at 1196;
				// otherwise `_713` runs.
				if (Comp5.Load64bitU(data, 29992, 8) == Comp5.Load64bitU(data, 37128, 8))
				{
					Alphanumeric.CopyBlock(data, 35296, _MF_LITBLOCK, 1196, 2);
				}
				else
				{
					_MF_PERFORM_802794_713(ref _MF_LCDATA);
				}
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_960(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			// The 71 bytes from 37104 to 37174 are snapshotted at 37175 and copied back near the
			// end, as is 35424 via 35448. Changes here to 37136, 37144, 37152 or 37168 therefore
			// last only through what `_958` or `aqn` received.
			Buffer.BlockCopy((Array)data, 37104, (Array)data, 37175, 71);
			Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 35424, 8))), data, 35448);
			Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 37248, 8))), data, 35432);
			_MF_PERFORM_802794_967(ref _MF_LCDATA);
			if (Comp5.Load64bitU(data, 37248, 8) == Comp5.Load64bitU(data, 35440, 8))
			{
				// Writes 37152 into the 8-byte slot of `aqn` at `aqo` + n·8, with n from 37168;
				// the +1/−1 cancel, so n = 3 gives `aqo` + 24.
				Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 37152, 8))), _MF_LCDATA.aqn, (Int32) _MF_LCDATA.aqo + ((Int32)((UInt32)(Comp5.Load32bitU(data, 37168, 4) + 1)) - 1) * (Int32)8);
			}
			else
			{
				Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 35440, 8))), data, 37248);
				Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 37152, 8))), data, 35440);
				// Each pass ends the walk when 37248 is zero (setting 64362 to 9, running `_147`
				// and setting the status to the literal at 2881). After `_959` it also ends with
				// `_958` when 37152 equals the target in 35432. Otherwise 37152 moves into 37248
				// for the next pass.
				while (true)
				{
					if (Comp5.Load64bitU(data, 37248, 8) == 0u)
					{
						data[64362] = 9;
						_MF_PERFORM_802794_147(ref _MF_LCDATA);
						Alphanumeric.CopyBlock(data, 35296, _MF_LITBLOCK, 2881, 2);
						break;
					}
					_MF_PERFORM_802794_959(ref _MF_LCDATA);
					if (Comp5.Load64bitU(data, 35432, 8) == Comp5.Load64bitU(data, 37152, 8))
					{
						Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 35440, 8))), data, 37152);
						_MF_PERFORM_802794_958(ref _MF_LCDATA);
						break;
					}
					Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 37152, 8))), data, 37248);
				}
				Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 35432, 8))), data, 37248);
				_MF_PERFORM_802794_959(ref _MF_LCDATA);
			}
			// The neighbour values at 37144 and 37136 are kept in 37256 and 37264 before 37136 is
			// overwritten from 30168.
			Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 37144, 8))), data, 37256);
			Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 37136, 8))), data, 37264);
			Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 30168, 8))), data, 37136);
			Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 35432, 8))), data, 35424);
			_MF_PERFORM_802794_958(ref _MF_LCDATA);
			Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 35432, 8))), data, 30168);
			// A non-zero neighbour is loaded with `_966`, given the other neighbour and written
			// back with `_958`. A zero one sends the other neighbour to 30144 (or 30160 below)
			// instead.
			if (Comp5.Load64bitU(data, 37256, 8) != 0u)
			{
				Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 37256, 8))), data, 35424);
				_MF_PERFORM_802794_966(ref _MF_LCDATA);
				Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 37264, 8))), data, 37136);
				_MF_PERFORM_802794_958(ref _MF_LCDATA);
			}
			else
			{
				Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 37264, 8))), data, 30144);
			}
			if (Comp5.Load64bitU(data, 37264, 8) != 0u)
			{
				Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 37264, 8))), data, 35424);
				_MF_PERFORM_802794_966(ref _MF_LCDATA);
				Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 37256, 8))), data, 37144);
				_MF_PERFORM_802794_958(ref _MF_LCDATA);
			}
			else
			{
				Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 37256, 8))), data, 30160);
			}
			// Restoring first means the position copied from 37112 is the one present on entry.
			Buffer.BlockCopy((Array)data, 37175, (Array)data, 37104, 71);
			Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 35448, 8))), data, 35424);
			if (data[64971]== 1)
			{
				if (data[64540]== 0 || Alphanumeric.CompareAlphaToAlpha(data, 37078, _MF_LITBLOCK, 259, 2) == 0 || data[37081]== 0x10)
				{
					Buffer.BlockCopy((Array)data, 37112, (Array)data, 35320, 8);
					_MF_PERFORM_802794_914(ref _MF_LCDATA);
				}
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_915(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			_MF_PERFORM_802794_275(ref _MF_LCDATA);
			Alphanumeric.CopyBlock(data, 35296, _MF_LITBLOCK, 324, 2);
			// 255 in `data[37174]`, the last byte `_960` snapshots, sends control to `_713`
			// instead.
			if (data[37174]!= 255)
			{
				_MF_PERFORM_802794_960(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_802794_713(ref _MF_LCDATA);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_914(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			// Runs `_910`, `_916` and `_870` in this order; `_398` and the end of `_960` both
			// enter here.
			_MF_PERFORM_802794_910(ref _MF_LCDATA);
			_MF_PERFORM_802794_916(ref _MF_LCDATA);
			_MF_PERFORM_802794_870(ref _MF_LCDATA);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_398(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			// `_914` runs directly only when `data[64971]` is 1 and bit 0x40 of `data[37449]` is
			// clear.
			if (data[64971]== 1 && (data[37449] & 0x40) == 0)
			{
				_MF_PERFORM_802794_914(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_802794_915(ref _MF_LCDATA);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_314(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			// The flag at 35298, just after the two status bytes, is read by `_775` after `_182`
			// and used by `_854`.
			data[35298] = 0x00;
			if ((data[37434] & 0x10) != 0 || data[64576]!= 0)
			{
				data[35298] = 0x01;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_848(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			// Rescans the stored bytes: 35480 is the offset, 35664 the bytes left. Each step
			// advances both by the width byte at 35674, read after `CBL_MBCS_CHAR_LEN`.
			Alphanumeric.CopyBlock(data, 35480, _MF_LITBLOCK, 0, 4);
			Buffer.BlockCopy((Array)data, 35504, (Array)data, 35664, 4);
			while (true)
			{
				if (Comp5.Load32bitU(data, 35480, 4) >= Comp5.Load32bitU(data, 35504, 4))
				{
					break;
				}
				Reference _MF_PARM_17 = new Reference(data, 35674, 2, - 1744830464);
				Int32 charLength = CharAPI.CBL_MBCS_CHAR_LEN(_MF_PARM_17, new Reference(_MF_LCDATA.apj, (Int32) _MF_LCDATA.apk + ((Int32)((UInt32)(Comp5.Load32bitU(data, 35480, 4) + 1)) - 1), 1, - 1744830464), Comp5.Load32bitU(data, 35664, 4), Comp5.Load32bitU(data, 35668, 4));
				// Stored big-endian so it can be compared byte-wise with the 4-byte literal at 0.
				data[15467] = (byte)charLength;
				data[15466] = (byte)(charLength >> 8);
				data[15465] = (byte)(charLength >> 16);
				data[15464] = (byte)(charLength >> 24);
				// On a match, with bytes 2 and 1 at 35674/35675, the two bytes are converted into
				// 35672 and written back in place.
				if (Alphanumeric.CompareAlphaToAlpha(data, 15464, _MF_LITBLOCK, 0, 4) == 0 && data[35674]== 2 && data[35675]== 1)
				{
					DBCS.MoveAlphaToDbcs(_MF_LCDATA.apj, (Int32) _MF_LCDATA.apk + ((Int32)((UInt32)(Comp5.Load32bitU(data, 35480, 4) + 1)) - 1), data, 35672, 2, 2, true, this);
					Buffer.BlockCopy((Array)data, 35672, (Array)_MF_LCDATA.apj, (Int32) _MF_LCDATA.apk + ((Int32)((UInt32)(Comp5.Load32bitU(data, 35480, 4) + 1)) - 1), 2);
				}
				Comp5.Store32bit((Int32)((UInt32)(Comp5.Load32bitU(data, 35480, 4) + data[35674])), data, 35480);
				Comp5.Store32bit((Int32)((UInt32)(Comp5.Load32bitU(data, 35664, 4) - data[35674])), data, 35664);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_854(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			// Any branch setting the flag to 1 keeps the byte at 35561 out of the buffer.
			data[35298] = 0x00;
			if (data[35561]== 0x1A)
			{
				// 0x1A is dropped unless bit 0x10 of `data[37445]` is set; an empty buffer runs
				// `_288`, otherwise the status becomes the literal at 2905.
				if ((data[37445] & 0x10) == 0)
				{
					if (Comp5.Load32bitU(data, 35504, 4) == 0u)
					{
						_MF_PERFORM_802794_288(ref _MF_LCDATA);
					}
					else
					{
						data[64549] = 0x0A;
						Alphanumeric.CopyBlock(data, 35296, _MF_LITBLOCK, 2905, 2);
						data[37447] = 0x0C;
					}
					data[35298] = 0x01;
				}
			}
			else if (data[35561]== 0x09)
			{
				// `_851` pads with spaces and sets the flag; if it does nothing, the tab byte is
				// stored as is.
				_MF_PERFORM_802794_851(ref _MF_LCDATA);
			}
			else if (data[35561]== data[64967])
			{
				// A byte equal to `data[64967]` is discarded.
				data[35298] = 0x01;
			}
			else if (data[35561]== 0x00)
			{
				// With bit 0x02 of `data[37440]`, 0x00 is replaced by the byte at position+1,
				// fetched through `_853` and stored unchecked.
				if ((data[37440] & 0x02) != 0)
				{
					Comp5.Store64bit((Int64) ((UInt64)(Comp5.Load64bitU(data, 35320, 8) + 1)), data, 35320);
					_MF_PERFORM_802794_853(ref _MF_LCDATA);
				}
			}
			if (data[35298]== 0)
			{
				// Stores at offset count, since +1/−1 cancel: count 5 writes `apk`+5 and becomes
				// 6.
				Buffer.BlockCopy((Array)data, 35561, (Array)_MF_LCDATA.apj, (Int32) _MF_LCDATA.apk + ((Int32)((UInt32)(Comp5.Load32bitU(data, 35504, 4) + 1)) - 1), 1);
				Comp5.Store32bit((Int32)((UInt32)(Comp5.Load32bitU(data, 35504, 4) + 1)), data, 35504);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_853(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			// The length at 35396 is set to 1 before `_331`, and its single byte is then taken
			// from `art`/`aru`.
			Comp5.Store32bit((Int32)1, data, 35396);
			_MF_PERFORM_802794_331(ref _MF_LCDATA);
			Buffer.BlockCopy((Array)_MF_LCDATA.art, (Int32) _MF_LCDATA.aru, (Array)data, 35561, 1);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_847(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(data, 35396, _MF_LITBLOCK, 0, 4);
			Alphanumeric.CopyBlock(data, 35504, _MF_LITBLOCK, 0, 4);
			// The length and count start from the literal at 0; each pass fetches one byte at
			// `readPos`.
			UInt64 readPos = Comp5.Load64bitU(data, 35320, 8);
			while (true)
			{
				Comp5.Store64bit((Int64) readPos, data, 35320);
				_MF_PERFORM_802794_853(ref _MF_LCDATA);
				if (data[35296]!= 0x30)
				{
					// When the stopping status matches the literal at 1087 while 37096 still holds
					// the literal at 324, it is kept in 37096 and 64549 becomes 0x0B.
					if (Alphanumeric.CompareAlphaToAlpha(data, 35296, _MF_LITBLOCK, 1087, 2) == 0 && Alphanumeric.CompareAlphaToAlpha(data, 37096, _MF_LITBLOCK, 324, 2) == 0)
					{
						Alphanumeric.CopyBlock(data, 37096, _MF_LITBLOCK, 1087, 2);
						data[64549] = 0x0B;
					}
					break;
				}
				// The terminator byte from `data[64966]` ends the loop unstored.
				if (data[35561]== data[64966])
				{
					break;
				}
				// Bytes beyond the limit are fetched but dropped, so reading goes on until the
				// terminator.
				if (Comp5.Load32bitU(data, 35504, 4) < Comp5.Load32bitU(data, 64792, 4))
				{
					_MF_PERFORM_802794_854(ref _MF_LCDATA);
				}
				if (data[35296]!= 0x30)
				{
					break;
				}
				// Taken from 35320, not the local, because `_854` may have advanced it after a
				// 0x00.
				readPos = Comp5.Load64bitU(data, 35320, 8) + 1;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_846(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			Buffer.BlockCopy((Array)data, 64792, (Array)data, 35396, 4);
			Buffer.BlockCopy((Array)data, 64792, (Array)data, 35504, 4);
			_MF_PERFORM_802794_855(ref _MF_LCDATA);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_852(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			if ((data[37440] & 0x02) != 0)
			{
				// When the index at 64888 reaches 64892, `_843` runs first; the byte at
				// `aqb`/`aqc`+index is taken only if the status still starts with 0x30.
				if (Comp5.Load32bitU(data, 64888, 4) == Comp5.Load32bitU(data, 64892, 4))
				{
					_MF_PERFORM_802794_843(ref _MF_LCDATA);
				}
				if (data[35296]== 0x30)
				{
					Buffer.BlockCopy((Array)_MF_LCDATA.aqb, (Int32) _MF_LCDATA.aqc + ((Int32)((UInt32)(Comp5.Load32bitU(data, 64888, 4) + 1)) - 1), (Array)data, 35561, 1);
					Comp5.Store32bit((Int32)((UInt32)(Comp5.Load32bitU(data, 64888, 4) + 1)), data, 64888);
					Comp5.Store32bit((Int32)((UInt32)(Comp5.Load32bitU(data, 35396, 4) + 1)), data, 35396);
				}
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_842(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			Buffer.BlockCopy((Array)data, 35504, (Array)data, 35488, 4);
			// A zero step is replaced by 8 and stays 8, so the zero case below never divides.
			if (data[37461]== 0)
			{
				data[37461] = 0x08;
			}
			UInt32 o = Comp5.Load32bitU(data, 35488, 4);
			switch ((Int32) ((data[37461])))
			{
				case 0:
				{
					break;
				}
				default:
				{
                    Comp5.Store32bit((Int32)(o / (Int32) ((data[37461]))), data, 35488);
					break;
				}
			}
			// Stop is (count / step + 1) × step, capped at 64792: count 13, step 8 gives 16; count
			// 16 gives 24.
			Comp5.Store32bit((Int32)((UInt32)(Comp5.Load32bitU(data, 35488, 4) + 1)), data, 35488);
			Comp5.Store32bit((Int32)((UInt32)((Int32)((UInt32) ((Comp5.Load32bitU(data, 35488, 4)))) * (Int32)(UInt32) ((data[37461])))), data, 35488);
			if (Comp5.Load32bitU(data, 35488, 4) > Comp5.Load32bitU(data, 64792, 4))
			{
				Buffer.BlockCopy((Array)data, 64792, (Array)data, 35488, 4);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_851(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] data = _MF_WSBLOCK;
			// Pads from the count to `_842`'s stop with spaces (32) and moves the count there.
			// With count 13, offsets 13–15 are filled and the count becomes 16.
			if ((data[37440] & 0x10) == 0)
			{
				_MF_PERFORM_802794_842(ref _MF_LCDATA);
				Buffer.BlockCopy((Array)data, 35488, (Array)data, 35480, 4);
				Comp5.Store32bit((Int32)((UInt32)(Comp5.Load32bitU(data, 35480, 4) - Comp5.Load32bitU(data, 35504, 4))), data, 35480);
				Alphanumeric.InitBlock(_MF_LCDATA.apj, (Int32) _MF_LCDATA.apk + ((Int32)((UInt32)(Comp5.Load32bitU(data, 35504, 4) + 1)) - 1), (Byte) 32, (Int32)Comp5.Load32bitU(data, 35480, 4));
				Buffer.BlockCopy((Array)data, 35488, (Array)data, 35504, 4);
				data[35298] = 0x01;
			}
		}
	}
}
