/*
 * Moves bytes between the shared byte array _MF_WSBLOCK and the buffers carried in _MF_LCTYPE_3.
 * Most methods append data to the aqd buffer at a running write offset, kept as a 4-byte value at
 * offset 40288, and advance that offset by each length copied. Every method takes _MF_LCDATA by
 * ref, so any buffer/offset pair it assigns (arn/aro, aqr/aqs) stays visible to the caller and to
 * later calls. Work runs through chains of PERFORM methods, and many steps run only while the byte
 * at 35296 equals 48, a value that any called step may change. Instance fields such as te, sv, so
 * and su carry counts from one step to the next, so the call order matters.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;
using System.Data.Common;
using System.Data.SqlTypes;
using Microsoft.Win32.SafeHandles;
using System.Net.Sockets;
using System.Net.Mail;

#pragma warning disable 162,429,1591
namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : global::QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Stages several fields in the block: tg into 65132, 8 bytes from 35328 into 65100, 128
		/// into 65133, and 4 bytes from 64920 into 65120. It then runs _MF_PERFORM_802794_508 and
		/// copies a run of bytes from offset 64960 into aqd. When byte 65074 is set, it also writes
		/// the value at 64780 into the first 2 or 4 bytes of aqd at aqe, most significant byte
		/// first, and adds 48 to the first of those bytes.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_517(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			_MF_SEG[65132] = tg;
			Buffer.BlockCopy(_MF_SEG, 35328, _MF_SEG, 65100, 8);
			_MF_SEG[65133] = 128;
			Buffer.BlockCopy(_MF_SEG, 64920, _MF_SEG, 65120, 4);
			_MF_PERFORM_802794_508(
				ref _MF_LCDATA);
			byte[] _MF_VAL_25 = _MF_SEG;
			int _MF_VAL_26 = 64960;
			byte[] _MF_VAL_27 = _MF_LCDATA.aqd;
			int _MF_VAL_28 = _MF_LCDATA.aqe;
			// The + 1 - 1 cancels, so the destination is aqe plus the 4-byte value at 64780
			// unchanged; the copy length comes from the value at 64936.
			int _MF_VAL_29 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64780, 4) + 1 - 1;
			int _MF_VAL_30 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64936, 4);
			Buffer.BlockCopy(_MF_VAL_25, _MF_VAL_26, _MF_VAL_27, _MF_VAL_28 + _MF_VAL_29, _MF_VAL_30);
			if(_MF_SEG[65074] != 0)
			{
				byte[] _MF_VAL_31;
				int _MF_VAL_32;
				// A stored value of 2 selects the 2-byte form; any other value, including 0,
				// selects the 4-byte form.
				if(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64952, 4) == 2)
				{
					uint _MF_VAL_33 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64780, 4);
					byte[] _MF_VAL_34 = _MF_LCDATA.aqd;
					int _MF_VAL_35 = _MF_LCDATA.aqe;
					_MF_VAL_29 = _MF_VAL_35;
					_MF_VAL_31 = _MF_VAL_34;
					// The end index starts two past aqe, and each pass first steps it down one, so
					// the low byte lands last in the field. For example, a value of 0x1234 gives
					// aqd[aqe]=0x12 and aqd[aqe+1]=0x34, and the loop stops when the index reaches
					// aqe.
					_MF_VAL_30 = _MF_VAL_29 + 2;
					_MF_VAL_32 = (int)_MF_VAL_33;
					do
					{
						byte[] _MF_VAL_36 = _MF_VAL_31;
						_MF_VAL_30 -= 1;
						int _MF_VAL_37 = _MF_VAL_30;
						int _MF_VAL_38 = _MF_VAL_32;
						// Shifting right by 8 each pass exposes the next higher byte; the cast to
						// byte keeps only the low 8 bits.
						_MF_VAL_32 >>= 8;
						_MF_VAL_36[_MF_VAL_37] = (byte)_MF_VAL_38;
					} while(_MF_VAL_30 != _MF_VAL_29);
				}
				else
				{
					uint _MF_VAL_39 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64780, 4);
					byte[] _MF_VAL_40 = _MF_LCDATA.aqd;
					int _MF_VAL_41 = _MF_LCDATA.aqe;
					_MF_VAL_29 = _MF_VAL_41;
					_MF_VAL_31 = _MF_VAL_40;
					// Same loop over four bytes: a value of 0x00012345 is written as 00 01 23 45
					// starting at aqe.
					_MF_VAL_30 = _MF_VAL_29 + 4;
					_MF_VAL_32 = (int)_MF_VAL_39;
					do
					{
						byte[] _MF_VAL_42 = _MF_VAL_31;
						_MF_VAL_30 -= 1;
						int _MF_VAL_43 = _MF_VAL_30;
						int _MF_VAL_44 = _MF_VAL_32;
						_MF_VAL_32 >>= 8;
						_MF_VAL_42[_MF_VAL_43] = (byte)_MF_VAL_44;
					} while(_MF_VAL_30 != _MF_VAL_29);

				}
				// Adds 48 to the leading byte just written. Byte compound assignment wraps modulo
				// 256 in the default unchecked context.
				_MF_LCDATA.aqd[_MF_LCDATA.aqe] += 48;
			}
		}
		
		/// <summary>
		/// Copies 8 bytes from 35328 into 35320's neighbour slot at 35328's source (35320 to 35328)
		/// before _MF_PERFORM_802794_515, so that _MF_PERFORM_802794_517 later stages the refreshed
		/// value. When byte 35296 holds 255, _516 and _517 run. Otherwise 35296 is overwritten with
		/// a 2-byte literal, so _518 runs only if that literal begins with 48. _236 runs on every
		/// path.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_234(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			Buffer.BlockCopy(_MF_SEG, 35320, _MF_SEG, 35328, 8);
			_MF_PERFORM_802794_515(
				ref _MF_LCDATA);
			if(_MF_SEG[35296] == 255)
			{
				_MF_PERFORM_802794_516(
					ref _MF_LCDATA);
				_MF_PERFORM_802794_517(
					ref _MF_LCDATA);
			}
			else
			{
				// These two bytes are set before and after _MF_PERFORM_802794_365 on the branch
				// that replaces the status bytes at 35296.
				_MF_SEG[64362] = 7;
				_MF_PERFORM_802794_365(
					ref _MF_LCDATA);
				_MF_SEG[37447] = 10;
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_SEG, 35296, _MF_LITBLOCK, 2881, 2);
			}
			if(_MF_SEG[35296] == 48)
			{
				_MF_PERFORM_802794_518(
					ref _MF_LCDATA);
			}
			_MF_PERFORM_802794_236(
				ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Steps the write offset at 40288 back by one or two stored lengths, or delegates to _476
		/// or _477, depending on flag bytes. It then copies 40216 bytes from 44612 to 48704 and
		/// swaps the 8 bytes at 35336 (keeping the old value in vr) for those at 65100. Further
		/// work runs only while byte 35296 stays 48.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_474(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			// Same test as in _MF_PERFORM_802794_471 and again below: flag 65078 set together with
			// a zero value at 65128.
			if(_MF_SEG[65078] != 0 && QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65128, 4) == 0)
			{
				if(_MF_SEG[64981] == 0)
				{

					// Two subtractions on unsigned values, stored back through an int cast. A
					// result below zero wraps in uint and is stored as a negative int.
					QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64792, 4)), _MF_SEG, 40288);
					QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40252, 4)), _MF_SEG, 40288);
				}
				else
				{
					_MF_PERFORM_802794_476(
						ref _MF_LCDATA);
				}
				_MF_PERFORM_802794_304(
					ref _MF_LCDATA);
			}
			else
			{
				if(_MF_SEG[40265] == 0)
				{
					QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40220, 4)), _MF_SEG, 40288);
					_MF_PERFORM_802794_304(
						ref _MF_LCDATA);
				}
				else
				{
					_MF_PERFORM_802794_477(
						ref _MF_LCDATA);
				}
			}
			// Copies 40216 bytes from 44612 to 48704; the length is read now, after the branch
			// above has run.
			byte[] _MF_VAL_46 = _MF_SEG;
			int _MF_VAL_47 = 44612;
			byte[] _MF_VAL_48 = _MF_SEG;
			int _MF_VAL_49 = 48704;
			int _MF_VAL_50 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40216, 4);
			Buffer.BlockCopy(_MF_VAL_46, _MF_VAL_47, _MF_VAL_48, _MF_VAL_49, _MF_VAL_50);
			// vr keeps the previous 8 bytes at 35336 before they are replaced by the value that
			// _MF_PERFORM_802794_517 staged at 65100.
			vr = QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_SEG, 35336, 8);
			Buffer.BlockCopy(_MF_SEG, 65100, _MF_SEG, 35336, 8);
			_MF_PERFORM_802794_236(
				ref _MF_LCDATA);
			vz = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65096, 4);
			_MF_PERFORM_802794_478(
				ref _MF_LCDATA);
			// The status byte is tested again before each step, because _234, and anything it
			// calls, may change it.
			if(_MF_SEG[35296] == 48)
			{
				_MF_PERFORM_802794_234(
					ref _MF_LCDATA);
			}
			if(_MF_SEG[35296] == 48)
			{
				// 65128 is refreshed here from 40348, so the test below sees the new value, not
				// the one tested on entry.
				Buffer.BlockCopy(_MF_SEG, 60988, _MF_SEG, 65124, 4);
				Buffer.BlockCopy(_MF_SEG, 40348, _MF_SEG, 65128, 4);
				byte[] _MF_VAL_51 = _MF_SEG;
				int _MF_VAL_52 = 40520;
				byte[] _MF_VAL_53 = _MF_SEG;
				int _MF_VAL_54 = 44612;
				_MF_VAL_50 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40216, 4);
				// Copies 40216 bytes from 40520 into 44612, the same length and area copied out to
				// 48704 earlier in this method.
				Buffer.BlockCopy(_MF_VAL_51, _MF_VAL_52, _MF_VAL_53, _MF_VAL_54, _MF_VAL_50);
				if(_MF_SEG[65078] != 0 && QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65128, 4) == 0)
				{
					// sv is cleared before _MF_PERFORM_802794_479, and the write offset is reset
					// from 64920. The offset that _479 produces is then saved to 65120.
					sv = 0;
					Buffer.BlockCopy(_MF_SEG, 64920, _MF_SEG, 40288, 4);
					_MF_PERFORM_802794_479(
						ref _MF_LCDATA);
					Buffer.BlockCopy(_MF_SEG, 40288, _MF_SEG, 65120, 4);
				}
				else
				{
					_MF_PERFORM_802794_480(
						ref _MF_LCDATA);
				}
				_MF_PERFORM_802794_481(
					ref _MF_LCDATA);
			}
			if(_MF_SEG[35296] == 48)
			{
				_MF_PERFORM_802794_482(
					ref _MF_LCDATA);
			}
		}
		
		/// <summary>
		/// Sets byte 64550 to 255 when the value at 64512 equals uu, then runs _435. While status
		/// byte 35296 stays 48, it runs _236 and may replace the status with a literal when the
		/// value at 40348 is 11 or more. It then picks _474 when the write offset equals the value
		/// at 65120 and 40352 is nonzero, or _475 otherwise.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_473(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			if(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64512, 4) == uu)
			{
				_MF_SEG[64550] = 255;
			}
			_MF_PERFORM_802794_435(
				ref _MF_LCDATA);
			if(_MF_SEG[35296] == 48)
			{
				_MF_PERFORM_802794_236(
					ref _MF_LCDATA);
				if(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40348, 4) >= 11)
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_SEG, 35296, _MF_LITBLOCK, 3029, 2);
				}
			}
			if(_MF_SEG[35296] == 48)
			{
				if(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) == QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65120, 4) && QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40352, 4) != 0)
				{
					_MF_PERFORM_802794_474(
						ref _MF_LCDATA);
				}
				else
				{
					_MF_PERFORM_802794_475(
						ref _MF_LCDATA);
				}
			}
		}
		
		/// <summary>
		/// Does nothing while the value at 65116 is zero. Otherwise it points arn/aro at apx/apy
		/// plus a stored byte offset and writes 4-byte values into the entry found there, at +12
		/// and +16. It then rotates 65044 into 65112, loads 65116 from a 4-byte literal, and sets
		/// 65044 to the value at 65096.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_611(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			if(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65116, 4) != 0)
			{
				// The ref local aliases the caller's struct, so assigning arn through it changes
				// _MF_LCDATA itself, and arn/aro stay set after return.
				ref _MF_LCTYPE_3 _MF_VAL_16 = ref _MF_LCDATA;
				byte[] _MF_VAL_17 = _MF_LCDATA.apx;
				int _MF_VAL_18 = _MF_LCDATA.apy;
				_MF_VAL_16.arn = _MF_VAL_17;
				_MF_LCDATA.aro = _MF_VAL_18;
				_MF_LCDATA.aro += (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65116, 4);
				Buffer.BlockCopy(_MF_SEG, 65112, _MF_LCDATA.arn, _MF_LCDATA.aro + 12, 4);
				// A zero at 65112 means there is no entry to write into, so the value at 65116 is
				// saved to 65040 instead.
				if(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65112, 4) == 0)
				{
					Buffer.BlockCopy(_MF_SEG, 65116, _MF_SEG, 65040, 4);
				}
				else
				{
					ref _MF_LCTYPE_3 _MF_VAL_19 = ref _MF_LCDATA;
					byte[] _MF_VAL_20 = _MF_LCDATA.apx;
					int _MF_VAL_21 = _MF_LCDATA.apy;
					_MF_VAL_19.arn = _MF_VAL_20;
					_MF_LCDATA.aro = _MF_VAL_21;
					_MF_LCDATA.aro += (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65112, 4);
					Buffer.BlockCopy(_MF_SEG, 65116, _MF_LCDATA.arn, _MF_LCDATA.aro + 16, 4);
				}
				ref _MF_LCTYPE_3 _MF_VAL_22 = ref _MF_LCDATA;
				byte[] _MF_VAL_23 = _MF_LCDATA.apx;
				int _MF_VAL_24 = _MF_LCDATA.apy;
				_MF_VAL_22.arn = _MF_VAL_23;
				_MF_LCDATA.aro = _MF_VAL_24;
				_MF_LCDATA.aro += (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65044, 4);
				Buffer.BlockCopy(_MF_SEG, 65096, _MF_LCDATA.arn, _MF_LCDATA.aro + 16, 4);
				Buffer.BlockCopy(_MF_SEG, 65044, _MF_SEG, 65112, 4);
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_SEG, 65116, _MF_LITBLOCK, 0, 4);
				Buffer.BlockCopy(_MF_SEG, 65096, _MF_SEG, 65044, 4);
			}
		}
		
		/// <summary>
		/// Runs _486 and _610, runs _540 only when the 8 bytes at 65100 are nonzero, and then runs
		/// _611. It reloads 65100 from an 8-byte literal and clears byte 65132 before the final
		/// _236. Because 65132 is cleared here, the next _MF_PERFORM_802794_435 raises it to 1.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_472(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			_MF_PERFORM_802794_486(
				ref _MF_LCDATA);
			_MF_PERFORM_802794_610(
				ref _MF_LCDATA);
			if(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_SEG, 65100, 8) != 0)
			{
				_MF_PERFORM_802794_540(
					ref _MF_LCDATA);
			}
			_MF_PERFORM_802794_611(
				ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_SEG, 65100, _MF_LITBLOCK, 2590, 8);
			_MF_SEG[65132] = 0;
			_MF_PERFORM_802794_236(
				ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Raises byte 65132 from 0 to 1 before the test. With byte 64980 equal to 2, _235
		/// therefore runs only when 65132 was already above 1 on entry. For example, 0 becomes 1
		/// and _235 is skipped. When 64980 is 0 or 1, _235 always runs.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_435(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			if(_MF_SEG[65132] == 0)
			{
				_MF_SEG[65132] = 1;
			}
			if(_MF_SEG[64980] <= 1 || (_MF_SEG[64980] == 2 && _MF_SEG[65132] > 1))
			{
				_MF_PERFORM_802794_235(
					ref _MF_LCDATA);
			}
			_MF_PERFORM_802794_236(
				ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Appends to aqd at the write offset in order: an optional block from 62312, an optional
		/// 4-byte value from 37056, a 2-byte big-endian length when byte 64981 is set, and then
		/// 37384 bytes from either apj/apk or qc/qd. After each part it adds the relevant length to
		/// the offset, and finally it clears so.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_479(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			if((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65056, 4) != 0 && uu == QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64520, 4)))
			{
				byte[] _MF_VAL_55 = _MF_SEG;
				int _MF_VAL_56 = 62312;
				byte[] _MF_VAL_57 = _MF_LCDATA.aqd;
				int _MF_VAL_58 = _MF_LCDATA.aqe;
				int _MF_VAL_59 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
				int _MF_VAL_60 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65056, 4);
				// The write offset is not advanced after this copy, so the 4-byte copy below
				// starts at the same position.
				Buffer.BlockCopy(_MF_VAL_55, _MF_VAL_56, _MF_VAL_57, _MF_VAL_58 + _MF_VAL_59, _MF_VAL_60);
			}
			if(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40248, 4) != 0)
			{
				byte[] _MF_VAL_61 = _MF_SEG;
				int _MF_VAL_62 = 37056;
				byte[] _MF_VAL_63 = _MF_LCDATA.aqd;
				int _MF_VAL_64 = _MF_LCDATA.aqe;
				int _MF_VAL_65 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
				Buffer.BlockCopy(_MF_VAL_61, _MF_VAL_62, _MF_VAL_63, _MF_VAL_64 + _MF_VAL_65, 4);
			}
			// Advances the offset by the value at 40252; this is the amount that
			// _MF_PERFORM_802794_474 subtracts when it steps back.
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40252, 4)), _MF_SEG, 40288);
			if(_MF_SEG[64981] != 0)
			{
				uint _MF_VAL_66 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 37384, 4);
				byte[] _MF_VAL_67 = _MF_SEG;
				int _MF_VAL_68 = (int)_MF_VAL_66;
				// Stores the length big-endian in two bytes: a value of 300 (0x012C) gives
				// 35298=0x01 and 35299=0x2C. Any bits above 16 are dropped.
				_MF_VAL_67[35299] = (byte)_MF_VAL_68;
				_MF_VAL_67[35298] = (byte)((int)_MF_VAL_68 >> 8);
				byte[] _MF_VAL_69 = _MF_SEG;
				int _MF_VAL_70 = 35298;
				byte[] _MF_VAL_71 = _MF_LCDATA.aqd;
				int _MF_VAL_72 = _MF_LCDATA.aqe;
				int _MF_VAL_73 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
				Buffer.BlockCopy(_MF_VAL_69, _MF_VAL_70, _MF_VAL_71, _MF_VAL_72 + _MF_VAL_73, 2);
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 2, _MF_SEG, 40288);
			}
			if(_MF_SEG[64990] == 0)
			{
				byte[] _MF_VAL_74 = _MF_LCDATA.apj;
				int _MF_VAL_75 = _MF_LCDATA.apk;
				byte[] _MF_VAL_76 = _MF_LCDATA.aqd;
				int _MF_VAL_77 = _MF_LCDATA.aqe;
				int _MF_VAL_78 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
				int _MF_VAL_79 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 37384, 4);
				Buffer.BlockCopy(_MF_VAL_74, _MF_VAL_75, _MF_VAL_76, _MF_VAL_77 + _MF_VAL_78, _MF_VAL_79);
			}
			else
			{
				// These assignments change the caller's aqr/aqs through the ref parameter, so they
				// persist after return.
				_MF_LCDATA.aqs = qd;
				_MF_LCDATA.aqr = qc;
				byte[] _MF_VAL_80 = _MF_LCDATA.aqr;
				int _MF_VAL_81 = _MF_LCDATA.aqs;
				byte[] _MF_VAL_82 = _MF_LCDATA.aqd;
				int _MF_VAL_83 = _MF_LCDATA.aqe;
				int _MF_VAL_84 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
				int _MF_VAL_85 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 37384, 4);
				Buffer.BlockCopy(_MF_VAL_80, _MF_VAL_81, _MF_VAL_82, _MF_VAL_83 + _MF_VAL_84, _MF_VAL_85);
			}
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 37384, 4)), _MF_SEG, 40288);
			so = 0;
		}
		
		/// <summary>
		/// When flag 40269 is set, steps the offset back by the value at 64912, sets the top bit of
		/// the byte found there, and steps forward again, so the offset ends unchanged. For
		/// example, 0x41 becomes 0xC1. Byte 35548 holds the 128 mask.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_502(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			if(_MF_SEG[40269] != 0)
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64912, 4)), _MF_SEG, 40288);
				_MF_SEG[35548] = 128;
				byte[] _MF_VAL_86 = _MF_LCDATA.aqd;
				int _MF_VAL_87 = _MF_LCDATA.aqe;
				int _MF_VAL_88 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
				int _MF_VAL_89 = _MF_VAL_87 + _MF_VAL_88;
				byte[] _MF_VAL_90 = _MF_VAL_86;
				byte[] _MF_VAL_91 = _MF_VAL_90;
				int _MF_VAL_92 = _MF_VAL_89;
				byte[] _MF_VAL_93 = _MF_VAL_91;
				_MF_VAL_91[_MF_VAL_92] = (byte)(_MF_VAL_93[_MF_VAL_92] | _MF_SEG[35548]);
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64912, 4)), _MF_SEG, 40288);
			}
		}
		
		/// <summary>
		/// Runs _467 or _221 when byte 64979 is below 3, choosing by whether the value at 65128 is
		/// zero, and then always runs _468. It then appends 64912 bytes taken from 35384 plus the
		/// value at 64916 and advances the write offset by 64912.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_498(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			if(_MF_SEG[64979] < 3)
			{
				if(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65128, 4) == 0)
				{
					_MF_PERFORM_802794_467(
						ref _MF_LCDATA);
				}
				else
				{
					_MF_PERFORM_802794_221(
						ref _MF_LCDATA);
				}
			}
			_MF_PERFORM_802794_468(
				ref _MF_LCDATA);
			byte[] _MF_VAL_94 = _MF_SEG;
			int _MF_VAL_95 = 35384;
			int _MF_VAL_96 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64916, 4) + 1 - 1;
			int _MF_VAL_97 = _MF_VAL_95 + _MF_VAL_96;
			byte[] _MF_VAL_98 = _MF_LCDATA.aqd;
			int _MF_VAL_99 = _MF_LCDATA.aqe;
			int _MF_VAL_100 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
			int _MF_VAL_101 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64912, 4);
			Buffer.BlockCopy(_MF_VAL_94, _MF_VAL_97, _MF_VAL_98, _MF_VAL_99 + _MF_VAL_100, _MF_VAL_101);
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64912, 4)), _MF_SEG, 40288);
		}
		
		/// <summary>
		/// Clears the 4 bytes at 35484 and te. When flag 40265 is set, it either marks the last
		/// field with the high bit through _502 or writes a 1- or 2-byte value from 35556/35552. In
		/// both cases it then appends sw bytes and 40248 bytes from the area at 40520, advancing
		/// the offset after each copy.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_501(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_SEG, 35484, _MF_LITBLOCK, 0, 4);
			te = 0;
			if(_MF_SEG[40265] != 0)
			{
				if(_MF_SEG[35560] != 0)
				{
					_MF_PERFORM_802794_503(
						ref _MF_LCDATA);
					// te keeps the original byte at 35560 before it is forced to 128. Callers test
					// te against 128 afterwards.
					te = _MF_SEG[35560];
					_MF_SEG[35560] = 128;
					_MF_PERFORM_802794_502(
						ref _MF_LCDATA);
				}
				else
				{
					_MF_SEG[35298] = (byte)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 35556, 4);
					if(_MF_SEG[40268] != 0)
					{
						// With flag 40268 set, the byte from 35556 moves to 35299 and 35552's low
						// byte goes first. Only the value at 40256 decides how many of these bytes
						// are copied.
						_MF_SEG[35299] = _MF_SEG[35298];
						_MF_SEG[35298] = (byte)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 35552, 4);
					}
					byte[] _MF_VAL_102 = _MF_SEG;
					int _MF_VAL_103 = 35298;
					byte[] _MF_VAL_104 = _MF_LCDATA.aqd;
					int _MF_VAL_105 = _MF_LCDATA.aqe;
					int _MF_VAL_106 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
					int _MF_VAL_107 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40256, 4);
					Buffer.BlockCopy(_MF_VAL_102, _MF_VAL_103, _MF_VAL_104, _MF_VAL_105 + _MF_VAL_106, _MF_VAL_107);
					QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40256, 4)), _MF_SEG, 40288);
					Buffer.BlockCopy(_MF_SEG, 35552, _MF_SEG, 35484, 4);
				}
			}
			byte[] _MF_VAL_108 = _MF_SEG;
			int _MF_VAL_109 = 40520;
			// The source start inside 40520 is 35484, which is zero unless the else branch above
			// copied 35552 into it.
			int _MF_VAL_110 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 35484, 4) + 1 - 1;
			int _MF_VAL_111 = _MF_VAL_109 + _MF_VAL_110;
			byte[] _MF_VAL_112 = _MF_LCDATA.aqd;
			int _MF_VAL_113 = _MF_LCDATA.aqe;
			int _MF_VAL_114 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
			int _MF_VAL_115 = (int)sw;
			Buffer.BlockCopy(_MF_VAL_108, _MF_VAL_111, _MF_VAL_112, _MF_VAL_113 + _MF_VAL_114, _MF_VAL_115);
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + sw), _MF_SEG, 40288);
			byte[] _MF_VAL_116 = _MF_SEG;
			int _MF_VAL_117 = 40520;
			int _MF_VAL_118 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40212, 4) + 1 - 1;
			int _MF_VAL_119 = _MF_VAL_117 + _MF_VAL_118;
			byte[] _MF_VAL_120 = _MF_LCDATA.aqd;
			int _MF_VAL_121 = _MF_LCDATA.aqe;
			int _MF_VAL_122 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
			int _MF_VAL_123 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40248, 4);
			Buffer.BlockCopy(_MF_VAL_116, _MF_VAL_119, _MF_VAL_120, _MF_VAL_121 + _MF_VAL_122, _MF_VAL_123);
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40248, 4)), _MF_SEG, 40288);
		}
		
		/// <summary>
		/// Runs _501, then compares the bytes it just wrote against the saved copy in art. A match
		/// sets te to 128 when flag 40269 is set. It then runs _498, adds the high-bit mark through
		/// _502 when te is 128 or more, and adjusts the counters sv, so and su.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_500(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			_MF_PERFORM_802794_501(
				ref _MF_LCDATA);
			if(te < 128 && sw != 0 && QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40256, 4) != 0 && sv != 0)
			{
				byte[] _MF_VAL_124 = _MF_LCDATA.aqd;
				int _MF_VAL_125 = _MF_LCDATA.aqe;
				// The start lies back from the current offset by the total just appended. For
				// example, an offset of 100 with 40256=2, sw=5 and 40248=3 gives 90, so the 7
				// bytes at aqe+90 are compared with the first 7 at aru.
				int _MF_VAL_126 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - (int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40256, 4) + sw + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40248, 4)) - 1;
				int _MF_VAL_127 = (int)((long)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40256, 4) + sw);
				int _MF_VAL_128 = _MF_VAL_125 + _MF_VAL_126;
				byte[] _MF_VAL_129 = _MF_LCDATA.art;
				int _MF_VAL_130 = _MF_LCDATA.aru;
				int _MF_VAL_131 = (int)((long)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40256, 4) + sw);
				if(QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_VAL_124, _MF_VAL_128, _MF_VAL_129, _MF_VAL_130, _MF_VAL_127, _MF_VAL_131) == 0 && _MF_SEG[40269] != 0)
				{
					te = 128;
				}
			}
			byte[] _MF_VAL_132 = _MF_SEG;
			int _MF_VAL_133 = 35328;
			int _MF_VAL_134 = 35368;
			int _MF_VAL_135 = 8;
			// Copies 8 bytes from 35328 to 35368 before _MF_PERFORM_802794_498 runs.
			Buffer.BlockCopy(_MF_VAL_132, _MF_VAL_133, _MF_VAL_132, _MF_VAL_134, _MF_VAL_135);
			_MF_PERFORM_802794_498(
				ref _MF_LCDATA);
			if(te >= 128)
			{
				_MF_PERFORM_802794_502(
					ref _MF_LCDATA);
			}
			if(sv != 0)
			{
				if(_MF_SEG[40268] == 0 || _MF_SEG[35560] != 0)
				{
					// so becomes sm plus the value at 40256 minus sp, and that amount comes off
					// both sv and su. When the condition fails, so stays 0, and sv and su are left
					// unchanged.
					so = 0;
					if(te >= 128 && _MF_SEG[40269] == 1 && _MF_SEG[35560] < 128)
					{
						so = sm;
						so += QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40256, 4);
						so -= sp;
						sv -= so;
						su -= so;
					}
				}
				else
				{
					// so here keeps the value it had on entry, so the sum continues from whatever
					// earlier steps left in it.
					if(te >= 128 && _MF_SEG[40269] == 1)
					{
						so += QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40256, 4);
						su -= QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40256, 4);
					}
					else
					{
						// Writes the low byte of sm, and of sq when flag 40267 is set, one byte at
						// a time. Each write advances the offset by one and counts one in so.
						_MF_SEG[35298] = (byte)sm;
						byte[] _MF_VAL_136 = _MF_LCDATA.aqd;
						int _MF_VAL_137 = _MF_LCDATA.aqe;
						int _MF_VAL_138 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
						_MF_VAL_136[_MF_VAL_137 + _MF_VAL_138] = _MF_SEG[35298];
						QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1), _MF_SEG, 40288);
						++so;
						if(_MF_SEG[40267] != 0)
						{
							_MF_SEG[35298] = (byte)sq;
							byte[] _MF_VAL_139 = _MF_LCDATA.aqd;
							int _MF_VAL_140 = _MF_LCDATA.aqe;
							int _MF_VAL_141 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
							_MF_VAL_139[_MF_VAL_140 + _MF_VAL_141] = _MF_SEG[35298];
							QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1), _MF_SEG, 40288);
							++so;
						}
					}
					sv -= so;
				}
			}
		}
		
		/// <summary>
		/// When sv is nonzero, saves sv bytes from aqd at the write offset into art/aru before the
		/// new data overwrites them. It runs _500 or _479, using the inverse of the flag test in
		/// _MF_PERFORM_802794_474, and then copies the saved bytes back after the new data. Finally
		/// it stores su at 65120.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_471(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			if(sv != 0)
			{
				byte[] _MF_VAL_142 = _MF_LCDATA.aqd;
				int _MF_VAL_143 = _MF_LCDATA.aqe;
				int _MF_VAL_144 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
				int _MF_VAL_145 = _MF_VAL_143 + _MF_VAL_144;
				byte[] _MF_VAL_146 = _MF_LCDATA.art;
				int _MF_VAL_147 = _MF_LCDATA.aru;
				int _MF_VAL_148 = (int)sv;
				Buffer.BlockCopy(_MF_VAL_142, _MF_VAL_145, _MF_VAL_146, _MF_VAL_147, _MF_VAL_148);
			}
			if(_MF_SEG[65078] == 0 || QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65128, 4) != 0)
			{
				_MF_PERFORM_802794_500(
					ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_802794_479(
					ref _MF_LCDATA);
			}
			if(sv != 0)
			{
				byte[] _MF_VAL_149 = _MF_LCDATA.art;
				int _MF_VAL_150 = _MF_LCDATA.aru;
				// The restore skips the first so saved bytes. For example, if sv was 10 and _500
				// left so=3 and sv=7, then art[aru+3..aru+10) is written at the new offset. _479
				// clears so, so that path restores from aru.
				int _MF_VAL_151 = (int)so + 1 - 1;
				int _MF_VAL_152 = _MF_VAL_150 + _MF_VAL_151;
				byte[] _MF_VAL_153 = _MF_LCDATA.aqd;
				int _MF_VAL_154 = _MF_LCDATA.aqe;
				int _MF_VAL_155 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40288, 4) + 1 - 1;
				int _MF_VAL_156 = (int)sv;
				Buffer.BlockCopy(_MF_VAL_149, _MF_VAL_152, _MF_VAL_153, _MF_VAL_154 + _MF_VAL_155, _MF_VAL_156);
			}
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)su, _MF_SEG, 65120);
		}
		
		/// <summary>
		/// Same setup as _MF_PERFORM_802794_498, but it rewrites the last 64912 bytes before the
		/// offset at 40292 in place. For example, an offset of 50 and a length of 4 rewrite
		/// aqd[aqe+46..50), and the offset ends at 50 again.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_457(
			ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SEG = _MF_WSBLOCK;
			if(_MF_SEG[64979] < 3)
			{
				if(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 65128, 4) == 0)
				{
					_MF_PERFORM_802794_467(
						ref _MF_LCDATA);
				}
				else
				{
					_MF_PERFORM_802794_221(
						ref _MF_LCDATA);
				}
			}
			_MF_PERFORM_802794_468(
				ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40292, 4) - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64912, 4)), _MF_SEG, 40292);
			byte[] _MF_VAL_157 = _MF_SEG;
			int _MF_VAL_158 = 35298;
			byte[] _MF_VAL_159 = _MF_LCDATA.aqd;
			int _MF_VAL_160 = _MF_LCDATA.aqe;
			int _MF_VAL_161 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40292, 4) + 1 - 1;
			// Keeps the first old byte of the field before the copy overwrites it, so the top-bit
			// test below sees the old value.
			_MF_VAL_157[_MF_VAL_158] = _MF_VAL_159[_MF_VAL_160 + _MF_VAL_161];
			byte[] _MF_VAL_162 = _MF_SEG;
			int _MF_VAL_163 = 35384;
			int _MF_VAL_164 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64916, 4) + 1 - 1;
			int _MF_VAL_165 = _MF_VAL_163 + _MF_VAL_164;
			byte[] _MF_VAL_166 = _MF_LCDATA.aqd;
			int _MF_VAL_167 = _MF_LCDATA.aqe;
			int _MF_VAL_168 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40292, 4) + 1 - 1;
			int _MF_VAL_169 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64912, 4);
			Buffer.BlockCopy(_MF_VAL_162, _MF_VAL_165, _MF_VAL_166, _MF_VAL_167 + _MF_VAL_168, _MF_VAL_169);
			if(_MF_SEG[35298] >= 128 && _MF_SEG[40269] != 0)
			{
				byte[] _MF_VAL_170 = _MF_LCDATA.aqd;
				int _MF_VAL_171 = _MF_LCDATA.aqe;
				int _MF_VAL_172 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40292, 4) + 1 - 1;
				_MF_VAL_168 = _MF_VAL_171 + _MF_VAL_172;
				byte[] _MF_VAL_173 = _MF_VAL_170;
				byte[] _MF_VAL_174 = _MF_VAL_173;
				_MF_VAL_169 = _MF_VAL_168;
				byte[] _MF_VAL_175 = _MF_VAL_174;
				// When that old byte had its top bit set and flag 40269 is set, ORs the byte at
				// 28937 into the new first byte.
				_MF_VAL_174[_MF_VAL_169] = (byte)(_MF_VAL_175[_MF_VAL_169] | _MF_SEG[28937]);
			}
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 40292, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_SEG, 64912, 4)), _MF_SEG, 40292);
		}
	}

}
#pragma warning restore 162,429,1591
