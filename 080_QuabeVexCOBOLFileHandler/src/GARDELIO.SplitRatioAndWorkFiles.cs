/*
 * Works on the shared working block _MF_WSBLOCK. Fixed offsets in it hold big-endian 8-byte
 * integers, COMP-5 counters and a two-byte status at 35296, which each routine tests or sets to
 * steer its caller. 107 and 106 call 646 repeatedly while ua is nonzero, until an 8-byte value at
 * 64632 or 64624 reads zero. 105 and 103 move the 64-bit count at 64704. 350, 89, 346 and 88
 * convert between a per-hundred byte at 37457 and a step count between 64920 and 65120, scaling by
 * 10000. 389 and 79 set up work files and walk block chains.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
   public partial class GARDELIO: IObjectControl
    {

		/// <summary>
		/// Goes on only when the status equals literal 324 and the 8 bytes at 64632 differ from
		/// literal 2590. The status reads literal 2879 while 646 repeats, and goes back to 324 only
		/// if 64632 has reached zero. If ua ends the loop first, 2879 is left for the caller.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_107(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WKBLOCK = _MF_WSBLOCK;
			_MF_PERFORM_802794_634(ref _MF_LCDATA);
			_MF_PERFORM_802794_647(ref _MF_LCDATA);
			if(Alphanumeric.CompareAlphaToAlpha(_MF_WKBLOCK,35296,_MF_LITBLOCK,324,2) != 0)
			{
				return;
			}
			if(Alphanumeric.CompareAlphaToAlpha(_MF_WKBLOCK,64632,_MF_LITBLOCK,2590,8) == 0)
			{
				return;
			}
			Alphanumeric.CopyBlock(_MF_WKBLOCK,35296,_MF_LITBLOCK,2879,2);
			while(!(0 == ua))
			{
				byte[] loopSource = _MF_WKBLOCK;
				int loopStart = 64632;
				byte[] loopBytes = loopSource;
				int loopOffset = loopStart;
				int loopLast = loopOffset + 7;
				// Builds one big-endian integer from the 8 bytes at 64632: the first byte is taken
				// alone, then each of the other seven shifts the sum left by 8 and adds in; bytes
				// 00 00 00 00 00 00 01 02 give 258.
				long paramData = (int)(loopBytes[loopOffset]);
				do
				{
					long loopShifted = paramData << 8;
					byte[] loopCurrent = loopBytes;
					loopOffset = 1 + loopOffset;
					paramData = loopShifted + (int)(loopCurrent[loopOffset]);
				} while(!(loopOffset == loopLast));

				if(paramData == 0)
				{
					break;
				}
				_MF_PERFORM_802794_646(ref _MF_LCDATA);
			}
			// Read again because the loop can end on ua with the value still nonzero, and that
			// case must keep 2879.
			byte[] endSource = _MF_WKBLOCK;
			int endStart = 64632;
			byte[] endBytes = endSource;
			int endOffset = endStart;
			int endLast = endOffset + 7;
			long endValue = (int)(endBytes[endOffset]);
			do
			{
				long endShifted = endValue << 8;
				byte[] endCurrent = endBytes;
				endOffset = 1 + endOffset;
				endValue = endShifted + (int)(endCurrent[endOffset]);
			} while(!(endOffset == endLast));

			if(endValue != 0)
			{
				return;
			}
			Alphanumeric.CopyBlock(_MF_WKBLOCK,35296,_MF_LITBLOCK,324,2);
		}
		/// <summary>
		/// One pass of the loops in 107 and 106: 264, 119, 189 and 634 in that order.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_646(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WKBLOCK = _MF_WSBLOCK;
			_MF_PERFORM_802794_264(ref _MF_LCDATA);
			_MF_PERFORM_802794_119(ref _MF_LCDATA);
			_MF_PERFORM_802794_189(ref _MF_LCDATA);
			_MF_PERFORM_802794_634(ref _MF_LCDATA);
		}
		/// <summary>
		/// A zero byte at 64544 first sets the status to literal 328. A nonzero value at 64624 is
		/// reduced like 107 does for 64632, returning with status 324 once it reaches zero.
		/// Otherwise 30248 is copied into 64624, the time is stamped at 64640, then 225 and 76 run.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_106(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WKBLOCK = _MF_WSBLOCK;
			if(_MF_WKBLOCK[64544] == 0)
			{
				Alphanumeric.CopyBlock(_MF_WKBLOCK,35296,_MF_LITBLOCK,328,2);
			}
			_MF_PERFORM_802794_634(ref _MF_LCDATA);
			byte[] firstSource = _MF_WKBLOCK;
			byte[] firstBytes = firstSource;
			int firstOffset = 64624;
			int firstLast = firstOffset + 7;
			long firstValue = (int)(firstBytes[firstOffset]);
			do
			{
				long firstShifted = firstValue << 8;
				byte[] firstCurrent = firstBytes;
				firstOffset = 1 + firstOffset;
				firstValue = firstShifted + (int)(firstCurrent[firstOffset]);
			} while(!(firstOffset == firstLast));

			if(firstValue != 0)
			{
				Alphanumeric.CopyBlock(_MF_WKBLOCK,35296,_MF_LITBLOCK,2879,2);
				while(!(0 == ua))
				{
					byte[] loopBytes = _MF_WKBLOCK;
					int loopOffset = 64624;
					int loopLast = loopOffset + 7;
					long loopValue = (int)(loopBytes[loopOffset]);
					do
					{
						long loopShifted = loopValue << 8;
						byte[] loopCurrent = loopBytes;
						loopOffset = 1 + loopOffset;
						loopValue = loopShifted + (int)(loopCurrent[loopOffset]);
					} while(!(loopOffset == loopLast));

					if(loopValue == 0)
					{
						break;
					}
					_MF_PERFORM_802794_646(ref _MF_LCDATA);
				}
				byte[] restBytes = _MF_WKBLOCK;
				int restOffset = 64624;
				int restLast = restOffset + 7;
				long restValue = (int)(restBytes[restOffset]);
				do
				{
					long restShifted = restValue << 8;
					byte[] restCurrent = restBytes;
					restOffset = 1 + restOffset;
					restValue = restShifted + (int)(restCurrent[restOffset]);
				} while(!(restOffset == restLast));

				// If ua stops the loop first, the status stays 2879 and the stamping below still
				// runs.
				if(restValue == 0)
				{
					Alphanumeric.CopyBlock(_MF_WKBLOCK,35296,_MF_LITBLOCK,324,2);
					return;
				}
			}
			byte[] stampBytes = _MF_WKBLOCK;
			int stampOffset = 30248;
			int stampLast = stampOffset + 7;
			long stampValue = (int)(stampBytes[stampOffset]);
			do
			{
				long stampShifted = stampValue << 8;
				byte[] stampCurrent = stampBytes;
				stampOffset = 1 + stampOffset;
				stampValue = stampShifted + (int)(stampCurrent[stampOffset]);
			} while(!(stampOffset == stampLast));

			// An empty 30248 is rebuilt as byte 80 followed by rz, just set to 0, written
			// big-endian into 30249 to 30255.
			if(stampValue == 0)
			{
				rz = 0;
				_MF_WKBLOCK[30248] = 80;
				long counter = rz;
				byte[] counterSource = _MF_WKBLOCK;
				byte[] counterBytes = counterSource;
				int counterStart = 30249;
				int counterEnd = counterStart + 7;
				long paramData = counter;
				// Stores from the end backward, taking the low byte and then shifting right by 8,
				// so only the low 56 bits of rz fit.
				do
				{
					byte[] counterTarget = counterBytes;
					int counterIndex = --counterEnd;
					long counterPart = paramData;
					paramData = paramData >> 8;
					counterTarget[counterIndex] = (byte)(int)(counterPart);
				} while(!(counterEnd == counterStart));

			}
			System.Buffer.BlockCopy(_MF_WKBLOCK,30248,_MF_WKBLOCK,64624,8);
			// The Date.GetTime value goes into the 8-byte display field at 37280, is loaded back
			// as an unsigned 32-bit number, and is written big-endian into 64640 to 64647, so the
			// first four of those bytes are always zero.
			Display.Store32bitUAlpha((uint)Date.GetTime(),_MF_WKBLOCK,37280,8,8);
			byte[] timeSource = _MF_WKBLOCK;
			byte[] timeBytes = timeSource;
			int timeStart = 64640;
			int timeEnd = timeStart + 8;
			long timeValue = (uint)Display.Load32bitU(_MF_WKBLOCK,37280,8);
			do
			{
				byte[] timeTarget = timeBytes;
				int timeIndex = --timeEnd;
				long timePart = timeValue;
				timeValue = timeValue >> 8;
				timeTarget[timeIndex] = (byte)(int)(timePart);
			} while(!(timeEnd == timeStart));

			_MF_PERFORM_802794_225(ref _MF_LCDATA);
			_MF_PERFORM_802794_76(ref _MF_LCDATA);
		}
		/// <summary>
		/// Returns when byte 65078 is zero. Otherwise, after 52, it reads a two-byte big-endian
		/// value at aru+6 in art and uses it to move the count at 64704.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_105(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WKBLOCK = _MF_WSBLOCK;
			if(_MF_WKBLOCK[65078] == 0)
			{
				return;
			}
			_MF_PERFORM_802794_52(ref _MF_LCDATA);
			byte[] firstSource = _MF_LCDATA.art;
			byte[] firstBytes = firstSource;
			int firstOffset = _MF_LCDATA.aru + 6;
			int firstLast = firstOffset + 1;
			int paramData = (firstBytes[firstOffset]);
			do
			{
				int firstShifted = paramData << 8;
				byte[] firstCurrent = firstBytes;
				firstOffset = 1 + firstOffset;
				paramData = firstShifted + (firstCurrent[firstOffset]);
			} while(!(firstOffset == firstLast));

			// A value above 130 is kept as its excess in 35504: 137 gives 7, which lowers 64704 by
			// one, and 133 gives 3, which raises it by one. Otherwise 35504 takes the literal at
			// offset 0, and any result but 7 or 3 leaves the count as it is.
			if(paramData > 130)
			{
				byte[] secondSource = _MF_LCDATA.art;
				byte[] secondBytes = secondSource;
				int secondOffset = _MF_LCDATA.aru + 6;
				int secondLast = secondOffset + 1;
				int secondValue = (secondBytes[secondOffset]);
				do
				{
					int secondShifted = secondValue << 8;
					byte[] secondCurrent = secondBytes;
					secondOffset = 1 + secondOffset;
					secondValue = secondShifted + secondCurrent[secondOffset];
				} while(!(secondOffset == secondLast));

				Comp5.Store32bit(secondValue,_MF_WKBLOCK,35504);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WKBLOCK,35504,4)-130,_MF_WKBLOCK,35504);
			}
			else
			{
				Alphanumeric.CopyBlock(_MF_WKBLOCK,35504,_MF_LITBLOCK,0,4);
			}
			uint paramComp5;
			if((paramComp5 = Comp5.Load32bitU(_MF_WKBLOCK,35504,4)) == 7)
			{
				Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WKBLOCK,64704,8)-1,_MF_WKBLOCK,64704);
			}
			else
				if(paramComp5 == 3)
				{
					Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WKBLOCK,64704,8)+1,_MF_WKBLOCK,64704);
				}
		}
		/// <summary>
		/// Acts only when byte 64969 is 2: it runs 634 if bit value 4 of byte 37434 is set, and
		/// sets byte 64987 to 1 either way.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_104(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WKBLOCK = _MF_WSBLOCK;
			if(_MF_WKBLOCK[64969] == 2)
			{
				if((_MF_WKBLOCK[37434] & 4) != 0)
				{
					_MF_PERFORM_802794_634(ref _MF_LCDATA);
				}
				_MF_WKBLOCK[64987] = 1;
			}
		}
		/// <summary>
		/// Acts only when byte 64969 is 2 and byte 65078 is 1. After 64540 is cleared and 56 runs,
		/// a status equal to literal 366 is reset to 324 and followed by 955, vg = 1, 948 and 422.
		/// Any other status lowers 64704 by one.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_103(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WKBLOCK = _MF_WSBLOCK;
			if(_MF_WKBLOCK[64969] == 2  && _MF_WKBLOCK[65078] == 1 )
			{
				_MF_WKBLOCK[64540] = 0;
				_MF_PERFORM_802794_56(ref _MF_LCDATA);
				if(Alphanumeric.CompareAlphaToAlpha(_MF_WKBLOCK,35296,_MF_LITBLOCK,366,2) == 0)
				{
					Alphanumeric.CopyBlock(_MF_WKBLOCK,35296,_MF_LITBLOCK,324,2);
					_MF_PERFORM_802794_955(ref _MF_LCDATA);
					vg = 1;
					_MF_PERFORM_802794_948(ref _MF_LCDATA);
					_MF_PERFORM_802794_422(ref _MF_LCDATA);
				}
				else
				{
					Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WKBLOCK,64704,8)-1,_MF_WKBLOCK,64704);
				}
			}
		}
		/// <summary>
		/// Counts the 304 calls made before the position at 40288 reaches 65120, then splits that
		/// run at the share 35680 holds out of 10000. 35680 is then rescaled to the part left past
		/// the split. A zero count changes nothing further.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_350(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WKBLOCK = _MF_WSBLOCK;
			System.Buffer.BlockCopy(_MF_WKBLOCK,64920,_MF_WKBLOCK,40288,4);
			Alphanumeric.CopyBlock(_MF_WKBLOCK,35688,_MF_LITBLOCK,0,4);
			while(Comp5.Load32bitU(_MF_WKBLOCK,40288,4) < Comp5.Load32bitU(_MF_WKBLOCK,65120,4))
			{
				_MF_PERFORM_802794_304(ref _MF_LCDATA);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WKBLOCK,35688,4)+1,_MF_WKBLOCK,35688);
			}
			if(Comp5.Load32bitU(_MF_WKBLOCK,35688,4) != 0)
			{
				System.Buffer.BlockCopy(_MF_WKBLOCK,35688,_MF_WKBLOCK,35692,4);
				// Split point = count * 35680 / 10000, truncated, and pulled back by one when it
				// would equal the count: count 1 with 35680 = 10000 gives 0, never the last step.
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WKBLOCK,35688,4)*Comp5.Load32bitU(_MF_WKBLOCK,35680,4)),_MF_WKBLOCK,35688);
				Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WKBLOCK,35688,4)/10000)),_MF_WKBLOCK,35688);
				if(Comp5.Load32bitU(_MF_WKBLOCK,35688,4) == Comp5.Load32bitU(_MF_WKBLOCK,35692,4))
				{
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WKBLOCK,35688,4)-1,_MF_WKBLOCK,35688);
				}
				System.Buffer.BlockCopy(_MF_WKBLOCK,35688,_MF_WKBLOCK,35684,4);
				System.Buffer.BlockCopy(_MF_WKBLOCK,64920,_MF_WKBLOCK,40288,4);
				// Restarts from 64920 and calls 304 one time more than the split point, counting
				// 35684 down, unless 65120 is reached first.
				while(Comp5.Load32bitU(_MF_WKBLOCK,40288,4) < Comp5.Load32bitU(_MF_WKBLOCK,65120,4))
				{
					_MF_PERFORM_802794_304(ref _MF_LCDATA);
					if(Comp5.Load32bitU(_MF_WKBLOCK,35684,4) == 0)
					{
						break;
					}
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WKBLOCK,35684,4)-1,_MF_WKBLOCK,35684);
				}
				_MF_PERFORM_802794_305(ref _MF_LCDATA);
				// 35692 becomes 10000 / count, and 35684 becomes that times the split point. The
				// leftover (35680 - 35684) * 10000 / 35692 goes into 35680. Count 8 with 35680 =
				// 6000 gives split 4, step 1250, 35684 = 5000 and leftover 1000 * 10000 / 1250 =
				// 8000.
				Comp5.Store32bit(10000,_MF_WKBLOCK,35684);
				uint paramComp5;
				if((paramComp5 = Comp5.Load32bitU(_MF_WKBLOCK,35692,4)) != 0)
				{
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WKBLOCK,35684,4)/paramComp5),_MF_WKBLOCK,35684);
				}
				System.Buffer.BlockCopy(_MF_WKBLOCK,35684,_MF_WKBLOCK,35692,4);
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WKBLOCK,35684,4)*Comp5.Load32bitU(_MF_WKBLOCK,35688,4)),_MF_WKBLOCK,35684);
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WKBLOCK,35680,4)-Comp5.Load32bitU(_MF_WKBLOCK,35684,4)),_MF_WKBLOCK,35680);
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WKBLOCK,35680,4)*10000),_MF_WKBLOCK,35680);
				uint paramComp51;
				if((paramComp51 = Comp5.Load32bitU(_MF_WKBLOCK,35692,4)) != 0)
				{
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WKBLOCK,35680,4)/paramComp51),_MF_WKBLOCK,35680);
				}
			}
		}
		/// <summary>
		/// The byte at 37457 becomes a share out of 10000 (60 gives 6000), which 350 applies on
		/// each pass while the status byte stays 48. A zero at 65128 clears the status byte, runs
		/// 290 and ends the loop; otherwise vr goes to 40280 before 327.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_89(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WKBLOCK = _MF_WSBLOCK;
			Comp5.Store32bit((int)(_MF_WKBLOCK[37457]),_MF_WKBLOCK,35680);
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WKBLOCK,35680,4)*100),_MF_WKBLOCK,35680);
			_MF_PERFORM_802794_281(ref _MF_LCDATA);
			// 348 and the reset of uy run once, and only if the status byte is already 48.
			if(_MF_WKBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_348(ref _MF_LCDATA);
				uy = 0;
			}
			while(_MF_WKBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_349(ref _MF_LCDATA);
				_MF_PERFORM_802794_350(ref _MF_LCDATA);
				if(Comp5.Load32bitU(_MF_WKBLOCK,65128,4) == 0)
				{
					_MF_WKBLOCK[35296] = 0;
					_MF_PERFORM_802794_290(ref _MF_LCDATA);
					break;
				}
				Comp5.Store64bit((long)vr,_MF_WKBLOCK,40280);
				_MF_PERFORM_802794_327(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Walks the steps from 64920 to 65120. 35692 starts at -1, which reads back as
		/// uint.MaxValue, meaning no step is chosen yet. The first step that passes the checks
		/// after 347 and 305 records its zero-based index there.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_346(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WKBLOCK = _MF_WSBLOCK;
			System.Buffer.BlockCopy(_MF_WKBLOCK,64920,_MF_WKBLOCK,40288,4);
			Alphanumeric.CopyBlock(_MF_WKBLOCK,35688,_MF_LITBLOCK,0,4);
			Comp5.Store32bit(-1,_MF_WKBLOCK,35692);
			while(Comp5.Load32bitU(_MF_WKBLOCK,40288,4) < Comp5.Load32bitU(_MF_WKBLOCK,65120,4))
			{
				_MF_PERFORM_802794_304(ref _MF_LCDATA);
				if(Comp5.Load32bitU(_MF_WKBLOCK,35692,4) == uint.MaxValue)
				{
					_MF_PERFORM_802794_347(ref _MF_LCDATA);
					if(_MF_WKBLOCK[35296] != 2  || Comp5.Load32bitU(_MF_WKBLOCK,40288,4) >= Comp5.Load32bitU(_MF_WKBLOCK,65120,4) )
					{
						_MF_PERFORM_802794_305(ref _MF_LCDATA);
						if(Comp5.Load32bitU(_MF_WKBLOCK,65128,4) != 0  || Comp5.Load32bitU(_MF_WKBLOCK,40288,4) >= Comp5.Load32bitU(_MF_WKBLOCK,65120,4) ||vr == Comp5.Load64bitU(_MF_WKBLOCK,37296,8) )
						{
							System.Buffer.BlockCopy(_MF_WKBLOCK,35688,_MF_WKBLOCK,35692,4);
						}
					}
				}
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WKBLOCK,35688,4)+1,_MF_WKBLOCK,35688);
			}
			// A nonzero count adds index * 35680 / count to 35684 and divides 35680 by the count.
			// With index 3, count 10 and 35680 = 10000, 35684 gains 3000 and 35680 becomes 1000
			// for the next call.
			if(Comp5.Load32bitU(_MF_WKBLOCK,35688,4) != 0)
			{
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WKBLOCK,35692,4)*Comp5.Load32bitU(_MF_WKBLOCK,35680,4)),_MF_WKBLOCK,35692);
				uint paramComp5;
				if((paramComp5 = Comp5.Load32bitU(_MF_WKBLOCK,35688,4)) != 0)
				{
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WKBLOCK,35692,4)/paramComp5),_MF_WKBLOCK,35692);
				}
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WKBLOCK,35684,4)+Comp5.Load32bitU(_MF_WKBLOCK,35692,4)),_MF_WKBLOCK,35684);
				uint paramComp51;
				if((paramComp51 = Comp5.Load32bitU(_MF_WKBLOCK,35688,4)) != 0)
				{
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WKBLOCK,35680,4)/paramComp51),_MF_WKBLOCK,35680);
				}
			}
			// The status byte always leaves as 48, so in 88 only 327 or a zero at 65128 ends the
			// loop.
			_MF_WKBLOCK[35296] = 48;
		}
		/// <summary>
		/// The inverse of 89. 35684 starts from the 4-byte literal at offset 0 and 35680 from
		/// 10000, and each 346 pass adds its weighted share to 35684. The result is then rounded to
		/// hundreds and stored in the byte at 37457.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_88(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WKBLOCK = _MF_WSBLOCK;
			_MF_PERFORM_802794_337(ref _MF_LCDATA);
			// 281 also runs when the whole status equals literal 2879.
			if(_MF_WKBLOCK[35296] == 48  || Alphanumeric.CompareAlphaToAlpha(_MF_WKBLOCK,35296,_MF_LITBLOCK,2879,2) == 0)
			{
				_MF_PERFORM_802794_281(ref _MF_LCDATA);
			}
			if(_MF_WKBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_283(ref _MF_LCDATA);
				Alphanumeric.CopyBlock(_MF_WKBLOCK,35684,_MF_LITBLOCK,0,4);
				Comp5.Store32bit(10000,_MF_WKBLOCK,35680);
				System.Buffer.BlockCopy(_MF_WKBLOCK,40200,_MF_WKBLOCK,40280,8);
				uy = 0;
				do
				{
					_MF_PERFORM_802794_327(ref _MF_LCDATA);
					if(_MF_WKBLOCK[35296] != 48)
					{
						break;
					}
					_MF_PERFORM_802794_346(ref _MF_LCDATA);
					Comp5.Store64bit((long)vr,_MF_WKBLOCK,40280);
				} while(Comp5.Load32bitU(_MF_WKBLOCK,65128,4) != 0);
			}
			// Runs even when no pass was made: 6250 gives (6250 + 50) / 100 = 63, and only the low
			// byte is stored.
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WKBLOCK,35684,4)+50),_MF_WKBLOCK,35684);
			Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WKBLOCK,35684,4)/100)),_MF_WKBLOCK,35684);
			_MF_WKBLOCK[37457] = (byte)(Comp5.Load32bitU(_MF_WKBLOCK,35684,4));
		}
		/// <summary>
		/// Runs 82 for each 16-bit index at 37410, from literal 696 until it equals the value at
		/// 64900, while the status equals literal 324. The outer loop repeats this after each 322
		/// for as long as the status byte stays 48. Every exit except the early return copies 64704
		/// to 37304.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_87(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WKBLOCK = _MF_WSBLOCK;
			_MF_WKBLOCK[37091] = 0;
			_MF_PERFORM_802794_307(ref _MF_LCDATA);
			if(_MF_WKBLOCK[35296] != 48)
			{
				return;
			}
			while(true)
			{
				_MF_WKBLOCK[37040] = 0;
				_MF_PERFORM_802794_322(ref _MF_LCDATA);
				if(_MF_WKBLOCK[35296] != 48)
				{
					break;
				}
				Alphanumeric.CopyBlock(_MF_WKBLOCK,37410,_MF_LITBLOCK,696,2);
				while(Alphanumeric.CompareAlphaToAlpha(_MF_WKBLOCK,35296,_MF_LITBLOCK,324,2) == 0  && Comp5.Load32bitU(_MF_WKBLOCK,37410,2) != Comp5.Load32bitU(_MF_WKBLOCK,64900,4) )
				{
					_MF_PERFORM_802794_82(ref _MF_LCDATA);
					Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WKBLOCK,37410,2)+1),_MF_WKBLOCK,37410);
				}
				if(_MF_WKBLOCK[35296] != 48)
				{
					break;
				}
			}
			System.Buffer.BlockCopy(_MF_WKBLOCK,64704,_MF_WKBLOCK,37304,8);
		}
		/// <summary>
		/// After 36, the 64-bit value at 35432 is resolved into aqt/aqu, and that block takes
		/// literal 2590 at its start and the literal at offset 0 at +12 and +16. mF_tmpfilename
		/// gets the 260-byte buffer at 38252, and its result decides whether 390 runs.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_389(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WKBLOCK = _MF_WSBLOCK;
			Comp5.Store32bit(12308,_MF_WKBLOCK,35396);
			_MF_PERFORM_802794_36(ref _MF_LCDATA);
			Reference reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WKBLOCK,35432,8),0,this);
			_MF_LCDATA.aqt = reference.Bytes;
			_MF_LCDATA.aqu = reference.Index;
			Alphanumeric.CopyBlock(_MF_LCDATA.aqt,_MF_LCDATA.aqu,_MF_LITBLOCK,2590,8);
			Alphanumeric.CopyBlock(_MF_LCDATA.aqt,_MF_LCDATA.aqu+12,_MF_LITBLOCK,0,4);
			Alphanumeric.CopyBlock(_MF_LCDATA.aqt,_MF_LCDATA.aqu+16,_MF_LITBLOCK,0,4);
			int status = QuabeVex.COBOL.Runtime.FileNameAPI.mF_tmpfilename(new Reference(_MF_WKBLOCK,38252,260,-1744830464));
			// The int result is kept big-endian in 15464 to 15467, so it can be compared byte for
			// byte with 4-byte literals.
			byte[] statusBytes = _MF_WKBLOCK;
			int statusValue = status;
			statusBytes[15467] = (byte)statusValue;
			statusBytes[15466] = (byte)(statusValue = statusValue >> 8);
			statusBytes[15465] = (byte)(statusValue = statusValue >> 8);
			statusBytes[15464] = (byte)(statusValue >> 8);
			// Bytes 35754 to 35756 are set to 2, 0, 0 before 390, and the 4 bytes at 35460 then go
			// to +8 of the block.
			if(Alphanumeric.CompareAlphaToAlpha(_MF_WKBLOCK,15464,_MF_LITBLOCK,0,4) == 0)
			{
				_MF_WKBLOCK[35754] = 2;
				_MF_WKBLOCK[35755] = 0;
				_MF_WKBLOCK[35756] = 0;
				// 390 makes the handle it creates the current and the data file's (64816, 64820):
				// a work file's is neither, so both are kept.
				ulong handles = Comp5.Load64bitU(_MF_WKBLOCK,64816,8);
				_MF_PERFORM_802794_390(ref _MF_LCDATA);
				Comp5.Store64bit((long)handles,_MF_WKBLOCK,64816);
				System.Buffer.BlockCopy(_MF_WKBLOCK,35460,_MF_LCDATA.aqt,_MF_LCDATA.aqu+8,4);
			}
			// A result matching neither literal sets the status to 2903; a match with the literal
			// at 686 leaves the status and skips 390.
			if(Alphanumeric.CompareAlphaToAlpha(_MF_WKBLOCK,15464,_MF_LITBLOCK,0,4) != 0  && Alphanumeric.CompareAlphaToAlpha(_MF_WKBLOCK,15464,_MF_LITBLOCK,686,4) != 0 )
			{
				Alphanumeric.CopyBlock(_MF_WKBLOCK,35296,_MF_LITBLOCK,2903,2);
			}
		}
		/// <summary>
		/// Slot i keeps the 64-bit value from 35432 at 37000 + 8i and 256 bytes of the name buffer
		/// at 35832 + 256i; slot 3 lands at 37024 and 36600. Slot 1 is made only when byte 65074 is
		/// nonzero, so it can stay cleared while slots 2 and 3 are made. Slots 2 and 3 need the
		/// status byte to be 48.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_79(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WKBLOCK = _MF_WSBLOCK;
			// Clears 35832 up to 36995, covering the name slots and the 8 bytes at 36856 filled
			// next, and 37000 to 37031, so a slot that is not made reads as zeros.
			Alphanumeric.InitBlock(_MF_WKBLOCK,35832,0x0,1164);
			Alphanumeric.InitBlock(_MF_WKBLOCK,37000,0x0,32);
			System.Buffer.BlockCopy(_MF_WKBLOCK,64424,_MF_WKBLOCK,36856,8);
			_MF_PERFORM_802794_389(ref _MF_LCDATA);
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WKBLOCK,35432,8),_MF_WKBLOCK,37000);
			System.Buffer.BlockCopy(_MF_WKBLOCK,38252,_MF_WKBLOCK,35832,256);
			if(_MF_WKBLOCK[65074] != 0  && _MF_WKBLOCK[35296] == 48 )
			{
				_MF_PERFORM_802794_389(ref _MF_LCDATA);
				Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WKBLOCK,35432,8),_MF_WKBLOCK,37008);
				System.Buffer.BlockCopy(_MF_WKBLOCK,38252,_MF_WKBLOCK,36088,256);
			}
			if(_MF_WKBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_389(ref _MF_LCDATA);
				Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WKBLOCK,35432,8),_MF_WKBLOCK,37016);
				System.Buffer.BlockCopy(_MF_WKBLOCK,38252,_MF_WKBLOCK,36344,256);
			}
			if(_MF_WKBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_389(ref _MF_LCDATA);
				Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WKBLOCK,35432,8),_MF_WKBLOCK,37024);
				System.Buffer.BlockCopy(_MF_WKBLOCK,38252,_MF_WKBLOCK,36600,256);
				// The nodes the index reaches (slot 3) begin with the blocks of the keys'
				// descriptors, read as the open reads them (65008, each linking the next, vj:
				// 589); 84 and 576 add the nodes of each key's index as the check walks it.
				System.Buffer.BlockCopy(_MF_WKBLOCK,65008,_MF_WKBLOCK,35320,8);
				// 252 runs on each block first, and the block is read only if the status byte is
				// still 48 afterward; a zero address ends the chain.
				while(Comp5.Load64bitU(_MF_WKBLOCK,35320,8) != 0  && _MF_WKBLOCK[35296] == 48 )
				{
					_MF_PERFORM_802794_252(ref _MF_LCDATA);
					if(_MF_WKBLOCK[35296] == 48)
					{
						System.Buffer.BlockCopy(_MF_WKBLOCK,35320,_MF_WKBLOCK,35432,8);
						Comp5.Store32bit(3,_MF_WKBLOCK,35480);
						_MF_PERFORM_802794_384(ref _MF_LCDATA);
						Comp5.Store64bit((long)vj,_MF_WKBLOCK,35320);
					}
				}
				// So do the nodes the file keeps free: the blocks of its free chain (64736, header
				// +160, as 267 writes them and 478 takes them back), each linking the next (vj),
				// and the free nodes each holds from vk to its used end vl (64912 bytes each).
				System.Buffer.BlockCopy(_MF_WKBLOCK,64736,_MF_WKBLOCK,35320,8);
				while(Comp5.Load64bitU(_MF_WKBLOCK,35320,8) != 0  && _MF_WKBLOCK[35296] == 48 )
				{
					_MF_PERFORM_802794_252(ref _MF_LCDATA);
					if(_MF_WKBLOCK[35296] == 48)
					{
						System.Buffer.BlockCopy(_MF_WKBLOCK,35320,_MF_WKBLOCK,35432,8);
						Comp5.Store32bit(3,_MF_WKBLOCK,35480);
						_MF_PERFORM_802794_384(ref _MF_LCDATA);
						// Each node's bytes at aru + vk in art are copied to 35384 plus the offset
						// at 64916. Then 380 runs, and 205 runs only while byte 64979 is below 3.
						// The 8 bytes at 35368 become the address given to the next 384 call.
						for(; vk < vl; vk += Comp5.Load32bitU(_MF_WKBLOCK,64912,4))
						{
							System.Buffer.BlockCopy(_MF_LCDATA.art,_MF_LCDATA.aru+(int)vk,_MF_WKBLOCK,35384+(int)Comp5.Load32bitU(_MF_WKBLOCK,64916,4),(int)Comp5.Load32bitU(_MF_WKBLOCK,64912,4));
							_MF_PERFORM_802794_380(ref _MF_LCDATA);
							if(_MF_WKBLOCK[64979] < 3)
							{
								_MF_PERFORM_802794_205(ref _MF_LCDATA);
							}
							System.Buffer.BlockCopy(_MF_WKBLOCK,35368,_MF_WKBLOCK,35432,8);
							_MF_PERFORM_802794_384(ref _MF_LCDATA);
						}
						// vj is read only after the node loop, so the inner 384 calls come before
						// it.
						Comp5.Store64bit((long)vj,_MF_WKBLOCK,35320);
					}
				}
			}
		}
	}
}
