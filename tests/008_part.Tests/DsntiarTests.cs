/*
 * Calls the DSNTIAR program through a run unit with a hand-built SQLCA, a message area and a line
 * length, then reads back the formatted text and the return code. The Sqlca helpers lay out the
 * SQLCA bytes. Call packs the area length and line length big-endian and decodes the area with a
 * chosen code page. The tests cover line breaking, an open quote, cutting a double-byte run and
 * the return codes for bad lengths.
 */
using System;
using System.Text;
using QuabeVex.COBOL.Program;
using Xunit;

namespace Dsntiar.Tests
{
    public class DsntiarTests
    {
        private static byte[] Sqlca(int sqlcode, string state, string errmc)
        {
            return Sqlca(sqlcode, state, Encoding.ASCII.GetBytes(errmc));
        }

        private static byte[] Sqlca(int sqlcode, string state, byte[] errmc)
        {
            // The SQLCA is 136 bytes: an 8-byte eye-catcher, SQLCODE as a 4-byte integer at 12 and
            // the message length as a 2-byte integer at 16, both in the machine's byte order from
            // BitConverter, then the message from 18 and the 5-character SQLSTATE at 131.
            byte[] b = new byte[136];
            Encoding.ASCII.GetBytes("SQLCA   ").CopyTo(b, 0);
            BitConverter.GetBytes(sqlcode).CopyTo(b, 12);
            BitConverter.GetBytes((short)errmc.Length).CopyTo(b, 16);
            // Bytes 18 to 87 are blanked first so a message shorter than 70 bytes is padded with
            // spaces; the tests keep messages to 70 bytes, as the Substring(0, 70) below does.
            for (int i = 18; i < 88; i++) b[i] = (byte)' ';
            errmc.CopyTo(b, 18);
            Encoding.ASCII.GetBytes(state).CopyTo(b, 131);
            return b;
        }

        /// <summary>CALL "DSNTIAR" USING SQLCA, message area (halfword length + text), line length.</summary>
        private static int Call(byte[] sqlca, int areaLength, int lineLength, out string text, int codePage = 20127)
        {
            byte[] area = new byte[2 + areaLength];
            // The area begins with its own length as a big-endian halfword (240 gives 00 F0), and
            // the line length is a 4-byte big-endian value whose two high bytes are zero (72 gives
            // 00 00 00 48).
            area[0] = (byte)(areaLength >> 8); area[1] = (byte)areaLength;
            byte[] line = { 0, 0, (byte)(lineLength >> 8), (byte)lineLength };
            int rc;
            // A new run unit is entered for each call and disposed after it, so no state carries
            // from one test to the next; the entry is named p in DSNTIAR's assembly.
            using (var unit = new QuabeVex.COBOL.RuntimeServices.RunUnit())
            using (unit.Enter())
                rc = unit.Call(typeof(DSNTIAR).Assembly.Location + "!p",
                    new Reference(sqlca), new Reference(area), new Reference(line));
            // Only the text after the 2-byte length is decoded; code page 20127 is US-ASCII, and
            // 28591 (Latin-1) maps each byte to one character so the raw bytes can be recovered.
            text = Encoding.GetEncoding(codePage).GetString(area, 2, areaLength);
            return rc;
        }

        [Fact]
        public void FormatsTheSqlcaIntoLinesOfTheGivenLength()
        {
            string errmc = "relation \"customer_accounts\" does not exist at character 15 of the statement";
            // Only the first 70 characters fit the SQLCA message field, which is why the second
            // line ends at "the sta".
            byte[] sqlca = Sqlca(-204, "42P01", errmc.Substring(0, 70));
            Assert.Equal(0, Call(sqlca, 240, 72, out string text));
            // The prefix and "does not exist" fill 71 columns; adding "at" would pass 72, so the
            // break falls before it and everything after the two lines is blank.
            string line1 = text.Substring(0, 72), line2 = text.Substring(72, 72);
            Assert.Equal("SQLCODE=-204 SQLSTATE=42P01 relation \"customer_accounts\" does not exist", line1.TrimEnd());
            Assert.Equal("at character 15 of the sta", line2.TrimEnd());
            Assert.Equal("", text.Substring(144).Trim());
        }

        /// <summary>A quote left open keeps the rest of the text as one last word.</summary>
        [Fact]
        public void AnOpenQuoteRunsToTheEndOfTheText()
        {
            byte[] sqlca = Sqlca(-104, "42601", "syntax error at or near \"customer");
            Assert.Equal(0, Call(sqlca, 240, 72, out string text));
            Assert.StartsWith("SQLCODE=-104 SQLSTATE=42601 syntax error at or near \"customer", text);
        }

        /// <summary>A Shift-JIS run (no blanks) longer than the line is cut between two characters.</summary>
        [Fact]
        public void CutsADoubleByteRunBetweenCharacters()
        {
            byte[] dbcs = new byte[70];
            // Thirty-five pairs make 70 bytes with no blank; each pair is one double-byte
            // character.
            for (int i = 0; i < 70; i += 2) { dbcs[i] = 0x82; dbcs[i + 1] = 0xA0; }
            // Decoding and re-encoding with Latin-1 round-trips every byte, so the bytes compared
            // are exactly the ones DSNTIAR wrote.
            byte[] area = Encoding.GetEncoding(28591).GetBytes(CallText(Sqlca(-204, "42P01", dbcs), 240, 72));
            // "SQLCODE=-204 SQLSTATE=42P01 " is 28 columns; 21 characters (42 bytes) fit the rest.
            Assert.Equal(0x82, area[28]);
            Assert.Equal((byte)' ', area[70]);
            Assert.Equal(0x82, area[72]);
            Assert.Equal(0xA0, area[72 + 27]);
            Assert.Equal((byte)' ', area[72 + 28]);
        }

        private static string CallText(byte[] sqlca, int areaLength, int lineLength)
        {
            Assert.Equal(0, Call(sqlca, areaLength, lineLength, out string text, 28591));
            return text;
        }

        [Theory]
        [InlineData(240, 60, 8)]    // line length below 72
        [InlineData(240, 250, 8)]   // line length above 240
        [InlineData(70, 72, 12)]    // area smaller than one line
        [InlineData(80, 72, 4)]     // text longer than the area: cut
        public void ReturnCodes(int areaLength, int lineLength, int expected)
        {
            // This message needs a second 72-column line, so an 80-byte area holds the first line
            // and only part of the second, which is the cut case.
            byte[] sqlca = Sqlca(-204, "42P01", "relation \"customer_accounts\" does not exist at character 15 of the s");
            Assert.Equal(expected, Call(sqlca, areaLength, lineLength, out string text));
        }
    }
}
