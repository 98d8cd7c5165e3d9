/*
 * Moves, compares and stores national items as two-byte UTF-16 code units, with the byte order
 * chosen by the portable flag. Byte-level moves copy the shorter length and pad through
 * FillSpaces. Numeric stores let BigDecimal format single-byte characters into a temporary buffer,
 * then Widen writes each one as a national character. CharAt and PutChar apply the byte order to
 * single characters, and the edited move walks an edit descriptor to place source characters and
 * insertion characters.
 */
using System;
using System.Text;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// National (UTF-16) items: two bytes a character, big-endian when portable, else
    /// little-endian. Lengths are in bytes except for the edited moves, which count characters.
    /// Moves pad with national spaces or truncate; comparisons pad the shorter operand.
    /// </summary>
    [CLSCompliant(false)]
    public static class National
    {
        public static Encoding GetUnicode(bool portable)
        {
            return portable ? Encoding.BigEndianUnicode : Encoding.Unicode;
        }

        private static int CharAt(byte[] b, int off, bool portable)
        {
            // For bytes 00 41, the portable order reads 0x0041 and the other order reads 0x4100.
            return portable ? (b[off] << 8) | b[off + 1] : b[off] | (b[off + 1] << 8);
        }

        private static void PutChar(int c, byte[] b, int off, bool portable)
        {
            // Writes the high byte first when portable; only the low 16 bits of c are stored.
            b[off + (portable ? 0 : 1)] = (byte)(c >> 8);
            b[off + (portable ? 1 : 0)] = (byte)c;
        }

        private static void FillSpaces(byte[] tgt, int toff, int len, bool portable)
        {
            // Works in whole pairs, so an odd trailing byte is not written, and a length of zero
            // or less writes nothing.
            for (int i = 0; i + 1 < len; i += 2)
            {
                PutChar(' ', tgt, toff + i, portable);
            }
        }

        public static void MoveNatToNat(byte[] src, int soff, byte[] tgt, int toff, int slen, int tlen, bool portable)
        {
            // Both lengths are in bytes. For example, slen 6 and tlen 10 copy 6 bytes and then add
            // one national space.
            int n = Math.Min(slen, tlen);
            Buffer.BlockCopy(src, soff, tgt, toff, n);
            FillSpaces(tgt, toff + n, tlen - n, portable);
        }

        /// <summary>JUSTIFIED RIGHT: truncated or space-padded on the left.</summary>
        public static void MoveNatToNatJ(byte[] src, int soff, byte[] tgt, int toff, int slen, int tlen, bool portable)
        {
            // For example, slen 6 and tlen 4 copy bytes 2–5, dropping the leftmost character. With
            // slen 2 and tlen 6, the source goes to the last 2 bytes and the first 4 become
            // spaces.
            if (slen >= tlen)
            {
                Buffer.BlockCopy(src, soff + slen - tlen, tgt, toff, tlen);
            }
            else
            {
                Buffer.BlockCopy(src, soff, tgt, toff + tlen - slen, slen);
                FillSpaces(tgt, toff, tlen - slen, portable);
            }
        }

        public static int CompareNatToNat(byte[] a, int aoff, byte[] b, int boff, int alen, int blen, bool portable)
        {
            // The shorter operand counts as national spaces up to the longer length, so "A" equals
            // "A " here. The first differing code unit decides -1 or 1.
            int len = Math.Max(alen, blen);
            for (int i = 0; i + 1 < len; i += 2)
            {
                int x = i < alen ? CharAt(a, aoff + i, portable) : ' ';
                int y = i < blen ? CharAt(b, boff + i, portable) : ' ';
                if (x != y)
                {
                    return x < y ? -1 : 1;
                }
            }
            return 0;
        }

        /// <summary>MOVE of alphanumeric data (slen bytes) to a national item (tlen bytes).</summary>
        public static void MoveAlphaToNat(byte[] src, int soff, byte[] tgt, int toff, int slen, int tlen, bool portable, IObjectControl pgInstance)
        {
            // Decodes with the run unit's code page, then relies on Helper.MoveStringToNational
            // for truncation and space padding.
            string text = Helper.GetEncoding(pgInstance).GetString(src, soff, slen);
            Helper.MoveStringToNational(tgt, toff, tlen, text, portable);
        }

        /// <summary>MOVE ALL alphanumeric literal to a national item: the literal is repeated.</summary>
        public static void MoveAllAlphaLitToNat(byte[] src, int soff, byte[] tgt, int toff, int slen, int tlen, bool portable, IObjectControl pgInstance)
        {
            // The literal is encoded once as national bytes and repeated byte by byte across tlen.
            // A target that is not a multiple of the pattern length ends partway through it, and
            // an empty literal leaves the target unchanged.
            byte[] pattern = GetUnicode(portable).GetBytes(Helper.GetEncoding(pgInstance).GetString(src, soff, slen));
            for (int i = 0; i < tlen && pattern.Length > 0; i++)
            {
                tgt[toff + i] = pattern[i % pattern.Length];
            }
        }

        /// <summary>Writes single-byte (ASCII) characters as national characters.</summary>
        private static void Widen(byte[] ascii, byte[] tgt, int toff, bool portable)
        {
            for (int i = 0; i < ascii.Length; i++)
            {
                // Each byte becomes one national character of the same value, so the target needs
                // 2 × ascii.Length bytes.
                PutChar(ascii[i], tgt, toff + 2 * i, portable);
            }
        }

        public static void StoreDisplayU(BigDecimal bd, byte[] tgt, int toff, int tdig, int alignment, bool portable)
        {
            byte[] tmp = new byte[tdig];
            BigDecimal.StoreDisplayU(bd, tmp, 0, tdig, alignment);
            Widen(tmp, tgt, toff, portable);
        }

        public static void StoreDisplayTS(BigDecimal bd, byte[] tgt, int toff, int tdig, int alignment, bool portable)
        {
            // The temporary buffer holds one byte more than the digit count.
            byte[] tmp = new byte[tdig + 1];
            BigDecimal.StoreDisplayTS(bd, tmp, 0, tdig, alignment);
            Widen(tmp, tgt, toff, portable);
        }

        public static void StoreDisplayLS(BigDecimal bd, byte[] tgt, int toff, int tdig, int alignment, bool portable)
        {
            byte[] tmp = new byte[tdig + 1];
            BigDecimal.StoreDisplayLS(bd, tmp, 0, tdig, alignment);
            Widen(tmp, tgt, toff, portable);
        }

        /// <summary>Numeric-edited national item of tlen bytes.</summary>
        public static void StoreEdited(BigDecimal bd, byte[] tgt, int toff, int tlen, byte[] edesc, int edoff, int eflg,
                                       byte[] eds, int edsoff, int tdig, int alignment, bool portable)
        {
            // tlen counts bytes, so the single-byte edit is done in tlen / 2 characters, and Widen
            // then writes them back as tlen bytes.
            byte[] tmp = new byte[tlen / 2];
            BigDecimal.StoreEdited(bd, tmp, 0, tmp.Length, edesc, edoff, eflg, eds, edsoff, tdig, alignment);
            Widen(tmp, tgt, toff, portable);
        }

        /// <summary>External floating-point national item: sign, mantissa, E, exponent sign, exponent.</summary>
        public static void StoreExternalFloat(BigDecimal bd, byte[] tgt, int toff, int flags, int mlen, int explen,
                                              int alignment, byte decpt, bool portable)
        {
            // The 3 extra bytes are the sign, E and exponent sign from the summary. One more byte
            // is reserved when bit value 4 is set in flags.
            byte[] tmp = new byte[mlen + explen + 3 + ((flags & 4) != 0 ? 1 : 0)];
            BigDecimal.StoreExternalFloat(bd, tmp, 0, flags, mlen, explen, alignment, decpt);
            Widen(tmp, tgt, toff, portable);
        }

        /// <summary>MOVE to a national-edited item; slen and tlen count characters.</summary>
        public static void MoveAlphaToEdited(byte[] edesc, int edoff, byte[] src, int soff, byte[] tgt, int toff,
                                             int slen, int tlen, int edlen, bool portable)
        {
            // si and ti count characters, so byte offsets are twice these values.
            int si = 0, ti = 0;
            for (int i = edoff; i < edoff + edlen && ti < tlen; i++)
            {
                // Each descriptor byte holds a class in its high nibble and a repeat count minus
                // one in its low nibble, so 0x12 means class 1 for 3 positions. Classes 0, 3 and 9
                // insert a space, '0' and '/'; any other class takes the next source character, or
                // a space once the source is used up.
                int cls = edesc[i] >> 4;
                int count = (edesc[i] & 0x0F) + 1;
                for (int n = 0; n < count && ti < tlen; n++, ti++)
                {
                    int c;
                    switch (cls)
                    {
                        case 0: c = ' '; break;
                        case 3: c = '0'; break;
                        case 9: c = '/'; break;
                        default: c = si < slen ? CharAt(src, soff + 2 * si++, portable) : ' '; break;
                    }
                    PutChar(c, tgt, toff + 2 * ti, portable);
                }
            }
            // Pads with spaces whatever target characters the descriptor did not reach. For
            // example, the descriptor 0x12 0x90 0x11 over the source "ABCDE" gives "ABC/DE".
            FillSpaces(tgt, toff + 2 * ti, 2 * (tlen - ti), portable);
        }
    }
}
