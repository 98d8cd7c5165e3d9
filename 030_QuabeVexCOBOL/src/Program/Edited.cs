/*
 * Writes numbers into edited pictures, reads them back, and moves text into alphanumeric-edited
 * and DBCS-edited items. A numeric store first turns the edit descriptor into a picture string
 * (Picture) and the value into an unsigned digit string plus a negative flag. EditNumber then lays
 * the digits over the picture in ASCII, and PutText writes the result into the target, translating
 * to EBCDIC when asked. The decimal point and comma come from eds through EdsChar. De-editing
 * scans the stored text for digits, the point and sign marks, while the alphanumeric and DBCS
 * moves walk the descriptor bytes directly without building a picture.
 */
using System;
using System.Text;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Numeric-edited, alphanumeric-edited and DBCS-edited items. An edit descriptor (edesc) is
    /// the compiled picture that COBOLDesc builds: one byte an entry, the high nibble the symbol
    /// class (0 B, 1 - or A, 2 +, 3 0, 4 9, 5 currency, 6 Z, 7 comma, 8 X/N or CR, 9 /, 10 V,
    /// 11 DB, 12 P, 13 *, 14 decimal point, 15 a null-terminated currency string follows), the
    /// low nibble the repeat count less one. eds holds the decimal point and the comma.
    /// </summary>
    [CLSCompliant(false)]
    public static class Edited
    {
        /// <summary>
        /// Edit characters by index: 0 space, 1 '*', 2 '+', 3 '0', 4 '9', 5 ',', 6 '.', 7 '$',
        /// 8 'B', 9 '/', 10 'C', 11 'R', 12 'D', 13 'Z', 14 'S', 15 'V', 16 'P', 17 'E', 18 'X',
        /// 19 'A', 20 'N', 21 'G', 22 '-'.
        /// </summary>
        public static readonly byte[] ed_ascii = Encoding.ASCII.GetBytes(" *+09,.$B/CRDZSVPEXANG-");

        /// <summary>
        /// Output is EBCDIC only when a caller hands over this exact array, since
        /// store64bitNumericEdited and storeNumericEdited compare references.
        /// </summary>
        public static readonly byte[] ed_ebcdic = ToEbcdic(ed_ascii);

        private static byte[] ToEbcdic(byte[] ascii)
        {
            byte[] b = new byte[ascii.Length];
            for (int i = 0; i < b.Length; i++)
            {
                // Each byte is translated one for one, so index i names the same edit character in
                // both arrays.
                b[i] = Helper.AsciiToEbcdic[ascii[i]];
            }
            return b;
        }

        #region Picture decoding

        /// <summary>
        /// CR and DB are each held as one character of the picture string; EditNumber expands each
        /// to two bytes.
        /// </summary>
        private const char CR = 'C';
        private const char DB = 'D';

        /// <summary>The picture symbols of an edit descriptor, one a position (CR/DB one each).</summary>
        private static string Picture(byte[] edesc, int edoff, int edlen, out string currency)
        {
            // Indexed by the high nibble. Class 15 is handled before indexing, since the string
            // holds only 15 symbols.
            const string classes = "B-+09$Z,X/VDP*.";
            StringBuilder pic = new StringBuilder();
            currency = null;
            for (int i = edoff; i < edoff + edlen && i < edesc.Length; i++)
            {
                int cls = edesc[i] >> 4;
                // Low nibble plus one: byte 0x42 is class 4 ('9') repeated 3 times, giving '999'.
                int count = (edesc[i] & 0x0F) + 1;
                if (cls == 15)
                {
                    // The currency string starts after the class byte and runs up to the next 0
                    // byte.
                    int start = i + 1, end = start;
                    while (end < edesc.Length && edesc[end] != 0) end++;
                    currency = Encoding.ASCII.GetString(edesc, start, end - start);
                    // It takes one '$' position in the picture; i moves to the terminator and the
                    // loop's i++ steps past it.
                    pic.Append('$');
                    i = end;
                    continue;
                }
                char c = classes[cls];
                // A single class-8 entry in a picture that has 9, Z or * is the CR symbol;
                // elsewhere class 8 stays X.
                if (c == 'X' && count == 1 && LooksNumeric(edesc, edoff, edlen)) c = CR;
                pic.Append(c, count);
            }
            return pic.ToString();
        }

        /// <summary>
        /// True when any entry has class 4 (9), 6 (Z) or 13 (*).
        /// </summary>
        private static bool LooksNumeric(byte[] edesc, int edoff, int edlen)
        {
            for (int i = edoff; i < edoff + edlen && i < edesc.Length; i++)
            {
                int cls = edesc[i] >> 4;
                if (cls == 4 || cls == 6 || cls == 13) return true;
            }
            return false;
        }

        /// <summary>
        /// The first symbol of a floating string is excluded: in '$$$9' positions 1, 2 and 3 take
        /// digits, while position 0 only holds the symbol.
        /// </summary>
        private static bool IsDigitPosition(string pic, int i, char floating, int floatStart)
        {
            char c = pic[i];
            return c == '9' || c == 'Z' || c == '*' || (c == floating && i > floatStart);
        }

        #endregion

        #region Numeric editing

        /// <summary>
        /// Edits the digits (rightmost ones used, value aligned on the picture's decimal point)
        /// into the characters of the picture.
        /// </summary>
        private static string EditNumber(string pic, string digits, bool negative, char decpt, char comma, string currency)
        {
            // A floating insertion symbol is a run of two or more +, - or $ (counted from the first).
            char floating = '\0';
            int floatStart = -1, floatEnd = -1;
            // Tries $, then +, then -, and takes the first whose first occurrence is followed by
            // the same symbol; a single occurrence stays a fixed insertion character.
            foreach (char f in new[] { '$', '+', '-' })
            {
                int first = pic.IndexOf(f);
                if (first >= 0 && first + 1 < pic.Length && pic[first + 1] == f)
                {
                    floating = f;
                    floatStart = first;
                    floatEnd = first;
                    while (floatEnd + 1 < pic.Length && pic[floatEnd + 1] == f) floatEnd++;
                    break;
                }
            }
            int positions = 0;
            for (int i = 0; i < pic.Length; i++)
            {
                if (IsDigitPosition(pic, i, floating, floatStart)) positions++;
            }
            // Keeps the rightmost digits or pads zeros on the left, so 45 in 'ZZ9' becomes '045'
            // and 12345 becomes '345'.
            digits = digits.Length >= positions ? digits.Substring(digits.Length - positions) : digits.PadLeft(positions, '0');
            bool zero = digits.Trim('0').Length == 0;
            // The sign of zero is dropped, so no CR, DB or '-' shows for it.
            if (zero) negative = false;
            // Any '*' in the picture makes '*' the fill for suppressed positions instead of space.
            char fill = pic.IndexOf('*') >= 0 ? '*' : ' ';
            // With no '9' and some suppressing symbol, a zero value shows as fill only: 'ZZZ'
            // gives three spaces and '**.**' gives '**.**'.
            if (zero && pic.IndexOf('9') < 0 && (pic.IndexOf('Z') >= 0 || pic.IndexOf('*') >= 0 || floating != '\0'))
            {
                // a zero value in a fully suppressed picture: all fill ('*' keeps the point)
                StringBuilder blank = new StringBuilder();
                foreach (char c in pic)
                {
                    // V and P take no character position.
                    if (c == 'V' || c == 'P') continue;
                    blank.Append(fill == '*' && c == '.' ? decpt : fill);
                    // CR and DB occupy two bytes, so a second fill character is added.
                    if (c == CR || c == DB) blank.Append(fill);
                }
                return blank.ToString();
            }

            // Sign text for '+' insertions: '+' for zero and for positive values.
            string sign = negative ? "-" : "+";
            StringBuilder result = new StringBuilder();
            // Becomes true at the first non-zero digit or a '9', after which no suppression
            // happens; di walks the fitted digits, and floatSlot remembers the last blank that the
            // floating symbol could take.
            bool started = false;
            int di = 0;
            int floatSlot = -1;
            for (int i = 0; i < pic.Length; i++)
            {
                char c = pic[i];
                if (IsDigitPosition(pic, i, floating, floatStart))
                {
                    char d = digits[di++];
                    // Only Z, * and floating positions suppress, and only leading zeros: 'ZZ9'
                    // with '045' turns the first position into fill and prints the rest.
                    bool suppress = c != '9' && !started && d == '0';
                    if (suppress)
                    {
                        // '*' positions always show '*'. Floating positions show a space that the
                        // symbol may later take. Z positions show the fill.
                        result.Append(c == '*' ? '*' : (c == floating ? ' ' : fill));
                        if (c == floating) floatSlot = result.Length - 1;
                    }
                    else
                    {
                        started = true;
                        result.Append(d);
                    }
                    continue;
                }
                // The first floating symbol is kept as a blank slot, so the symbol still has room
                // when every digit is significant.
                if (i == floatStart)
                {
                    result.Append(' ');
                    floatSlot = result.Length - 1;
                    continue;
                }
                // Insertion characters before the first significant digit are suppressed only in
                // pictures that suppress at all.
                bool suppressing = !started && (floating != '\0' || pic.IndexOf('Z') >= 0 || pic.IndexOf('*') >= 0);
                switch (c)
                {
                    case 'V':
                    case 'P':
                        break;
                    case '.':
                        bool more = false;
                        for (int k = di; k < digits.Length; k++) more |= digits[k] != '0';
                        // The point prints once something has printed, when a non-zero digit
                        // follows, or when a '9' lies at or after it; otherwise it becomes fill.
                        // 'ZZ.ZZ' with digits '0005' prints the point because the 5 follows,
                        // giving '  .05'.
                        if (started || more || pic.IndexOf('9', i) >= 0)
                        {
                            started = true;
                            result.Append(decpt);
                        }
                        else
                        {
                            result.Append(fill);
                        }
                        break;
                    case ',':
                    case 'B':
                    case '0':
                    case '/':
                        if (suppressing)
                        {
                            // Under a floating string a suppressed insertion becomes a blank slot
                            // for the symbol: '$$,$$9' with 45 gives '   $45', with the '$' just
                            // before the 4.
                            result.Append(floating != '\0' ? ' ' : fill);
                            if (floating != '\0') floatSlot = result.Length - 1;
                        }
                        else
                        {
                            // Once digits have started, ',' prints the comma from eds, 'B' a
                            // space, and '0' and '/' themselves.
                            result.Append(c == ',' ? comma : c == 'B' ? ' ' : c);
                        }
                        break;
                    case '+':
                        result.Append(sign);
                        break;
                    case '-':
                        result.Append(negative ? '-' : ' ');
                        break;
                    case '$':
                        result.Append(currency ?? "$");
                        break;
                    case CR:
                        // CR and DB show only for negative values, else two spaces, so the width
                        // stays the same.
                        result.Append(negative ? "CR" : "  ");
                        break;
                    case DB:
                        result.Append(negative ? "DB" : "  ");
                        break;
                    default:
                        result.Append(c);
                        break;
                }
            }
            if (floating != '\0' && floatSlot >= 0)
            {
                // the floating symbol goes just left of the first significant character
                string symbol = floating == '$' ? (currency ?? "$") : floating == '+' ? sign : (negative ? "-" : " ");
                // Only the first character is placed, so a multi-character currency string puts
                // just its first character in the slot.
                result[floatSlot] = symbol[0];
            }
            return result.ToString();
        }

        private static void PutText(string text, byte[] tgt, int toff, int tlen, bool ebcdic)
        {
            // Writes exactly tlen bytes: longer text is cut on the right and shorter text is
            // padded with spaces. Each char is cast to a byte, keeping its low 8 bits, before any
            // EBCDIC translation.
            for (int i = 0; i < tlen; i++)
            {
                byte b = (byte)(i < text.Length ? text[i] : ' ');
                tgt[toff + i] = ebcdic ? Helper.AsciiToEbcdic[b] : b;
            }
        }

        private static char EdsChar(byte[] eds, int edsoff, int index, char dflt, bool ebcdic)
        {
            // Index 0 is the decimal point and index 1 the comma. A null eds, an index past its
            // end, or a 0 byte gives the default.
            if (eds == null || edsoff + index >= eds.Length || eds[edsoff + index] == 0) return dflt;
            byte b = eds[edsoff + index];
            // EBCDIC bytes are turned back into ASCII, since EditNumber builds ASCII text.
            return (char)(ebcdic ? Helper.EbcdicToAscii[b] : b);
        }

        private static void StoreEdited(string digits, bool negative, byte[] tgt, int toff, int tlen,
                                        byte[] edesc, int edoff, int edlen, byte[] eds, int edsoff, bool ebcdic)
        {
            string currency;
            string pic = Picture(edesc, edoff, edlen, out currency);
            // The currency string read from the descriptor is passed through as it stands.
            string edited = EditNumber(pic, digits, negative, EdsChar(eds, edsoff, 0, '.', ebcdic), EdsChar(eds, edsoff, 1, ',', ebcdic), currency);
            PutText(edited, tgt, toff, tlen, ebcdic);
        }

        private static string Digits(long value)
        {
            // Only the magnitude goes into the digit string; the sign travels as a separate flag.
            return value < 0 ? ((ulong)(-value)).ToString() : value.ToString();
        }

        /// <summary>MOVE of an integer to a numeric-edited item; eflg's low byte is the descriptor length.</summary>
        public static void Store32bitNumericEdited(int value, byte[] tgt, int toff, int tlen, byte[] edesc, int edoff, int eflg, byte[] eds, int edsoff)
        {
            // Only the low byte of eflg is read as the descriptor length.
            StoreEdited(Digits(value), value < 0, tgt, toff, tlen, edesc, edoff, eflg & 255, eds, edsoff, false);
        }

        public static void Store32bitNumericEditedE(int value, byte[] tgt, int toff, int tlen, byte[] edesc, int edoff, int eflg, byte[] eds, int edsoff)
        {
            StoreEdited(Digits(value), value < 0, tgt, toff, tlen, edesc, edoff, eflg & 255, eds, edsoff, true);
        }

        public static void Store64bitNumericEdited(long value, byte[] tgt, int toff, int tlen, byte[] edesc, int edoff, int eflg, byte[] eds, int edsoff)
        {
            StoreEdited(Digits(value), value < 0, tgt, toff, tlen, edesc, edoff, eflg & 255, eds, edsoff, false);
        }

        public static void Store64bitNumericEditedE(long value, byte[] tgt, int toff, int tlen, byte[] edesc, int edoff, int eflg, byte[] eds, int edsoff)
        {
            StoreEdited(Digits(value), value < 0, tgt, toff, tlen, edesc, edoff, eflg & 255, eds, edsoff, true);
        }

        /// <summary>As Store64bitNumericEdited, with the edit characters given (ed_ascii or ed_ebcdic).</summary>
        public static void store64bitNumericEdited(long value, byte[] tgt, int toff, int tlen, byte[] edesc, int edoff, int edlen,
                                                   byte[] eds, int edsoff, byte[] edbasis)
        {
            // edbasis is compared by reference with ed_ebcdic, so only that array selects EBCDIC
            // output.
            StoreEdited(Digits(value), value < 0, tgt, toff, tlen, edesc, edoff, edlen & 255, eds, edsoff, edbasis == ed_ebcdic);
        }

        /// <summary>
        /// The editing step of BigDecimal.StoreEdited: dig holds diglen display digits (the value
        /// aligned to the picture); bit 0x20000 of eflg marks a negative value.
        /// </summary>
        public static void storeNumericEdited(byte[] edesc, int edoff, byte[] dig, int digoff, int diglen, byte[] tgt, int toff, int tlen,
                                              int esize, int eflg, byte[] eds, int edsoff, byte[] edbasis)
        {
            StringBuilder digits = new StringBuilder(diglen);
            for (int i = digoff; i < digoff + diglen; i++)
            {
                // Low nibbles turn ASCII or EBCDIC digit bytes into '0'-'9'.
                digits.Append((char)('0' + (dig[i] & 0x0F)));
            }
            // esize is used as the descriptor length as it stands, without masking.
            StoreEdited(digits.ToString(), (eflg & 0x20000) != 0, tgt, toff, tlen, edesc, edoff, esize, eds, edsoff, edbasis == ed_ebcdic);
        }

        /// <summary>MOVE of an unsigned DISPLAY item (slen digits) to a numeric-edited item.</summary>
        public static void MoveDisplayToEdited(byte[] src, int soff, int slen, byte[] tgt, int toff, int tlen,
                                               byte[] edesc, int edoff, int eflg, byte[] eds, int edsoff, int tdig)
        {
            MoveDisplayToEdited(src, soff, slen, tgt, toff, tlen, edesc, edoff, eflg, eds, edsoff, false);
        }

        public static void MoveDisplayToEditedE(byte[] src, int soff, int slen, byte[] tgt, int toff, int tlen,
                                                byte[] edesc, int edoff, int eflg, byte[] eds, int edsoff, int tdig)
        {
            MoveDisplayToEdited(src, soff, slen, tgt, toff, tlen, edesc, edoff, eflg, eds, edsoff, true);
        }

        private static void MoveDisplayToEdited(byte[] src, int soff, int slen, byte[] tgt, int toff, int tlen,
                                                byte[] edesc, int edoff, int eflg, byte[] eds, int edsoff, bool ebcdic)
        {
            StringBuilder digits = new StringBuilder(slen);
            for (int i = soff; i < soff + slen; i++)
            {
                // Takes the low nibble of each byte, so any zone, including an overpunched sign,
                // is dropped and the value is taken as positive.
                digits.Append((char)('0' + (src[i] & 0x0F)));
            }
            StoreEdited(digits.ToString(), false, tgt, toff, tlen, edesc, edoff, eflg & 255, eds, edsoff, ebcdic);
        }

        /// <summary>De-editing: the value shown in a numeric-edited item.</summary>
        public static BigDecimal loadBigDecimal(byte[] src, int soff, int slen, byte[] edesc, int edoff, int edlen,
                                                byte[] eds, int edsoff, int scaling, bool check, IObjectControl pgInstance)
        {
            return LoadEdited(src, soff, slen, eds, edsoff, false);
        }

        public static BigDecimal loadBigDecimalEbcdic(byte[] src, int soff, int slen, byte[] edesc, int edoff, int edlen,
                                                      byte[] eds, int edsoff, int scaling, bool check, IObjectControl pgInstance)
        {
            return LoadEdited(src, soff, slen, eds, edsoff, true);
        }

        private static char Upper(byte b, bool ebcdic)
        {
            // Gives the byte as an ASCII char, translating from EBCDIC first, so that the C of CR
            // and the D of DB can be checked.
            return (char)(ebcdic ? Helper.EbcdicToAscii[b] : b);
        }

        private static BigDecimal LoadEdited(byte[] src, int soff, int slen, byte[] eds, int edsoff, bool ebcdic)
        {
            // The point comes from eds, so a picture that swaps point and comma is parsed the same
            // way. Every other character, including the comma, '+', '$', '*' and spaces, is
            // skipped.
            char decpt = EdsChar(eds, edsoff, 0, '.', ebcdic);
            StringBuilder number = new StringBuilder();
            bool negative = false;
            for (int i = soff; i < soff + slen; i++)
            {
                char c = (char)(ebcdic ? Helper.EbcdicToAscii[src[i]] : src[i]);
                // ' $1,234.50CR' gives the digits '1234.50' and, from the R after a C, a negative
                // value: -1234.50.
                if (c >= '0' && c <= '9') number.Append(c);
                else if (c == decpt) number.Append('.');
                else if (c == '-' || c == 'R' && i > soff && Upper(src[i - 1], ebcdic) == 'C' || c == 'B' && i > soff && Upper(src[i - 1], ebcdic) == 'D') negative = true;
            }
            // An item holding no digits, such as all spaces, reads as zero instead of failing to
            // parse.
            if (number.Length == 0) number.Append('0');
            return BigDecimal.Parse((negative ? "-" : "") + number);
        }

        #endregion

        #region Alphanumeric and DBCS editing

        private static void MoveAlpha(byte[] edesc, int edoff, byte[] src, int soff, byte[] tgt, int toff, int slen, int edlen, bool ebcdic)
        {
            // si walks the source and ti the target. The target gets one byte per picture position
            // whether or not the source has bytes left.
            int si = soff, send = soff + slen, ti = toff;
            byte space = ebcdic ? (byte)0x40 : (byte)' ';
            for (int i = edoff; i < edoff + edlen; i++)
            {
                int cls = edesc[i] >> 4;
                int count = (edesc[i] & 0x0F) + 1;
                for (int n = 0; n < count; n++)
                {
                    switch (cls)
                    {
                        // B, 0 and / are inserted (0x40, 0xF0 and 0x61 in EBCDIC); every other
                        // class takes the next source byte, or a space once the source is used up.
                        // 'XX/XX' (0x81 0x90 0x81) with 'ABCD' gives 'AB/CD'.
                        case 0: tgt[ti++] = space; break;
                        case 3: tgt[ti++] = ebcdic ? (byte)0xF0 : (byte)'0'; break;
                        case 9: tgt[ti++] = ebcdic ? (byte)0x61 : (byte)'/'; break;
                        default: tgt[ti++] = si < send ? src[si++] : space; break;
                    }
                }
            }
        }

        /// <summary>MOVE to an alphanumeric-edited item: X, A and 9 take source characters; B, 0 and / are inserted.</summary>
        public static void MoveAlphaToEdited(byte[] edesc, int edoff, byte[] src, int soff, byte[] tgt, int toff, int slen, int edlen)
        {
            MoveAlpha(edesc, edoff, src, soff, tgt, toff, slen, edlen, false);
        }

        public static void MoveAlphaToEditedE(byte[] edesc, int edoff, byte[] src, int soff, byte[] tgt, int toff, int slen, int edlen)
        {
            MoveAlpha(edesc, edoff, src, soff, tgt, toff, slen, edlen, true);
        }

        /// <summary>MOVE to a DBCS-edited item: G/N positions take two-byte characters, B inserts a DBCS space.</summary>
        public static void moveDbcsEdited(byte[] edesc, int edoff, byte[] src, int soff, byte[] tgt, int toff, int slen, int edlen,
                                          bool isDbspace, int flags, RunUnit runUnit)
        {
            // Each position takes two bytes; the space is the code page's double-byte space or two
            // single spaces, as GetSpace decides.
            byte[] space = DBCSChar.GetSpace(isDbspace);
            int si = soff, send = soff + slen, ti = toff;
            for (int i = edoff; i < edoff + edlen; i++)
            {
                int cls = edesc[i] >> 4;
                int count = (edesc[i] & 0x0F) + 1;
                for (int n = 0; n < count; n++)
                {
                    // si + 1 >= send + 1 is the same as si >= send: once the source is used up,
                    // the remaining positions get the space, as B positions do.
                    if (cls == 0 || si + 1 >= send + 1)
                    {
                        tgt[ti++] = space[0];
                        tgt[ti++] = space[1];
                    }
                    else
                    {
                        tgt[ti++] = src[si++];
                        // When only one source byte is left, the second byte of the position is
                        // the space's second byte.
                        tgt[ti++] = si < send ? src[si++] : space[1];
                    }
                }
            }
        }

        #endregion
    }
}
