/*
 * Stateless helpers behind COBOL intrinsic functions. The numeric methods wrap Math or BigDecimal,
 * with Mod adjusting the remainder's sign. The date methods convert yyyymmdd and yyyyddd values to
 * and from day counts, using DateTime arithmetic against the shared DayZero anchor. The text
 * methods either take a slice through Helper.SubArray and edit its bytes, or decode the slice with
 * the program's encoding, change its case and encode it again.
 */
using System;
using System.Text;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Intrinsic functions that compiled code calls directly. Integer dates count days from
    /// 31 December 1600 (1 January 1601 is day 1); E-suffixed methods work on EBCDIC text.
    /// </summary>
    [CLSCompliant(false)]
    public static class Intrinsic
    {
        private static readonly DateTime DayZero = new DateTime(1600, 12, 31);

        #region Numeric

        public static int Mod(int a, int b)
        {
            // The remainder is taken in long, where int.MinValue by -1 gives 0 instead of an overflow.
            int r = (int)((long)a % b);
            // A remainder whose sign differs from the divisor is moved by one divisor, so the
            // result takes the divisor's sign: Mod(-7, 3) gives -1 from %, then -1 + 3 = 2.
            return (r != 0 && ((r < 0) != (b < 0))) ? r + b : r;
        }

        public static long Mod(long a, long b)
        {
            long r = a % b;
            return (r != 0 && ((r < 0) != (b < 0))) ? r + b : r;
        }

        public static double Sqrt(double x) { return Math.Sqrt(x); }
        public static double Log(double x) { return Math.Log(x); }
        public static double Log10(double x) { return Math.Log10(x); }
        public static double Asin(double x) { return Math.Asin(x); }
        public static double Acos(double x) { return Math.Acos(x); }

        public static BigDecimal E()
        {
            return BigDecimal.e;
        }

        public static BigDecimal Exp(BigDecimal x)
        {
            // The argument goes through double, so the result has only double precision.
            return BigDecimal.LoadDouble(Math.Exp(BigDecimal.GetDouble(x)));
        }

        #endregion

        #region Dates

        /// <summary>INTEGER-OF-DATE of yyyymmdd.</summary>
        public static int IntegerOfDate(long yyyymmdd)
        {
            // The value is split into year, month and day: 20240315 gives 2024, 3 and 15. A value
            // that is not a calendar date makes the DateTime constructor throw.
            DateTime d = new DateTime((int)(yyyymmdd / 10000), (int)(yyyymmdd / 100 % 100), (int)(yyyymmdd % 100));
            // 16010101 gives 1601-01-01 minus 1600-12-31, which is 1.
            return (d - DayZero).Days;
        }

        /// <summary>INTEGER-OF-DAY of yyyyddd.</summary>
        public static int IntegerOfDay(long yyyyddd)
        {
            // Day ddd of the year is 1 January plus ddd - 1 days, so 1601001 gives day 1.
            DateTime d = new DateTime((int)(yyyyddd / 1000), 1, 1).AddDays(yyyyddd % 1000 - 1);
            return (d - DayZero).Days;
        }

        /// <summary>DATE-OF-INTEGER: yyyymmdd.</summary>
        public static int DateOfInteger(int day)
        {
            DateTime d = DayZero.AddDays(day);
            // Day 1 gives 1601-01-01, which packs to 16010101.
            return d.Year * 10000 + d.Month * 100 + d.Day;
        }

        /// <summary>DAY-OF-INTEGER: yyyyddd.</summary>
        public static int DayOfInteger(int day)
        {
            DateTime d = DayZero.AddDays(day);
            return d.Year * 1000 + d.DayOfYear;
        }

        /// <summary>CURRENT-DATE (yyyymmddhhmmsshh+hhmm, 21 characters) in EBCDIC.</summary>
        public static byte[] CurrentDateE()
        {
            DateTime now = DateTime.Now;
            TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(now);
            // Milliseconds divided by 10 give hundredths. The "hhmm" format writes the offset
            // without its sign, so the sign is added separately.
            string text = now.ToString("yyyyMMddHHmmss") + (now.Millisecond / 10).ToString("00")
                + (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString("hhmm");
            byte[] b = Encoding.ASCII.GetBytes(text);
            for (int i = 0; i < b.Length; i++)
            {
                // The text is pure ASCII, so every byte is a valid index into the 256-entry table.
                b[i] = Helper.AsciiToEbcdic[b[i]];
            }
            return b;
        }

        #endregion

        #region Text

        /// <summary>
        /// TRIM (IBM rules): mode 1 removes leading, 2 trailing and 3 both leading and trailing
        /// spaces; an all-space argument gives an empty result.
        /// </summary>
        public static byte[] TrimIBM(byte[] src, int soff, int slen, int mode)
        {
            // Bit 1 of mode trims leading spaces and bit 2 trims trailing ones, so mode 3 does
            // both. For "  AB " with mode 3, start becomes 2 and end becomes 4, which gives a
            // length of 2.
            int start = soff, end = soff + slen;
            if ((mode & 1) != 0)
            {
                while (start < end && src[start] == ' ') start++;
            }
            // Because end stops at start, an all-space slice leaves a length of 0.
            if ((mode & 2) != 0)
            {
                while (end > start && src[end - 1] == ' ') end--;
            }
            return Helper.SubArray(src, start, end - start);
        }

        public static byte[] ToUpper(byte[] src, int soff, int slen, IObjectControl pgInstance)
        {
            Encoding enc = Helper.GetEncoding(pgInstance);
            // The bytes are decoded with the program's encoding, upper-cased without culture rules
            // and encoded again with the same encoding.
            return enc.GetBytes(enc.GetString(src, soff, slen).ToUpperInvariant());
        }

        public static byte[] ToLower(byte[] src, int soff, int slen, IObjectControl pgInstance)
        {
            Encoding enc = Helper.GetEncoding(pgInstance);
            return enc.GetBytes(enc.GetString(src, soff, slen).ToLowerInvariant());
        }

        /// <summary>UPPER-CASE of EBCDIC text: a-i, j-r and s-z move up by 0x40.</summary>
        public static byte[] ToUpperE(byte[] src, int soff, int slen)
        {
            byte[] b = Helper.SubArray(src, soff, slen);
            for (int i = 0; i < b.Length; i++)
            {
                int c = b[i];
                if ((c >= 0x81 && c <= 0x89) || (c >= 0x91 && c <= 0x99) || (c >= 0xA2 && c <= 0xA9))
                {
                    b[i] = (byte)(c + 0x40);
                }
            }
            return b;
        }

        #endregion
    }
}
