/*
 * Compares two key fields of a given type and length and writes the outcome as a 4-byte big-endian
 * integer at offset 15464 of the shared block _MF_WSBLOCK, which both xc and make_log_entry
 * return. xc copies its arguments into a _MF_LCTYPE_4 record, seeds the result from the literal at
 * offset 0 of _MF_LITBLOCK, then picks a compare routine from the bits of compareType. The
 * routines decide either from a leading or trailing byte, or by a byte-wise compare (_9 or _17), a
 * reverse byte walk (_10) or a floating-point compare (_8). _13 remaps the result when both keys
 * fall in the same flagged class. State passes through the instance fields wp, wr and ws and
 * through scratch bytes 65920–66004 of _MF_WSBLOCK, so calls on one instance must not overlap.
 */
using System;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
#pragma warning disable 162,168,219,626
	public partial class GARDELIO : IObjectControl
	{
		/// <summary>
		/// Puts entryArea's byte array and start index into locals.arf and locals.arg, sets the
		/// other reference and offset pairs to null and 0, and runs _MF_PERFORM_802794_1019 between
		/// ProgramEnter and ProgramExit. The return value comes from bytes 15464–15467 of
		/// _MF_WSBLOCK, the same result slot that xc fills.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable]
		public int make_log_entry(QuabeVex.COBOL.Program.Reference entryArea)
		{
			_MF_LCTYPE_3 locals = default(_MF_LCTYPE_3);
			RunUnitThread thread = default(RunUnitThread);
			Reference reference;
			try
			{
				// ProgramExit in the finally block receives this thread even if initialization or
				// the perform throws.
				thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_INITDAT_000C3FEA(ref locals);
				locals.apd = null;
				locals.ape = 0;
				locals.apf = null;
				locals.apg = 0;
				locals.aph = null;
				locals.api = 0;
				locals.apj = null;
				locals.apk = 0;
				locals.apl = null;
				locals.apm = 0;
				locals.apn = null;
				locals.apo = 0;
				locals.app = null;
				locals.apq = 0;
				locals.apr = null;
				locals.aps = 0;
				locals.apt = null;
				locals.apu = 0;
				locals.apv = null;
				locals.apw = 0;
				locals.apx = null;
				locals.apy = 0;
				locals.apz = null;
				locals.aqa = 0;
				locals.aqb = null;
				locals.aqc = 0;
				locals.aqd = null;
				locals.aqe = 0;
				locals.aqf = null;
				locals.aqg = 0;
				locals.aqh = null;
				locals.aqi = 0;
				locals.aqj = null;
				locals.aqk = 0;
				locals.aql = null;
				locals.aqm = 0;
				locals.aqn = null;
				locals.aqo = 0;
				locals.aqp = null;
				locals.aqq = 0;
				locals.aqr = null;
				locals.aqs = 0;
				locals.aqt = null;
				locals.aqu = 0;
				locals.aqv = null;
				locals.aqw = 0;
				locals.aqx = null;
				locals.aqy = 0;
				locals.aqz = null;
				locals.ara = 0;
				locals.arb = null;
				locals.arc = 0;
				locals.ard = null;
				locals.are = 0;
				// entryArea is the only argument; its array and start index are what the perform
				// sees.
				reference = entryArea;
				locals.arf = reference.Bytes;
				locals.arg = reference.Index;
				locals.arh = null;
				locals.ari = 0;
				locals.arj = null;
				locals.ark = 0;
				locals.arl = null;
				locals.arm = 0;
				locals.arn = null;
				locals.aro = 0;
				locals.arp = null;
				locals.arq = 0;
				locals._MF_LINK_FILEBUFFER = null;
				locals._MF_LNKO_FILEBUFFER = 0;
				locals.art = null;
				locals.aru = 0;
				locals.arv = null;
				locals.arw = 0;
				locals.arx = null;
				locals.ary = 0;
				_MF_PERFORM_802794_1019(ref locals);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(thread);
			}
			byte[] storage = _MF_WSBLOCK;
			// The first byte is cast to sbyte so the value is sign-extended: bytes 00 00 00 02
			// give 2, while FF FF FF FF give ((−256+255)·256+255)·256+255 = −1.
			return (((((((sbyte) storage[15464]) << 8) + storage[15465]) << 8) + storage[15466]) << 8) + storage[15467];
		}

		/// <summary>
		/// Masks the field staged at 65960, using 66004 as the scratch mask byte. The first byte
		/// keeps only its low nibble and the byte at offset asg − 1 keeps only its high nibble.
		/// With asg = 3 and bytes 0x12 0x34 0x5C the result is 0x02 0x34 0x50. With asg = 1 both
		/// masks hit the same byte and leave 0.
		/// </summary>
		private void _MF_PERFORM_1191114_18(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			storage[66004] = 15;
			byte[] target = storage;
			int offset = 65960;
			byte[] source = target;
			target[offset] = (byte) (source[offset] & storage[66004]);
			storage[66004] = 240;
			byte[] lastTarget = storage;
			int baseOffset = 65960;
			offset = (int) _MF_LCDATA.asg - 1;
			int lastOffset = baseOffset + offset;
			source = lastTarget;
			byte[] lastSource = source;
			int index = lastOffset;
			lastTarget[index] = (byte) (lastSource[index] & storage[66004]);
		}

		/// <summary>
		/// Stages each key at 65960 and masks it with _18, keeping the masked first key at 65920 so
		/// that _17 can compare the two masked copies over asg bytes.
		/// </summary>
		private void _MF_PERFORM_1191114_11(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			byte[] firstKey = _MF_LCDATA.asi;
			int firstBase = _MF_LCDATA.asj;
			int span = (int) _MF_LCDATA.ash + 1 - 1;
			int firstOffset = firstBase + span;
			byte[] target = storage;
			int targetOffset = 65960;
			span = (int) _MF_LCDATA.asg;
			System.Buffer.BlockCopy(firstKey, firstOffset, target, targetOffset, span);
			_MF_PERFORM_1191114_18(ref _MF_LCDATA);
			// The first copy has to move out before the second key is staged, because both use
			// 65960. A fixed 36 bytes are moved, so the copy holds the whole field only when asg
			// is at most 36.
			System.Buffer.BlockCopy(storage, 65960, storage, 65920, 36);
			byte[] secondKey = _MF_LCDATA.ask;
			int secondBase = _MF_LCDATA.asl;
			span = (int) _MF_LCDATA.ash + 1 - 1;
			int secondOffset = secondBase + span;
			byte[] secondTarget = storage;
			int secondTargetOffset = 65960;
			span = (int) _MF_LCDATA.asg;
			System.Buffer.BlockCopy(secondKey, secondOffset, secondTarget, secondTargetOffset, span);
			_MF_PERFORM_1191114_18(ref _MF_LCDATA);
			_MF_PERFORM_1191114_17(ref _MF_LCDATA);
		}

		/// <summary>
		/// Walks the field from its last byte back to its first, and the first differing byte
		/// decides. A smaller byte in the first key writes the literal at 686, a larger one the
		/// literal at 2635. If no byte differs, the result slot is left as it was. With ash = 0 and
		/// asg = 4, wp takes 4, 3, 2, 1 and the compared offsets are 3, 2, 1, 0.
		/// </summary>
		private void _MF_PERFORM_1191114_10(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			wp = _MF_LCDATA.ash;
			wp += _MF_LCDATA.asg;
			while (true)
			{
				if (wp == _MF_LCDATA.ash)
				{
					break;
				}
				if (_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp - 1)] != _MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp - 1)])
				{
					if (_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp - 1)] < _MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp - 1)])
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 686, 4);
					}
					else
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 2635, 4);
					}
					break;
				}
				wp--;
			}
		}

		/// <summary>
		/// Compares asg bytes from offset ash in both keys with CompareAlphaToAlpha. A positive
		/// comparison writes the literal at 686, a negative one the literal at 2635, and equality
		/// leaves the result slot untouched. Several other routines fall back to this one once
		/// their sign or class checks match.
		/// </summary>
		private void _MF_PERFORM_1191114_9(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			byte[] firstKey = _MF_LCDATA.asi;
			int firstBase = _MF_LCDATA.asj;
			int firstPosition = (int) _MF_LCDATA.ash + 1 - 1;
			int length = (int) _MF_LCDATA.asg;
			int firstOffset = firstBase + firstPosition;
			byte[] secondKey = _MF_LCDATA.ask;
			int secondBase = _MF_LCDATA.asl;
			int secondPosition = (int) _MF_LCDATA.ash + 1 - 1;
			if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(firstKey, firstOffset, secondKey, secondBase + secondPosition, length) != 0)
			{
				byte[] firstKeyAgain = _MF_LCDATA.asi;
				int firstBaseAgain = _MF_LCDATA.asj;
				firstPosition = (int) _MF_LCDATA.ash + 1 - 1;
				length = (int) _MF_LCDATA.asg;
				int firstOffsetAgain = firstBaseAgain + firstPosition;
				byte[] secondKeyAgain = _MF_LCDATA.ask;
				int secondBaseAgain = _MF_LCDATA.asl;
				secondPosition = (int) _MF_LCDATA.ash + 1 - 1;
				if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(firstKeyAgain, firstOffsetAgain, secondKeyAgain, secondBaseAgain + secondPosition, length) > 0)
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 686, 4);
				}
				else
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 2635, 4);
				}
			}
		}

		/// <summary>
		/// Copies both fields to 65920 and 65960. It compares them through LoadSingle when asg is 4
		/// and through LoadDouble otherwise. Here the first value being below the second writes the
		/// literal at 686, any other unequal pair writes the literal at 2635, and equal values
		/// leave the result alone.
		/// </summary>
		private void _MF_PERFORM_1191114_8(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			byte[] firstKey = _MF_LCDATA.asi;
			int firstBase = _MF_LCDATA.asj;
			int position = (int) _MF_LCDATA.ash + 1 - 1;
			int sourceOffset = firstBase + position;
			byte[] target = storage;
			int targetOffset = 65920;
			int length = (int) _MF_LCDATA.asg;
			System.Buffer.BlockCopy(firstKey, sourceOffset, target, targetOffset, length);
			byte[] secondKey = _MF_LCDATA.ask;
			int secondBase = _MF_LCDATA.asl;
			position = (int) _MF_LCDATA.ash + 1 - 1;
			sourceOffset = secondBase + position;
			target = storage;
			targetOffset = 65960;
			length = (int) _MF_LCDATA.asg;
			System.Buffer.BlockCopy(secondKey, sourceOffset, target, targetOffset, length);
			if (_MF_LCDATA.asg == 4u)
			{
				if (QuabeVex.COBOL.Program.BigDecimal.LoadSingle(storage, 65920) != QuabeVex.COBOL.Program.BigDecimal.LoadSingle(storage, 65960))
				{
					if (!(QuabeVex.COBOL.Program.BigDecimal.LoadSingle(storage, 65920) >= QuabeVex.COBOL.Program.BigDecimal.LoadSingle(storage,
						65960)))
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 686, 4);
					}
					else
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 2635, 4);
					}
				}
			}
			else
			{
				if (QuabeVex.COBOL.Program.BigDecimal.LoadDouble(storage, 65920) != QuabeVex.COBOL.Program.BigDecimal.LoadDouble(storage,
					65960))
				{
					if (!(QuabeVex.COBOL.Program.BigDecimal.LoadDouble(storage, 65920) >= QuabeVex.COBOL.Program.BigDecimal.LoadDouble(storage,
						65960)))
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 686, 4);
					}
					else
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 2635, 4);
					}
				}
			}
		}

		/// <summary>
		/// Scans the field staged at 65960 from its last byte backward, copying each byte into
		/// 66003. At the first byte outside 48–57 and 240–249, it fills that byte and every byte to
		/// its left with 48 and stops. With asg = 4 and bytes 32 45 49 50, the scan passes 50 and
		/// 49, stops at 45, and leaves 48 48 49 50, with 45 in 66003. If all bytes are in range,
		/// 66003 ends holding the field's first byte.
		/// </summary>
		private void _MF_PERFORM_1191114_16(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			wp = _MF_LCDATA.asg;
			while (true)
			{
				if (wp == 0u)
				{
					break;
				}
				byte[] target = storage;
				int targetOffset = 66003;
				byte[] source = storage;
				int sourceBase = 65960;
				int position = (int) wp - 1;
				target[targetOffset] = source[sourceBase + position];
				if (storage[66003] < 48 || storage[66003] > 57)
				{
					if (storage[66003] < 240 || storage[66003] > 249)
					{
						byte[] fillTarget = storage;
						int fillOffset = 65960;
						position = (int) wp;
						QuabeVex.COBOL.Program.Alphanumeric.InitBlock(fillTarget, fillOffset, 48, position);
						break;
					}
				}
				// Adding uint.MaxValue wraps around and so decrements wp by one.
				wp += uint.MaxValue;
			}
		}

		/// <summary>
		/// Compares the two staged copies, the first at 65920 and the second at 65960, over asg
		/// bytes. A positive result writes the literal at 686, a negative one the literal at 2635.
		/// Both copies must be staged before the call.
		/// </summary>
		private void _MF_PERFORM_1191114_17(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			byte[] first = storage;
			int firstOffset = 65920;
			int length = (int) _MF_LCDATA.asg;
			if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(first, firstOffset, storage, 65960, length) != 0)
			{
				byte[] firstAgain = storage;
				int firstOffsetAgain = 65920;
				length = (int) _MF_LCDATA.asg;
				if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(firstAgain, firstOffsetAgain, storage, 65960, length) > 0)
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 686, 4);
				}
				else
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 2635, 4);
				}
			}
		}

		/// <summary>
		/// Cleans each key with _16 before comparing. The first key is staged and cleaned at 65960,
		/// then moved to 65920 with its stop byte kept in 66002. The second key is then staged and
		/// cleaned, leaving its stop byte in 66003. The two stop bytes pick the outcome as in _15,
		/// with _17 comparing the cleaned copies.
		/// </summary>
		private void _MF_PERFORM_1191114_7(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			byte[] firstKey = _MF_LCDATA.asi;
			int firstBase = _MF_LCDATA.asj;
			int position = (int) _MF_LCDATA.ash + 1 - 1;
			int sourceOffset = firstBase + position;
			byte[] target = storage;
			int targetOffset = 65960;
			int length = (int) _MF_LCDATA.asg;
			System.Buffer.BlockCopy(firstKey, sourceOffset, target, targetOffset, length);
			_MF_PERFORM_1191114_16(ref _MF_LCDATA);
			System.Buffer.BlockCopy(storage, 65960, storage, 65920, 36);
			// The second _16 call overwrites 66003, so the first key's stop byte must be saved
			// first.
			storage[66002] = storage[66003];
			byte[] secondKey = _MF_LCDATA.ask;
			int secondBase = _MF_LCDATA.asl;
			position = (int) _MF_LCDATA.ash + 1 - 1;
			sourceOffset = secondBase + position;
			target = storage;
			targetOffset = 65960;
			length = (int) _MF_LCDATA.asg;
			System.Buffer.BlockCopy(secondKey, sourceOffset, target, targetOffset, length);
			_MF_PERFORM_1191114_16(ref _MF_LCDATA);
			if (storage[66002] == 45 || storage[66002] == 96)
			{
				if (storage[66003] == 45 || storage[66003] == 96)
				{
					_MF_PERFORM_1191114_17(ref _MF_LCDATA);
					_MF_PERFORM_1191114_13(ref _MF_LCDATA);
				}
				else
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 686, 4);
				}
			}
			else
			{
				if (storage[66003] == 45 || storage[66003] == 96)
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 2635, 4);
				}
				else
				{
					_MF_PERFORM_1191114_17(ref _MF_LCDATA);
				}
			}
		}

		/// <summary>
		/// Uses the byte at offset ash of each key, the field's first byte, as the class bytes for
		/// _15.
		/// </summary>
		private void _MF_PERFORM_1191114_6(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			storage[66002] = _MF_LCDATA.asi[_MF_LCDATA.asj + ((int) _MF_LCDATA.ash + 1 - 1)];
			storage[66003] = _MF_LCDATA.ask[_MF_LCDATA.asl + ((int) _MF_LCDATA.ash + 1 - 1)];
			_MF_PERFORM_1191114_15(ref _MF_LCDATA);
		}

		/// <summary>
		/// Points wp at the field's first byte so that _14 works on it.
		/// </summary>
		private void _MF_PERFORM_1191114_5(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			wp = _MF_LCDATA.ash;
			_MF_PERFORM_1191114_14(ref _MF_LCDATA);
		}

		/// <summary>
		/// A class byte of 45 or 96 marks its key as flagged. A flagged first key against an
		/// unflagged second writes the literal at 686, and the reverse writes the literal at 2635.
		/// When both or neither are flagged, _9 decides, and _13 remaps the result when both are
		/// flagged.
		/// </summary>
		private void _MF_PERFORM_1191114_15(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			if (storage[66002] == 45 || storage[66002] == 96)
			{
				if (storage[66003] == 45 || storage[66003] == 96)
				{
					_MF_PERFORM_1191114_9(ref _MF_LCDATA);
					_MF_PERFORM_1191114_13(ref _MF_LCDATA);
				}
				else
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 686, 4);
				}
			}
			else
			{
				if (storage[66003] == 45 || storage[66003] == 96)
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 2635, 4);
				}
				else
				{
					_MF_PERFORM_1191114_9(ref _MF_LCDATA);
				}
			}
		}

		/// <summary>
		/// Uses the field's last byte, read by _12, as the class bytes for _15.
		/// </summary>
		private void _MF_PERFORM_1191114_4(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			_MF_PERFORM_1191114_12(ref _MF_LCDATA);
			_MF_PERFORM_1191114_15(ref _MF_LCDATA);
		}

		/// <summary>
		/// Rewrites the byte at offset wp of each key in place, runs the compare on the rewritten
		/// keys, then restores the original bytes from 66002 and 66003. On a normal return the
		/// caller's buffers come back unchanged.
		/// </summary>
		private void _MF_PERFORM_1191114_14(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			storage[66002] = _MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp + 1 - 1)];
			storage[66003] = _MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp + 1 - 1)];
			// Bytes 123 and 125 become 48. Bytes above 73 drop by 25 and bytes 65–73 drop by 16,
			// so 74 and 65 both become 49. Bytes at or below 64 are kept.
			switch (storage[66002])
			{
			case 123:
			case 125:
				_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp + 1 - 1)] = 48;
				break;

			default:
				if (storage[66002] > 73)
				{
					_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp + 1 - 1)] -= 25;
				}
				else
				{
					if (storage[66002] > 64)
					{
						_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp + 1 - 1)] -= 16;
					}
				}
				break;
			}
			switch (storage[66003])
			{
			case 123:
			case 125:
				_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp + 1 - 1)] = 48;
				break;

			default:
				if (storage[66003] > 73)
				{
					_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp + 1 - 1)] -= 25;
				}
				else
				{
					if (storage[66003] > 64)
					{
						_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp + 1 - 1)] -= 16;
					}
				}
				break;
			}
			// The table at 66008 is indexed by the original bytes saved in 66002 and 66003, not by
			// the rewritten ones. A flag of 1 on only one side decides the result without any byte
			// compare.
			if (storage[66008 + (storage[66002] + 1 - 1)] == 1)
			{
				if (storage[66008 + (storage[66003] + 1 - 1)] == 1)
				{
					// When both bytes are flagged, a rewritten byte above 160 keeps its low nibble
					// and gets high nibble 208, so 0xF3 becomes 0xD3. When neither is flagged, it
					// gets high nibble 240 instead.
					if (_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp + 1 - 1)] > 160)
					{
						_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp + 1 - 1)] = (byte) (_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp + 1 - 1)] &
							15u | 208u);
					}
					if (_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp + 1 - 1)] > 160)
					{
						_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp + 1 - 1)] = (byte) (_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp + 1 - 1)] &
							15u | 208u);
					}
					_MF_PERFORM_1191114_9(ref _MF_LCDATA);
					_MF_PERFORM_1191114_13(ref _MF_LCDATA);
				}
				else
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 686, 4);
				}
			}
			else
			{
				if (storage[66008 + (storage[66003] + 1 - 1)] == 1)
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 2635, 4);
				}
				else
				{
					if (_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp + 1 - 1)] > 160)
					{
						_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp + 1 - 1)] = (byte) (_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp + 1 - 1)] |
							240u);
					}
					if (_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp + 1 - 1)] > 160)
					{
						_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp + 1 - 1)] = (byte) (_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp + 1 - 1)] |
							240u);
					}
					_MF_PERFORM_1191114_9(ref _MF_LCDATA);
				}
			}
			// The restore has to come after the compare, because _9 reads the rewritten keys.
			_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp + 1 - 1)] = storage[66002];
			_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp + 1 - 1)] = storage[66003];
		}

		/// <summary>
		/// Points wp at the field's last byte, offset ash + asg − 1. For example, ash = 2 and asg =
		/// 5 give wp = 6.
		/// </summary>
		private void _MF_PERFORM_1191114_3(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			wp = _MF_LCDATA.ash;
			wp += _MF_LCDATA.asg;
			wp--;
			_MF_PERFORM_1191114_14(ref _MF_LCDATA);
		}

		/// <summary>
		/// Splits on the high bit (128) of each key's last byte. Clear on the first key and set on
		/// the second writes the literal at 2635, and the opposite writes the literal at 686.
		/// Matching bits fall through to _10's reverse byte walk.
		/// </summary>
		private void _MF_PERFORM_1191114_2(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			_MF_PERFORM_1191114_12(ref _MF_LCDATA);
			if (storage[66002] < 128)
			{
				if (storage[66003] < 128)
				{
					_MF_PERFORM_1191114_10(ref _MF_LCDATA);
				}
				else
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 2635, 4);
				}
			}
			else
			{
				if (storage[66003] < 128)
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 686, 4);
				}
				else
				{
					_MF_PERFORM_1191114_10(ref _MF_LCDATA);
				}
			}
		}

		/// <summary>
		/// Reads the result slot as a big-endian int, replaces 1 with the literal at 2635 and 2
		/// with the literal at 686, and leaves any other value as it is. Callers run it after a
		/// compare in which both keys are in the same flagged class.
		/// </summary>
		private void _MF_PERFORM_1191114_13(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			switch ((((((((sbyte) storage[15464]) << 8) + storage[15465]) << 8) + storage[15466]) << 8) + storage[15467])
			{
			case 1:
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 2635, 4);
				break;

			case 2:
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 686, 4);
				break;
			}
		}

		/// <summary>
		/// Sets wp to ash + asg and copies the byte at index wp − 1, the field's last byte, of each
		/// key into 66002 and 66003. _1 keeps using this wp after the call returns.
		/// </summary>
		private void _MF_PERFORM_1191114_12(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			wp = _MF_LCDATA.ash;
			wp += _MF_LCDATA.asg;
			storage[66002] = _MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp - 1)];
			storage[66003] = _MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp - 1)];
		}

		/// <summary>
		/// Normalizes the low nibble of each key's last byte to 12 or 13 before comparing, and
		/// restores the original bytes afterwards. A nibble of 15 becomes 12, any other odd nibble
		/// 13 and an even nibble 12, so 0x1D gives 13 and both 0x2F and 0x3C give 12. Two 13s go to
		/// _9 and then _13. A lone 13 on the first key writes the literal at 686, and on the second
		/// key the literal at 2635.
		/// </summary>
		private void _MF_PERFORM_1191114_1(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			_MF_PERFORM_1191114_12(ref _MF_LCDATA);
			// wr and ws hold the original bytes because 66002 and 66003 are reused below for the
			// nibbles.
			wr = storage[66002];
			ws = storage[66003];
			storage[66004] = 15;
			byte[] firstTarget = storage;
			int firstOffset = 66002;
			byte[] source = firstTarget;
			firstTarget[firstOffset] = (byte) (source[firstOffset] & storage[66004]);
			byte[] secondTarget = storage;
			int secondOffset = 66003;
			source = secondTarget;
			secondTarget[secondOffset] = (byte) (source[secondOffset] & storage[66004]);
			if (storage[66002] == 15)
			{
				storage[66002] = 12;
			}
			else
			{
				storage[66004] = 1;
				byte[] firstSignTarget = storage;
				int firstSignOffset = 66002;
				source = firstSignTarget;
				firstSignTarget[firstSignOffset] = (byte) (source[firstSignOffset] & storage[66004]);
				if (storage[66002] == 1)
				{
					storage[66002] = 13;
				}
				else
				{
					storage[66002] = 12;
				}
			}
			// Keeps the key byte's high nibble and replaces its low nibble, so _9 compares the
			// normalized byte.
			_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp - 1)] = (byte) (240u & _MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp - 1)]);
			_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp - 1)] = (byte) (storage[66002] | _MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp - 1)]);
			if (storage[66003] == 15)
			{
				storage[66003] = 12;
			}
			else
			{
				storage[66004] = 1;
				byte[] secondSignTarget = storage;
				int secondSignOffset = 66003;
				source = secondSignTarget;
				secondSignTarget[secondSignOffset] = (byte) (source[secondSignOffset] & storage[66004]);
				if (storage[66003] == 1)
				{
					storage[66003] = 13;
				}
				else
				{
					storage[66003] = 12;
				}
			}
			_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp - 1)] = (byte) (240u & _MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp - 1)]);
			_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp - 1)] = (byte) (storage[66003] | _MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp - 1)]);
			if (storage[66002] == 13)
			{
				if (storage[66003] == 13)
				{
					_MF_PERFORM_1191114_9(ref _MF_LCDATA);
					_MF_PERFORM_1191114_13(ref _MF_LCDATA);
				}
				else
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 686, 4);
				}
			}
			else
			{
				if (storage[66003] == 13)
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 2635, 4);
				}
				else
				{
					_MF_PERFORM_1191114_9(ref _MF_LCDATA);
				}
			}
			// The restore must stay last, after _9 and _13 have worked on the rewritten bytes.
			_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) wp - 1)] = wr;
			_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) wp - 1)] = ws;
		}

		/// <summary>
		/// Applies the same high-bit split as _2 to each key's first byte, with _9 deciding when
		/// the bits match.
		/// </summary>
		private void _MF_PERFORM_1191114_0(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] storage = _MF_WSBLOCK;
			if (_MF_LCDATA.asi[_MF_LCDATA.asj + ((int) _MF_LCDATA.ash + 1 - 1)] < 128)
			{
				if (_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) _MF_LCDATA.ash + 1 - 1)] < 128)
				{
					_MF_PERFORM_1191114_9(ref _MF_LCDATA);
				}
				else
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 2635, 4);
				}
			}
			else
			{
				if (_MF_LCDATA.ask[_MF_LCDATA.asl + ((int) _MF_LCDATA.ash + 1 - 1)] < 128)
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 686, 4);
				}
				else
				{
					_MF_PERFORM_1191114_9(ref _MF_LCDATA);
				}
			}
		}

		/// <summary>
		/// Without bit 128 in compareType, _9 runs. With bits 128 and 64, the remainder picks the
		/// routine: 0–4, 32, 33, 35 and 36 each have a path and any other value uses _9. With 128
		/// but not 64, only 35 and 40 are special. For example, 128 + 64 + 33 = 225 runs _1, and
		/// 128 + 40 = 168 runs _11.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable]
		private int xc(ref byte compareType, ref uint keyLength, ref uint keyOffset, Reference firstKey, Reference secondKey)
		{
			_MF_LCTYPE_4 compareData = default(_MF_LCTYPE_4);
			RunUnitThread thread = default(RunUnitThread);
			Reference reference;
			byte[] storage;
			byte keyType;
			try
			{
				thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_INITDAT_00122CCA(ref compareData);
				reference = firstKey;
				compareData.asi = reference.Bytes;
				compareData.asj = reference.Index;
				reference = secondKey;
				compareData.ask = reference.Bytes;
				compareData.asl = reference.Index;
				compareData.asf = compareType;
				compareData.asg = keyLength;
				compareData.ash = keyOffset;
				storage = _MF_WSBLOCK;
				wq = compareData.asf;
				// Seeding the result slot means a routine that finds the keys equal returns this
				// literal unchanged.
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 15464, _MF_LITBLOCK, 0, 4);
				if (wq >= 128)
				{
					wq = (byte) (wq - 128u);
					if (wq >= 64)
					{
						wq = (byte) (wq - 64u);
						keyType = wq;
						if (keyType == 32)
						{
							_MF_PERFORM_1191114_0(ref compareData);
						}
						else if (keyType == 33)
						{
							_MF_PERFORM_1191114_1(ref compareData);
						}
						else if (keyType == 35)
						{
							// Stores 1 as a 16-bit value at 66000 and branches on its first byte,
							// so this path depends on the byte order Store16bit writes. The byte
							// stays in _MF_WSBLOCK after the call.
							QuabeVex.COBOL.Program.Comp5.Store16bit(1, storage, 66000);
							if (storage[66000] == 0)
							{
								_MF_PERFORM_1191114_0(ref compareData);
							}
							else
							{
								_MF_PERFORM_1191114_2(ref compareData);
							}
						}
						else if (keyType == 0)
						{
							_MF_PERFORM_1191114_3(ref compareData);
						}
						else if (keyType == 1)
						{
							_MF_PERFORM_1191114_4(ref compareData);
						}
						else if (keyType == 2)
						{
							_MF_PERFORM_1191114_5(ref compareData);
						}
						else if (keyType == 3)
						{
							_MF_PERFORM_1191114_6(ref compareData);
						}
						else if (keyType == 4)
						{
							_MF_PERFORM_1191114_7(ref compareData);
						}
						else if (keyType == 36)
						{
							_MF_PERFORM_1191114_8(ref compareData);
						}
						else
						{
							_MF_PERFORM_1191114_9(ref compareData);
						}
					}
					else
					{
						keyType = wq;
						if (keyType == 35)
						{
							// This branch does not write 66000, so it reads whatever is already
							// there.
							if (storage[66000] == 0)
							{
								_MF_PERFORM_1191114_9(ref compareData);
							}
							else
							{
								_MF_PERFORM_1191114_10(ref compareData);
							}
						}
						else
						{
							if (keyType == 40)
							{
								_MF_PERFORM_1191114_11(ref compareData);
							}
							else
							{
								_MF_PERFORM_1191114_9(ref compareData);
							}
						}
					}
				}
				else
				{
					_MF_PERFORM_1191114_9(ref compareData);
				}
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(thread);
			}
			// The ref parameters are written back from compareData after ProgramExit, and no
			// routine here changes asf, asg or ash.
			compareType = compareData.asf;
			keyLength = compareData.asg;
			keyOffset = compareData.ash;
			byte[] result = _MF_WSBLOCK;
			// Decodes the result the same way as make_log_entry.
			return (((((((sbyte) result[15464]) << 8) + result[15465]) << 8) + result[15466]) << 8) + result[15467];
		}
	}
#pragma warning restore 162,168,219,626
}
