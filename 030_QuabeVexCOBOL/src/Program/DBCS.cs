/*
 * Validates, moves and compares double-byte character data held in byte arrays addressed by offset
 * and length. The validators walk the bytes and accept a two-byte unit, a space or a pair of
 * spaces, and the Test* methods turn their results into 0 for valid and 1 for invalid. The moves
 * call moveDbcs, which fills the target in two-byte units and returns the target bytes it left
 * unfilled; the caller then pads those with the double-byte space or by repeating what was copied.
 * The compares check the common prefix through Alphanumeric and then compare the longer side's
 * tail against spaces. Each call fetches the run unit, either the current one or the one for the
 * given program instance.
 */
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// This class contains methods used by functions such as DBCS
    /// </summary>
    [System.CLSCompliant(false)]
    public class DBCS
    {
        /// <summary>
        /// Single-byte space used to recognise single spaces and pairs of single spaces among
        /// double-byte data.
        /// </summary>
        private const byte ASCII_SPACE = (byte)' ';

        /// <summary>
        /// Tests whether a string contains valid Japanese characters.
        /// </summary>
        /// <param name="src">source string</param>
        /// <param name="soff">offset within source string</param>
        /// <param name="slen">source length</param>
        /// <param name="isDbspace">whether to check for DBCS spaces</param>
        public static int TestJapanese(byte[] src, /*DBCS.c*/ int soff, int slen, bool isDbspace)
        {
            // Walks one byte at a time; when a two-byte unit is recognised the extra decrement and
            // increment step past its second byte as well. An empty range returns 0.
            for (; slen > 0; slen--, soff++)
            {
                if (testdb(src, soff, slen, RunUnit.GetCurrentRunUnit()))
                {
                    slen--;
                    soff++;
                    continue;
                }
                else if (!isDbspace && slen > 1 && src[soff] == ASCII_SPACE && src[soff + 1] == ASCII_SPACE)
                {
                    slen--;
                    soff++;
                    continue;
                }
                else if (!DBCSChar.IsShiftJis() || src[soff] >= 0x80)
                {
                    // ?: DBCS_testDB Japanese Extended String --> Yes
                }
                else
                {
                    /* Non-DB characters, return error; */
                    return 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// MoveAlphaToDbcs
        /// </summary>
        public static void MoveAlphaToDbcs(byte[] src, /*DBCS.c*/ int soff,
                          byte[] tgt, int toff,
                          int slen, int tlen, bool isDbspace)
        {
            int len;

            // moveDbcs returns the count of target bytes left unwritten. For example, with tlen 6
            // and two single-byte source characters, each becomes a two-byte pair, 4 bytes are
            // written and 2 are returned.
            len = moveDbcs(src, soff, tgt, toff, slen, tlen, isDbspace, RunUnit.GetCurrentRunUnit());
            if (len > 0)
            {
                // String is less than target length so pad it.
                toff += (tlen - len);
                byte[] dbSpace = DBCSChar.GetSpace(isDbspace);
                do
                {
                    tgt[toff++] = dbSpace[0];
                    tgt[toff++] = dbSpace[1];
                    len -= 2;
                } while (len > 0);
            }
        }

        /// <summary>
        /// MoveAllAlphaToDbcs
        /// </summary>
        public static void MoveAllAlphaToDbcs(byte[] src, /*DBCS.c*/ int soff,
                            byte[] tgt, int toff,
                            int slen, int tlen, bool isDbspace)
        {
            int len;

            len = moveDbcs(src, soff, tgt, toff, slen, tlen, isDbspace, RunUnit.GetCurrentRunUnit());
            if (len > 0)
            {
                /* Fill to the end with the same characters as was copied. */
                for (int toff2 = toff + tlen - len; len > 0;)
                {
                    tgt[toff2++] = tgt[toff++];
                    len--;
                }
            }
        }

        /// <summary>
        /// Tests whether a string contains valid Japanese characters.
        /// </summary>
        /// <param name="src">source string</param>
        /// <param name="soff">offset within source string</param>
        /// <param name="slen">source length</param>
        /// <param name="isDbspace">whether to check for DBCS spaces</param>
        /// <param name="pgInstance">IL program instance</param>
        /// <returns>true if the DBCS string is valid Japanese, else false</returns>
        public static bool IsJapanese(byte[] src, /*DBCS.c*/ int soff, int slen, bool isDbspace, IObjectControl pgInstance)
        {
            // Same walk as TestJapanese above, but with the run unit of the given program instance
            // and a bool result; an empty range gives true.
            for (; slen > 0; slen--, soff++)
            {
                if (testdb(src, soff, slen, RunUnit.GetCurrentRunUnit(pgInstance)))
                {
                    slen--;
                    soff++;
                    continue;
                }
                else if (!isDbspace && slen > 1 && src[soff] == ASCII_SPACE && src[soff + 1] == ASCII_SPACE)
                {
                    slen--;
                    soff++;
                    continue;
                }
                else if (!DBCSChar.IsShiftJis() || src[soff] >= 0x80)
                {
                    // ?: DBCS_testDB Japanese Extended String --> Yes
                }
                else
                {
                    /* Non-DB characters, return error; */
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Without double-byte space checking a single-byte space is skipped one byte at a time;
        /// with it, only a double-byte space pair is skipped, and a lone single-byte space must
        /// then pass the pair check. Every other position is checked as a two-byte unit, and the
        /// extra step past it follows the check.
        /// </summary>
        public static bool IsKanji(byte[] src, /*DBCS.c*/ int soff, int slen, bool isDbspace, IObjectControl pgInstance)
        {
            byte[] dbSpace = DBCSChar.GetSpace(isDbspace);

            for (; slen > 0; slen--, soff++)
            {
                if (!isDbspace)
                {
                    if (src[soff] == ASCII_SPACE)
                    {
                        continue;
                    }
                }
                else if (src[soff] == dbSpace[0] && src[soff + 1] == dbSpace[1])
                {
                    slen--;
                    soff++;
                    continue;
                }

                if (!IsKanji(src, soff))
                {
                    return false;
                }

                slen--;
                soff++;
            }

            return true;
        }

        public static bool IsKanjiE(byte[] src, /*DBCS.c*/ int soff,
                   int slen, IObjectControl pgInstance)
        {
            // An odd length cannot be split into whole pairs and is rejected at once; an empty
            // range is accepted.
            if ((slen % 2) == 1)
            {
                return false;
            }

            for (; slen > 0; slen -= 2, soff += 2)
            {
                if (!IsKanjiE(src, soff))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool IsKanjiE(byte[] c, /*DBCS_c*/ int soff)
        {
            // A pair of 0x40 bytes is accepted; otherwise the first byte must lie in 0x41 to 0x7f
            // and the second in 0x41 to 0xfe.
            if (c[soff] == 0x40 && c[soff + 1] == 0x40)
            {
                return true;
            }

            if (c[soff] >= 0x41 && c[soff] <= 0x7f && c[soff + 1] >= 0x41 && c[soff + 1] <= 0xfe)
            {
                return true;
            }

            return false;
        }

        private static bool IsKanji(byte[] c, /*DBCS_c*/ int soff)
        {
            // The first byte must fall in 0x88 to 0x9f or 0xe0 to 0xfc. Two first bytes narrow the
            // second byte further: 0xee followed by 0xed is rejected, as is 0xfa followed by 0x5b.
            // A pair passing these range checks must still be reported as two bytes long by
            // DBCSChar.GetCharSize.
            if ((c[soff] >= 0x88 && c[soff] <= 0x9f) || (c[soff] >= 0xe0 && c[soff] <= 0xfc))
            {
                switch (c[soff])
                {
                    case 0xee:
                        if (c[soff + 1] > 0xec)
                        {
                            return false;
                        }

                        break;

                    case 0xfa:
                        if (c[soff + 1] < 0x5c)
                        {
                            return false;
                        }

                        break;
                }

                if (DBCSChar.GetCharSize(c, soff, 2, RunUnit.GetCurrentRunUnit()) == 2)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool IsDBCS(byte[] src, /*DBCS.c*/ int soff, int slen, bool isDbspace, IObjectControl pgInstance)
        {
            byte[] dbSpace = DBCSChar.GetSpace(isDbspace);

            // Same walk as the multi-byte IsKanji above, but each unit only has to be reported as
            // two bytes long by the private IsDBCS.
            for (; slen > 0; slen--, soff++)
            {
                if (!isDbspace)
                {
                    if (src[soff] == ASCII_SPACE)
                    {
                        continue;
                    }
                }
                else if (src[soff] == dbSpace[0] && src[soff + 1] == dbSpace[1])
                {
                    slen--;
                    soff++;
                    continue;
                }

                if (!IsDBCS(src, soff))
                {
                    return false;
                }

                slen--;
                soff++;
            }

            return true;
        }

        private static bool IsDBCS(byte[] c, /*DBCS_c*/ int soff)
        {
            if (DBCSChar.GetCharSize(c, soff, 2, RunUnit.GetCurrentRunUnit()) == 2)
            {
                return true;
            }

            return false;
        }

        public static bool IsDBCSE(byte[] src, /*DBCS.c*/ int soff,
                   int slen, IObjectControl pgInstance)
        {
            // Like IsKanjiE, odd lengths fail and an empty range passes; the pair rule in IsDBCSE
            // below lets the first byte reach 0xfe.
            if ((slen % 2) == 1)
            {
                return false;
            }

            for (; slen > 0; slen -= 2, soff += 2)
            {
                if (!IsDBCSE(src, soff))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool IsDBCSE(byte[] c, /*DBCS_c*/ int soff)
        {
            if (c[soff] == 0x40 && c[soff + 1] == 0x40)
            {
                return true;
            }

            if (c[soff] >= 0x41 && c[soff] <= 0xfe && c[soff + 1] >= 0x41 && c[soff + 1] <= 0xfe)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The Test* wrappers return 0 when the matching Is* method returns true and 1 otherwise.
        /// </summary>
        public static int TestJapanese(byte[] src, /*DBCS.c*/ int soff, int slen, bool isDbspace, IObjectControl pgInstance)
        {
            if (!IsJapanese(src, soff, slen, isDbspace, pgInstance))
            {
                return 1;
            }

            return 0;
        }

        public static int TestKanji(byte[] src, /*DBCS.c*/ int soff, int slen, bool isDbspace, IObjectControl pgInstance)
        {
            if (!IsKanji(src, soff, slen, isDbspace, pgInstance))
            {
                return 1;
            }

            return 0;
        }

        public static int TestKanjiE(byte[] src, /*DBCS.c*/ int soff, int slen, IObjectControl pgInstance)
        {
            if (!IsKanjiE(src, soff, slen, pgInstance))
            {
                return 1;
            }

            return 0;
        }

        public static int TestDBCS(byte[] src, /*DBCS.c*/ int soff, int slen, bool isDbspace, IObjectControl pgInstance)
        {
            if (!IsDBCS(src, soff, slen, isDbspace, pgInstance))
            {
                return 1;
            }

            return 0;
        }

        public static int TestDBCSE(byte[] src, /*DBCS.c*/ int soff, int slen, IObjectControl pgInstance)
        {
            if (!IsDBCSE(src, soff, slen, pgInstance))
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// MoveAlphaToDbcs
        /// </summary>
        public static void MoveAlphaToDbcs(byte[] src, /*DBCS.c*/ int soff,
                          byte[] tgt, int toff,
                          int slen, int tlen, bool isDbspace, IObjectControl pgInstance)
        {
            int len;

            /* ?: Convert alphanumeric to DBCS (MIXED) --> Yes */

            len = moveDbcs(src, soff, tgt, toff, slen, tlen, isDbspace, RunUnit.GetCurrentRunUnit(pgInstance));
            if (len > 0)
            {
                // String is less than target length so pad it.
                toff += (tlen - len);
                byte[] dbSpace = DBCSChar.GetSpace(isDbspace);
                do
                {
                    tgt[toff++] = dbSpace[0];
                    tgt[toff++] = dbSpace[1];
                    len -= 2;
                } while (len > 0);
            }
        }


        /// <summary>
        /// MoveAllAlphaToDbcs
        /// </summary>
        public static void MoveAllAlphaToDbcs(byte[] src, /*DBCS.c*/ int soff,
                            byte[] tgt, int toff,
                            int slen, int tlen, bool isDbspace, IObjectControl pgInstance)
        {
            int len;

            /* ?: Convert alphanumeric to DBCS (MIXED) --> Yes */

            len = moveDbcs(src, soff, tgt, toff, slen, tlen, isDbspace, RunUnit.GetCurrentRunUnit(pgInstance));
            if (len > 0)
            {
                /* Fill to the end with the same characters as was copied. */
                for (int toff2 = toff + tlen - len; len > 0;)
                {
                    tgt[toff2++] = tgt[toff++];
                    len--;
                }
            }
        }

        /// <summary>
        /// MoveDbcsToDbcs for native
        /// </summary>
        public static void MoveDbcsToDbcs(byte[] src, /*DBCS.c*/ int soff,
                           byte[] tgt, int toff,
                           int slen, int tlen, bool isDbspace)
        {
            // A shorter source is copied to the left, and the remaining target bytes are filled
            // with the double-byte space pair repeated: with slen 4 and tlen 8, bytes 4 to 7
            // receive two space pairs. Otherwise both lengths go to MoveAlphaToAlpha.
            if (tlen > slen)
            {
                /* Target is larger than the source destination - left justify string  */
                Alphanumeric.MoveAlphaToAlpha(src, soff, tgt, toff, slen, slen);

                /* Fill up the rest of the target with spaces/low-values  */
                Alphanumeric.MoveAllAlphaToAlpha(DBCSChar.GetSpace(isDbspace), 0, tgt, (toff + slen), 2, (tlen - slen));
            }
            else
            {
                Alphanumeric.MoveAlphaToAlpha(src, soff, tgt, toff, slen, tlen);
            }
        }

        public static void MoveDbcsToDbcsJ(byte[] src, /*DBCS.c*/ int soff,
                               byte[] tgt, int toff,
                               int slen, int tlen, bool isDbspace)
        {
            // Mirror of MoveDbcsToDbcs: with slen 4 and tlen 8 the source goes to target bytes 4
            // to 7 and bytes 0 to 3 receive the space pairs.
            if (tlen > slen)
            {
                /* Target is larger than the source destination - right justify string  */
                Alphanumeric.MoveAlphaToAlpha(src, soff, tgt, (toff + (tlen - slen)), slen, slen);

                /* Fill up the rest of the target with spaces/low-values  */
                Alphanumeric.MoveAllAlphaToAlpha(DBCSChar.GetSpace(isDbspace), 0, tgt, toff, 2, (tlen - slen));
            }
            else
            {
                Alphanumeric.MoveAlphaToAlphaJ(src, soff, tgt, toff, slen, tlen);
            }
        }

        private static int moveDbcs(byte[] src, /*DBCS.c*/ int soff,
                       byte[] tgt, int toff,
                       int slen, int tlen, bool isDbspace, RunUnit runUnit)
        {
            // The loop test decrements by 2 before comparing, so this pre-adds 2; for tlen 6 the
            // loop body runs with 4, 2 and 0 bytes of room left after each pair.
            tlen += 2;  /* Target string length is in number of bytes not DBCS char */

            // slen is decremented before the body, so inside the loop it counts the source bytes
            // after the current one, and the loop ends once the target is full or the source is
            // used up.
            while ((tlen = tlen - 2) > 0 && (slen = slen - 1) >= 0)
            {
                int j = soff;
                bool found = false;

                // A two-byte test is made only when a byte follows the current one; testdb gets
                // slen + 1, the count that includes the current byte.
                if (slen > 0)
                {
                    if ((found = testdb(src, soff, slen + 1, runUnit)))
                    {
                        slen--;
                        // j takes the current offset and soff moves to the second byte, which the
                        // shared increment below then steps past, consuming two source bytes for
                        // one target pair.
                        j = soff++;
                        tgt[toff++] = src[j++];
                        tgt[toff++] = src[j];
                    }
                }

                if (!found)
                {
                    // A single source byte is widened into the two-byte character that
                    // DBCSChar.GetDBChar gives for it.
                    byte[] dbCh = DBCSChar.GetDBChar(src[soff], isDbspace);
                    tgt[toff++] = dbCh[0];
                    tgt[toff++] = dbCh[1];
                }

                soff++;
            }

            // The unwritten target byte count: positive when the source ran out first, 0 when the
            // target was filled exactly.
            return tlen;
        }

        /// <summary>
        /// CompareDbcsToDbcs for IL VS the native implementation
        /// handles the contained strings 
        /// </summary>
        public static int CompareDbcsToDbcs(byte[] src, /*DBCS.c*/ int soff,
                                          byte[] tgt, int toff,
                                           int slen, int tlen, bool isDbspace)
        {
            int len;

            // Compares only the shorter length first; a difference there decides the result.
            if ((len = slen) > tlen)
            {
                len = tlen;
            }

            int ret = Alphanumeric.CompareAlphaToAlpha(src, soff, tgt, toff, len, len);
            // The sign of tlen - slen picks the longer side: positive means the target has the
            // extra tail, negative means the source has it.
            len = tlen - slen;
            if (ret != 0)
            {
                return ret;
            }

            if (len == 0)
            {
                return ret;
            }

            byte[] dbSpace = DBCSChar.GetSpace(isDbspace);
            if (len > 0)
            {
                // With slen 4 and tlen 8 the target's bytes 4 to 7 are compared against the space
                // pair repeated, with the space as the left operand.
                return Alphanumeric.CompareAllAlphaToAlpha(dbSpace, 0, tgt, toff + slen, 2, len);
            }
            else
            {
                return Alphanumeric.CompareAlphaToAllAlpha(src, soff + tlen, dbSpace, 0, -(len), 2);
            }
        }

        /// <summary>
        /// An equality test rather than an ordering: after an equal common prefix, the longer
        /// side's tail must hold only double-byte spaces or pairs of single-byte spaces for the
        /// result to be 0.
        /// </summary>
        public static int TestDbcsEqualsDbcsMixedSpace(byte[] src, /*DBCS.c*/ int soff,
                                     byte[] tgt, int toff,
                                     int slen, int tlen, bool isDbspace)
        {
            int len;
            int ret;

            if ((len = slen) > tlen)
            {
                len = tlen;
            }

            ret = Alphanumeric.CompareAlphaToAlpha(src, soff, tgt, toff, len, len);

            len = tlen - slen;
            if ((ret != 0) || (len == 0))
            {
                return ret;
            }

            if (len > 0)
            {
                return TestDbcsEqualsMixedSpace(tgt, toff + slen, len, isDbspace);
            }

            return TestDbcsEqualsMixedSpace(src, soff + tlen, -(len), isDbspace);
        }


        public static int CompareFigToDbcs(byte[] src, /*DBCS.c*/ int soff,
                                         int slen, int fig_value, bool isDbspace)
        {
            // The figurative value is turned into one two-byte character and the whole source is
            // compared against it repeated.
            byte[] dbCh = DBCSChar.GetDBChar(fig_value, isDbspace);

            return Alphanumeric.CompareAlphaToAllAlpha(src, soff, dbCh, 0, slen, 2);
        }

        public static int TestDbcsEqualsMixedSpace(byte[] src, /*DBCS.c*/ int soff,
                                   int slen, bool isDbspace)
        {
            byte[] dbSpace = DBCSChar.GetSpace(isDbspace);
            // An odd length cannot consist of whole pairs, so it returns 1; an empty range returns
            // 0.
            if ((slen & 1) == 1)
            {
                return 1;
            }

            for (; slen > 0; soff += 2, slen -= 2)
            {
                // Each pair may be a double-byte space or two single-byte spaces, in any mix; for
                // example a single-byte space pair followed by a double-byte space pair gives 0,
                // and any other pair gives -1 at once.
                if ((src[soff] == dbSpace[0] && src[soff + 1] == dbSpace[1]) //double-byte space
                    || (src[soff] == ASCII_SPACE && src[soff + 1] == ASCII_SPACE)) //single-byte spaces
                {
                    continue;
                }

                return -1;
            }

            return 0;

        }


        /* Checks if 2 bytes form a DBCS character */
        internal static bool testdb(byte[] c, /*DBCS.c*/int coff, int len, RunUnit runUnit)
        {
            // A pair counts as one two-byte unit when at least two bytes remain and
            // DBCSChar.IsFirstDBCS accepts the first byte, or when both bytes are 0, or when both
            // are 0xff; the last two checks do not depend on len.
            if ((len > 1 && DBCSChar.IsFirstDBCS(c, coff, runUnit)) || (c[coff + 0] == 0 && c[coff + 1] == 0)
                || (c[coff + 0] == 0xff && c[coff + 1] == 0xff))
            {
                return true;
            }

            return false;
        }
    }
}
