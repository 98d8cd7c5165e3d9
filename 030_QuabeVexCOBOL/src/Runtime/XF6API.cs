/*
 * Dispatches legacy bit operations by number: packing and unpacking bit fields, writing bytes as
 * hexadecimal digits, and XOR, AND or OR of one byte string into another. The packing helpers read
 * a format block whose first byte is the packed length and second the field count, followed by one
 * bit width per field.
 */
namespace QuabeVex.COBOL.Runtime {
	using System;
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Runtime.Common;

#pragma warning disable 1591 // missing XML comment for publicly visible type or member

	/// <summary>This class exports functions relating to the API "x'F6'"</summary>
	[CLSCompliant(false)]
	[Callable]
	public class XF6API {

		private static readonly String chars = "0123456789ABCDEF";

		[Callable]
		public static void CBL_XF6(
			ref byte funcp,
			Reference a1,
			Reference a2,
			Reference a3
		) {
			string unrecognized;
			switch (funcp) {
			case (0):
				v32pack(a1, a2, a3);
				break;
			case (1):
				v32unpack(a1, a2, a3);
				break;
			case (2):
				v32hex(a1, a2, a3[0], a3[1]);
				break;
			case (3): {
				byte[] s1 = a1.Bytes;
				byte[] s2 = a2.Bytes;
				int i1 = a1.Index;
				int i2 = a2.Index;
				// The length is the first byte of the third argument, so at most 255 bytes are
				// combined, and the second string changes in place.
				int size = a3[0];
				while (size-- > 0) {
					s2[i2++] ^= s1[i1++];
				}
			}
				break;
			case (4): {
				byte[] s1 = a1.Bytes;
				byte[] s2 = a2.Bytes;
				int i1 = a1.Index;
				int i2 = a2.Index;
				int size = a3[0];
				while (size-- > 0) {
					s2[i2++] &= s1[i1++];
				}
			}
				break;
			case (5): {
				byte[] s1 = a1.Bytes;
				byte[] s2 = a2.Bytes;
				int i1 = a1.Index;
				int i2 = a2.Index;
				int size = a3[0];
				while (size-- > 0) {
					s2[i2++] |= s1[i1++];
				}
			}
				break;
			default:
				unrecognized = "x'F6' function "
				               + funcp.ToString()
				               + " not yet implemented";
				throw new COBOLRuntimeException(
					RunUnit.GetCurrentRunUnit(),
					107,
					new ArgumentException(unrecognized)
				);
			}
		}

		private static void v32pack(
			Reference packed,
			Reference unpacked,
			Reference format
		) {
			int i;
			byte[] form = format.Bytes;
			int formindex = format.Index;
			byte[] pbytes = packed.Bytes;
			// Works right to left, starting past the end of the packed output, past the last field
			// and at the last width.
			int pbytesindex = packed.Index + form[formindex++];
			int nel = form[formindex++];
			byte[] ubytes = unpacked.Bytes;
			int ubytesindex = unpacked.Index + nel;
			formindex += nel;

			int accum = 0;
			int bits = 8;
			// Each field byte goes above the pending bits and its low i bits are shifted in; a
			// byte is written once enough bits are pending. E.g. widths 4,4 with fields 0x01,0x02
			// give 0x12.
			while (--nel >= 0) {
				accum |= (ubytes[--ubytesindex] << 8);
				i = form[--formindex];
				if (i < bits) {
					accum >>= i;
				} else {
					accum >>= bits;
					pbytes[--pbytesindex] = (byte)accum;
					accum >>= i - bits;
					bits += 8;
				}
				bits -= i;
				accum &= 0xff;
			}
		}

		private static void v32unpack(
			Reference packed,
			Reference unpacked,
			Reference format
		) {
			int i;
			int steps = format[1];
			byte[] pbytes = packed.Bytes;
			int pbytesindex = packed.Index;
			byte[] ubytes = unpacked.Bytes;
			int ubytesindex = unpacked.Index;
			byte[] form = format.Bytes;
			int formindex = format.Index + 2;

			int accum = 0;
			int bits = 0;
			// Runs left to right: a new packed byte is fetched when a field needs at least as many
			// bits as remain, and the field value is what shifts into the upper byte.
			while (--steps >= 0) {
				i = form[formindex++];
				if (i < bits) {
					accum <<= i;
				} else {
					accum <<= bits;
					accum |= (pbytes[pbytesindex++] & 0xff);
					accum <<= i - bits;
					bits += 8;
				}
				ubytes[ubytesindex++] = (byte)(accum >> 8);
				accum &= 0xff;
				bits -= i;
			}
		}

		private static void v32hex(
			Reference bstr,
			Reference hstr,
			Byte blen,
			Byte hlen
		) {
			short workch = 0;
			short val = 0;
			// Fills the hex string from its right end, taking source bytes from the right, two
			// digits per byte; e.g. 0x3A with hlen 2 gives "3A". An odd hlen keeps only the low
			// nibble of the leftmost byte used.
			for (short j = (short)(hlen - 1); j >= 0; j--) {
				if (workch == 0) {
					val = bstr[--blen];
					workch = 8;
				}
				hstr[j] = (byte)chars[val & 0xF];
				val >>= 4;
				workch -= 4;
			}
		}
	}
}
