/*
 * Converts between the byte storage of COBOL items and .NET strings or byte arrays. Alphanumeric
 * and DBCS text is decoded and encoded with the code page that GetEncoding resolves, while the E
 * variants ignore it and go through the EBCDIC tables plus Latin-1. Moves into an alphanumeric
 * item go through Put, which copies at most the target length and fills the rest with a space
 * byte; national moves pad with two-byte spaces in the chosen byte order. The class also holds
 * UNSTRING splitting, comparison with a figurative constant, INSPECT CONVERTING and the copying of
 * file status bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Moves between COBOL items and .NET strings and byte arrays. Alphanumeric text is in the run
    /// unit's code page (E variants: EBCDIC, code page 037); national text is UTF-16, big-endian
    /// when portable; a move into an item pads it with spaces or truncates the text.
    /// </summary>
    [CLSCompliant(false)]
    public static class Helper
    {
        /// <summary>EBCDIC (code page 037) to ISO-8859-1.</summary>
        internal static readonly byte[] EbcdicToAscii =
        {
            0x00, 0x01, 0x02, 0x03, 0x9C, 0x09, 0x86, 0x7F, 0x97, 0x8D, 0x8E, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F,
            0x10, 0x11, 0x12, 0x13, 0x9D, 0x85, 0x08, 0x87, 0x18, 0x19, 0x92, 0x8F, 0x1C, 0x1D, 0x1E, 0x1F,
            0x80, 0x81, 0x82, 0x83, 0x84, 0x0A, 0x17, 0x1B, 0x88, 0x89, 0x8A, 0x8B, 0x8C, 0x05, 0x06, 0x07,
            0x90, 0x91, 0x16, 0x93, 0x94, 0x95, 0x96, 0x04, 0x98, 0x99, 0x9A, 0x9B, 0x14, 0x15, 0x9E, 0x1A,
            0x20, 0xA0, 0xE2, 0xE4, 0xE0, 0xE1, 0xE3, 0xE5, 0xE7, 0xF1, 0xA2, 0x2E, 0x3C, 0x28, 0x2B, 0x7C,
            0x26, 0xE9, 0xEA, 0xEB, 0xE8, 0xED, 0xEE, 0xEF, 0xEC, 0xDF, 0x21, 0x24, 0x2A, 0x29, 0x3B, 0xAC,
            0x2D, 0x2F, 0xC2, 0xC4, 0xC0, 0xC1, 0xC3, 0xC5, 0xC7, 0xD1, 0xA6, 0x2C, 0x25, 0x5F, 0x3E, 0x3F,
            0xF8, 0xC9, 0xCA, 0xCB, 0xC8, 0xCD, 0xCE, 0xCF, 0xCC, 0x60, 0x3A, 0x23, 0x40, 0x27, 0x3D, 0x22,
            0xD8, 0x61, 0x62, 0x63, 0x64, 0x65, 0x66, 0x67, 0x68, 0x69, 0xAB, 0xBB, 0xF0, 0xFD, 0xFE, 0xB1,
            0xB0, 0x6A, 0x6B, 0x6C, 0x6D, 0x6E, 0x6F, 0x70, 0x71, 0x72, 0xAA, 0xBA, 0xE6, 0xB8, 0xC6, 0xA4,
            0xB5, 0x7E, 0x73, 0x74, 0x75, 0x76, 0x77, 0x78, 0x79, 0x7A, 0xA1, 0xBF, 0xD0, 0xDD, 0xDE, 0xAE,
            0x5E, 0xA3, 0xA5, 0xB7, 0xA9, 0xA7, 0xB6, 0xBC, 0xBD, 0xBE, 0x5B, 0x5D, 0xAF, 0xA8, 0xB4, 0xD7,
            0x7B, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48, 0x49, 0xAD, 0xF4, 0xF6, 0xF2, 0xF3, 0xF5,
            0x7D, 0x4A, 0x4B, 0x4C, 0x4D, 0x4E, 0x4F, 0x50, 0x51, 0x52, 0xB9, 0xFB, 0xFC, 0xF9, 0xFA, 0xFF,
            0x5C, 0xF7, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58, 0x59, 0x5A, 0xB2, 0xD4, 0xD6, 0xD2, 0xD3, 0xD5,
            0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0xB3, 0xDB, 0xDC, 0xD9, 0xDA, 0x9F
        };

        /// <summary>ISO-8859-1 to EBCDIC (code page 037), the inverse of EbcdicToAscii.</summary>
        internal static readonly byte[] AsciiToEbcdic = new byte[256];

        /// <summary>
        /// Latin-1 maps each byte 0–255 to the character with the same number and back, so after
        /// table translation the E variants keep one character per byte.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        /// <summary>
        /// Builds AsciiToEbcdic by inverting EbcdicToAscii: the entry at each translated value
        /// receives the index it came from. If two indexes translated to the same value, the higher
        /// index would be the one kept.
        /// </summary>
        static Helper()
        {
            for (int i = 0; i < 256; i++)
            {
                AsciiToEbcdic[EbcdicToAscii[i]] = (byte)i;
            }
        }

        /// <summary>
        /// Resolution order is the program instance's run unit, then the thread's current run unit,
        /// then EncodingMF.Default when there is no run unit or it has no current code page.
        /// </summary>
        internal static Encoding GetEncoding(IObjectControl pgInstance)
        {
            RunUnit runUnit = pgInstance != null ? pgInstance._MF_CONTROL.runUnit : null;
            if (runUnit == null)
            {
                runUnit = RunUnit.GetCurrentRunUnit();
            }
            return (runUnit != null && runUnit.CurrentCodePage != null) ? runUnit.CurrentCodePage : EncodingMF.Default;
        }

        /// <summary>
        /// Rewrites each byte in [off, off + len) as table[byte] in place. The table needs 256
        /// entries so that every byte value is a valid index.
        /// </summary>
        private static void Translate(byte[] bytes, int off, int len, byte[] table)
        {
            for (int i = off, end = off + len; i < end; i++)
            {
                bytes[i] = table[bytes[i]];
            }
        }

        /// <summary>
        /// Copies n = min(src.Length, tlen) bytes and fills the remaining tlen - n bytes with the
        /// space byte. For example, 3 source bytes into a 5-byte item give the 3 bytes plus 2
        /// spaces, and 7 source bytes into the same item keep the first 5 bytes with no fill.
        /// </summary>
        private static void Put(byte[] tgt, int toff, int tlen, byte[] src, byte space)
        {
            int n = Math.Min(src.Length, tlen);
            Buffer.BlockCopy(src, 0, tgt, toff, n);
            Alphanumeric.InitBlock(tgt, toff + n, space, tlen - n);
        }

        #region Alphanumeric

        public static string MoveAlphaToString(byte[] src, int soff, int slen, IObjectControl pgInstance)
        {
            return GetEncoding(pgInstance).GetString(src, soff, slen);
        }

        /// <summary>
        /// Resolves the code page the same way GetEncoding does, but starts from a run unit rather
        /// than a program instance. A null run unit falls back to the thread's current run unit.
        /// </summary>
        internal static string MoveAlphaToString(byte[] src, int soff, int slen, RunUnit runUnit)
        {
            runUnit = runUnit ?? RunUnit.GetCurrentRunUnit();
            Encoding enc = (runUnit != null && runUnit.CurrentCodePage != null) ? runUnit.CurrentCodePage : EncodingMF.Default;
            return enc.GetString(src, soff, slen);
        }

        public static string MoveAlphaToString(byte[] src, int soff, int slen)
        {
            // A null instance makes GetEncoding start from the thread's current run unit.
            return MoveAlphaToString(src, soff, slen, (IObjectControl)null);
        }

        public static string AlphaToString(byte[] src, int soff, int slen)
        {
            return MoveAlphaToString(src, soff, slen);
        }

        public static string MoveAlphaEToString(byte[] src, int soff, int slen, IObjectControl pgInstance)
        {
            // The bytes are translated in a copy, so the COBOL item keeps its EBCDIC contents.
            byte[] tmp = SubArray(src, soff, slen);
            Translate(tmp, 0, slen, EbcdicToAscii);
            return Latin1.GetString(tmp);
        }

        public static void MoveStringToAlpha(byte[] tgt, int toff, int tlen, string value, IObjectControl pgInstance)
        {
            // A null value counts as empty, so the whole item becomes spaces. Text whose encoded
            // bytes are longer than tlen is cut at tlen bytes.
            Put(tgt, toff, tlen, GetEncoding(pgInstance).GetBytes(value ?? string.Empty), (byte)' ');
        }

        public static void MoveStringToAlpha(byte[] tgt, int toff, int tlen, string value)
        {
            MoveStringToAlpha(tgt, toff, tlen, value, null);
        }

        public static void MoveStringToAlphaE(byte[] tgt, int toff, int tlen, string value, IObjectControl pgInstance)
        {
            // The text is encoded as Latin-1 and translated to EBCDIC. Put then pads with 0x40,
            // which is passed as the space byte instead of an ASCII space.
            byte[] b = Latin1.GetBytes(value ?? string.Empty);
            Translate(b, 0, b.Length, AsciiToEbcdic);
            Put(tgt, toff, tlen, b, 0x40);
        }

        /// <summary>Bytes the text takes as alphanumeric data.</summary>
        public static int GetStringToAlphaLength(string value)
        {
            return GetStringToAlphaLength(value, null);
        }

        public static int GetStringToAlphaLength(string value, IObjectControl pgInstance)
        {
            // Counts bytes with the same code page that MoveStringToAlpha uses. The result is the
            // length before any truncation to an item.
            return GetEncoding(pgInstance).GetByteCount(value ?? string.Empty);
        }

        public static void MoveByteArrayToAlpha(byte[] tgt, int toff, int tlen, byte[] src)
        {
            // A null source leaves the target filled with spaces.
            Put(tgt, toff, tlen, src ?? new byte[0], (byte)' ');
        }

        public static byte[] MoveAlphaToByteArray(byte[] src, int soff, int slen)
        {
            return SubArray(src, soff, slen);
        }

        /// <summary>Moves slen elements into a tlen-element area: the shorter length is copied and
        /// the rest of the target is set to the element's default.</summary>
        public static void MoveArray<T>(T[] src, int soff, int slen, T[] tgt, int toff, int tlen)
        {
            // For example, slen 4 and tlen 6 copy 4 elements and reset the last 2 to default(T).
            // With slen greater than tlen, only tlen elements are copied and nothing is cleared.
            int len = Math.Min(slen, tlen);
            Array.Copy(src, soff, tgt, toff, len);
            Array.Clear(tgt, toff + len, tlen - len);
        }

        public static byte[] SubArray(byte[] src, int soff, int len)
        {
            // Always returns a new array, so callers can translate it in place without touching
            // the item.
            byte[] result = new byte[len];
            Buffer.BlockCopy(src, soff, result, 0, len);
            return result;
        }

        /// <summary>Translates EBCDIC bytes to ASCII in place.</summary>
        public static void ToAscii(byte[] bytes, int off, int len, IObjectControl pgInstance)
        {
            Translate(bytes, off, len, EbcdicToAscii);
        }

        /// <summary>An ASCII copy of EBCDIC bytes.</summary>
        public static byte[] AsAscii(byte[] bytes, int off, int len, IObjectControl pgInstance)
        {
            // Unlike ToAscii, the source bytes stay in EBCDIC.
            byte[] copy = SubArray(bytes, off, len);
            Translate(copy, 0, len, EbcdicToAscii);
            return copy;
        }

        /// <summary>Runs the run unit's code-set conversion function on an item in place.</summary>
        public static void CodesetConvert(byte[] bytes, int off, int len, int function, IObjectControl pgInstance)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit(pgInstance);
            // The conversion itself is done by CodePage.CodeSetConvert; the integer function is
            // cast to CodeSetFunction, and the item is wrapped as a Reference of len bytes.
            CodePage.CodeSetConvert((CodeSetFunction)function, new Reference(bytes, off, len), len, runUnit);
        }

        /// <summary>
        /// INSPECT item CONVERTING: every byte is replaced through the 256-byte translation table
        /// that starts at table[toff].
        /// </summary>
        public static void InspectConverting(byte[] bytes, int off, int len, byte[] table, int toff)
        {
            // The byte value is used as an offset from toff, so table[toff + 255] must be inside
            // the array. For example, byte 0x41 is replaced by table[toff + 0x41].
            for (int i = off, end = off + len; i < end; i++)
            {
                bytes[i] = table[toff + bytes[i]];
            }
        }

        /// <summary>Copies the two-byte file status from the FCD to the FILE STATUS item.</summary>
        public static void MoveStatus(byte[] fcd, int fcdOff, byte[] status, int statusOff)
        {
            // Both status bytes are copied unchanged.
            status[statusOff] = fcd[fcdOff];
            status[statusOff + 1] = fcd[fcdOff + 1];
        }

        public static void MoveStatusE(byte[] fcd, int fcdOff, byte[] status, int statusOff, IObjectControl pgInstance)
        {
            // The first status byte is always translated through AsciiToEbcdic.
            status[statusOff] = AsciiToEbcdic[fcd[fcdOff]];
            // A status 9 carries a binary error number in its second byte.
            status[statusOff + 1] = fcd[fcdOff] == (byte)'9' ? fcd[fcdOff + 1] : AsciiToEbcdic[fcd[fcdOff + 1]];
        }

        #endregion

        #region National and DBCS

        /// <summary>
        /// Both lengths here are in bytes.
        /// </summary>
        public static void MoveStringToNational(byte[] tgt, int toff, int tlen, string value, bool portable)
        {
            Encoding enc = National.GetUnicode(portable);
            byte[] b = enc.GetBytes(value ?? string.Empty);
            // & ~1 rounds the copy down to a whole number of two-byte characters. For example, 6
            // encoded bytes into a 5-byte item copy 4 bytes.
            int n = Math.Min(b.Length, tlen) & ~1;
            Buffer.BlockCopy(b, 0, tgt, toff, n);
            // The space is encoded with the same encoding as the text, so the fill is in the same
            // byte order.
            byte[] space = enc.GetBytes(" ");
            // Fills whole character pairs only, so an odd final byte of the item is left as it
            // was. For example, "AB" into tlen 7 copies 4 bytes, writes a space at bytes 4–5 and
            // leaves byte 6 untouched.
            for (int i = toff + n; i + 1 < toff + tlen; i += 2)
            {
                tgt[i] = space[0];
                tgt[i + 1] = space[1];
            }
        }

        public static string MoveNationalToString(byte[] src, int soff, int slen, bool portable)
        {
            return National.GetUnicode(portable).GetString(src, soff, slen);
        }

        public static string MoveDbcsToString(byte[] src, int soff, int slen)
        {
            // DBCS text uses the code page of the thread's current run unit, because no program
            // instance is passed.
            return GetEncoding(null).GetString(src, soff, slen);
        }

        public static void MoveStringToDbcs(byte[] tgt, int toff, int tlen, string value)
        {
            byte[] b = GetEncoding(null).GetBytes(value ?? string.Empty);
            int n = Math.Min(b.Length, tlen);
            Buffer.BlockCopy(b, 0, tgt, toff, n);
            // Repeats the two-byte DBCS space from DBCSChar.GetSpace(true) over the tlen - n bytes
            // left after the copied text.
            Alphanumeric.MoveAllAlphaToAlpha(DBCSChar.GetSpace(true), 0, tgt, toff + n, 2, tlen - n);
        }

        #endregion

        #region Strings

        /// <summary>
        /// UNSTRING value DELIMITED BY [ALL] delimiters INTO parts WITH POINTER pointer (1-based).
        /// allFlags marks the delimiters given with ALL; delimitersIn receives the delimiter that
        /// ended each part. Returns the number of parts filled.
        /// </summary>
        public static int Unstring(string value, char[] delimiters, bool[] allFlags, ref int pointer, string[] parts, char[] delimitersIn)
        {
            int filled = 0;
            // pointer is 1-based, and pos is the matching 0-based index.
            int pos = pointer - 1;
            // Stops when every part is filled or the text is used up. Each pass takes the text up
            // to the next character found in delimiters; with null delimiters, the whole remainder
            // becomes one part.
            for (int p = 0; p < parts.Length && pos < value.Length; p++)
            {
                int end = pos;
                int found = -1;
                while (end < value.Length && found < 0)
                {
                    found = delimiters == null ? -1 : Array.IndexOf(delimiters, value[end]);
                    if (found < 0) end++;
                }
                parts[p] = value.Substring(pos, end - pos);
                filled++;
                if (delimitersIn != null && p < delimitersIn.Length)
                {
                    // '\0' records that a part ended at the end of the text rather than at a
                    // delimiter.
                    delimitersIn[p] = found >= 0 ? delimiters[found] : '\0';
                }
                pos = end;
                if (found >= 0)
                {
                    // Steps over the delimiter just found. When that delimiter was given with ALL,
                    // any repeats of it are skipped too.
                    pos++;
                    if (allFlags != null && found < allFlags.Length && allFlags[found])
                    {
                        while (pos < value.Length && value[pos] == delimiters[found]) pos++;
                    }
                }
            }
            // Example: "A,,B" with ',' and ALL, pointer 1 and three parts gives "A" and "B",
            // returns 2 and leaves pointer at 5. Without ALL it gives "A", "" and "B" and returns
            // 3.
            pointer = pos + 1;
            return filled;
        }

        /// <summary>Compares a string with a figurative constant (the text repeated): 0 when equal.</summary>
        public static int CompareStringFig(string value, string figurative)
        {
            // The figurative text is repeated over the whole length of the value. The first
            // differing character decides the result, whose sign follows char.CompareTo. For
            // example, "***" against "*" gives 0, and "**A" against "*" is positive. An empty
            // value always equals a non-empty figurative.
            value = value ?? string.Empty;
            if (string.IsNullOrEmpty(figurative))
            {
                // An empty figurative equals only an empty value; anything else gives 1.
                return value.Length == 0 ? 0 : 1;
            }
            for (int i = 0; i < value.Length; i++)
            {
                int c = value[i].CompareTo(figurative[i % figurative.Length]);
                if (c != 0) return c;
            }
            return 0;
        }

        /// <summary>True in a 64-bit process.</summary>
        public static bool Isx64()
        {
            // IntPtr.Size is 8 bytes in a 64-bit process and 4 in a 32-bit one.
            return IntPtr.Size == 8;
        }

        #endregion
    }
}
