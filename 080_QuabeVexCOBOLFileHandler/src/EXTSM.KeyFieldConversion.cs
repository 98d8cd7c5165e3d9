/*
 * Moves record bytes and key fields between working storage (_MF_WSBLOCK) and the buffers reached
 * through _MF_LCDATA, and every method passes its values through fixed offsets in that one shared
 * byte array. _MF_PERFORM_346_60 reserves a slot in the acy output at the cursor held at 5340. It
 * then appends the record body, either segment by segment (_157 driving _144) or through a call to
 * abn (_158), and fills the slot from working storage at 65880. The other methods build an encoded
 * key area starting at 65893, with its write cursor at 696: _138 and _139 turn the field at offset
 * 41008, length 41012, into fill runs or copied bytes, the chain _141/_133/_134/_135/_137 turns
 * nibbles into a two-byte number, and _132 inverts a range already written. The offsets at 41008,
 * 41012 and 712 and the cursors at 696 and 5340 are never initialised here, so callers must set
 * them first.
 */
using System;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class EXTSM : global::QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Appends the record body through a call to abn on the lazily loaded EXTSM instance, then
		/// records the length it produced. The 32-bit value at 13800 goes in as a 16-bit count at
		/// 13984, and 13986 starts at -1, which reads back as 65535 unsigned. abn receives both by
		/// reference along with a 1-byte reference into acy at the output cursor 5340. Afterwards
		/// the cursor advances by the count left at 13986, that count also replaces 13800, and its
		/// four bytes go into the key area.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_158(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Local alias of the shared working storage; every offset below indexes this array.
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			// Cleared so the byte passed to abn by reference starts at zero.
			mF_WSBLOCK[13988] = 0;
			byte[] array = mF_WSBLOCK;
			int offset = 13984;
			// Only the low 16 bits of the 32-bit count at 13800 survive the cast, so a count of
			// 70000 would arrive as 4464.
			global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 13800, 4), array, offset);
			array = mF_WSBLOCK;
			offset = 13986;
			global::QuabeVex.COBOL.Program.Comp5.Store16bit(-1, array, offset);
			// Reuses the instance cached in _MF_CIPTR_17 and calls Control.Load only while that
			// cache is null; the cast below throws if the loaded object is not an EXTSM.
			global::QuabeVex.COBOL.Program.IObjectControl iObjectControl = _MF_CIPTR_17;
			if (iObjectControl == null)
			{
				_MF_CIPTR_17 = global::QuabeVex.COBOL.Program.Control.Load(typeof(EXTSM).TypeHandle, this);
				iObjectControl = _MF_CIPTR_17;
			}
			EXTSM eXTSM = (EXTSM)iObjectControl;
			global::QuabeVex.COBOL.Program.Reference fileStatusRef = new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.adc, _MF_LCDATA.ade, 8000, -1744830464);
			ushort fileStatusDependsOnValue = (ushort)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 13984, 2);
			byte[] bytes = _MF_LCDATA.acy;
			int byteOfs = _MF_LCDATA.acz;
			// The +1 - 1 leaves the cursor value as is, so the one-byte record reference starts
			// exactly at the next free byte of acy.
			int offset2 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 5340, 4) + 1 - 1;
			global::QuabeVex.COBOL.Program.Reference recordRef = new global::QuabeVex.COBOL.Program.Reference(bytes, byteOfs + offset2, 1, -1744830464);
			ushort recordSizeDependsOnValue = (ushort)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 13986, 2);
			// abn may change both counts and the byte at 13988 because they go by reference; its
			// int result is kept separately.
			int num = eXTSM.abn(fileStatusRef, ref fileStatusDependsOnValue, recordRef, ref recordSizeDependsOnValue, ref mF_WSBLOCK[13988]);
			array = mF_WSBLOCK;
			// Stores the result as four bytes, most significant first, at 284920 through 284923,
			// filling from the last byte backwards; 0x01020304 yields 01 02 03 04.
			offset = 284923;
			int num2 = num;
			array[offset] = (byte)num2;
			array[offset - 1] = (byte)(num2 >>= 8);
			array[offset - 2] = (byte)(num2 >>= 8);
			array[offset - 3] = (byte)(num2 >> 8);
			// Writes the counts back so that the cursor advance below reads what abn left rather
			// than the -1 placeholder.
			global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)fileStatusDependsOnValue, mF_WSBLOCK, 13984);
			global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)recordSizeDependsOnValue, mF_WSBLOCK, 13986);
			// Example: a cursor of 100 and a returned count of 40 give a new cursor of 140, and 40
			// then also replaces 13800.
			global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 5340, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 13986, 2)), mF_WSBLOCK, 5340);
			global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 13986, 2), mF_WSBLOCK, 13800);
			byte[] sourceArray = mF_WSBLOCK;
			int sourceIndex = 13800;
			byte[] destinationArray = mF_WSBLOCK;
			int offset3 = 65893;
			// The four raw bytes of 13800 land at 65893 plus the offset at 5368, inside the block
			// that _60 later copies out from 65880.
			int offset4 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 5368, 4) + 1 - 1;
			Buffer.BlockCopy(sourceArray, sourceIndex, destinationArray, offset3 + offset4, 4);
		}

		/// <summary>
		/// Fetches the offset (into 700) and the length (into 704) of segment number 692 from the
		/// tables aap and aaq, indexed from zero. When byte 1053 is nonzero, the length is cut to
		/// what remains before the limit at 13800. When that cut happens, the index jumps to the
		/// segment count at 5480, so the loop in _157 ends after copying this segment.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_144(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)aap[(int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 692, 4) + 1 - 1], mF_WSBLOCK, 700);
			global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)aaq[(int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 692, 4) + 1 - 1], mF_WSBLOCK, 704);
			if (mF_WSBLOCK[1053] != 0)
			{
				// Remainder is the limit minus the segment start, so a limit of 14 and a start of
				// 10 leave 4; when the start is at or past the limit, the literal at _MF_LITBLOCK
				// 0 is used instead.
				if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 700, 4) < global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 13800, 4))
				{
					byte[] sourceArray = mF_WSBLOCK;
					int sourceIndex = 13800;
					byte[] destinationArray = mF_WSBLOCK;
					int destinationIndex = 708;
					Buffer.BlockCopy(sourceArray, sourceIndex, destinationArray, destinationIndex, 4);
					byte[] array = mF_WSBLOCK;
					int offset = 708;
					global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array, 708, 4) - global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array, 700, 4)), array, offset);
				}
				else
				{
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(mF_WSBLOCK, 708, _MF_LITBLOCK, 0, 4);
				}
				// Only a shorter remainder trims the segment. With a length of 8 and a remainder
				// of 4 the copy becomes 4 bytes, and setting 692 to 5480 lets _157's increment
				// push it past the count so its while test fails.
				if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 708, 4) < global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 704, 4))
				{
					Buffer.BlockCopy(mF_WSBLOCK, 708, mF_WSBLOCK, 704, 4);
					Buffer.BlockCopy(mF_WSBLOCK, 5480, mF_WSBLOCK, 692, 4);
				}
			}
		}

		/// <summary>
		/// Gathers the segments described by _144 from adc into acy, copying each to the output
		/// cursor at 5340 and advancing the cursor by its length, so segments land back to back
		/// wherever they sat in the source. The index at 692 starts from the literal at
		/// _MF_LITBLOCK 0, and the loop runs while it is below the count at 5480; a count not above
		/// the start copies nothing.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_157(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(mF_WSBLOCK, 692, _MF_LITBLOCK, 0, 4);
			while (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 692, 4) < global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 5480, 4))
			{
				_MF_PERFORM_346_144(ref _MF_LCDATA);
				byte[] sourceArray = _MF_LCDATA.adc;
				// Source offset comes from 700 and the length from 704, as just set or trimmed by
				// _144.
				int sourceIndex = _MF_LCDATA.ade + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 700, 4) + 1 - 1;
				byte[] array = _MF_LCDATA.acy;
				int destinationIndex = _MF_LCDATA.acz + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 5340, 4) + 1 - 1;
				int num = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 704, 4);
				Buffer.BlockCopy(sourceArray, sourceIndex, array, destinationIndex, num);
				// Example: two segments at source offsets 0 and 20 with lengths 5 and 3, and a
				// cursor of 100, go to 100..104 and 105..107, leaving the cursor at 108.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 5340, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 704, 4)), mF_WSBLOCK, 5340);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 692, 4) + 1, mF_WSBLOCK, 692);
			}
		}

		/// <summary>
		/// Writes one output record into acy. It remembers the cursor at 5340 in 13924, skips a
		/// prefix of the length held at 5420, and appends the body when byte 5432 equals 1. Only
		/// then does it copy the prefix from 65880 into the gap it left. Because the prefix copy
		/// comes after the body, bytes that _158 puts at 65893 onward, 13 bytes into the 65880
		/// block, are carried along when they fall within the 5420 length.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_60(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			Buffer.BlockCopy(mF_WSBLOCK, 5340, mF_WSBLOCK, 13924, 4);
			// Example: with a cursor of 200 and a prefix length of 16, 13924 keeps 200, the body
			// starts at 216, and the prefix later fills 200..215.
			global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 5340, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 5420, 4)), mF_WSBLOCK, 5340);
			// Byte 13962 picks the route: zero copies segments through _157, anything else goes
			// through abn via _158; when 5432 is not 1, only the prefix is written.
			if (mF_WSBLOCK[5432] == 1)
			{
				if (mF_WSBLOCK[13962] == 0)
				{
					_MF_PERFORM_346_157(ref _MF_LCDATA);
				}
				else
				{
					_MF_PERFORM_346_158(ref _MF_LCDATA);
				}
			}
			byte[] sourceArray = mF_WSBLOCK;
			int sourceIndex = 65880;
			byte[] destinationArray = _MF_LCDATA.acy;
			int destinationIndex = _MF_LCDATA.acz + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 13924, 4) + 1 - 1;
			int num = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 5420, 4);
			Buffer.BlockCopy(sourceArray, sourceIndex, destinationArray, destinationIndex, num);
		}

		/// <summary>
		/// Complements every byte of the key area from position 700 up to, but not including, the
		/// cursor at 696, using 708 as the running position. For example, 700 = 3 and 696 = 6
		/// inverts bytes 3, 4 and 5, turning 0x00 into 0xFF. The loop stops only on exact equality,
		/// so 700 must not exceed 696.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_132(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			Buffer.BlockCopy(mF_WSBLOCK, 700, mF_WSBLOCK, 708, 4);
			while (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 708, 4) != global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 696, 4))
			{
				byte[] array = mF_WSBLOCK;
				int num = 65893;
				int offset = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 708, 4) + 1 - 1;
				int num2 = num + offset;
				byte[] array2;
				int num3 = (array2 = array)[num2];
				array2[num2] = (byte)(~num3);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 708, 4) + 1, mF_WSBLOCK, 708);
			}
		}

		/// <summary>
		/// Takes the two source bytes at field offset 41008 plus position 708 into the scratch pair
		/// at 716/717. It then writes them as a two-byte number at the key cursor through _133 and
		/// lets _140 append the rest of the field from position 712. The order matters, because
		/// _133's chain advances 696 by 2, which is where _140 starts writing.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_141(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			byte[] array = _MF_LCDATA.adc;
			int offset = _MF_LCDATA.ade + (int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41008, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 708, 4)) + 1 - 1;
			Buffer.BlockCopy(array, offset, mF_WSBLOCK, 716, 2);
			_MF_PERFORM_346_133(ref _MF_LCDATA);
			_MF_PERFORM_346_140(ref _MF_LCDATA);
		}

		/// <summary>
		/// Appends the field less one byte (the length at 41012 minus 1, held in 688) from source
		/// position 712 to the key area at cursor 696. It advances 696 by that count and masks the
		/// last byte written with the literal at _MF_LITBLOCK 378. Example: with a field length of
		/// 5 and a cursor of 10, four bytes land at 10..13, 696 becomes 14, and byte 13 is masked.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_140(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			Buffer.BlockCopy(mF_WSBLOCK, 41012, mF_WSBLOCK, 688, 4);
			byte[] array = mF_WSBLOCK;
			global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array, 688, 4) - 1, array, 688);
            byte[] sourceArray = _MF_LCDATA.adc;
			int sourceIndex = _MF_LCDATA.ade + (int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array, 41008, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array, 712, 4)) + 1 - 1;
			byte[] destinationArray = array;
			int destinationIndex = 65893;
			int destinationIndex2 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array, 696, 4) + 1 - 1;
			int num = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array, 688, 4);
			Buffer.BlockCopy(sourceArray, sourceIndex, destinationArray, destinationIndex + destinationIndex2, num);
			byte[] array2 = array;
			global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array2, 696, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array2, 688, 4)), array2, 696);
			byte[] array3 = array;
			int num2 = 65893;
			int num3 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array2, 696, 4) - 1;
			int num4 = num2 + num3;
			byte[] obj = array3;
			byte[] array4;
			int num5 = (array4 = obj)[num4];
			array4[num4] = (byte)((uint)num5 & (uint)_MF_LITBLOCK[378]);
		}

		/// <summary>
		/// Checks whether the whole field, after masking, matches one of two single-byte fill
		/// patterns, and if so writes a run of the field length plus one instead of the data. The
		/// field is first copied to scratch at 265096, so the masks never touch the source. The
		/// last byte is ANDed with literal 378, and the first byte is also masked with literal 379
		/// only when 688 is nonzero on entry.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_139(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			byte[] array = _MF_LCDATA.adc;
			int offset = _MF_LCDATA.ade + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41008, 4) + 1 - 1;
			byte[] destinationArray = mF_WSBLOCK;
			int offset2 = 265096;
			int num = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41012, 4);
			Buffer.BlockCopy(array, offset, destinationArray, offset2, num);
			byte[] array2 = mF_WSBLOCK;
			int num2 = 265096;
			int num3 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41012, 4) - 1;
			int num4 = num2 + num3;
			byte[] obj = array2;
			byte[] array3;
			int num5 = (array3 = obj)[num4];
			array3[num4] = (byte)((uint)num5 & (uint)_MF_LITBLOCK[378]);
			if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 688, 4) != 0)
			{
				byte[] array4 = mF_WSBLOCK;
				int num6 = 265096;
				obj = array4;
				byte[] array5;
				num5 = (array5 = obj)[num6];
				array5[num6] = (byte)((uint)num5 & (uint)_MF_LITBLOCK[379]);
			}
			// On a match against literal 377 repeated across the field, writes 41012 + 1 zero
			// bytes at the cursor and advances 696 by that count; a length of 4 at cursor 10 fills
			// 10..14 and moves 696 to 15.
			if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(array2, 265096, _MF_LITBLOCK, 377, (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41012, 4), 1) == 0)
			{
				byte[] sourceArray = mF_WSBLOCK;
				int sourceIndex = 41012;
				destinationArray = mF_WSBLOCK;
				int destinationIndex = 688;
				Buffer.BlockCopy(sourceArray, sourceIndex, destinationArray, destinationIndex, 4);
				byte[] array6 = mF_WSBLOCK;
				int offset3 = 688;
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array6, 688, 4) + 1, array6, offset3);
				byte[] destinationArray2 = mF_WSBLOCK;
				int destinationIndex2 = 65893;
				int destinationIndex3 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 696, 4) + 1 - 1;
				int num7 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array6, 688, 4);
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(destinationArray2, destinationIndex2 + destinationIndex3, 0, num7);
				byte[] array7 = mF_WSBLOCK;
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array6, 696, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array6, 688, 4)), array7, 696);
				return;
			}
			// The second test works on the already ANDed scratch, now ORed with literal 380 on the
			// last byte and with literal 381 on the first when 688 is nonzero.
			byte[] array8 = mF_WSBLOCK;
			int num8 = 265096;
			int num9 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array8, 41012, 4) - 1;
			int num10 = num8 + num9;
			byte[] obj2 = array8;
			byte[] array9;
			int num11 = (array9 = obj2)[num10];
			array9[num10] = (byte)((uint)num11 | (uint)_MF_LITBLOCK[380]);
			if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array8, 688, 4) != 0)
			{
				byte[] array10 = array8;
				int num12 = 265096;
				obj2 = array10;
				byte[] array11;
				num11 = (array11 = obj2)[num12];
				array11[num12] = (byte)((uint)num11 | (uint)_MF_LITBLOCK[381]);
			}
			// A match against literal 382 writes the same length-plus-one run, but of 255 bytes.
			if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(array8, 265096, _MF_LITBLOCK, 382, (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array8, 41012, 4), 1) == 0)
			{
				byte[] sourceArray2 = array8;
				int sourceIndex2 = 41012;
				byte[] destinationArray3 = array8;
				int destinationIndex4 = 688;
				Buffer.BlockCopy(sourceArray2, sourceIndex2, destinationArray3, destinationIndex4, 4);
				byte[] array12 = array8;
				int offset4 = 688;
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array12, 688, 4) + 1, array12, offset4);
				byte[] destinationArray4 = array8;
				int destinationIndex5 = 65893;
				int destinationIndex6 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array8, 696, 4) + 1 - 1;
				int num13 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array12, 688, 4);
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(destinationArray4, destinationIndex5 + destinationIndex6, 255, num13);
				byte[] array13 = array8;
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array12, 696, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array12, 688, 4)), array13, 696);
			}
			else
			{
				// No match means nothing is written and 696 stays put; 688 is reset from the
				// literal at _MF_LITBLOCK 0, whereas in the matching cases it holds the run
				// length.
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(mF_WSBLOCK, 688, _MF_LITBLOCK, 0, 4);
			}
		}

		/// <summary>
		/// Encodes the field at 41008, of length 41012, into the key area at cursor 696 and always
		/// advances the cursor by exactly the field length. A field made entirely of one of several
		/// single-byte literals becomes a run of 0, 255, 1, 2 or 254, and the checks run in that
		/// order, so the first match wins. Any other field gets two bytes from position 708
		/// converted by _136, with the remainder from position 712 copied after them.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_138(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			byte[] adc = _MF_LCDATA.adc;
			int offset = _MF_LCDATA.ade + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41008, 4) + 1 - 1;
			int num = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41012, 4);
			int destinationIndex = 65893;
			int destinationIndex2;
			int num3;
			if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(adc, offset, _MF_LITBLOCK, 377, num, 1) == 0)
			{
				destinationIndex2 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 696, 4) + 1 - 1;
				num3 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41012, 4);
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(mF_WSBLOCK, destinationIndex + destinationIndex2, 0, num3);
			}
			else if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(adc, offset, _MF_LITBLOCK, 383, num, 1) == 0)
			{
				destinationIndex2 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 696, 4) + 1 - 1;
				num3 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41012, 4);
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(mF_WSBLOCK, destinationIndex + destinationIndex2, 255, num3);
			}
			else if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(adc, offset, _MF_LITBLOCK, 8, num, 1) == 0
				|| global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(adc, offset, _MF_LITBLOCK, 384, num, 1) == 0)
			{
				destinationIndex2 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 696, 4) + 1 - 1;
				num3 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41012, 4);
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(mF_WSBLOCK, destinationIndex + destinationIndex2, 1, num3);
			}
			else if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(adc, offset, _MF_LITBLOCK, 385, num, 1) == 0
				|| global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(adc, offset, _MF_LITBLOCK, 378, num, 1) == 0)
			{
				destinationIndex2 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 696, 4) + 1 - 1;
				num3 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41012, 4);
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(mF_WSBLOCK, destinationIndex + destinationIndex2, 2, num3);
			}
			else if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(adc, offset, _MF_LITBLOCK, 386, num, 1) == 0
				|| global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(adc, offset, _MF_LITBLOCK, 387, num, 1) == 0)
			{
				destinationIndex2 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 696, 4) + 1 - 1;
				num3 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41012, 4);
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(mF_WSBLOCK, destinationIndex + destinationIndex2, 254, num3);
			}
			else
			{
				// Example: with a field length of 8 and a cursor of 10, _136's chain writes two
				// bytes at 10..11 and moves 696 to 12, and the six remaining bytes go to 12..17.
				byte[] sourceArray2 = _MF_LCDATA.adc;
				int sourceIndex2 = _MF_LCDATA.ade + (int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41008, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 708, 4)) + 1 - 1;
				Buffer.BlockCopy(sourceArray2, sourceIndex2, mF_WSBLOCK, 716, 2);
				_MF_PERFORM_346_136(ref _MF_LCDATA);
				Buffer.BlockCopy(mF_WSBLOCK, 41012, mF_WSBLOCK, 688, 4);
				// Copy length is the field length minus the two bytes already converted.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 688, 4) - 2, mF_WSBLOCK, 688);
				byte[] sourceArray4 = _MF_LCDATA.adc;
				int sourceIndex4 = _MF_LCDATA.ade + (int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 41008, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 712, 4)) + 1 - 1;
				destinationIndex2 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 696, 4) + 1 - 1;
				num3 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 688, 4);
				Buffer.BlockCopy(sourceArray4, sourceIndex4, mF_WSBLOCK, destinationIndex + destinationIndex2, num3);
				// Undoes the +2 made inside _137; without it the shared step below would leave the
				// cursor two bytes too far, at 20 instead of 18 in the example.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 696, 4) - 2, mF_WSBLOCK, 696);
			}
			byte[] array2 = mF_WSBLOCK;
			// Shared by all branches, since the fill runs and the converted copy each cover
			// exactly 41012 bytes.
			global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array2, 696, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array2, 41012, 4)), array2, 696);
		}

		/// <summary>
		/// Appends the scratch pair at 716/717 to the key area at the cursor and advances 696 by 2;
		/// every conversion chain ends here.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_137(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			byte[] sourceArray = mF_WSBLOCK;
			int sourceIndex = 716;
			byte[] destinationArray = mF_WSBLOCK;
			int offset = 65893;
			int offset2 = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(mF_WSBLOCK, 696, 4) + 1 - 1;
			Buffer.BlockCopy(sourceArray, sourceIndex, destinationArray, offset + offset2, 2);
			byte[] array = mF_WSBLOCK;
			global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(array, 696, 4) + 2, array, 696);
		}

		/// <summary>
		/// Masks the scratch pair with the literals at _MF_LITBLOCK 388 and 389, then folds them
		/// into one byte: 716 times ten plus 717, kept in 717 and truncated to a byte. If masking
		/// leaves 3 and 4, 716 becomes 30 and 717 becomes 34, which _135 then offsets.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_136(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			int num = 0;
			while (true)
			{
				if (2 <= num)
				{
					break;
				}
				byte[] obj = mF_WSBLOCK;
				int num2 = 716 + num;
				byte[] array;
				int num3 = (array = obj)[num2];
				array[num2] = (byte)((uint)num3 & (uint)_MF_LITBLOCK[388 + num]);
				num = 1 + num;
			}
			byte[] array2 = mF_WSBLOCK;
			int offset = 716;
			array2[offset] = (byte)((uint)array2[offset] * 10u);
			array2[717] = (byte)(array2[717] + array2[716]);
			_MF_PERFORM_346_135(ref _MF_LCDATA);
		}

		/// <summary>
		/// Clears 716 so the pair reads as the 16-bit big-endian value of 717 alone, then adds the
		/// 16-bit value stored at 265120/265121. A further 100 is added when the sum is still below
		/// the 16-bit value at 265122/265123. Example with stored values of 500 and 540: 34 gives
		/// 534, which is below 540, so the pair ends as 634. Sums wrap at 16 bits, and _137 then
		/// writes the pair out.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_135(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			mF_WSBLOCK[716] = 0;
			byte[] array = mF_WSBLOCK;
			int offset = 717;
			int num = ((array[716] << 8) + array[717] + (array[265120] << 8) + array[265121]) & 0xFFFF;
			array[offset] = (byte)num;
			array[offset - 1] = (byte)(num >> 8);
			if ((mF_WSBLOCK[716] << 8) + mF_WSBLOCK[717] < (mF_WSBLOCK[265122] << 8) + mF_WSBLOCK[265123])
			{
				array = mF_WSBLOCK;
				offset = 717;
				num = ((array[716] << 8) + array[717] + 100) & 0xFFFF;
				array[offset] = (byte)num;
				array[offset - 1] = (byte)(num >> 8);
			}
			_MF_PERFORM_346_137(ref _MF_LCDATA);
		}

		/// <summary>
		/// Turns the byte in 716 into its two-digit value. The 16-bit divide by 16 leaves the high
		/// nibble in 716 and the low nibble, shifted up four bits, in 717. Then 716 is multiplied
		/// by ten, and 717 is divided by 16 and added. For 0x34 this yields 3 * 10 + 4 = 34 in 717,
		/// which _135 then offsets.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_134(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			mF_WSBLOCK[717] = 0;
			byte[] array = mF_WSBLOCK;
			int offset = 717;
			uint num = (uint)((array[716] << 8) + array[717]) / 16u;
			array[offset] = (byte)num;
			array[offset - 1] = (byte)(num >> 8);
			array[716] = (byte)((uint)array[716] * 10u);
			array[717] = (byte)((uint)array[717] / 16u);
			array[717] = (byte)(array[717] + array[716]);
			_MF_PERFORM_346_135(ref _MF_LCDATA);
		}

		/// <summary>
		/// Shifts the 16-bit pair right by four bits and copies the new low byte into 716, leaving
		/// the middle two nibbles of the original pair there for _134 to convert. Example: 0x01
		/// 0x23 becomes 0x0012, 716 takes 0x12, and _134 produces 12.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_133(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] mF_WSBLOCK = _MF_WSBLOCK;
			byte[] array = mF_WSBLOCK;
			int offset = 717;
			uint num = (uint)((array[716] << 8) + array[717]) / 16u;
			array[offset] = (byte)num;
			array[offset - 1] = (byte)(num >> 8);
			array[716] = array[717];
			_MF_PERFORM_346_134(ref _MF_LCDATA);
		}
	}
}
