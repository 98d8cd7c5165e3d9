/*
 * Tests the LE date and time, bit, random number, century window, delay, platform and abend
 * services, each in a new run unit. Most are CALLed by name with big-endian fullwords and
 * length-prefixed strings built by the helpers; entries that return a by-reference double are
 * called on their program objects. Success cases check the result fields and an all-zero 12-byte
 * feedback code; failure cases check for a severity-3 CEE token whose message number the inline
 * comment names, and most also check that the output was cleared. Lilian day 1 is 15 October 1582,
 * and Lilian seconds are the day times 86400 plus the time of day.
 */
using System;
using System.Reflection;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.SEE.LE370.Tests
{
    /// <summary>The LE callable services, CALLed by name through a run unit as a COBOL program does.</summary>
    public class LeServiceTests
    {
        static LeServiceTests()
        {
            // The finders search the loaded assemblies that reference the runtime.
            typeof(CEEDYWK).Assembly.GetTypes();
        }

        private static Reference Binary4(int value)
        {
            // Big-endian fullword: Binary4(160004) is 00 02 71 04, and Binary4(-1) is four FF
            // bytes.
            return new Reference(new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
        }

        private static int Load4(Reference r)
        {
            // Reads from the Reference's Index rather than byte 0, so it also works on a Reference
            // into a larger buffer; the top byte's shift carries the sign.
            byte[] b = r.Bytes;
            int i = r.Index;
            return (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3];
        }

        private static void Run(Action<RuntimeSessionManager> calls)
        {
            // A new session per test, entered only while the calls run.
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                calls(session);
            }
        }

        private static Reference VString(string text)
        {
            // Length-prefixed ASCII: a halfword length whose high byte stays 0, so at most 255
            // characters fit, then the text. "10 Nov 2020" becomes 00 0B followed by its 11 bytes.
            byte[] bytes = new byte[text.Length + 2];
            bytes[1] = (byte)text.Length;
            System.Text.Encoding.ASCII.GetBytes(text, 0, text.Length, bytes, 2);
            return new Reference(bytes);
        }

        /// <summary>
        /// 10 November 2020 is day 160004 whether given by month name or as day 315 of the leap
        /// year 2020 (31+29+31+30+31+30+31+31+30+31 = 305, plus 10).
        /// </summary>
        [Theory]
        [InlineData("15821015", "YYYYMMDD", 1)]
        [InlineData("10 Nov 2020", "DD Mmm YYYY", 160004)]
        [InlineData("2020.315", "YYYY.DDD", 160004)]
        public void CeedaysGivesTheLilianDayOfADate(string date, string picture, int lilian)
        {
            Run(session =>
            {
                Reference result = Binary4(-1), fc = new Reference(new byte[12]);
                Assert.Equal(0, session.Execute("CEEDAYS", new object[] { VString(date), VString(picture), result, fc, new Reference(new byte[4]) }));
                Assert.Equal(lilian, Load4(result));
                Assert.Equal(new byte[12], fc.Bytes);
            });
        }

        [Theory]
        [InlineData("2020", "YYYYMMDD", 2507)]      // CEE2EB: too little data
        [InlineData("20201131", "YYYYMMDD", 2508)]  // CEE2EC: no 31 November
        [InlineData("15821014", "YYYYMMDD", 2513)]  // CEE2EH: the day before day 1
        [InlineData("20201110", "YYYYMMD", 2518)]   // CEE2EM: D alone is no picture
        [InlineData("2020AB10", "YYYYMMDD", 2520)]  // CEE2EO: letters where digits belong
        public void CeedaysSetsTheFeedbackCodeOfABadDateOrPicture(string date, string picture, int message)
        {
            Run(session =>
            {
                // result starts at -1, so the later assert shows a rejected date writes 0 into it.
                Reference result = Binary4(-1), fc = new Reference(new byte[12]);
                session.Execute("CEEDAYS", new object[] { VString(date), VString(picture), result, fc, new Reference(new byte[4]) });
                Assert.Equal(0, Load4(result));
                // The message number is split big-endian over bytes 2 and 3: 2508 gives 09 CC.
                Assert.Equal(new byte[] { 0x00, 0x03, (byte)(message >> 8), (byte)message, 0x59, 0xC3, 0xC5, 0xC5, 0, 0, 0, 0 }, fc.Bytes);
            });
        }

        /// <summary>
        /// 160004 days times 86400 is 13824345600 seconds; adding 13*3600 + 5*60 + 7.25 = 47107.25
        /// gives 13824392707.25.
        /// </summary>
        [Theory]
        [InlineData(2020, 11, 10, 13, 5, 7, 250, 160004 * 86400.0 + 13 * 3600 + 5 * 60 + 7.25)]
        public void CeeisecGivesLilianSeconds(int y, int mo, int d, int h, int mi, int s, int ms, double seconds)
        {
            Run(session =>
            {
                // The run unit's by-name CALL does not copy a by-reference double back, so the
                // entry is called on the program object.
                Reference fc = new Reference(new byte[12]);
                double result = 0;
                // Seven fullwords, year through millisecond, then the double result and fc.
                Assert.Equal(0, new CEEISEC()._CEEISEC(Binary4(y), Binary4(mo), Binary4(d), Binary4(h), Binary4(mi), Binary4(s), Binary4(ms), ref result, fc));
                Assert.Equal(seconds, result);
                Assert.Equal(new byte[12], fc.Bytes);
            });
        }

        [Theory]
        [InlineData(2020, 2, 30, 0, 2511)]    // CEE2EF: no 30 February
        [InlineData(1582, 10, 14, 0, 2513)]   // CEE2EH: before day 1
        [InlineData(2020, 13, 1, 0, 2517)]    // CEE2EL: checked before the seconds
        [InlineData(2020, 1, 1, 24, 2510)]    // CEE2EE: checked first
        public void CeeisecSetsTheFeedbackCodeOfABadPart(int y, int mo, int d, int h, int message)
        {
            Run(session =>
            {
                Reference fc = new Reference(new byte[12]);
                // The by-name call here passes 0.0 by value, which is enough because only fc is
                // examined.
                session.Execute("CEEISEC", new object[] { Binary4(y), Binary4(mo), Binary4(d), Binary4(h), Binary4(0), Binary4(0), Binary4(0), 0.0, fc });
                Assert.Equal(new byte[] { 0x00, 0x03, (byte)(message >> 8), (byte)message, 0x59, 0xC3, 0xC5, 0xC5, 0, 0, 0, 0 }, fc.Bytes);
            });
        }

        [Fact]
        public void CeeseciSplitsLilianSecondsIntoDateAndTime()
        {
            Run(session =>
            {
                // All seven parts start at -1, so each must be written by CEESECI.
                Reference[] parts = { Binary4(-1), Binary4(-1), Binary4(-1), Binary4(-1), Binary4(-1), Binary4(-1), Binary4(-1) };
                Reference fc = new Reference(new byte[12]);
                // The same seconds as the CEEISEC case, so CEESECI must give back 2020-11-10
                // 13:05:07.250.
                double seconds = 160004 * 86400.0 + 13 * 3600 + 5 * 60 + 7.25;
                Assert.Equal(0, session.Execute("CEESECI", new object[] { seconds, parts[0], parts[1], parts[2], parts[3], parts[4], parts[5], parts[6], fc }));
                Assert.Equal(new[] { 2020, 11, 10, 13, 5, 7, 250 }, Array.ConvertAll(parts, Load4));
                Assert.Equal(new byte[12], fc.Bytes);
            });
        }

        [Fact]
        public void CeeseciRejectsSecondsBeforeDayOneWithCee2e9()
        {
            Run(session =>
            {
                Reference year = Binary4(-1), fc = new Reference(new byte[12]);
                // 86399 is the last second of day 0, as day 1 starts at 86400; the token carries
                // message 2505 (09 C9) at severity 3 and the year is cleared.
                session.Execute("CEESECI", new object[] { 86399.0, year, Binary4(0), Binary4(0), Binary4(0), Binary4(0), Binary4(0), Binary4(0), fc });
                Assert.Equal(0, Load4(year));
                Assert.Equal(new byte[] { 0x00, 0x03, 0x09, 0xC9, 0x59, 0xC3, 0xC5, 0xC5, 0, 0, 0, 0 }, fc.Bytes);
            });
        }

        /// <summary>
        /// Bits are numbered from the low end: bit 2 of 5 (binary 101) is set and bit 1 is not,
        /// setting bit 3 of 1 gives 9, clearing bit 0 of 15 gives 14, shifting 3 left by 4 gives
        /// 48. A negative count shifts right: -16 (FFFFFFF0) by 2 gives 3FFFFFFC, and a count of 0
        /// leaves the value.
        /// </summary>
        [Theory]
        [InlineData("CEESITST", 5, 2, 1)]
        [InlineData("CEESITST", 5, 1, 0)]
        [InlineData("CEESISET", 1, 3, 9)]
        [InlineData("CEESICLR", 15, 0, 14)]
        [InlineData("CEESISHF", 3, 4, 48)]
        [InlineData("CEESISHF", -16, -2, 0x3FFFFFFC)]   // a right shift brings in zeros
        [InlineData("CEESISHF", -16, 0, -16)]
        public void BitServicesWorkOnBitNumbersOfAFullword(string service, int value, int bit, int expected)
        {
            Run(session =>
            {
                Reference result = Binary4(-1), fc = new Reference(new byte[12]);
                // All four services take the value, the bit number or count, fc, then the result.
                Assert.Equal(0, session.Execute(service, new object[] { Binary4(value), Binary4(bit), fc, result }));
                Assert.Equal(expected, Load4(result));
                Assert.Equal(new byte[12], fc.Bytes);
            });
        }

        [Fact]
        public void CeegmtCeeutcAndCeeloctGiveTodaysLilianDayAndSeconds()
        {
            Run(session =>
            {
                // Today's Lilian day is its distance in days from 14 October 1582, day 0; the
                // asserts allow one day either way for time zones and midnight.
                int today = (int)(DateTime.UtcNow.Date - new DateTime(1582, 10, 14)).TotalDays;
                Reference day = Binary4(-1), fc = new Reference(new byte[12]);
                double seconds = 0;
                Assert.Equal(0, new CEEGMT()._CEEGMT(day, ref seconds, fc));
                Assert.InRange(Load4(day), today - 1, today + 1);
                // The seconds are Lilian seconds, so dividing by 86400 gives back the same day
                // number.
                Assert.Equal(Load4(day), (int)(seconds / 86400));
                Assert.Equal(new byte[12], fc.Bytes);
                Assert.Equal(0, new QuabeVex.SEE.LE370.Safe.CEEUTC()._CEEUTC(day, ref seconds, fc));
                Assert.InRange(Load4(day), today - 1, today + 1);

                Reference local = Binary4(-1), text = new Reference(new byte[17]);
                // text is a 17-byte field that CEELOCT fills with the local date and time.
                Assert.Equal(0, new CEELOCT()._CEELOCT(local, ref seconds, text, fc));
                Assert.InRange(Load4(local), today - 1, today + 1);
                Assert.Equal(Load4(local), (int)(seconds / 86400));
                // YYYYMMDDHHMISS999 of the same local day, in EBCDIC digits.
                DateTime date = new DateTime(1582, 10, 14).AddDays(Load4(local));
                // The low nibble of each byte is taken as the digit, which holds for EBCDIC
                // digits; only the first eight, the date, are compared.
                Assert.Equal(date.ToString("yyyyMMdd"), new string(Array.ConvertAll(text.Bytes, b => (char)('0' + (b & 0x0F)))).Substring(0, 8));
            });
        }

        [Fact]
        public void Ceeran0GivesTheNextRandomNumberAndSeed()
        {
            Run(session =>
            {
                Reference seed = Binary4(1), fc = new Reference(new byte[12]);
                double random = 0;
                Assert.Equal(0, new CEERAN0()._CEERAN0(seed, ref random, fc));
                // The multiplicative generator: 950706376 * 1 mod (2^31 - 1).
                Assert.Equal(950706376, Load4(seed));
                // The random number is the new seed divided by 2^31 - 1, so it lies between 0 and
                // 1.
                Assert.Equal(950706376 / 2147483647.0, random);
                Assert.Equal(new byte[12], fc.Bytes);

                seed = Binary4(-1);
                new CEERAN0()._CEERAN0(seed, ref random, fc);
                // A negative seed is refused: the random number becomes -1.0 and fc carries
                // message 2523 (09 DB) at severity 3.
                Assert.Equal(-1.0, random);
                Assert.Equal(new byte[] { 0x00, 0x03, 0x09, 0xDB, 0x59, 0xC3, 0xC5, 0xC5, 0, 0, 0, 0 }, fc.Bytes);
            });
        }

        [Fact]
        public void CeescenSetsTheCenturyWindowThatCeeqcenAndCeedaysUse()
        {
            Run(session =>
            {
                Reference fc = new Reference(new byte[12]), back = Binary4(-1);
                // CEEQCEN reads back the same 30 that CEESCEN set earlier in this run unit.
                Assert.Equal(0, session.Execute("CEESCEN", new object[] { Binary4(30), fc }));
                Assert.Equal(0, session.Execute("CEEQCEN", new object[] { back, fc }));
                Assert.Equal(30, Load4(back));
                // The window starts 30 years back: its first year stays in this century of it, the
                // year before it moves to the next century.
                int start = DateTime.Now.Year - 30;
                Reference result = Binary4(-1);
                // With current year N, the two-digit years of N-30 and N+69 must map to those full
                // years, so the window covers 100 consecutive years.
                foreach (int year in new[] { start, start + 99 })
                {
                    session.Execute("CEEDAYS", new object[] { VString((year % 100).ToString("00") + "0101"), VString("YYMMDD"), result, fc, new Reference(new byte[4]) });
                    Assert.Equal((int)(new DateTime(year, 1, 1) - new DateTime(1582, 10, 14)).TotalDays, Load4(result));
                }
                // 101 is refused with message 2522 (09 DA) at severity 3.
                session.Execute("CEESCEN", new object[] { Binary4(101), fc });
                Assert.Equal(new byte[] { 0x00, 0x03, 0x09, 0xDA, 0x59, 0xC3, 0xC5, 0xC5, 0, 0, 0, 0 }, fc.Bytes);
            });
        }

        /// <summary>
        /// EBCDIC text for the CEEDATE, CEEDATM, CEESECS and CEECBLDY pictures and results, unlike
        /// the ASCII VString passed to CEEDAYS.
        /// </summary>
        private static readonly System.Text.Encoding Ebcdic = System.Text.Encoding.GetEncoding(37);

        /// <summary>
        /// Name elements ending in z drop their padding blanks, RRRR gives the month in Roman
        /// numerals padded to four columns, and with only a day number the time prints as 00:00:00
        /// AM.
        /// </summary>
        [Theory]
        [InlineData(1, "YYYY-MM-DD", "1582-10-15")]
        [InlineData(160004, "Wwwwwwwwwz, Mmmmmmmmmz ZD, YYYY (DDD)", "Tuesday, November 10, 2020 (315)")]
        [InlineData(160004, "WWW DD.RRRR.YY HH:MI:SS AP", "TUE 10.XI  .20 00:00:00 AM")]
        public void CeedateTurnsALilianDayIntoTextByThePicture(int lilian, string picture, string text)
        {
            Run(session =>
            {
                // The picture gets the same layout as EbcdicVString: a halfword length, then
                // EBCDIC text.
                byte[] pictureBytes = new byte[picture.Length + 2];
                pictureBytes[1] = (byte)picture.Length;
                Ebcdic.GetBytes(picture, 0, picture.Length, pictureBytes, 2);
                Reference output = new Reference(new byte[80]), fc = new Reference(new byte[12]);
                Assert.Equal(0, session.Execute("CEEDATE", new object[] { Binary4(lilian), new Reference(pictureBytes), output, fc }));
                Assert.Equal(text, Ebcdic.GetString(output.Bytes).TrimEnd());
                Assert.Equal(new byte[12], fc.Bytes);
            });
        }

        [Theory]
        [InlineData("CEEDATE", "ZD")]
        [InlineData("CEEDATM", "ZD")]
        [InlineData("CEEDATM", "ZH")]
        public void AnElementIsCutAtTheEndOfTheResult(string service, string element)
        {
            Run(session =>
            {
                // 79 hyphens put the two-character element in the last column, so only its first
                // character, the 1 of day 10 or of hour 13, fits in the 80-byte output.
                string picture = new string('-', 79) + element;
                byte[] pictureBytes = new byte[picture.Length + 2];
                pictureBytes[1] = (byte)picture.Length;
                Ebcdic.GetBytes(picture, 0, picture.Length, pictureBytes, 2);
                Reference output = new Reference(new byte[80]), fc = new Reference(new byte[12]);
                // CEEDATE takes a fullword day; CEEDATM takes a double of Lilian seconds in the
                // machine's byte order, as BitConverter writes it.
                Reference time = service == "CEEDATE" ? Binary4(160004) : new Reference(BitConverter.GetBytes(160004 * 86400.0 + 13 * 3600));
                Assert.Equal(0, session.Execute(service, new object[] { time, new Reference(pictureBytes), output, fc }));
                Assert.Equal(new string('-', 79) + "1", Ebcdic.GetString(output.Bytes));
                Assert.Equal(new byte[12], fc.Bytes);
            });
        }

        [Theory]
        [InlineData(0, "YYYY", 2512)]               // CEE2EG: no such Lilian day
        [InlineData(1, "no element", 2518)]         // CEE2EM: the picture holds no element
        public void CeedateSetsTheFeedbackCodeOfABadDayOrPicture(int lilian, string picture, int message)
        {
            Run(session =>
            {
                byte[] pictureBytes = new byte[picture.Length + 2];
                pictureBytes[1] = (byte)picture.Length;
                Ebcdic.GetBytes(picture, 0, picture.Length, pictureBytes, 2);
                Reference output = new Reference(new byte[80]), fc = new Reference(new byte[12]);
                session.Execute("CEEDATE", new object[] { Binary4(lilian), new Reference(pictureBytes), output, fc });
                // On failure the whole 80-byte output is set to blanks.
                Assert.Equal(new string(' ', 80), Ebcdic.GetString(output.Bytes));
                Assert.Equal(new byte[] { 0x00, 0x03, (byte)(message >> 8), (byte)message, 0x59, 0xC3, 0xC5, 0xC5, 0, 0, 0, 0 }, fc.Bytes);
            });
        }

        [Fact]
        public void CeedatmTurnsLilianSecondsIntoATimestamp()
        {
            Run(session =>
            {
                string picture = "YYYY-MM-DD HH:MI:SS.999 AP";
                byte[] pictureBytes = new byte[picture.Length + 2];
                pictureBytes[1] = (byte)picture.Length;
                Ebcdic.GetBytes(picture, 0, picture.Length, pictureBytes, 2);
                Reference output = new Reference(new byte[80]), fc = new Reference(new byte[12]);
                Reference seconds = new Reference(BitConverter.GetBytes(160004 * 86400.0 + 13 * 3600 + 5 * 60 + 7.25));
                Assert.Equal(0, session.Execute("CEEDATM", new object[] { seconds, new Reference(pictureBytes), output, fc }));
                // HH prints the hour as 13 even with AP in the picture, which adds PM.
                Assert.Equal("2020-11-10 13:05:07.250 PM", Ebcdic.GetString(output.Bytes).TrimEnd());
                Assert.Equal(new byte[12], fc.Bytes);

                // 86399 seconds, before day 1, gives the same message 2505 as CEESECI.
                session.Execute("CEEDATM", new object[] { new Reference(BitConverter.GetBytes(86399.0)), new Reference(pictureBytes), output, fc });
                Assert.Equal(new byte[] { 0x00, 0x03, 0x09, 0xC9, 0x59, 0xC3, 0xC5, 0xC5, 0, 0, 0, 0 }, fc.Bytes);
            });
        }

        private static Reference EbcdicVString(string text)
        {
            // Same layout as VString, but the text is EBCDIC.
            byte[] bytes = new byte[text.Length + 2];
            bytes[1] = (byte)text.Length;
            Ebcdic.GetBytes(text, 0, text.Length, bytes, 2);
            return new Reference(bytes);
        }

        /// <summary>
        /// Leading blanks and a one-digit hour are accepted, and a picture with no date elements
        /// gives seconds since midnight: 13*3600 + 5*60 = 47100.
        /// </summary>
        [Theory]
        [InlineData("2020-11-10 13:05:07.250", "YYYY-MM-DD HH:MI:SS.999", 160004 * 86400.0 + 47107.25)]
        [InlineData("  Nov 10, 2020 1:05:07 PM", "Mmm DD, YYYY HH:MI:SS AP", 160004 * 86400.0 + 47107)]   // leading blanks, a one-digit hour
        [InlineData("XI   10 20", "RRRR DD YY", 160004 * 86400.0)]
        [InlineData("10 XI  2020", "DD RRRZYYYY", 160004 * 86400.0)]
        [InlineData("13:05", "HH:MI", 47100.0)]                  // no date: the seconds since midnight
        public void CeesecsGivesTheLilianSecondsOfATimestamp(string timestamp, string picture, double seconds)
        {
            Run(session =>
            {
                // The by-name CALL does not copy a by-reference double back (see CEEISEC).
                Reference fc = new Reference(new byte[12]);
                // result starts at -1, so both success and failure must write it.
                double result = -1;
                Assert.Equal(0, new CEESECS()._CEESECS(EbcdicVString(timestamp), EbcdicVString(picture), ref result, fc));
                Assert.Equal(new byte[12], fc.Bytes);
                Assert.Equal(seconds, result);
            });
        }

        [Theory]
        [InlineData("2020-02-30 00:00", "YYYY-MM-DD HH:MI", 2511)]  // CEE2EF: no 30 February
        [InlineData("1582-10-14 00:00", "YYYY-MM-DD HH:MI", 2513)]  // CEE2EH: before day 1
        [InlineData("2020-13-01 00:00", "YYYY-MM-DD HH:MI", 2517)]  // CEE2EL
        [InlineData("2020-11-10 24:00", "YYYY-MM-DD HH:MI", 2510)]  // CEE2EE
        [InlineData("2020-11-10 12:60", "YYYY-MM-DD HH:MI", 2516)]  // CEE2EK
        [InlineData("2020-11-10", "YYYY-MM", 2518)]                 // CEE2EM: a month without a day
        [InlineData("2020-1X-10", "YYYY-MM-DD", 2525)]              // CEE2ET: no digits where the picture wants them
        public void CeesecsSetsTheFeedbackCodeOfABadTimestamp(string timestamp, string picture, int message)
        {
            Run(session =>
            {
                Reference fc = new Reference(new byte[12]);
                double result = -1;
                new CEESECS()._CEESECS(EbcdicVString(timestamp), EbcdicVString(picture), ref result, fc);
                // A rejected timestamp sets the result to 0.0.
                Assert.Equal(0.0, result);
                Assert.Equal(new byte[] { 0x00, 0x03, (byte)(message >> 8), (byte)message, 0x59, 0xC3, 0xC5, 0xC5, 0, 0, 0, 0 }, fc.Bytes);
            });
        }

        [Theory]
        [InlineData("2020-11-10", "YYYY-MM-DD")]
        [InlineData("  10 Nov 2020", "DD Mmm YYYY")]
        [InlineData("Tuesday, November 10, 2020", "Wwwwwwwwwz, Mmmmmmmmmz DD, YYYY")]   // names without their blanks
        [InlineData("XI.10.20", "RRRZ.DD.YY")]
        [InlineData("XI10.2020", "RRRZDD.YYYY")]                                        // a term right after RRRZ
        [InlineData("2020.315", "YYYY.DDD")]
        public void CeecbldyGivesTheCobolIntegerDate(string date, string picture)
        {
            Run(session =>
            {
                Reference result = Binary4(-1), fc = new Reference(new byte[12]);
                // The fifth argument is a 4-byte field passed like the one in the CEEDAYS calls.
                Assert.Equal(0, session.Execute("CEECBLDY", new object[] { EbcdicVString(date), EbcdicVString(picture), result, fc, new Reference(new byte[4]) }));
                Assert.Equal(new byte[12], fc.Bytes);
                // Days since 31 December 1600.
                Assert.Equal((int)(new DateTime(2020, 11, 10) - new DateTime(1600, 12, 31)).TotalDays, Load4(result));
            });
        }

        /// <summary>
        /// Weekday names of different lengths all parse under the ten-letter Wwwwwwwwwz element and
        /// give days 9, 12, 13 and 15 of November 2020.
        /// </summary>
        [Theory]
        [InlineData("Monday, November 9, 2020", 9)]
        [InlineData("Thursday, November 12, 2020", 12)]
        [InlineData("Friday, November 13, 2020", 13)]
        [InlineData("Sunday, November 15, 2020", 15)]
        public void CeecbldyClosesUpEachMixedCaseWeekdayName(string date, int day)
        {
            Run(session =>
            {
                Reference result = Binary4(-1), fc = new Reference(new byte[12]);
                session.Execute("CEECBLDY", new object[] { EbcdicVString(date), EbcdicVString("Wwwwwwwwwz, Mmmmmmmmmz ZD, YYYY"), result, fc, new Reference(new byte[4]) });
                Assert.Equal(new byte[12], fc.Bytes);
                Assert.Equal((int)(new DateTime(2020, 11, day) - new DateTime(1600, 12, 31)).TotalDays, Load4(result));
            });
        }

        [Theory]
        [InlineData("2020-02-30", "YYYY-MM-DD", 2508)]   // CEE2EC
        [InlineData("1600-12-31", "YYYY-MM-DD", 2513)]   // CEE2EH: before 1 January 1601
        [InlineData("2020-13-01", "YYYY-MM-DD", 2517)]   // CEE2EL
        [InlineData("2020-Nox-10", "YYYY-Mmm-DD", 2520)] // CEE2EO: no such month name
        [InlineData("2020-11-10", "(((", 2518)]          // CEE2EM: no term in the picture
        public void CeecbldySetsTheFeedbackCodeOfABadDate(string date, string picture, int message)
        {
            Run(session =>
            {
                Reference result = Binary4(-1), fc = new Reference(new byte[12]);
                session.Execute("CEECBLDY", new object[] { EbcdicVString(date), EbcdicVString(picture), result, fc, new Reference(new byte[4]) });
                // The result is cleared to 0 for each rejected date.
                Assert.Equal(0, Load4(result));
                Assert.Equal(new byte[] { 0x00, 0x03, (byte)(message >> 8), (byte)message, 0x59, 0xC3, 0xC5, 0xC5, 0, 0, 0, 0 }, fc.Bytes);
            });
        }

        [Fact]
        public void Cee3dlyWaitsTheSeconds()
        {
            Run(session =>
            {
                Reference fc = new Reference(new byte[12]);
                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                // One second is requested; the range allows for the early stop and for a slow
                // machine.
                Assert.Equal(0, session.Execute("CEE3DLY", new object[] { Binary4(1), fc }));
                // 50 ms steps until no more than 50 ms are left.
                Assert.InRange(watch.ElapsedMilliseconds, 900, 5000);
                Assert.Equal(new byte[12], fc.Bytes);
            });
        }

        [Fact]
        public void CeegpidGivesTheVersionAndThePlatform()
        {
            Run(session =>
            {
                Reference version = Binary4(-1), platform = Binary4(-1), fc = new Reference(new byte[12]);
                Assert.Equal(0, session.Execute("CEEGPID", new object[] { version, platform, fc }));
                // The version comes back as the fullword 0x01000000.
                Assert.Equal(0x01000000, Load4(version));
                Assert.Equal(3, Load4(platform));   // MVS
                Assert.Equal(new byte[12], fc.Bytes);
            });
        }

        [Fact]
        public void CeegmtoGivesTheLocalOffsetFromUtc()
        {
            Run(session =>
            {
                TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
                Reference hours = Binary4(-1), minutes = Binary4(-1), fc = new Reference(new byte[12]);
                double seconds = -1;
                Assert.Equal(0, new CEEGMTO()._CEEGMTO(hours, minutes, ref seconds, fc));
                // The hours carry the offset's sign and the minutes are a magnitude: an offset of
                // -3:30 gives hours -3, minutes 30 and seconds -12600.
                Assert.Equal(offset.Hours, Load4(hours));
                Assert.Equal(Math.Abs(offset.Minutes), Load4(minutes));
                Assert.Equal(offset.TotalSeconds, seconds);
                Assert.Equal(new byte[12], fc.Bytes);
            });
        }

        /// <summary>
        /// Weekdays run from 1 for Sunday to 7 for Saturday, so day 1, a Friday, gives 6.
        /// </summary>
        [Theory]
        [InlineData(1, 6)]          // 15 October 1582, a Friday
        [InlineData(2, 7)]          // a Saturday, the weekday the literal gives
        public void CeedywkGivesTheWeekdayOfALilianDay(int lilian, int weekday)
        {
            Run(session =>
            {
                Reference day = Binary4(-1), fc = new Reference(new byte[12]);
                Assert.Equal(0, session.Execute("CEEDYWK", new object[] { Binary4(lilian), day, fc }));
                Assert.Equal(weekday, Load4(day));
                Assert.Equal(new byte[12], fc.Bytes);
            });
        }

        [Theory]
        [InlineData(0)]
        [InlineData(3074325)]       // the day after 31 December 9999
        public void CeedywkRejectsADayOutOfRangeWithCee2eg(int lilian)
        {
            Run(session =>
            {
                Reference day = Binary4(-1), fc = new Reference(new byte[12]);
                session.Execute("CEEDYWK", new object[] { Binary4(lilian), day, fc });
                // Day 0 and 3074325 are out of range, so the output is cleared and fc carries
                // message 2512.
                Assert.Equal(0, Load4(day));
                // Severity 3, message 2512, facility CEE (EBCDIC).
                Assert.Equal(new byte[] { 0x00, 0x03, 0x09, 0xD0, 0x59, 0xC3, 0xC5, 0xC5, 0, 0, 0, 0 }, fc.Bytes);
            });
        }

        /// <summary>
        /// |-5| - |3| = 2, and two int.MinValue arguments give 0 rather than an overflow.
        /// </summary>
        [Theory]
        [InlineData(-5, 3, 2)]      // the difference of the magnitudes, in either order
        [InlineData(int.MinValue, int.MinValue, 0)]
        public void CeesidimGivesThePositiveDifference(int a, int b, int expected)
        {
            Run(session =>
            {
                Reference result = Binary4(-1), fc = new Reference(new byte[12]);
                Assert.Equal(0, session.Execute("CEESIDIM", new object[] { Binary4(a), Binary4(b), fc, result }));
                Assert.Equal(expected, Load4(result));
            });
        }

        [Fact]
        public void Cee3abdEndsTheRunUnitWithTheAbendCode()
        {
            Run(session =>
            {
                // CEE3ABD does not return: its stop-run exception comes back from the by-name call
                // wrapped in a TargetInvocationException, and its return code carries the abend
                // code.
                TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => session.Execute("CEE3ABD", new object[] { Binary4(5000), Binary4(1) }));
                // 5000 keeps its low 12 bits (904); the abend flag goes in the upper half.
                Assert.Equal(65536 + 904, Assert.IsType<COBOLStopRunException>(e.InnerException).ReturnCode);
            });
        }
    }
}
