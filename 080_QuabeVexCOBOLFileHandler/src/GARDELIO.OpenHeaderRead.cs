/*
 * Subroutines of GARDELIO that set up, run and undo a file operation, keeping their state in the
 * shared byte array _MF_WSBLOCK at fixed offsets and in the _MF_LCTYPE_3 record passed by
 * reference. The two-byte status at 35296 is written by the called routines and by literal copies,
 * then tested or saved at 37096 or 37422 by the callers, so most branching follows it. _62 resets
 * state through _38, which on a good status takes bytes from the 16384-byte area at art through
 * _43. _702 counts good statuses at 64864 or runs _760, which releases resources through _129.
 * _129 releases the handles at 29992 and 30000 by unlinking their entries from two linked lists
 * and passing each through 35432 to _174.
 */
using System;
using Cb = QuabeVex.COBOL.Program;


namespace QuabeVex.COBOL.FileHandler
{


	public partial class GARDELIO :
		Cb.IObjectControl
	{
		#region REGION_INTERNAL_SUBROUTINES

		/// <summary>
		/// Runs _44 through _47 around a cleared 16384-byte area at art from aru, then copies bytes
		/// from that area into working storage; _46 is skipped when the flag at 35690 is set.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		void _MF_PERFORM_802794_43(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] __BLOCK_1 = _MF_WSBLOCK;
			_MF_PERFORM_802794_44(ref _MF_LCDATA);
			Buffer.BlockCopy(__BLOCK_1,64680,__BLOCK_1,37296,8);
			// The area is zeroed before _45 and _47 run, so any byte they do not write reads as
			// zero in the checks below.
			Cb.Alphanumeric.InitBlock(_MF_LCDATA.art,_MF_LCDATA.aru,0,16384);
			_MF_PERFORM_802794_45(ref _MF_LCDATA);
			if (__BLOCK_1[35690] == 0)			{
				_MF_PERFORM_802794_46(ref _MF_LCDATA);
			}
			_MF_PERFORM_802794_47(ref _MF_LCDATA);
			if (__BLOCK_1[35298] != 0)			{
				// Only a 64969 of 255 is replaced, in both 64969 and 37426; any other value copied
				// in by _38 is kept.
				if (__BLOCK_1[64969] == 255)				{
					__BLOCK_1[64969] = _MF_LCDATA.art[_MF_LCDATA.aru + 39];
					__BLOCK_1[37426] = _MF_LCDATA.art[_MF_LCDATA.aru + 39];
				}
				__BLOCK_1[65074] = _MF_LCDATA.art[_MF_LCDATA.aru + 42];
			}
			else
			{
				if (__BLOCK_1[64969] == 255 || __BLOCK_1[64969] == 2)				{
					_MF_PERFORM_802794_48(ref _MF_LCDATA);
				}
			}
			if (__BLOCK_1[35298] == 0)			{
				Cb.Alphanumeric.CopyBlock(__BLOCK_1,35296,_MF_LITBLOCK,700,2);
			}
			else if (Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_1,37078,_MF_LITBLOCK,275,2) != 0)			{
				// With mode 2, a status equal to the literal at 708 after _49 leads to _50 and is
				// then replaced by the literal at 702.
				if (__BLOCK_1[64969] == 2)				{
					_MF_PERFORM_802794_49(ref _MF_LCDATA);
					if (Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_1,35296,_MF_LITBLOCK,708,2) == 0)					{
						_MF_PERFORM_802794_50(ref _MF_LCDATA);
						Cb.Alphanumeric.CopyBlock(__BLOCK_1,35296,_MF_LITBLOCK,702,2);
					}
					__BLOCK_1[37426] = 2;
					// The four bytes are read most significant first, because + binds tighter than
					// <<; bytes 00 00 10 00 give 4096, which is then stored in COMP-5 form at
					// 37388.
					int __MF_INT_SEQ_288 = (((_MF_LCDATA.art[_MF_LCDATA.aru + 172] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 173] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 174] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 175];
					Cb.Comp5.Store32bit(__MF_INT_SEQ_288,__BLOCK_1,37388);
				}
				else
				{
					_MF_PERFORM_802794_50(ref _MF_LCDATA);
				}
			}
		}
		/// <summary>
		/// Resets the working state, then runs _40 and _41 and, on a good status, _43. The 200
		/// bytes from 64392 and the 568 from 64592 reach up to 65159, so the list links, the
		/// counter at 64864 and the mode at 64969 are cleared before being set again from 37426 to
		/// 37450.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		void _MF_PERFORM_802794_38(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] __BLOCK_2 = _MF_WSBLOCK;
			__BLOCK_2[35690] = 0;
			Cb.Comp5.Store64bit((long)0,__BLOCK_2,29992);
			Cb.Comp5.Store64bit((long)0,__BLOCK_2,30000);
			uu = 4294967295u;
			Cb.Alphanumeric.InitBlock(__BLOCK_2,64392,0,200);
			Cb.Alphanumeric.InitBlock(__BLOCK_2,64592,0,568);
			__BLOCK_2[64544] = 128;
			__BLOCK_2[64545] = __BLOCK_2[37428];
			__BLOCK_2[37095] = __BLOCK_2[37429];
			if (__BLOCK_2[37095] != 0)			{
				_MF_PERFORM_802794_39(ref _MF_LCDATA);
			}
			__BLOCK_2[64969] = __BLOCK_2[37426];
			// Keeps only bit 1 of 37445, so 64559 becomes 0 or 2.
			__BLOCK_2[64559] =((byte)(__BLOCK_2[37445] & 2u));
			__BLOCK_2[35755] = 3;
			__BLOCK_2[35753] = 1;
			_MF_PERFORM_802794_40(ref _MF_LCDATA);
			// With bit 3 requested, _41 is first tried with 37433 cleared; only if that yields the
			// literal at 3104 does it run again with bit 3 restored and bit 4 added to 37450.
			if ((__BLOCK_2[37433] & 8) == 8)			{
				__BLOCK_2[37433] = 0;
				_MF_PERFORM_802794_41(ref _MF_LCDATA);
				if (Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_2,35296,_MF_LITBLOCK,3104,2) == 0)				{
					__BLOCK_2[37433] =((byte)(__BLOCK_2[37433] | 8u));
					__BLOCK_2[37450] =((byte)(__BLOCK_2[37450] | 16u));
					_MF_PERFORM_802794_41(ref _MF_LCDATA);
				}
			}
			else
			{
				__BLOCK_2[37433] = 0;
				_MF_PERFORM_802794_41(ref _MF_LCDATA);
			}
			// If 35298 is nonzero after _42, 35690 is set, and _43 reads it to skip _46.
			if (Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_2,35296,_MF_LITBLOCK,2887,2) == 0)			{
				_MF_PERFORM_802794_42(ref _MF_LCDATA);
				if (__BLOCK_2[35298] != 0)				{
					__BLOCK_2[35690] = 1;
					Cb.Alphanumeric.CopyBlock(__BLOCK_2,35296,_MF_LITBLOCK,324,2);
				}
			}
			Cb.Alphanumeric.CopyBlock(__BLOCK_2,64880,_MF_LITBLOCK,0,4);
			// Any status not starting with 48 is saved at 37422, which _62 later compares against
			// the literal at 700.
			if (__BLOCK_2[35296] == 48)			{
				_MF_PERFORM_802794_43(ref _MF_LCDATA);
			}
			else
			{
				Buffer.BlockCopy(__BLOCK_2,35296,__BLOCK_2,37422,2);
			}
			Cb.Alphanumeric.CopyBlock(__BLOCK_2,30008,_MF_LITBLOCK,545,4);
			// The handles are zeroed again after _43, so none set during this routine survives its
			// return.
			Cb.Comp5.Store64bit((long)0,__BLOCK_2,29992);
			Cb.Comp5.Store64bit((long)0,__BLOCK_2,30000);
		}
		/// <summary>
		/// While 37427 is below 128 this only sets the status from the literal at 715; _760 sets
		/// 37427 to 128.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		void _MF_PERFORM_802794_62(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] __BLOCK_3 = _MF_WSBLOCK;
			if (__BLOCK_3[37427] < 128)			{
				Cb.Alphanumeric.CopyBlock(__BLOCK_3,35296,_MF_LITBLOCK,715,2);
			}
			else
			{
				_MF_PERFORM_802794_38(ref _MF_LCDATA);
				_MF_PERFORM_802794_40(ref _MF_LCDATA);
				if (__BLOCK_3[35296] == 48)				{
					_MF_PERFORM_802794_976(ref _MF_LCDATA);
					if (__BLOCK_3[34366] != 0)					{
						// 35668 lies 4 bytes into the 7-byte reference at 35664, so the mode
						// copied here is part of what TLOGDELF receives.
						__BLOCK_3[35668] = __BLOCK_3[64969];
						// The control object is loaded once and cached in _MF_CIPTR_64.
						Cb.IObjectControl __MF_REFOBJ_116 = _MF_CIPTR_64 ?? (_MF_CIPTR_64 = Cb.Control.Load(typeof(GARDELIO).TypeHandle, this));
						uint __MF_PARM_ATTR_37 = Cb.Comp5.Load32bitU(__BLOCK_3,37728,4);
						int __MF_INT_SEQ_289 = ((GARDELIO)__MF_REFOBJ_116).TLOGDELF(new Cb.Reference(__BLOCK_3,35664,7,-1744830464),new Cb.Reference(__BLOCK_3,37732,260,-1744830464),ref __MF_PARM_ATTR_37,new Cb.Reference(__BLOCK_3,39896,14,-1744830464));
						__BLOCK_3[15464] =((byte)(__MF_INT_SEQ_289 >> 24));
						__BLOCK_3[15465] =((byte)(__MF_INT_SEQ_289 >> 16));
						__BLOCK_3[15466] =((byte)(__MF_INT_SEQ_289 >> 8));
						__BLOCK_3[15467] =((byte)__MF_INT_SEQ_289);
						Cb.Comp5.Store32bit((int)__MF_PARM_ATTR_37,__BLOCK_3,37728);
					}
				}
				if (Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_3,35296,_MF_LITBLOCK,324,2) == 0 || Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_3,35296,_MF_LITBLOCK,708,2) == 0)				{
					// For mode 2 with 65074 zero and a saved status other than the literal at 700,
					// _976 runs again on the 260 bytes from 37992; the first status is kept at
					// 37096 and restored if the retry ends with the literal at 708.
					if (__BLOCK_3[64969] == 2 && __BLOCK_3[65074] == 0 && Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_3,37422,_MF_LITBLOCK,700,2) != 0)					{
						Buffer.BlockCopy(__BLOCK_3,35296,__BLOCK_3,37096,2);
						Buffer.BlockCopy(__BLOCK_3,37992,__BLOCK_3,37732,260);
						_MF_PERFORM_802794_976(ref _MF_LCDATA);
						if (Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_3,35296,_MF_LITBLOCK,708,2) == 0)						{
							Buffer.BlockCopy(__BLOCK_3,37096,__BLOCK_3,35296,2);
						}
					}
				}
			}
			Cb.Alphanumeric.CopyBlock(__BLOCK_3,30008,_MF_LITBLOCK,545,4);
		}
		[System.Runtime.CompilerServices.SpecialName]
		void _MF_PERFORM_802794_992(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] __BLOCK_4 = _MF_WSBLOCK;
			// Unlinking: the entry at 64400 takes 64392 in its first 8 bytes, and the entry at
			// 64392 takes 64400 at offset 8; when 64392 is zero, 64400 goes to 30224 instead.
			if (Cb.Comp5.Load64bitU(__BLOCK_4,64400,8) != (ulong)0UL)
			{
				Cb.Reference __MF_REFADR_0 = Cb.Reference.GetReference((long)Cb.Comp5.Load64bitU(__BLOCK_4,64400,8), 0, this);
				byte[] temp_2 = _MF_LCDATA.aqr = __MF_REFADR_0.Bytes;
				int temp_3 = _MF_LCDATA.aqs = __MF_REFADR_0.Index;
				Cb.Comp5.Store64bit((long)Cb.Comp5.Load64bitU(__BLOCK_4,64392,8),temp_2,temp_3);
			}
			if (Cb.Comp5.Load64bitU(__BLOCK_4,64392,8) != (ulong)0UL)
			{
				Cb.Reference __MF_REFADR_1 = Cb.Reference.GetReference((long)Cb.Comp5.Load64bitU(__BLOCK_4,64392,8), 0, this);
				byte[] temp_4 = _MF_LCDATA.aqr = __MF_REFADR_1.Bytes;
				int temp_5 = _MF_LCDATA.aqs = __MF_REFADR_1.Index;
				Cb.Comp5.Store64bit((long)Cb.Comp5.Load64bitU(__BLOCK_4,64400,8),temp_4,temp_5 + 8);
			}
			else
			{
				Cb.Comp5.Store64bit((long)Cb.Comp5.Load64bitU(__BLOCK_4,64400,8),__BLOCK_4,30224);
			}
			if (__BLOCK_4[64541] != 0 && Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_4,37078,_MF_LITBLOCK,71,2) != 0)			{
				// When sd is 1, the handle at 30000 is swapped for the 8 bytes at apm + 14 of apl
				// for the TLOGCLSE call and restored from 35592 afterwards.
				if (0 == se)				{
					if (1 == sd)					{
						Cb.Comp5.Store64bit((long)Cb.Comp5.Load64bitU(__BLOCK_4,30000,8),__BLOCK_4,35592);
						Cb.Comp5.Store64bit((long)Cb.Comp5.Load64bitU(_MF_LCDATA.apl,_MF_LCDATA.apm + 14,8),__BLOCK_4,30000);
					}
					Cb.IObjectControl __MF_REFOBJ_117 = _MF_CIPTR_65 ?? (_MF_CIPTR_65 = Cb.Control.Load(typeof(GARDELIO).TypeHandle, this));
					uint __MF_PARM_ATTR_38 = Cb.Comp5.Load32bitU(__BLOCK_4,64496,4);
					int __MF_INT_SEQ_297 = ((GARDELIO)__MF_REFOBJ_117).TLOGCLSE(new Cb.Reference(__BLOCK_4,30000,8,-1627389952),ref __BLOCK_4[64541],ref __MF_PARM_ATTR_38,new Cb.Reference(__BLOCK_4,64850,14,302858240));
					__BLOCK_4[15464] =((byte)(__MF_INT_SEQ_297 >> 24));
					__BLOCK_4[15465] =((byte)(__MF_INT_SEQ_297 >> 16));
					__BLOCK_4[15466] =((byte)(__MF_INT_SEQ_297 >> 8));
					__BLOCK_4[15467] =((byte)__MF_INT_SEQ_297);
					Cb.Comp5.Store32bit((int)__MF_PARM_ATTR_38,__BLOCK_4,64496);
					// A result that differs from the literal at 0 becomes the status from its low
					// 16 bits: 0x00000123 puts 0x01 at 35296 and 0x23 at 35297.
					if (Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_4,15464,_MF_LITBLOCK,0,4) != 0)					{
						int __MF_INT_SEQ_299 = ((((sbyte)__BLOCK_4[15464] << 8) + __BLOCK_4[15465] << 8) + __BLOCK_4[15466] << 8) + __BLOCK_4[15467];
						__BLOCK_4[35297] =((byte)__MF_INT_SEQ_299);
						__BLOCK_4[35296] =((byte)(__MF_INT_SEQ_299 >> 8));
					}
					if (1 == sd)					{
						Cb.Comp5.Store64bit((long)Cb.Comp5.Load64bitU(__BLOCK_4,35592,8),__BLOCK_4,30000);
					}
				}
				// The big-endian counter at 64998 drops by one only when 64541 is exactly 1; bytes
				// 00 00 01 00 become 00 00 00 FF.
				if (Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_4,64998,_MF_LITBLOCK,0,4) != 0 && __BLOCK_4[64541] == 1)				{
					int __MF_INT_SEQ_298 = ((((__BLOCK_4[64998] << 8) + __BLOCK_4[64999] << 8) + __BLOCK_4[65000] << 8) + __BLOCK_4[65001] - 1);
					__BLOCK_4[65001] =((byte)(__MF_INT_SEQ_298));
					__BLOCK_4[65000] =((byte)(__MF_INT_SEQ_298 >> 8));
					__BLOCK_4[64999] =((byte)(__MF_INT_SEQ_298 >> 16));
					__BLOCK_4[64998] =((byte)(__MF_INT_SEQ_298 >> 24));
				}
			}
			// 35432 is the slot through which _174 receives the handle; 29992 is zeroed only after
			// _174 returns.
			Cb.Comp5.Store64bit((long)Cb.Comp5.Load64bitU(__BLOCK_4,29992,8),__BLOCK_4,35432);
			_MF_PERFORM_802794_174(ref _MF_LCDATA);
			Cb.Comp5.Store64bit((long)0,__BLOCK_4,29992);
		}
		/// <summary>
		/// Builds a one-entry parameter block, 20 at 65192 and count 1 at 65184, whose pointer at
		/// 65824 refers to the four bytes at 37392, then calls _863.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		void _MF_PERFORM_802794_865(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] __BLOCK_5 = _MF_WSBLOCK;
			Cb.Comp5.Store32bit(20,__BLOCK_5,65192);
			Cb.Comp5.Store32bit(1,__BLOCK_5,65184);
			Cb.Comp5.Store64bit((long)Cb.Reference.GetPointer64(__BLOCK_5,37392,0, this),__BLOCK_5,65824);
			Cb.Comp5.Store32bit(4,__BLOCK_5,65708);
			Cb.Comp5.Store32bit(4,__BLOCK_5,65764);
			_MF_PERFORM_802794_863(ref _MF_LCDATA);
		}
		/// <summary>
		/// After _864, clears slot tq of the 16-byte-per-slot table at aql and entry qm - 1 of ql
		/// and qk. _865 runs only while 37392 still holds its value, which is reset at the end.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		void _MF_PERFORM_802794_991(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] __BLOCK_6 = _MF_WSBLOCK;
			_MF_PERFORM_802794_864(ref _MF_LCDATA);
			if (tq > 0)			{
				// The value is unsigned, so 0 >= value holds only when it is zero.
				if (0 >= Cb.Comp5.Load32bitU(__BLOCK_6,34692,4))				{
					_MF_PERFORM_802794_865(ref _MF_LCDATA);
				}
				// Slots are numbered from 1: with tq 3 the slot starts at aqm + 32.
				_MF_LCDATA.aql[(_MF_LCDATA.aqm + (((int) tq - 1) * 16))] =0;
				Cb.Comp5.Store64bit((long)0,_MF_LCDATA.aql,_MF_LCDATA.aqm + 8 + (((int)tq - 1) * 16));
				ql[((int) qm) - 1] = 0;
				qk[((int) qm) - 1] = null;
				Cb.Alphanumeric.CopyBlock(_MF_LCDATA.aql,_MF_LCDATA.aqm + 4 + (((int) tq - 1) * 16),_MF_LITBLOCK,0,4);
			}
			Cb.Alphanumeric.CopyBlock(__BLOCK_6,37392,_MF_LITBLOCK,0,4);
		}
		/// <summary>
		/// Releases the handle at 30000 as _992 releases 29992, using the links at 64592 and 64600
		/// with 30232 in place of 30224, and clears entry (value at 64416) - 1 of qn.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		void _MF_PERFORM_802794_682(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] __BLOCK_7 = _MF_WSBLOCK;
			if (Cb.Comp5.Load64bitU(__BLOCK_7,30000,8) != (ulong)0UL)
			{
				if (Cb.Comp5.Load64bitU(__BLOCK_7,64600,8) != (ulong)0UL)
				{
					Cb.Reference __MF_REFADR_2 = Cb.Reference.GetReference((long)Cb.Comp5.Load64bitU(__BLOCK_7,64600,8), 0, this);
					byte[] temp_6 = _MF_LCDATA.aqr = __MF_REFADR_2.Bytes;
					int temp_7 = _MF_LCDATA.aqs = __MF_REFADR_2.Index;
					Cb.Comp5.Store64bit((long)Cb.Comp5.Load64bitU(__BLOCK_7,64592,8),temp_6,temp_7);
				}
				if (Cb.Comp5.Load64bitU(__BLOCK_7,64592,8) != (ulong)0UL)
				{
					Cb.Reference __MF_REFADR_3 = Cb.Reference.GetReference((long)Cb.Comp5.Load64bitU(__BLOCK_7,64592,8), 0, this);
					byte[] temp_8 = _MF_LCDATA.aqr = __MF_REFADR_3.Bytes;
					int temp_9 = _MF_LCDATA.aqs = __MF_REFADR_3.Index;
					Cb.Comp5.Store64bit((long)Cb.Comp5.Load64bitU(__BLOCK_7,64600,8),temp_8,temp_9 + 8);
				}
				else
				{
					Cb.Comp5.Store64bit((long)Cb.Comp5.Load64bitU(__BLOCK_7,64600,8),__BLOCK_7,30232);
				}
				qn[((int)Cb.Comp5.Load32bitU(__BLOCK_7,64416,4)) - 1]= null;
				Cb.Comp5.Store64bit((long)Cb.Comp5.Load64bitU(__BLOCK_7,30000,8),__BLOCK_7,35432);
				_MF_PERFORM_802794_174(ref _MF_LCDATA);
				Cb.Comp5.Store64bit((long)0,__BLOCK_7,30000);
			}
		}
		/// <summary>
		/// With a handle at 29992, _991 and _992 run, then _682 when the counter at 64864 is zero,
		/// otherwise _680 and _676. Without it, 30000 is released only when that counter is zero.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		void _MF_PERFORM_802794_129(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] __BLOCK_8 = _MF_WSBLOCK;
			if (Cb.Comp5.Load64bitU(__BLOCK_8,29992,8) != (ulong)0UL)
			{
				_MF_PERFORM_802794_991(ref _MF_LCDATA);
				_MF_PERFORM_802794_992(ref _MF_LCDATA);
				if (Cb.Comp5.Load32bitU(__BLOCK_8,64864,4) == 0)				{
					_MF_PERFORM_802794_682(ref _MF_LCDATA);
				}
				else
				{
					_MF_PERFORM_802794_680(ref _MF_LCDATA);
					_MF_PERFORM_802794_676(ref _MF_LCDATA);
				}
			}
			else if (Cb.Comp5.Load64bitU(__BLOCK_8,30000,8) != (ulong)0UL && Cb.Comp5.Load32bitU(__BLOCK_8,64864,4) == 0)			{
				_MF_PERFORM_802794_682(ref _MF_LCDATA);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		void _MF_PERFORM_802794_265(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] __BLOCK_9 = _MF_WSBLOCK;
			if (__BLOCK_9[35296] == 48)			{
				__BLOCK_9[37451] =((byte)(__BLOCK_9[37451] | 1u));
			}
		}
		/// <summary>
		/// The status is first set to the literal at 324, so the checks below start from that
		/// value.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		void _MF_PERFORM_802794_760(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] __BLOCK_10 = _MF_WSBLOCK;
			Cb.Alphanumeric.CopyBlock(__BLOCK_10,35296,_MF_LITBLOCK,324,2);
			// _90 and _261 also need a nonzero 64880; _772 runs unless the status equals the
			// literal at 717, or always when sa is 1.
			if (Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_10,64820,_MF_LITBLOCK,0,4) != 0)			{
				if (Cb.Comp5.Load32bitU(__BLOCK_10,64880,4) != 0)				{
					_MF_PERFORM_802794_90(ref _MF_LCDATA);
					_MF_PERFORM_802794_261(ref _MF_LCDATA);
				}
				if (Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_10,35296,_MF_LITBLOCK,717,2) != 0 || 1 == sa)				{
					_MF_PERFORM_802794_772(ref _MF_LCDATA);
				}
			}
			// Setting 37427 to 128 lets a later _62 take its full path.
			if (Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_10,35296,_MF_LITBLOCK,717,2) != 0)			{
				__BLOCK_10[37427] = 128;
				if (Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_10,37078,_MF_LITBLOCK,2965,2) == 0)				{
					_MF_PERFORM_802794_265(ref _MF_LCDATA);
				}
				_MF_PERFORM_802794_140(ref _MF_LCDATA);
				_MF_PERFORM_802794_129(ref _MF_LCDATA);
			}
			Cb.Alphanumeric.CopyBlock(__BLOCK_10,30008,_MF_LITBLOCK,545,4);
		}
		/// <summary>
		/// Counts a status starting with 48 at 64864, the counter _129 checks; any other status
		/// runs _760 with 37078 set from the literal at 69.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		void _MF_PERFORM_802794_702(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] __BLOCK_11 = _MF_WSBLOCK;
			if (__BLOCK_11[35296] == 48)			{
				Cb.Comp5.Store32bit((int)Cb.Comp5.Load32bitU(__BLOCK_11,64864,4) + 1,__BLOCK_11,64864);
			}
			else
			{
				Buffer.BlockCopy(__BLOCK_11,35296,__BLOCK_11,37096,2);
				// The previous status is kept in 37096 before _760 overwrites 35296, and is the
				// status of the failed open once _760 has closed up.
				Buffer.BlockCopy(_MF_LITBLOCK,69,__BLOCK_11,37078,2);
				_MF_PERFORM_802794_760(ref _MF_LCDATA);
				Buffer.BlockCopy(__BLOCK_11,37096,__BLOCK_11,35296,2);
			}
		}
		/// <summary>
		/// Like _865 but with 19 and two entries: pointers to 64820 and 37392 go to 65824 and
		/// 65832, each with length 4.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		void _MF_PERFORM_802794_862(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] __BLOCK_12 = _MF_WSBLOCK;
			Cb.Comp5.Store32bit(19,__BLOCK_12,65192);
			Cb.Comp5.Store32bit(2,__BLOCK_12,65184);
			Cb.Comp5.Store64bit((long)Cb.Reference.GetPointer64(__BLOCK_12,64820,0, this),__BLOCK_12,65824);
			Cb.Comp5.Store32bit(4,__BLOCK_12,65708);
			Cb.Comp5.Store32bit(4,__BLOCK_12,65764);
			Cb.Comp5.Store64bit((long)Cb.Reference.GetPointer64(__BLOCK_12,37392,0, this),__BLOCK_12,65824 + 8);
			Cb.Comp5.Store32bit(4,__BLOCK_12,65708 + 4);
			Cb.Comp5.Store32bit(4,__BLOCK_12,65764 + 4);
			_MF_PERFORM_802794_863(ref _MF_LCDATA);
		}
		/// <summary>
		/// Unless _36 leaves the literal at 760 as status, initialises the table addressed at
		/// 35432: 512 slots of 16 bytes, 8192 bytes, the value stored at 35396.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		void _MF_PERFORM_802794_35(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] __BLOCK_13 = _MF_WSBLOCK;
			Cb.Comp5.Store32bit(8192,__BLOCK_13,35396);
			_MF_PERFORM_802794_36(ref _MF_LCDATA);
			if (Cb.Alphanumeric.CompareAlphaToAlpha(__BLOCK_13,35296,_MF_LITBLOCK,760,2) != 0)			{
				Cb.Reference __MF_REFADR_4 = Cb.Reference.GetReference((long)Cb.Comp5.Load64bitU(__BLOCK_13,35432,8), 0, this);
				_MF_LCDATA.aql = __MF_REFADR_4.Bytes;
				_MF_LCDATA.aqm = __MF_REFADR_4.Index;
				Cb.Comp5.Store32bit(1,__BLOCK_13,35484);
				// The counter at 35484 runs from 1 to 512, so the last slot starts at aqm + 8176.
				while (Cb.Comp5.Load32bitU(__BLOCK_13,35484,4) <= 512)				{
					_MF_LCDATA.aql[(_MF_LCDATA.aqm + (((int)Cb.Comp5.Load32bitU(__BLOCK_13,35484,4) - 1) * 16))] =0;
					Cb.Comp5.Store64bit((long)0,_MF_LCDATA.aql,_MF_LCDATA.aqm + 8 + (((int)Cb.Comp5.Load32bitU(__BLOCK_13,35484,4) - 1) * 16));
					Cb.Alphanumeric.CopyBlock(_MF_LCDATA.aql,_MF_LCDATA.aqm + 2 + (((int)Cb.Comp5.Load32bitU(__BLOCK_13,35484,4) - 1) * 16),_MF_LITBLOCK,696,2);
					Cb.Comp5.Store32bit((int)Cb.Comp5.Load32bitU(__BLOCK_13,35484,4) + 1,__BLOCK_13,35484);
				}
			}
		}
		#endregion REGION_INTERNAL_SUBROUTINES


	}
}
