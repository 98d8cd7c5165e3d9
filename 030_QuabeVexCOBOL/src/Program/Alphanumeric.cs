/*
 * Every public move and compare here forwards to one of three private workers (Move,
 * MoveJustified, Compare) and passes the pad byte, so the ASCII and EBCDIC variants differ only in
 * that byte. The uint overloads cast their lengths to int and forward to the int versions. The
 * class tests scan bytes directly and call no worker. Compare's sign is reversed from the usual
 * convention: a positive result means the first operand is lower.
 */
using System;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Alphanumeric items as compiled code moves and compares them. A move pads the target with
    /// spaces or truncates the source (on the right; on the left for JUSTIFIED RIGHT, J); a
    /// comparison pads the shorter operand with spaces. An ALL operand is repeated to the other's
    /// length. E-suffixed methods use the EBCDIC space (0x40).
    /// </summary>
    [CLSCompliant(false)]
    public static class Alphanumeric
    {
        /// <summary>
        /// Pad byte for the plain variants, passed into Move, MoveJustified and Compare.
        /// </summary>
        private const byte AsciiSpace = 0x20;
        /// <summary>
        /// Pad byte for the E-suffixed variants, used in place of the ASCII space.
        /// </summary>
        private const byte EbcdicSpace = 0x40;

        /// <summary>Copies len bytes from src to tgt (the areas may overlap).</summary>
        public static void CopyBlock(byte[] tgt, int toff, byte[] src, int soff, int len)
        {
            Buffer.BlockCopy(src, soff, tgt, toff, len);
        }

        public static void CopyBlock(byte[] tgt, int toff, byte[] src, int soff, uint len)
        {
            CopyBlock(tgt, toff, src, soff, (int)len);
        }

        /// <summary>Sets len bytes of tgt to value.</summary>
        public static void InitBlock(byte[] tgt, int toff, byte value, int len)
        {
            // A len of zero or less writes nothing, so callers can pass a computed remainder
            // without checking it.
            for (int i = toff, end = toff + len; i < end; i++)
            {
                tgt[i] = value;
            }
        }

        public static void InitBlock(byte[] tgt, int toff, byte value, uint len)
        {
            InitBlock(tgt, toff, value, (int)len);
        }

        private static void Move(byte[] src, int soff, byte[] tgt, int toff, int slen, int tlen, byte space)
        {
            // Only the shorter length is copied. For example, slen 3 and tlen 5 copy 3 bytes; slen
            // 5 and tlen 3 copy 3 and drop the last 2 source bytes.
            int n = Math.Min(slen, tlen);
            Buffer.BlockCopy(src, soff, tgt, toff, n);
            // The tail after the copied bytes gets the pad byte; when the source is at least as
            // long as the target, tlen - n is 0 and nothing is padded.
            InitBlock(tgt, toff + n, space, tlen - n);
        }

        private static void MoveJustified(byte[] src, int soff, byte[] tgt, int toff, int slen, int tlen, byte space)
        {
            if (slen >= tlen)
            {
                // When the source is longer, its rightmost bytes are kept. For example, slen 5 and
                // tlen 3 copy source bytes 2 to 4 and drop the first two.
                Buffer.BlockCopy(src, soff + slen - tlen, tgt, toff, tlen);
            }
            else
            {
                Buffer.BlockCopy(src, soff, tgt, toff + tlen - slen, slen);
                InitBlock(tgt, toff, space, tlen - slen);
            }
        }

        public static void MoveAlphaToAlpha(byte[] src, int soff, byte[] tgt, int toff, int slen, int tlen)
        {
            Move(src, soff, tgt, toff, slen, tlen, AsciiSpace);
        }

        public static void MoveAlphaToAlpha(byte[] src, int soff, byte[] tgt, int toff, int slen, uint tlen)
        {
            Move(src, soff, tgt, toff, slen, (int)tlen, AsciiSpace);
        }

        public static void MoveAlphaToAlphaE(byte[] src, int soff, byte[] tgt, int toff, int slen, int tlen)
        {
            Move(src, soff, tgt, toff, slen, tlen, EbcdicSpace);
        }

        /// <summary>Move of a byte-addressed (group) source; same rules as MoveAlphaToAlpha.</summary>
        public static void MoveAlphaToAlphaB(byte[] src, int soff, byte[] tgt, int toff, int slen, int tlen)
        {
            Move(src, soff, tgt, toff, slen, tlen, AsciiSpace);
        }

        public static void MoveAlphaToAlphaBE(byte[] src, int soff, byte[] tgt, int toff, int slen, int tlen)
        {
            Move(src, soff, tgt, toff, slen, tlen, EbcdicSpace);
        }

        public static void MoveAlphaToAlphaJ(byte[] src, int soff, byte[] tgt, int toff, int slen, int tlen)
        {
            MoveJustified(src, soff, tgt, toff, slen, tlen, AsciiSpace);
        }

        public static void MoveAlphaToAlphaJE(byte[] src, int soff, byte[] tgt, int toff, int slen, int tlen)
        {
            MoveJustified(src, soff, tgt, toff, slen, tlen, EbcdicSpace);
        }

        /// <summary>MOVE ALL literal: the slen-byte pattern is repeated over tlen bytes.</summary>
        public static void MoveAllAlphaToAlpha(byte[] src, int soff, byte[] tgt, int toff, int slen, int tlen)
        {
            for (int i = 0; i < tlen; i++)
            {
                // The index i % slen cycles through the pattern. For example, "AB" with tlen 5
                // gives "ABABA".
                tgt[toff + i] = src[soff + i % slen];
            }
        }

        private static int Compare(byte[] a, int aoff, int alen, bool aAll, byte[] b, int boff, int blen, bool bAll, byte space)
        {
            // An ALL operand adds nothing to the length, so the comparison runs over the other
            // operand's length; if both are ALL, the longer pattern's length is used.
            int len = Math.Max(aAll ? 0 : alen, bAll ? 0 : blen);
            if (aAll && bAll)
            {
                len = Math.Max(alen, blen);
            }
            for (int i = 0; i < len; i++)
            {
                // An ALL operand wraps with i % alen, while a plain operand reads the pad byte
                // once past its end.
                int x = aAll ? a[aoff + i % alen] : (i < alen ? a[aoff + i] : space);
                int y = bAll ? b[boff + i % blen] : (i < blen ? b[boff + i] : space);
                if (x != y)
                {
                    // The first differing byte decides. For example, "AB " against ALL "A" matches
                    // at i = 0; at i = 1, 0x42 > 0x41 returns -1, meaning a is higher.
                    return x < y ? 1 : -1;
                }
            }
            // Equal at every position, with shorter operands padded, counts as equal; "AB" and "AB
            // " compare as 0.
            return 0;
        }

        /// <summary>Compares two items of len bytes: positive when a is lower, 0, negative when higher.</summary>
        public static int CompareAlphaToAlpha(byte[] a, int aoff, byte[] b, int boff, int len)
        {
            return Compare(a, aoff, len, false, b, boff, len, false, AsciiSpace);
        }

        public static int CompareAlphaToAlpha(byte[] a, int aoff, byte[] b, int boff, int alen, int blen)
        {
            return Compare(a, aoff, alen, false, b, boff, blen, false, AsciiSpace);
        }

        public static int CompareAlphaToAlpha(byte[] a, int aoff, byte[] b, int boff, int len, CompareOptions options)
        {
            // Bytes are ordered by value, just as in the overloads without options.
            return Compare(a, aoff, len, false, b, boff, len, false, AsciiSpace);
        }

        public static int CompareAlphaToAlpha(byte[] a, int aoff, byte[] b, int boff, uint len)
        {
            return CompareAlphaToAlpha(a, aoff, b, boff, (int)len);
        }

        public static int CompareAlphaToAlpha(byte[] a, int aoff, byte[] b, int boff, uint alen, uint blen)
        {
            return CompareAlphaToAlpha(a, aoff, b, boff, (int)alen, (int)blen);
        }

        public static int CompareAlphaToAlphaE(byte[] a, int aoff, byte[] b, int boff, int len)
        {
            return Compare(a, aoff, len, false, b, boff, len, false, EbcdicSpace);
        }

        public static int CompareAlphaToAlphaE(byte[] a, int aoff, byte[] b, int boff, int alen, int blen)
        {
            return Compare(a, aoff, alen, false, b, boff, blen, false, EbcdicSpace);
        }

        /// <summary>IF item = ALL literal (the literal is b, blen bytes).</summary>
        public static int CompareAlphaToAllAlpha(byte[] a, int aoff, byte[] b, int boff, int alen, int blen)
        {
            // The item's length alen sets how far the comparison runs; the literal repeats to fill
            // it.
            return Compare(a, aoff, alen, false, b, boff, blen, true, AsciiSpace);
        }

        /// <summary>IF ALL literal = item (the literal is a, alen bytes).</summary>
        public static int CompareAllAlphaToAlpha(byte[] a, int aoff, byte[] b, int boff, int alen, int blen)
        {
            return Compare(a, aoff, alen, true, b, boff, blen, false, AsciiSpace);
        }

        /// <summary>IF item IS ALPHABETIC: letters and spaces only.</summary>
        public static bool IsAlphaUpperOrLower(byte[] src, int soff, int len)
        {
            for (int i = soff, end = soff + len; i < end; i++)
            {
                byte c = src[i];
                // Only ASCII letters and the space pass; any other byte ends the test early. An
                // empty range returns true.
                if (!(c == AsciiSpace || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))) return false;
            }
            return true;
        }

        public static bool IsAlphaUpperOrLowerE(byte[] src, int soff, int len)
        {
            for (int i = soff, end = soff + len; i < end; i++)
            {
                byte c = src[i];
                // An EBCDIC letter is a zone nibble plus a digit nibble, so each byte is split to
                // test both.
                int zone = c & 0xF0, digit = c & 0x0F;
                // Upper case is C1 to C9, D1 to D9 and E2 to E9; lower case is the same digit
                // ranges in zones 8, 9 and A.
                bool letter = ((zone == 0x80 || zone == 0xC0 || zone == 0x90 || zone == 0xD0) && digit >= 1 && digit <= 9)
                    || ((zone == 0xA0 || zone == 0xE0) && digit >= 2 && digit <= 9);
                if (!(c == EbcdicSpace || letter)) return false;
            }
            return true;
        }
    }
}
