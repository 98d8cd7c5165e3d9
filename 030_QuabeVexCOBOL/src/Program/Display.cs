/*
 * Converts between binary integers and the bytes of USAGE DISPLAY numeric items, and checks those
 * bytes for valid content. Every load goes through LoadDigits, which reads only the low nibble of
 * each byte, so one routine serves ASCII and EBCDIC digits. The sign kinds differ only in where
 * the sign byte sits and how it is read. A store first writes the digits right to left through
 * StoreDigits with a code-set zero byte; StoreIncluded or StoreSeparate then set the sign byte, so
 * the digits must be in place before the sign is decided. The static constructor fills the lookup
 * tables that the sign tests share.
 */
using System;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// USAGE DISPLAY numeric items, as compiled code loads, stores and tests them.
    /// Suffixes: U unsigned, TI/LI trailing/leading included (overpunched) sign, TS/LS
    /// trailing/leading separate sign, TH/LH the punched-card (hollerith) overpunch; a final E is
    /// the EBCDIC variant. sdig/tdig are digit counts (a separate sign takes one more byte).
    /// Stores truncate high-order digits to the picture size; unsigned stores drop the sign.
    /// </summary>
    [CLSCompliant(false)]
    public static class Display
    {
        // ASCII: digits 0x30-0x39; included negative sign 0x70-0x79 ('p'..'y').
        private const byte AsciiZero = 0x30;
        /// <summary>
        /// OR-ed with a digit value, 0x70 gives the ASCII negative overpunch: digit 5 of a negative
        /// value becomes 0x75 ('u').
        /// </summary>
        private const byte AsciiNegZone = 0x70;
        // EBCDIC: digits 0xF0-0xF9; included sign C (positive) or D (negative) in the zone.
        private const byte EbcdicZero = 0xF0;
        /// <summary>
        /// OR-ed into the sign byte of a positive EBCDIC value: a stored +5 becomes 0xC5.
        /// </summary>
        private const byte EbcdicPosZone = 0xC0;
        /// <summary>
        /// A stored -5 becomes 0xD5; loads treat only this zone as negative.
        /// </summary>
        private const byte EbcdicNegZone = 0xD0;
        /// <summary>
        /// EBCDIC '+' byte for a separate sign; StoreSeparate writes it for zero and for positive
        /// values.
        /// </summary>
        private const byte EbcdicPlus = 0x4E;
        /// <summary>
        /// EBCDIC '-' byte for a separate sign; LoadSeparate treats only this byte as negative.
        /// </summary>
        private const byte EbcdicMinus = 0x60;

        /// <summary>True where an ASCII included-sign byte is negative.</summary>
        public static readonly bool[] incsign = new bool[256];
        /// <summary>True where an included-sign byte in the MBP convention (0x20-0x29) is negative.</summary>
        public static readonly bool[] mbpincsign = new bool[256];
        /// <summary>True for a separate minus sign.</summary>
        public static readonly bool[] sepsign = new bool[256];
        /// <summary>Digit value of an overpunched byte ('{', 'A'-'I', '}', 'J'-'R' or a digit).</summary>
        public static readonly byte[] holldig = new byte[256];
        /// <summary>True for a negative overpunched byte ('}', 'J'-'R').</summary>
        public static readonly bool[] holsign = new bool[256];
        /// <summary>Positive and negative overpunch characters by digit.</summary>
        public static readonly byte[] hollpos = new byte[256];
        /// <summary>
        /// hollpos[1] is 'A' and hollneg[1] is 'J'; entries above index 9 stay 0.
        /// </summary>
        public static readonly byte[] hollneg = new byte[256];

        /// <summary>
        /// Runs once before any table is read. Entries not set here stay false or 0, so such a byte
        /// reads as positive, or as digit 0 in holldig.
        /// </summary>
        static Display()
        {
            for (int d = 0; d < 10; d++)
            {
                // 0x70|d marks 'p' through 'y' as negative included signs.
                incsign[AsciiNegZone | d] = true;
                // Marks 0x20 to 0x29 negative for the MBP convention; 0x30-0x39 stay positive
                // there.
                mbpincsign[0x20 | d] = true;
                // A plain digit byte maps to its own value, so an unpunched sign position still
                // decodes.
                holldig[AsciiZero + d] = (byte)d;
                // Digit 0 uses '{' and digits 1-9 use 'A'-'I': for d=3, 'A'+2 gives 'C'.
                hollpos[d] = (byte)(d == 0 ? '{' : 'A' + d - 1);
                // Digit 0 uses '}' and digits 1-9 use 'J'-'R': for d=3 this gives 'L'.
                hollneg[d] = (byte)(d == 0 ? '}' : 'J' + d - 1);
                // Maps each overpunch character back to its digit so that a load can strip the
                // punch.
                holldig[hollpos[d]] = (byte)d;
                holldig[hollneg[d]] = (byte)d;
                // Only the negative characters are flagged, so positive overpunches read as
                // positive.
                holsign[hollneg[d]] = true;
            }
            // Only '-' is negative for an ASCII separate sign; '+' and any other byte read as
            // positive.
            sepsign['-'] = true;
        }

        #region Core conversions

        /// <summary>
        /// Builds the value in base 10 from the high-order byte, keeping only the low nibble:
        /// '1','2','3' (0x31..) or 0xF1.. give 1, then 12, then 123. Zone bits, including an
        /// included sign zone, are ignored, and sdig 0 gives 0.
        /// </summary>
        private static long LoadDigits(byte[] src, int soff, int sdig)
        {
            long value = 0;
            for (int i = soff, end = soff + sdig; i < end; i++)
            {
                value = value * 10 + (src[i] & 0x0F);
            }
            return value;
        }

        /// <summary>Writes the low-order tdig digits of |value| (high-order digits are truncated).</summary>
        private static void StoreDigits(long value, byte[] tgt, int toff, int tdig, byte zero)
        {
            // The sign is dropped here; the signed stores write it afterwards.
            ulong v = value < 0 ? (ulong)(-value) : (ulong)value;
            StoreDigits(v, tgt, toff, tdig, zero);
        }

        /// <summary>
        /// Fills from the rightmost byte leftwards, so 1234 with tdig 3 writes '2','3','4' and the
        /// leading 1 is lost. Positions left over get zero: 7 with tdig 3 gives '007'.
        /// </summary>
        private static void StoreDigits(ulong v, byte[] tgt, int toff, int tdig, byte zero)
        {
            for (int i = toff + tdig - 1; i >= toff; i--)
            {
                // zero | digit works because both zero bytes, 0x30 and 0xF0, have a clear low
                // nibble.
                tgt[i] = (byte)(zero | (byte)(v % 10));
                v /= 10;
            }
        }

        /// <summary>
        /// signPos lies inside the digit field and LoadDigits has already ignored its zone, so only
        /// the sign byte decides the sign afterwards.
        /// </summary>
        private static long LoadIncluded(byte[] src, int soff, int sdig, int signPos, bool ebcdic)
        {
            long value = LoadDigits(src, soff, sdig);
            byte s = src[signPos];
            // In EBCDIC only zone D is negative (0xD5 is -5; 0xC5 and 0xF5 are +5). In ASCII the
            // byte is looked up in incsign.
            bool negative = ebcdic ? (s & 0xF0) == EbcdicNegZone : incsign[s];
            return negative ? -value : value;
        }

        /// <summary>
        /// Writes plain digits first, then overwrites the zone of the sign byte while keeping the
        /// digit nibble just stored there.
        /// </summary>
        private static void StoreIncluded(long value, byte[] tgt, int toff, int tdig, int signPos, bool ebcdic)
        {
            StoreDigits(value, tgt, toff, tdig, ebcdic ? EbcdicZero : AsciiZero);
            if (ebcdic)
            {
                // EBCDIC always gets a C or D zone: +45 in 3 digits is F0 F4 C5 and -45 is F0 F4
                // D5.
                tgt[signPos] = (byte)((value < 0 ? EbcdicNegZone : EbcdicPosZone) | (tgt[signPos] & 0x0F));
            }
            else if (value < 0 && !IsZeroAfterTruncation(tgt, toff, tdig))
            {
                // ASCII positive values keep the plain digit. A negative value that truncates to
                // all zeros (-1000 in 3 digits) is left unsigned, so no negative zero is stored.
                // -45 in 3 digits ends in 0x75.
                tgt[signPos] = (byte)(AsciiNegZone | (tgt[signPos] & 0x0F));
            }
        }

        /// <summary>
        /// Checks the digits just written, so it sees the truncated value: -1000 with tdig 3 leaves
        /// '000' and returns true.
        /// </summary>
        private static bool IsZeroAfterTruncation(byte[] tgt, int toff, int tdig)
        {
            for (int i = toff; i < toff + tdig; i++)
            {
                if ((tgt[i] & 0x0F) != 0) return false;
            }
            return true;
        }

        /// <summary>
        /// The digits and the sign occupy separate bytes, so LoadDigits reads the digits without a
        /// sign zone to strip.
        /// </summary>
        private static long LoadSeparate(byte[] src, int digitsOff, int sdig, int signPos, bool ebcdic)
        {
            long value = LoadDigits(src, digitsOff, sdig);
            byte s = src[signPos];
            return (ebcdic ? s == EbcdicMinus : sepsign[s]) ? -value : value;
        }

        private static void StoreSeparate(long value, byte[] tgt, int digitsOff, int tdig, int signPos, bool ebcdic)
        {
            StoreDigits(value, tgt, digitsOff, tdig, ebcdic ? EbcdicZero : AsciiZero);
            // A value that truncates to zero gets '+' rather than '-'.
            bool negative = value < 0 && !IsZeroAfterTruncation(tgt, digitsOff, tdig);
            // The sign byte is always written, so a stored separate sign is always an explicit '+'
            // or '-'.
            tgt[signPos] = ebcdic ? (negative ? EbcdicMinus : EbcdicPlus) : (byte)(negative ? '-' : '+');
        }

        #endregion

        #region Load

        /// <summary>
        /// Each load sets where the sign sits: TI uses the last digit byte, LI the first. TS uses
        /// the byte after the sdig digits, and LS the byte before them, with the digits starting at
        /// soff+1, so a separate-sign item spans sdig+1 bytes. The 32-bit forms narrow the 64-bit
        /// result with a cast.
        /// </summary>
        public static int Load32bitU(byte[] src, int soff, int sdig) { return (int)LoadDigits(src, soff, sdig); }
        /// <summary>
        /// The uint digit count is cast to int and handled the same way.
        /// </summary>
        public static int Load32bitU(byte[] src, int soff, uint sdig) { return Load32bitU(src, soff, (int)sdig); }
        public static int Load32bitTI(byte[] src, int soff, int sdig) { return (int)LoadIncluded(src, soff, sdig, soff + sdig - 1, false); }
        public static int Load32bitLI(byte[] src, int soff, int sdig) { return (int)LoadIncluded(src, soff, sdig, soff, false); }
        public static int Load32bitTS(byte[] src, int soff, int sdig) { return (int)LoadSeparate(src, soff, sdig, soff + sdig, false); }
        public static int Load32bitLS(byte[] src, int soff, int sdig) { return (int)LoadSeparate(src, soff + 1, sdig, soff, false); }
        public static long Load64bitU(byte[] src, int soff, int sdig) { return LoadDigits(src, soff, sdig); }
        public static long Load64bitTI(byte[] src, int soff, int sdig) { return LoadIncluded(src, soff, sdig, soff + sdig - 1, false); }
        public static long Load64bitLI(byte[] src, int soff, int sdig) { return LoadIncluded(src, soff, sdig, soff, false); }
        public static long Load64bitTS(byte[] src, int soff, int sdig) { return LoadSeparate(src, soff, sdig, soff + sdig, false); }
        public static long Load64bitLS(byte[] src, int soff, int sdig) { return LoadSeparate(src, soff + 1, sdig, soff, false); }

        /// <summary>Reads an unsigned number of len digits (an exponent); ebcdic picks the code set.</summary>
        public static int load32bitI(byte[] src, int soff, int len, bool ebcdic)
        {
            // Low nibbles make ASCII and EBCDIC digits read alike, so the result does not depend
            // on ebcdic.
            return (int)LoadDigits(src, soff, len);
        }

        #endregion

        #region Store

        /// <summary>
        /// Stores mirror the loads. The U forms write digits only, so a negative int or long loses
        /// its sign. E forms use the EBCDIC zero 0xF0. Sign positions match the ASCII load of the
        /// same suffix, so a value that fits in tdig digits loads back equal: -45 stored TI in 3
        /// digits is '04u' and Load64bitTI returns -45.
        /// </summary>
        public static void Store32bitUU(uint value, byte[] tgt, int toff, int tdig) { StoreDigits((ulong)value, tgt, toff, tdig, AsciiZero); }
        public static void Store32bitUU(uint value, byte[] tgt, int toff, uint tdig) { Store32bitUU(value, tgt, toff, (int)tdig); }
        public static void Store32bitU(int value, byte[] tgt, int toff, int tdig) { StoreDigits(value, tgt, toff, tdig, AsciiZero); }
        public static void Store32bitU(uint value, byte[] tgt, int toff, int tdig) { StoreDigits((ulong)value, tgt, toff, tdig, AsciiZero); }
        public static void Store32bitTI(int value, byte[] tgt, int toff, int tdig) { StoreIncluded(value, tgt, toff, tdig, toff + tdig - 1, false); }
        public static void Store32bitLI(int value, byte[] tgt, int toff, int tdig) { StoreIncluded(value, tgt, toff, tdig, toff, false); }
        public static void Store32bitTS(int value, byte[] tgt, int toff, int tdig) { StoreSeparate(value, tgt, toff, tdig, toff + tdig, false); }
        public static void Store32bitLS(int value, byte[] tgt, int toff, int tdig) { StoreSeparate(value, tgt, toff + 1, tdig, toff, false); }
        /// <summary>
        /// 42 with tdig 3 gives F0 F4 F2.
        /// </summary>
        public static void Store32bitUUE(uint value, byte[] tgt, int toff, int tdig) { StoreDigits((ulong)value, tgt, toff, tdig, EbcdicZero); }
        public static void Store32bitUE(int value, byte[] tgt, int toff, int tdig) { StoreDigits(value, tgt, toff, tdig, EbcdicZero); }
        public static void Store32bitTIE(int value, byte[] tgt, int toff, int tdig) { StoreIncluded(value, tgt, toff, tdig, toff + tdig - 1, true); }
        public static void Store32bitLSE(int value, byte[] tgt, int toff, int tdig) { StoreSeparate(value, tgt, toff + 1, tdig, toff, true); }

        public static void Store64bitUU(ulong value, byte[] tgt, int toff, int tdig) { StoreDigits(value, tgt, toff, tdig, AsciiZero); }
        public static void Store64bitU(long value, byte[] tgt, int toff, int tdig) { StoreDigits(value, tgt, toff, tdig, AsciiZero); }
        public static void Store64bitTI(long value, byte[] tgt, int toff, int tdig) { StoreIncluded(value, tgt, toff, tdig, toff + tdig - 1, false); }
        public static void Store64bitLI(long value, byte[] tgt, int toff, int tdig) { StoreIncluded(value, tgt, toff, tdig, toff, false); }
        public static void Store64bitTS(long value, byte[] tgt, int toff, int tdig) { StoreSeparate(value, tgt, toff, tdig, toff + tdig, false); }
        public static void Store64bitLS(long value, byte[] tgt, int toff, int tdig) { StoreSeparate(value, tgt, toff + 1, tdig, toff, false); }
        /// <summary>
        /// Lower-case alias with the same arguments and result as Store64bitLS.
        /// </summary>
        public static void store64bitLS(long value, byte[] tgt, int toff, int tdig) { Store64bitLS(value, tgt, toff, tdig); }
        public static void Store64bitUE(long value, byte[] tgt, int toff, int tdig) { StoreDigits(value, tgt, toff, tdig, EbcdicZero); }
        public static void Store64bitTIE(long value, byte[] tgt, int toff, int tdig) { StoreIncluded(value, tgt, toff, tdig, toff + tdig - 1, true); }

        /// <summary>
        /// MOVE of an unsigned number to an alphanumeric item of tlen bytes: its sdig digits go
        /// left-justified and the rest is filled with spaces (or the digits are cut to tlen).
        /// </summary>
        public static void Store32bitUAlpha(uint value, byte[] tgt, int toff, int tlen, int sdig)
        {
            // A uint widens to ulong without change.
            StoreAlpha(value, tgt, toff, tlen, sdig);
        }

        public static void Store32bitAlpha(int value, byte[] tgt, int toff, int tlen, int sdig)
        {
            // Widening to long before Math.Abs lets int.MinValue yield its magnitude 2147483648;
            // the sign is dropped.
            StoreAlpha((ulong)Math.Abs((long)value), tgt, toff, tlen, sdig);
        }

        private static void StoreAlpha(ulong value, byte[] tgt, int toff, int tlen, int sdig)
        {
            // The digits are built in a scratch array of exactly sdig bytes, so the value is cut
            // to the picture size before the copy.
            byte[] digits = new byte[sdig];
            StoreDigits(value, digits, 0, sdig, AsciiZero);
            // 42 with sdig 4 and tlen 6 gives '0042' plus two spaces. With tlen 2 only '00', the
            // high-order digits, is copied.
            int n = Math.Min(sdig, tlen);
            Buffer.BlockCopy(digits, 0, tgt, toff, n);
            // tlen - n is 0 when the digits fill or exceed the target, and Fill then writes
            // nothing.
            Fill(tgt, toff + n, tlen - n, (byte)' ');
        }

        /// <summary>Writes |value| as len digits in the code set whose zero is zero_ch.</summary>
        public static void store32bitI(int value, byte[] tgt, int toff, int len, byte zero_ch)
        {
            // Goes through the long overload, so a negative value is stored without a sign, and
            // digits beyond len are cut from the left.
            StoreDigits(value, tgt, toff, len, zero_ch);
        }

        public static void Fill(byte[] tgt, int toff, int len, byte ch)
        {
            // A zero or negative len writes nothing.
            for (int i = toff, end = toff + len; i < end; i++)
            {
                tgt[i] = ch;
            }
        }

        #endregion

        #region Compare and class tests

        /// <summary>Compares a value with an unsigned DISPLAY item: 0 equal, -1 less, 1 greater.</summary>
        public static int Compare32bitUN(int value, byte[] src, int soff, int sdig)
        {
            // Widening value to long makes both sides the same type before CompareTo. For example,
            // 5 against '007' compares 5 with 7 and gives -1.
            return ((long)value).CompareTo(LoadDigits(src, soff, sdig));
        }

        public static int Compare32bitUNE(int value, byte[] src, int soff, int sdig)
        {
            // LoadDigits reads only low nibbles, so the EBCDIC item needs no separate path.
            return Compare32bitUN(value, src, soff, sdig);
        }

        /// <summary>
        /// True when every byte lies in zero..zero+9, for example 0x30-0x39 for ASCII; a len of 0
        /// yields true.
        /// </summary>
        private static bool Digits(byte[] src, int soff, int len, byte zero)
        {
            for (int i = soff, end = soff + len; i < end; i++)
            {
                if (src[i] < zero || src[i] > zero + 9) return false;
            }
            return true;
        }

        /// <summary>
        /// Checks only the sign byte. EBCDIC accepts zones F, C and D with a digit nibble. ASCII
        /// accepts a plain digit, or a byte the given table marks negative whose low nibble is a
        /// digit.
        /// </summary>
        private static bool IsIncluded(byte b, bool ebcdic, bool[] negTable)
        {
            if (ebcdic)
            {
                int zone = b & 0xF0;
                return (b & 0x0F) <= 9 && (zone == 0xF0 || zone == EbcdicPosZone || zone == EbcdicNegZone);
            }
            return (b >= AsciiZero && b <= AsciiZero + 9) || (negTable[b] && (b & 0x0F) <= 9);
        }

        private static int TestIncluded(byte[] src, int soff, int sdig, bool trailing, bool ebcdic, bool[] negTable)
        {
            int signPos = trailing ? soff + sdig - 1 : soff;
            // The other sdig-1 digits lie before a trailing sign byte or after a leading one.
            int rest = trailing ? soff : soff + 1;
            byte zero = ebcdic ? EbcdicZero : AsciiZero;
            // 0 means valid and 1 invalid, the reverse of a bool.
            return Digits(src, rest, sdig - 1, zero) && IsIncluded(src[signPos], ebcdic, negTable) ? 0 : 1;
        }

        private static int TestSeparate(byte[] src, int soff, int sdig, bool trailing, bool ebcdic)
        {
            // A separate sign lies outside the sdig digits, so a trailing one sits at soff+sdig.
            int signPos = trailing ? soff + sdig : soff;
            int digitsOff = trailing ? soff : soff + 1;
            byte s = src[signPos];
            // Only an explicit '+' or '-' passes (0x4E or 0x60 in EBCDIC); a space in the sign
            // position fails.
            bool signOk = ebcdic ? (s == EbcdicPlus || s == EbcdicMinus) : (s == '+' || s == '-');
            return signOk && Digits(src, digitsOff, sdig, ebcdic ? EbcdicZero : AsciiZero) ? 0 : 1;
        }

        private static int TestHollerith(byte[] src, int soff, int sdig, bool trailing)
        {
            int signPos = trailing ? soff + sdig - 1 : soff;
            byte s = src[signPos];
            // Accepts a plain digit or any positive or negative overpunch character in the sign
            // position; the other sdig-1 bytes must be plain ASCII digits.
            bool signOk = (s >= AsciiZero && s <= AsciiZero + 9) || s == '{' || s == '}' || (s >= 'A' && s <= 'I') || (s >= 'J' && s <= 'R');
            return signOk && Digits(src, trailing ? soff : soff + 1, sdig - 1, AsciiZero) ? 0 : 1;
        }

        /// <summary>The Test methods return 0 when the item holds a valid number of its kind.</summary>
        public static int TestU(byte[] src, int soff, int sdig) { return Digits(src, soff, sdig, AsciiZero) ? 0 : 1; }
        public static int TestUE(byte[] src, int soff, int sdig) { return Digits(src, soff, sdig, EbcdicZero) ? 0 : 1; }
        /// <summary>
        /// Unlike IsNumericAlpha, a zero-length item is reported as not numeric.
        /// </summary>
        public static int TestAlpha(byte[] src, int soff, int len) { return len > 0 && Digits(src, soff, len, AsciiZero) ? 0 : 1; }
        public static int TestTI(byte[] src, int soff, int sdig) { return TestIncluded(src, soff, sdig, true, false, incsign); }
        public static int TestLI(byte[] src, int soff, int sdig) { return TestIncluded(src, soff, sdig, false, false, incsign); }
        public static int TestTIE(byte[] src, int soff, int sdig) { return TestIncluded(src, soff, sdig, true, true, incsign); }
        public static int TestLIE(byte[] src, int soff, int sdig) { return TestIncluded(src, soff, sdig, false, true, incsign); }
        public static int TestTIXE(byte[] src, int soff, int sdig) { return TestIncluded(src, soff, sdig, true, true, incsign); }
        public static int TestLIXE(byte[] src, int soff, int sdig) { return TestIncluded(src, soff, sdig, false, true, incsign); }
        /// <summary>
        /// The MBP and Realia tests use mbpincsign, so 0x20-0x29 pass as negative signs while
        /// 'p'-'y' do not.
        /// </summary>
        public static int TestTIMbp(byte[] src, int soff, int sdig) { return TestIncluded(src, soff, sdig, true, false, mbpincsign); }
        public static int TestLIMbp(byte[] src, int soff, int sdig) { return TestIncluded(src, soff, sdig, false, false, mbpincsign); }
        public static int TestTIRealia(byte[] src, int soff, int sdig) { return TestIncluded(src, soff, sdig, true, false, mbpincsign); }
        public static int TestLIRealia(byte[] src, int soff, int sdig) { return TestIncluded(src, soff, sdig, false, false, mbpincsign); }
        public static int TestTS(byte[] src, int soff, int sdig) { return TestSeparate(src, soff, sdig, true, false); }
        public static int TestLS(byte[] src, int soff, int sdig) { return TestSeparate(src, soff, sdig, false, false); }
        public static int TestTSE(byte[] src, int soff, int sdig) { return TestSeparate(src, soff, sdig, true, true); }
        public static int TestLSE(byte[] src, int soff, int sdig) { return TestSeparate(src, soff, sdig, false, true); }
        public static int TestTH(byte[] src, int soff, int sdig) { return TestHollerith(src, soff, sdig, true); }
        public static int TestLH(byte[] src, int soff, int sdig) { return TestHollerith(src, soff, sdig, false); }

        /// <summary>IF item IS NUMERIC for an alphanumeric item: every byte a digit.</summary>
        public static bool IsNumericAlpha(byte[] src, int soff, int len) { return Digits(src, soff, len, AsciiZero); }
        /// <summary>
        /// Accepts only EBCDIC digits 0xF0-0xF9, so a byte with a C or D sign zone makes the test
        /// fail.
        /// </summary>
        public static bool IsNumericAlphaE(byte[] src, int soff, int len) { return Digits(src, soff, len, EbcdicZero); }
        /// <summary>
        /// With len 0 these return true, since Digits checks no bytes.
        /// </summary>
        public static bool IsNumericU(byte[] src, int soff, int sdig) { return Digits(src, soff, sdig, AsciiZero); }
        public static bool IsNumericUE(byte[] src, int soff, int sdig) { return Digits(src, soff, sdig, EbcdicZero); }

        #endregion
    }
}
