/*
 * Converts a string of ASCII decimal digits into a big-endian binary integer of fixed width, and
 * two's-complements it when the last digit carries the 0x40 sign bit. CBL_XCB is the callable
 * entry, AsciiToBin multiplies and adds digit by digit, and NegateBinaryString does the negation.
 */
namespace QuabeVex.COBOL.Runtime {
	using System;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Runtime.Common;

#pragma warning disable 1591 // missing XML comment for publicly visible type or member
	[CLSCompliant(false)]
	[Callable]
	public class ConversionAPI {

		private const byte NR_SIGNBIT = 0x40;

		[Callable]
		public static void CBL_XCB( Reference asrc, Reference bdst,
		                            ref byte alen, ref byte blen ) {
			AsciiToBin(asrc, alen, bdst, blen, true);
		}

		// Convert an ASCII string to binary
		private static void AsciiToBin(
			Reference ascstr,
			int asclen,
			Reference binstr,
			int binlen,
			bool conv_sign
		) {
			int f2, j, pos, i, last;

			pos = 0;			// position in ASCII string
			f2 = binlen;		// first significant byte in output
			last = binlen - 1;	// rightmost byte in output

			// skip leading zeros
			while (asclen > 0 && ((ascstr[pos] & 0x0F) == 0)) {
				asclen--;
				pos++;
			}

			while (--asclen >= 0) {
				j = ascstr[pos++] & 0x0F;
				// Multiplies the significant bytes by 10 from the right and adds the digit; e.g.
				// 0x1A*10+6=266 leaves 0x0A and carries 1 leftward.
				for (i = last; i >= f2; i--) {
					int axdxw = binstr[i] * 10 + j;
					binstr[i] = (byte)(axdxw & 0xff);
					j = axdxw >> 8;
				}
				// A leftover carry extends the number by one byte to the left; with no room left
				// it is dropped and high digits are lost.
				if (j != 0 && i >= 0) {
					binstr[i] = (byte)j;
					f2 = i;
				}
			}
			// Zeroes every byte left of the highest significant one.
			while (--f2 >= 0) {
				binstr[f2] = 0;
			}
			if ((ascstr[--pos] & NR_SIGNBIT) != 0) {
				NegateBinaryString(binstr, binlen);
			}
		}

		internal static void NegateBinaryString(Reference binstr, int binlen) {
			int carry, temp;

			carry = 1;
			// Inverts each byte and adds 1, carrying from the rightmost byte leftward; e.g. 00 01
			// becomes FF FF.
			while (--binlen >= 0) {
				temp = (~binstr[binlen] & 0xFF) + carry;
				binstr[binlen] = (byte)temp;
				carry = ((temp & 0x100) != 0) ? 1 : 0;
			}
		}
	}
}
