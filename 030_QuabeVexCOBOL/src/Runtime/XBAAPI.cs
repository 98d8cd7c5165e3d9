/*
 * Analyses a packed PIC edit descriptor, expanding it into one output byte per picture symbol
 * while filling an eight-byte result block with facts about the picture: decimal point position,
 * sign symbol, floating symbol and its count, counts of 9s, digits past the point, significant
 * digits and the blank-when-zero bit. CBL_XBA reads a header byte, then walks each descriptor
 * byte, whose high nibble selects the symbol and low nibble holds the repeat count minus one.
 */
namespace QuabeVex.COBOL.Runtime {
	using System;
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Runtime.Common;

#pragma warning disable 1591 // missing XML comment for publicly visible type or member

	/// <summary>This class exports functions relating to the "x'BA'" API</summary>
	[CLSCompliant(false)]
	[Callable]
	public class XBAAPI {
		// Offsets in the result array filled by x'BA'
		private const int P_DPSUBS = 0; // position of the decimal point
		private const int P_SGNSYM = 1; // sign PIC symbol shown
		private const int P_ZFLTSM = 2; // float shown
		private const int P_ZFLTCT = 3; // count of float PIC symbols
		private const int P_NINECT = 4; // count of 9 PIC symbols
		private const int P_PASTDP = 5; // count of PIC symbols beyond the decimal
		private const int P_SIGDIG = 6; // significant digits
		private const int P_BLNKWZ = 7; // blank if zero
		private const int P_SIZE = 8; // size of array

		// PIC edit symbols
		private const int ED_B = 0;
		private const int ED_MINUS = 1;
		private const int ED_PLUS = 2;
		private const int ED_ZERO = 3;
		private const int ED_NINE = 4;
		private const int ED_CSIGN = 5;
		private const int ED_ZRSP = 6;
		private const int ED_COMMA = 7;
		private const int ED_CR = 8;
		private const int ED_SLASH = 9;
		private const int ED_V = 10;
		private const int ED_DB = 11;
		private const int ED_P = 12;
		private const int ED_STAR = 13;
		private const int ED_DECPNT = 14;
		private const int ED_RESVRD = 15;

		// Flags used in the editing algorithm
		private const int CSIGN = 0x01;
		private const int PLUS = 0x02;
		private const int MINUS = 0x04;
		private const int DCPT = 0x08;

		[Callable]
		public static void CBL_XBA(
			Reference edstr,
			Reference tgtptr,
			Reference resptr
		) {
			int edstr_off = 0;
			byte edesc;
			int j, count, sigcount;
			byte sign = 0;
			int signat = -1;
			int numsig = 0;
			byte cursym;
			int offset = 0;
			int signif = 0;
			int pastdp = 0;
			int ninect = 0;
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();

			// Clears the result block, then sets its first two bytes, the decimal point position
			// and sign symbol, to 0xFF until a symbol overwrites them.
			resptr.FillBytes(0, P_SIZE);
			resptr[P_DPSUBS + 1] = 0xff;
			resptr[P_DPSUBS] = 0xff;
			// Header: bit 0x40 is blank-when-zero and the low five bits are the descriptor count
			// minus one; the copy in the output has 0x40 forced on.
			edesc = edstr[edstr_off++];
			resptr[P_BLNKWZ] = (byte)(edesc & 0x40);
			tgtptr[offset++] = (byte)(edesc | 0x40);

			// E.g. descriptor byte 0x43 is symbol 4 (a 9) repeated 3+1=4 times.
			for (j = (edesc & 0x1f) + 1; j > 0; j--) {
				edesc = edstr[edstr_off++];
				count = (edesc & ED_RESVRD) + 1;
				sigcount = count;
				edesc &= 0xf0;
				byte floatb = 1;
				bool accumulate = false;
				int sym = (edesc & 0xf0) >> 4;
				switch (sym) {
				case ED_CSIGN:
				case ED_PLUS:
				case ED_MINUS:
					if (sym == ED_MINUS) {
						floatb = MINUS;
						resptr[P_SGNSYM] = edesc;
					} else if (sym == ED_PLUS) {
						floatb = PLUS;
						resptr[P_SGNSYM] = edesc;
					}
					// A lone sign records its kind in sign; a run of two or more, or a repeat of a
					// kind already seen, becomes the floating symbol. E.g. three minus signs:
					// sigcount drops to 2, numsig ends at 3, and 2 significant digits are added.
					if (signat == -1) {
						if ((sign & floatb) == 0 && --sigcount <= 0) {
							sign |= floatb;
						} else {
							numsig++;
							signat = edesc;
						}
					}
					// Only a run matching the floating symbol adds to the digit counts.
					accumulate = (signat == edesc);
					break;
				case ED_NINE:
					ninect += count;
					accumulate = true;
					break;
				case ED_DECPNT:
					sign |= DCPT;
					resptr[P_DPSUBS] = (byte)offset;
					break;
				// The sign symbol is stored with bit 0 set, and one less output byte is written
				// than the run's count.
				case ED_DB:
				case ED_CR:
					edesc |= 1;
					resptr[P_SGNSYM] = edesc;
					count--;
					break;
				// Star and zero-suppress runs become the floating symbol and add to the digit
				// counts.
				case ED_STAR:
				case ED_ZRSP:
					signat = edesc;
					accumulate = true;
					break;
				default:
					throw new COBOLRuntimeException(
						runUnit,
						181,
						"0xBA"
					);
				// Insertion characters are copied to the output but add no digits.
				case ED_B:
				case ED_ZERO:
				case ED_COMMA:
				case ED_SLASH:
					break;
				// V and P write no output byte and add to no count.
				case ED_V:
				case ED_P:
					continue;
				}
				if (accumulate) {
					if (edesc == signat) {
						numsig += sigcount;
					}
					signif += sigcount;
					// Runs after a decimal point symbol also count as past the point.
					if ((sign & DCPT) != 0) {
						pastdp += sigcount;
					}
				}
				cursym = edesc;
				do {
					tgtptr[offset++] = cursym;
				} while (--count != 0);
			}

			// Replaces the header's low five bits with the output length minus two; e.g. header
			// plus 5 symbol bytes gives offset 6 and stores 4.
			tgtptr[0] = (byte)(tgtptr[0] & 0xe0 | (offset - 2));
			// Values are truncated to bytes, so a signat of -1, meaning no floating symbol, is
			// stored as 0xFF.
			resptr[P_ZFLTSM] = (byte)signat;
			resptr[P_ZFLTCT] = (byte)numsig;
			resptr[P_SIGDIG] = (byte)signif;
			resptr[P_PASTDP] = (byte)pastdp;
			resptr[P_NINECT] = (byte)ninect;
		}
	}
}
