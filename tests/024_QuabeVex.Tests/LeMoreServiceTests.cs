/*
 * Exercises LE condition-token, environment, country-table, math and heap-dump services, mostly by
 * CALLing them by name inside a new run unit per test, with a few entries called directly on their
 * program objects. Arguments are built as big-endian binary fields or EBCDIC text in References.
 * Each test checks the output fields and the 12-byte feedback code, which is all zeros on success
 * and otherwise a condition token laid out as Token builds it. Services that keep values, such as
 * CEE3USR, CEE3LNG and the country table, are checked across several calls in one run unit.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.SEE.LE370.Tests
{
    /// <summary>The condition, environment, country and math services, CALLed by name through a run unit.</summary>
    public class LeMoreServiceTests
    {
        /// <summary>
        /// Text arguments and results are EBCDIC, so every string goes through code page 37 in both
        /// directions.
        /// </summary>
        private static readonly System.Text.Encoding Ebcdic = System.Text.Encoding.GetEncoding(37);

        static LeMoreServiceTests()
        {
            // Loading the types of the services' assembly before any test makes its programs
            // visible to the run unit's by-name lookup.
            typeof(CEEDYWK).Assembly.GetTypes();
        }

        private static void Run(Action<RuntimeSessionManager> calls)
        {
            // Each test gets its own session, entered only while the delegate runs, so every test
            // starts from a new run unit.
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                calls(session);
            }
        }

        /// <summary>
        /// Writes the low length bytes of value big-endian, filling from the last byte:
        /// Binary(2512, 2) gives 09 D0. The arithmetic shift keeps the sign, so Binary(-1, 4) is
        /// four FF bytes.
        /// </summary>
        private static Reference Binary(int value, int length)
        {
            byte[] bytes = new byte[length];
            for (int i = length - 1; i >= 0; i--, value >>= 8)
            {
                bytes[i] = (byte)value;
            }
            return new Reference(bytes);
        }

        private static Reference Text(string text)
        {
            return new Reference(Ebcdic.GetBytes(text));
        }

        private static byte[] Token(int severity, int message, byte caseSeverityControl)
        {
            // Byte 0 is zero, byte 1 the severity, bytes 2 and 3 the message number big-endian,
            // then the case, severity and control byte, CEE in EBCDIC and four zero bytes.
            // Token(3, 2512, 0x59) is 00 03 09 D0 59 C3 C5 C5 00 00 00 00.
            return new byte[] { 0, (byte)severity, (byte)(message >> 8), (byte)message, caseSeverityControl, 0xC3, 0xC5, 0xC5, 0, 0, 0, 0 };
        }

        [Fact]
        public void CeencodBuildsAConditionTokenThatCeedcodTakesApart()
        {
            Run(session =>
            {
                Reference token = new Reference(new byte[12]), fc = new Reference(new byte[12]);
                // The third and fourth fields are the case and severity, the two parts the
                // rejection test varies; the resulting token carries message 2512 at severity 3.
                session.Execute("CEENCOD", new object[] { Binary(3, 2), Binary(2512, 2), Binary(1, 2), Binary(3, 2), Binary(1, 2), Text("CEE"), Binary(0, 4), token, fc });
                Assert.Equal(Token(3, 2512, 0x59), token.Bytes);
                Assert.Equal(new byte[12], fc.Bytes);

                // c2 and control start at 0 and 9, so the asserts prove CEEDCOD wrote them.
                Reference c2 = Binary(0, 2), control = Binary(9, 2), facility = new Reference(new byte[3]);
                session.Execute("CEEDCOD", new object[] { token, Binary(0, 2), c2, Binary(0, 2), Binary(0, 2), control, facility, Binary(0, 4), fc });
                // The message number comes back big-endian in the halfword: 0x09D0 is 2512.
                Assert.Equal(2512, (c2.Bytes[0] << 8) + c2.Bytes[1]);
                Assert.Equal(new byte[] { 0, 1 }, control.Bytes);
                Assert.Equal("CEE", Ebcdic.GetString(facility.Bytes));
                Assert.Equal(new byte[12], fc.Bytes);
            });
        }

        /// <summary>
        /// Each row breaks one part of an otherwise valid call, and fc receives the rejecting
        /// condition; the third row's token has severity 1 and another control byte than the other
        /// two rows.
        /// </summary>
        [Theory]
        [InlineData(2, 3, "CEE", 3, 396, 0x59)]   // CEE0CC: case 2 is not built here
        [InlineData(1, 5, "CEE", 3, 398, 0x59)]   // CEE0CE: no severity 5
        [InlineData(1, 3, "C*E", 1, 399, 0x49)]   // CEE0CF: the facility ID is not letters or digits
        public void CeencodRejectsABadPart(int @case, int severity, string facility, int fcSeverity, int message, byte caseSeverityControl)
        {
            Run(session =>
            {
                Reference fc = new Reference(new byte[12]);
                session.Execute("CEENCOD", new object[] { Binary(3, 2), Binary(2512, 2), Binary(@case, 2), Binary(severity, 2), Binary(1, 2), Text(facility), Binary(0, 4), new Reference(new byte[12]), fc });
                Assert.Equal(Token(fcSeverity, message, caseSeverityControl), fc.Bytes);
            });
        }

        [Fact]
        public void AServiceThatIsNotAvailableHereGivesItsCondition()
        {
            Run(session =>
            {
                Reference fc = new Reference(new byte[12]);
                // CEEHDLR returns a severity-4 token with message 3295 in fc instead of doing
                // anything.
                session.Execute("CEEHDLR", new object[] { Binary(0, 4), Binary(0, 4), fc });
                Assert.Equal(Token(4, 3295, 0x60), fc.Bytes);
            });
        }

        [Fact]
        public void Cee3usrAndCee3lngKeepTheirValuesForLaterCalls()
        {
            Run(session =>
            {
                Reference fc = new Reference(new byte[12]), value = Binary(0, 4);
                // Setting 77 with function 1 and reading with function 2 brings 77 back into the
                // low byte of value; function 3 is refused with message 3744.
                session.Execute("CEE3USR", new object[] { Binary(1, 4), Binary(2, 4), Binary(77, 4), fc });
                session.Execute("CEE3USR", new object[] { Binary(2, 4), Binary(2, 4), value, fc });
                Assert.Equal(77, value.Bytes[3]);
                session.Execute("CEE3USR", new object[] { Binary(3, 4), Binary(1, 4), value, fc });
                Assert.Equal(Token(3, 3744, 0x59), fc.Bytes);

                Reference language = Text("jpn");
                // After function 3 with lowercase jpn, function 2 fills a three-blank field with
                // JPN, so the kept language is upper-cased. Function 4 gives message 3448 at
                // severity 2, and an unknown language XYZ message 3450 at severity 3.
                session.Execute("CEE3LNG", new object[] { Binary(3, 4), language, fc });
                Assert.Equal(new byte[12], fc.Bytes);
                language = Text("   ");
                session.Execute("CEE3LNG", new object[] { Binary(2, 4), language, fc });
                Assert.Equal("JPN", Ebcdic.GetString(language.Bytes));
                session.Execute("CEE3LNG", new object[] { Binary(4, 4), language, fc });
                Assert.Equal(Token(2, 3448, 0x51), fc.Bytes);
                session.Execute("CEE3LNG", new object[] { Binary(1, 4), Text("XYZ"), fc });
                Assert.Equal(Token(3, 3450, 0x59), fc.Bytes);
            });
        }

        [Fact]
        public void CountryServicesReadTheCountryTable()
        {
            Run(session =>
            {
                Reference fc = new Reference(new byte[12]);
                session.Execute("CEE3CTY", new object[] { Binary(3, 4), Text("de"), fc });
                Assert.Equal(new byte[12], fc.Bytes);

                // A blank country code means the current country.
                Reference separator = Text("  ");
                session.Execute("CEE3MDS", new object[] { Text("  "), separator, fc });
                Assert.Equal(", ", Ebcdic.GetString(separator.Bytes));
                Reference currency = Text("    ");
                session.Execute("CEE3MCS", new object[] { Text("GB"), currency, fc });
                // GB's currency symbol takes only the first of the four bytes; the rest stay
                // blank.
                Assert.Equal("£   ", Ebcdic.GetString(currency.Bytes));
                // a cancelled table is built again
                session.Cancel("MFCTYDEF");
                // A fresh blank field, so the repeated result cannot be the earlier one left in
                // place.
                currency = Text("    ");
                session.Execute("CEE3MCS", new object[] { Text("GB"), currency, fc });
                Assert.Equal("£   ", Ebcdic.GetString(currency.Bytes));
                // The 80-byte blank field receives the picture; trailing blanks are trimmed before
                // comparing.
                Reference picture = Text(new string(' ', 80));
                session.Execute("CEEFMDA", new object[] { Text("US"), picture, fc });
                Assert.Equal("MM/DD/YY", Ebcdic.GetString(picture.Bytes).TrimEnd());
                Assert.Equal(new byte[12], fc.Bytes);

                // The unknown country XX still gets a default timestamp picture, with a severity-1
                // token for message 3452, while CEE3CTY with the same code fails at severity 3.
                session.Execute("CEEFMDT", new object[] { Text("XX"), picture, fc });
                Assert.Equal("YYYY-MM-DD HH:MI:SS", Ebcdic.GetString(picture.Bytes).TrimEnd());
                Assert.Equal(Token(1, 3452, 0x49), fc.Bytes);
                session.Execute("CEE3CTY", new object[] { Binary(1, 4), Text("XX"), fc });
                Assert.Equal(Token(3, 3452, 0x59), fc.Bytes);
            });
        }

        [Fact]
        public void CeemathGivesResultsAndConditionTokens()
        {
            Run(session =>
            {
                // result starts as -1 so that a written result is visible.
                Reference fc = new Reference(new byte[12]), result = Binary(-1, 4);
                session.Execute("CEESIXPI", new object[] { Binary(3, 4), Binary(4, 4), fc, result });
                // 3 to the power 4 is 81, which fits in the low byte of the big-endian result.
                Assert.Equal(81, result.Bytes[3]);
                // 65536 squared passes the range of a fullword
                session.Execute("CEESIXPI", new object[] { Binary(65536, 4), Binary(2, 4), fc, result });
                Assert.Equal(Token(2, 2001, 0x51), fc.Bytes);
                // 100000 to the fifth power overflows as well and gives the same token as 65536
                // squared.
                session.Execute("CEESIXPI", new object[] { Binary(100000, 4), Binary(5, 4), fc, result });
                Assert.Equal(Token(2, 2001, 0x51), fc.Bytes);

                double argument = -2.5, log = 1;
                // The logarithm of a negative argument gives message 2006 at severity 2. These
                // entries take by-reference doubles, so they are called on the program object.
                new CEEMATH().CEESDLOG(ref argument, fc, ref log);
                Assert.Equal(Token(2, 2006, 0x51), fc.Bytes);

                double nearest = 0;
                argument = -2.2;
                // Rounding to the nearest whole number in both directions: -2.2 becomes -2.0 and
                // -2.7f becomes -3.0f.
                new CEEMATH().CEESDNWN(ref argument, fc, ref nearest);
                Assert.Equal(-2.0, nearest);
                float single = -2.7f, singleNearest = 0;
                new CEEMATH().CEESSNWN(ref single, fc, ref singleNearest);
                Assert.Equal(-3.0f, singleNearest);
            });
        }

        [Fact]
        public void TheMostNegativeFullwordGivesItsResultOrTheOverflowCondition()
        {
            Run(session =>
            {
                Reference fc = new Reference(new byte[12]), result = Binary(-1, 4);
                session.Execute("CEESIABS", new object[] { Binary(-5, 4), fc, result });
                Assert.Equal(Binary(5, 4).Bytes, result.Bytes);
                Assert.Equal(new byte[12], fc.Bytes);
                // The magnitude of int.MinValue does not fit in a fullword, so CEESIABS gives the
                // overflow token and zeros the result rather than leaving -1 in it.
                session.Execute("CEESIABS", new object[] { Binary(int.MinValue, 4), fc, result });
                Assert.Equal(Token(2, 2001, 0x51), fc.Bytes);
                Assert.Equal(new byte[4], result.Bytes);
                // the sign transfer: a negative sign keeps it, any other passes the range
                session.Execute("CEESISGN", new object[] { Binary(int.MinValue, 4), Binary(-1, 4), fc, result });
                Assert.Equal(Binary(int.MinValue, 4).Bytes, result.Bytes);
                Assert.Equal(new byte[12], fc.Bytes);
                session.Execute("CEESISGN", new object[] { Binary(int.MinValue, 4), Binary(1, 4), fc, result });
                Assert.Equal(Token(2, 2001, 0x51), fc.Bytes);
                Assert.Equal(new byte[4], result.Bytes);
                // its remainder by -1 is 0
                session.Execute("CEESIMOD", new object[] { Binary(int.MinValue, 4), Binary(-1, 4), fc, result });
                Assert.Equal(new byte[12], fc.Bytes);
                Assert.Equal(new byte[4], result.Bytes);
            });
        }

        [Fact]
        public void CgpiinfoTakesAnOmittedAmodeAsZero()
        {
            Run(session =>
            {
                // A two-byte zero and an empty Reference must give the same return code, so an
                // omitted argument behaves as zero.
                int rc = new CGPIINFO().go(Binary(0, 2));
                Assert.Equal(rc, new CGPIINFO().go(new Reference()));
            });
        }

        [Fact]
        public void TheHeapDumpAndReportAreWrittenToCeedump()
        {
            typeof(CEEGTST).Assembly.GetTypes();
            // Any CEEDUMP left in the working directory is deleted first, so the asserts read only
            // this run's output.
            System.IO.File.Delete("CEEDUMP");
            Run(session =>
            {
                session.Execute("MF_PIPI", new object[] { new Reference(new byte[] { 0, 2 }), new Reference(new byte[2]), new Reference(new byte[] { 0, 0 }), new Reference(new byte[2]) });
                // One CEEGTST call, which the storage report counts as a single GET HEAP request.
                session.Execute("CEEGTST", new object[] { Binary(0, 4), Binary(100, 4), Binary(0, 4), new Reference(new byte[12]) });
                // The 80-byte comment padded with blanks becomes the dump's first line without its
                // trailing blanks.
                session.Execute("CEEGTST_DUMP_COMMENT", new object[] { Text("BEFORE THE DUMP".PadRight(80)) });
                session.Execute("CEEGTST_DUMP_HEAP", new object[0]);
                session.Execute("CEEGTST_STORAGE_REPORT", new object[0]);
                // the dump file is closed when CEEGTST is cancelled
                session.Cancel("CEEGTST");
            });
            // The file is read after the session is left, once cancelling CEEGTST has closed it.
            string[] dump = System.IO.File.ReadAllLines("CEEDUMP");
            Assert.Equal("BEFORE THE DUMP", dump[0]);
            // The heap dump lists the element CEEGTST obtained in the ALLOCATED state.
            Assert.Contains(dump, line => line.Contains("ELEMENT STATE") && line.EndsWith(" ALLOCATED"));
            Assert.Contains("    GET HEAP REQUESTS       000000001", dump);
        }
    }
}
